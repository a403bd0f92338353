namespace CW3DGraphLib
{
    /// <summary>
    /// The 3D point style enumeration
    /// </summary>
    /// <remarks>
    /// Only the style the program sets is named; the control's number for it is not in the
    /// repository.
    /// </remarks>
    public enum CW3DPointStyles
    {
        cwPointSphere
    }
}
