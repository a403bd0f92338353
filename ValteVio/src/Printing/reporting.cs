namespace ValteVio.Printing
{
    /// <summary>
    /// Report of the "Spectral Data Sheet" that printpreview shows, alone or merged with earlier
    /// sheets.
    /// </summary>
    public class reporting : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// printpreview always passes false; the sheet has no other layout.
        /// </summary>
        public reporting(bool option)
        {
        }
    }
}
