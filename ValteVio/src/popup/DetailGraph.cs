/*
 * Shows, for one parameter chosen from a channel's analysis list, one trend line per entry of
 * MDIMainFrm.m_SimulData, each with its time axis shifted to start at zero. The constructor fills
 * the parameter list and the legend host; parentForm must be assigned before PlotGraphData, which
 * sets the X range and selects the first parameter. GraphData reads the parent's plot for that
 * parameter as consecutive segments, one per data set in m_SimulData order. Legends, DataListView
 * rows, colorArray and TrendGraph.Plots share that order, so handlers turn a legend's position
 * into a plot index. Save and clipboard export build a text table from the plotted points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using System.IO;
using ListViewEmbeddedControls;

namespace ValteVio.popup
{
    public partial class DetailGraph : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Source of the plotted data: PlotGraphData, GraphData and the export handlers all read
        /// from this form, so it must be set before any of them runs.
        /// </summary>
        public Data parentForm;
        /// <summary>
        /// Index into MDIMainFrm.m_deviceAnalList that refreshList reads, fixed by the constructor
        /// argument.
        /// </summary>
        int gChannel = 0;
        /// <summary>
        /// Hosts the legend panels as embedded controls in a single row, one column per legend.
        /// </summary>
        ListViewEx m_listViewEx = new ListViewEx();
        DevComponents.AdvTree.Node dataTree;
        DevComponents.AdvTree.Node AnalData;
        /// <summary>
        /// Kept in the same order as TrendGraph.Plots; colour and visibility handlers count their
        /// way to the matching PlotID to get the plot index.
        /// </summary>
        private List<MDIMainFrm.LEGEND> LegendList;
        /// <summary>
        /// Set after the first GraphData call so legends and colours are created once and reused
        /// when another parameter is selected.
        /// </summary>
        private bool start = false;
        private DevExpress.XtraEditors.ColorPickEdit lColorPickEdit;
        /// <summary>
        /// One colour per data set, indexed like the plots; LineColorChange writes back here so a
        /// chosen colour survives the next GraphData rebuild.
        /// </summary>
        List<Color> colorArray = new List<Color>();

        public double[] Trenddata;
        public double[] ElapsedTime;
        public NationalInstruments.UI.ScatterPlot TimeTrendPlot;
        /// <summary>
        /// Row index of the last right-clicked DataListView item, stored by DataListView_MouseDown.
        /// </summary>
        public int spvIndex;
        public int dataSindex;

        /// <summary>
        /// InitializeComponent must run before refreshList, which fills WLlistview; nothing is
        /// plotted yet because parentForm is still unset.
        /// </summary>
        public DetailGraph(int Channel)
        {
            InitializeComponent();
            gChannel = Channel;
            refreshList();
            InitialListviewEx();
        }

        /// <summary>
        /// Requires WLlistview to hold at least one item. Selecting item 0 raises
        /// ItemSelectionChanged, which calls GraphData(0) again through the selection handler.
        /// </summary>
        public void PlotGraphData()
        {
            // plot graph data : calculation
            (this.xAxis1 as NationalInstruments.UI.Scale).Range = new Range(0, parentForm.trendPlot.GetXData().Max());
            GraphData(0);
            WLlistview.Items[0].Selected = true;
            WLlistview.Items[0].EnsureVisible();
            WLlistview.Select();
        }

        /// <summary>
        /// Adds the single "Item" row that embedded legend panels sit in, hides the header and
        /// docks the list into UserLegend.
        /// </summary>
        private void InitialListviewEx()
        {
            LegendList = new List<MDIMainFrm.LEGEND>();
            ListViewItem topHeaderItem = new ListViewItem("Item");
            m_listViewEx.Items.Add(topHeaderItem);
            m_listViewEx.AllowColumnReorder = true;
            m_listViewEx.BackColor = Color.FromArgb(235, 236, 239);
            m_listViewEx.BorderStyle = BorderStyle.None;
            m_listViewEx.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            m_listViewEx.FullRowSelect = false;
            m_listViewEx.HideSelection = false;
            m_listViewEx.HeaderStyle = ColumnHeaderStyle.None;
            m_listViewEx.View = View.Details;
            this.UserLegend.Controls.Add(m_listViewEx);
            m_listViewEx.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// colorSize is a running x offset: the checkbox sits at 10, its 15-pixel width plus 2 puts
        /// the label at 27, and a 100-pixel label plus 4 gives a 131-pixel panel and column.
        /// ShowLegend sets the initial check state and LegendColor the label's text colour.
        /// </summary>
        public void CreateLegend(string indexTag, string LegendName, Color LegendColor, bool ShowLegend = true, bool CanClose = true)
        {
            MDIMainFrm.LEGEND Add = new MDIMainFrm.LEGEND();

            Add.pPanel = new Panel();
            Add.bCheckBox = new CheckBox();
            Add.Name = new Label();
            Add.Delbutton = new Button();
            Add.setTooltip = new ToolTip();

            int colorSize = 10;

            Add.PlotID = indexTag;
            Add.pPanel.Controls.Add(Add.bCheckBox);
            Add.pPanel.Controls.Add(Add.Name);

            Add.pPanel.BackColor = Color.Transparent;
            Add.pPanel.BorderStyle = BorderStyle.None;

            Add.bCheckBox.Location = new Point(colorSize, 3);
            Add.bCheckBox.Size = new Size(15, 15);
            Add.bCheckBox.Text = "";
            Add.bCheckBox.Tag = indexTag;
            Add.bCheckBox.CheckedChanged += new EventHandler(PlotVisibleChange);
            colorSize = colorSize + Add.bCheckBox.Size.Width + 2;

            Add.Name.AutoSize = true;
            Add.Name.Location = new Point(colorSize, 2);
            Add.Name.Size = new Size(100, 20);
            Add.Name.Text = LegendName;
            Add.Name.ForeColor = LegendColor;
            Add.Name.Tag = indexTag;
            Add.Name.Click += new EventHandler(PlotColorChange);
            colorSize = colorSize + Add.Name.Size.Width + 4;

            Add.pPanel.Size = new Size(colorSize, 25);
            Add.pPanel.Location = new Point(2, 2);

            // The CheckedChanged handler is already attached, so setting Checked runs
            // PlotVisibleChange now; this legend is not yet in LegendList, so no plot is changed.
            Add.bCheckBox.Checked = ShowLegend;

            ColumnHeader tempCol = new ColumnHeader();
            m_listViewEx.Columns.Add(tempCol);
            tempCol.Text = "ColumnHeader1";
            tempCol.Width = colorSize;
            m_listViewEx.View = View.Details;
            // LegendList.Count is still the count before this legend is added, which equals the
            // index of the column just added.
            m_listViewEx.AddEmbeddedControl(Add.pPanel, LegendList.Count, 0);

            m_listViewEx.Refresh();
            // Total legend width decides the strip height: 40 pixels when it is wider than the
            // graph, otherwise 20.
            int controlSize = 0;
            foreach (ColumnHeader c in m_listViewEx.Columns)
                controlSize += c.Width;

            if (controlSize > TrendGraph.Width)
                this.UserLegend.Size = new Size(UserLegend.Size.Width, 40);
            else
                this.UserLegend.Size = new Size(UserLegend.Size.Width, 20);

            // Added last so that LegendList.Count above pointed at this legend's own column.
            LegendList.Add(Add);
        }

        /// <summary>
        /// The picker was added inside the clicked label, so its parent gives the legend's tag. Its
        /// position in LegendList gives the plot: the third legend updates Plots[2] and
        /// colorArray[2]. The DataListView colour cell shows the change only after GraphData
        /// rebuilds the rows.
        /// </summary>
        private void LineColorChange(object sender, EventArgs e)
        {
            Label pnl = (Label)(object)this.lColorPickEdit.Parent;
            pnl.ForeColor = this.lColorPickEdit.Color;

            string indexTag = pnl.Tag.ToString();
            int channel = 0;

            foreach (MDIMainFrm.LEGEND pLeg in this.LegendList)
            {
                if (indexTag == pLeg.PlotID)
                {
                    this.TrendGraph.Plots[channel].LineColor = pnl.ForeColor;
                    colorArray[channel] = pnl.ForeColor;
                    break;
                }
                channel++;
            }
        }

        /// <summary>
        /// Each click adds a new picker to the label and stores it in lColorPickEdit, so
        /// LineColorChange always reads the most recently opened picker.
        /// </summary>
        private void PlotColorChange(object sender, EventArgs e)
        {
            Label pnl = (Label)sender;

            lColorPickEdit = new DevExpress.XtraEditors.ColorPickEdit();
            pnl.Controls.Add(lColorPickEdit);
            lColorPickEdit.Location = new Point(pnl.Left, pnl.Bottom);
            lColorPickEdit.Visible = true;
            lColorPickEdit.ShowPopup();
            lColorPickEdit.ColorChanged += new EventHandler(LineColorChange);
        }

        /// <summary>
        /// The count check avoids indexing an empty plot list; the legend's position in LegendList
        /// is used as the plot index.
        /// </summary>
        private void PlotVisibleChange(object sender, EventArgs e)
        {
            CheckBox pPB = (CheckBox)sender;
            string indexTag = pPB.Tag.ToString();

            if (this.TrendGraph.Plots.Count != 0)
            {
                int channel = 0;

                foreach (MDIMainFrm.LEGEND pLeg in this.LegendList)
                {
                    if (indexTag == pLeg.PlotID)
                    {
                        if (!pPB.Checked)
                        {
                            this.TrendGraph.Plots[channel].Visible = false;
                        }
                        else
                        {
                            this.TrendGraph.Plots[channel].Visible = true;
                        }
                        break;
                    }
                    channel++;
                }
            }
        }

        /// <summary>
        /// The first loop removes every panel from the list view while finding the tag's position.
        /// If no legend matches, channel stays 0 and the first legend and plot are removed.
        /// </summary>
        private void PlotDeleteClick(object sender, EventArgs e)
        {
            Button pPB = (Button)sender;
            string indexTag = pPB.Tag.ToString();
            int channel = 0;
            int i = 0;

            try
            {
                foreach (MDIMainFrm.LEGEND pLeg in this.LegendList)
                {
                    m_listViewEx.RemoveEmbeddedControl(pLeg.pPanel);
                    if (indexTag == pLeg.PlotID)
                    {
                        channel = i;
                    }
                    i++;
                }

                LegendList.RemoveAt(channel);

                this.TrendGraph.Plots[channel].Dispose();

                // Clear drops the items and columns, so the header row and one column per
                // remaining legend are rebuilt. This keeps the column indices contiguous and
                // aligned with LegendList again.
                this.m_listViewEx.Clear();
                this.m_listViewEx.Refresh();

                // legend item index regularity
                ListViewItem topHeaderItem = new ListViewItem("Item");
                m_listViewEx.Items.Add(topHeaderItem);

                i = 0;
                foreach (MDIMainFrm.LEGEND pLeg in this.LegendList)
                {
                    ColumnHeader tempCol = new ColumnHeader();
                    m_listViewEx.Columns.Add(tempCol);
                    m_listViewEx.AddEmbeddedControl(pLeg.pPanel, i, 0);
                    tempCol.Width = pLeg.pPanel.Width;
                    i++;
                }

                int controlSize = 0;
                foreach (ColumnHeader c in m_listViewEx.Columns)
                    controlSize += c.Width;

                // Same height rule as in CreateLegend, applied to the remaining legends.
                if (controlSize >= TrendGraph.Width)
                    this.UserLegend.Size = new Size(UserLegend.Size.Width, 40);
                else
                    this.UserLegend.Size = new Size(UserLegend.Size.Width, 20);

            }
            catch { }
        }

        /// <summary>
        /// Rebuilds all plots and DataListView rows for parameter PlotIndex, and uses the
        /// parameter's name as the graph caption.
        /// </summary>
        public void GraphData(int PlotIndex)
        {
            TrendGraph.Plots.Clear();
            DataListView.Items.Clear();
            (this.TrendGraph as NationalInstruments.UI.WindowsForms.ControlBase).Caption = WLlistview.Items[PlotIndex].Text;

            // Colours are drawn only on the first call, so later calls leave them unchanged.
            Random randomNumber = new Random();
            // initial
            if (!start)
            {
                // create Legend list
                for (int j = 0; j < MDIMainFrm.m_SimulData.Count; j++)
                {
                    // Next's upper bound is exclusive, so each channel falls in 0–254.
                    colorArray.Add(Color.FromArgb(255, randomNumber.Next(0, 255), randomNumber.Next(0, 255), randomNumber.Next(0, 255)));
                    // Tag and name are both DataName; with duplicate names, tag lookups in the
                    // handlers stop at the first match.
                    this.CreateLegend(MDIMainFrm.m_SimulData[j].DataName, MDIMainFrm.m_SimulData[j].DataName, colorArray[j], true, true);
                }
                start = true;
            }

            //plot line
            if (MDIMainFrm.m_SimulData.Count != 0)
            {
                // index is the running start, in elements, of the current data set within the
                // parent plot's arrays; channel becomes each plot's Tag.
                int index = 0;
                int channel = 0;
                // Add Plots               
                for(int i = 0; i < MDIMainFrm.m_SimulData.Count; i++)
                {
                    // The TrendPlot field is reassigned on each pass, so after the loop it holds
                    // the last data set's plot, which the reset button reads.
                    TrendPlot = new ScatterPlot();
                    TrendPlot.XAxis = xAxis1;
                    TrendPlot.YAxis = yAxis1;
                    TrendPlot.LineColor = colorArray[i];
                    TrendPlot.LineColorPrecedence = ColorPrecedence.UserColor;
                    TrendPlot.HistoryCapacity = 50000;
                    TrendGraph.Plots.Add(TrendPlot);

                    double[] trendBuf = new double[MDIMainFrm.m_SimulData[i].RawDataInfo.Length];
                    double[] eTime = new double[MDIMainFrm.m_SimulData[i].RawDataInfo.Length];
                    int ArrayCount = MDIMainFrm.m_SimulData[i].RawDataInfo.Length;
                    string DataName = MDIMainFrm.m_SimulData[i].DataName;

                    // Row i matches plot i. The plot is already added above, so the ItemChecked
                    // event that setting Checked raises can index Plots[i]. Per-subitem styling
                    // lets subitem 1 act as a colour swatch.
                    DataListView.Items.Add(DataName);
                    DataListView.Items[i].SubItems.Add("    ");
                    DataListView.Items[i].Checked = true;
                    DataListView.Items[i].UseItemStyleForSubItems = false;
                    DataListView.Items[i].SubItems[1].BackColor = TrendGraph.Plots[i].LineColor;
                    DataListView.Items[i].SubItems[1].Text = "         ";

                    // BlockCopy offsets and counts are in bytes, at 8 per double. With sets of 100
                    // and 150 points, the second copy starts at byte 800 and copies 1200 bytes.
                    // The parent plot must hold at least the sum of all lengths.
                    Buffer.BlockCopy(this.parentForm.TrendGraph.Plots[PlotIndex].GetYData(), 8 * index, trendBuf, 0, 8 * ArrayCount);
                    Buffer.BlockCopy(this.parentForm.TrendGraph.Plots[PlotIndex].GetXData(), 8 * index, eTime, 0, 8 * ArrayCount);
                    // Shifts each set so its first time is 0: 12.5, 13.0, 13.5 become 0, 0.5, 1.0.
                    // Each RawDataInfo must be non-empty because eTime[0] is read.
                    double firstTime = eTime[0];

                    for (int j = 0; j < ArrayCount; j++)
                        eTime[j] = eTime[j] - firstTime;

                    index += ArrayCount;
                    // The tag equals the plot's index i, which DataListView_ItemChecked compares
                    // with the row index.
                    TrendPlot.Tag = channel;
                    TrendPlot.PlotXY(eTime, trendBuf);
                    channel++;
                }
            }
        }

        /// <summary>
        /// Lists the channel's wavelength items first, then its equations. Each clone's Description
        /// column is replaced by its third subitem, so every source item needs at least three
        /// subitems.
        /// </summary>
        public void refreshList()
        {
            WLlistview.Items.Clear();
            MDIMainFrm.strucAnalList tempAnalList = MDIMainFrm.m_deviceAnalList[gChannel];
            if (MDIMainFrm.SelDevIndex == -1) return;
            if (tempAnalList.WLData != null)
            {
                for (int i = 0; i < tempAnalList.WLData.Items.Count; i++)
                {
                    WLlistview.Items.Add((ListViewItem)tempAnalList.WLData.Items[i].Clone());
                    WLlistview.Items[i].SubItems[1] = WLlistview.Items[i].SubItems[2];
                }
            }
            if (tempAnalList.EquationData != null)
            {
                for (int i = 0; i < tempAnalList.EquationData.Items.Count; i++)
                {
                    WLlistview.Items.Add((ListViewItem)tempAnalList.EquationData.Items[i].Clone());
                    // Equation rows follow the wavelength rows, so their index is offset by the
                    // wavelength count, or 0 when WLData is null.
                    WLlistview.Items[(tempAnalList.WLData?.Items.Count ?? 0) + i].SubItems[1] = WLlistview.Items[(tempAnalList.WLData?.Items.Count ?? 0) + i].SubItems[2];
                    WLlistview.Items[(tempAnalList.WLData?.Items.Count ?? 0) + i].ImageIndex = 2;
                }
            }
        }
        
        /// <summary>
        /// Tag equals the row index for every plot built by GraphData, so in practice the plot's
        /// visibility follows the row's check state.
        /// </summary>
        private void DataListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if(Convert.ToInt32(TrendGraph.Plots[e.Item.Index].Tag) == e.Item.Index && !e.Item.Checked)
            {
                TrendGraph.Plots[e.Item.Index].Visible = false;
            }
            else
            {
                TrendGraph.Plots[e.Item.Index].Visible = true;
            }
        }

        /// <summary>
        /// The event also fires for the item being deselected, so changing selection plots the old
        /// item and then the new one; the last call decides what is shown.
        /// </summary>
        private void WLlistview_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            GraphData(e.ItemIndex);
        }

        /// <summary>
        /// Shows the context menu 650 pixels right of the click, in form coordinates, only for a
        /// right click on a row.
        /// </summary>
        private void DataListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (DataListView.GetItemAt(e.X, e.Y) != null)
            {
                if(e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    spvIndex = DataListView.GetItemAt(e.X, e.Y).Index;
                    if (spvIndex < 0) return;
                    DataSMenu.Show(this, e.X + 650, e.Y);
                }
            }
        }

        /// <summary>
        /// Ranges come from the last-created plot only, and the axes then return to auto scale.
        /// With empty data, Max throws and the catch leaves the axes unchanged.
        /// </summary>
        private void toolStripTrendReset_Click(object sender, EventArgs e)
        {
            try
            {
                this.yAxis1.Range = new NationalInstruments.UI.Range(0, TrendPlot.GetYData().Max());
                xAxis1.Range = new NationalInstruments.UI.Range(0, TrendPlot.GetXData().Max());
                this.yAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleVisibleExact;
                this.xAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleVisibleExact;
            }
            catch { }
        }

        /// <summary>
        /// The check is on the parent's TimeTrendPlot, but the rows exported come from this form's
        /// first plot.
        /// </summary>
        private void TrendSave_Click(object sender, EventArgs e)
        {
            int dataSize = parentForm.pDataProcessing.pAnalParam.TimeTrendPlot.Length;
            int arraySize = 0;

            if (dataSize > 0)
            {
                arraySize = parentForm.pDataProcessing.pAnalParam.TimeTrendPlot[0].HistoryCount;

                if (arraySize > 0)
                {
                    System.Windows.Forms.SaveFileDialog savedlg = new System.Windows.Forms.SaveFileDialog();
                    savedlg.Title = "Save Trend Data";
                    savedlg.Filter = "Excel Files(*.csv)|*.csv|Text files(*.txt)|*.txt";

                    if (savedlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // FilterIndex becomes the separator mode: 1 (csv) uses a comma and 2 (txt)
                        // a tab. Rows follow the first plot's point count, so points of longer
                        // plots beyond it are not written.
                        if (!SaveTimeTrendFiletoData(this.TrendGraph.Plots[0].GetXData(), savedlg.FileName, savedlg.FilterIndex))
                            System.Windows.Forms.MessageBox.Show("Could not create file", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
                else
                    System.Windows.Forms.MessageBox.Show("Trend data is null", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Trend data is null", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Uses the parent's first TimeTrendPlot X data as the row source, tab separators and no
        /// progress window.
        /// </summary>
        private void TrendClipcopy_Click(object sender, EventArgs e)
        {
            if (this.parentForm.pDataProcessing.pAnalParam.TimeTrendPlot.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Trend data is null", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            System.Windows.Forms.Clipboard.SetText(trendFileToTextData(this.parentForm.pDataProcessing.pAnalParam.TimeTrendPlot[0].GetXData(), 2, false));
            System.Windows.Forms.MessageBox.Show("Copy to clipboard", "Data Copy", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Panning below zero is undone, then the range is moved to start at 0 while keeping the
        /// width of the restored range.
        /// </summary>
        private void TrendGraph_XAxisRangeChanged(object sender, XAxisEventArgs e)
        {
            if(e.Action == GraphAction.Pan && e.XAxis.Range.Minimum < 0)
            {
                this.TrendGraph.UndoZoomPan();
                xAxis1.Range = new Range(0, xAxis1.Range.Maximum - xAxis1.Range.Minimum);
            }
        }

        /// <summary>
        /// Create overwrites any existing file. Exceptions from creating or writing are not caught
        /// here and reach the caller.
        /// </summary>
        public bool SaveTimeTrendFiletoData(double[] TrendArray, string FilePath, int Mode)
        {
            System.IO.FileInfo pFileInfo = new System.IO.FileInfo(FilePath);
            System.IO.Stream pStream;
            System.IO.StreamWriter pWriter;

            System.IO.FileStream fs = pFileInfo.Create();
            pStream = fs;
            if (pStream != null)
            {
                pWriter = new System.IO.StreamWriter(pStream);
                pWriter.Write(trendFileToTextData(TrendArray, Mode, true));
                pWriter.Close();
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The output has an [Information] block with the model-serial and integration time of the
        /// parent's current channel, then a header row of "Elapsed Time(s)" and each DataName. Any
        /// separatorMode other than 2 gives a comma. TrendGraph must hold at least DataFileCnt
        /// plots.
        /// </summary>
        public string trendFileToTextData(double[] TrendArray, int separatorMode, bool ShowProgress)
        {
            string temp = "";
            int DataFileCnt = MDIMainFrm.m_SimulData.Count;
            int dataIndex = TrendArray.Length;
            long dataCount = TrendArray.LongLength;
            string separator = ",";

            ValteVio.WaitForm.ProgressWf dlProgressWf = null;
            if (ShowProgress)
            {
                dlProgressWf = new ValteVio.WaitForm.ProgressWf(ValteVio.WaitForm.ProgressWf.PROCMODE.SAVETREND);
                dlProgressWf.Show(this.parentForm);
                dlProgressWf.label.Text = "Save trend file";
                dlProgressWf.progressBar.Position = 0;
            }

            if (separatorMode == 1)
                separator = ",";
            else if (separatorMode == 2)
                separator = "\t";

            temp += "[Information]" + Environment.NewLine;
            temp += "Unit Serial No : " + MDIMainFrm.m_properties[this.parentForm.pDataProcessing.CurrentCh].strModel?.ToString() + "-" + MDIMainFrm.m_properties[this.parentForm.pDataProcessing.CurrentCh].strSerial?.ToString() + Environment.NewLine;
            temp += "Integration Time : " +  MDIMainFrm.m_properties[this.parentForm.pDataProcessing.CurrentCh].IntegrationTime.ToString("F1") + "ms" + Environment.NewLine;
            temp += "[Trend Data]" + Environment.NewLine;
            temp += "Elapsed Time(s)";
            double xData = 0, yData = 0;

            if (DataFileCnt > 0)
            {
                for (int j = 0; j < DataFileCnt; j++)
                    temp = temp + separator + MDIMainFrm.m_SimulData[j].DataName;
                temp += separator;
            }

            temp += Environment.NewLine;
            // There is one row per entry of TrendArray. Column j is point i of plot j, left
            // empty when plot j has fewer points.
            for (int i = 0; i < dataCount; i++)
            {
                string temp2 = "";
                if (dataCount > 0)
                {
                    for (int j = 0; j < DataFileCnt; j++)
                    {
                        if (i < this.TrendGraph.Plots[j].HistoryCount)
                        {
                            this.TrendGraph.Plots[j].GetDataPoint(i, out xData, out yData);
                            temp2 = temp2 + separator + yData.ToString();
                        }
                        else
                            temp2 += separator;

                        if (ShowProgress)
                        {
                            // Invoke runs the delegate on parentForm's UI thread and waits for it
                            // to finish.
                            this.parentForm.Invoke(new MethodInvoker(delegate
                            {
                                // With 2 data sets and 100 rows, row 50 shows 25 percent.
                                dlProgressWf.progressBar.Position = (int)(100.0 * i / (DataFileCnt * dataCount));
                            }));

                            this.parentForm.Invoke(new MethodInvoker(delegate
                            {
                                // With 2 data sets and 100 rows, row 1 at j 0 shows "100/200".
                                dlProgressWf.strDataCount.Text = (i * dataCount + j).ToString() + "/" + (DataFileCnt * dataCount).ToString();
                            }));
                        }
                    }
                    temp2 += separator;
                }
                // The first column is the row's TrendArray value to two decimals; the whole table
                // is built as one in-memory string.
                temp = temp + TrendArray[i].ToString("F2") + temp2 + Environment.NewLine;
            }

            // The window exists only when ShowProgress was true.
            if (dlProgressWf != null)
                dlProgressWf.Close();

            return temp;
        }
    }
}
