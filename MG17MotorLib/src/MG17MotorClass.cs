/*
 * Exposes a COM motor control to managed code as a runtime-callable wrapper: every member is an
 * extern stub with no managed body, and the runtime forwards each call to the COM object created
 * from the class GUID. Most methods take a channel ID and fall into families: typed Set/Get pairs
 * whose getter fills ref parameters, LLSetGet members where a bool picks the direction for one
 * group of ref ints, single-value getters that hand back the value itself, and move commands that
 * either carry their targets or act on values stored earlier by setters. Most calls return an int
 * from the control that the caller has to inspect. Move completion, homing, settings changes and
 * hardware notices come back through the extern events at the end, reached through the events
 * interface.
 */
namespace MG17MotorLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ComImport means the class has no code of its own: constructing it with new asks COM to
    /// create the object registered under the Guid below, and a COMException is thrown when no
    /// class is registered there. ClassInterface None keeps the runtime from synthesising a class
    /// interface, so calls reach the object through the interfaces listed on the declaration. The
    /// ComSourceInterfaces string is a list of event interface names, each ended by a null
    /// character, with an extra null closing the list; a second interface would sit as "A\0B\0\0".
    /// </summary>
    [ComImport()]
    [Guid("3CE35BF3-1E13-4D2C-8C0B-DEF6314420B3")]
    [TypeLibType(((short)(34)))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("MG17MotorLib._DMG17MotorEvents\0\0")]
    public class MG17MotorClass : _DMG17Motor, MG17Motor, _DMG17MotorEvents_Event {
        
        /// <summary>
        /// Returns void, so unlike the members below there is no int result to check; its DispId is
        /// negative, a range the dispatch standard keeps for predefined members rather than
        /// control-specific ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// PreserveSig tells the runtime to hand the int back as the control returned it instead of
        /// converting it, so the caller must compare it. GetCtrlStarted reads back a started flag
        /// through a ref bool, and StopCtrl is the opposite call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int StartCtrl();
        
        /// <summary>
        /// Takes no channel, so it acts on the control as a whole rather than on one axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int StopCtrl();
        
        /// <summary>
        /// The float is written through the ref parameter while the int return carries the call's
        /// own result, so the caller needs a variable for the position. GetPosition_Position
        /// returns the same kind of value directly as a float, with no int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int GetPosition(int lChanID, ref float pfPosition);
        
        /// <summary>
        /// One member serves both directions: bSet chooses whether the ref ints are handed to the
        /// control or filled by it, so the same local variables are used either way. TypeLibFunc
        /// here is type-library metadata and does not change how the call is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetPosParams(bool bSet, int lChanID, ref int plPosControlMode, ref int plMicroStepDivider, ref int plPosStepRes);
        
        /// <summary>
        /// C# requires each ref argument to be definitely assigned before the call, so even a read
        /// with bSet false needs the three ints initialised first. These are int values, whereas
        /// SetVelParams and GetVelParams exchange the same three quantities as floats.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetVelParams(bool bSet, int lChanID, ref int plMinVel, ref int plAccn, ref int plMaxVel);
        
        /// <summary>
        /// Gathers jog mode, step size and the velocity triple into one call; the typed members
        /// SetJogMode, SetJogStepSize and SetJogVelParams split the same groups into separate calls
        /// with float values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetJogParams(bool bSet, int lChanID, ref int plJogMode, ref int plJogStepSize, 
                    ref int plMinVel, ref int plAccn, ref int plMaxVel);
        
        /// <summary>
        /// Five ints in one direction-switched call: two hardware limits, two soft limits and a
        /// mode, named clockwise and counter-clockwise rather than forward and reverse as in
        /// SetSWPosLimits and SetHWLimSwitches.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetLimSwitchParams(bool bSet, int lChanID, ref int plCWHardLimit, 
                    ref int plCCWHardLimit, ref int plCWSoftLimit, ref int plCCWSoftLimit, 
                    ref int plSoftLimitMode);
        
        /// <summary>
        /// Exchanges a rest value and a move value; SetPhaseCurrents and GetPhaseCurrents also take
        /// a rest and a move value, as plain ints in separate setter and getter calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetPowerParams(bool bSet, int lChanID, ref int plRestFactor, ref int plMoveFactor);
        
        /// <summary>
        /// Integer form of the homing setup; SetHomeParams takes the same direction and
        /// limit-switch choice but passes velocity and offset as floats, and names the offset a
        /// zero offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetHomeParams(bool bSet, int lChanID, ref int plDirection, 
                    ref int plLimSwitch, ref int plHomeVel, ref int plOffsetDist);
        
        /// <summary>
        /// Holds a single relative distance as an int; MoveRelative takes no distance of its own,
        /// so a value stored here or through SetRelMoveDist is what a later MoveRelative has
        /// available.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetMoveRelParams(bool bSet, int lChanID, ref int plRelDist);
        
        /// <summary>
        /// Single absolute target as an int, the integer counterpart of SetAbsMovePos and
        /// GetAbsMovePos, which use float.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetMoveAbsParams(bool bSet, int lChanID, ref int plAbsPos);
        
        /// <summary>
        /// Passes only a direction, with no distance or target, so the call gives no end point;
        /// StopImmediate, StopProfiled and LLMoveStop are the members that take a channel to stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern int MoveVelocity(int lChanID, int lDirection);
        
        /// <summary>
        /// Selects the kind of stop through an int mode, where StopImmediate and StopProfiled each
        /// name one kind in the method itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLMoveStop(int lChanID, int lStopMode);
        
        /// <summary>
        /// Passes a parameter ID and has no ref outputs, so apart from the int result nothing comes
        /// back through this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLReqHWParams(int lChanID, int lParamID);
        
        /// <summary>
        /// Paired with DisableHWChannel below; both take only the channel ID and report through the
        /// int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern int EnableHWChannel(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern int DisableHWChannel(int lChanID);
        
        /// <summary>
        /// Has no channel ID, so the single int it exchanges applies to the device rather than to
        /// one axis; bSet chooses the direction as in the other LLSetGet members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetDevParams(bool bSet, ref int plDevParams);
        
        /// <summary>
        /// MarshalAs Struct marshals the object as a VARIANT, and passing it by ref lets the
        /// control replace it with a value of its own, so the caller must read back the object
        /// after the call rather than keep the one passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetDevParamsEx(bool bSet, [MarshalAs(UnmanagedType.Struct)] ref object plDevParams);
        
        /// <summary>
        /// bWait is forwarded to the control as the caller's choice; the HomeComplete event is the
        /// notification named for the end of homing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern int MoveHome(int lChanID, bool bWait);
        
        /// <summary>
        /// StopImmediate and StopProfiled differ only in name and DispId here; both take just the
        /// channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern int StopImmediate(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern int StopProfiled(int lChanID);
        
        /// <summary>
        /// Carries two distances, one named for each channel, alongside lChanID in a single call,
        /// so a caller moving one axis still has to supply a value for the second argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern int MoveRelativeEx(int lChanID, float fRelDistCh1, float fRelDistCh2, bool bWait);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern int MoveAbsoluteEx(int lChanID, float fAbsPosCh1, float fAbsPosCh2, bool bWait);
        
        /// <summary>
        /// No distance is passed; the distance comes from state the control already holds, such as
        /// the value written by SetRelMoveDist or LLSetGetMoveRelParams, so that setter has to run
        /// before this call when a new distance is wanted.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern int MoveRelative(int lChanID, bool bWait);
        
        /// <summary>
        /// Like MoveRelative, the target is not an argument; SetAbsMovePos or LLSetGetMoveAbsParams
        /// store the position this call has available.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern int MoveAbsolute(int lChanID, bool bWait);
        
        /// <summary>
        /// Status bits come back as one int through the ref parameter; GetStatusBits_Bits returns
        /// the same kind of int directly, without a separate result code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern int LLGetStatusBits(int lChanID, ref int plStatusBits);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetGenMoveParams(bool bSet, int lChanID, ref int plBLashDist);
        
        /// <summary>
        /// Float form of minimum velocity, acceleration and maximum velocity; GetVelParamLimits
        /// reads back a maximum acceleration and maximum velocity that callers can compare these
        /// values against before setting them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        public virtual extern int SetVelParams(int lChanID, float fMinVel, float fAccn, float fMaxVel);
        
        /// <summary>
        /// Fills three floats through ref; GetVelParams_Accn and GetVelParams_MaxVel return two of
        /// them one at a time, and no single-value getter for the minimum velocity is declared
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern int GetVelParams(int lChanID, ref float pfMinVel, ref float pfAccn, ref float pfMaxVel);
        
        /// <summary>
        /// The stage axis name is marshalled as a BSTR by ref, so the string passed in is sent to
        /// the control and the variable receives whatever string the control puts back, alongside
        /// two int IDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern int GetStageAxis(int lChanID, [MarshalAs(UnmanagedType.BStr)] ref string pbstrStageAxisName, 
                    ref int plStageID, ref int plAxisID);
        
        /// <summary>
        /// Reads the same five values, in the same order, that SetStageAxisInfo writes: minimum and
        /// maximum position, units, pitch and direction sense.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern int GetStageAxisInfo(int lChanID, ref float pfMinPos, ref float pfMaxPos, 
                    ref int plUnits, ref float pfPitch, ref int plDirSense);
        
        /// <summary>
        /// Returns limits for two of the three velocity values; the minimum velocity has no limit
        /// reported here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern int GetVelParamLimits(int lChanID, ref float pfMaxAccn, ref float pfMaxVel);
        
        /// <summary>
        /// Sets two ints together, the jog mode and a stop mode; GetJogMode_Mode and
        /// GetJogMode_StopMode read them back individually.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern int SetJogMode(int lChanID, int lMode, int lStopMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern int GetJogMode(int lChanID, ref int plMode, ref int plStopMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern int SetJogStepSize(int lChanID, float fStepSize);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern int GetJogStepSize(int lChanID, ref float pfStepSize);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        public virtual extern int SetJogVelParams(int lChanID, float fMinVel, float fAccn, float fMaxVel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern int GetJogVelParams(int lChanID, ref float pfMinVel, ref float pfAccn, ref float pfMaxVel);
        
        /// <summary>
        /// Stores the relative distance that MoveRelative, which takes none, has available;
        /// GetRelMoveDist and GetRelMoveDist_RelDist read it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        public virtual extern int SetRelMoveDist(int lChanID, float fRelDist);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern int GetRelMoveDist(int lChanID, ref float pfRelDist);
        
        /// <summary>
        /// Stores the absolute target used by MoveAbsolute, which takes no position argument;
        /// GetAbsMovePos and GetAbsMovePos_AbsPos read it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(51)]
        public virtual extern int SetAbsMovePos(int lChanID, float fAbsPos);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern int GetAbsMovePos(int lChanID, ref float pfAbsPos);
        
        /// <summary>
        /// Digital outputs are exchanged as one int bit field with no channel ID; LLGetDigIPs below
        /// reads the input bits the same way but only in one direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        public virtual extern int LLSetGetDigOPs(bool bSet, ref int plBits);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        public virtual extern int LLGetDigIPs(ref int plBits);
        
        /// <summary>
        /// Two ADC readings come back in one call through separate ref ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        public virtual extern int LLGetADCInputs(ref int plADCVal1, ref int plADCVal2);
        
        /// <summary>
        /// Integer position, the LL counterpart of GetPosition, which reports a float;
        /// LLSetPosition writes an int position for a channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLGetPosition(int lChanID, ref int plPosition);
        
        /// <summary>
        /// Float backlash distance; LLSetGetGenMoveParams exchanges a backlash distance as an int
        /// through its single ref parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        public virtual extern int SetBLashDist(int lChanID, float fBLashDist);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        public virtual extern int GetBLashDist(int lChanID, ref float pfBLashDist);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(60)]
        public virtual extern int Identify();
        
        /// <summary>
        /// Takes the reverse limit before the forward limit, plus an int limit mode; GetSWPosLimits
        /// returns them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(61)]
        public virtual extern int SetSWPosLimits(int lChanID, float fRevPosLimit, float fFwdPosLimit, int lLimitMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(62)]
        public virtual extern int GetSWPosLimits(int lChanID, ref float pfRevPosLimit, ref float pfFwdPosLimit, 
                    ref int plLimitMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(63)]
        public virtual extern int SetStageAxisInfo(int lChanID, float fMinPos, float fMaxPos, int lUnits, float fPitch, 
                    int lDirSense);
        
        /// <summary>
        /// Takes no arguments, so it acts on whatever values the control currently holds rather
        /// than on values passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(64)]
        public virtual extern int LLSaveHWDefaults();
        
        /// <summary>
        /// Takes direction and limit switch as ints and home velocity and zero offset as floats;
        /// GetHomeParams_HomeVel and GetHomeParams_ZeroOffset return the two float values one at a
        /// time.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(65)]
        public virtual extern int SetHomeParams(int lChanID, int lDirection, int lLimSwitch, float fHomeVel, float fZeroOffset);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(66)]
        public virtual extern int GetHomeParams(int lChanID, ref int plDirection, ref int plLimSwitch, ref float pfHomeVel, 
                    ref float pfZeroOffset);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(67)]
        public virtual extern int SetHWLimSwitches(int lChanID, int lRevLimSwitch, int lFwdLimSwitch);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(68)]
        public virtual extern int GetHWLimSwitches(int lChanID, ref int plRevLimSwitch, ref int plFwdLimSwitch);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(71)]
        public virtual extern int SetPhaseCurrents(int lChanID, int lRestVal, int lMoveVal);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(72)]
        public virtual extern int GetPhaseCurrents(int lChanID, ref int plRestVal, ref int plMoveVal);
        
        /// <summary>
        /// Returns two positions at once, one named calibrated and one uncalibrated;
        /// GetPositionEx_UncalibPosition returns the second one directly as a float.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(73)]
        public virtual extern int GetPositionEx(int lChanID, ref float pfCalibPosition, ref float pfUncalibPosition);
        
        /// <summary>
        /// Takes no arguments and returns only the int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(74)]
        public virtual extern int DoEvents();
        
        /// <summary>
        /// Writes a raw encoder count as an int; LLGetEncoderCount reads one back through a ref
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(75)]
        public virtual extern int LLSetEncoderCount(int lChanID, int lEncCount);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(76)]
        public virtual extern int LLGetEncoderCount(int lChanID, ref int plEncCount);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(77)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetGetTrigBits(bool bSet, int lChanID, ref int plBits);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(78)]
        public virtual extern int MoveJog(int lChanID, int lJogDir);
        
        /// <summary>
        /// Two ints per channel, steps per revolution and a gearbox ratio; GetMotorParams returns
        /// them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(79)]
        public virtual extern int SetMotorParams(int lChanID, int lStepsPerRev, int lGearBoxRatio);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(80)]
        public virtual extern int GetMotorParams(int lChanID, ref int plStepsPerRev, ref int plGearBoxRatio);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(81)]
        public virtual extern int SetTriggerParams(int lChanID, int lTrigMode, int lTrigMove);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(82)]
        public virtual extern int GetTriggerParams(int lChanID, ref int plTrigMode, ref int plTrigMove);
        
        /// <summary>
        /// The name is marshalled as a BSTR passed by value, so the control cannot change the
        /// caller's string; LoadParamSet and DeleteParamSet take a name the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83)]
        public virtual extern int SaveParamSet([MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(84)]
        public virtual extern int LoadParamSet([MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(85)]
        public virtual extern int DeleteParamSet([MarshalAs(UnmanagedType.BStr)] string btsrName);
        
        /// <summary>
        /// A bool with no channel; LLSendDSPProgData below is the member that carries the data
        /// bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(86)]
        public virtual extern int LLSetDSPProgState(bool bProg);
        
        /// <summary>
        /// lNumBytes gives the count, while the data parameter is declared as a single byte passed
        /// by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(87)]
        public virtual extern int LLSendDSPProgData(int lNumBytes, ref byte lpbyData);
        
        /// <summary>
        /// Like MoveAbsoluteEx, but with an extra int lTimeInc between the two positions and bWait.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(88)]
        public virtual extern int MoveAbsoluteEnc(int lChanID, float fAbsPosCh1, float fAbsPosCh2, int lTimeInc, bool bWait);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(89)]
        public virtual extern int MoveRelativeEnc(int lChanID, float fRelDistCh1, float fRelDistCh2, int lTimeInc, bool bWait);
        
        /// <summary>
        /// bWait is passed on to the control; EncCalibComplete is the event named for this
        /// calibration finishing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(90)]
        public virtual extern int CalibrateEnc(int lChanID, bool bWait);
        
        /// <summary>
        /// Calibration table setup mixes ints with one float step size; GetEncCalibTableParams
        /// returns the four values in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(91)]
        public virtual extern int SetEncCalibTableParams(int lChanID, int lEncCalib, float fCalibStep, int lCalibDwell, 
                    int lQEPSense);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(92)]
        public virtual extern int GetEncCalibTableParams(int lChanID, ref int plEncCalib, ref float pfCalibStep, 
                    ref int plCalibDwell, ref int plQEPSense);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(93)]
        public virtual extern int SetEncPosCorrectParams(int lChanID, int lPosSetPtWnd, int lSnguStepWnd, int lStopShortDist, 
                    int lCorrMoveStep);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(94)]
        public virtual extern int GetEncPosCorrectParams(int lChanID, ref int plPosSetPtWnd, ref int plSnguStepWnd, 
                    ref int plStopShortDist, ref int plCorrMoveStep);
        
        /// <summary>
        /// The bool is passed by value here, while GetEncPosControlParams returns it through a ref
        /// bool next to the two int modes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(95)]
        public virtual extern int SetEncPosControlParams(int lChanID, int lPosSrcMode, int lPosCorrMode, bool bUseCalib);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(96)]
        public virtual extern int GetEncPosControlParams(int lChanID, ref int plPosSrcMode, ref int plPosCorrMode, 
                    ref bool pbUseCalib);
        
        /// <summary>
        /// Host-level digital outputs with no channel ID; LLGetHostStatusBits likewise reads a host
        /// status int without one.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(98)]
        public virtual extern int LLSetGetHostDigOPs(bool bSet, ref int plBits);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(99)]
        public virtual extern int LLGetHostStatusBits(ref int plStatusBits);
        
        /// <summary>
        /// Five ints in one direction-switched call; GetPIDParams_Prop, GetPIDParams_Int and
        /// GetPIDParams_Deriv return three of them individually, and no single-value getter for the
        /// integral limit or filter control is declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(100)]
        public virtual extern int LLSetGetPIDParams(bool bSet, int lChanID, ref int plProp, ref int plInt, ref int plDeriv, 
                    ref int plIntLimit, ref int plFilterCtrl);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(101)]
        public virtual extern int LLGetAdvancedDCParams(int lChanID, ref int plTargetPos, ref int plTargetVel, 
                    ref int plIntSum);
        
        /// <summary>
        /// Eight ints ordered as a zero window followed by alternating velocity and window values,
        /// ending with a fourth velocity; SetPotParams instead takes four pairs of pot value and
        /// float velocity.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(102)]
        public virtual extern int LLSetGetPotParams(bool bSet, int lChanID, ref int plZeroWnd, ref int plVel1, ref int plWnd1, 
                    ref int plVel2, ref int plWnd2, ref int plVel3, ref int plWnd3, ref int plVel4);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(103)]
        public virtual extern int SetIndicatorLEDMode(int lChanID, int lLEDMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(104)]
        public virtual extern int GetIndicatorLEDMode(int lChanID, ref int plLEDMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(105)]
        public virtual extern int LLSetGetAVMode(bool bSet, int lChanID, ref int plModeBits);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(106)]
        public virtual extern int LLSetGetButtonParams(bool bSet, int lChanID, ref int plMode, ref int plPos1, ref int plPos2, 
                    ref int plTimeout1, ref int plTimeout2);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(107)]
        public virtual extern int LLGetOptoDCVelParams(int lChanID, ref int plMinVel, ref int plAccn, ref int plMaxVel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(108)]
        public virtual extern int LLGetOptoDCJogParams(int lChanID, ref int plJogMode, ref int plJogStepSize, 
                    ref int plMinVel, ref int plAccn, ref int plMaxVel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(109)]
        public virtual extern int LLGetOptoDCHomeParams(int lChanID, ref int plDirection, ref int plLimSwitch, 
                    ref int plHomeVel, ref int plOffsetDist);
        
        /// <summary>
        /// No channel ID; serial number and hardware type come back through two ref ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(110)]
        public virtual extern int GetParentHWInfo(ref int plHWSerialNum, ref int plHWType);
        
        /// <summary>
        /// The button mode is an int and the two positions are floats; LLSetGetButtonParams covers
        /// the same mode and positions as ints together with two timeouts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(111)]
        public virtual extern int SetButtonParams(int lChanID, int lButMode, float fLeftButPos, float fRightButPos);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(112)]
        public virtual extern int GetButtonParams(int lChanID, ref int plButMode, ref float pfLeftButPos, 
                    ref float pfRightButPos);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(113)]
        public virtual extern int SetPotParams(int lChanID, int lVel1PotVal, float fVel1, int lVel2PotVal, float fVel2, 
                    int lVel3PotVal, float fVel3, int lVel4PotVal, float fVel4);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(114)]
        public virtual extern int GetPotParams(int lChanID, ref int plVel1PotVal, ref float pfVel1, ref int plVel2PotVal, 
                    ref float pfVel2, ref int plVel3PotVal, ref float pfVel3, ref int plVel4PotVal, 
                    ref float pfVel4);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(115)]
        public virtual extern int LLSetEEPROMParams(int lChanID, int lMsgID);
        
        /// <summary>
        /// Returns only the int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(119)]
        public virtual extern int ShowSettingsDlg();
        
        /// <summary>
        /// Fills a ref bool rather than returning it, so the int result and the started flag are
        /// separate values to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(120)]
        public virtual extern int GetCtrlStarted(ref bool pbStarted);
        
        /// <summary>
        /// Same pattern as GetCtrlStarted: the flag arrives through a ref bool and the int result
        /// stands apart from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(121)]
        public virtual extern int GetHWCommsOK(ref bool pbCommsOK);
        
        /// <summary>
        /// Per-channel float offset; GetPositionOffset reads it back through a ref float.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(126)]
        public virtual extern int SetPositionOffset(int lChanID, float fPosOffset);
        
        /// <summary>
        /// These four LLSet members each take one bool with no channel; the click and double-click
        /// switches are the members named for the PositionClick and PositionDblClick events below.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(127)]
        public virtual extern int LLSetGUIEnable(bool bEnable);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(128)]
        public virtual extern int LLSetContextMenuEnable(bool bEnabled);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(129)]
        public virtual extern int LLSetPosDispClickEventEnable(bool bEnabled);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(130)]
        public virtual extern int LLSetPosDispDblClickEventEnable(bool bEnabled);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(131)]
        public virtual extern int GetPositionOffset(int lChanID, ref float pfPosOffset);
        
        /// <summary>
        /// Display mode is a single int with no channel; GetDispMode reads it back through a ref
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(132)]
        public virtual extern int SetDispMode(int lDispMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(133)]
        public virtual extern int GetDispMode(ref int plDispMode);
        
        /// <summary>
        /// Sets a channel value with no other argument; GetChannelSwitch reads the current one
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(134)]
        public virtual extern int SetChannelSwitch(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(135)]
        public virtual extern int GetChannelSwitch(ref int plChanID);
        
        /// <summary>
        /// Like MoveAbsoluteEx with angles for two channels, plus an int move mode passed on each
        /// call; SetRotStageModes stores a move mode and a position report mode per channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(136)]
        public virtual extern int MoveAbsoluteRot(int lChanID, float fAnglePosCh1, float fAnglePosCh2, int lMoveMode, 
                    bool bWait);
        
        /// <summary>
        /// From here to GetPIDParams_Deriv the getters take only a channel and return the value
        /// itself, float or int, so they give no separate result code to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(137)]
        public virtual extern float GetVelParams_Accn(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(138)]
        public virtual extern float GetVelParams_MaxVel(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(139)]
        public virtual extern float GetStageAxisInfo_MinPos(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(140)]
        public virtual extern float GetStageAxisInfo_MaxPos(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(141)]
        public virtual extern float GetRelMoveDist_RelDist(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(142)]
        public virtual extern float GetAbsMovePos_AbsPos(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(143)]
        public virtual extern float GetBLashDist_BLashDist(int lChanID);
        
        /// <summary>
        /// Returns the float position directly, where GetPosition returns an int result and writes
        /// the position through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(144)]
        public virtual extern float GetPosition_Position(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(145)]
        public virtual extern float GetPositionEx_UncalibPosition(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(146)]
        public virtual extern int GetJogMode_Mode(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(147)]
        public virtual extern int GetJogMode_StopMode(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(148)]
        public virtual extern float GetJogStepSize_StepSize(int lChanID);
        
        /// <summary>
        /// Int bit field returned directly, the counterpart of LLGetStatusBits, which writes the
        /// bits through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(149)]
        public virtual extern int GetStatusBits_Bits(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(150)]
        public virtual extern float GetJogVelParams_Accn(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(151)]
        public virtual extern float GetJogVelParams_MaxVel(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(152)]
        public virtual extern float GetHomeParams_HomeVel(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(153)]
        public virtual extern float GetHomeParams_ZeroOffset(int lChanID);
        
        /// <summary>
        /// The PID getters return int, matching the int values LLSetGetPIDParams exchanges, while
        /// most other single-value getters return float.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(154)]
        public virtual extern int GetPIDParams_Prop(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(155)]
        public virtual extern int GetPIDParams_Int(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(156)]
        public virtual extern int GetPIDParams_Deriv(int lChanID);
        
        /// <summary>
        /// The SC_ members form their own set: operating mode, cycle timing, enable and disable,
        /// and an output state, each keyed by channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(157)]
        public virtual extern int SC_SetOperatingMode(int lChanID, int lMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(158)]
        public virtual extern int SC_GetOperatingMode(int lChanID, ref int plMode);
        
        /// <summary>
        /// On and off times are floats and the cycle count is an int; SC_GetCycleParams returns the
        /// three in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(159)]
        public virtual extern int SC_SetCycleParams(int lChanID, float fOnTime, float fOffTime, int lNumCycles);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(160)]
        public virtual extern int SC_GetCycleParams(int lChanID, ref float pfOnTime, ref float pfOffTime, 
                    ref int plNumCycles);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(163)]
        public virtual extern int SC_Enable(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(164)]
        public virtual extern int SC_Disable(int lChanID);
        
        /// <summary>
        /// Reads an int state through ref, with no matching setter among the SC_ members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(165)]
        public virtual extern int SC_GetOPState(int lChanID, ref int plState);
        
        /// <summary>
        /// Brake state is an int both ways; GetBrakeState reads it back through a ref int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(166)]
        public virtual extern int SetBrakeState(int lChanID, int lState);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(167)]
        public virtual extern int GetBrakeState(int lChanID, ref int plState);
        
        /// <summary>
        /// Paired with LLResumeEndOfMoveMsgs; neither takes arguments, so they act on the control
        /// as a whole.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(168)]
        public virtual extern int LLSuspendEndOfMoveMsgs();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(169)]
        public virtual extern int LLResumeEndOfMoveMsgs();
        
        /// <summary>
        /// Takes a bool with no channel; ShowEventDlg below takes no arguments at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(170)]
        public virtual extern int EnableEventDlg(bool bEnable);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(171)]
        public virtual extern int ShowEventDlg();
        
        /// <summary>
        /// Stores a move mode and a position report mode per channel; GetRotStageModes returns both
        /// through ref ints in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(172)]
        public virtual extern int SetRotStageModes(int lChanID, int lMoveMode, int lPosReportMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(173)]
        public virtual extern int GetRotStageModes(int lChanID, ref int plMoveMode, ref int plPosReportMode);
        
        /// <summary>
        /// Takes a command code, a parameter code and a value as plain ints with no channel ID;
        /// LLGetPMDParam uses the same two codes to read a value back through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(174)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLSetPMDParam(int lCommandCode, int lParamCode, int lVal);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(175)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int LLGetPMDParam(int lCommandCode, int lParamCode, ref int plVal);
        
        /// <summary>
        /// Five current-loop ints; SetDCSettledCurrentLoopParams takes five values under the same
        /// names with a Settled prefix, and each getter returns its five in the setter's order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(176)]
        public virtual extern int SetDCCurrentLoopParams(int lChanID, int lProp, int lInt, int lIntLim, int lIntDeadBand, 
                    int lFFwd);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(177)]
        public virtual extern int GetDCCurrentLoopParams(int lChanID, ref int plProp, ref int plInt, ref int plIntLim, 
                    ref int plIntDeadBand, ref int plFFwd);
        
        /// <summary>
        /// Nine position-loop ints in one call; GetDCPositionLoopParams returns them in the same
        /// order, so a read-modify-write must keep the positions aligned.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(178)]
        public virtual extern int SetDCPositionLoopParams(int lChanID, int lProp, int lInt, int lIntLim, int lDeriv, 
                    int lDerivTime, int lLoopGain, int lVelFFwd, int lAccFFwd, int lPosErrLim);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(179)]
        public virtual extern int GetDCPositionLoopParams(int lChanID, ref int plProp, ref int plInt, ref int plIntLim, 
                    ref int plDeriv, ref int plDerivTime, ref int plLoopGain, ref int plVelFFwd, ref int plAccFFwd, 
                    ref int plPosErrLim);
        
        /// <summary>
        /// Four float output values per channel; GetDCMotorOutputParams fills the same four through
        /// ref floats.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(180)]
        public virtual extern int SetDCMotorOutputParams(int lChanID, float fContCurrLim, float fEnergyLim, float fMotorLim, 
                    float fMotorBias);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(181)]
        public virtual extern int GetDCMotorOutputParams(int lChanID, ref float pfContCurrLim, ref float pfEnergyLim, 
                    ref float pfMotorLim, ref float pfMotorBias);
        
        /// <summary>
        /// Three ints for settle time, settle window and tracking window; the getter returns them
        /// in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(182)]
        public virtual extern int SetDCTrackSettleParams(int lChanID, int lSettleTime, int lSettleWnd, int lTrackWnd);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(183)]
        public virtual extern int GetDCTrackSettleParams(int lChanID, ref int plSettleTime, ref int plSettleWnd, 
                    ref int plTrackWnd);
        
        /// <summary>
        /// An int profile mode plus a float jerk value; SetBowIndex takes a separate int bow index
        /// per channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(184)]
        public virtual extern int SetDCProfileModeParams(int lChanID, int lProfMode, float fJerk);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(185)]
        public virtual extern int GetDCProfileModeParams(int lChanID, ref int plProfMode, ref float pfJerk);
        
        /// <summary>
        /// Low and high maximum velocities and accelerations as floats, then an int direction
        /// sense; GetDCJoystickParams returns them in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(186)]
        public virtual extern int SetDCJoystickParams(int lChanID, float fMaxVelLO, float fMaxVelHI, float fAccnLO, 
                    float fAccnHI, int lDirSense);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(187)]
        public virtual extern int GetDCJoystickParams(int lChanID, ref float pfMaxVelLO, ref float pfMaxVelHI, 
                    ref float pfAccnLO, ref float pfAccnHI, ref int plDirSense);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(188)]
        public virtual extern int SetDCSettledCurrentLoopParams(int lChanID, int lSettledProp, int lSettledInt, 
                    int lSettledIntLim, int lSettledIntDeadBand, int lSettledFFwd);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(189)]
        public virtual extern int GetDCSettledCurrentLoopParams(int lChanID, ref int plSettledProp, ref int plSettledInt, 
                    ref int plSettledIntLim, ref int plSettledIntDeadBand, ref int plSettledFFwd);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(190)]
        public virtual extern int SetBowIndex(int lChanID, int lBowIndex);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(191)]
        public virtual extern int GetBowIndex(int lChanID, ref int plBowIndex);
        
        /// <summary>
        /// Trigger input and output modes as two ints; SetKCubeTriggerParams takes four ints for
        /// two triggers instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(192)]
        public virtual extern int SetDCTriggerParams(int lChanID, int lTrigInMode, int lTrigOutMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(193)]
        public virtual extern int GetDCTriggerParams(int lChanID, ref int plTrigInMode, ref int plTrigOutMode);
        
        /// <summary>
        /// A transit time followed by two groups of three ints, one group per digital IO, each
        /// giving operating mode, signal mode and pulse width.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(194)]
        public virtual extern int SetMFFOperParams(int lChanID, int lTransitTime, int lDigIO1OperMode, int lDigIO1SigMode, 
                    int lDigIO1PulseWidth, int lDigIO2OperMode, int lDigIO2SigMode, int lDigIO2PulseWidth);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(195)]
        public virtual extern int GetMFFOperParams(int lChanID, ref int plTransitTime, ref int plDigIO1OperMode, 
                    ref int plDigIO1SigMode, ref int plDigIO1PulseWidth, ref int plDigIO2OperMode, 
                    ref int plDigIO2SigMode, ref int plDigIO2PulseWidth);
        
        /// <summary>
        /// Writes an int position for a channel, the write-side counterpart of LLGetPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(196)]
        public virtual extern int LLSetPosition(int lChanID, int lPosition);
        
        /// <summary>
        /// Seven panel values mixing ints and floats: wheel mode, velocity, acceleration and
        /// direction sense, two preset positions and a display brightness; the getter mirrors the
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(197)]
        public virtual extern int SetKCubePanelParams(int lChanID, int lWheelMode, float fWheelVel, float fWheelAccn, 
                    int lWheelDirSense, float fPresetPos1, float fPresetPos2, int lDispBrightness);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(198)]
        public virtual extern int GetKCubePanelParams(int lChanID, ref int plWheelMode, ref float pfWheelVel, 
                    ref float pfWheelAccn, ref int plWheelDirSense, ref float pfPresetPos1, ref float pfPresetPos2, 
                    ref int plDispBrightness);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(199)]
        public virtual extern int SetKCubeTriggerParams(int lChanID, int lTrig1Mode, int lTrig1Polarity, int lTrig2Mode, 
                    int lTrig2Polarity);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(200)]
        public virtual extern int GetKCubeTriggerParams(int lChanID, ref int plTrig1Mode, ref int plTrig1Polarity, 
                    ref int plTrig2Mode, ref int plTrig2Polarity);
        
        /// <summary>
        /// Forward and reverse groups each give a start position, a position interval and a pulse
        /// count, followed by a float pulse width and an int cycle count; GetKCubePosTriggerParams
        /// returns them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(201)]
        public virtual extern int SetKCubePosTriggerParams(int lChanID, float fStartPosFwd, float fPosIntervalFwd, 
                    int lNumPulsesFwd, float fStartPosRev, float fPosIntervalRev, int lNumPulsesRev, float fPulseWidth, 
                    int lNumCycles);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern int GetKCubePosTriggerParams(int lChanID, ref float pfStartPosFwd, ref float pfPosIntervalFwd, 
                    ref int plNumPulsesFwd, ref float pfStartPosRev, ref float pfPosIntervalRev, 
                    ref int plNumPulsesRev, ref float pfPulseWidth, ref int plNumCycles);
        
        /// <summary>
        /// The events are extern as well: adding or removing a handler goes through the interop
        /// event provider for _DMG17MotorEvents, which connects a sink to the control's event
        /// source, and the handler runs when the control fires the event.
        /// </summary>
        public virtual extern event _DMG17MotorEvents_MoveCompleteEventHandler MoveComplete;
        
        /// <summary>
        /// The event named for homing ending, the notification that goes with MoveHome.
        /// </summary>
        public virtual extern event _DMG17MotorEvents_HomeCompleteEventHandler HomeComplete;
        
        public virtual extern event _DMG17MotorEvents_MoveStoppedEventHandler MoveStopped;
        
        /// <summary>
        /// Handlers are invoked with whatever arguments the control supplies for a hardware
        /// response.
        /// </summary>
        public virtual extern event _DMG17MotorEvents_HWResponseEventHandler HWResponse;
        
        public virtual extern event _DMG17MotorEvents_SettingsChangedEventHandler SettingsChanged;
        
        /// <summary>
        /// The event named for encoder calibration ending, the notification that goes with
        /// CalibrateEnc.
        /// </summary>
        public virtual extern event _DMG17MotorEvents_EncCalibCompleteEventHandler EncCalibComplete;
        
        /// <summary>
        /// The event whose switch is LLSetPosDispClickEventEnable; PositionDblClick below matches
        /// LLSetPosDispDblClickEventEnable.
        /// </summary>
        public virtual extern event _DMG17MotorEvents_PositionClickEventHandler PositionClick;
        
        public virtual extern event _DMG17MotorEvents_PositionDblClickEventHandler PositionDblClick;
        
        /// <summary>
        /// Handlers subscribed here are called when the control fires its powered-down notice;
        /// subscription works as for the other events.
        /// </summary>
        public virtual extern event _DMG17MotorEvents_HWPoweredDownEventHandler HWPoweredDown;
    }
}
