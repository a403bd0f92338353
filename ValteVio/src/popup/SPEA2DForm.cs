/*
 * Shows one group of spatial measurement data as a 3D ActiveX graph with an intensity colour scale
 * above, and a time-trend scatter graph below with a hand-built legend strip and an Excel export
 * button. Each legend entry is a panel embedded in its own column of one list-view row; its
 * checkbox, label and colour picker find their scatter plot by the entry's position in LegendList,
 * so that list and the SpatialPlot array must stay in the same order. When the form gets focus it
 * reports its index and the current 3D plot and colour-map styles to m_parentForm. The export
 * reads m_parentForm's s_SpatialGroup and s_SpatialDataSet arrays at FormIndex and writes one
 * worksheet per map point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Collections.Generic;
using Microsoft.CSharp;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;

namespace ValteVio.popup
{
    public partial class SPEA2DForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds a lower and upper value pair; instances are kept in m_PlotScale, created empty in
        /// the constructor.
        /// </summary>
        public struct PlotScale
        {
            public double SetMin;
            public double SetMax;
        }

        /// <summary>
        /// Index is this form's group number; it selects the entries in the parent's spatial arrays
        /// and is passed back to the parent on Enter.
        /// </summary>
        public SPEA2DForm(int Index)
        {
            InitializeComponent();

            m_PlotScale = new List<PlotScale>();// 3D 그래프 Scale변경

            FormIndex = Index;

            // The list view gets exactly one row here, because CreateLegend embeds each legend
            // panel in row 0 and adds a column per legend instead of a row.
            System.Windows.Forms.ListViewItem lv = new System.Windows.Forms.ListViewItem("Item");
            LegendList = new List<MDIMainFrm.LEGEND>();
            m_listViewEx.Items.Add(lv);
            m_listViewEx.AllowColumnReorder = true;
            m_listViewEx.BackColor = Color.FromArgb(235, 236, 239);
            m_listViewEx.BorderStyle = BorderStyle.None;
            m_listViewEx.Anchor = AnchorStyles.Top | AnchorStyles.Bottom
                                                   | AnchorStyles.Left
                                                   | AnchorStyles.Right;
            m_listViewEx.FullRowSelect = false;
            m_listViewEx.HideSelection = false;
            m_listViewEx.HeaderStyle = ColumnHeaderStyle.None;
            m_listViewEx.View = System.Windows.Forms.View.Details;
            // The list view fills the UserLegend panel, whose height CreateLegend switches between
            // 20 and 40.
            UserLegend.Controls.Add(this.m_listViewEx);
            m_listViewEx.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// From Enter Event handler
        /// Activate From
        /// Activate Graph Param
        /// </summary>
        private void SPEA2DForm_Enter(object sender, EventArgs e)
        {
            // m_parentForm must be assigned before the form can get focus, since both lines
            // dereference it.
            m_parentForm.SelectedForm = FormIndex;
            // PlotStyle and ColorMapStyle are read from the 3D plot chosen by selectedParam at
            // this moment, so the parent receives the current state of that plot.
            m_parentForm.getSelectedDataInfo(selectedParam, PlotStyle, ColorMapStyle);
        }

        /// <summary>
        /// Get Color Map style setting
        /// </summary>
        public int ColorMapStyle
        {
            get
            {
                int Return = 0; // 0 : cwCMMultiColor, 1 : cwCMSpectrum, 2 : cwCMGrey
                // The 3D plot collection is addressed with selectedParam + 1, so combobox index 0
                // reaches plot 1. A colour-map style other than the three listed falls through and
                // reads as 0.
                switch (axCWGraph3D1.Plots.Item(selectedParam + 1).ColorMapStyle)
                {
                    case CW3DGraphLib.CWColorMapStyles.cwCMMultiColor:
                        Return = 0;
                        break;
                    case CW3DGraphLib.CWColorMapStyles.cwCMSpectrum:
                        Return = 1;
                        break;
                    case CW3DGraphLib.CWColorMapStyles.cwCMGrey:
                        Return = 2;
                        break;
                }

                return Return;
            }
            set
            {
                // Values outside 0 to 2 match no case and leave the plot's colour map unchanged.
                switch (value)
                {
                    case 0:
                        axCWGraph3D1.Plots.Item(selectedParam + 1).ColorMapStyle = CW3DGraphLib.CWColorMapStyles.cwCMMultiColor;
                        break;
                    case 1:
                        axCWGraph3D1.Plots.Item(selectedParam + 1).ColorMapStyle = CW3DGraphLib.CWColorMapStyles.cwCMSpectrum;
                        break;
                    case 2:
                        axCWGraph3D1.Plots.Item(selectedParam + 1).ColorMapStyle = CW3DGraphLib.CWColorMapStyles.cwCMGrey;
                        break;
                }
            }
        }

        /// <summary>
        /// Get Graph Style setting
        /// </summary>
        public int PlotStyle
        {
            get
            {
                int Return = 0;// 0 : cwAreaPlot, 1 : cwWireframePlot, 2 : cwHiddenLinePlot, 3 : cwTransPlot, 4 : cwWireColorPlot
                // Any style not in the five cases reads as 0, the same code as cwAreaPlot.
                switch (axCWGraph3D1.Plots.Item(selectedParam + 1).Style)
                {
                    case CW3DGraphLib.CWPlot3DStyles.cwAreaPlot:
                        Return = 0;
                        break;
                    case CW3DGraphLib.CWPlot3DStyles.cwWireframePlot:
                        Return = 1;
                        break;
                    case CW3DGraphLib.CWPlot3DStyles.cwHiddenLinePlot:
                        Return = 2;
                        break;
                    case CW3DGraphLib.CWPlot3DStyles.cwTransPlot:
                        Return = 3;
                        break;
                    case CW3DGraphLib.CWPlot3DStyles.cwWireColorPlot:
                        Return = 4;
                        break;
                }

                return Return;
            }
            set
            {
                // Values outside 0 to 4 match no case and leave the plot style unchanged.
                switch (value)
                {
                    case 0:
                        axCWGraph3D1.Plots.Item(selectedParam + 1).Style = CW3DGraphLib.CWPlot3DStyles.cwAreaPlot;
                        break;
                    case 1:
                        axCWGraph3D1.Plots.Item(selectedParam + 1).Style = CW3DGraphLib.CWPlot3DStyles.cwWireframePlot;
                        break;
                    case 2:
                        axCWGraph3D1.Plots.Item(selectedParam + 1).Style = CW3DGraphLib.CWPlot3DStyles.cwHiddenLinePlot;
                        break;
                    case 3:
                        axCWGraph3D1.Plots.Item(selectedParam + 1).Style = CW3DGraphLib.CWPlot3DStyles.cwTransPlot;
                        break;
                    case 4:
                        axCWGraph3D1.Plots.Item(selectedParam + 1).Style = CW3DGraphLib.CWPlot3DStyles.cwWireColorPlot;
                        break;
                }
            }
        }

        /// <summary>
        /// Plot Legend 생성
        /// </summary>
        /// <param name="indexTag"></param>
        /// <param name="LegendName"></param>
        /// <param name="LegendColor">라인색상</param>
        /// <param name="ShowLegend"></param>
        /// <param name="CanClose"></param>
        public void CreateLegend(string indexTag, string LegendName, Color LegendColor, bool ShowLegend = true, bool CanClose = true)
        {
            MDIMainFrm.LEGEND legendItem = new MDIMainFrm.LEGEND();
            legendItem.pPanel = new Panel();
            legendItem.bCheckBox = new CheckBox();
            legendItem.Name = new Label();
            legendItem.Delbutton = new Button();
            legendItem.setTooltip = new ToolTip();

            // nnPos is the running x position for laying the checkbox, label and delete button
            // side by side; it ends as the panel width and the column width.
            int nnPos = 10;

            legendItem.PlotID = indexTag;

            legendItem.pPanel.Controls.Add(legendItem.bCheckBox);
            legendItem.pPanel.Controls.Add(legendItem.Name);
            legendItem.pPanel.Controls.Add(legendItem.Delbutton);

            legendItem.pPanel.BackColor = Color.Transparent;
            legendItem.pPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;

            legendItem.bCheckBox.Location = new System.Drawing.Point(nnPos, 3);
            legendItem.bCheckBox.Size = new System.Drawing.Size(15, 15);
            legendItem.bCheckBox.Text = "";
            legendItem.bCheckBox.Tag = indexTag;
            legendItem.bCheckBox.CheckedChanged += new System.EventHandler(this.PlotVisibleChange);
            // With the checkbox at x 10 and 15 wide, nnPos becomes 10 + 15 + 2 = 27, where the
            // label starts.
            nnPos += legendItem.bCheckBox.Size.Width + 2;


            legendItem.Name.AutoSize = true;
            legendItem.Name.Location = new System.Drawing.Point(nnPos, 2);
            legendItem.Name.Size = new System.Drawing.Size(100, 20);
            // The leading spaces leave room for the 15-pixel colour line that NamePaint draws at
            // the start of the label.
            legendItem.Name.Text = "    " + LegendName;
            legendItem.Name.ForeColor = LegendColor;
            legendItem.Name.Tag = indexTag;
            // Clicking the name opens a colour picker, so the label text colour doubles as the
            // plot line colour.
            legendItem.Name.Click += new System.EventHandler(this.PlotColorChange);
            // If the label keeps the 100 width set above, nnPos reaches 27 + 104 = 131; the button
            // then adds 18, giving a 149-pixel panel.
            nnPos += legendItem.Name.Size.Width + 4;

            legendItem.Delbutton.Location = new System.Drawing.Point(nnPos, 1);
            legendItem.Delbutton.Size = new System.Drawing.Size(16, 16);
            legendItem.Delbutton.Text = "";
            legendItem.Delbutton.UseVisualStyleBackColor = true;
            legendItem.Delbutton.Tag = indexTag;
            legendItem.setTooltip.SetToolTip(legendItem.Delbutton, "Delete Plot");
            nnPos += legendItem.Delbutton.Size.Width + 2;

            legendItem.pPanel.Size = new System.Drawing.Size(nnPos, 25);
            legendItem.pPanel.Location = new System.Drawing.Point(2, 2);

            // The CheckedChanged handler is already attached, so this can fire PlotVisibleChange;
            // the new item is not yet in LegendList then, so the lookup can only hit an earlier
            // legend with the same tag.
            legendItem.bCheckBox.Checked = ShowLegend;
            legendItem.Delbutton.Visible = CanClose;

            // Both the label and the delete button get the same paint handler, which draws the
            // colour line or the cross depending on the sender type.
            legendItem.Name.Paint += this.NamePaint;
            legendItem.Delbutton.Paint += new System.Windows.Forms.PaintEventHandler(this.NamePaint);

            ColumnHeader cLegend = new ColumnHeader();
            m_listViewEx.Columns.Add(cLegend);
            cLegend.Text = "ColumnHeader1";
            // Each legend gets its own column whose width equals the panel width, so the sum of
            // column widths below is the total legend length.
            cLegend.Width = nnPos;
            m_listViewEx.View = System.Windows.Forms.View.Details;

            // The column index is LegendList.Count, which is only correct because the item is
            // appended to LegendList at the end of this method; the first legend goes into column
            // 0, the second into column 1.
            m_listViewEx.AddEmbeddedControl(legendItem.pPanel, LegendList.Count, 0);

            m_listViewEx.Refresh();


            int nTotalLength = 0;

            foreach (ColumnHeader column in m_listViewEx.Columns)
                nTotalLength += column.Width;

            // When the legends together are wider than the scatter graph, the legend strip is made
            // 40 pixels tall instead of 20.
            if (nTotalLength > this.SpatialGraph.Width)
                UserLegend.Size = new Size(UserLegend.Size.Width, 40);
            else
                UserLegend.Size = new Size(UserLegend.Size.Width, 20);
            // The position of this entry in LegendList is the index the handlers use into
            // SpatialPlot.
            LegendList.Add(legendItem);
        }

        private void NamePaint(object sender, PaintEventArgs e)
        {
            // A label gets a 2-pixel line in its own ForeColor from x 0 to 15 at y 7, filling the
            // space left by the leading spaces of its text.
            if (sender is Label)
            {
                Label objLabel = (Label)sender;

                Point Start = new Point(0, 7);
                Point End = new Point(15, 7);

                e.Graphics.DrawLine(
                    new Pen(objLabel.ForeColor, 2),
                    Start,
                    End);
            }
            else if (sender is Button)
            {
                // The delete button is drawn as a grey cross: two diagonals across the 16 by 16
                // button, from (2,2) to (13,13) and from (2,13) to (13,2).
                Button onBtn = (Button)sender;
                Point Start1 = new Point(2, 2);
                Point End1 = new Point(13, 13);
                Point Start2 = new Point(2, 13);
                Point End2 = new Point(13, 2);

                e.Graphics.DrawLine(
                    new Pen(Color.DarkGray, 1),
                    Start1,
                    End1);

                e.Graphics.DrawLine(
                       new Pen(Color.DarkGray, 1),
                       Start2,
                       End2);
            }
        }

        /// <summary>
        /// Event Handler
        /// </summary>
        private void PlotVisibleChange(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            ScatterPlot sPlot = null;
            // The checkbox Tag holds the PlotID given to CreateLegend, used to find the legend's
            // position.
            string alias = cb.Tag.ToString();
            int i = 0;

            // i counts legends until the first one with a matching PlotID; that position selects
            // the plot in SpatialPlot, so the two collections must line up one to one.
            foreach (MDIMainFrm.LEGEND item in LegendList)
            {
                if (alias == item.PlotID)
                {
                    sPlot = SpatialPlot[i];
                    break;
                }
                i++;
            }

            // When no legend matches, nothing changes.
            if (sPlot != null) { sPlot.Visible = cb.Checked; }

        }

        private void PlotColorChange(object sender, EventArgs e)
        {
            Label l = (Label)sender;

            // A new colour picker is created on every click and stored in lColorPickEdit, so
            // LineColorChange always works with the most recently opened one.
            lColorPickEdit = new ColorPickEdit();
            // Adding the picker to the label's Controls makes the label its Parent, which
            // LineColorChange uses to find which legend was clicked.
            l.Controls.Add(this.lColorPickEdit);

            lColorPickEdit.Location = new Point(l.Left, l.Bottom);
            lColorPickEdit.Visible = true;
            lColorPickEdit.ShowPopup();
            lColorPickEdit.ColorChanged += new EventHandler(this.LineColorChange);
        }

        private void LineColorChange(object sender, EventArgs e)
        {
            // The parent of the current picker is the label whose click opened it.
            Label l = (Label)lColorPickEdit.Parent;

            // Changing the label ForeColor also changes the colour line NamePaint draws for it.
            l.ForeColor = lColorPickEdit.Color;

            string alias = l.Tag.ToString();
            int i = 0;
            // Same positional lookup as PlotVisibleChange: the first legend whose PlotID matches
            // the label Tag gives the SpatialPlot index, and both line and point colour take the
            // picked colour.
            foreach (MDIMainFrm.LEGEND item in LegendList)
            {
                if (alias == item.PlotID)
                {
                    ((Plot)SpatialPlot[i]).LineColor = ((Plot)SpatialPlot[i]).PointColor = l.ForeColor;
                    break;
                }
                i++;
            }
        }

        private void SpatialGraph_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Rescore Auto Scale
            try
            {
                if (SpatialGraph.Plots.Count > 0)
                {
                    // The X range is reset from 0 to the largest X value of the second plot in
                    // SpatialGraph.Plots, then both axes go to loose autoscale over visible data.
                    TrendxAxis.Range = new Range(0, ((XYPlot)SpatialGraph.Plots[1]).GetXData().Max());
                    TrendyAxis.Mode = AxisMode.AutoScaleVisibleLoose;
                    TrendxAxis.Mode = AxisMode.AutoScaleVisibleLoose;
                }
            }
            catch
            { }
        }

        private void bSpatialDExport_Click(object sender, EventArgs e)
        {
            ExcelExport();
        }

        private void ExcelExport()
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.Filter = "Excel file | *.xlsx";

            Excel.Application xlApp = null;
            Excel.Workbook xlWorkBook = null;
            Excel.Worksheet xlWorkSheet = null;

            if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                xlApp = new Excel.Application(); //Excel 프로그램 실행
                xlWorkBook = xlApp.Workbooks.Add(Type.Missing); // 새 Workbook을 만듭니다. 기본 양식의 Sheet도 생성.
                // MapSize packs the grid size as rows times 100 plus columns; for example 305
                // gives nRow = 3 and nCol = 305 - 300 = 5, so 15 worksheets are written.
                int nRow = m_parentForm.s_SpatialGroup[FormIndex].MapSize / 100;
                int nCol = m_parentForm.s_SpatialGroup[FormIndex].MapSize - (nRow * 100);

                for (int nn = 0; nn < nRow * nCol; nn++)
                {
                    // Per sheet, P is the parameter count of data set FormIndex and W the
                    // wavelength count of group FormIndex; these arrays hold the header row, and
                    // the N-row arrays below hold one row per entry of the whole data set array.
                    string[,] objHVal = new string[1, m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length + 1];
                    double[,] objHWVal = new double[1, m_parentForm.s_SpatialGroup[FormIndex].WaveLength.Length];

                    string[,] objVVal = new string[m_parentForm.s_SpatialDataSet.Length + 1, m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length + 1];
                    double[,] objDblVal = new double[m_parentForm.s_SpatialDataSet.Length, m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length + 1];
                    double[,] objDblWVal = new double[m_parentForm.s_SpatialDataSet.Length, m_parentForm.s_SpatialGroup[FormIndex].WaveLength.Length];
                    xlWorkSheet = (Excel.Worksheet)xlWorkBook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing); // 새로운 Sheet 추가

                    // Each sheet is named after the map point's X and Y array values joined by x.
                    xlWorkSheet.Name = m_parentForm.s_SpatialGroup[FormIndex].ArrayX[nn].ToString() + "x" + m_parentForm.s_SpatialGroup[FormIndex].ArrayY[nn].ToString(); // Sheet의 이름을 설정

                    objHVal[0, 0] = "Time";

                    for (int nParam = 0; nParam < m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length; nParam++)
                        objHVal[0, 1 + nParam] = m_parentForm.s_SpatialDataSet[FormIndex].ParameterName[nParam];

                    for (int nWL = 0; nWL < m_parentForm.s_SpatialGroup[FormIndex].WaveLength.Length; nWL++)
                        objHWVal[0, nWL] = m_parentForm.s_SpatialGroup[FormIndex].WaveLength[nWL];

                    // Rows keep their position nRow1 in the whole data set array, so entries whose
                    // GroupIndex differs from FormIndex leave an empty time cell and zeros at
                    // their row.
                    for (int nRow1 = 0; nRow1 < m_parentForm.s_SpatialDataSet.Length; nRow1++)
                    {
                        if (m_parentForm.s_SpatialDataSet[nRow1].GroupIndex == FormIndex)
                        {
                            objVVal[nRow1, 0] = m_parentForm.s_SpatialDataSet[nRow1].MeasureTime.ToString("yyyy'/'MM'/'dd HH':'mm':'ss.FFF");
                            for (int nParam = 0; nParam < m_parentForm.s_SpatialDataSet[nRow1].ParameterName.Length; nParam++)
                                objDblVal[nRow1, nParam] = m_parentForm.s_SpatialDataSet[nRow1].ParameterList[nn][nParam];

                            for(int nWL = 0 ; nWL < m_parentForm.s_SpatialDataSet[nRow1].IntensityArray[0].Length ; nWL++)
                                objDblWVal[nRow1, nWL] = m_parentForm.s_SpatialDataSet[nRow1].IntensityArray[nn][nWL];
                        }
                    }

                    #region Hdown Value Export

                    //Value Export

                    Excel.Range ChartRange;
                    // The header row puts Time in A1 and the P parameter names after it;
                    // get_Resize fixes the final extent to 1 by P + 1.
                    ChartRange = xlApp.get_Range(xlWorkSheet.Cells[1, 1], xlWorkSheet.Cells[1, m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length + 1]);
                    ChartRange = ChartRange.get_Resize(1, m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length + 1);
                    ChartRange.set_Value(Type.Missing, objHVal);

                    Excel.Range ChartRange2;
                    // The wavelength header starts at column P + 3, leaving column P + 2 empty;
                    // with P = 4 and W = 3 the names fill A1 to E1, F stays blank and wavelengths
                    // fill G1 to I1. The resize sets the width to W whatever the second corner
                    // gives.
                    ChartRange2 = xlApp.get_Range(xlWorkSheet.Cells[1, 1 + m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length + 2], xlWorkSheet.Cells[1, m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length + m_parentForm.s_SpatialGroup[FormIndex].WaveLength.Length + 1]);
                    ChartRange2 = ChartRange2.get_Resize(1, m_parentForm.s_SpatialGroup[FormIndex].WaveLength.Length);
                    ChartRange2.set_Value(Type.Missing, objHWVal);
                    #endregion




                    #region Value Export
                    //Value Export
                    Excel.Range ChartRange1;
                    // Only the time column is written: the range is N by 1, so only column 0 of
                    // objVVal goes into column A from row 2.
                    ChartRange1 = xlApp.get_Range(xlWorkSheet.Cells[2, 1], xlWorkSheet.Cells[m_parentForm.s_SpatialDataSet.Length + 1, 1]);
                    ChartRange1 = ChartRange1.get_Resize(m_parentForm.s_SpatialDataSet.Length, 1);
                    ChartRange1.set_Value(Type.Missing, objVVal);

                    Excel.Range ChartRange3;
                    // Parameter values go into N rows by P columns starting at B2; the resize
                    // again decides the extent.
                    ChartRange3 = xlApp.get_Range(xlWorkSheet.Cells[2, 2], xlWorkSheet.Cells[2 + m_parentForm.s_SpatialDataSet.Length, 2 + m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length]);
                    ChartRange3 = ChartRange3.get_Resize(m_parentForm.s_SpatialDataSet.Length, m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length);
                    ChartRange3.set_Value(Type.Missing, objDblVal);

                    Excel.Range ChartRange4;
                    // Intensities go into N rows by W columns at row 2, starting in the same
                    // column P + 3 as the wavelength header.
                    ChartRange4 = xlApp.get_Range(xlWorkSheet.Cells[2, 1 + m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length + 2], xlWorkSheet.Cells[2 + m_parentForm.s_SpatialDataSet.Length, m_parentForm.s_SpatialDataSet[FormIndex].ParameterName.Length + m_parentForm.s_SpatialGroup[FormIndex].WaveLength.Length + 1]);
                    ChartRange4 = ChartRange4.get_Resize(m_parentForm.s_SpatialDataSet.Length, m_parentForm.s_SpatialGroup[FormIndex].WaveLength.Length);
                    ChartRange4.set_Value(Type.Missing, objDblWVal);
                    #endregion
                }

                //Save Excel
                xlWorkBook.SaveAs(saveFileDlg.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // The workbook is saved to the chosen file and closed before the Excel instance is
                // quit; cancelling the dialog skips all of it and starts no Excel.
                xlWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);

                xlApp.Quit();
            }
        }
    }
}
