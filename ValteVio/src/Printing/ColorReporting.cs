namespace ValteVio.Printing
{
    /// <summary>
    /// Report of the "Color Measurement" sheet that printpreview shows.
    /// </summary>
    public class ColorReporting : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// printpreview always passes false; the sheet has no other layout.
        /// </summary>
        public ColorReporting(bool option)
        {
        }
    }
}
