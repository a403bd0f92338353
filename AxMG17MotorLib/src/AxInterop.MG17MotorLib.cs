/*
 * Relays the motor control's COM event callbacks to the AxMG17Motor wrapper that owns this sink.
 * Each _DMG17MotorEvents method wraps its arguments in a matching event object and passes it to
 * the parent's Raise method, with the parent as sender, so .NET handlers see the wrapper rather
 * than this sink. The parent reference set at construction is the only state.
 */
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace AxMG17MotorLib {
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM reaches this
    /// type only through the event interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxMG17MotorEventMulticaster : MG17MotorLib._DMG17MotorEvents {
		/// <summary>
		/// Every callback dereferences this, so it must be non-null before events arrive.
		/// </summary>
		private AxMG17Motor parent;
		public AxMG17MotorEventMulticaster(AxMG17Motor parent){
			this.parent = parent;
		}
		public virtual void MoveComplete(int lChanID){
			_DMG17MotorEvents_MoveCompleteEvent evt = new _DMG17MotorEvents_MoveCompleteEvent(lChanID);
			parent.RaiseOnMoveComplete(parent, evt);
		}
		public virtual void HomeComplete(int lChanID){
			_DMG17MotorEvents_HomeCompleteEvent evt = new _DMG17MotorEvents_HomeCompleteEvent(lChanID);
			parent.RaiseOnHomeComplete(parent, evt);
		}
		public virtual void MoveStopped(int lChanID){
			_DMG17MotorEvents_MoveStoppedEvent evt = new _DMG17MotorEvents_MoveStoppedEvent(lChanID);
			parent.RaiseOnMoveStopped(parent, evt);
		}
		/// <summary>
		/// This callback carries a hardware code and a message identifier, both passed on
		/// unchanged.
		/// </summary>
		public virtual void HWResponse(int lHWCode, int lMsgIdent){
			_DMG17MotorEvents_HWResponseEvent evt = new _DMG17MotorEvents_HWResponseEvent(lHWCode, lMsgIdent);
			parent.RaiseOnHWResponse(parent, evt);
		}
		public virtual void SettingsChanged(int lFlags){
			_DMG17MotorEvents_SettingsChangedEvent evt = new _DMG17MotorEvents_SettingsChangedEvent(lFlags);
			parent.RaiseOnSettingsChanged(parent, evt);
		}
		public virtual void EncCalibComplete(int lChanID){
			_DMG17MotorEvents_EncCalibCompleteEvent evt = new _DMG17MotorEvents_EncCalibCompleteEvent(lChanID);
			parent.RaiseOnEncCalibComplete(parent, evt);
		}
		/// <summary>
		/// Position events carry a float position instead of a channel ID.
		/// </summary>
		public virtual void PositionClick(float fCurrentPosition){
			_DMG17MotorEvents_PositionClickEvent evt = new _DMG17MotorEvents_PositionClickEvent(fCurrentPosition);
			parent.RaiseOnPositionClick(parent, evt);
		}
		public virtual void PositionDblClick(float fCurrentPosition){
			_DMG17MotorEvents_PositionDblClickEvent evt = new _DMG17MotorEvents_PositionDblClickEvent(fCurrentPosition);
			parent.RaiseOnPositionDblClick(parent, evt);
		}
		public virtual void HWPoweredDown(int lChanID){
			_DMG17MotorEvents_HWPoweredDownEvent evt = new _DMG17MotorEvents_HWPoweredDownEvent(lChanID);
			parent.RaiseOnHWPoweredDown(parent, evt);
		}
    }
}
