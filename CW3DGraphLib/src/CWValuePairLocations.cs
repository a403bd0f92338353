/*
 * Positioning choices for value pairs: by value (0) or by index (1).
 */
#pragma warning disable CS1591

namespace CW3DGraphLib
{
    public enum CWValuePairLocations
    {
        cwVPLocationValue = 0,
        cwVPLocationIndex = 1,
    }
}
#pragma warning restore CS1591
