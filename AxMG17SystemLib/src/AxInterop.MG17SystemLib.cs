/*
 * Wraps a COM control, identified by the class ID in its attribute, as a Windows Forms control so
 * that .NET code can use its hardware-unit queries, start/stop calls, parameter-set calls and two
 * hardware-unit events. AxHost attaches the control through AttachInterfaces, which fills the
 * shared ocx field. CreateSink connects an AxMG17SystemEventMulticaster that is given this host,
 * and the internal RaiseOnHWUnitAdded and RaiseOnHWUnitRemoved methods fire the public events.
 * Every wrapper method checks ocx first and then forwards its arguments, so calls work only once
 * ocx is set. Under Mono the constructor sets ocx from APT.MotorSystem.Create() and window
 * creation is skipped.
 */
namespace AxMG17SystemLib
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Microsoft.Win32;
    
    
    /// <summary>
    ///Represents a Windows ActiveX control.
    ///An ActiveX control is a reusable component that can be embedded on Windows forms.
    ///</summary>
    [AxHost.ClsidAttribute("{b74db4ba-8c1e-4570-906e-ff65698d632e}")]
    [DesignTimeVisibleAttribute(true)]
    [DefaultEventAttribute("HWUnitAdded")]
    public class AxMG17System : AxHost
    {
        
        /// <summary>
        /// Interface that every wrapper forwards to. It is null until AttachInterfaces casts the
        /// control successfully or, under Mono, the constructor fills it.
        /// </summary>
        private MG17SystemLib._DMG17System ocx;
        
        /// <summary>
        /// Event receiver built in CreateSink with a reference back to this host; it is replaced
        /// each time CreateSink runs.
        /// </summary>
        private AxMG17SystemEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection made in CreateSink and broken in DetachSink. It stays null if creating the
        /// connection throws, because that exception is swallowed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate for HWUnitAdded. The event accessors change it only through their
        /// compare-and-swap loops, and RaiseOnHWUnitAdded reads it.
        /// </summary>
        private _DMG17SystemEvents_HWUnitAddedEventHandler _DMG17SystemEvents_HWUnitAddedEvent;

        /// <summary>
        /// Backing delegate for HWUnitRemoved, kept the same way as the HWUnitAdded field above.
        /// </summary>
        private _DMG17SystemEvents_HWUnitRemovedEventHandler _DMG17SystemEvents_HWUnitRemovedEvent;

        /// <summary>
        /// Passes AxHost the same class ID as the ClsidAttribute, and registers AboutBox so the
        /// designer's About command reaches the control.
        /// </summary>
        public AxMG17System(
                )
            : 
                base("b74db4ba-8c1e-4570-906e-ff65698d632e")
        {
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
            // Mono has no COM, so its AxHost never creates the control: a stand-in serves instead.
            if (NoCom) this.ocx = APT.MotorSystem.Create();
        }

        /// <summary>
        /// Evaluated once per process: the type Mono.Runtime only resolves when running on Mono, so
        /// the flag is true there and false on the .NET Framework.
        /// </summary>
        private static readonly bool NoCom = Type.GetType("Mono.Runtime") != null;

        // Mono's AxHost.CreateHandle throws (no COM); over the stand-in the control has no window.
        protected override void CreateHandle()
        {
            // On Windows the normal AxHost handle creation runs unchanged; only Mono skips it.
            if (!NoCom) base.CreateHandle();
        }
        
        // --------------------------------------
        // ActiveX Event Handlers
        // --------------------------------------
        public event _DMG17SystemEvents_HWUnitAddedEventHandler HWUnitAdded
        {
            // Lock-free add: read the current list, build a combined copy, and store it only if
            // the field still holds what was read. If another thread swapped the field in between,
            // CompareExchange returns that newer value, which differs from eh, so the loop retries
            // with it. Delegates are immutable, so a lost race never corrupts a list.
            add
            {
                _DMG17SystemEvents_HWUnitAddedEventHandler eh;
                _DMG17SystemEvents_HWUnitAddedEventHandler eh2;
                do
                {
                    eh = _DMG17SystemEvents_HWUnitAddedEvent;
                    eh2 = (_DMG17SystemEvents_HWUnitAddedEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17SystemEvents_HWUnitAddedEvent, eh2, eh) != (object)eh);
            }
            // Same retry loop as add, using Delegate.Remove. Removing a handler that was never
            // added leaves the list unchanged, and removing the last one sets the field to null.
            remove
            {
                _DMG17SystemEvents_HWUnitAddedEventHandler eh;
                _DMG17SystemEvents_HWUnitAddedEventHandler eh2;
                do
                {
                    eh = _DMG17SystemEvents_HWUnitAddedEvent;
                    eh2 = (_DMG17SystemEvents_HWUnitAddedEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17SystemEvents_HWUnitAddedEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the MG17System->HWUnitRemoved event.
        ///</summary>
        public event _DMG17SystemEvents_HWUnitRemovedEventHandler HWUnitRemoved
        {
            // Adds a handler with the same compare-and-swap retry loop used by HWUnitAdded.
            add
            {
                _DMG17SystemEvents_HWUnitRemovedEventHandler eh;
                _DMG17SystemEvents_HWUnitRemovedEventHandler eh2;
                do
                {
                    eh = _DMG17SystemEvents_HWUnitRemovedEvent;
                    eh2 = (_DMG17SystemEvents_HWUnitRemovedEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17SystemEvents_HWUnitRemovedEvent, eh2, eh) != (object)eh);
            }
            // Removes a handler with the same retry loop; removing the last handler leaves the
            // field null.
            remove
            {
                _DMG17SystemEvents_HWUnitRemovedEventHandler eh;
                _DMG17SystemEvents_HWUnitRemovedEventHandler eh2;
                do
                {
                    eh = _DMG17SystemEvents_HWUnitRemovedEvent;
                    eh2 = (_DMG17SystemEvents_HWUnitRemovedEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17SystemEvents_HWUnitRemovedEvent, eh2, eh) != (object)eh);
            }
        }
        
        /// <summary>
        /// Throws InvalidActiveXStateException while ocx is null, which is the same guard each
        /// wrapper below uses before it calls into the control.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// Returns the control's int result unchanged, as the wrappers after it do. The count comes
        /// back through plNumUnits, and because the parameter is ref the caller must pass an
        /// initialized variable.
        /// </summary>
        public virtual int GetNumHWUnits(int lHWType, ref int plNumUnits)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNumHWUnits", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetNumHWUnits(lHWType, ref plNumUnits);
            return pRetVal;
        }
        
        public virtual int GetHWType(int lSerialNum, ref int plHWType)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHWType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetHWType(lSerialNum, ref plHWType);
            return pRetVal;
        }
        
        /// <summary>
        /// Both inputs go to the control as given, and the serial number is written back through
        /// plSerialNum.
        /// </summary>
        public virtual int GetHWSerialNum(int lHWType, int lIndex, ref int plSerialNum)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHWSerialNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetHWSerialNum(lHWType, lIndex, ref plSerialNum);
            return pRetVal;
        }
        
        /// <summary>
        /// The three strings are ref parameters, so whatever the caller passes in reaches the
        /// control, and the control's values replace them on return.
        /// </summary>
        public virtual int GetHWInfo(int lSerialNum, ref string bstrModel, ref string bstrSWVer, ref string bstrHWNotes)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHWInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetHWInfo(lSerialNum, ref bstrModel, ref bstrSWVer, ref bstrHWNotes);
            return pRetVal;
        }
        
        public virtual int StartCtrl()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartCtrl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.StartCtrl();
            return pRetVal;
        }
        
        public virtual int StopCtrl()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopCtrl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.StopCtrl();
            return pRetVal;
        }
        
        /// <summary>
        /// bstrName is handed straight to the control; this wrapper does not check it for null or
        /// empty.
        /// </summary>
        public virtual int DeleteParamSets(System.String bstrName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteParamSets", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.DeleteParamSets(bstrName);
            return pRetVal;
        }

        public virtual int GetNumParamSets(ref int plNumSets)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNumParamSets", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetNumParamSets(ref plNumSets);
            return pRetVal;
        }

        /// <summary>
        /// The name for position lIndex is written back into bstrName.
        /// </summary>
        public virtual int GetParamSetName(int lIndex, ref string bstrName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetParamSetName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetParamSetName(lIndex, ref bstrName);
            return pRetVal;
        }

        /// <summary>
        /// Same pattern as GetHWType, forwarded to the control's GetHWTypeEx member.
        /// </summary>
        public virtual int GetHWTypeEx(int lSerialNum, ref int plHWType)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHWTypeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetHWTypeEx(lSerialNum, ref plHWType);
            return pRetVal;
        }

        /// <summary>
        /// Same pattern as GetNumHWUnits, forwarded to GetNumHWUnitsEx.
        /// </summary>
        public virtual int GetNumHWUnitsEx(int lHWType, ref int plNumUnits)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNumHWUnitsEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetNumHWUnitsEx(lHWType, ref plNumUnits);
            return pRetVal;
        }

        /// <summary>
        /// Same pattern as GetHWSerialNum, forwarded to GetHWSerialNumEx.
        /// </summary>
        public virtual int GetHWSerialNumEx(int lHWType, int lIndex, ref int plSerialNum)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHWSerialNumEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetHWSerialNumEx(lHWType, lIndex, ref plSerialNum);
            return pRetVal;
        }
        
        /// <summary>
        /// The multicaster is created before the connection cookie because the cookie registers it
        /// as the sink for the control's event interface. Any exception is swallowed, so a failed
        /// connection leaves the events silent instead of stopping the control from loading.
        /// </summary>
        protected override void CreateSink()
        {
            // Create the sink and connect it to the ActiveX control.
            try
            {
                // Create the Listener (Event Multicaster) aggregation,
                // pass self to allow the listener (event multicaster) to call
                // back to us.
                this.eventMulticaster = new AxMG17SystemEventMulticaster(this);
                // Start Listening...
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MG17SystemLib._DMG17SystemEvents));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// Exceptions are swallowed here too. A cookie that was never created, or a disconnect that
        /// fails, therefore does not stop teardown.
        /// </summary>
        protected override void DetachSink()
        {
            // Detach sink
            try
            {
                // Ends event delivery from the control to the multicaster.
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// Runs when AxHost has the control object. If the cast to the interface fails, the
        /// exception is swallowed and ocx keeps its earlier value, so the wrapper methods go on
        /// throwing InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // Attach to the ActiveX control's interfaces.
            try
            {
                // Every wrapper method depends on this assignment to get past its null check.
                this.ocx = ((MG17SystemLib._DMG17System)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
        
        // --------------------------------------
        // Listener (Event MulticASTER) FOR _DMG17SystemEvents
        // --------------------------------------
        internal void RaiseOnHWUnitAdded(object sender, _DMG17SystemEvents_HWUnitAddedEvent e)
        {
            // Does nothing when no handler is attached. Otherwise sender and e pass through
            // unchanged to every handler in the list.
            if ((_DMG17SystemEvents_HWUnitAddedEvent != null))
            {
                _DMG17SystemEvents_HWUnitAddedEvent(sender, e);
            }
        }
        
        internal void RaiseOnHWUnitRemoved(object sender, _DMG17SystemEvents_HWUnitRemovedEvent e)
        {
            // Same pattern as RaiseOnHWUnitAdded, for the removal event.
            if ((_DMG17SystemEvents_HWUnitRemovedEvent != null))
            {
                _DMG17SystemEvents_HWUnitRemovedEvent(sender, e);
            }
        }
    }
    
    // --------------------------------------
    // Event Delegates FOR _DMG17SystemEvents
    // --------------------------------------
    public class _DMG17SystemEvents_HWUnitAddedEvent
    {

        /// <summary>
        /// Serial number that the event source passed to the constructor; it is a public field, so
        /// handlers can read or overwrite it.
        /// </summary>
        public int lSerialNum;

        public _DMG17SystemEvents_HWUnitAddedEvent(int lSerialNum)
        {
            this.lSerialNum = lSerialNum;
        }
    }

    public class _DMG17SystemEvents_HWUnitRemovedEvent
    {

        /// <summary>
        /// Serial number for the removed unit, set only by the constructor.
        /// </summary>
        public int lSerialNum;

        public _DMG17SystemEvents_HWUnitRemovedEvent(int lSerialNum)
        {
            this.lSerialNum = lSerialNum;
        }
    }

    // --------------------------------------
    // Delegates.
    // --------------------------------------
    public delegate void _DMG17SystemEvents_HWUnitAddedEventHandler(object sender, _DMG17SystemEvents_HWUnitAddedEvent e);

    /// <summary>
    /// Signature required for HWUnitRemoved handlers; the argument object carries the serial
    /// number.
    /// </summary>
    public delegate void _DMG17SystemEvents_HWUnitRemovedEventHandler(object sender, _DMG17SystemEvents_HWUnitRemovedEvent e);
}
