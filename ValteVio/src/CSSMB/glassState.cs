namespace ValteVio.CSSMB
{
    /// <summary>
    /// A separate type from the enum of the same name in the ZENMEZO namespace; the two do not
    /// convert implicitly.
    /// </summary>
    public enum glassState
    {
        In,
        Out
    }
}
