/*
 * Handles the Raman part of the Data form. It checks and stores each channel's crop and baseline
 * settings in MDIMainFrm.m_properties[CurrentCh].RamanSetValue, and runs airPLS or arPLS baseline
 * correction into pDataProcessing.baselineCorArray. It loads a Raman library into a grid and ranks
 * its entries by peak matching. It also holds several toolbar, plot-drawing and disposal handlers.
 * Viewing and matching need btn_OpenRamanLib_Click to run first, and both check this with a null
 * test. dtRamanLib rows are added in the same order as RamanLibInfoList, so a library index i also
 * selects table row i.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using System.IO;
using NationalInstruments.UI;

using DevExpress.XtraBars;
using DevComponents.DotNetBar;
using NationalInstruments;

using ValteVio.popup;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;

namespace ValteVio
{
	public partial class Data : DevExpress.XtraEditors.XtraForm
	{
		#region DatainfoFrm

        /// <summary>
        /// Each crop range is checked only when its crop box is ticked. If a range is invalid, an
        /// error is shown and no setting is stored. Otherwise every control value is copied into
        /// RamanSetValue and RamanSet is called. SetTrendProperty_Call runs only when the laser
        /// wavelength changed.
        /// </summary>
        private void btnRamanSet_Click(object sender, EventArgs e)
        {
            
            if(chkxCrop.Checked && (double)numXendRS.Value <= (double)numXstartRS.Value)
            {
                MessageBox.Show("The x-asix end value must be greater than the start value.",
                "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if(chkyCrop.Checked && (double)numYendRS.Value <= (double)numYstartRS.Value)
            {
                MessageBox.Show("The y-asix end value must be greater than the start value.",
                "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                bool isLaserChanged = false;
                // The comparison must happen before LaserWL is overwritten below, or a change
                // could never be detected.
                if((double)numRamanLaserWL.Value != MDIMainFrm.m_properties[CurrentCh].RamanSetValue.LaserWL)
                    isLaserChanged = true;

                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.LaserWL = (double)numRamanLaserWL.Value;
                

                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.bxCrop = chkxCrop.Checked;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.byCrop = chkyCrop.Checked;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.xStartRS = (double)numXstartRS.Value;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.xEndRS = (double)numXendRS.Value;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.yStartRS = (double)numYstartRS.Value;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.yEndRS = (double)numYendRS.Value;

                // The enum is cast straight from SelectedIndex, so the combo's item order must
                // match BaselineMethod's order. An index of -1 matches neither baseline branch, so
                // no correction is computed.
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.BaseFittingMethod = 
                    (MDIMainFrm.BaselineMethod)comboBLCorMethod.SelectedIndex;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Factor = (int)numFactor.Value;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Order = (double)numOrder.Value;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Iterations = (int)numIteration.Value;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.RTBaseFitting = chkRTFitting.Checked;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.bFullDataGraph = chkShowFullGraph.Checked;
                MDIMainFrm.m_properties[CurrentCh].RamanSetValue.bShowRamanTrend = chkShowRamanTrend.Checked;

                RamanSet();
                if (isLaserChanged)
                    SetTrendProperty_Call();
               
            }

        }

        /// <summary>
        /// Recomputes the baseline from the current numeric controls, then plots RpixelNum points
        /// from index 0 against WaveNumberArray.
        /// </summary>
        private void btnBLCalc_Click(object sender, EventArgs e)
        {
            BaselinCorrection();
            blCorPlot.PlotXY(pDataProcessing.WaveNumberArray, pDataProcessing.baselineCorArray, 0, pDataProcessing.RpixelNum);
        }

        private void btn_OpenRamanLib_Click(object sender, EventArgs e)
        {
            // The library table is built only once; while m_DlgRamanLib is set, further clicks do
            // nothing.
            if (m_DlgRamanLib == null)
            {
                m_DlgRamanLib = new Data_RamanLib();
                // On failure the dialog is disposed and the field reset to null, so the next click
                // tries again.
                if (!m_DlgRamanLib.stRamanLib)
                {
                    m_DlgRamanLib.Dispose();
                    m_DlgRamanLib = null;
                    return;
                }
                else
                {
                    // The table's columns copy the grid's FieldNames, so the grid must define
                    // "Name", "Rank" and "RRUFF" for the row assignments below.
                    dtRamanLib = new DataTable();
                    foreach (GridColumn col in gridRamanLib.Columns)
                    {
                        DataColumn c = new DataColumn(col.FieldName);
                        c.Caption = col.Name;
                        dtRamanLib.Columns.Add(c);
                    }

                    gridCtrRamanLib.DataSource = dtRamanLib;

                    for (int i = 0; i < m_DlgRamanLib.RamanLibInfoList.Length; i++)
                    {
                        FileInfo fi = new FileInfo(m_DlgRamanLib.RamanLibInfoList[i].LibPath);

                        DataRow dr = dtRamanLib.NewRow();
                        // The file name is split on "__": part 0 is the material, part 1 the RRUFF
                        // id, and part 3 the wavelength. For example, "M__ID__X__532__Y" gives
                        // "M", "ID" and "532", which is shown as "M (532nm)". A name with fewer
                        // than four parts throws IndexOutOfRangeException.
                        string[] data = fi.Name.Split(new string[] { "__" }, StringSplitOptions.None);
                        m_DlgRamanLib.RamanLibInfoList[i].MaterialName = data[0];
                        m_DlgRamanLib.RamanLibInfoList[i].WL = data[3];
                        m_DlgRamanLib.RamanLibInfoList[i].RRUFFID = data[1];

                        dr["Name"] = m_DlgRamanLib.RamanLibInfoList[i].MaterialName + " (" 
                            + m_DlgRamanLib.RamanLibInfoList[i].WL + "nm)";
                        // DataColumn defaults to string, so Rank is stored as text. This is why
                        // the grid sorts it with the numeric custom comparison.
                        dr["Rank"] = "0";
                        dr["RRUFF"] = m_DlgRamanLib.RamanLibInfoList[i].RRUFFID;
                        dtRamanLib.Rows.Add(dr);
                    }
                    
                }
                
                
            }

        }

        private void gridRamanLib_DoubleClick(object sender, EventArgs e)
        {
            if(m_DlgRamanLib == null || m_DlgRamanLib.RamanLibInfoList == null)
            {
                MessageBox.Show("Open the Raman Library",
                "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Both casts assume a GridView sender and DXMouseEventArgs. The hit test turns the
                // click position into a row handle.
                GridView view = sender as GridView;
                var m = e as DevExpress.Utils.DXMouseEventArgs;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(m.Location);

                if (info.InRow || info.InRowCell)
                {
                    int rowIdx = info.RowHandle;
                    // The row handle and that row's RRUFF id are passed to ViewRamanLibData.
                    string filename = (string)view.GetRowCellValue(rowIdx, "RRUFF");

                    m_DlgRamanLib.ViewRamanLibData(this, rowIdx, filename);
                    
                    // Only on first show is the dialog sized to fill from the graph's top-left
                    // corner to the MDI parent's client extent, minus 60 px of height. For
                    // example, with the parent at (100,50), a client area of 1600x900 and the
                    // graph at screen (400,200), the size is 1300x690.
                    if (!m_DlgRamanLib.Visible)
                    {
                        Size size = MdiParent.ClientSize;
                        Point pt = MdiParent.Location;
                        Point wpt = new Point(RamanGraph.Left, RamanGraph.Top);
                        wpt = RamanGraph.PointToScreen(wpt);
                        m_DlgRamanLib.Size = new Size(size.Width - (wpt.X - pt.X), size.Height - (wpt.Y - pt.Y) - 60);
                        m_DlgRamanLib.StartPosition = FormStartPosition.Manual;
                        m_DlgRamanLib.Location = new Point(wpt.X, wpt.Y);
                        m_DlgRamanLib.Show(this.ParentForm);
                    }

                }
            }
            
            
        }

        /// <summary>
        /// Finds peaks in the currently plotted spectrum (RamanWLArray, plotYArray) once. Each
        /// library entry then gets MachingRate, rounded to one decimal, as its Rank.
        /// </summary>
        private void btnRamanmatching_Click(object sender, EventArgs e)
        {
            if (m_DlgRamanLib == null || m_DlgRamanLib.RamanLibInfoList == null)
            {
                MessageBox.Show("Open the Raman Library",
                "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                int libcount = m_DlgRamanLib.RamanLibInfoList.Length;

                progressRamanMatching.Properties.Maximum = libcount;
                progressRamanMatching.Visible = true;
                // Custom sort mode routes Rank through gridRamanLib_CustomColumnSort. A plain
                // string sort would put "10" before "9".
                gridRamanLib.Columns["Rank"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                gridRamanLib.Columns["Rank"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

                double[] tgtPeak = m_DlgRamanLib.AutoFindPeak(pDataProcessing.RamanWLArray, pDataProcessing.plotYArray);

                for(int i = 0; i < libcount; i++)
                {
                    double matchrate = m_DlgRamanLib.MachingRate(tgtPeak, i);
                    dtRamanLib.Rows[i]["Rank"] = Math.Round(matchrate, 1);
                    progressRamanMatching.Position = i;
                    // The loop runs on the UI thread, so Update forces the progress bar to repaint
                    // between entries.
                    progressRamanMatching.Update();
                    
                }

                progressRamanMatching.Visible = false;
                // After sorting in descending order, scrolling to the top shows the best matches.
                gridRamanLib.TopRowIndex = 0;
                
            }

        }

        /// <summary>
        /// Colours Rank cells: 8 and above LimeGreen, 6 to under 8 Khaki, 4 to under 6 PeachPuff.
        /// Lower values keep the default colour, and so does text that fails to parse, since it
        /// reads as 0.
        /// </summary>
        private void gridRamanLib_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;

            if (e.Column.FieldName == "Rank")
            {
                double colvalue = 0;
                double.TryParse((string)view.GetRowCellValue(e.RowHandle, "Rank"),out colvalue); 
                
                if (colvalue >= 8)
                    e.Appearance.BackColor = Color.LimeGreen;
                else if (colvalue < 8 && colvalue >= 6)
                    e.Appearance.BackColor = Color.Khaki;
                else if (colvalue < 6 && colvalue >= 4)
                    e.Appearance.BackColor = Color.PeachPuff;
            }
        }

        /// <summary>
        /// Compares Rank values as numbers. If either value fails to convert, the exception is
        /// swallowed and Handled stays false, so the grid falls back to its default comparison.
        /// </summary>
        private void gridRamanLib_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == "Rank")
            {
                try
                {
                    double dValue1 = Convert.ToDouble(e.Value1);
                    double dValue2 = Convert.ToDouble(e.Value2);

                    e.Result = dValue1.CompareTo(dValue2);

                    e.Handled = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// 새로운 base corr. 입니다. pDataProcessing.baselineCorArray에 기저선 보정 결과값을 반환합니다. 
        /// </summary>
        public void BaselinCorrection()
        {
            // The numeric controls are written back into RamanSetValue first, so the calculation
            // uses the on-screen Factor, Order and Iterations even if Set was not pressed. The
            // method itself still comes from the stored BaseFittingMethod. airPLS gets Order as a
            // uint, so 2.7 becomes 2, while arPLS gets it as a double. The convergence result is
            // not used, and if neither method matches, baselineCorArray is left unchanged.
            uint convergence = 0;
            MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Factor = (int)numFactor.Value;
            MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Order = (double)numOrder.Value;
            MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Iterations = (int)numIteration.Value;

            if (MDIMainFrm.m_properties[CurrentCh].RamanSetValue.BaseFittingMethod
                == MDIMainFrm.BaselineMethod.airPLS)
                pDataProcessing.m_SigProcessing.BaselineCorrection_AIRPLS(
                    pDataProcessing.baselineCorArray, 
                    pDataProcessing.RamanRawDataArray,
                    pDataProcessing.RpixelNum,
                    MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Factor, 
                    (uint)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Order,
                    (uint)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Iterations,
                    ref convergence);
            else if (MDIMainFrm.m_properties[CurrentCh].RamanSetValue.BaseFittingMethod
                == MDIMainFrm.BaselineMethod.arPLS)
                pDataProcessing.m_SigProcessing.BaselineCorrection_ARPLS(
                    pDataProcessing.baselineCorArray,
                    pDataProcessing.RamanRawDataArray,
                    pDataProcessing.RpixelNum,
                    MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Factor, 
                    MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Order,
                    (uint)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Iterations,
                    ref convergence);
        }

        /// <summary>
        /// Opens SetScale as a modal dialog directly under the clicked bar item's screen bounds,
        /// and disposes it once it closes.
        /// </summary>
        private void tsbtnSetScale_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetScale dlgsetscale = new SetScale(this);
            Rectangle rt = e.Link.ScreenBounds;
            dlgsetscale.StartPosition = FormStartPosition.Manual;
            dlgsetscale.Location = new Point(rt.X, rt.Y + rt.Height); //set the location of the form here
            dlgsetscale.ShowDialog(this);
            dlgsetscale.Dispose();
        }

        /// <summary>
        /// Corrects the caller's y over length points using only the stored settings; the controls
        /// are not read. It writes into the same shared baselineCorArray.
        /// </summary>
        public void BaselinCorrection(double[] y, int length)
        {
            uint convergence = 0;

            if (MDIMainFrm.m_properties[CurrentCh].RamanSetValue.BaseFittingMethod
                == MDIMainFrm.BaselineMethod.airPLS)
                pDataProcessing.m_SigProcessing.BaselineCorrection_AIRPLS(pDataProcessing.baselineCorArray, y,
                    length, MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Factor,
                    (uint)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Order,
                    (uint)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Iterations,
                    ref convergence);
            else if (MDIMainFrm.m_properties[CurrentCh].RamanSetValue.BaseFittingMethod
                == MDIMainFrm.BaselineMethod.arPLS)
                pDataProcessing.m_SigProcessing.BaselineCorrection_ARPLS(pDataProcessing.baselineCorArray, y, length, 
                    MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Factor, 
                    MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Order,
                    (uint)MDIMainFrm.m_properties[CurrentCh].RamanSetValue.Iterations,
                    ref convergence);
        }

        private void btnBLCorrection_Click(object sender, EventArgs e)
        {
            // The flag and the button's colour and text always change together, so the button
            // shows the current state.
            bBaseLinCorrection = !bBaseLinCorrection;

            if (bBaseLinCorrection)
            {
                btnBLCorrection.BackColor = Color.Green;
                btnBLCorrection.Text = "Correction ON";
            }
            else
            {
                btnBLCorrection.BackColor = Color.Black;
                btnBLCorrection.Text = "Correction OFF";
            }
        }

        /// <summary>
        /// Item 0 sends 0 and item 1 sends 1 to SelectCF for this device channel. The caption
        /// changes only when SelectCF returns a positive value, and other indices are ignored.
        /// </summary>
        private void CbSelCFValue_ListItemClick_1(object sender, ListItemClickEventArgs e)
        {
            if (e.Index == 0)
            {
                /* 1pF */
                if (pDataProcessing.USBDev.SelectCF(0, (short)USBDevCh) > 0)
                {
                    bTsmCF.Caption = "Capacity(1pF)";
                }
            }
            else if (e.Index == 1)
            {
                /* 10pF */
                if (pDataProcessing.USBDev.SelectCF(1, (short)USBDevCh) > 0)
                {
                    bTsmCF.Caption = "Capacity(10pF)";
                }
            }
        }

        private void barbtnAdvanced_ItemClick(object sender, ItemClickEventArgs e)
        {
                // The dialog opens only when advanced parameters exist. m_AdvancedDetailDlg must
                // already be non-null, because Visible is read before a new dialog is created.
                if (MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items.Count > 0)
                {
                    if (!m_AdvancedDetailDlg.Visible)
                    {
                        m_AdvancedDetailDlg = new ValteVio.popup.AdvancedDetail(MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData);
                        m_AdvancedDetailDlg.Text = "Advanced Detail(" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + ")";
                        m_AdvancedDetailDlg.Show();
                        // In simulation mode, simulation data is passed on only when the flag on
                        // the m_SpectraData entry at index 31 is set.
                        if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation)
                            if (MDIMainFrm.m_SpectraData[31].pDataProcessing.bSimLoadData)
                            {
                                m_AdvancedDetailDlg.lsTGSimData = pDataProcessing.lpTGCalParam;
                                m_AdvancedDetailDlg.SimualationDataUpdate(0);
                            }
                    }
                }
                else MessageBox.Show("To open the advanced detail window, you must create advanced parameters.", "MESSAGE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Draws one filled bar per data point. Each bar is as wide as the screen spacing between
        /// the first two points and is centred on that point's x. It starts at the point's y, or at
        /// the plot top if y is negative, and is as tall as the whole plot area. MPSColorSet needs
        /// an entry for every point. With fewer than two points, GetDataPoint(1) throws and the
        /// empty catch skips all drawing.
        /// </summary>
        public void MPS7_Plot_AfterDraw(object sender, AfterDrawXYPlotEventArgs e)
        {
            double xvalue1, yvalue1, xvalue2, yvalue2;
            Rectangle plotArea = e.Plot.GetBounds();

            try
            {
                if (e.Plot.HistoryCount != 0)
                {
                    e.Plot.GetDataPoint(0, out xvalue1, out yvalue1);
                    e.Plot.GetDataPoint(1, out xvalue2, out yvalue2);

                    PointF pt1 = e.Plot.MapDataPoint(plotArea, xvalue1, yvalue1);
                    PointF pt2 = e.Plot.MapDataPoint(plotArea, xvalue2, yvalue2);

                    float rectWidth = pt2.X - pt1.X;
                    float rectHeight = pt2.Y - pt1.Y;

                    for (int i = 0; i < e.Plot.GetXData().Length; i++)
                    {
                        e.Plot.GetDataPoint(i, out xvalue1, out yvalue1);
                        pt1 = e.Plot.MapDataPoint(plotArea, xvalue1, yvalue1);

                        float x_width;
                        x_width = (float)(xvalue2 - xvalue1);

                        SolidBrush s = new SolidBrush(MPSColorSet[i]);
                        e.Graphics.FillRectangle(s, pt1.X - (float)(rectWidth / 2), pt1.Y >= 0 ? pt1.Y : plotArea.Y, rectWidth, plotArea.Height);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Gives callers a public way to run Dispose(true).
        /// </summary>
        new public void Dispose1()
        {
            this.Dispose(true);
        }

        protected override void Dispose(bool disposing)
        {
            // MyDispose runs before the designer components are released and before the base form
            // disposes.
            MyDispose();

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

		#endregion DatainfoFrm
	}
}
