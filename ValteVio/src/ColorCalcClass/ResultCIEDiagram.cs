/*
 * Reads a spectrum locus table once when the control is built, keeps its x,y points, and on
 * request turns them into the coordinates of the selected chromaticity diagram and plots them on
 * the scatter graph. The selected diagram and the measured colour both come from the static
 * MDIMainFrm.m_properties entry at SelDevIndex. PlotLucus picks the caption, background image and
 * which cursor is visible, while DisplayCIExy only moves the matching cursor to the current
 * result, so the cursor it moves is shown only if PlotLucus last ran for the same diagram.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ValteVio.ColorCalcClass
{
    public partial class ResultCIEDiagram : UserControl
    {
        public int len = 0;
        public double[] g_IntpWL = null;
        public double[] g_IntpData = null;

        /// <summary>
        /// Counts every line read, the header line included, so the number of data rows is
        /// Locus_DataNum - 1.
        /// </summary>
        private int Locus_DataNum = 0;
        /// <summary>
        /// Raw x,y of the locus as read from the file; PlotLucus writes its converted points to the
        /// STD arrays and leaves these untouched.
        /// </summary>
        private double[] CIE1931_LocusXArray = null;
        private double[] CIE1931_LocusYArray = null;
        private double[] STD_LocusXArray = null;
        private double[] STD_LocusYArray = null;


        public ResultCIEDiagram()
        {
            InitializeComponent();

            // The locus is read once here; each later PlotLucus call converts from this copy.
            lucusload();
        }

        /// <summary>
        /// Only the cursor for the selected diagram is moved; for CIE1931 the WD cursor also gets
        /// its position, though PlotLucus keeps it hidden.
        /// </summary>
        public void DisplayCIExy()
        {
            if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram == MDIMainFrm.CChromaticityDiagram.CIE1931)
            {
                ColorCIE1931.XPosition = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEX;
                ColorCIE1931.YPosition = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEY;

                WDXY.XPosition = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.WDX;
                WDXY.YPosition = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.WDY;
            }
            else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram == MDIMainFrm.CChromaticityDiagram.CIE1960)
            {
                ColorCIE1960.XPosition = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEU;
                ColorCIE1960.YPosition = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEV;
            }
            else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram == MDIMainFrm.CChromaticityDiagram.CIE1976)
            {
                ColorCIE1976.XPosition = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEUp;
                ColorCIE1976.YPosition = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEVp;
            }
        }

        private void lucusload()
        {
            string[] result;

            // Expects a tab-separated file with one header line and then one row per locus point.
            string strPath = MDIMainFrm.startupPath + "\\CIE_DATA\\Spectrum Locus.txt";

            int i = 0;

            Locus_DataNum = 0;

            StreamReader sr = new StreamReader(strPath, System.Text.Encoding.Default);

            // Each array needs one slot per file line: the data rows fill slots 0 to Locus_DataNum
            // - 2, and PlotLucus uses slot Locus_DataNum - 1 for the repeated first point, so 472
            // slots fit a file of up to 472 lines.
            CIE1931_LocusXArray = new double[472];
            CIE1931_LocusYArray = new double[472];
            STD_LocusXArray = new double[472];
            STD_LocusYArray = new double[472];

            while (sr.EndOfStream == false)
            {
                result = sr.ReadLine().Split('\t');
                
                i = 0;
                // Skips the first line, the header, since Locus_DataNum is still 0 when it is
                // read.
                if (Locus_DataNum > 0)
                {
                    foreach (String word in result)
                    {
                        // Column 1 is x and column 2 is y; column 0 and any further columns are
                        // ignored.
                        if (i == 1) CIE1931_LocusXArray[Locus_DataNum - 1] = Double.Parse(word);
                        else if (i == 2) CIE1931_LocusYArray[Locus_DataNum - 1] = Double.Parse(word);
                        i++;
                    }
                }
                Locus_DataNum++;
            }

            sr.Close();
            sr.Dispose();
        }

        public void PlotLucus()
        {
            if(MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram == MDIMainFrm.CChromaticityDiagram.CIE1931)
            {
                for (int i = 0; i < Locus_DataNum - 1; i++)
                {
                    // The 1931 diagram plots the stored x,y unchanged.
                    STD_LocusXArray[i] = CIE1931_LocusXArray[i];
                    STD_LocusYArray[i] = CIE1931_LocusYArray[i];
                }

                ColorGraph.Caption = "CIE1931 (x,y) Chromaticity Diagram";
                ColorGraph.PlotAreaImage = Properties.Resources.CIE1931Diagram;

                ColorCIE1960.Visible = false;
                ColorCIE1976.Visible = false;
                ColorCIE1931.Visible = true;
                WDXY.Visible = false;
            }

            if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram == MDIMainFrm.CChromaticityDiagram.CIE1960)
            {
                for (int i = 0; i < Locus_DataNum - 1; i++)
                {
                      // Example: x=0.3127, y=0.3290 gives denominator 6.3226, so u is about 0.1978
                      // and v about 0.3122.
                      STD_LocusXArray[i] = (4 * CIE1931_LocusXArray[i]) / (12 * CIE1931_LocusYArray[i] -  2 * CIE1931_LocusXArray[i] + 3);
                      STD_LocusYArray[i] = (6 * CIE1931_LocusYArray[i]) / (12 * CIE1931_LocusYArray[i] -  2 * CIE1931_LocusXArray[i] + 3);
                }

                ColorGraph.Caption = "CIE1960 (u,v) Chromaticity Diagram";
                ColorGraph.PlotAreaImage = Properties.Resources.CIE1960Diagram;

                ColorCIE1976.Visible = false;
                ColorCIE1931.Visible = false;
                ColorCIE1960.Visible = true;
                WDXY.Visible = false;
            }
            else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram == MDIMainFrm.CChromaticityDiagram.CIE1976)
            {                
                for (int i = 0; i < Locus_DataNum - 1; i++)
                {
                    STD_LocusXArray[i] = (4 * CIE1931_LocusXArray[i]) / (-2 * CIE1931_LocusXArray[i] +12 * CIE1931_LocusYArray[i] + 3);
                    // Same denominator as the 1960 case, so u' equals u and only v' differs: with
                    // x=0.3127, y=0.3290 it is 9*0.3290/6.3226, about 0.4683.
                    STD_LocusYArray[i] = (9 * CIE1931_LocusYArray[i]) / (-2 * CIE1931_LocusXArray[i] +12 * CIE1931_LocusYArray[i] + 3);
                }

                ColorGraph.Caption = "CIE1976 (u',v') Chromaticity Diagram";
                // The resources hold no u',v' diagram; the u,v one would not fit this locus.
                ColorGraph.PlotAreaImage = null;

                ColorCIE1960.Visible = false;
                ColorCIE1931.Visible = false;
                ColorCIE1976.Visible = true;
                WDXY.Visible = false;
            }

            // Repeats the first point after the last data row so the series ends where it starts.
            STD_LocusXArray[Locus_DataNum - 1] = STD_LocusXArray[0];
            STD_LocusYArray[Locus_DataNum - 1] = STD_LocusYArray[0];

            // Clears the previous locus so switching diagrams does not leave the old points on the
            // graph.
            LucusPlot.ClearData();
            LucusPlot.PlotXY(STD_LocusXArray, STD_LocusYArray);
        }
    }
}
