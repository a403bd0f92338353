namespace ValteVio.ColorCalcClass
{
    /// <summary>
    /// The colour value view of a data window (DataProcessing.spColorResultCtl).
    /// </summary>
    public partial class ResultCIEDiagram
    {
        /// <summary>
        /// Result and L*a*b* of the previous spectrum, kept as the reference when the reference
        /// Lab setting is PreviousValue.
        /// </summary>
        public MDIMainFrm.ColorResult m_REFColorResult;
        public CIELAB m_REFCIELabresult;

        public delegate void DelegateGetColor(double[] IntpWL, double[] IntpData, int Length, MDIMainFrm.ColorResult ColorResult);

        public DelegateGetColor DelegateGetColorInstance
        {
            get { return new DelegateGetColor(ResultDisplay); }
        }

        /// <summary>
        /// Takes the interpolated spectrum of the latest colour result and moves the chromaticity
        /// cursors to it.
        /// </summary>
        public void ResultDisplay(double[] IntpWL, double[] IntpData, int Length, MDIMainFrm.ColorResult ColorResult)
        {
            // The diagram gets its locus and cursor on the first result; a change of the
            // diagram setting draws it again.
            if (LucusPlot.HistoryCount == 0) PlotLucus();
            len = Length;
            g_IntpWL = IntpWL;
            g_IntpData = IntpData;
            DisplayCIExy();
        }
    }
}
