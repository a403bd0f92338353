/*
 * Hosts a COM graph control inside a Windows Forms AxHost, so a form can reach its Plots and Axes
 * objects, call AboutBox and ControlImageEx, and subscribe to its events as ordinary .NET events.
 * On the COM path, AxHost creates the control and AttachInterfaces stores its _DCWGraph3D
 * interface in ocx. CreateSink then connects a listener object whose callbacks reach the internal
 * RaiseOn methods, and those invoke whatever handlers the public events have collected. When the
 * Mono runtime is detected, the constructor fills ocx itself with a CW3DGraph.Graph3D object and
 * CreateHandle skips window creation. Plots, Axes, AboutBox and ControlImageEx each throw
 * InvalidActiveXStateException while ocx is still null.
 */
namespace AxCW3DGraphLib
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///Represents a Windows ActiveX control.
    ///An ActiveX control is a reusable component that can be embedded on Windows forms.
    ///</summary>
    [AxHost.ClsidAttribute("{2afa9f10-0b6a-11d2-a250-00a024d8324d}")]
    [DesignTimeVisibleAttribute(true)]
    [DefaultEventAttribute("ClickEvent")]
    public class AxCWGraph3D : AxHost
    {
        
        /// <summary>
        /// Interface of the hosted control that the forwarding members call. It is null until
        /// AttachInterfaces succeeds, or is set in the constructor under Mono. Each forwarding
        /// member tests it for null and throws InvalidActiveXStateException instead of
        /// dereferencing it.
        /// </summary>
        private CW3DGraphLib._DCWGraph3D ocx;
        
        /// <summary>
        /// Listener built by CreateEventMulticaster and handed to the connection point in
        /// CreateSink; the control's event callbacks arrive on this object.
        /// </summary>
        private CW3DGraphLib._DCWGraph3DEvents eventMulticaster;
        
        /// <summary>
        /// Connection to the control's _DCWGraph3DEvents connection point, disconnected again in
        /// DetachSink. It stays null if CreateSink failed before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Handler list behind ClickEvent; null means no subscribers. Each event below has a field
        /// like this, changed only by the compare-exchange loops in its accessors and read by its
        /// RaiseOn method.
        /// </summary>
        private System.EventHandler _DCWGraph3DEvents_ClickEvent;

        /// <summary>
        /// Handler list behind DblClick, read by RaiseOnDblClick.
        /// </summary>
        private System.EventHandler _DCWGraph3DEvents_DblClickEvent;

        /// <summary>
        /// Handler list behind MouseMoveEvent; its delegate type takes a
        /// _DCWGraph3DEvents_MouseMoveEvent argument object.
        /// </summary>
        private _DCWGraph3DEvents_MouseMoveEventHandler _DCWGraph3DEvents_MouseMoveEvent;

        /// <summary>
        /// Handler list behind MouseUpEvent, read by RaiseOnMouseUpEvent.
        /// </summary>
        private _DCWGraph3DEvents_MouseUpEventHandler _DCWGraph3DEvents_MouseUpEvent;

        /// <summary>
        /// Handler list behind MouseDownEvent, read by RaiseOnMouseDownEvent.
        /// </summary>
        private _DCWGraph3DEvents_MouseDownEventHandler _DCWGraph3DEvents_MouseDownEvent;

        /// <summary>
        /// Handler lists for the three key events follow, each with its own argument type.
        /// </summary>
        private _DCWGraph3DEvents_KeyDownEventHandler _DCWGraph3DEvents_KeyDownEvent;

        private _DCWGraph3DEvents_KeyPressEventHandler _DCWGraph3DEvents_KeyPressEvent;

        private _DCWGraph3DEvents_KeyUpEventHandler _DCWGraph3DEvents_KeyUpEvent;

        /// <summary>
        /// Handler lists for the plot and plot-area mouse events follow, one field per event.
        /// </summary>
        private _DCWGraph3DEvents_PlotMouseDownEventHandler _DCWGraph3DEvents_PlotMouseDownEvent;

        private _DCWGraph3DEvents_PlotMouseMoveEventHandler _DCWGraph3DEvents_PlotMouseMoveEvent;

        private _DCWGraph3DEvents_PlotMouseUpEventHandler _DCWGraph3DEvents_PlotMouseUpEvent;

        private _DCWGraph3DEvents_PlotAreaMouseDownEventHandler _DCWGraph3DEvents_PlotAreaMouseDownEvent;

        private _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler _DCWGraph3DEvents_PlotAreaMouseMoveEvent;

        private _DCWGraph3DEvents_PlotAreaMouseUpEventHandler _DCWGraph3DEvents_PlotAreaMouseUpEvent;

        /// <summary>
        /// Handler lists for Zoom, Pan, Rotate and CursorChange follow.
        /// </summary>
        private _DCWGraph3DEvents_ZoomEventHandler _DCWGraph3DEvents_ZoomEvent;

        private _DCWGraph3DEvents_PanEventHandler _DCWGraph3DEvents_PanEvent;

        private _DCWGraph3DEvents_RotateEventHandler _DCWGraph3DEvents_RotateEvent;

        private _DCWGraph3DEvents_CursorChangeEventHandler _DCWGraph3DEvents_CursorChangeEvent;

        /// <summary>
        /// Handler list behind ReadyStateChange; like Click and DblClick, it uses the plain
        /// EventHandler signature.
        /// </summary>
        private System.EventHandler _DCWGraph3DEvents_ReadyStateChangeEvent;

        /// <summary>
        /// Uses the same class id as the ClsidAttribute on the class, and AxHost uses it to create
        /// the COM object.
        /// </summary>
        public AxCWGraph3D(
                )
            : 
                this("2afa9f10-0b6a-11d2-a250-00a024d8324d")
        {
        }

        /// <summary>For a control of another class id with the same interface (AxCWGraph3D2).</summary>
        protected AxCWGraph3D(string clsid)
            : 
                base(clsid)
        {
            // Routes AxHost's about-box request to AboutBox below. Under Mono, ocx is then
            // assigned here before any handle exists, so the forwarding members find it non-null
            // from the start; the Graph3D object receives this control.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
            // Mono has no COM, so its AxHost never creates the control: a stand-in serves instead.
            if (NoCom) this.ocx = new CW3DGraph.Graph3D(this);
        }

        /// <summary>
        /// Type.GetType returns the Mono.Runtime type only when running on Mono and returns null
        /// elsewhere, so this is true just under Mono. As a static initializer, it is evaluated
        /// before any instance constructor reads it.
        /// </summary>
        private static readonly bool NoCom = Type.GetType("Mono.Runtime") != null;

        // Mono's AxHost.CreateHandle throws (no COM); over the stand-in the control has no window.
        protected override void CreateHandle()
        {
            // Off Mono, the normal AxHost path creates the window and the COM control. Under Mono
            // no handle is created, so code here must not rely on Handle existing.
            if (!NoCom) base.CreateHandle();
        }
        
        /// <summary>
        /// Hidden from the property grid and left out of designer serialization, so a form's
        /// generated code never tries to persist this object reference.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual CW3DGraphLib.CWPlots3D Plots
        {
            // Returns whatever ocx.Plots returns; nothing is cached, so each read goes to the
            // control.
            get
            {
                // Null before AttachInterfaces or after a failed cast there. The exception names
                // the property and marks the access as a property get.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Plots", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The returned collection belongs to the control; this wrapper keeps no reference
                // to it.
                return this.ocx.Plots;
            }
        }
        
        /// <summary>
        /// Same designer treatment as Plots, for the same reason.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual CW3DGraphLib.CWAxes3D Axes
        {
            // Each read forwards to ocx.Axes, with no caching.
            get
            {
                // The same null guard as Plots, reported under the name Axes.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Axes", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The object comes straight from the control's interface.
                return this.ocx.Axes;
            }
        }
        
        // --------------------------------------
        // ActiveX Event Handlers
        // --------------------------------------
        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->Click event.
        ///</summary>
        public event System.EventHandler ClickEvent
        {
            // Lock-free add. It reads the current list, builds a combined delegate, and publishes
            // it only if the field still holds what was read; otherwise another thread changed the
            // field and the loop retries. The Event suffix keeps this event apart from the Click
            // event AxHost inherits from Control.
            add
            {
                System.EventHandler eh;
                System.EventHandler eh2;
                // The casts to object in the loop test make it a reference comparison, not
                // delegate value equality. A different list holding the same handlers still forces
                // a retry.
                do
                {
                    // Delegates are immutable, so the snapshot in eh cannot change under the loop;
                    // only the field can.
                    eh = _DCWGraph3DEvents_ClickEvent;
                    // Example: with A and B stored and value C, eh2 is a new A+B+C list. With the
                    // field null, Delegate.Combine returns C itself, so the first subscriber needs
                    // no special case.
                    eh2 = (System.EventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_ClickEvent, eh2, eh) != (object)eh);
            }
            // Same retry loop, using Delegate.Remove. A value that was never added leaves the list
            // unchanged, and removing the only handler stores null.
            remove
            {
                System.EventHandler eh;
                System.EventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_ClickEvent;
                    // Example: stored A+B+A minus A gives A+B, because Delegate.Remove drops only
                    // the last occurrence.
                    eh2 = (System.EventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_ClickEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->DblClick event.
        ///</summary>
        public event System.EventHandler DblClick
        {
            // Same compare-exchange add as ClickEvent, applied to the DblClick field.
            add
            {
                System.EventHandler eh;
                System.EventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_DblClickEvent;
                    eh2 = (System.EventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_DblClickEvent, eh2, eh) != (object)eh);
            }
            // Same compare-exchange remove as ClickEvent; an unknown handler leaves the list as it
            // was.
            remove
            {
                System.EventHandler eh;
                System.EventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_DblClickEvent;
                    eh2 = (System.EventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_DblClickEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->MouseMove event.
        ///</summary>
        public event _DCWGraph3DEvents_MouseMoveEventHandler MouseMoveEvent
        {
            // The Event suffix on this event, on MouseUpEvent and MouseDownEvent, and on the three
            // key events keeps them apart from the MouseMove, MouseUp, MouseDown, KeyDown,
            // KeyPress and KeyUp events inherited from Control. The add itself is the usual retry
            // loop.
            add
            {
                _DCWGraph3DEvents_MouseMoveEventHandler eh;
                _DCWGraph3DEvents_MouseMoveEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_MouseMoveEvent;
                    eh2 = (_DCWGraph3DEvents_MouseMoveEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_MouseMoveEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for MouseMoveEvent.
            remove
            {
                _DCWGraph3DEvents_MouseMoveEventHandler eh;
                _DCWGraph3DEvents_MouseMoveEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_MouseMoveEvent;
                    eh2 = (_DCWGraph3DEvents_MouseMoveEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_MouseMoveEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->MouseUp event.
        ///</summary>
        public event _DCWGraph3DEvents_MouseUpEventHandler MouseUpEvent
        {
            // Retry-loop add for MouseUpEvent.
            add
            {
                _DCWGraph3DEvents_MouseUpEventHandler eh;
                _DCWGraph3DEvents_MouseUpEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_MouseUpEvent;
                    eh2 = (_DCWGraph3DEvents_MouseUpEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_MouseUpEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for MouseUpEvent.
            remove
            {
                _DCWGraph3DEvents_MouseUpEventHandler eh;
                _DCWGraph3DEvents_MouseUpEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_MouseUpEvent;
                    eh2 = (_DCWGraph3DEvents_MouseUpEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_MouseUpEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->MouseDown event.
        ///</summary>
        public event _DCWGraph3DEvents_MouseDownEventHandler MouseDownEvent
        {
            // Retry-loop add for MouseDownEvent.
            add
            {
                _DCWGraph3DEvents_MouseDownEventHandler eh;
                _DCWGraph3DEvents_MouseDownEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_MouseDownEvent;
                    eh2 = (_DCWGraph3DEvents_MouseDownEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_MouseDownEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for MouseDownEvent.
            remove
            {
                _DCWGraph3DEvents_MouseDownEventHandler eh;
                _DCWGraph3DEvents_MouseDownEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_MouseDownEvent;
                    eh2 = (_DCWGraph3DEvents_MouseDownEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_MouseDownEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->KeyDown event.
        ///</summary>
        public event _DCWGraph3DEvents_KeyDownEventHandler KeyDownEvent
        {
            // Retry-loop add for KeyDownEvent.
            add
            {
                _DCWGraph3DEvents_KeyDownEventHandler eh;
                _DCWGraph3DEvents_KeyDownEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_KeyDownEvent;
                    eh2 = (_DCWGraph3DEvents_KeyDownEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_KeyDownEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for KeyDownEvent.
            remove
            {
                _DCWGraph3DEvents_KeyDownEventHandler eh;
                _DCWGraph3DEvents_KeyDownEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_KeyDownEvent;
                    eh2 = (_DCWGraph3DEvents_KeyDownEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_KeyDownEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->KeyPress event.
        ///</summary>
        public event _DCWGraph3DEvents_KeyPressEventHandler KeyPressEvent
        {
            // Retry-loop add for KeyPressEvent.
            add
            {
                _DCWGraph3DEvents_KeyPressEventHandler eh;
                _DCWGraph3DEvents_KeyPressEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_KeyPressEvent;
                    eh2 = (_DCWGraph3DEvents_KeyPressEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_KeyPressEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for KeyPressEvent.
            remove
            {
                _DCWGraph3DEvents_KeyPressEventHandler eh;
                _DCWGraph3DEvents_KeyPressEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_KeyPressEvent;
                    eh2 = (_DCWGraph3DEvents_KeyPressEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_KeyPressEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->KeyUp event.
        ///</summary>
        public event _DCWGraph3DEvents_KeyUpEventHandler KeyUpEvent
        {
            // Retry-loop add for KeyUpEvent.
            add
            {
                _DCWGraph3DEvents_KeyUpEventHandler eh;
                _DCWGraph3DEvents_KeyUpEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_KeyUpEvent;
                    eh2 = (_DCWGraph3DEvents_KeyUpEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_KeyUpEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for KeyUpEvent.
            remove
            {
                _DCWGraph3DEvents_KeyUpEventHandler eh;
                _DCWGraph3DEvents_KeyUpEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_KeyUpEvent;
                    eh2 = (_DCWGraph3DEvents_KeyUpEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_KeyUpEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->PlotMouseDown event.
        ///</summary>
        public event _DCWGraph3DEvents_PlotMouseDownEventHandler PlotMouseDown
        {
            // The plot, plot-area, Zoom, Pan, Rotate and CursorChange events have no same-named
            // Control member and keep plain names. Their accessors repeat the same
            // compare-exchange pattern.
            add
            {
                _DCWGraph3DEvents_PlotMouseDownEventHandler eh;
                _DCWGraph3DEvents_PlotMouseDownEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotMouseDownEvent;
                    eh2 = (_DCWGraph3DEvents_PlotMouseDownEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotMouseDownEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for PlotMouseDown.
            remove
            {
                _DCWGraph3DEvents_PlotMouseDownEventHandler eh;
                _DCWGraph3DEvents_PlotMouseDownEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotMouseDownEvent;
                    eh2 = (_DCWGraph3DEvents_PlotMouseDownEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotMouseDownEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->PlotMouseMove event.
        ///</summary>
        public event _DCWGraph3DEvents_PlotMouseMoveEventHandler PlotMouseMove
        {
            // Retry-loop add for PlotMouseMove.
            add
            {
                _DCWGraph3DEvents_PlotMouseMoveEventHandler eh;
                _DCWGraph3DEvents_PlotMouseMoveEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotMouseMoveEvent;
                    eh2 = (_DCWGraph3DEvents_PlotMouseMoveEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotMouseMoveEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for PlotMouseMove.
            remove
            {
                _DCWGraph3DEvents_PlotMouseMoveEventHandler eh;
                _DCWGraph3DEvents_PlotMouseMoveEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotMouseMoveEvent;
                    eh2 = (_DCWGraph3DEvents_PlotMouseMoveEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotMouseMoveEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->PlotMouseUp event.
        ///</summary>
        public event _DCWGraph3DEvents_PlotMouseUpEventHandler PlotMouseUp
        {
            // Retry-loop add for PlotMouseUp.
            add
            {
                _DCWGraph3DEvents_PlotMouseUpEventHandler eh;
                _DCWGraph3DEvents_PlotMouseUpEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotMouseUpEvent;
                    eh2 = (_DCWGraph3DEvents_PlotMouseUpEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotMouseUpEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for PlotMouseUp.
            remove
            {
                _DCWGraph3DEvents_PlotMouseUpEventHandler eh;
                _DCWGraph3DEvents_PlotMouseUpEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotMouseUpEvent;
                    eh2 = (_DCWGraph3DEvents_PlotMouseUpEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotMouseUpEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->PlotAreaMouseDown event.
        ///</summary>
        public event _DCWGraph3DEvents_PlotAreaMouseDownEventHandler PlotAreaMouseDown
        {
            // Retry-loop add for PlotAreaMouseDown, kept in a field separate from the
            // PlotMouseDown list.
            add
            {
                _DCWGraph3DEvents_PlotAreaMouseDownEventHandler eh;
                _DCWGraph3DEvents_PlotAreaMouseDownEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotAreaMouseDownEvent;
                    eh2 = (_DCWGraph3DEvents_PlotAreaMouseDownEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotAreaMouseDownEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for PlotAreaMouseDown.
            remove
            {
                _DCWGraph3DEvents_PlotAreaMouseDownEventHandler eh;
                _DCWGraph3DEvents_PlotAreaMouseDownEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotAreaMouseDownEvent;
                    eh2 = (_DCWGraph3DEvents_PlotAreaMouseDownEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotAreaMouseDownEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->PlotAreaMouseMove event.
        ///</summary>
        public event _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler PlotAreaMouseMove
        {
            // Retry-loop add for PlotAreaMouseMove.
            add
            {
                _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler eh;
                _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotAreaMouseMoveEvent;
                    eh2 = (_DCWGraph3DEvents_PlotAreaMouseMoveEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotAreaMouseMoveEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for PlotAreaMouseMove.
            remove
            {
                _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler eh;
                _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotAreaMouseMoveEvent;
                    eh2 = (_DCWGraph3DEvents_PlotAreaMouseMoveEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotAreaMouseMoveEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->PlotAreaMouseUp event.
        ///</summary>
        public event _DCWGraph3DEvents_PlotAreaMouseUpEventHandler PlotAreaMouseUp
        {
            // Retry-loop add for PlotAreaMouseUp.
            add
            {
                _DCWGraph3DEvents_PlotAreaMouseUpEventHandler eh;
                _DCWGraph3DEvents_PlotAreaMouseUpEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotAreaMouseUpEvent;
                    eh2 = (_DCWGraph3DEvents_PlotAreaMouseUpEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotAreaMouseUpEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for PlotAreaMouseUp.
            remove
            {
                _DCWGraph3DEvents_PlotAreaMouseUpEventHandler eh;
                _DCWGraph3DEvents_PlotAreaMouseUpEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PlotAreaMouseUpEvent;
                    eh2 = (_DCWGraph3DEvents_PlotAreaMouseUpEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PlotAreaMouseUpEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->Zoom event.
        ///</summary>
        public event _DCWGraph3DEvents_ZoomEventHandler Zoom
        {
            // Retry-loop add for Zoom.
            add
            {
                _DCWGraph3DEvents_ZoomEventHandler eh;
                _DCWGraph3DEvents_ZoomEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_ZoomEvent;
                    eh2 = (_DCWGraph3DEvents_ZoomEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_ZoomEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for Zoom.
            remove
            {
                _DCWGraph3DEvents_ZoomEventHandler eh;
                _DCWGraph3DEvents_ZoomEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_ZoomEvent;
                    eh2 = (_DCWGraph3DEvents_ZoomEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_ZoomEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->Pan event.
        ///</summary>
        public event _DCWGraph3DEvents_PanEventHandler Pan
        {
            // Retry-loop add for Pan.
            add
            {
                _DCWGraph3DEvents_PanEventHandler eh;
                _DCWGraph3DEvents_PanEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PanEvent;
                    eh2 = (_DCWGraph3DEvents_PanEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PanEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for Pan.
            remove
            {
                _DCWGraph3DEvents_PanEventHandler eh;
                _DCWGraph3DEvents_PanEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_PanEvent;
                    eh2 = (_DCWGraph3DEvents_PanEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_PanEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->Rotate event.
        ///</summary>
        public event _DCWGraph3DEvents_RotateEventHandler Rotate
        {
            // Retry-loop add for Rotate.
            add
            {
                _DCWGraph3DEvents_RotateEventHandler eh;
                _DCWGraph3DEvents_RotateEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_RotateEvent;
                    eh2 = (_DCWGraph3DEvents_RotateEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_RotateEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for Rotate.
            remove
            {
                _DCWGraph3DEvents_RotateEventHandler eh;
                _DCWGraph3DEvents_RotateEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_RotateEvent;
                    eh2 = (_DCWGraph3DEvents_RotateEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_RotateEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->CursorChange event.
        ///</summary>
        public event _DCWGraph3DEvents_CursorChangeEventHandler CursorChange
        {
            // Retry-loop add for CursorChange.
            add
            {
                _DCWGraph3DEvents_CursorChangeEventHandler eh;
                _DCWGraph3DEvents_CursorChangeEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_CursorChangeEvent;
                    eh2 = (_DCWGraph3DEvents_CursorChangeEventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_CursorChangeEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for CursorChange.
            remove
            {
                _DCWGraph3DEvents_CursorChangeEventHandler eh;
                _DCWGraph3DEvents_CursorChangeEventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_CursorChangeEvent;
                    eh2 = (_DCWGraph3DEvents_CursorChangeEventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_CursorChangeEvent, eh2, eh) != (object)eh);
            }
        }

        /// <summary>
        ///Occurs when the code on server side invokes the CWGraph3D->ReadyStateChange event.
        ///</summary>
        public event System.EventHandler ReadyStateChange
        {
            // Retry-loop add for ReadyStateChange, using the plain EventHandler type.
            add
            {
                System.EventHandler eh;
                System.EventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_ReadyStateChangeEvent;
                    eh2 = (System.EventHandler)System.Delegate.Combine(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_ReadyStateChangeEvent, eh2, eh) != (object)eh);
            }
            // Retry-loop remove for ReadyStateChange.
            remove
            {
                System.EventHandler eh;
                System.EventHandler eh2;
                do
                {
                    eh = _DCWGraph3DEvents_ReadyStateChangeEvent;
                    eh2 = (System.EventHandler)System.Delegate.Remove(eh, value);
                } while ((object)System.Threading.Interlocked.CompareExchange(ref _DCWGraph3DEvents_ReadyStateChangeEvent, eh2, eh) != (object)eh);
            }
        }
        
        /// <summary>
        /// Also the target of the about-box delegate registered in the constructor, so that request
        /// goes through the same null check.
        /// </summary>
        public virtual void AboutBox()
        {
            // With ocx still null, this throws InvalidActiveXStateException marked as a method
            // invocation instead of a NullReferenceException.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The dialog itself is shown by the control.
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// The control's picture, rendered at the given resolution, as a System.Drawing image.
        /// </summary>
        public virtual System.Drawing.Image ControlImageEx(int dpiX, int dpiY)
        {
            // Same null guard as the other forwarding members, reported under the name
            // ControlImageEx.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlImageEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // dpiX and dpiY pass to the control unchanged, and the result comes back as an stdole
            // picture.
            stdole.StdPicture pRetVal = this.ocx.ControlImageEx(dpiX, dpiY);
            // A CW3DGraph.Picture already holds a System.Drawing image, so its Image is returned
            // as is. Any other picture goes through AxHost's GetPictureFromIPicture conversion.
            return pRetVal is CW3DGraph.Picture picture ? picture.Image : GetPictureFromIPicture(pRetVal);
        }
        
        /// <summary>
        /// AxHost calls this to hook up events. The connection point is looked up on ocx, so ocx
        /// must already be set. Any exception, from the factory or from the connection, is
        /// discarded; cookie then stays unassigned and no control event reaches the RaiseOn
        /// methods.
        /// </summary>
        protected override void CreateSink()
        {
            // Create the sink and connect it to the ActiveX control.
            try
            {
                // Create the Listener (Event Multicaster) aggregation,
                // pass self to allow the listener (event multicaster) to call
                // back to us.
                this.eventMulticaster = this.CreateEventMulticaster();
                // Start Listening...
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(CW3DGraphLib._DCWGraph3DEvents));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>The listener that raises this control's events.</summary>
        protected virtual CW3DGraphLib._DCWGraph3DEvents CreateEventMulticaster()
        {
            // Virtual, so a wrapper built through the protected constructor can supply its own
            // listener. This listener receives the control so it can call the internal RaiseOn
            // methods.
            return new AxCWGraph3DEventMulticaster(this);
        }
        
        /// <summary>
        /// Undoes CreateSink. If cookie was never assigned, the call on null throws, and that
        /// exception is swallowed along with any other, so detaching does not throw out of this
        /// method.
        /// </summary>
        protected override void DetachSink()
        {
            // Detach sink
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// AttachInterfaces runs on the COM path.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // Attach to the ActiveX control's interfaces.
            try
            {
                // GetOcx returns the created COM object, and the cast queries it for _DCWGraph3D.
                // If the cast throws, the exception is dropped and ocx keeps its previous value,
                // so the forwarding members keep throwing when that value was null.
                this.ocx = ((CW3DGraphLib._DCWGraph3D)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
        
        // --------------------------------------
        // Listener (Event MulticASTER) FOR _DCWGraph3DEvents
        // --------------------------------------
        internal void RaiseOnClickEvent(object sender, System.EventArgs e)
        {
            // Called from the listener when the control fires Click. With no subscribers the field
            // is null and nothing happens; sender and arguments pass through unchanged.
            if ((_DCWGraph3DEvents_ClickEvent != null))
            {
                _DCWGraph3DEvents_ClickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes the DblClick handlers, if any, with the listener's sender and arguments.
        /// </summary>
        internal void RaiseOnDblClick(object sender, System.EventArgs e)
        {
            if ((_DCWGraph3DEvents_DblClickEvent != null))
            {
                _DCWGraph3DEvents_DblClickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards a mouse-move notification to MouseMoveEvent handlers; with none subscribed it
        /// is a no-op.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, _DCWGraph3DEvents_MouseMoveEvent e)
        {
            if ((_DCWGraph3DEvents_MouseMoveEvent != null))
            {
                _DCWGraph3DEvents_MouseMoveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards a mouse-up notification to MouseUpEvent handlers.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, _DCWGraph3DEvents_MouseUpEvent e)
        {
            if ((_DCWGraph3DEvents_MouseUpEvent != null))
            {
                _DCWGraph3DEvents_MouseUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards a mouse-down notification to MouseDownEvent handlers.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, _DCWGraph3DEvents_MouseDownEvent e)
        {
            if ((_DCWGraph3DEvents_MouseDownEvent != null))
            {
                _DCWGraph3DEvents_MouseDownEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards a key-down notification to KeyDownEvent handlers.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, _DCWGraph3DEvents_KeyDownEvent e)
        {
            if ((_DCWGraph3DEvents_KeyDownEvent != null))
            {
                _DCWGraph3DEvents_KeyDownEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards a key-press notification to KeyPressEvent handlers.
        /// </summary>
        internal void RaiseOnKeyPressEvent(object sender, _DCWGraph3DEvents_KeyPressEvent e)
        {
            if ((_DCWGraph3DEvents_KeyPressEvent != null))
            {
                _DCWGraph3DEvents_KeyPressEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards a key-up notification to KeyUpEvent handlers.
        /// </summary>
        internal void RaiseOnKeyUpEvent(object sender, _DCWGraph3DEvents_KeyUpEvent e)
        {
            if ((_DCWGraph3DEvents_KeyUpEvent != null))
            {
                _DCWGraph3DEvents_KeyUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to PlotMouseDown handlers; handlers run in the order they were added.
        /// </summary>
        internal void RaiseOnPlotMouseDown(object sender, _DCWGraph3DEvents_PlotMouseDownEvent e)
        {
            if ((_DCWGraph3DEvents_PlotMouseDownEvent != null))
            {
                _DCWGraph3DEvents_PlotMouseDownEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to PlotMouseMove handlers.
        /// </summary>
        internal void RaiseOnPlotMouseMove(object sender, _DCWGraph3DEvents_PlotMouseMoveEvent e)
        {
            if ((_DCWGraph3DEvents_PlotMouseMoveEvent != null))
            {
                _DCWGraph3DEvents_PlotMouseMoveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to PlotMouseUp handlers.
        /// </summary>
        internal void RaiseOnPlotMouseUp(object sender, _DCWGraph3DEvents_PlotMouseUpEvent e)
        {
            if ((_DCWGraph3DEvents_PlotMouseUpEvent != null))
            {
                _DCWGraph3DEvents_PlotMouseUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to PlotAreaMouseDown handlers, a list separate from PlotMouseDown.
        /// </summary>
        internal void RaiseOnPlotAreaMouseDown(object sender, _DCWGraph3DEvents_PlotAreaMouseDownEvent e)
        {
            if ((_DCWGraph3DEvents_PlotAreaMouseDownEvent != null))
            {
                _DCWGraph3DEvents_PlotAreaMouseDownEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to PlotAreaMouseMove handlers.
        /// </summary>
        internal void RaiseOnPlotAreaMouseMove(object sender, _DCWGraph3DEvents_PlotAreaMouseMoveEvent e)
        {
            if ((_DCWGraph3DEvents_PlotAreaMouseMoveEvent != null))
            {
                _DCWGraph3DEvents_PlotAreaMouseMoveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to PlotAreaMouseUp handlers.
        /// </summary>
        internal void RaiseOnPlotAreaMouseUp(object sender, _DCWGraph3DEvents_PlotAreaMouseUpEvent e)
        {
            if ((_DCWGraph3DEvents_PlotAreaMouseUpEvent != null))
            {
                _DCWGraph3DEvents_PlotAreaMouseUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to Zoom handlers.
        /// </summary>
        internal void RaiseOnZoom(object sender, _DCWGraph3DEvents_ZoomEvent e)
        {
            if ((_DCWGraph3DEvents_ZoomEvent != null))
            {
                _DCWGraph3DEvents_ZoomEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to Pan handlers.
        /// </summary>
        internal void RaiseOnPan(object sender, _DCWGraph3DEvents_PanEvent e)
        {
            if ((_DCWGraph3DEvents_PanEvent != null))
            {
                _DCWGraph3DEvents_PanEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to Rotate handlers.
        /// </summary>
        internal void RaiseOnRotate(object sender, _DCWGraph3DEvents_RotateEvent e)
        {
            if ((_DCWGraph3DEvents_RotateEvent != null))
            {
                _DCWGraph3DEvents_RotateEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to CursorChange handlers.
        /// </summary>
        internal void RaiseOnCursorChange(object sender, _DCWGraph3DEvents_CursorChangeEvent e)
        {
            if ((_DCWGraph3DEvents_CursorChangeEvent != null))
            {
                _DCWGraph3DEvents_CursorChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to ReadyStateChange handlers; the arguments are a plain EventArgs.
        /// </summary>
        internal void RaiseOnReadyStateChange(object sender, System.EventArgs e)
        {
            if ((_DCWGraph3DEvents_ReadyStateChangeEvent != null))
            {
                _DCWGraph3DEvents_ReadyStateChangeEvent(sender, e);
            }
        }
    }
    
    // --------------------------------------
    // Delegates.
    // --------------------------------------
    public delegate void _DCWGraph3DEvents_MouseMoveEventHandler(object sender, _DCWGraph3DEvents_MouseMoveEvent e);

    /// <summary>
    /// Handler signature for MouseUpEvent; the argument is a _DCWGraph3DEvents_MouseUpEvent object.
    /// </summary>
    public delegate void _DCWGraph3DEvents_MouseUpEventHandler(object sender, _DCWGraph3DEvents_MouseUpEvent e);

    /// <summary>
    /// Handler signature for MouseDownEvent, with its own argument class.
    /// </summary>
    public delegate void _DCWGraph3DEvents_MouseDownEventHandler(object sender, _DCWGraph3DEvents_MouseDownEvent e);

    /// <summary>
    /// Handler signature for KeyDownEvent.
    /// </summary>
    public delegate void _DCWGraph3DEvents_KeyDownEventHandler(object sender, _DCWGraph3DEvents_KeyDownEvent e);

    /// <summary>
    /// Handler signature for KeyPressEvent.
    /// </summary>
    public delegate void _DCWGraph3DEvents_KeyPressEventHandler(object sender, _DCWGraph3DEvents_KeyPressEvent e);

    /// <summary>
    /// Handler signature for KeyUpEvent.
    /// </summary>
    public delegate void _DCWGraph3DEvents_KeyUpEventHandler(object sender, _DCWGraph3DEvents_KeyUpEvent e);

    /// <summary>
    /// Handler signature for PlotMouseDown.
    /// </summary>
    public delegate void _DCWGraph3DEvents_PlotMouseDownEventHandler(object sender, _DCWGraph3DEvents_PlotMouseDownEvent e);

    /// <summary>
    /// Handler signature for PlotMouseMove.
    /// </summary>
    public delegate void _DCWGraph3DEvents_PlotMouseMoveEventHandler(object sender, _DCWGraph3DEvents_PlotMouseMoveEvent e);

    /// <summary>
    /// Handler signature for PlotMouseUp.
    /// </summary>
    public delegate void _DCWGraph3DEvents_PlotMouseUpEventHandler(object sender, _DCWGraph3DEvents_PlotMouseUpEvent e);

    /// <summary>
    /// Handler signature for PlotAreaMouseDown.
    /// </summary>
    public delegate void _DCWGraph3DEvents_PlotAreaMouseDownEventHandler(object sender, _DCWGraph3DEvents_PlotAreaMouseDownEvent e);

    /// <summary>
    /// Handler signature for PlotAreaMouseMove.
    /// </summary>
    public delegate void _DCWGraph3DEvents_PlotAreaMouseMoveEventHandler(object sender, _DCWGraph3DEvents_PlotAreaMouseMoveEvent e);

    /// <summary>
    /// Handler signature for PlotAreaMouseUp.
    /// </summary>
    public delegate void _DCWGraph3DEvents_PlotAreaMouseUpEventHandler(object sender, _DCWGraph3DEvents_PlotAreaMouseUpEvent e);

    /// <summary>
    /// Handler signature for Zoom.
    /// </summary>
    public delegate void _DCWGraph3DEvents_ZoomEventHandler(object sender, _DCWGraph3DEvents_ZoomEvent e);

    /// <summary>
    /// Handler signature for Pan.
    /// </summary>
    public delegate void _DCWGraph3DEvents_PanEventHandler(object sender, _DCWGraph3DEvents_PanEvent e);

    /// <summary>
    /// Handler signature for Rotate.
    /// </summary>
    public delegate void _DCWGraph3DEvents_RotateEventHandler(object sender, _DCWGraph3DEvents_RotateEvent e);

    /// <summary>
    /// Handler signature for CursorChange, whose argument is a _DCWGraph3DEvents_CursorChangeEvent
    /// object.
    /// </summary>
    public delegate void _DCWGraph3DEvents_CursorChangeEventHandler(object sender, _DCWGraph3DEvents_CursorChangeEvent e);
}
