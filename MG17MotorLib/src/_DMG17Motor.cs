/*
 * Declares the late-bound contract that managed code uses to drive a motor control object. Every
 * call goes through IDispatch using the DispId on each member, so the number alone picks the
 * control method that runs; names and declaration order play no part, and a changed DispId
 * silently redirects a call. Most members return an int result and pass values through ref
 * parameters, which the control may overwrite. The members from DispId 137 to 156 instead return a
 * single float or int as the call's value. Settings mostly come in pairs: a Set member takes a
 * list of values and the matching Get member returns the same list, in the same order, by ref.
 * Members prefixed LL that mirror a float member carry raw ints instead, and the TypeLibType value
 * 4112 is the dispatchable flag (4096) plus the hidden flag (16).
 */
namespace MG17MotorLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Dispatch interface of the motor control, implemented by MG17MotorClass; calls are bound by
    /// the DispIds, which are those of MG17MotorClass. The interface id is not in the repository:
    /// the one below is a placeholder, to be replaced by the id in the control's type library.
    /// </summary>
    [ComImport()]
    [Guid("FA9C28BD-2197-4EEC-B950-CB98614FF03D")]
    [TypeLibType(((short)(4112)))]
    [InterfaceType(((short)(2)))]
    public interface _DMG17Motor {
        /// <summary>
        /// DispId -552 is the standard OLE id for a control's about box, so a container can reach
        /// it without knowing this control's own numbering. It is the only member declared void, so
        /// there is no result value to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
        
        /// <summary>
        /// The int is the control's own result value, handed back as the call's return value and
        /// not turned into an exception by this declaration, so callers must check it. StopCtrl at
        /// DispId 6 is the matching stop call, and GetCtrlStarted at DispId 120 reports the started
        /// flag through a ref bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        int StartCtrl();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        int StopCtrl();
        
        /// <summary>
        /// The position comes back through the ref float. C# requires pfPosition to be assigned
        /// before the call even though the control writes over it, for example float pos = 0;
        /// GetPosition(chan, ref pos). LLGetPosition at DispId 57 is the raw int counterpart, and
        /// GetPosition_Position at DispId 144 returns the float as the call's value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        int GetPosition(int lChanID, ref float pfPosition);
        
        /// <summary>
        /// TypeLibFunc 64 is the hidden function flag, so type-library browsers leave this member
        /// out, but it still binds and runs by its DispId. One signature serves both directions:
        /// bSet is passed first, and the three ref ints may be read or overwritten by the control,
        /// so they must hold meaningful values when setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetPosParams(bool bSet, int lChanID, ref int plPosControlMode, ref int plMicroStepDivider, ref int plPosStepRes);
        
        /// <summary>
        /// Carries the same three values as SetVelParams and GetVelParams (DispIds 38 and 39), in
        /// the same min, acceleration, max order, but as ints instead of floats. Any scaling
        /// between the int and float forms happens inside the control, not in this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetVelParams(bool bSet, int lChanID, ref int plMinVel, ref int plAccn, ref int plMaxVel);
        
        /// <summary>
        /// Adds jog mode and step size in front of the velocity triple, five ref ints in all. The
        /// float-based jog members spread these same settings over SetJogMode, SetJogStepSize and
        /// SetJogVelParams (DispIds 43, 45 and 47).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetJogParams(bool bSet, int lChanID, ref int plJogMode, ref int plJogStepSize, 
                    ref int plMinVel, ref int plAccn, ref int plMaxVel);
        
        /// <summary>
        /// Takes five ref ints: a hard limit and a soft limit for each direction, then a soft-limit
        /// mode. The float form of the soft limits and mode is SetSWPosLimits and GetSWPosLimits
        /// (61, 62). The hard-limit settings are SetHWLimSwitches and GetHWLimSwitches (67, 68).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetLimSwitchParams(bool bSet, int lChanID, ref int plCWHardLimit, 
                    ref int plCCWHardLimit, ref int plCWSoftLimit, ref int plCCWSoftLimit, 
                    ref int plSoftLimitMode);
        
        /// <summary>
        /// Carries a rest factor and a move factor as ints. SetPhaseCurrents and GetPhaseCurrents
        /// (DispIds 71 and 72) also pass a rest value and a move value as ints, but with separate
        /// set and get calls instead of a bSet flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetPowerParams(bool bSet, int lChanID, ref int plRestFactor, ref int plMoveFactor);
        
        /// <summary>
        /// Takes four ref ints for homing. SetHomeParams and GetHomeParams (65, 66) keep direction
        /// and limit switch as ints but pass home velocity and the offset as floats; there the
        /// offset is named a zero offset instead of an offset distance.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetHomeParams(bool bSet, int lChanID, ref int plDirection, 
                    ref int plLimSwitch, ref int plHomeVel, ref int plOffsetDist);
        
        /// <summary>
        /// Passes a single raw relative distance. MoveRelative (DispId 34) has no distance
        /// argument, and the only per-channel relative-distance setters on this interface are this
        /// member and SetRelMoveDist (DispId 49).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetMoveRelParams(bool bSet, int lChanID, ref int plRelDist);
        
        /// <summary>
        /// Passes a single raw absolute position. MoveAbsolute (DispId 35) has no position
        /// argument, and the only per-channel absolute-position setters on this interface are this
        /// member and SetAbsMovePos (DispId 51).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetMoveAbsParams(bool bSet, int lChanID, ref int plAbsPos);
        
        /// <summary>
        /// Takes only a channel and an int direction, with no speed argument. The velocity values
        /// on this interface are set through SetVelParams or LLSetGetVelParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        int MoveVelocity(int lChanID, int lDirection);
        
        /// <summary>
        /// Offers a single stop call that takes an lStopMode selector. It sits beside StopImmediate
        /// and StopProfiled (DispIds 30 and 31), which take only a channel id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        [TypeLibFunc(((short)(64)))]
        int LLMoveStop(int lChanID, int lStopMode);
        
        /// <summary>
        /// Has no ref argument, so the int result is the only value that comes back from this call
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        [TypeLibFunc(((short)(64)))]
        int LLReqHWParams(int lChanID, int lParamID);
        
        /// <summary>
        /// Pairs with DisableHWChannel at DispId 26. Both take the channel id as their only
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        int EnableHWChannel(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        int DisableHWChannel(int lChanID);
        
        /// <summary>
        /// Unlike most LLSetGet members, this one has no channel id argument, only bSet and a ref
        /// int. The Ex form at DispId 28 carries the value as a VARIANT instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetDevParams(bool bSet, ref int plDevParams);
        
        /// <summary>
        /// MarshalAs Struct makes the ref object travel as a VARIANT passed by reference. The
        /// control can therefore put a value of any VARIANT type back into plDevParams, and the
        /// caller has to test or cast what it receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetDevParamsEx(bool bSet, [MarshalAs(UnmanagedType.Struct)] ref object plDevParams);
        
        /// <summary>
        /// bWait appears on MoveHome, the MoveRelative and MoveAbsolute families, MoveAbsoluteRot
        /// and CalibrateEnc. Like every bool here, it is carried through IDispatch as a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        int MoveHome(int lChanID, bool bWait);
        
        /// <summary>
        /// StopImmediate and StopProfiled (DispIds 30 and 31) are the dedicated stop calls and take
        /// only a channel id. LLMoveStop at DispId 23 covers both through its lStopMode argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        int StopImmediate(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        int StopProfiled(int lChanID);
        
        /// <summary>
        /// Takes a separate distance for each of two slots, Ch1 and Ch2, alongside lChanID.
        /// MoveRelativeEnc (DispId 89) takes the same list with an lTimeInc int added before bWait.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        int MoveRelativeEx(int lChanID, float fRelDistCh1, float fRelDistCh2, bool bWait);
        
        /// <summary>
        /// Mirrors MoveRelativeEx with absolute positions for the two slots. MoveAbsoluteEnc
        /// (DispId 88) adds lTimeInc in the same place.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        int MoveAbsoluteEx(int lChanID, float fAbsPosCh1, float fAbsPosCh2, bool bWait);
        
        /// <summary>
        /// Takes no distance argument, only a channel and bWait. The per-channel relative distance
        /// on this interface is set through SetRelMoveDist or LLSetGetMoveRelParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        int MoveRelative(int lChanID, bool bWait);
        
        /// <summary>
        /// Takes no position argument, only a channel and bWait. The per-channel absolute position
        /// on this interface is set through SetAbsMovePos or LLSetGetMoveAbsParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        int MoveAbsolute(int lChanID, bool bWait);
        
        /// <summary>
        /// The status arrives as one packed int in plStatusBits. GetStatusBits_Bits (DispId 149)
        /// returns a channel's bits directly, and LLGetHostStatusBits (DispId 99) reads a status
        /// word that takes no channel id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        int LLGetStatusBits(int lChanID, ref int plStatusBits);
        
        /// <summary>
        /// The only value passed is a raw backlash distance. The float form is SetBLashDist and
        /// GetBLashDist (DispIds 58 and 59), and GetBLashDist_BLashDist (DispId 143) returns the
        /// float directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetGenMoveParams(bool bSet, int lChanID, ref int plBLashDist);
        
        /// <summary>
        /// Takes three floats in the order minimum velocity, acceleration, maximum velocity, and
        /// GetVelParams returns them by ref in the same order. GetVelParamLimits (DispId 42)
        /// returns two values named as the maximum acceleration and the maximum velocity.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        int SetVelParams(int lChanID, float fMinVel, float fAccn, float fMaxVel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        int GetVelParams(int lChanID, ref float pfMinVel, ref float pfAccn, ref float pfMaxVel);
        
        /// <summary>
        /// BStr marshaling on a ref string lets the control return a new string, which replaces the
        /// caller's variable. The stage and axis ids come back beside it as ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        int GetStageAxis(int lChanID, [MarshalAs(UnmanagedType.BStr)] ref string pbstrStageAxisName, 
                    ref int plStageID, ref int plAxisID);
        
        /// <summary>
        /// Returns min position, max position, units, pitch and direction sense in the same order
        /// that SetStageAxisInfo (DispId 63) takes them. GetStageAxisInfo_MinPos and
        /// GetStageAxisInfo_MaxPos (DispIds 139 and 140) return the two bounds directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        int GetStageAxisInfo(int lChanID, ref float pfMinPos, ref float pfMaxPos, 
                    ref int plUnits, ref float pfPitch, ref int plDirSense);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        int GetVelParamLimits(int lChanID, ref float pfMaxAccn, ref float pfMaxVel);
        
        /// <summary>
        /// lMode and lStopMode are plain ints. GetJogMode (DispId 44) returns both through ref
        /// ints, and GetJogMode_Mode and GetJogMode_StopMode (DispIds 146 and 147) each return one
        /// of them as the call's value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        int SetJogMode(int lChanID, int lMode, int lStopMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        int GetJogMode(int lChanID, ref int plMode, ref int plStopMode);
        
        /// <summary>
        /// SetJogStepSize and GetJogStepSize carry one float per channel. GetJogStepSize_StepSize
        /// (DispId 148) returns the same value without a ref argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        int SetJogStepSize(int lChanID, float fStepSize);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        int GetJogStepSize(int lChanID, ref float pfStepSize);
        
        /// <summary>
        /// Uses the same min, acceleration, max float order as SetVelParams, but for jogging.
        /// GetJogVelParams_Accn and GetJogVelParams_MaxVel (DispIds 150 and 151) return two of the
        /// three values directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        int SetJogVelParams(int lChanID, float fMinVel, float fAccn, float fMaxVel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        int GetJogVelParams(int lChanID, ref float pfMinVel, ref float pfAccn, ref float pfMaxVel);
        
        /// <summary>
        /// SetRelMoveDist, GetRelMoveDist, SetAbsMovePos and GetAbsMovePos (DispIds 49 to 52) are
        /// the float counterparts of LLSetGetMoveRelParams and LLSetGetMoveAbsParams. DispIds 141
        /// and 142 return the two stored values directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        int SetRelMoveDist(int lChanID, float fRelDist);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        int GetRelMoveDist(int lChanID, ref float pfRelDist);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(51)]
        int SetAbsMovePos(int lChanID, float fAbsPos);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        int GetAbsMovePos(int lChanID, ref float pfAbsPos);
        
        /// <summary>
        /// Has no channel id and passes a packed int of bits, chosen to be written or read back by
        /// bSet. LLGetDigIPs (DispId 55) has no bSet flag and only a ref argument, so it only
        /// returns bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        int LLSetGetDigOPs(bool bSet, ref int plBits);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        int LLGetDigIPs(ref int plBits);
        
        /// <summary>
        /// Two values come back through separate ref ints. There is no channel id argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        int LLGetADCInputs(ref int plADCVal1, ref int plADCVal2);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        [TypeLibFunc(((short)(64)))]
        int LLGetPosition(int lChanID, ref int plPosition);
        
        /// <summary>
        /// The float backlash distance for one channel. GetBLashDist at DispId 59 returns it by
        /// ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        int SetBLashDist(int lChanID, float fBLashDist);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        int GetBLashDist(int lChanID, ref float pfBLashDist);
        
        /// <summary>
        /// Takes no arguments and returns only its int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(60)]
        int Identify();
        
        /// <summary>
        /// Takes the reverse limit first, then the forward limit, then an int mode. GetSWPosLimits
        /// (DispId 62) returns them by ref in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(61)]
        int SetSWPosLimits(int lChanID, float fRevPosLimit, float fFwdPosLimit, int lLimitMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(62)]
        int GetSWPosLimits(int lChanID, ref float pfRevPosLimit, ref float pfFwdPosLimit, 
                    ref int plLimitMode);
        
        /// <summary>
        /// The argument order matches GetStageAxisInfo (DispId 41): min position, max position,
        /// units, pitch, direction sense. Ints and floats alternate, so a swapped argument can
        /// still compile when the types happen to line up.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(63)]
        int SetStageAxisInfo(int lChanID, float fMinPos, float fMaxPos, int lUnits, float fPitch, 
                    int lDirSense);
        
        /// <summary>
        /// Takes no arguments; its int result is the only output.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(64)]
        int LLSaveHWDefaults();
        
        /// <summary>
        /// The order is direction, limit switch, home velocity, zero offset. The first two are ints
        /// and the last two are floats, and GetHomeParams (DispId 66) returns them in the same
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(65)]
        int SetHomeParams(int lChanID, int lDirection, int lLimSwitch, float fHomeVel, float fZeroOffset);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(66)]
        int GetHomeParams(int lChanID, ref int plDirection, ref int plLimSwitch, ref float pfHomeVel, 
                    ref float pfZeroOffset);
        
        /// <summary>
        /// Takes the reverse switch setting before the forward one, as GetHWLimSwitches (DispId 68)
        /// returns them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(67)]
        int SetHWLimSwitches(int lChanID, int lRevLimSwitch, int lFwdLimSwitch);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(68)]
        int GetHWLimSwitches(int lChanID, ref int plRevLimSwitch, ref int plFwdLimSwitch);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(71)]
        int SetPhaseCurrents(int lChanID, int lRestVal, int lMoveVal);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(72)]
        int GetPhaseCurrents(int lChanID, ref int plRestVal, ref int plMoveVal);
        
        /// <summary>
        /// Returns a calibrated and an uncalibrated position side by side, in two ref floats.
        /// GetPositionEx_UncalibPosition (DispId 145) returns only the uncalibrated value, as the
        /// call's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(73)]
        int GetPositionEx(int lChanID, ref float pfCalibPosition, ref float pfUncalibPosition);
        
        /// <summary>
        /// Takes no arguments; the int result is its only output.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(74)]
        int DoEvents();
        
        /// <summary>
        /// Writes a raw int encoder count, and LLGetEncoderCount at DispId 76 reads one back
        /// through a ref int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(75)]
        int LLSetEncoderCount(int lChanID, int lEncCount);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(76)]
        int LLGetEncoderCount(int lChanID, ref int plEncCount);
        
        /// <summary>
        /// Passes one packed int of trigger bits per channel, written or returned according to
        /// bSet. SetTriggerParams and GetTriggerParams (DispIds 81 and 82) carry trigger settings
        /// as two separate ints instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(77)]
        [TypeLibFunc(((short)(64)))]
        int LLSetGetTrigBits(bool bSet, int lChanID, ref int plBits);
        
        /// <summary>
        /// Takes only a channel and an int direction. The jog settings on this interface are
        /// SetJogMode, SetJogStepSize, SetJogVelParams and LLSetGetJogParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(78)]
        int MoveJog(int lChanID, int lJogDir);
        
        /// <summary>
        /// Steps per revolution and gearbox ratio are both ints. GetMotorParams (DispId 80) returns
        /// them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(79)]
        int SetMotorParams(int lChanID, int lStepsPerRev, int lGearBoxRatio);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(80)]
        int GetMotorParams(int lChanID, ref int plStepsPerRev, ref int plGearBoxRatio);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(81)]
        int SetTriggerParams(int lChanID, int lTrigMode, int lTrigMove);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(82)]
        int GetTriggerParams(int lChanID, ref int plTrigMode, ref int plTrigMove);
        
        /// <summary>
        /// SaveParamSet, LoadParamSet and DeleteParamSet (DispIds 83 to 85) all address a set by a
        /// name passed by value as a BSTR. The control cannot change the caller's string through
        /// these calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83)]
        int SaveParamSet([MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(84)]
        int LoadParamSet([MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(85)]
        int DeleteParamSet([MarshalAs(UnmanagedType.BStr)] string btsrName);
        
        /// <summary>
        /// LLSetDSPProgState takes a single bool. LLSendDSPProgData, next, takes a byte count and
        /// one byte passed by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(86)]
        int LLSetDSPProgState(bool bProg);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(87)]
        int LLSendDSPProgData(int lNumBytes, ref byte lpbyData);
        
        /// <summary>
        /// Uses the same two-slot position list as MoveAbsoluteEx, with an lTimeInc int added
        /// before bWait.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(88)]
        int MoveAbsoluteEnc(int lChanID, float fAbsPosCh1, float fAbsPosCh2, int lTimeInc, bool bWait);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(89)]
        int MoveRelativeEnc(int lChanID, float fRelDistCh1, float fRelDistCh2, int lTimeInc, bool bWait);
        
        /// <summary>
        /// Takes bWait like the Move calls. The encoder calibration settings are
        /// SetEncCalibTableParams and GetEncCalibTableParams (DispIds 91 and 92): an int, a float
        /// step, and two ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(90)]
        int CalibrateEnc(int lChanID, bool bWait);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(91)]
        int SetEncCalibTableParams(int lChanID, int lEncCalib, float fCalibStep, int lCalibDwell, 
                    int lQEPSense);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(92)]
        int GetEncCalibTableParams(int lChanID, ref int plEncCalib, ref float pfCalibStep, 
                    ref int plCalibDwell, ref int plQEPSense);
        
        /// <summary>
        /// Takes four ints after the channel id, and GetEncPosCorrectParams (DispId 94) returns
        /// them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(93)]
        int SetEncPosCorrectParams(int lChanID, int lPosSetPtWnd, int lSnguStepWnd, int lStopShortDist, 
                    int lCorrMoveStep);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(94)]
        int GetEncPosCorrectParams(int lChanID, ref int plPosSetPtWnd, ref int plSnguStepWnd, 
                    ref int plStopShortDist, ref int plCorrMoveStep);
        
        /// <summary>
        /// Takes two int modes and a bool. GetEncPosControlParams (DispId 96) returns the bool
        /// through a ref bool, which IDispatch carries as a by-reference VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(95)]
        int SetEncPosControlParams(int lChanID, int lPosSrcMode, int lPosCorrMode, bool bUseCalib);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(96)]
        int GetEncPosControlParams(int lChanID, ref int plPosSrcMode, ref int plPosCorrMode, 
                    ref bool pbUseCalib);
        
        /// <summary>
        /// Passes a packed int of output bits without a channel id, like LLSetGetDigOPs, with bSet
        /// selecting the direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(98)]
        int LLSetGetHostDigOPs(bool bSet, ref int plBits);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(99)]
        int LLGetHostStatusBits(ref int plStatusBits);
        
        /// <summary>
        /// Takes five ref ints in the order plProp, plInt, plDeriv, plIntLimit, plFilterCtrl.
        /// GetPIDParams_Prop, GetPIDParams_Int and GetPIDParams_Deriv (DispIds 154 to 156) return
        /// the first three directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(100)]
        int LLSetGetPIDParams(bool bSet, int lChanID, ref int plProp, ref int plInt, ref int plDeriv, 
                    ref int plIntLimit, ref int plFilterCtrl);
        
        /// <summary>
        /// Has no bSet flag, so its three ref ints are outputs only.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(101)]
        int LLGetAdvancedDCParams(int lChanID, ref int plTargetPos, ref int plTargetVel, 
                    ref int plIntSum);
        
        /// <summary>
        /// Takes eight ref ints: a zero window, then velocities and windows alternating, ending on
        /// the fourth velocity. SetPotParams and GetPotParams (DispIds 113 and 114) instead pair
        /// each of four int pot values with a float velocity.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(102)]
        int LLSetGetPotParams(bool bSet, int lChanID, ref int plZeroWnd, ref int plVel1, ref int plWnd1, 
                    ref int plVel2, ref int plWnd2, ref int plVel3, ref int plWnd3, ref int plVel4);
        
        /// <summary>
        /// Takes an int LED mode per channel, and GetIndicatorLEDMode (DispId 104) reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(103)]
        int SetIndicatorLEDMode(int lChanID, int lLEDMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(104)]
        int GetIndicatorLEDMode(int lChanID, ref int plLEDMode);
        
        /// <summary>
        /// Passes one packed int of mode bits per channel, written or returned according to bSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(105)]
        int LLSetGetAVMode(bool bSet, int lChanID, ref int plModeBits);
        
        /// <summary>
        /// Carries mode, two positions and two timeouts as ints. SetButtonParams and
        /// GetButtonParams (DispIds 111 and 112) carry the mode and the left and right positions as
        /// floats, and have no timeouts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(106)]
        int LLSetGetButtonParams(bool bSet, int lChanID, ref int plMode, ref int plPos1, ref int plPos2, 
                    ref int plTimeout1, ref int plTimeout2);
        
        /// <summary>
        /// LLGetOptoDCVelParams, LLGetOptoDCJogParams and LLGetOptoDCHomeParams (DispIds 107 to
        /// 109) have no bSet flag. They return ints in the same layouts as LLSetGetVelParams,
        /// LLSetGetJogParams and LLSetGetHomeParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(107)]
        int LLGetOptoDCVelParams(int lChanID, ref int plMinVel, ref int plAccn, ref int plMaxVel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(108)]
        int LLGetOptoDCJogParams(int lChanID, ref int plJogMode, ref int plJogStepSize, 
                    ref int plMinVel, ref int plAccn, ref int plMaxVel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(109)]
        int LLGetOptoDCHomeParams(int lChanID, ref int plDirection, ref int plLimSwitch, 
                    ref int plHomeVel, ref int plOffsetDist);
        
        /// <summary>
        /// Has no channel id, and returns two ints through refs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(110)]
        int GetParentHWInfo(ref int plHWSerialNum, ref int plHWType);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(111)]
        int SetButtonParams(int lChanID, int lButMode, float fLeftButPos, float fRightButPos);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(112)]
        int GetButtonParams(int lChanID, ref int plButMode, ref float pfLeftButPos, 
                    ref float pfRightButPos);
        
        /// <summary>
        /// Takes nine arguments after the channel: four pairs of an int pot value followed by a
        /// float velocity. GetPotParams returns them in that exact order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(113)]
        int SetPotParams(int lChanID, int lVel1PotVal, float fVel1, int lVel2PotVal, float fVel2, 
                    int lVel3PotVal, float fVel3, int lVel4PotVal, float fVel4);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(114)]
        int GetPotParams(int lChanID, ref int plVel1PotVal, ref float pfVel1, ref int plVel2PotVal, 
                    ref float pfVel2, ref int plVel3PotVal, ref float pfVel3, ref int plVel4PotVal, 
                    ref float pfVel4);
        
        /// <summary>
        /// Takes a channel id and an int message id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(115)]
        int LLSetEEPROMParams(int lChanID, int lMsgID);
        
        /// <summary>
        /// Takes no arguments, like ShowEventDlg at DispId 171.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(119)]
        int ShowSettingsDlg();
        
        /// <summary>
        /// The flag comes back through a ref bool carried as a VARIANT_BOOL. As with every ref
        /// argument, C# needs the local assigned before the call. GetHWCommsOK at DispId 121
        /// follows the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(120)]
        int GetCtrlStarted(ref bool pbStarted);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(121)]
        int GetHWCommsOK(ref bool pbCommsOK);
        
        /// <summary>
        /// Takes a float offset per channel, and GetPositionOffset at DispId 131 returns it by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(126)]
        int SetPositionOffset(int lChanID, float fPosOffset);
        
        /// <summary>
        /// LLSetGUIEnable, LLSetContextMenuEnable, LLSetPosDispClickEventEnable and
        /// LLSetPosDispDblClickEventEnable (DispIds 127 to 130) each take one bool and no channel
        /// id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(127)]
        int LLSetGUIEnable(bool bEnable);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(128)]
        int LLSetContextMenuEnable(bool bEnabled);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(129)]
        int LLSetPosDispClickEventEnable(bool bEnabled);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(130)]
        int LLSetPosDispDblClickEventEnable(bool bEnabled);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(131)]
        int GetPositionOffset(int lChanID, ref float pfPosOffset);
        
        /// <summary>
        /// Takes a single int display mode with no channel id, and GetDispMode at DispId 133 reads
        /// it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(132)]
        int SetDispMode(int lDispMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(133)]
        int GetDispMode(ref int plDispMode);
        
        /// <summary>
        /// Takes a channel id as its only argument, and GetChannelSwitch (DispId 135) returns one
        /// through a ref int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(134)]
        int SetChannelSwitch(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(135)]
        int GetChannelSwitch(ref int plChanID);
        
        /// <summary>
        /// Takes angle positions for two slots plus an lMoveMode int. SetRotStageModes (DispId 172)
        /// also takes a move mode per channel, together with a position report mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(136)]
        int MoveAbsoluteRot(int lChanID, float fAnglePosCh1, float fAnglePosCh2, int lMoveMode, 
                    bool bWait);
        
        /// <summary>
        /// From here through DispId 156, each getter returns one value as the call's result, with
        /// no ref argument and no int result code. Each one repeats a single field of a ref-based
        /// getter, here the acceleration from GetVelParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(137)]
        float GetVelParams_Accn(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(138)]
        float GetVelParams_MaxVel(int lChanID);
        
        /// <summary>
        /// Returns the minimum position field of GetStageAxisInfo directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(139)]
        float GetStageAxisInfo_MinPos(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(140)]
        float GetStageAxisInfo_MaxPos(int lChanID);
        
        /// <summary>
        /// Returns the value GetRelMoveDist gives by ref, as the call's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(141)]
        float GetRelMoveDist_RelDist(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(142)]
        float GetAbsMovePos_AbsPos(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(143)]
        float GetBLashDist_BLashDist(int lChanID);
        
        /// <summary>
        /// Returns a single float position directly, like the pfPosition that GetPosition writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(144)]
        float GetPosition_Position(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(145)]
        float GetPositionEx_UncalibPosition(int lChanID);
        
        /// <summary>
        /// Returns an int, not a float, matching the int mode from GetJogMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(146)]
        int GetJogMode_Mode(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(147)]
        int GetJogMode_StopMode(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(148)]
        float GetJogStepSize_StepSize(int lChanID);
        
        /// <summary>
        /// Returns the packed status int directly, as LLGetStatusBits does through plStatusBits.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(149)]
        int GetStatusBits_Bits(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(150)]
        float GetJogVelParams_Accn(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(151)]
        float GetJogVelParams_MaxVel(int lChanID);
        
        /// <summary>
        /// Returns the home velocity field of GetHomeParams directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(152)]
        float GetHomeParams_HomeVel(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(153)]
        float GetHomeParams_ZeroOffset(int lChanID);
        
        /// <summary>
        /// Returns an int, matching the plProp field of LLSetGetPIDParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(154)]
        int GetPIDParams_Prop(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(155)]
        int GetPIDParams_Int(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(156)]
        int GetPIDParams_Deriv(int lChanID);
        
        /// <summary>
        /// The SC_ members form their own group: operating mode (DispIds 157 and 158), cycle
        /// parameters (159 and 160), enable and disable (163 and 164), and an output-state read
        /// (165).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(157)]
        int SC_SetOperatingMode(int lChanID, int lMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(158)]
        int SC_GetOperatingMode(int lChanID, ref int plMode);
        
        /// <summary>
        /// The on time and off time are floats and the cycle count is an int. SC_GetCycleParams
        /// returns them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(159)]
        int SC_SetCycleParams(int lChanID, float fOnTime, float fOffTime, int lNumCycles);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(160)]
        int SC_GetCycleParams(int lChanID, ref float pfOnTime, ref float pfOffTime, 
                    ref int plNumCycles);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(163)]
        int SC_Enable(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(164)]
        int SC_Disable(int lChanID);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(165)]
        int SC_GetOPState(int lChanID, ref int plState);
        
        /// <summary>
        /// Takes an int brake state per channel, and GetBrakeState at DispId 167 reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(166)]
        int SetBrakeState(int lChanID, int lState);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(167)]
        int GetBrakeState(int lChanID, ref int plState);
        
        /// <summary>
        /// Pairs with LLResumeEndOfMoveMsgs at DispId 169. Neither takes any arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(168)]
        int LLSuspendEndOfMoveMsgs();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(169)]
        int LLResumeEndOfMoveMsgs();
        
        /// <summary>
        /// Takes one bool with no channel id. ShowEventDlg follows it at DispId 171.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(170)]
        int EnableEventDlg(bool bEnable);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(171)]
        int ShowEventDlg();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(172)]
        int SetRotStageModes(int lChanID, int lMoveMode, int lPosReportMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(173)]
        int GetRotStageModes(int lChanID, ref int plMoveMode, ref int plPosReportMode);
        
        /// <summary>
        /// Addressed by a command code and a parameter code instead of a channel id. LLGetPMDParam
        /// (DispId 175) returns a value through a ref int for the same pair of codes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(174)]
        [TypeLibFunc(((short)(64)))]
        int LLSetPMDParam(int lCommandCode, int lParamCode, int lVal);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(175)]
        [TypeLibFunc(((short)(64)))]
        int LLGetPMDParam(int lCommandCode, int lParamCode, ref int plVal);
        
        /// <summary>
        /// Takes five ints after the channel. SetDCSettledCurrentLoopParams (DispId 188) uses the
        /// same five-field order for its settled values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(176)]
        int SetDCCurrentLoopParams(int lChanID, int lProp, int lInt, int lIntLim, int lIntDeadBand, 
                    int lFFwd);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(177)]
        int GetDCCurrentLoopParams(int lChanID, ref int plProp, ref int plInt, ref int plIntLim, 
                    ref int plIntDeadBand, ref int plFFwd);
        
        /// <summary>
        /// Takes nine ints after the channel id, and GetDCPositionLoopParams (DispId 179) returns
        /// all nine by ref in the same order. A caller therefore needs nine assigned locals.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(178)]
        int SetDCPositionLoopParams(int lChanID, int lProp, int lInt, int lIntLim, int lDeriv, 
                    int lDerivTime, int lLoopGain, int lVelFFwd, int lAccFFwd, int lPosErrLim);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(179)]
        int GetDCPositionLoopParams(int lChanID, ref int plProp, ref int plInt, ref int plIntLim, 
                    ref int plDeriv, ref int plDerivTime, ref int plLoopGain, ref int plVelFFwd, ref int plAccFFwd, 
                    ref int plPosErrLim);
        
        /// <summary>
        /// Takes four floats in the order fContCurrLim, fEnergyLim, fMotorLim, fMotorBias, and
        /// GetDCMotorOutputParams returns them in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(180)]
        int SetDCMotorOutputParams(int lChanID, float fContCurrLim, float fEnergyLim, float fMotorLim, 
                    float fMotorBias);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(181)]
        int GetDCMotorOutputParams(int lChanID, ref float pfContCurrLim, ref float pfEnergyLim, 
                    ref float pfMotorLim, ref float pfMotorBias);
        
        /// <summary>
        /// Takes settle time, settle window and track window as three ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(182)]
        int SetDCTrackSettleParams(int lChanID, int lSettleTime, int lSettleWnd, int lTrackWnd);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(183)]
        int GetDCTrackSettleParams(int lChanID, ref int plSettleTime, ref int plSettleWnd, 
                    ref int plTrackWnd);
        
        /// <summary>
        /// Takes an int profile mode and a float jerk. GetDCProfileModeParams (DispId 185) returns
        /// the pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(184)]
        int SetDCProfileModeParams(int lChanID, int lProfMode, float fJerk);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(185)]
        int GetDCProfileModeParams(int lChanID, ref int plProfMode, ref float pfJerk);
        
        /// <summary>
        /// Takes low and high maximum velocity, low and high acceleration, all floats, then an int
        /// direction sense.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(186)]
        int SetDCJoystickParams(int lChanID, float fMaxVelLO, float fMaxVelHI, float fAccnLO, 
                    float fAccnHI, int lDirSense);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(187)]
        int GetDCJoystickParams(int lChanID, ref float pfMaxVelLO, ref float pfMaxVelHI, 
                    ref float pfAccnLO, ref float pfAccnHI, ref int plDirSense);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(188)]
        int SetDCSettledCurrentLoopParams(int lChanID, int lSettledProp, int lSettledInt, 
                    int lSettledIntLim, int lSettledIntDeadBand, int lSettledFFwd);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(189)]
        int GetDCSettledCurrentLoopParams(int lChanID, ref int plSettledProp, ref int plSettledInt, 
                    ref int plSettledIntLim, ref int plSettledIntDeadBand, ref int plSettledFFwd);
        
        /// <summary>
        /// Takes a single int bow index per channel, and GetBowIndex (DispId 191) reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(190)]
        int SetBowIndex(int lChanID, int lBowIndex);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(191)]
        int GetBowIndex(int lChanID, ref int plBowIndex);
        
        /// <summary>
        /// Takes an input mode and an output mode, both ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(192)]
        int SetDCTriggerParams(int lChanID, int lTrigInMode, int lTrigOutMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(193)]
        int GetDCTriggerParams(int lChanID, ref int plTrigInMode, ref int plTrigOutMode);
        
        /// <summary>
        /// Takes the transit time first, then three ints each for DigIO1 and DigIO2, in the order
        /// operating mode, signal mode, pulse width.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(194)]
        int SetMFFOperParams(int lChanID, int lTransitTime, int lDigIO1OperMode, int lDigIO1SigMode, 
                    int lDigIO1PulseWidth, int lDigIO2OperMode, int lDigIO2SigMode, int lDigIO2PulseWidth);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(195)]
        int GetMFFOperParams(int lChanID, ref int plTransitTime, ref int plDigIO1OperMode, 
                    ref int plDigIO1SigMode, ref int plDigIO1PulseWidth, ref int plDigIO2OperMode, 
                    ref int plDigIO2SigMode, ref int plDigIO2PulseWidth);
        
        /// <summary>
        /// Takes a raw int position for the channel, the same type that LLGetPosition returns. The
        /// float position offset is handled separately by SetPositionOffset.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(196)]
        int LLSetPosition(int lChanID, int lPosition);
        
        /// <summary>
        /// Takes seven values in the order wheel mode, wheel velocity, wheel acceleration, wheel
        /// direction sense, two preset positions and display brightness. Floats and ints are mixed,
        /// and GetKCubePanelParams returns them in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(197)]
        int SetKCubePanelParams(int lChanID, int lWheelMode, float fWheelVel, float fWheelAccn, 
                    int lWheelDirSense, float fPresetPos1, float fPresetPos2, int lDispBrightness);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(198)]
        int GetKCubePanelParams(int lChanID, ref int plWheelMode, ref float pfWheelVel, 
                    ref float pfWheelAccn, ref int plWheelDirSense, ref float pfPresetPos1, ref float pfPresetPos2, 
                    ref int plDispBrightness);
        
        /// <summary>
        /// Takes a mode and a polarity for each of two triggers, all ints, with trigger 1 first.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(199)]
        int SetKCubeTriggerParams(int lChanID, int lTrig1Mode, int lTrig1Polarity, int lTrig2Mode, 
                    int lTrig2Polarity);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(200)]
        int GetKCubeTriggerParams(int lChanID, ref int plTrig1Mode, ref int plTrig1Polarity, 
                    ref int plTrig2Mode, ref int plTrig2Polarity);
        
        /// <summary>
        /// Takes the forward group (start position, interval, pulse count), then the same three for
        /// reverse, then pulse width and cycle count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(201)]
        int SetKCubePosTriggerParams(int lChanID, float fStartPosFwd, float fPosIntervalFwd, 
                    int lNumPulsesFwd, float fStartPosRev, float fPosIntervalRev, int lNumPulsesRev, float fPulseWidth, 
                    int lNumCycles);
        
        /// <summary>
        /// Returns the same nine values as SetKCubePosTriggerParams by ref, in the same order. A
        /// caller must declare and assign nine locals of matching float and int types.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(202)]
        int GetKCubePosTriggerParams(int lChanID, ref float pfStartPosFwd, ref float pfPosIntervalFwd, 
                    ref int plNumPulsesFwd, ref float pfStartPosRev, ref float pfPosIntervalRev, 
                    ref int plNumPulsesRev, ref float pfPulseWidth, ref int plNumCycles);
    }
}
