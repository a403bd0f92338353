namespace MG17MotorLib {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Coclass interface of the motor control: the dispatch interface together with its events.
    /// </summary>
    [ComImport()]
    [Guid("FA9C28BD-2197-4EEC-B950-CB98614FF03D")]
    [CoClass(typeof(MG17MotorClass))]
    public interface MG17Motor : _DMG17Motor, _DMG17MotorEvents_Event {
    }
}
