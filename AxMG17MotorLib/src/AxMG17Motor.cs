/*
 * Exposes a COM motor control to Windows Forms. The public methods forward their arguments,
 * including ref arguments in both directions, to the ocx interface and hand back its result. The
 * public events are served from private delegate fields that internal RaiseOn methods invoke. With
 * COM present, AxHost's overrides fill ocx in AttachInterfaces, connect an event multicaster to
 * the control's connection point in CreateSink, and undo that link in DetachSink. When NoCom is
 * set, the constructor builds ocx through APT.Motor.Create and passes it the multicaster directly.
 * Until ocx exists, the wrapper methods refuse calls with InvalidActiveXStateException.
 */
namespace AxMG17MotorLib
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///Represents a Windows ActiveX control.
    ///An ActiveX control is a reusable component that can be embedded on Windows forms.
    ///</summary>
    [AxHost.ClsidAttribute("{3ce35bf3-1e13-4d2c-8c0b-def6314420b3}")]
    [DesignTimeVisibleAttribute(true)]
    [DefaultEventAttribute("MoveComplete")]
    public class AxMG17Motor : AxHost
    {
        
        /// <summary>
        /// The interface the wrapper methods forward to. It stays null until AttachInterfaces
        /// succeeds or the NoCom branch of the constructor assigns it. If the cast in
        /// AttachInterfaces throws, the catch leaves it null, and the wrappers then throw
        /// InvalidActiveXStateException rather than a NullReferenceException.
        /// </summary>
        private MG17MotorLib._DMG17Motor ocx;
        
        /// <summary>
        /// Holds the object that receives the control's events and, because it is built with this
        /// control, can pass them on to the RaiseOn methods. CreateSink creates it on the COM path;
        /// under NoCom the constructor creates it and hands the same instance to APT.Motor.Create.
        /// </summary>
        private AxMG17MotorEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Link between the multicaster and ocx's _DMG17MotorEvents connection point, made in
        /// CreateSink and broken in DetachSink. It is null before CreateSink succeeds, and
        /// DetachSink's empty catch absorbs the exception a null cookie produces.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Invocation list for the MoveComplete event, null while there are no subscribers. The
        /// event accessors replace it atomically and RaiseOnMoveComplete reads it, so this field,
        /// not the event name, is what holds the handlers.
        /// </summary>
        private _DMG17MotorEvents_MoveCompleteEventHandler _DMG17MotorEvents_MoveCompleteEvent;

        /// <summary>
        /// Backing list for HomeComplete. It is replaced through the compare-and-swap loop in the
        /// event's accessors and invoked by RaiseOnHomeComplete; null means no handler is attached.
        /// </summary>
        private _DMG17MotorEvents_HomeCompleteEventHandler _DMG17MotorEvents_HomeCompleteEvent;

        /// <summary>
        /// Handlers for MoveStopped. RaiseOnMoveStopped skips invocation while this is null, so an
        /// event raised before anyone subscribes is not delivered to a later subscriber.
        /// </summary>
        private _DMG17MotorEvents_MoveStoppedEventHandler _DMG17MotorEvents_MoveStoppedEvent;

        /// <summary>
        /// Subscribers to HWResponse, stored as one combined delegate. Within this class the
        /// HWResponse accessors are its sole writers and RaiseOnHWResponse its sole reader.
        /// </summary>
        private _DMG17MotorEvents_HWResponseEventHandler _DMG17MotorEvents_HWResponseEvent;

        /// <summary>
        /// Combined delegate for SettingsChanged. Handlers run in the order they were added, since
        /// Delegate.Combine appends a new handler after the existing list.
        /// </summary>
        private _DMG17MotorEvents_SettingsChangedEventHandler _DMG17MotorEvents_SettingsChangedEvent;

        /// <summary>
        /// Holds the EncCalibComplete handlers. RaiseOnEncCalibComplete passes sender and the event
        /// object through to them without change.
        /// </summary>
        private _DMG17MotorEvents_EncCalibCompleteEventHandler _DMG17MotorEvents_EncCalibCompleteEvent;

        /// <summary>
        /// PositionClick handler list, null until the first subscription. RaiseOnPositionClick
        /// invokes whatever list is stored at the moment it runs.
        /// </summary>
        private _DMG17MotorEvents_PositionClickEventHandler _DMG17MotorEvents_PositionClickEvent;

        /// <summary>
        /// Handler list behind PositionDblClick. It is kept apart from the PositionClick list, so
        /// the two events can have different subscribers.
        /// </summary>
        private _DMG17MotorEvents_PositionDblClickEventHandler _DMG17MotorEvents_PositionDblClickEvent;

        /// <summary>
        /// Delegate list for HWPoweredDown. Unsubscribing the last handler returns it to null
        /// through Delegate.Remove.
        /// </summary>
        private _DMG17MotorEvents_HWPoweredDownEventHandler _DMG17MotorEvents_HWPoweredDownEvent;

        /// <summary>
        /// Gives AxHost the control's class id as a string without braces. This is the same id as
        /// in the ClsidAttribute above, and AxHost uses the string passed here to identify the COM
        /// control it hosts.
        /// </summary>
        public AxMG17Motor(
                )
            : 
                base("3ce35bf3-1e13-4d2c-8c0b-def6314420b3")
        {
            // Connects AxHost's about-box request to this class's AboutBox, which forwards to
            // ocx.AboutBox. Before ocx is set, that request throws InvalidActiveXStateException
            // like the other wrappers.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
            // Mono has no COM, so its AxHost never creates the control: a stand-in serves instead
            // and raises its events into the multicaster.
            if (NoCom) this.ocx = APT.Motor.Create(this, this.eventMulticaster = new AxMG17MotorEventMulticaster(this));
        }

        /// <summary>
        /// Computed once when the type is initialized, before any constructor reads it. The
        /// Mono.Runtime type resolves under Mono and not under the .NET Framework, so this flag
        /// chooses between the COM path and APT.Motor.Create.
        /// </summary>
        private static readonly bool NoCom = Type.GetType("Mono.Runtime") != null;

        // Mono's AxHost.CreateHandle throws (no COM); over the stand-in the control has no window.
        protected override void CreateHandle()
        {
            // With COM available, the base method runs and AxHost goes through its normal handle
            // creation. With NoCom set, the override returns without calling anything, so the
            // control keeps whatever state the constructor produced.
            if (!NoCom) base.CreateHandle();
        }
        
        // --------------------------------------
        // ActiveX Event Handlers
        // --------------------------------------
        /// <summary>
        ///Occurs when the code on server side invokes the MG17Motor->MoveComplete event.
        ///</summary>
        public event _DMG17MotorEvents_MoveCompleteEventHandler MoveComplete
        {
            // Subscribes without a lock. The loop reads the current list, builds a new one that
            // includes value, and publishes it with Interlocked.CompareExchange only if no other
            // thread replaced the field in between.
            add
            {
                // Snapshot of the field taken at the start of this attempt. The CompareExchange
                // below succeeds only if the field still holds this exact reference.
                _DMG17MotorEvents_MoveCompleteEventHandler eh;
                _DMG17MotorEvents_MoveCompleteEventHandler eh2;
                // Example: threads A and B both read a null list. A's exchange stores A's handler.
                // B's exchange finds the field changed and returns A's list, so B loops, rereads
                // it and stores A+B. Neither subscription is lost.
                do
                {
                    eh = _DMG17MotorEvents_MoveCompleteEvent;
                    // Delegate.Combine returns value itself when eh is null, so the first
                    // subscriber becomes the whole list. Adding the same handler twice keeps two
                    // entries, and it then runs twice per event.
                    eh2 = (_DMG17MotorEvents_MoveCompleteEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_MoveCompleteEvent, eh2, eh) != (object)eh);
            }
            // Unsubscribes with the same read, compute and compare-and-swap retry pattern as add.
            remove
            {
                _DMG17MotorEvents_MoveCompleteEventHandler eh;
                _DMG17MotorEvents_MoveCompleteEventHandler eh2;
                do
                {
                    // The field is read again on every retry, so a removal that raced with another
                    // add or remove is computed against the latest list.
                    eh = _DMG17MotorEvents_MoveCompleteEvent;
                    // Delegate.Remove drops the last occurrence of value. If value is not in the
                    // list, eh comes back unchanged and the exchange writes the same reference
                    // back. Removing the sole handler yields null.
                    eh2 = (_DMG17MotorEvents_MoveCompleteEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_MoveCompleteEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the MG17Motor->HomeComplete event.
        ///</summary>
        public event _DMG17MotorEvents_HomeCompleteEventHandler HomeComplete
        {
            // Same lock-free subscription as MoveComplete, applied to the HomeComplete field.
            // RaiseOnHomeComplete sees the new handler once the exchange has published it.
            add
            {
                _DMG17MotorEvents_HomeCompleteEventHandler eh;
                _DMG17MotorEvents_HomeCompleteEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_HomeCompleteEvent;
                    // The cast back to the handler type is needed because Delegate.Combine is
                    // declared to return the base Delegate type. Combining null with null gives
                    // null, which the cast accepts.
                    eh2 = (_DMG17MotorEvents_HomeCompleteEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_HomeCompleteEvent, eh2, eh) != (object)eh);
            }
            // Removal for HomeComplete. A handler added twice must be removed twice before it
            // stops running.
            remove
            {
                _DMG17MotorEvents_HomeCompleteEventHandler eh;
                _DMG17MotorEvents_HomeCompleteEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_HomeCompleteEvent;
                    // The (object) casts make the loop compare references. The test asks whether
                    // the field is still the very list read at the top of this attempt, not
                    // whether two delegates are equal.
                    eh2 = (_DMG17MotorEvents_HomeCompleteEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_HomeCompleteEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the MG17Motor->MoveStopped event.
        ///</summary>
        public event _DMG17MotorEvents_MoveStoppedEventHandler MoveStopped
        {
            // MoveStopped subscription. Subscribers on different threads are serialized by the
            // retry loop rather than by a lock, so adding a handler does not wait on a monitor.
            add
            {
                _DMG17MotorEvents_MoveStoppedEventHandler eh;
                _DMG17MotorEvents_MoveStoppedEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_MoveStoppedEvent;
                    // Combining with the list held in eh, not with the live field, is what lets
                    // the exchange detect interference. A stale eh makes CompareExchange fail and
                    // the loop retry.
                    eh2 = (_DMG17MotorEvents_MoveStoppedEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_MoveStoppedEvent, eh2, eh) != (object)eh);
            }
            // Unsubscribing from MoveStopped while RaiseOnMoveStopped is running does not alter
            // the list already being invoked. Delegates are immutable, and the field is replaced
            // with a new one.
            remove
            {
                _DMG17MotorEvents_MoveStoppedEventHandler eh;
                _DMG17MotorEvents_MoveStoppedEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_MoveStoppedEvent;
                    eh2 = (_DMG17MotorEvents_MoveStoppedEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_MoveStoppedEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the MG17Motor->HWResponse event.
        ///</summary>
        public event _DMG17MotorEvents_HWResponseEventHandler HWResponse
        {
            // HWResponse subscription, published atomically. RaiseOnHWResponse reads either the
            // old list or the new one, never a partly built list.
            add
            {
                _DMG17MotorEvents_HWResponseEventHandler eh;
                _DMG17MotorEvents_HWResponseEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_HWResponseEvent;
                    // If value is null, Delegate.Combine returns eh, so subscribing null leaves
                    // the list as it was.
                    eh2 = (_DMG17MotorEvents_HWResponseEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_HWResponseEvent, eh2, eh) != (object)eh);
            }
            // HWResponse removal. The exchange can store null, after which RaiseOnHWResponse skips
            // the call.
            remove
            {
                _DMG17MotorEvents_HWResponseEventHandler eh;
                _DMG17MotorEvents_HWResponseEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_HWResponseEvent;
                    // Remove matches by target and method. A handler built from the same instance
                    // method on the same object removes an earlier subscription even if it is a
                    // different delegate instance.
                    eh2 = (_DMG17MotorEvents_HWResponseEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_HWResponseEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the MG17Motor->SettingsChanged event.
        ///</summary>
        public event _DMG17MotorEvents_SettingsChangedEventHandler SettingsChanged
        {
            // SettingsChanged subscription. The order of adds decides the order in which handlers
            // run when RaiseOnSettingsChanged fires.
            add
            {
                _DMG17MotorEvents_SettingsChangedEventHandler eh;
                _DMG17MotorEvents_SettingsChangedEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_SettingsChangedEvent;
                    // The new handler is appended after those already in eh, which is what fixes
                    // that order.
                    eh2 = (_DMG17MotorEvents_SettingsChangedEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_SettingsChangedEvent, eh2, eh) != (object)eh);
            }
            // SettingsChanged removal. It uses the retry loop so that its result does not
            // overwrite a concurrent add.
            remove
            {
                _DMG17MotorEvents_SettingsChangedEventHandler eh;
                _DMG17MotorEvents_SettingsChangedEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_SettingsChangedEvent;
                    eh2 = (_DMG17MotorEvents_SettingsChangedEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_SettingsChangedEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the MG17Motor->EncCalibComplete event.
        ///</summary>
        public event _DMG17MotorEvents_EncCalibCompleteEventHandler EncCalibComplete
        {
            // EncCalibComplete subscription using the compare-and-swap loop.
            add
            {
                _DMG17MotorEvents_EncCalibCompleteEventHandler eh;
                _DMG17MotorEvents_EncCalibCompleteEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_EncCalibCompleteEvent;
                    // If the exchange fails, the eh2 built here is discarded, and a new one is
                    // built from the refreshed field on the next pass.
                    eh2 = (_DMG17MotorEvents_EncCalibCompleteEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_EncCalibCompleteEvent, eh2, eh) != (object)eh);
            }
            // EncCalibComplete removal. The loop exits once the field held eh at the moment of the
            // exchange, which means eh2 is now stored.
            remove
            {
                _DMG17MotorEvents_EncCalibCompleteEventHandler eh;
                _DMG17MotorEvents_EncCalibCompleteEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_EncCalibCompleteEvent;
                    eh2 = (_DMG17MotorEvents_EncCalibCompleteEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_EncCalibCompleteEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the MG17Motor->PositionClick event.
        ///</summary>
        public event _DMG17MotorEvents_PositionClickEventHandler PositionClick
        {
            // PositionClick subscription. Nothing here checks whether ocx has been attached, so
            // handlers can be added before the control exists.
            add
            {
                _DMG17MotorEvents_PositionClickEventHandler eh;
                _DMG17MotorEvents_PositionClickEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_PositionClickEvent;
                    // Combines the snapshot with value. eh2 is a new delegate, and eh is left
                    // unchanged for the comparison that follows.
                    eh2 = (_DMG17MotorEvents_PositionClickEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_PositionClickEvent, eh2, eh) != (object)eh);
            }
            // PositionClick removal, mirroring the add accessor with Delegate.Remove in place of
            // Combine.
            remove
            {
                _DMG17MotorEvents_PositionClickEventHandler eh;
                _DMG17MotorEvents_PositionClickEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_PositionClickEvent;
                    eh2 = (_DMG17MotorEvents_PositionClickEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_PositionClickEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the MG17Motor->PositionDblClick event.
        ///</summary>
        public event _DMG17MotorEvents_PositionDblClickEventHandler PositionDblClick
        {
            // PositionDblClick subscription. A handler attached here is invoked from
            // RaiseOnPositionDblClick and not from RaiseOnPositionClick.
            add
            {
                _DMG17MotorEvents_PositionDblClickEventHandler eh;
                _DMG17MotorEvents_PositionDblClickEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_PositionDblClickEvent;
                    // Building eh2 from eh, rather than re-reading the field, keeps the computed
                    // list consistent with the reference checked in the loop condition.
                    eh2 = (_DMG17MotorEvents_PositionDblClickEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_PositionDblClickEvent, eh2, eh) != (object)eh);
            }
            // PositionDblClick removal, retried until its result is published.
            remove
            {
                _DMG17MotorEvents_PositionDblClickEventHandler eh;
                _DMG17MotorEvents_PositionDblClickEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_PositionDblClickEvent;
                    eh2 = (_DMG17MotorEvents_PositionDblClickEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_PositionDblClickEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the MG17Motor->HWPoweredDown event.
        ///</summary>
        public event _DMG17MotorEvents_HWPoweredDownEventHandler HWPoweredDown
        {
            // HWPoweredDown subscription, with the same atomic publish as the other event
            // accessors.
            add
            {
                _DMG17MotorEvents_HWPoweredDownEventHandler eh;
                _DMG17MotorEvents_HWPoweredDownEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_HWPoweredDownEvent;
                    // Combines the snapshot with the new handler.
                    eh2 = (_DMG17MotorEvents_HWPoweredDownEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_HWPoweredDownEvent, eh2, eh) != (object)eh);
            }
            // HWPoweredDown removal. After the last handler is removed, the field is null and
            // RaiseOnHWPoweredDown does nothing.
            remove
            {
                _DMG17MotorEvents_HWPoweredDownEventHandler eh;
                _DMG17MotorEvents_HWPoweredDownEventHandler eh2;
                do
                {
                    eh = _DMG17MotorEvents_HWPoweredDownEvent;
                    // Removes the handler from the snapshot. A handler that was never added gives
                    // back eh itself.
                    eh2 = (_DMG17MotorEvents_HWPoweredDownEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DMG17MotorEvents_HWPoweredDownEvent, eh2, eh) != (object)eh);
            }
        }
        
        /// <summary>
        /// Shows the COM control's about box. It is also the target of the delegate registered in
        /// the constructor, so both routes pass through the ocx null check.
        /// </summary>
        public virtual void AboutBox()
        {
            // This check guards against calls made before AttachInterfaces or the constructor has
            // set ocx. The exception names the method and marks the failed access as a method
            // invocation.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// Forwards to ocx.StartCtrl and returns its int unchanged. This layer does not interpret
        /// the value, so callers decide what a given result means.
        /// </summary>
        public virtual int StartCtrl()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartCtrl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.StartCtrl();
            return pRetVal;
        }
        
        /// <summary>
        /// Counterpart call to StartCtrl, forwarded the same way; the result is returned as ocx
        /// gives it.
        /// </summary>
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
        /// pfPosition is ref, so the caller's variable is passed into ocx, and whatever ocx writes
        /// into it is visible after return. The int result is a separate value.
        /// </summary>
        public virtual int GetPosition(int lChanID, ref float pfPosition)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetPosition(lChanID, ref pfPosition);
            return pRetVal;
        }
        
        /// <summary>
        /// bSet, the channel and three ref ints go to ocx as given. Because the ints are ref, one
        /// set of variables carries values into the call and back out of it, whichever value bSet
        /// has.
        /// </summary>
        public virtual int LLSetGetPosParams(bool bSet, int lChanID, ref int plPosControlMode, ref int plMicroStepDivider, ref int plPosStepRes)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetPosParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetPosParams(bSet, lChanID, ref plPosControlMode, ref plMicroStepDivider, ref plPosStepRes);
            return pRetVal;
        }
        
        /// <summary>
        /// Same pass-through as LLSetGetPosParams, here for three velocity-named ints. The wrapper
        /// performs no range checks on them.
        /// </summary>
        public virtual int LLSetGetVelParams(bool bSet, int lChanID, ref int plMinVel, ref int plAccn, ref int plMaxVel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetVelParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetVelParams(bSet, lChanID, ref plMinVel, ref plAccn, ref plMaxVel);
            return pRetVal;
        }
        
        /// <summary>
        /// Seven arguments go through in the order received. The ref ints are the caller's own
        /// variables, so values ocx leaves in them replace what the caller had.
        /// </summary>
        public virtual int LLSetGetJogParams(bool bSet, int lChanID, ref int plJogMode, ref int plJogStepSize, 
                    ref int plMinVel, ref int plAccn, ref int plMaxVel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetJogParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetJogParams(bSet, lChanID, ref plJogMode, ref plJogStepSize, ref plMinVel, ref plAccn, ref plMaxVel);
            return pRetVal;
        }
        
        /// <summary>
        /// Five ref ints pass straight to ocx together with bSet and the channel. Argument order
        /// must match the interface exactly: they share the int type, so a swapped pair would still
        /// compile.
        /// </summary>
        public virtual int LLSetGetLimSwitchParams(bool bSet, int lChanID, ref int plCWHardLimit, 
                    ref int plCCWHardLimit, ref int plCWSoftLimit, ref int plCCWSoftLimit, 
                    ref int plSoftLimitMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetLimSwitchParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetLimSwitchParams(bSet, lChanID, ref plCWHardLimit, ref plCCWHardLimit, ref plCWSoftLimit, ref plCCWSoftLimit, ref plSoftLimitMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Two ref ints are forwarded with bSet and the channel, and nothing is validated here.
        /// </summary>
        public virtual int LLSetGetPowerParams(bool bSet, int lChanID, ref int plRestFactor, ref int plMoveFactor)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetPowerParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetPowerParams(bSet, lChanID, ref plRestFactor, ref plMoveFactor);
            return pRetVal;
        }
        
        /// <summary>
        /// Four ref ints go to ocx in declared order. SetHomeParams and GetHomeParams, further
        /// down, carry the velocity and offset as floats instead.
        /// </summary>
        public virtual int LLSetGetHomeParams(bool bSet, int lChanID, ref int plDirection, 
                    ref int plLimSwitch, ref int plHomeVel, ref int plOffsetDist)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetHomeParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetHomeParams(bSet, lChanID, ref plDirection, ref plLimSwitch, ref plHomeVel, ref plOffsetDist);
            return pRetVal;
        }
        
        /// <summary>
        /// A single ref int is forwarded with bSet and the channel.
        /// </summary>
        public virtual int LLSetGetMoveRelParams(bool bSet, int lChanID, ref int plRelDist)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetMoveRelParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetMoveRelParams(bSet, lChanID, ref plRelDist);
            return pRetVal;
        }
        
        /// <summary>
        /// Mirrors LLSetGetMoveRelParams, with an absolute-position ref int.
        /// </summary>
        public virtual int LLSetGetMoveAbsParams(bool bSet, int lChanID, ref int plAbsPos)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetMoveAbsParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetMoveAbsParams(bSet, lChanID, ref plAbsPos);
            return pRetVal;
        }
        
        /// <summary>
        /// Both ints go to ocx unchanged; lDirection is not checked against any set of values here.
        /// </summary>
        public virtual int MoveVelocity(int lChanID, int lDirection)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveVelocity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.MoveVelocity(lChanID, lDirection);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards the channel and lStopMode. StopImmediate and StopProfiled below take the
        /// channel alone.
        /// </summary>
        public virtual int LLMoveStop(int lChanID, int lStopMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLMoveStop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLMoveStop(lChanID, lStopMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Passes lParamID through as an integer code, and the wrapper attaches no meaning to it.
        /// </summary>
        public virtual int LLReqHWParams(int lChanID, int lParamID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLReqHWParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLReqHWParams(lChanID, lParamID);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards the channel id to ocx.EnableHWChannel and returns its result.
        /// </summary>
        public virtual int EnableHWChannel(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableHWChannel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.EnableHWChannel(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Counterpart of EnableHWChannel, with the same pass-through.
        /// </summary>
        public virtual int DisableHWChannel(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisableHWChannel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.DisableHWChannel(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Device-level variant with no channel argument: just bSet and one ref int.
        /// </summary>
        public virtual int LLSetGetDevParams(bool bSet, ref int plDevParams)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetDevParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetDevParams(bSet, ref plDevParams);
            return pRetVal;
        }
        
        /// <summary>
        /// plDevParams is an object passed by ref, so ocx may replace the caller's reference with
        /// an object of a different type than the one passed in.
        /// </summary>
        public virtual int LLSetGetDevParamsEx(bool bSet, ref object plDevParams)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetDevParamsEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetDevParamsEx(bSet, ref plDevParams);
            return pRetVal;
        }
        
        /// <summary>
        /// bWait goes to ocx as given. Any waiting happens inside ocx, not in this wrapper, which
        /// returns as soon as ocx.MoveHome returns.
        /// </summary>
        public virtual int MoveHome(int lChanID, bool bWait)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveHome", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.MoveHome(lChanID, bWait);
            return pRetVal;
        }
        
        /// <summary>
        /// Channel-only stop call forwarded to ocx.
        /// </summary>
        public virtual int StopImmediate(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopImmediate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.StopImmediate(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwarded like StopImmediate, differing only in the ocx method called.
        /// </summary>
        public virtual int StopProfiled(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopProfiled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.StopProfiled(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Takes a channel id and two float distances. Both floats are forwarded whatever the
        /// channel, and the wrapper does not choose between them.
        /// </summary>
        public virtual int MoveRelativeEx(int lChanID, float fRelDistCh1, float fRelDistCh2, bool bWait)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveRelativeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.MoveRelativeEx(lChanID, fRelDistCh1, fRelDistCh2, bWait);
            return pRetVal;
        }
        
        /// <summary>
        /// Absolute counterpart of MoveRelativeEx, with the same two-float layout and bWait
        /// forwarding.
        /// </summary>
        public virtual int MoveAbsoluteEx(int lChanID, float fAbsPosCh1, float fAbsPosCh2, bool bWait)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveAbsoluteEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.MoveAbsoluteEx(lChanID, fAbsPosCh1, fAbsPosCh2, bWait);
            return pRetVal;
        }
        
        /// <summary>
        /// No distance is passed here, unlike MoveRelativeEx; only the channel and bWait reach ocx.
        /// </summary>
        public virtual int MoveRelative(int lChanID, bool bWait)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveRelative", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.MoveRelative(lChanID, bWait);
            return pRetVal;
        }
        
        /// <summary>
        /// No position argument, unlike MoveAbsoluteEx; only the channel and bWait are forwarded.
        /// </summary>
        public virtual int MoveAbsolute(int lChanID, bool bWait)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveAbsolute", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.MoveAbsolute(lChanID, bWait);
            return pRetVal;
        }
        
        /// <summary>
        /// The status bits come back in the ref int. GetStatusBits_Bits further down returns them
        /// as the method result instead.
        /// </summary>
        public virtual int LLGetStatusBits(int lChanID, ref int plStatusBits)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetStatusBits", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetStatusBits(lChanID, ref plStatusBits);
            return pRetVal;
        }
        
        /// <summary>
        /// One ref int, forwarded with bSet and the channel.
        /// </summary>
        public virtual int LLSetGetGenMoveParams(bool bSet, int lChanID, ref int plBLashDist)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetGenMoveParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetGenMoveParams(bSet, lChanID, ref plBLashDist);
            return pRetVal;
        }
        
        /// <summary>
        /// Three floats are forwarded in the order minimum, acceleration, maximum that the
        /// parameter names give. No check is made here that the minimum is below the maximum.
        /// </summary>
        public virtual int SetVelParams(int lChanID, float fMinVel, float fAccn, float fMaxVel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetVelParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetVelParams(lChanID, fMinVel, fAccn, fMaxVel);
            return pRetVal;
        }
        
        /// <summary>
        /// Reads through three ref floats. GetVelParams_Accn and GetVelParams_MaxVel return two of
        /// these values directly.
        /// </summary>
        public virtual int GetVelParams(int lChanID, ref float pfMinVel, ref float pfAccn, ref float pfMaxVel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVelParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetVelParams(lChanID, ref pfMinVel, ref pfAccn, ref pfMaxVel);
            return pRetVal;
        }
        
        /// <summary>
        /// pbstrStageAxisName is a ref string, so the caller's string variable is replaced by the
        /// one ocx provides, together with the two ref ints.
        /// </summary>
        public virtual int GetStageAxis(int lChanID, ref string pbstrStageAxisName, 
                    ref int plStageID, ref int plAxisID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStageAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetStageAxis(lChanID, ref pbstrStageAxisName, ref plStageID, ref plAxisID);
            return pRetVal;
        }
        
        /// <summary>
        /// Five values come back through ref arguments, mixing floats and ints.
        /// GetStageAxisInfo_MinPos and GetStageAxisInfo_MaxPos return the first two singly.
        /// </summary>
        public virtual int GetStageAxisInfo(int lChanID, ref float pfMinPos, ref float pfMaxPos, 
                    ref int plUnits, ref float pfPitch, ref int plDirSense)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStageAxisInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetStageAxisInfo(lChanID, ref pfMinPos, ref pfMaxPos, ref plUnits, ref pfPitch, ref plDirSense);
            return pRetVal;
        }
        
        /// <summary>
        /// Two ref floats are filled by ocx for the channel.
        /// </summary>
        public virtual int GetVelParamLimits(int lChanID, ref float pfMaxAccn, ref float pfMaxVel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVelParamLimits", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetVelParamLimits(lChanID, ref pfMaxAccn, ref pfMaxVel);
            return pRetVal;
        }
        
        /// <summary>
        /// Mode and stop mode are plain ints forwarded unchanged. GetJogMode and the GetJogMode_
        /// helpers read them back.
        /// </summary>
        public virtual int SetJogMode(int lChanID, int lMode, int lStopMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJogMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetJogMode(lChanID, lMode, lStopMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Reads both jog settings through ref ints. GetJogMode_Mode and GetJogMode_StopMode return
        /// them one at a time.
        /// </summary>
        public virtual int GetJogMode(int lChanID, ref int plMode, ref int plStopMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJogMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetJogMode(lChanID, ref plMode, ref plStopMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards a single float step size for the channel.
        /// </summary>
        public virtual int SetJogStepSize(int lChanID, float fStepSize)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJogStepSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetJogStepSize(lChanID, fStepSize);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref float read; GetJogStepSize_StepSize returns the same kind of value directly.
        /// </summary>
        public virtual int GetJogStepSize(int lChanID, ref float pfStepSize)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJogStepSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetJogStepSize(lChanID, ref pfStepSize);
            return pRetVal;
        }
        
        /// <summary>
        /// Jog version of SetVelParams, with the same three-float order.
        /// </summary>
        public virtual int SetJogVelParams(int lChanID, float fMinVel, float fAccn, float fMaxVel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJogVelParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetJogVelParams(lChanID, fMinVel, fAccn, fMaxVel);
            return pRetVal;
        }
        
        /// <summary>
        /// Jog version of GetVelParams; two of its values also have direct-return helpers.
        /// </summary>
        public virtual int GetJogVelParams(int lChanID, ref float pfMinVel, ref float pfAccn, ref float pfMaxVel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJogVelParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetJogVelParams(lChanID, ref pfMinVel, ref pfAccn, ref pfMaxVel);
            return pRetVal;
        }
        
        /// <summary>
        /// Float distance for the channel. LLSetGetMoveRelParams passes a similarly named setting
        /// as an int.
        /// </summary>
        public virtual int SetRelMoveDist(int lChanID, float fRelDist)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRelMoveDist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetRelMoveDist(lChanID, fRelDist);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref float read; GetRelMoveDist_RelDist is the return-value form.
        /// </summary>
        public virtual int GetRelMoveDist(int lChanID, ref float pfRelDist)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRelMoveDist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetRelMoveDist(lChanID, ref pfRelDist);
            return pRetVal;
        }
        
        /// <summary>
        /// Absolute-position setter taking a float.
        /// </summary>
        public virtual int SetAbsMovePos(int lChanID, float fAbsPos)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAbsMovePos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetAbsMovePos(lChanID, fAbsPos);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref float counterpart of SetAbsMovePos.
        /// </summary>
        public virtual int GetAbsMovePos(int lChanID, ref float pfAbsPos)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAbsMovePos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetAbsMovePos(lChanID, ref pfAbsPos);
            return pRetVal;
        }
        
        /// <summary>
        /// Digital output bits, set or read through one ref int, with no channel argument.
        /// </summary>
        public virtual int LLSetGetDigOPs(bool bSet, ref int plBits)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetDigOPs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetDigOPs(bSet, ref plBits);
            return pRetVal;
        }
        
        /// <summary>
        /// Digital input bits returned in the ref int; there is no bSet argument here.
        /// </summary>
        public virtual int LLGetDigIPs(ref int plBits)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetDigIPs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetDigIPs(ref plBits);
            return pRetVal;
        }
        
        /// <summary>
        /// Two ref ints are filled by ocx in one call.
        /// </summary>
        public virtual int LLGetADCInputs(ref int plADCVal1, ref int plADCVal2)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetADCInputs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetADCInputs(ref plADCVal1, ref plADCVal2);
            return pRetVal;
        }
        
        /// <summary>
        /// Integer position through a ref int, alongside GetPosition's float form.
        /// </summary>
        public virtual int LLGetPosition(int lChanID, ref int plPosition)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetPosition(lChanID, ref plPosition);
            return pRetVal;
        }
        
        /// <summary>
        /// Float BLashDist value forwarded for the channel. LLSetGetGenMoveParams carries a
        /// similarly named setting as a ref int.
        /// </summary>
        public virtual int SetBLashDist(int lChanID, float fBLashDist)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBLashDist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetBLashDist(lChanID, fBLashDist);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref float read; GetBLashDist_BLashDist returns it directly.
        /// </summary>
        public virtual int GetBLashDist(int lChanID, ref float pfBLashDist)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBLashDist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetBLashDist(lChanID, ref pfBLashDist);
            return pRetVal;
        }
        
        /// <summary>
        /// Takes no arguments; it forwards to ocx.Identify and returns its result.
        /// </summary>
        public virtual int Identify()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Identify", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.Identify();
            return pRetVal;
        }
        
        /// <summary>
        /// Two float limits and an int mode are forwarded in the order reverse, forward, mode. The
        /// wrapper does not compare the two limits.
        /// </summary>
        public virtual int SetSWPosLimits(int lChanID, float fRevPosLimit, float fFwdPosLimit, int lLimitMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSWPosLimits", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetSWPosLimits(lChanID, fRevPosLimit, fFwdPosLimit, lLimitMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetSWPosLimits, returning the same three values.
        /// </summary>
        public virtual int GetSWPosLimits(int lChanID, ref float pfRevPosLimit, ref float pfFwdPosLimit, 
                    ref int plLimitMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSWPosLimits", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetSWPosLimits(lChanID, ref pfRevPosLimit, ref pfFwdPosLimit, ref plLimitMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Six values are forwarded together. GetStageAxisInfo reads the same set back through ref
        /// arguments.
        /// </summary>
        public virtual int SetStageAxisInfo(int lChanID, float fMinPos, float fMaxPos, int lUnits, float fPitch, 
                    int lDirSense)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetStageAxisInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetStageAxisInfo(lChanID, fMinPos, fMaxPos, lUnits, fPitch, lDirSense);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards with no arguments and returns the result.
        /// </summary>
        public virtual int LLSaveHWDefaults()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSaveHWDefaults", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSaveHWDefaults();
            return pRetVal;
        }
        
        /// <summary>
        /// Direction and limit switch go as ints, velocity and offset as floats. LLSetGetHomeParams
        /// handles a related set as ints.
        /// </summary>
        public virtual int SetHomeParams(int lChanID, int lDirection, int lLimSwitch, float fHomeVel, float fZeroOffset)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHomeParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetHomeParams(lChanID, lDirection, lLimSwitch, fHomeVel, fZeroOffset);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetHomeParams. GetHomeParams_HomeVel and GetHomeParams_ZeroOffset
        /// return two of its floats directly.
        /// </summary>
        public virtual int GetHomeParams(int lChanID, ref int plDirection, ref int plLimSwitch, ref float pfHomeVel, 
                    ref float pfZeroOffset)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHomeParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetHomeParams(lChanID, ref plDirection, ref plLimSwitch, ref pfHomeVel, ref pfZeroOffset);
            return pRetVal;
        }
        
        /// <summary>
        /// Two ints for the reverse and forward switches, forwarded in that order.
        /// </summary>
        public virtual int SetHWLimSwitches(int lChanID, int lRevLimSwitch, int lFwdLimSwitch)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHWLimSwitches", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetHWLimSwitches(lChanID, lRevLimSwitch, lFwdLimSwitch);
            return pRetVal;
        }
        
        /// <summary>
        /// Reads both switch settings through ref ints.
        /// </summary>
        public virtual int GetHWLimSwitches(int lChanID, ref int plRevLimSwitch, ref int plFwdLimSwitch)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHWLimSwitches", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetHWLimSwitches(lChanID, ref plRevLimSwitch, ref plFwdLimSwitch);
            return pRetVal;
        }
        
        /// <summary>
        /// Rest and move values are forwarded as ints. LLSetGetPowerParams carries a similar pair
        /// by ref.
        /// </summary>
        public virtual int SetPhaseCurrents(int lChanID, int lRestVal, int lMoveVal)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPhaseCurrents", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetPhaseCurrents(lChanID, lRestVal, lMoveVal);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetPhaseCurrents.
        /// </summary>
        public virtual int GetPhaseCurrents(int lChanID, ref int plRestVal, ref int plMoveVal)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPhaseCurrents", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetPhaseCurrents(lChanID, ref plRestVal, ref plMoveVal);
            return pRetVal;
        }
        
        /// <summary>
        /// Two positions come back through ref floats. GetPositionEx_UncalibPosition returns the
        /// second one directly.
        /// </summary>
        public virtual int GetPositionEx(int lChanID, ref float pfCalibPosition, ref float pfUncalibPosition)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPositionEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetPositionEx(lChanID, ref pfCalibPosition, ref pfUncalibPosition);
            return pRetVal;
        }
        
        /// <summary>
        /// Forwards to ocx.DoEvents. Despite the shared name, this calls the COM method, not
        /// Application.DoEvents.
        /// </summary>
        public virtual int DoEvents()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.DoEvents();
            return pRetVal;
        }
        
        /// <summary>
        /// Integer count forwarded for the channel.
        /// </summary>
        public virtual int LLSetEncoderCount(int lChanID, int lEncCount)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetEncoderCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetEncoderCount(lChanID, lEncCount);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of LLSetEncoderCount.
        /// </summary>
        public virtual int LLGetEncoderCount(int lChanID, ref int plEncCount)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetEncoderCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetEncoderCount(lChanID, ref plEncCount);
            return pRetVal;
        }
        
        /// <summary>
        /// Channel trigger bits pass through one ref int, together with bSet.
        /// </summary>
        public virtual int LLSetGetTrigBits(bool bSet, int lChanID, ref int plBits)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetTrigBits", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetTrigBits(bSet, lChanID, ref plBits);
            return pRetVal;
        }
        
        /// <summary>
        /// Channel and direction are forwarded as ints.
        /// </summary>
        public virtual int MoveJog(int lChanID, int lJogDir)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveJog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.MoveJog(lChanID, lJogDir);
            return pRetVal;
        }
        
        /// <summary>
        /// Two ints are forwarded; no check is made here that they are positive.
        /// </summary>
        public virtual int SetMotorParams(int lChanID, int lStepsPerRev, int lGearBoxRatio)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMotorParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetMotorParams(lChanID, lStepsPerRev, lGearBoxRatio);
            return pRetVal;
        }
        
        /// <summary>
        /// Reads the two motor values into ref ints.
        /// </summary>
        public virtual int GetMotorParams(int lChanID, ref int plStepsPerRev, ref int plGearBoxRatio)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMotorParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetMotorParams(lChanID, ref plStepsPerRev, ref plGearBoxRatio);
            return pRetVal;
        }
        
        /// <summary>
        /// Two int trigger settings are forwarded.
        /// </summary>
        public virtual int SetTriggerParams(int lChanID, int lTrigMode, int lTrigMove)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTriggerParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetTriggerParams(lChanID, lTrigMode, lTrigMove);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetTriggerParams.
        /// </summary>
        public virtual int GetTriggerParams(int lChanID, ref int plTrigMode, ref int plTrigMove)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTriggerParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetTriggerParams(lChanID, ref plTrigMode, ref plTrigMove);
            return pRetVal;
        }
        
        /// <summary>
        /// The name string goes to ocx unchanged. Null or empty names are not rejected here, so ocx
        /// decides how they are handled.
        /// </summary>
        public virtual int SaveParamSet(string bstrName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveParamSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SaveParamSet(bstrName);
            return pRetVal;
        }
        
        /// <summary>
        /// Passes the name to ocx; the wrapper keeps no record of saved names.
        /// </summary>
        public virtual int LoadParamSet(string bstrName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadParamSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LoadParamSet(bstrName);
            return pRetVal;
        }
        
        /// <summary>
        /// Its parameter is spelled btsrName, unlike its siblings, but it is passed to ocx the same
        /// way.
        /// </summary>
        public virtual int DeleteParamSet(string btsrName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteParamSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.DeleteParamSet(btsrName);
            return pRetVal;
        }
        
        /// <summary>
        /// bProg is forwarded as is.
        /// </summary>
        public virtual int LLSetDSPProgState(bool bProg)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetDSPProgState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetDSPProgState(bProg);
            return pRetVal;
        }
        
        /// <summary>
        /// lpbyData is a single byte passed by ref, so ocx receives a reference to the caller's
        /// byte. lNumBytes travels beside it, and the wrapper does not relate the two.
        /// </summary>
        public virtual int LLSendDSPProgData(int lNumBytes, ref byte lpbyData)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSendDSPProgData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSendDSPProgData(lNumBytes, ref lpbyData);
            return pRetVal;
        }
        
        /// <summary>
        /// Two floats, an int and bWait are forwarded in order.
        /// </summary>
        public virtual int MoveAbsoluteEnc(int lChanID, float fAbsPosCh1, float fAbsPosCh2, int lTimeInc, bool bWait)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveAbsoluteEnc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.MoveAbsoluteEnc(lChanID, fAbsPosCh1, fAbsPosCh2, lTimeInc, bWait);
            return pRetVal;
        }
        
        /// <summary>
        /// Relative form of MoveAbsoluteEnc, with the same argument layout.
        /// </summary>
        public virtual int MoveRelativeEnc(int lChanID, float fRelDistCh1, float fRelDistCh2, int lTimeInc, bool bWait)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveRelativeEnc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.MoveRelativeEnc(lChanID, fRelDistCh1, fRelDistCh2, lTimeInc, bWait);
            return pRetVal;
        }
        
        /// <summary>
        /// bWait is forwarded, and the wrapper returns when ocx.CalibrateEnc does.
        /// </summary>
        public virtual int CalibrateEnc(int lChanID, bool bWait)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CalibrateEnc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.CalibrateEnc(lChanID, bWait);
            return pRetVal;
        }
        
        /// <summary>
        /// Four values are forwarded after the channel id; fCalibStep is the single float among
        /// them.
        /// </summary>
        public virtual int SetEncCalibTableParams(int lChanID, int lEncCalib, float fCalibStep, int lCalibDwell, 
                    int lQEPSense)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEncCalibTableParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetEncCalibTableParams(lChanID, lEncCalib, fCalibStep, lCalibDwell, lQEPSense);
            return pRetVal;
        }
        
        /// <summary>
        /// Reads the same four values back through ref arguments.
        /// </summary>
        public virtual int GetEncCalibTableParams(int lChanID, ref int plEncCalib, ref float pfCalibStep, 
                    ref int plCalibDwell, ref int plQEPSense)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEncCalibTableParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetEncCalibTableParams(lChanID, ref plEncCalib, ref pfCalibStep, ref plCalibDwell, ref plQEPSense);
            return pRetVal;
        }
        
        /// <summary>
        /// Four ints are forwarded in declared order; lSnguStepWnd is passed as named.
        /// </summary>
        public virtual int SetEncPosCorrectParams(int lChanID, int lPosSetPtWnd, int lSnguStepWnd, int lStopShortDist, 
                    int lCorrMoveStep)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEncPosCorrectParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetEncPosCorrectParams(lChanID, lPosSetPtWnd, lSnguStepWnd, lStopShortDist, lCorrMoveStep);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetEncPosCorrectParams.
        /// </summary>
        public virtual int GetEncPosCorrectParams(int lChanID, ref int plPosSetPtWnd, ref int plSnguStepWnd, 
                    ref int plStopShortDist, ref int plCorrMoveStep)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEncPosCorrectParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetEncPosCorrectParams(lChanID, ref plPosSetPtWnd, ref plSnguStepWnd, ref plStopShortDist, ref plCorrMoveStep);
            return pRetVal;
        }
        
        /// <summary>
        /// Two int modes and a bool are forwarded.
        /// </summary>
        public virtual int SetEncPosControlParams(int lChanID, int lPosSrcMode, int lPosCorrMode, bool bUseCalib)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEncPosControlParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetEncPosControlParams(lChanID, lPosSrcMode, lPosCorrMode, bUseCalib);
            return pRetVal;
        }
        
        /// <summary>
        /// pbUseCalib is a ref bool, filled alongside the two ref ints.
        /// </summary>
        public virtual int GetEncPosControlParams(int lChanID, ref int plPosSrcMode, ref int plPosCorrMode, 
                    ref bool pbUseCalib)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEncPosControlParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetEncPosControlParams(lChanID, ref plPosSrcMode, ref plPosCorrMode, ref pbUseCalib);
            return pRetVal;
        }
        
        /// <summary>
        /// Host-level digital outputs pass through one ref int and bSet, with no channel.
        /// </summary>
        public virtual int LLSetGetHostDigOPs(bool bSet, ref int plBits)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetHostDigOPs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetHostDigOPs(bSet, ref plBits);
            return pRetVal;
        }
        
        /// <summary>
        /// Host status bits are returned by ref, without a channel id.
        /// </summary>
        public virtual int LLGetHostStatusBits(ref int plStatusBits)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetHostStatusBits", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetHostStatusBits(ref plStatusBits);
            return pRetVal;
        }
        
        /// <summary>
        /// Five ref ints for the PID settings. The GetPIDParams_ helpers below read three of them
        /// as return values.
        /// </summary>
        public virtual int LLSetGetPIDParams(bool bSet, int lChanID, ref int plProp, ref int plInt, ref int plDeriv, 
                    ref int plIntLimit, ref int plFilterCtrl)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetPIDParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetPIDParams(bSet, lChanID, ref plProp, ref plInt, ref plDeriv, ref plIntLimit, ref plFilterCtrl);
            return pRetVal;
        }
        
        /// <summary>
        /// Read-only call: three ref ints and no bSet.
        /// </summary>
        public virtual int LLGetAdvancedDCParams(int lChanID, ref int plTargetPos, ref int plTargetVel, 
                    ref int plIntSum)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetAdvancedDCParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetAdvancedDCParams(lChanID, ref plTargetPos, ref plTargetVel, ref plIntSum);
            return pRetVal;
        }
        
        /// <summary>
        /// Eight ref ints, alternating between velocities and windows as the names show, are passed
        /// in that exact order. A misordered argument would compile, since all eight share the int
        /// type.
        /// </summary>
        public virtual int LLSetGetPotParams(bool bSet, int lChanID, ref int plZeroWnd, ref int plVel1, ref int plWnd1, 
                    ref int plVel2, ref int plWnd2, ref int plVel3, ref int plWnd3, ref int plVel4)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetPotParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetPotParams(bSet, lChanID, ref plZeroWnd, ref plVel1, ref plWnd1, ref plVel2, ref plWnd2, ref plVel3, ref plWnd3, ref plVel4);
            return pRetVal;
        }
        
        /// <summary>
        /// LED mode is forwarded as an int.
        /// </summary>
        public virtual int SetIndicatorLEDMode(int lChanID, int lLEDMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetIndicatorLEDMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetIndicatorLEDMode(lChanID, lLEDMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetIndicatorLEDMode.
        /// </summary>
        public virtual int GetIndicatorLEDMode(int lChanID, ref int plLEDMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIndicatorLEDMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetIndicatorLEDMode(lChanID, ref plLEDMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Mode bits are set or read through one ref int.
        /// </summary>
        public virtual int LLSetGetAVMode(bool bSet, int lChanID, ref int plModeBits)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetAVMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetAVMode(bSet, lChanID, ref plModeBits);
            return pRetVal;
        }
        
        /// <summary>
        /// Five ref ints go with bSet and the channel. SetButtonParams and GetButtonParams use
        /// floats for the two positions.
        /// </summary>
        public virtual int LLSetGetButtonParams(bool bSet, int lChanID, ref int plMode, ref int plPos1, ref int plPos2, 
                    ref int plTimeout1, ref int plTimeout2)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGetButtonParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGetButtonParams(bSet, lChanID, ref plMode, ref plPos1, ref plPos2, ref plTimeout1, ref plTimeout2);
            return pRetVal;
        }
        
        /// <summary>
        /// Read-only: three ref ints and no bSet.
        /// </summary>
        public virtual int LLGetOptoDCVelParams(int lChanID, ref int plMinVel, ref int plAccn, ref int plMaxVel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetOptoDCVelParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetOptoDCVelParams(lChanID, ref plMinVel, ref plAccn, ref plMaxVel);
            return pRetVal;
        }
        
        /// <summary>
        /// Read-only: five ref ints filled by ocx.
        /// </summary>
        public virtual int LLGetOptoDCJogParams(int lChanID, ref int plJogMode, ref int plJogStepSize, 
                    ref int plMinVel, ref int plAccn, ref int plMaxVel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetOptoDCJogParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetOptoDCJogParams(lChanID, ref plJogMode, ref plJogStepSize, ref plMinVel, ref plAccn, ref plMaxVel);
            return pRetVal;
        }
        
        /// <summary>
        /// Read-only: four ref ints filled by ocx.
        /// </summary>
        public virtual int LLGetOptoDCHomeParams(int lChanID, ref int plDirection, ref int plLimSwitch, 
                    ref int plHomeVel, ref int plOffsetDist)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetOptoDCHomeParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetOptoDCHomeParams(lChanID, ref plDirection, ref plLimSwitch, ref plHomeVel, ref plOffsetDist);
            return pRetVal;
        }
        
        /// <summary>
        /// No channel here; two ref ints carry the hardware values.
        /// </summary>
        public virtual int GetParentHWInfo(ref int plHWSerialNum, ref int plHWType)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetParentHWInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetParentHWInfo(ref plHWSerialNum, ref plHWType);
            return pRetVal;
        }
        
        /// <summary>
        /// Mode goes as an int and the two positions as floats.
        /// </summary>
        public virtual int SetButtonParams(int lChanID, int lButMode, float fLeftButPos, float fRightButPos)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetButtonParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetButtonParams(lChanID, lButMode, fLeftButPos, fRightButPos);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetButtonParams.
        /// </summary>
        public virtual int GetButtonParams(int lChanID, ref int plButMode, ref float pfLeftButPos, 
                    ref float pfRightButPos)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetButtonParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetButtonParams(lChanID, ref plButMode, ref pfLeftButPos, ref pfRightButPos);
            return pRetVal;
        }
        
        /// <summary>
        /// Four int and float pairs are forwarded in declared order. An int passed where a float is
        /// expected converts implicitly, so an ordering mistake in a caller can still compile.
        /// </summary>
        public virtual int SetPotParams(int lChanID, int lVel1PotVal, float fVel1, int lVel2PotVal, float fVel2, 
                    int lVel3PotVal, float fVel3, int lVel4PotVal, float fVel4)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPotParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetPotParams(lChanID, lVel1PotVal, fVel1, lVel2PotVal, fVel2, lVel3PotVal, fVel3, lVel4PotVal, fVel4);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetPotParams, filling the caller's eight variables in pairs.
        /// </summary>
        public virtual int GetPotParams(int lChanID, ref int plVel1PotVal, ref float pfVel1, ref int plVel2PotVal, 
                    ref float pfVel2, ref int plVel3PotVal, ref float pfVel3, ref int plVel4PotVal, 
                    ref float pfVel4)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPotParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetPotParams(lChanID, ref plVel1PotVal, ref pfVel1, ref plVel2PotVal, ref pfVel2, ref plVel3PotVal, ref pfVel3, ref plVel4PotVal, ref pfVel4);
            return pRetVal;
        }
        
        /// <summary>
        /// Channel and message id are forwarded as ints.
        /// </summary>
        public virtual int LLSetEEPROMParams(int lChanID, int lMsgID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetEEPROMParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetEEPROMParams(lChanID, lMsgID);
            return pRetVal;
        }
        
        /// <summary>
        /// Takes no arguments and returns ocx's result.
        /// </summary>
        public virtual int ShowSettingsDlg()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowSettingsDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.ShowSettingsDlg();
            return pRetVal;
        }
        
        /// <summary>
        /// pbStarted is a ref bool, so the state comes back in the caller's variable while the int
        /// result is returned separately.
        /// </summary>
        public virtual int GetCtrlStarted(ref bool pbStarted)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCtrlStarted", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetCtrlStarted(ref pbStarted);
            return pRetVal;
        }
        
        /// <summary>
        /// Same shape as GetCtrlStarted, through a ref bool.
        /// </summary>
        public virtual int GetHWCommsOK(ref bool pbCommsOK)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHWCommsOK", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetHWCommsOK(ref pbCommsOK);
            return pRetVal;
        }
        
        /// <summary>
        /// Float offset forwarded for the channel.
        /// </summary>
        public virtual int SetPositionOffset(int lChanID, float fPosOffset)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPositionOffset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetPositionOffset(lChanID, fPosOffset);
            return pRetVal;
        }
        
        /// <summary>
        /// bEnable is forwarded as is.
        /// </summary>
        public virtual int LLSetGUIEnable(bool bEnable)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetGUIEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetGUIEnable(bEnable);
            return pRetVal;
        }
        
        /// <summary>
        /// bEnabled is forwarded as is.
        /// </summary>
        public virtual int LLSetContextMenuEnable(bool bEnabled)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetContextMenuEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetContextMenuEnable(bEnabled);
            return pRetVal;
        }
        
        /// <summary>
        /// Passes bEnabled to ocx; this call does not touch the PositionClick handler list held in
        /// this class.
        /// </summary>
        public virtual int LLSetPosDispClickEventEnable(bool bEnabled)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetPosDispClickEventEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetPosDispClickEventEnable(bEnabled);
            return pRetVal;
        }
        
        /// <summary>
        /// Passes bEnabled to ocx; the PositionDblClick handler list in this class is left as it
        /// is.
        /// </summary>
        public virtual int LLSetPosDispDblClickEventEnable(bool bEnabled)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetPosDispDblClickEventEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetPosDispDblClickEventEnable(bEnabled);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref float counterpart of SetPositionOffset.
        /// </summary>
        public virtual int GetPositionOffset(int lChanID, ref float pfPosOffset)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPositionOffset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetPositionOffset(lChanID, ref pfPosOffset);
            return pRetVal;
        }
        
        /// <summary>
        /// Display mode is forwarded as an int.
        /// </summary>
        public virtual int SetDispMode(int lDispMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDispMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetDispMode(lDispMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetDispMode.
        /// </summary>
        public virtual int GetDispMode(ref int plDispMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDispMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetDispMode(ref plDispMode);
            return pRetVal;
        }
        
        /// <summary>
        /// The channel id is forwarded.
        /// </summary>
        public virtual int SetChannelSwitch(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChannelSwitch", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetChannelSwitch(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Returns the channel id through a ref int.
        /// </summary>
        public virtual int GetChannelSwitch(ref int plChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChannelSwitch", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetChannelSwitch(ref plChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Two angle floats, a move mode and bWait are forwarded in that order.
        /// </summary>
        public virtual int MoveAbsoluteRot(int lChanID, float fAnglePosCh1, float fAnglePosCh2, int lMoveMode, 
                    bool bWait)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveAbsoluteRot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.MoveAbsoluteRot(lChanID, fAnglePosCh1, fAnglePosCh2, lMoveMode, bWait);
            return pRetVal;
        }
        
        /// <summary>
        /// Returns the value as a float result rather than through a ref argument, so this call
        /// yields no separate int result.
        /// </summary>
        public virtual float GetVelParams_Accn(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVelParams_Accn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetVelParams_Accn(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Float result for the channel, as with GetVelParams_Accn.
        /// </summary>
        public virtual float GetVelParams_MaxVel(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVelParams_MaxVel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetVelParams_MaxVel(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Single-value reader returning a float.
        /// </summary>
        public virtual float GetStageAxisInfo_MinPos(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStageAxisInfo_MinPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetStageAxisInfo_MinPos(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Companion of GetStageAxisInfo_MinPos.
        /// </summary>
        public virtual float GetStageAxisInfo_MaxPos(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStageAxisInfo_MaxPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetStageAxisInfo_MaxPos(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Float result. GetRelMoveDist gives the same kind of value by ref, together with an int
        /// result.
        /// </summary>
        public virtual float GetRelMoveDist_RelDist(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRelMoveDist_RelDist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetRelMoveDist_RelDist(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Float result; the direct-return form of GetAbsMovePos.
        /// </summary>
        public virtual float GetAbsMovePos_AbsPos(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAbsMovePos_AbsPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetAbsMovePos_AbsPos(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Direct-return form of GetBLashDist.
        /// </summary>
        public virtual float GetBLashDist_BLashDist(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBLashDist_BLashDist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetBLashDist_BLashDist(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Direct-return form of GetPosition.
        /// </summary>
        public virtual float GetPosition_Position(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPosition_Position", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetPosition_Position(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Direct-return form of the second value of GetPositionEx.
        /// </summary>
        public virtual float GetPositionEx_UncalibPosition(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPositionEx_UncalibPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetPositionEx_UncalibPosition(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Returns the int that ocx.GetJogMode_Mode gives back for the channel.
        /// </summary>
        public virtual int GetJogMode_Mode(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJogMode_Mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetJogMode_Mode(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Returns the int that ocx.GetJogMode_StopMode gives back for the channel.
        /// </summary>
        public virtual int GetJogMode_StopMode(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJogMode_StopMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetJogMode_StopMode(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Direct-return form of GetJogStepSize.
        /// </summary>
        public virtual float GetJogStepSize_StepSize(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJogStepSize_StepSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetJogStepSize_StepSize(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Direct-return form of LLGetStatusBits.
        /// </summary>
        public virtual int GetStatusBits_Bits(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStatusBits_Bits", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetStatusBits_Bits(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Direct-return form of one value from GetJogVelParams.
        /// </summary>
        public virtual float GetJogVelParams_Accn(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJogVelParams_Accn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetJogVelParams_Accn(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Direct-return form of another value from GetJogVelParams.
        /// </summary>
        public virtual float GetJogVelParams_MaxVel(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJogVelParams_MaxVel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetJogVelParams_MaxVel(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Direct-return form of the velocity from GetHomeParams.
        /// </summary>
        public virtual float GetHomeParams_HomeVel(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHomeParams_HomeVel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetHomeParams_HomeVel(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Direct-return form of the offset from GetHomeParams.
        /// </summary>
        public virtual float GetHomeParams_ZeroOffset(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHomeParams_ZeroOffset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            float pRetVal = this.ocx.GetHomeParams_ZeroOffset(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Returns one PID value as an int; LLSetGetPIDParams reads it by ref among four others.
        /// </summary>
        public virtual int GetPIDParams_Prop(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPIDParams_Prop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetPIDParams_Prop(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Sibling of GetPIDParams_Prop for the next value.
        /// </summary>
        public virtual int GetPIDParams_Int(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPIDParams_Int", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetPIDParams_Int(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Sibling of GetPIDParams_Prop for the derivative-named value.
        /// </summary>
        public virtual int GetPIDParams_Deriv(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPIDParams_Deriv", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetPIDParams_Deriv(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Channel and mode are forwarded as ints to ocx.SC_SetOperatingMode.
        /// </summary>
        public virtual int SC_SetOperatingMode(int lChanID, int lMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SC_SetOperatingMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SC_SetOperatingMode(lChanID, lMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SC_SetOperatingMode.
        /// </summary>
        public virtual int SC_GetOperatingMode(int lChanID, ref int plMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SC_GetOperatingMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SC_GetOperatingMode(lChanID, ref plMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Two float times and an int count are forwarded.
        /// </summary>
        public virtual int SC_SetCycleParams(int lChanID, float fOnTime, float fOffTime, int lNumCycles)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SC_SetCycleParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SC_SetCycleParams(lChanID, fOnTime, fOffTime, lNumCycles);
            return pRetVal;
        }
        
        /// <summary>
        /// Reads the same three values through ref arguments.
        /// </summary>
        public virtual int SC_GetCycleParams(int lChanID, ref float pfOnTime, ref float pfOffTime, 
                    ref int plNumCycles)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SC_GetCycleParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SC_GetCycleParams(lChanID, ref pfOnTime, ref pfOffTime, ref plNumCycles);
            return pRetVal;
        }
        
        /// <summary>
        /// Channel-only call forwarded to ocx.SC_Enable.
        /// </summary>
        public virtual int SC_Enable(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SC_Enable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SC_Enable(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// Counterpart of SC_Enable.
        /// </summary>
        public virtual int SC_Disable(int lChanID)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SC_Disable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SC_Disable(lChanID);
            return pRetVal;
        }
        
        /// <summary>
        /// State comes back in a ref int.
        /// </summary>
        public virtual int SC_GetOPState(int lChanID, ref int plState)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SC_GetOPState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SC_GetOPState(lChanID, ref plState);
            return pRetVal;
        }
        
        /// <summary>
        /// Brake state is forwarded as an int.
        /// </summary>
        public virtual int SetBrakeState(int lChanID, int lState)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBrakeState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetBrakeState(lChanID, lState);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetBrakeState.
        /// </summary>
        public virtual int GetBrakeState(int lChanID, ref int plState)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBrakeState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetBrakeState(lChanID, ref plState);
            return pRetVal;
        }
        
        /// <summary>
        /// Takes no arguments. This layer raises events through the RaiseOn methods whatever this
        /// call does inside ocx.
        /// </summary>
        public virtual int LLSuspendEndOfMoveMsgs()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSuspendEndOfMoveMsgs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSuspendEndOfMoveMsgs();
            return pRetVal;
        }
        
        /// <summary>
        /// Counterpart of LLSuspendEndOfMoveMsgs.
        /// </summary>
        public virtual int LLResumeEndOfMoveMsgs()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLResumeEndOfMoveMsgs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLResumeEndOfMoveMsgs();
            return pRetVal;
        }
        
        /// <summary>
        /// bEnable is forwarded as is.
        /// </summary>
        public virtual int EnableEventDlg(bool bEnable)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableEventDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.EnableEventDlg(bEnable);
            return pRetVal;
        }
        
        /// <summary>
        /// Takes no arguments and returns ocx's result.
        /// </summary>
        public virtual int ShowEventDlg()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowEventDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.ShowEventDlg();
            return pRetVal;
        }
        
        /// <summary>
        /// Two int modes are forwarded for the channel.
        /// </summary>
        public virtual int SetRotStageModes(int lChanID, int lMoveMode, int lPosReportMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRotStageModes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetRotStageModes(lChanID, lMoveMode, lPosReportMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetRotStageModes.
        /// </summary>
        public virtual int GetRotStageModes(int lChanID, ref int plMoveMode, ref int plPosReportMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRotStageModes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetRotStageModes(lChanID, ref plMoveMode, ref plPosReportMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Three ints are forwarded with no channel argument; the codes are passed without
        /// interpretation.
        /// </summary>
        public virtual int LLSetPMDParam(int lCommandCode, int lParamCode, int lVal)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetPMDParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetPMDParam(lCommandCode, lParamCode, lVal);
            return pRetVal;
        }
        
        /// <summary>
        /// Read form of LLSetPMDParam, returning the value by ref.
        /// </summary>
        public virtual int LLGetPMDParam(int lCommandCode, int lParamCode, ref int plVal)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLGetPMDParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLGetPMDParam(lCommandCode, lParamCode, ref plVal);
            return pRetVal;
        }
        
        /// <summary>
        /// Five ints are forwarded after the channel id, in declared order.
        /// </summary>
        public virtual int SetDCCurrentLoopParams(int lChanID, int lProp, int lInt, int lIntLim, int lIntDeadBand, 
                    int lFFwd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDCCurrentLoopParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetDCCurrentLoopParams(lChanID, lProp, lInt, lIntLim, lIntDeadBand, lFFwd);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetDCCurrentLoopParams.
        /// </summary>
        public virtual int GetDCCurrentLoopParams(int lChanID, ref int plProp, ref int plInt, ref int plIntLim, 
                    ref int plIntDeadBand, ref int plFFwd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDCCurrentLoopParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetDCCurrentLoopParams(lChanID, ref plProp, ref plInt, ref plIntLim, ref plIntDeadBand, ref plFFwd);
            return pRetVal;
        }
        
        /// <summary>
        /// Nine ints follow the channel id. All are int, so the order must match the parameter list
        /// exactly for values to land where intended.
        /// </summary>
        public virtual int SetDCPositionLoopParams(int lChanID, int lProp, int lInt, int lIntLim, int lDeriv, 
                    int lDerivTime, int lLoopGain, int lVelFFwd, int lAccFFwd, int lPosErrLim)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDCPositionLoopParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetDCPositionLoopParams(lChanID, lProp, lInt, lIntLim, lDeriv, lDerivTime, lLoopGain, lVelFFwd, lAccFFwd, lPosErrLim);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetDCPositionLoopParams, filling nine caller variables.
        /// </summary>
        public virtual int GetDCPositionLoopParams(int lChanID, ref int plProp, ref int plInt, ref int plIntLim, 
                    ref int plDeriv, ref int plDerivTime, ref int plLoopGain, ref int plVelFFwd, ref int plAccFFwd, 
                    ref int plPosErrLim)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDCPositionLoopParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetDCPositionLoopParams(lChanID, ref plProp, ref plInt, ref plIntLim, ref plDeriv, ref plDerivTime, ref plLoopGain, ref plVelFFwd, ref plAccFFwd, ref plPosErrLim);
            return pRetVal;
        }
        
        /// <summary>
        /// Four floats are forwarded after the channel.
        /// </summary>
        public virtual int SetDCMotorOutputParams(int lChanID, float fContCurrLim, float fEnergyLim, float fMotorLim, 
                    float fMotorBias)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDCMotorOutputParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetDCMotorOutputParams(lChanID, fContCurrLim, fEnergyLim, fMotorLim, fMotorBias);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetDCMotorOutputParams.
        /// </summary>
        public virtual int GetDCMotorOutputParams(int lChanID, ref float pfContCurrLim, ref float pfEnergyLim, 
                    ref float pfMotorLim, ref float pfMotorBias)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDCMotorOutputParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetDCMotorOutputParams(lChanID, ref pfContCurrLim, ref pfEnergyLim, ref pfMotorLim, ref pfMotorBias);
            return pRetVal;
        }
        
        /// <summary>
        /// Three ints are forwarded.
        /// </summary>
        public virtual int SetDCTrackSettleParams(int lChanID, int lSettleTime, int lSettleWnd, int lTrackWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDCTrackSettleParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetDCTrackSettleParams(lChanID, lSettleTime, lSettleWnd, lTrackWnd);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetDCTrackSettleParams.
        /// </summary>
        public virtual int GetDCTrackSettleParams(int lChanID, ref int plSettleTime, ref int plSettleWnd, 
                    ref int plTrackWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDCTrackSettleParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetDCTrackSettleParams(lChanID, ref plSettleTime, ref plSettleWnd, ref plTrackWnd);
            return pRetVal;
        }
        
        /// <summary>
        /// An int mode and a float are forwarded.
        /// </summary>
        public virtual int SetDCProfileModeParams(int lChanID, int lProfMode, float fJerk)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDCProfileModeParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetDCProfileModeParams(lChanID, lProfMode, fJerk);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetDCProfileModeParams.
        /// </summary>
        public virtual int GetDCProfileModeParams(int lChanID, ref int plProfMode, ref float pfJerk)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDCProfileModeParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetDCProfileModeParams(lChanID, ref plProfMode, ref pfJerk);
            return pRetVal;
        }
        
        /// <summary>
        /// Four floats and an int are forwarded in declared order.
        /// </summary>
        public virtual int SetDCJoystickParams(int lChanID, float fMaxVelLO, float fMaxVelHI, float fAccnLO, 
                    float fAccnHI, int lDirSense)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDCJoystickParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetDCJoystickParams(lChanID, fMaxVelLO, fMaxVelHI, fAccnLO, fAccnHI, lDirSense);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetDCJoystickParams.
        /// </summary>
        public virtual int GetDCJoystickParams(int lChanID, ref float pfMaxVelLO, ref float pfMaxVelHI, 
                    ref float pfAccnLO, ref float pfAccnHI, ref int plDirSense)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDCJoystickParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetDCJoystickParams(lChanID, ref pfMaxVelLO, ref pfMaxVelHI, ref pfAccnLO, ref pfAccnHI, ref plDirSense);
            return pRetVal;
        }
        
        /// <summary>
        /// Five ints are forwarded, the same shape as SetDCCurrentLoopParams.
        /// </summary>
        public virtual int SetDCSettledCurrentLoopParams(int lChanID, int lSettledProp, int lSettledInt, 
                    int lSettledIntLim, int lSettledIntDeadBand, int lSettledFFwd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDCSettledCurrentLoopParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetDCSettledCurrentLoopParams(lChanID, lSettledProp, lSettledInt, lSettledIntLim, lSettledIntDeadBand, lSettledFFwd);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetDCSettledCurrentLoopParams.
        /// </summary>
        public virtual int GetDCSettledCurrentLoopParams(int lChanID, ref int plSettledProp, ref int plSettledInt, 
                    ref int plSettledIntLim, ref int plSettledIntDeadBand, ref int plSettledFFwd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDCSettledCurrentLoopParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetDCSettledCurrentLoopParams(lChanID, ref plSettledProp, ref plSettledInt, ref plSettledIntLim, ref plSettledIntDeadBand, ref plSettledFFwd);
            return pRetVal;
        }
        
        /// <summary>
        /// The index is forwarded as an int.
        /// </summary>
        public virtual int SetBowIndex(int lChanID, int lBowIndex)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBowIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetBowIndex(lChanID, lBowIndex);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetBowIndex.
        /// </summary>
        public virtual int GetBowIndex(int lChanID, ref int plBowIndex)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBowIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetBowIndex(lChanID, ref plBowIndex);
            return pRetVal;
        }
        
        /// <summary>
        /// Two int trigger modes are forwarded.
        /// </summary>
        public virtual int SetDCTriggerParams(int lChanID, int lTrigInMode, int lTrigOutMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDCTriggerParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetDCTriggerParams(lChanID, lTrigInMode, lTrigOutMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetDCTriggerParams.
        /// </summary>
        public virtual int GetDCTriggerParams(int lChanID, ref int plTrigInMode, ref int plTrigOutMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDCTriggerParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetDCTriggerParams(lChanID, ref plTrigInMode, ref plTrigOutMode);
            return pRetVal;
        }
        
        /// <summary>
        /// Seven ints follow the channel id, grouped as two sets of three after the first.
        /// </summary>
        public virtual int SetMFFOperParams(int lChanID, int lTransitTime, int lDigIO1OperMode, int lDigIO1SigMode, 
                    int lDigIO1PulseWidth, int lDigIO2OperMode, int lDigIO2SigMode, int lDigIO2PulseWidth)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMFFOperParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetMFFOperParams(lChanID, lTransitTime, lDigIO1OperMode, lDigIO1SigMode, lDigIO1PulseWidth, lDigIO2OperMode, lDigIO2SigMode, lDigIO2PulseWidth);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetMFFOperParams.
        /// </summary>
        public virtual int GetMFFOperParams(int lChanID, ref int plTransitTime, ref int plDigIO1OperMode, 
                    ref int plDigIO1SigMode, ref int plDigIO1PulseWidth, ref int plDigIO2OperMode, 
                    ref int plDigIO2SigMode, ref int plDigIO2PulseWidth)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMFFOperParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetMFFOperParams(lChanID, ref plTransitTime, ref plDigIO1OperMode, ref plDigIO1SigMode, ref plDigIO1PulseWidth, ref plDigIO2OperMode, ref plDigIO2SigMode, ref plDigIO2PulseWidth);
            return pRetVal;
        }
        
        /// <summary>
        /// Integer position forwarded for the channel.
        /// </summary>
        public virtual int LLSetPosition(int lChanID, int lPosition)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LLSetPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.LLSetPosition(lChanID, lPosition);
            return pRetVal;
        }
        
        /// <summary>
        /// Mixed ints and floats are forwarded in declared order; implicit int-to-float conversion
        /// means a shifted argument can still compile.
        /// </summary>
        public virtual int SetKCubePanelParams(int lChanID, int lWheelMode, float fWheelVel, float fWheelAccn, 
                    int lWheelDirSense, float fPresetPos1, float fPresetPos2, int lDispBrightness)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetKCubePanelParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetKCubePanelParams(lChanID, lWheelMode, fWheelVel, fWheelAccn, lWheelDirSense, fPresetPos1, fPresetPos2, lDispBrightness);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetKCubePanelParams.
        /// </summary>
        public virtual int GetKCubePanelParams(int lChanID, ref int plWheelMode, ref float pfWheelVel, 
                    ref float pfWheelAccn, ref int plWheelDirSense, ref float pfPresetPos1, ref float pfPresetPos2, 
                    ref int plDispBrightness)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetKCubePanelParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetKCubePanelParams(lChanID, ref plWheelMode, ref pfWheelVel, ref pfWheelAccn, ref plWheelDirSense, ref pfPresetPos1, ref pfPresetPos2, ref plDispBrightness);
            return pRetVal;
        }
        
        /// <summary>
        /// Four ints follow the channel id.
        /// </summary>
        public virtual int SetKCubeTriggerParams(int lChanID, int lTrig1Mode, int lTrig1Polarity, int lTrig2Mode, 
                    int lTrig2Polarity)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetKCubeTriggerParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetKCubeTriggerParams(lChanID, lTrig1Mode, lTrig1Polarity, lTrig2Mode, lTrig2Polarity);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetKCubeTriggerParams.
        /// </summary>
        public virtual int GetKCubeTriggerParams(int lChanID, ref int plTrig1Mode, ref int plTrig1Polarity, 
                    ref int plTrig2Mode, ref int plTrig2Polarity)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetKCubeTriggerParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetKCubeTriggerParams(lChanID, ref plTrig1Mode, ref plTrig1Polarity, ref plTrig2Mode, ref plTrig2Polarity);
            return pRetVal;
        }
        
        /// <summary>
        /// Eight values mixing floats and ints are forwarded in declared order.
        /// </summary>
        public virtual int SetKCubePosTriggerParams(int lChanID, float fStartPosFwd, float fPosIntervalFwd, 
                    int lNumPulsesFwd, float fStartPosRev, float fPosIntervalRev, int lNumPulsesRev, float fPulseWidth, 
                    int lNumCycles)
        {
            // The null check here works like the one in every wrapper above.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetKCubePosTriggerParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.SetKCubePosTriggerParams(lChanID, fStartPosFwd, fPosIntervalFwd, lNumPulsesFwd, fStartPosRev, fPosIntervalRev, lNumPulsesRev, fPulseWidth, lNumCycles);
            return pRetVal;
        }
        
        /// <summary>
        /// Ref counterpart of SetKCubePosTriggerParams, filling the caller's eight variables.
        /// </summary>
        public virtual int GetKCubePosTriggerParams(int lChanID, ref float pfStartPosFwd, ref float pfPosIntervalFwd, 
                    ref int plNumPulsesFwd, ref float pfStartPosRev, ref float pfPosIntervalRev, 
                    ref int plNumPulsesRev, ref float pfPulseWidth, ref int plNumCycles)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetKCubePosTriggerParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = this.ocx.GetKCubePosTriggerParams(lChanID, ref pfStartPosFwd, ref pfPosIntervalFwd, ref plNumPulsesFwd, ref pfStartPosRev, ref pfPosIntervalRev, ref plNumPulsesRev, ref pfPulseWidth, ref plNumCycles);
            return pRetVal;
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. The multicaster built here receives this control,
        /// and the cookie links it to ocx's _DMG17MotorEvents connection point. If either step
        /// throws, the exception is dropped, and no error reaches the caller.
        /// </summary>
        protected override void CreateSink()
        {
            // Create the sink and connect it to the ActiveX control.
            try
            {
                // Create the Listener (Event Multicaster) aggregation,
                // pass self to allow the listener (event multicaster) to call
                // back to us.
                this.eventMulticaster = new AxMG17MotorEventMulticaster(this);
                // Start Listening...
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MG17MotorLib._DMG17MotorEvents));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this to unhook events established by CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            // Detach sink
            try
            {
                // If CreateSink never produced a cookie, it is null here, and the resulting
                // exception is absorbed by the empty catch.
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the COM object exists, to obtain the typed interface that the
        /// wrappers use.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // Attach to the ActiveX control's interfaces.
            try
            {
                // GetOcx returns the underlying COM object. The cast throws if that object does
                // not implement _DMG17Motor, and the catch then leaves ocx null.
                this.ocx = ((MG17MotorLib._DMG17Motor)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
        
        // --------------------------------------
        // Listener (Event MulticASTER) FOR _DMG17MotorEvents
        // --------------------------------------
        internal void RaiseOnMoveComplete(object sender, _DMG17MotorEvents_MoveCompleteEvent e)
        {
            // With no subscriber, the field is null and the event is dropped. Sender and e pass to
            // the handlers unchanged.
            if ((_DMG17MotorEvents_MoveCompleteEvent != null))
            {
                // Handlers run synchronously on the thread that called this method, in
                // subscription order. An exception from one handler stops the rest and propagates
                // to the caller.
                _DMG17MotorEvents_MoveCompleteEvent(sender, e);
            }
        }
        
        internal void RaiseOnHomeComplete(object sender, _DMG17MotorEvents_HomeCompleteEvent e)
        {
            // A null list means HomeComplete has no subscribers, so nothing is invoked.
            if ((_DMG17MotorEvents_HomeCompleteEvent != null))
            {
                // Invokes the combined HomeComplete list with the arguments received.
                _DMG17MotorEvents_HomeCompleteEvent(sender, e);
            }
        }
        
        internal void RaiseOnMoveStopped(object sender, _DMG17MotorEvents_MoveStoppedEvent e)
        {
            // Skips the call while no MoveStopped handler is attached.
            if ((_DMG17MotorEvents_MoveStoppedEvent != null))
            {
                // The whole MoveStopped list runs as one delegate call.
                _DMG17MotorEvents_MoveStoppedEvent(sender, e);
            }
        }
        
        internal void RaiseOnHWResponse(object sender, _DMG17MotorEvents_HWResponseEvent e)
        {
            // Null check before invoking the HWResponse list.
            if ((_DMG17MotorEvents_HWResponseEvent != null))
            {
                // Passes sender and the HWResponse event object straight through.
                _DMG17MotorEvents_HWResponseEvent(sender, e);
            }
        }
        
        internal void RaiseOnSettingsChanged(object sender, _DMG17MotorEvents_SettingsChangedEvent e)
        {
            // Skips the call while no SettingsChanged handler is attached.
            if ((_DMG17MotorEvents_SettingsChangedEvent != null))
            {
                // Handlers run in the order they were added.
                _DMG17MotorEvents_SettingsChangedEvent(sender, e);
            }
        }
        
        internal void RaiseOnEncCalibComplete(object sender, _DMG17MotorEvents_EncCalibCompleteEvent e)
        {
            // Null check for the EncCalibComplete list.
            if ((_DMG17MotorEvents_EncCalibCompleteEvent != null))
            {
                // Invokes the EncCalibComplete handlers synchronously.
                _DMG17MotorEvents_EncCalibCompleteEvent(sender, e);
            }
        }
        
        internal void RaiseOnPositionClick(object sender, _DMG17MotorEvents_PositionClickEvent e)
        {
            // Skips the call while no PositionClick handler is attached.
            if ((_DMG17MotorEvents_PositionClickEvent != null))
            {
                // Invokes the PositionClick list with the received arguments.
                _DMG17MotorEvents_PositionClickEvent(sender, e);
            }
        }
        
        internal void RaiseOnPositionDblClick(object sender, _DMG17MotorEvents_PositionDblClickEvent e)
        {
            // Null check for the PositionDblClick list.
            if ((_DMG17MotorEvents_PositionDblClickEvent != null))
            {
                // Invokes the PositionDblClick handlers, separately from PositionClick.
                _DMG17MotorEvents_PositionDblClickEvent(sender, e);
            }
        }
        
        internal void RaiseOnHWPoweredDown(object sender, _DMG17MotorEvents_HWPoweredDownEvent e)
        {
            // Skips the call while no HWPoweredDown handler is attached.
            if ((_DMG17MotorEvents_HWPoweredDownEvent != null))
            {
                // Invokes the HWPoweredDown list with the arguments received.
                _DMG17MotorEvents_HWPoweredDownEvent(sender, e);
            }
        }
    }
}
