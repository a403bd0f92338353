namespace CW3DGraphLib
{
    /// <summary>
    /// The color map style enumeration
    /// </summary>
    /// <remarks>
    /// The control's numbers for these names are not in the repository; the members are numbered
    /// in order.
    /// </remarks>
    public enum CWColorMapStyles
    {
        cwCMapNone,
        cwCMMultiColor,
        cwCMSpectrum,
        cwCMGrey,
        cwCMapZGradient,
        cwColorSpectrum,
        cwMapHotToCold256
    }
}
