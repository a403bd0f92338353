namespace MG17MotorLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum KMOTTRIGPOLARITY {
        
        /// <summary>
        ///Active high.
        ///</summary>
        KMOT_TRIGPOL_HIGH = 1,
        
        /// <summary>
        ///Active low.
        ///</summary>
        KMOT_TRIGPOL_LOW = 2,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum JOGMODE {
        
        /// <summary>
        ///Drive continuous until stop requested.
        ///</summary>
        JOG_CONTINUOUS = 1,
        
        /// <summary>
        ///Drive for step size.
        ///</summary>
        JOG_SINGLESTEP = 2,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum DISPLAYMODE {
        
        /// <summary>
        ///Panel mode.
        ///</summary>
        DISPMODE_PANEL = 1,
        
        /// <summary>
        ///Graph mode.
        ///</summary>
        DISPMODE_GRAPH = 2,
        
        /// <summary>
        ///Position mode.
        ///</summary>
        DISPMODE_POSITION = 3,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum HOMEDIR {
        
        /// <summary>
        ///Move forward to find the home limit switch.
        ///</summary>
        HOME_FWD = 1,
        
        /// <summary>
        ///Move in reverse to find the home limit switch.
        ///</summary>
        HOME_REV = 2,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum APT_PARENT_HWTYPES {
        
        /// <summary>
        ///USB BMC103.
        ///</summary>
        USB_BMC103 = 40,
        
        /// <summary>
        ///USB BBD103.
        ///</summary>
        USB_BBD103 = 45,
        
        /// <summary>
        ///Ethernet + PCI MMR601.
        ///</summary>
        ETHNET_MMR601 = 42,
        
        /// <summary>
        ///USB MMR20x/MMR30x.
        ///</summary>
        USB_MMR601 = 43,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum KMOTWHEELMODE {
        
        /// <summary>
        ///Velocity mode; scroll wheel controls velocity.
        ///</summary>
        KMOT_WHEELMODE_VEL = 1,
        
        /// <summary>
        ///Jog mode; scroll wheel jogs in steps.
        ///</summary>
        KMOT_WHEELMODE_JOG = 2,
        
        /// <summary>
        ///Goto mode; scroll wheel controls GoTo position.
        ///</summary>
        KMOT_WHEELMODE_GOTOPOS = 3,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum ENCQEPSENSE {
        
        /// <summary>
        ///Position increase with encoder increment.
        ///</summary>
        ENC_QEP_POSITIVE = 1,
        
        /// <summary>
        ///Position decrease with encoder increment.
        ///</summary>
        ENC_QEP_NEGATIVE = -1,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum MFFOPERMODE {
        
        /// <summary>
        ///Toggle between position 1 and position 2 when input triggered.
        ///</summary>
        MFFOPERMODE_IP_TOGGLEPOS = 1,
        
        /// <summary>
        ///Move between position 1 and position 2 when input triggered.
        ///</summary>
        MFFOPERMODE_IP_GOTOPOS = 2,
        
        /// <summary>
        ///Output changes to correspond with the move position.
        ///</summary>
        MFFOPERMODE_OP_ATPOS = 3,
        
        /// <summary>
        ///Output corresponds to motor in motion status.
        ///</summary>
        MFFOPERMODE_OP_MOVING = 4,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum DCPROFILEMODE {
        /// <summary>
        /// These numbers are passed to the control as they stand, so they must keep exactly these
        /// values. The gap at 2 is part of that set; renumbering either member would select a
        /// different profile on the hardware.
        /// </summary>
        PROFMODE_TRAPEZOIDAL = 1,
        /// <summary>
        /// S-curve is 3, not 2. Do not assume the members are consecutive when casting an int to
        /// this enum or looping over it.
        /// </summary>
        PROFMODE_SCURVE = 3,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum HOMELIMSWITCH {
        
        /// <summary>
        ///Hardware forward limit switch.
        ///</summary>
        HOMELIMSW_FWD_HW = 4,
        
        /// <summary>
        ///Hardware reverse limit switch.
        ///</summary>
        HOMELIMSW_REV_HW = 1,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum LLMOTREQIDS {
        
        /// <summary>
        ///Request for device parameters.
        ///</summary>
        DEV_PARAMS = 0,
        
        /// <summary>
        ///Request for digital output bit parameters.
        ///</summary>
        DIGOUTPUTS = 1,
        
        /// <summary>
        ///Request for enabled/disabled state of channels.
        ///</summary>
        CHANENABLEDSTATE = 2,
        
        /// <summary>
        ///Request for stage velocity parameters.
        ///</summary>
        VEL_PARAMS = 3,
        
        /// <summary>
        ///Request for jog mode parameters.
        ///</summary>
        JOG_PARAMS = 4,
        
        /// <summary>
        ///Request for limit switch parameters.
        ///</summary>
        LIMSWITCH_PARAMS = 5,
        
        /// <summary>
        ///Request for power parameters (Step Set,  Direction Set,  Tracking Off/On).
        ///</summary>
        POWER_PARAMS = 6,
        
        /// <summary>
        ///Request for controller general move parameters.
        ///</summary>
        GENMOVE_PARAMS = 7,
        
        /// <summary>
        ///Request for controller home parameters.
        ///</summary>
        HOME_PARAMS = 8,
        
        /// <summary>
        ///Request for controller move relative parameters.
        ///</summary>
        MOVEREL_PARAMS = 9,
        
        /// <summary>
        ///Request for controller move absolute parameters.
        ///</summary>
        MOVEABS_PARAMS = 10,
        
        /// <summary>
        ///Request for controller move velocity parameters.
        ///</summary>
        MOVEVEL_PARAMS = 11,
        
        /// <summary>
        ///Request for trigger input and output parameters.
        ///</summary>
        TRIGBITS = 12,
        
        /// <summary>
        ///Request for host-controlled digital output bit paramenters.
        ///</summary>
        HOSTDIGOUTPUTS = 13,
        
        /// <summary>
        ///Request for DC motor PID parameters.
        ///</summary>
        DCPID_PARAMS = 14,
        
        /// <summary>
        ///Request for DC motor advanced parameters.
        ///</summary>
        DCADVANCED_PARAMS = 15,
        
        /// <summary>
        ///Request for KPZ83x parameters.
        ///</summary>
        POT_PARAMS = 16,
        
        /// <summary>
        ///Request the Auto-Voltage modes (for DCAV,VCCS,KIM,KDC)
        ///</summary>
        AV_MODES = 17,
        
        /// <summary>
        ///Request for button parameters
        ///</summary>
        BUTTON_PARAMS = 18,
        
        /// <summary>
        ///Request for PMD current loop parameters.
        ///</summary>
        PMD_ILOOP_PARAMS = 19,
        
        /// <summary>
        ///Request for PMD position loop parameters.
        ///</summary>
        PMD_PLOOP_PARAMS = 20,
        
        /// <summary>
        ///Request for PMD motor output parameters.
        ///</summary>
        PMD_MOUTPUT_PARAMS = 21,
        
        /// <summary>
        ///Request for PMD tracking, settled parameters.
        ///</summary>
        PMD_TRACKSETTLE_PARAMS = 22,
        
        /// <summary>
        ///Request for PMD profile parameters.
        ///</summary>
        PMD_PROFILE_PARAMS = 23,
        
        /// <summary>
        ///Request for PMD joystick parameters.
        ///</summary>
        PMD_JOYSTICK_PARAMS = 24,
        
        /// <summary>
        ///Request for PMD axis stage parameters.
        ///</summary>
        PMD_STAGEAXIS_PARAMS = 25,
        
        /// <summary>
        ///Request for PMD current loop settled parameters.
        ///</summary>
        PMD_ILOOPSETTLED_PARAMS = 26,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum ENCPOSSOURCEMODE {
        
        /// <summary>
        ///Disabled; move via microstep counting.
        ///</summary>
        ENC_POSSRC_MICROSTEP = 1,
        
        /// <summary>
        ///Move to Encoder Count via Decoder.
        ///</summary>
        ENC_POSSRC_ENCODER = 2,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum MFFSIGMODE {
        
        /// <summary>
        ///Switch momentarily to change positions.
        ///</summary>
        MFFSIGMODE_IP_BUTTON = 1,
        
        /// <summary>
        ///Switch and hold to change positions.
        ///</summary>
        MFFSIGMODE_IP_LOGIC = 2,
        
        /// <summary>
        ///Input signal logic sense is swapped.
        ///</summary>
        MFFSIGMODE_IP_SWAP = 4,
        
        /// <summary>
        ///Leaves output as is with active low or active high polarity.
        ///</summary>
        MFFSIGMODE_OP_LEVEL = 16,
        
        /// <summary>
        ///Produce a pulsed 1 second output.
        ///</summary>
        MFFSIGMODE_OP_PULSE = 32,
        
        /// <summary>
        ///Inverts the polarity of the output status.
        ///</summary>
        MFFSIGMODE_OP_INVERT = 64,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum DCTRIGINMODE {
        
        /// <summary>
        ///Trigger disabled.
        ///</summary>
        DCTRIGIN_DISABLED = 1,
        
        /// <summary>
        ///Relative move rising edge.
        ///</summary>
        DCTRIGINRISE_RELMOVE = 2,
        
        /// <summary>
        ///Relative move falling edge.
        ///</summary>
        DCTRIGINFALL_RELMOVE = 3,
        
        /// <summary>
        ///Absolute move rising edge.
        ///</summary>
        DCTRIGINRISE_ABSMOVE = 4,
        
        /// <summary>
        ///Absolute move falling edge.
        ///</summary>
        DCTRIGINFALL_ABSMOVE = 5,
        
        /// <summary>
        ///Home motor rising edge.
        ///</summary>
        DCTRIGINRISE_HOMEMOVE = 6,
        
        /// <summary>
        ///Home motor falling edge.
        ///</summary>
        DCTRIGINFALL_HOMEMOVE = 7,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum DCTRIGOUTMODE {
        
        /// <summary>
        ///Trigger disabled.
        ///</summary>
        DCTRIGOUT_DISABLED = 1,
        
        /// <summary>
        ///Motor in-motion level high.
        ///</summary>
        DCTRIGOUTHIGH_INMOTION = 2,
        
        /// <summary>
        ///Motor in-motion level low.
        ///</summary>
        DCTRIGOUTLOW_INMOTION = 3,
        
        /// <summary>
        ///Motor motion complete level high.
        ///</summary>
        DCTRIGOUTHIGH_MOTIONCOMPLETE = 4,
        
        /// <summary>
        ///Motor motion complete level low.
        ///</summary>
        DCTRIGOUTLOW_MOTIONCOMPLETE = 5,
        
        /// <summary>
        ///Motor maximum velocity level high.
        ///</summary>
        DCTRIGOUTHIGH_MAXVELOCITY = 6,
        
        /// <summary>
        ///Motor maximum velocity level low.
        ///</summary>
        DCTRIGOUTLOW_MAXVELOCITY = 7,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum BUTTONMODE {
        
        /// <summary>
        ///Jog mode.
        ///</summary>
        BUTTON_MODEJOG = 1,
        
        /// <summary>
        ///Go to position mode.
        ///</summary>
        BUTTON_MODEGOTO = 2,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum KMOTWHEELDIRSENSE {
        
        /// <summary>
        ///Disabled.
        ///</summary>
        KMOT_WHEELDIRSENSE_DISABLED = 0,
        
        /// <summary>
        ///Positive.
        ///</summary>
        KMOT_WHEELDIRSENSE_POS = 1,
        
        /// <summary>
        ///Negative.
        ///</summary>
        KMOT_WHEELDIRSENSE_NEG = 2,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum KMOTTRIGMODE {
        
        /// <summary>
        ///Outputs disabled.
        ///</summary>
        KMOT_TRIG_DISABLED = 0,
        
        /// <summary>
        ///Inputs to hot monitor GPI.
        ///</summary>
        KMOT_TRIGIN_GPI = 1,
        
        /// <summary>
        ///Input to start relative move.
        ///</summary>
        KMOT_TRIGIN_RELMOVE = 2,
        
        /// <summary>
        ///Input to start absolute move.
        ///</summary>
        KMOT_TRIGIN_ABSMOVE = 3,
        
        /// <summary>
        ///Input to start Homing.
        ///</summary>
        KMOT_TRIGIN_HOME = 4,
        
        /// <summary>
        ///Outputs to reflect GPO settings.
        ///</summary>
        KMOT_TRIGOUT_GPO = 10,
        
        /// <summary>
        ///Outputs to reflect motion state.
        ///</summary>
        KMOT_TRIGOUT_INMOTION = 11,
        
        /// <summary>
        ///Outputs to reflect max velocity state.
        ///</summary>
        KMOT_TRIGOUT_MAXVELOCITY = 12,
        
        /// <summary>
        ///Outputs to pulse at positioner to start forward relative moves.
        ///</summary>
        KMOT_TRIGOUT_POSSTEPS_FWD = 13,
        
        /// <summary>
        ///Outputs to pulse at positioner to start backward relative moves.
        ///</summary>
        KMOT_TRIGOUT_POSSTEPS_REV = 14,
        
        /// <summary>
        ///Outputs to pulse at positioner to start both forward and backward relative moves.
        ///</summary>
        KMOT_TRIGOUT_POSSTEPS_BOTH = 15,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum BRAKE_STATE {
        
        /// <summary>
        ///Brake is ON.
        ///</summary>
        BRAKE_ON = 1,
        
        /// <summary>
        ///Brake is OFF or not fitted.
        ///</summary>
        BRAKE_OFF = 2,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum INDICATORLEDMODE {
        
        /// <summary>
        ///User command to identify hardware.
        ///</summary>
        LED_IDENT = 1,
        
        /// <summary>
        ///Status LED shows limit switch status.
        ///</summary>
        LED_LIMITSWITCH = 2,
        
        /// <summary>
        ///Status LED shows button mode status.
        ///</summary>
        LED_BUTTONMODECHANGE = 4,
        
        /// <summary>
        ///Status LED shows motion status.
        ///</summary>
        LED_MOVING = 8,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum HWLIMSWITCH {
        
        /// <summary>
        ///Swith ignored (can be used as extra digital inputs via Status Bits).
        ///</summary>
        HWLIMSW_IGNORE = 1,
        
        /// <summary>
        ///Stops on contact closure.
        ///</summary>
        HWLIMSW_MAKES = 2,
        
        /// <summary>
        ///Stops on contact open.
        ///</summary>
        HWLIMSW_BREAKS = 3,
        
        /// <summary>
        ///Stops on contact closure, Home operation only.
        ///</summary>
        HWLIMSW_MAKES_HOMEONLY = 4,
        
        /// <summary>
        ///Stops on contact open, Home operation only.
        ///</summary>
        HWLIMSW_BREAKS_HOMEONLY = 5,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum ENCPOSCONTROLMODE {
        
        /// <summary>
        ///Position control disabled.
        ///</summary>
        ENC_POSCTRL_DISABLED = 1,
        
        /// <summary>
        ///Standard position control.
        ///</summary>
        ENC_POSCTRL_POSITION = 2,
        
        /// <summary>
        ///Reduced velocity position control (including short stop).
        ///</summary>
        ENC_POSCTRL_POSITIONSTOPSHORT = 3,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    public enum HWCHANNEL {
        
        /// <summary>
        ///Channel 1.
        ///</summary>
        CHAN1_ID = 0,
        
        /// <summary>
        ///Channel 2.
        ///</summary>
        CHAN2_ID = 1,
        
        /// <summary>
        ///Both Channels.
        ///</summary>
        CHANBOTH_ID = 10,
    }
    
    /// <summary>
    ///MG17Motor ActiveX Control module</summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DMG17MotorEvents_SinkHelper : _DMG17MotorEvents {
        
        /// <summary>
        ///AxMG17MotorLib.MoveCompleteHandler </summary>
        public _DMG17MotorEvents_MoveCompleteEventHandler m_MoveCompleteDelegate;
        
        /// <summary>
        ///AxMG17MotorLib.HomeCompleteHandler </summary>
        public _DMG17MotorEvents_HomeCompleteEventHandler m_HomeCompleteDelegate;
        
        /// <summary>
        ///AxMG17MotorLib.MoveStoppedHandler </summary>
        public _DMG17MotorEvents_MoveStoppedEventHandler m_MoveStoppedDelegate;
        
        /// <summary>
        ///AxMG17MotorLib.HWResponseHandler </summary>
        public _DMG17MotorEvents_HWResponseEventHandler m_HWResponseDelegate;
        
        /// <summary>
        ///AxMG17MotorLib.SettingsChangedHandler </summary>
        public _DMG17MotorEvents_SettingsChangedEventHandler m_SettingsChangedDelegate;
        
        /// <summary>
        ///AxMG17MotorLib.EncCalibCompleteHandler </summary>
        public _DMG17MotorEvents_EncCalibCompleteEventHandler m_EncCalibCompleteDelegate;
        
        /// <summary>
        ///AxMG17MotorLib.PositionClickHandler </summary>
        public _DMG17MotorEvents_PositionClickEventHandler m_PositionClickDelegate;
        
        /// <summary>
        ///AxMG17MotorLib.PositionDblClickHandler </summary>
        public _DMG17MotorEvents_PositionDblClickEventHandler m_PositionDblClickDelegate;
        
        /// <summary>
        ///AxMG17MotorLib.HWPoweredDownHandler </summary>
        public _DMG17MotorEvents_HWPoweredDownEventHandler m_HWPoweredDownDelegate;
        
        /// <summary>
        ///The cookie assigned to this sink by the connection point. </summary>
        public int m_dwCookie;
        
        /// <summary>
        ///Dispatches events/invokes delegates to the implementing class which services the event. </summary>
        public void MoveComplete(int a) {
            // The control raises every event whether or not the host subscribed, and an
            // unsubscribed slot is null. Without this check, invoking it would throw a
            // NullReferenceException back into the control's event call instead of quietly
            // dropping the notification.
            if ((this.m_MoveCompleteDelegate != null)) {
                // The integer is handed on untouched, so handlers receive the control's raw value.
                // Any meaning, such as a channel id matching HWCHANNEL, is for the handler to
                // interpret.
                this.m_MoveCompleteDelegate(a);
            }
        }
        
        /// <summary>
        ///Dispatches events/invokes delegates to the implementing class which services the event. </summary>
        public void HomeComplete(int a) {
            // The same null guard applies here. A home-complete notification with no handler
            // attached is simply discarded.
            if ((this.m_HomeCompleteDelegate != null)) {
                this.m_HomeCompleteDelegate(a);
            }
        }
        
        /// <summary>
        ///Dispatches events/invokes delegates to the implementing class which services the event. </summary>
        public void MoveStopped(int a) {
            // Stop notifications are dropped silently when nothing is subscribed. A host that
            // relies on seeing a stop must attach its handler before starting a move.
            if ((this.m_MoveStoppedDelegate != null)) {
                this.m_MoveStoppedDelegate(a);
            }
        }
        
        /// <summary>
        ///Dispatches events/invokes delegates to the implementing class which services the event. </summary>
        public void HWResponse(int a, int b) {
            // This is the only event with two arguments. Both must be forwarded in the same order,
            // since the delegate signature and the control's interface have to agree.
            if ((this.m_HWResponseDelegate != null)) {
                this.m_HWResponseDelegate(a, b);
            }
        }
        
        /// <summary>
        ///Dispatches events/invokes delegates to the implementing class which services the event. </summary>
        public void SettingsChanged(int a) {
            // A settings-change with no subscriber is ignored. Nothing is queued or replayed if a
            // handler is attached later.
            if ((this.m_SettingsChangedDelegate != null)) {
                this.m_SettingsChangedDelegate(a);
            }
        }
        
        /// <summary>
        ///Dispatches events/invokes delegates to the implementing class which services the event. </summary>
        public void EncCalibComplete(int a) {
            // Calibration completion is forwarded only when a handler is attached. If there is
            // none, the call returns without doing anything.
            if ((this.m_EncCalibCompleteDelegate != null)) {
                this.m_EncCalibCompleteDelegate(a);
            }
        }
        
        /// <summary>
        ///Dispatches events/invokes delegates to the implementing class which services the event. </summary>
        public void PositionClick(float a) {
            // Click positions arrive as float, not int, so this delegate type differs from the
            // integer events. Changing either side's parameter type breaks the match with the
            // event interface.
            if ((this.m_PositionClickDelegate != null)) {
                this.m_PositionClickDelegate(a);
            }
        }
        
        /// <summary>
        ///Dispatches events/invokes delegates to the implementing class which services the event. </summary>
        public void PositionDblClick(float a) {
            // The same rule applies as for a single click. The float value is passed straight
            // through, and the call is skipped when no handler is set.
            if ((this.m_PositionDblClickDelegate != null)) {
                this.m_PositionDblClickDelegate(a);
            }
        }
        
        /// <summary>
        ///Dispatches events/invokes delegates to the implementing class which services the event. </summary>
        public void HWPoweredDown(int a) {
            // A power-down with no subscriber produces no effect here. The host only learns of it
            // through a handler attached to this slot.
            if ((this.m_HWPoweredDownDelegate != null)) {
                this.m_HWPoweredDownDelegate(a);
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. Every slot
        /// starts empty, which means no event reaches the host until a delegate is stored in its
        /// field.
        /// </summary>
        internal _DMG17MotorEvents_SinkHelper() {
            // A cookie of 0 marks a sink that has not yet been registered with a connection point.
            // The real cookie is written into this field once the sink is registered.
            this.m_dwCookie = 0;
            // Each delegate field is set to null explicitly. The per-event null checks above
            // therefore see "no subscriber" until a handler is assigned.
            this.m_MoveCompleteDelegate = null;
            // The home-complete slot starts empty, matching the guard in HomeComplete.
            this.m_HomeCompleteDelegate = null;
            // The move-stopped slot starts empty, matching the guard in MoveStopped.
            this.m_MoveStoppedDelegate = null;
            // The hardware-response slot starts empty, matching the guard in HWResponse.
            this.m_HWResponseDelegate = null;
            // The settings-changed slot starts empty, matching the guard in SettingsChanged.
            this.m_SettingsChangedDelegate = null;
            // The calibration slot starts empty, matching the guard in EncCalibComplete.
            this.m_EncCalibCompleteDelegate = null;
            // The single-click slot starts empty, matching the guard in PositionClick.
            this.m_PositionClickDelegate = null;
            // The double-click slot starts empty, matching the guard in PositionDblClick.
            this.m_PositionDblClickDelegate = null;
            // The power-down slot starts empty, matching the guard in HWPoweredDown. With every
            // field now null, a freshly created sink swallows all events.
            this.m_HWPoweredDownDelegate = null;
        }
    }
}
