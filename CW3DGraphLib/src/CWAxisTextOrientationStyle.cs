namespace CW3DGraphLib
{
    /// <summary>
    /// The axis text orientation enumeration
    /// </summary>
    /// <remarks>
    /// Only the type of CWLabels3D.OrientationStyle; the program names none of its values.
    /// </remarks>
    public enum CWAxisTextOrientationStyle
    {
    }
}
