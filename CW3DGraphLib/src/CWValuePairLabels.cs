/*
 * Labeling choices for value pairs: none, the name, or the value.
 */
#pragma warning disable CS1591

namespace CW3DGraphLib
{
    public enum CWValuePairLabels
    {
        cwVPLabelNone = 0,
        cwVPLabelName = 1,
        cwVPLabelValue = 2,
    }
}
#pragma warning restore CS1591
