namespace CW3DGraphLib
{
    /// <summary>
    /// The plot 3D style enumeration
    /// </summary>
    /// <remarks>
    /// The control's numbers for these names are not in the repository; the members are numbered
    /// in order.
    /// </remarks>
    public enum CWPlot3DStyles
    {
        cwAreaPlot,
        cwWireframePlot,
        cwHiddenLinePlot,
        cwTransPlot,
        cwWireColorPlot,
        cwPlotSurface,
        cwPlotXYZPoints,
        cwSurfaceLine,
        cwPlot3DStyleColorMapSurface
    }
}
