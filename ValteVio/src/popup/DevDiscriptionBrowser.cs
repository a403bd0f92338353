namespace ValteVio.popup
{
    /// <summary>
    /// Shows an Ethernet device's own web page; the explorer navigates webBrowser1 to the
    /// device's address before showing the window.
    /// </summary>
    public partial class DevDiscriptionBrowser : DevExpress.XtraEditors.XtraForm
    {
        public DevDiscriptionBrowser()
        {
            InitializeComponent();
        }
    }
}
