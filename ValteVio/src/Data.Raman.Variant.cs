/*
 * Handles part of a data form's toolbar, plotting and teardown. One menu handler asks the USB
 * device to switch capacity range and relabels the button only on a positive return. Another opens
 * an advanced-detail dialog from the current channel's advanced data and, in simulation mode,
 * feeds it loaded calibration data. A plot hook paints one coloured band per data point, and
 * disposal runs MyDispose before the form's components and base teardown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using ValteVio.popup;
using SmlHelper;
// ReSharper disable PossiblyMistakenUseOfParamsMethod

#pragma warning disable 1591

namespace ValteVio
{
    public partial class Data : XtraForm
    {
        private void CbSelCFValue_ListItemClick_1(object sender, ListItemClickEventArgs e)
        {
            if (e.Index == 0)
            {
                // The caption changes only when SelectCF returns a positive value, so a rejected
                // selection keeps the previous label.
                if (pDataProcessing.USBDev.SelectCF(0, (short)USBDevCh) > 0)
                    bTsmCF.Caption = "Capacity(1pF)";
            }
            else if (e.Index == 1)
            {
                if (pDataProcessing.USBDev.SelectCF(1, (short)USBDevCh) > 0)
                    bTsmCF.Caption = "Capacity(10pF)";
            }
        }

        private void barbtnAdvanced_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items.Count > 0)
            {
                // A new dialog is built only while the existing one is hidden, so repeated clicks
                // do not stack windows.
                if (!m_AdvancedDetailDlg.Visible)
                {
                    m_AdvancedDetailDlg = new AdvancedDetail(MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData)
                    {
                        Text = "Advanced Detail(" + MDIMainFrm.m_properties[CurrentCh].strSerial + ")"
                    };
                    m_AdvancedDetailDlg.Show();
                    
                    if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation)
                        if (MDIMainFrm.m_SpectraData[31].pDataProcessing.bSimLoadData)
                        {
                            // Simulation data is handed over after Show, then refreshed starting
                            // at index 0.
                            m_AdvancedDetailDlg.lsTGSimData = pDataProcessing.lpTGCalParam;
                            m_AdvancedDetailDlg.SimualationDataUpdate(0);
                        }
                }

            }
            else
            {
                MessageBox.Show("To open the advanced detail window, you must create advanced parameters.", "MESSAGE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void MPS7_Plot_AfterDraw(object sender, AfterDrawXYPlotEventArgs e)
        {
            double x0, y0, x1, y1;
            Rectangle rect = e.Plot.GetBounds();
            try
            {
                if (e.Plot.HistoryCount != 0)
                {
                    e.Plot.GetDataPoint(0, out x0, out y0);
                    e.Plot.GetDataPoint(1, out x1, out y1);
                    PointF pt0 = e.Plot.MapDataPoint(rect, x0, y0);
                    PointF pt1 = e.Plot.MapDataPoint(rect, x1, y1);
                    // Band width is the pixel spacing of the first two points: points mapped at x
                    // 100 and 120 give width 20, so each band spans 10 pixels either side of its
                    // point.
                    float nWidth = pt1.X - pt0.X;

                    for (int i = 0; i < e.Plot.GetXData().Length; i++)
                    {
                        e.Plot.GetDataPoint(i, out x0, out y0);
                        pt0 = e.Plot.MapDataPoint(rect, x0, y0);
                        SolidBrush ColorPane = new SolidBrush(MPSColorSet[i]);
                        // A negative mapped Y falls back to the plot's top edge; colours come from
                        // MPSColorSet, indexed by point.
                        e.Graphics.FillRectangle(ColorPane, pt0.X - nWidth / 2, pt0.Y >= 0 ? pt0.Y : rect.Y, nWidth, rect.Height);    // Do not use Rectangle function.
                    }
                }
            }
            catch { }           
        }
        public void Dispose1()
        {
            Dispose(true);
        }

        protected override void Dispose(bool disposing)
        {
            // MyDispose runs first, while components and the base form still exist.
            MyDispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
