namespace ValteVio.CSSMB
{
    /// <summary>
    /// EPDComplete sits between the other two, so GlassInfo is 2 here but 1 in the ZENMEZO enum of
    /// the same name.
    /// </summary>
    public enum SVIDOption
    {
        Intensity,
        EPDComplete,
        GlassInfo
    }
}
