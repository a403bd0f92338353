namespace MG17SystemLib
{
    /// <summary>
    /// Coclass interface of the system control: the dispatch interface together with its events.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("724FB60A-FCD8-480F-802D-AB0052C88C9B")]
    [System.Runtime.InteropServices.CoClass(typeof(MG17SystemClass))]
    public interface MG17System : _DMG17System, _DMG17SystemEvents_Event
    {
    }
}
