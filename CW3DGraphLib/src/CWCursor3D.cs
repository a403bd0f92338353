namespace CW3DGraphLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The COM dispatch interface for CW3DGraphLib.CWCursor3D
    /// </summary>
    /// <remarks>
    /// Only named by CWCursors3D_CI; the program uses no cursor member. The interface id is not in
    /// the repository: the Guid here is a placeholder.
    /// </remarks>
    [ComImport, Guid("a126f90e-63b8-4a0a-9d83-4edb2be74b01"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short) 0x110)]
    public interface CWCursor3D_CI
    {
    }

    /// <summary>
    /// The COM .NET wrapper interface for CW3DGraphLib.CWCursor3D
    /// </summary>
    /// <remarks>
    /// Only named by CWCursors3D; the program uses no cursor member. The interface id is not in the
    /// repository: the Guid here is a placeholder.
    /// </remarks>
    [ComImport, Guid("3abd1e6e-f50e-4f1d-8933-ebc7c413f5f7"), TypeLibType((short) 0x1000), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface CWCursor3D
    {
    }
}
