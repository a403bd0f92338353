/*
 * Exposes the motor control's nine COM events as ordinary .NET events. The ComEventInterface
 * attribute ties the interface to its source interface and to the provider class. In the provider,
 * each event is implemented explicitly, so it is reachable only through the interface. Adding or
 * removing a handler passes the delegate unchanged to the provider's add_ or remove_ method of the
 * same event name. The provider therefore holds all subscription state, and this file adds none of
 * its own.
 */
namespace MG17MotorLib {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Managed event interface over _DMG17MotorEvents; _DMG17MotorEvents_EventProvider serves it.
    /// </summary>
    [ComEventInterface(typeof(_DMG17MotorEvents), typeof(_DMG17MotorEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DMG17MotorEvents_Event {
        /// <summary>
        /// Handlers attached through this interface reach the provider named in ComEventInterface;
        /// each event's delegate type fixes the arguments a handler receives.
        /// </summary>
        event _DMG17MotorEvents_MoveCompleteEventHandler MoveComplete;
        
        event _DMG17MotorEvents_HomeCompleteEventHandler HomeComplete;
        
        event _DMG17MotorEvents_MoveStoppedEventHandler MoveStopped;
        
        event _DMG17MotorEvents_HWResponseEventHandler HWResponse;
        
        event _DMG17MotorEvents_SettingsChangedEventHandler SettingsChanged;
        
        event _DMG17MotorEvents_EncCalibCompleteEventHandler EncCalibComplete;
        
        event _DMG17MotorEvents_PositionClickEventHandler PositionClick;
        
        event _DMG17MotorEvents_PositionDblClickEventHandler PositionDblClick;
        
        /// <summary>
        /// Last of the nine events; a new event needs a declaration here and a matching explicit
        /// forwarder in the provider below.
        /// </summary>
        event _DMG17MotorEvents_HWPoweredDownEventHandler HWPoweredDown;
    }
    
    internal sealed partial class _DMG17MotorEvents_EventProvider {
        /// <summary>
        /// An explicit interface event has no backing field, so both accessors only forward;
        /// removing a handler that was never added is left to remove_MoveComplete.
        /// </summary>
        event _DMG17MotorEvents_MoveCompleteEventHandler _DMG17MotorEvents_Event.MoveComplete {
            add { add_MoveComplete(value); }
            remove { remove_MoveComplete(value); }
        }
        
        event _DMG17MotorEvents_HomeCompleteEventHandler _DMG17MotorEvents_Event.HomeComplete {
            add { add_HomeComplete(value); }
            remove { remove_HomeComplete(value); }
        }
        
        event _DMG17MotorEvents_MoveStoppedEventHandler _DMG17MotorEvents_Event.MoveStopped {
            add { add_MoveStopped(value); }
            remove { remove_MoveStopped(value); }
        }
        
        event _DMG17MotorEvents_HWResponseEventHandler _DMG17MotorEvents_Event.HWResponse {
            add { add_HWResponse(value); }
            remove { remove_HWResponse(value); }
        }
        
        event _DMG17MotorEvents_SettingsChangedEventHandler _DMG17MotorEvents_Event.SettingsChanged {
            add { add_SettingsChanged(value); }
            remove { remove_SettingsChanged(value); }
        }
        
        event _DMG17MotorEvents_EncCalibCompleteEventHandler _DMG17MotorEvents_Event.EncCalibComplete {
            add { add_EncCalibComplete(value); }
            remove { remove_EncCalibComplete(value); }
        }
        
        event _DMG17MotorEvents_PositionClickEventHandler _DMG17MotorEvents_Event.PositionClick {
            add { add_PositionClick(value); }
            remove { remove_PositionClick(value); }
        }
        
        event _DMG17MotorEvents_PositionDblClickEventHandler _DMG17MotorEvents_Event.PositionDblClick {
            add { add_PositionDblClick(value); }
            remove { remove_PositionDblClick(value); }
        }
        
        /// <summary>
        /// Same forwarding pattern as the eight events above.
        /// </summary>
        event _DMG17MotorEvents_HWPoweredDownEventHandler _DMG17MotorEvents_Event.HWPoweredDown {
            add { add_HWPoweredDown(value); }
            remove { remove_HWPoweredDown(value); }
        }
    }
}
