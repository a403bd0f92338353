namespace AxCW3DGraphLib
{
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///Represents a Windows ActiveX control.
    ///An ActiveX control is a reusable component that can be embedded on Windows forms.
    ///The second class id of the 3-D graph: the same interface and events as AxCWGraph3D,
    ///raised through AxCWGraph3D2EventMulticaster.
    ///</summary>
    [AxHost.ClsidAttribute("{819da5e3-4623-498a-bb34-efdb04f68713}")]
    [DesignTimeVisibleAttribute(true)]
    [DefaultEventAttribute("ClickEvent")]
    public class AxCWGraph3D2 : AxCWGraph3D
    {
        
        public AxCWGraph3D2(
                )
            : 
                base("819da5e3-4623-498a-bb34-efdb04f68713")
        {
        }
        
        protected override CW3DGraphLib._DCWGraph3DEvents CreateEventMulticaster()
        {
            return new AxCWGraph3D2EventMulticaster(this);
        }
    }
}
