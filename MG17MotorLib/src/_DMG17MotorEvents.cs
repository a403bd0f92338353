/*
 * Declares the managed view of a COM event source, a dispatch interface whose methods are invoked
 * by number when the COM object raises events. Each delegate type has the same parameter list as
 * one interface method, so a handler of that delegate type matches one event's signature. The
 * attributes only describe the interop contract for the runtime; these types contain no logic of
 * their own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MG17MotorLib
{
	/// <summary>
	/// ComVisible(false) keeps each of these delegate types out of anything exported to COM, so
	/// they stay managed-side only.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DMG17MotorEvents_HWPoweredDownEventHandler(int lChanID);

	[ComVisible(false)]
	public delegate void _DMG17MotorEvents_EncCalibCompleteEventHandler(int lChanID);

	[ComVisible(false)]
	public delegate void _DMG17MotorEvents_HWResponseEventHandler(int lHWCode, int lMsgIdent);

	[ComVisible(false)]
	public delegate void _DMG17MotorEvents_HomeCompleteEventHandler(int lChanID);

	[ComVisible(false)]
	public delegate void _DMG17MotorEvents_MoveCompleteEventHandler(int lChanID);

	[ComVisible(false)]
	public delegate void _DMG17MotorEvents_MoveStoppedEventHandler(int lChanID);

	[ComVisible(false)]
	public delegate void _DMG17MotorEvents_PositionClickEventHandler(float fCurrentPosition);

	[ComVisible(false)]
	public delegate void _DMG17MotorEvents_PositionDblClickEventHandler(float fCurrentPosition);

	[ComVisible(false)]
	public delegate void _DMG17MotorEvents_SettingsChangedEventHandler(int lFlags);

	/// <summary>
	/// InterfaceType 2 marks a dispatch-only interface, so events are matched by DispId rather than
	/// by method order.
	/// </summary>
	[ComImport]
	[TypeLibType((short)4096)]
	[Guid("641DF21F-2956-4F93-B442-2CA591C73628")]
	[InterfaceType((short)2)]
	public interface _DMG17MotorEvents
	{
		/// <summary>
		/// Each DispId must equal the number the COM object fires; changing one silently stops that
		/// event arriving.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MoveComplete(int lChanID);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void HomeComplete(int lChanID);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MoveStopped(int lChanID);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void HWResponse(int lHWCode, int lMsgIdent);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SettingsChanged(int lFlags);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EncCalibComplete(int lChanID);

		/// <summary>
		/// Attribute order does not matter, so these members behave like the others.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		void PositionClick(float fCurrentPosition);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		void PositionDblClick(float fCurrentPosition);

		/// <summary>
		/// The last event shares the channel-ID signature used by most others.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void HWPoweredDown(int lChanID);
	}
}
