/*
 * Shows the details of one advanced parameter at a time. The constructor turns the rows of a
 * caller's ListView into a tree of TG and TE parameter nodes. A tree selection, or index 0 at
 * startup, goes through ChangeParamUIUpdate, which finds the matching row, rebuilds the legend
 * and, for a TG row, creates four result rows in listResult and four matching time plots. After
 * that, the double overload of UpdatePlotData plots the model and fitting spectra and appends live
 * results, SimualationDataUpdate replays stored simulation series from lsTGSimData, and the int
 * overload of UpdatePlotData moves the view to one stored step. These calls share
 * iCurSelParamIndex, the index arrays built by AdvListUIRefresh and ResultPlot, so
 * AdvListUIRefresh and then ChangeParamUIUpdate for a TG row must run before any update method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using ListViewEmbeddedControls;
using DevExpress.XtraEditors;
using DevComponents.AdvTree;

namespace ValteVio.popup
{
    public partial class AdvancedDetail : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Legend entries currently shown. Its Count gives the column for the next legend in
        /// CreateLegend, and ChangeParamUIUpdate empties it.
        /// </summary>
        List<MDIMainFrm.LEGEND> LegendList;
        /// <summary>
        /// Kind of a parameter row, taken in AdvListUIRefresh from the text of the row's last
        /// subitem ("TG" or "TE").
        /// </summary>
        public enum ParamType
        {
            ADV_TG = 0,
            ADV_TE = 1,
        }
        public int[] iPramType;
        /// <summary>
        /// One tree node per parameter row, rebuilt by AdvListUIRefresh. It is static, so every
        /// instance of the form shares it.
        /// </summary>
        public static Node[] node_AdvParam;
        /// <summary>
        /// Four time plots for a TG parameter, in the same order as the rows of listResult:
        /// temperature, background, strength, wavelength shift. It stays null until
        /// ChangeParamUIUpdate first handles a TG row.
        /// </summary>
        public ScatterPlot[] ResultPlot;
        /// <summary>
        /// Holds the legend panels inside UserLegend. Each legend is an embedded control in row 0,
        /// in its own column.
        /// </summary>
        ListViewEx m_listViewExMD = new ListViewEx();
        /// <summary>
        /// Row index, in the caller's parameter ListView, of the parameter being shown.
        /// </summary>
        public int iCurSelParamIndex;
        /// <summary>
        /// For each row, its position among rows of the same type, so TG rows count 0, 1, 2
        /// separately from TE rows. UpdatePlotData uses it to index the TG data list.
        /// </summary>
        public int[] iParamListIndex;

        /// <summary>
        /// Stored simulation results, one entry per row, read by SimualationDataUpdate.
        /// </summary>
        public List<DataProcessing.TGCalParam> lsTGSimData;
        /// <summary>
        /// For each row, the flat index of its parameter node in the tree. AdvListUIRefresh shows
        /// how it is counted.
        /// </summary>
        public int[] iListToParamIndex;
        public ParamType[] m_ParamListType;
        
        public XAxis ResultXAxis = new XAxis();
        public YAxis ResultYAxis = new YAxis();
        /// <summary>
        /// True until the constructor finishes, so the tree's selection event is ignored while the
        /// constructor builds the UI and selects the first parameter.
        /// </summary>
        public bool bInitDlg = true;

        /// <summary>
        /// Simulation step last shown by the int overload of UpdatePlotData. SimualationDataUpdate
        /// reuses it to choose which stored fitting spectrum and result values to show.
        /// </summary>
        public int iSimulXCoursorIndex = 0;

        /// <summary>
        /// Each row of lvADVList describes one parameter and has its type in the last subitem. With
        /// no rows nothing is built: the index arrays stay null and no result plots exist.
        /// </summary>
        public AdvancedDetail(ListView lvADVList)
        {
            InitializeComponent();
            LegendList = new List<MDIMainFrm.LEGEND>();
            lsTGSimData = new List<DataProcessing.TGCalParam>();

            #region Graph 선명 Property 설정
            scatterPlot1.CanScaleYAxis = true;
            scatterPlot1.HistoryCapacity = 1;
            scatterPlot1.LineColor = Color.RoyalBlue;
            scatterPlot1.LineColorPrecedence = ColorPrecedence.UserDefinedColor;
            scatterPlot1.LineWidth = 0.5f;
            scatterPlot1.PointSize = new Size(10, 10);
            scatterPlot1.ToolTipXFormat = new FormatString(FormatStringMode.Numeric, "F1");

            scatterPlot2.CanScaleYAxis = true;
            scatterPlot2.HistoryCapacity = 1;
            scatterPlot2.LineColor = Color.Black;
            scatterPlot2.LineColorPrecedence = ColorPrecedence.UserDefinedColor;
            scatterPlot2.LineWidth = 0.5f;
            scatterPlot2.PointSize = new Size(10, 10);
            scatterPlot2.ToolTipXFormat = new FormatString(FormatStringMode.Numeric, "F1");

            ResultXAxis.Caption = "Time";
            ResultXAxis.MajorDivisions.GridColor = Color.LightGray;
            ResultXAxis.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "H'h':m'm':s's'");
            // Fixed mode keeps the result x axis at 0 to 180 instead of rescaling to the appended
            // times.
            ResultXAxis.Mode = AxisMode.Fixed;
            ResultXAxis.Range = new Range(0, 180);

            ResultYAxis.Caption = "Value";
            ResultYAxis.MajorDivisions.GridColor = Color.LightGray;
            ResultYAxis.MajorDivisions.GridVisible = true;

            // The result plots created later in ChangeParamUIUpdate are bound to these two axes.
            ResultGraph.XAxes.AddRange(new XAxis[] { ResultXAxis });
            ResultGraph.YAxes.AddRange(new YAxis[] { ResultYAxis });
            #endregion

            // A single placeholder row is needed because CreateLegend embeds every legend panel
            // into row 0.
            ListViewItem item = new ListViewItem("Item");
            m_listViewExMD.Items.Add(item);

            m_listViewExMD.AllowColumnReorder = true;
            m_listViewExMD.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            m_listViewExMD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            m_listViewExMD.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            m_listViewExMD.FullRowSelect = false;
            m_listViewExMD.HideSelection = false;
            m_listViewExMD.HeaderStyle = ColumnHeaderStyle.None;
            m_listViewExMD.View = System.Windows.Forms.View.Details;

            UserLegend.Controls.Add(this.m_listViewExMD);
            m_listViewExMD.Dock = DockStyle.Fill;

            if (lvADVList.Items.Count > 0)
            {
                AdvListUIRefresh(lvADVList);

                // ChangeParamUIUpdate(0) finds no row here, because tree indexes start at 1, so
                // this 0 stays and the first row is shown.
                iCurSelParamIndex = 0;

                ChangeParamUIUpdate(iCurSelParamIndex);
            }

            // Only from now on does a tree selection rebuild the UI.
            bInitDlg = false;
        }
        /// <summary>
        /// Rebuilds the nodes under the root from ParamList and resizes every index array to the
        /// row count. A row whose last subitem is neither "TG" nor "TE" still gets a node, but its
        /// index entries stay 0 and its type stays ADV_TG, the enum default.
        /// </summary>
        public void AdvListUIRefresh(ListView ParamList)
        {
            int iPCnt = 0;
            int iECnt = 0;
            iParamListIndex = new int[ParamList.Items.Count];
            m_ParamListType = new ParamType[ParamList.Items.Count];
            iListToParamIndex = new int[ParamList.Items.Count];
            node_AdvancedList.Nodes.Clear();
            node_AdvParam = new Node[ParamList.Items.Count];

            int iCyc = 0;
            // Starts at 1 because the root node takes index 0 in the flat count.
            int iInitPCnt = 1;
            foreach (ListViewItem item in ParamList.Items)
            {
                node_AdvParam[iCyc] = new Node();
                node_AdvParam[iCyc].Expanded = false;
                // Subitem 0 gives the name, and the tree's markup shows it in bold.
                node_AdvParam[iCyc].Name = "node_" + item.SubItems[0].Text;
                node_AdvParam[iCyc].Text = "<b>" + item.SubItems[0].Text + "</b>";

                // TG rows read subitems 3 through 6 (band, initial guess temperature, background,
                // wavelength shift), so such rows need at least seven subitems.
                if (item.SubItems[item.SubItems.Count - 1].Text == "TG")
                {
                    node_AdvParam[iCyc].ImageIndex = 0;

                    Node[] node_AdvValue = new Node[5];
                    node_AdvValue[0] = new Node();
                    node_AdvValue[0].Expanded = false;
                    node_AdvValue[0].Name = "node_ParamType";
                    node_AdvValue[0].Text = "Gas Temperature";
                    node_AdvValue[0].Selectable = false;

                    node_AdvValue[1] = new Node();
                    node_AdvValue[1].Expanded = false;
                    node_AdvValue[1].Name = "node_SelBand";
                    node_AdvValue[1].Text = "<b>Band :</b> " + item.SubItems[3].Text + "-0 Band";
                    node_AdvValue[1].Selectable = false;

                    node_AdvValue[2] = new Node();
                    node_AdvValue[2].Expanded = false;
                    node_AdvValue[2].Name = "node_IGT";
                    node_AdvValue[2].Text = "<b>Init Guess T :</b> " + item.SubItems[4].Text;
                    node_AdvValue[2].Selectable = false;

                    node_AdvValue[3] = new Node();
                    node_AdvValue[3].Expanded = false;
                    node_AdvValue[3].Name = "node_BG";
                    node_AdvValue[3].Text = "<b>Background :</b> " + item.SubItems[5].Text;
                    node_AdvValue[3].Selectable = false;

                    node_AdvValue[4] = new Node();
                    node_AdvValue[4].Expanded = false;
                    node_AdvValue[4].Name = "node_WS";
                    node_AdvValue[4].Text = "<b>Wavelength Shift :</b> " + item.SubItems[6].Text;
                    node_AdvValue[4].Selectable = false;

                    for (int i = 0; i < 5; i++)
                        node_AdvParam[iCyc].Nodes.Add(node_AdvValue[i]);

                    m_ParamListType[iCyc] = ParamType.ADV_TG;
                    m_ParamListType[iCyc] = ParamType.ADV_TG;
                    // For rows TG, TE, TG these entries are 0, 0 and 1.
                    iParamListIndex[iCyc] = iPCnt;
                    iPCnt++;

                    // Example: rows TG, TE, TG get tree indexes 1, 7 and 8. The first TG takes 1
                    // and its five children take 2 to 6.
                    iListToParamIndex[iCyc] = iInitPCnt;
                    iInitPCnt += 6; //TG는 기본 6개
                }

                else if (item.SubItems[item.SubItems.Count - 1].Text == "TE")
                {
                    node_AdvParam[iCyc].ImageIndex = 3;

                    m_ParamListType[iCyc] = ParamType.ADV_TG;
                    m_ParamListType[iCyc] = ParamType.ADV_TE;
                    iParamListIndex[iCyc] = iECnt;
                    iECnt++;

                    iListToParamIndex[iCyc] = iInitPCnt;
                    iInitPCnt += 1; // TE has no child rows
                }

                node_AdvancedList.Nodes.Add(node_AdvParam[iCyc]);
                iCyc++;
            }
        }
        /// <summary>
        /// Takes a tree index, not a row index, and finds the row whose parameter node sits there.
        /// If no row matches, such as for the root or a child node, iCurSelParamIndex keeps its
        /// previous value and that row is rebuilt again.
        /// </summary>
        public void ChangeParamUIUpdate(int iSelTreeViewIndex)
        {
            #region Legend Setting
            LegendList.Clear();
            // ListView.Clear removes columns as well as items, so the placeholder row is added
            // back for CreateLegend to embed into.
            m_listViewExMD.Clear();
            m_listViewExMD.Refresh();

            ListViewItem item = new ListViewItem("Item");
            m_listViewExMD.Items.Add(item);
            #endregion

            for (int i = 0; i < iListToParamIndex.Count(); i++)
            {
                if (iListToParamIndex[i] == iSelTreeViewIndex)
                {
                    iCurSelParamIndex = i;
                    break;
                }
            }

            if (m_ParamListType[iCurSelParamIndex] == ParamType.ADV_TG)
            {
                // Tags "0" and "1" tie each legend checkbox to scatterPlot1 and scatterPlot2 in
                // PlotVisibleChange. CanClose false hides the delete button.
                CreateLegend("0", "Modeling Data", scatterPlot1.LineColor, true, false);
                CreateLegend("1", "Fitting Data", scatterPlot2.LineColor, true, false);

                // Row order here must match ResultPlot order, because listResult_ItemChecked and
                // the update methods address both by the same index.
                listResult.Items.Clear();
                ListViewItem[] resultItem = new ListViewItem[4];

                resultItem[0] = new ListViewItem(new string[] { "", "Temperature", "0"}, 0);
                resultItem[0].UseItemStyleForSubItems = false;
                resultItem[0].Checked = true;
                // Setting both back and fore color of the first cell turns the "C" column into a
                // color swatch with no visible text. UseItemStyleForSubItems false allows this
                // per-cell style.
                resultItem[0].SubItems[0].BackColor = Color.Red;
                resultItem[0].SubItems[0].ForeColor = Color.Red;
                listResult.Items.Add(resultItem[0]);

                resultItem[1] = new ListViewItem(new string[] { "", "Background", "0"}, 0);
                resultItem[1].UseItemStyleForSubItems = false;
                resultItem[1].Checked = false;
                resultItem[1].SubItems[0].BackColor = Color.Blue;
                resultItem[1].SubItems[0].ForeColor = Color.Blue;
                listResult.Items.Add(resultItem[1]);

                resultItem[2] = new ListViewItem(new string[] { "", "Strength", "0"}, 0);
                resultItem[2].UseItemStyleForSubItems = false;
                resultItem[2].Checked = false;
                resultItem[2].SubItems[0].BackColor = Color.Green;
                resultItem[2].SubItems[0].ForeColor = Color.Green;
                listResult.Items.Add(resultItem[2]);

                resultItem[3] = new ListViewItem(new string[] { "", "WL Shift", "0"}, 0);
                resultItem[3].UseItemStyleForSubItems = false;
                resultItem[3].Checked = false;
                resultItem[3].SubItems[0].BackColor = Color.Yellow;
                resultItem[3].SubItems[0].ForeColor = Color.Yellow;
                listResult.Items.Add(resultItem[3]);

                ResultPlot = new ScatterPlot[4];
                // Replacing all plots drops any data from a previous parameter. Only the
                // temperature plot starts visible, because only its row is checked.
                ResultGraph.Plots.Clear();

                for (int i = 0; i < 4; i++)
                {
                    ResultPlot[i] = new ScatterPlot();
                    ResultPlot[i].CanScaleYAxis = true;
                    ResultPlot[i].LineColor = Color.MidnightBlue;
                    ResultPlot[i].LineColorPrecedence = ColorPrecedence.UserDefinedColor;
                    ResultPlot[i].ToolTipsEnabled = true;
                    ResultPlot[i].Visible = resultItem[i].Checked;

                    ResultPlot[i].XAxis = ResultXAxis;
                    ResultPlot[i].YAxis = ResultYAxis;

                    if (i == 0) //Gas Temperature
                        ResultPlot[i].LineColor = Color.Red;
                    else if (i == 1) //Background
                        ResultPlot[i].LineColor = Color.Blue;
                    else if (i == 2) //Strength
                        ResultPlot[i].LineColor = Color.Green;
                    else if (i == 3) //WaveLength
                        ResultPlot[i].LineColor = Color.Yellow;

                    ResultGraph.Plots.Add(ResultPlot[i]);
                }


            }
            else if (m_ParamListType[iCurSelParamIndex] == ParamType.ADV_TE)
            {
            }
        }
        /// <summary>
        /// Live update. elaspedTime is the x value appended to each result plot, so repeated calls
        /// build one time series per result. TgParam is indexed by the row's TG count, not its row
        /// number. This requires listResult to hold the four TG rows and ResultPlot to exist.
        /// </summary>
        public void UpdatePlotData(List<DataProcessing.TGCalParam> TgParam, double elaspedTime)
        {
            #region Gas Temperature Tab
            this.scatterPlot1.PlotXY(TgParam[iParamListIndex[iCurSelParamIndex]].CalWLTable, TgParam[iParamListIndex[iCurSelParamIndex]].dModelingData);
            this.scatterPlot2.PlotXY(TgParam[iParamListIndex[iCurSelParamIndex]].CalWLTable, TgParam[iParamListIndex[iCurSelParamIndex]].dFittingData);

            // Results are shown with two decimals, so 1523.456 shows as 1523.46.
            listResult.Items[0].SubItems[2].Text = TgParam[iParamListIndex[iCurSelParamIndex]].CalTemperature.ToString("F2");
            listResult.Items[1].SubItems[2].Text = TgParam[iParamListIndex[iCurSelParamIndex]].dBackgroundOutput.ToString("F2");
            listResult.Items[2].SubItems[2].Text = TgParam[iParamListIndex[iCurSelParamIndex]].dStrengthOutput.ToString("F2");
            listResult.Items[3].SubItems[2].Text = TgParam[iParamListIndex[iCurSelParamIndex]].dWavelengthShiftOutput.ToString("F2");

            // PlotXYAppend adds one point per call, whereas the PlotXY calls above replace the
            // whole spectrum each time.
            this.ResultPlot[0].PlotXYAppend(elaspedTime, TgParam[iParamListIndex[iCurSelParamIndex]].CalTemperature);
            this.ResultPlot[1].PlotXYAppend(elaspedTime, TgParam[iParamListIndex[iCurSelParamIndex]].dBackgroundOutput);
            this.ResultPlot[2].PlotXYAppend(elaspedTime, TgParam[iParamListIndex[iCurSelParamIndex]].dStrengthOutput);
            this.ResultPlot[3].PlotXYAppend(elaspedTime, TgParam[iParamListIndex[iCurSelParamIndex]].dWavelengthShiftOutput);
            #endregion
           
        }
        /// <summary>
        /// This overload is chosen over the double one when the second argument is an int. It shows
        /// stored step iSimLoadCnt: the fitting spectrum comes from lsSimTGFittingData and the
        /// result values are read back from the y data already in ResultPlot. The result plots must
        /// therefore hold at least iSimLoadCnt + 1 points, as SimualationDataUpdate fills them.
        /// </summary>
        public void UpdatePlotData(List<DataProcessing.TGCalParam> TgParam, int iSimLoadCnt) //Use Simulation Data
        {
            #region Gas Temperature Tab
            this.scatterPlot1.PlotXY(TgParam[iParamListIndex[iCurSelParamIndex]].CalWLTable, TgParam[iParamListIndex[iCurSelParamIndex]].dModelingData);
            this.scatterPlot2.PlotXY(TgParam[iParamListIndex[iCurSelParamIndex]].CalWLTable, TgParam[iParamListIndex[iCurSelParamIndex]].lsSimTGFittingData[iSimLoadCnt]);
                
            listResult.Items[0].SubItems[2].Text = ((XYPlot)(ResultPlot[0])).GetYData()[iSimLoadCnt].ToString("F2");
            listResult.Items[1].SubItems[2].Text = ((XYPlot)(ResultPlot[1])).GetYData()[iSimLoadCnt].ToString("F2");
            listResult.Items[2].SubItems[2].Text = ((XYPlot)(ResultPlot[2])).GetYData()[iSimLoadCnt].ToString("F2");
            listResult.Items[3].SubItems[2].Text = ((XYPlot)(ResultPlot[3])).GetYData()[iSimLoadCnt].ToString("F2");

            #endregion
            // Remembered so that a later SimualationDataUpdate shows the same step.
            iSimulXCoursorIndex = iSimLoadCnt;
        }

        /// <summary>
        /// Builds one legend entry (checkbox, colored label, delete button) in a panel and embeds
        /// the panel in row 0 of m_listViewExMD at column LegendList.Count, then adds it to
        /// LegendList. Call order therefore sets column order.
        /// </summary>
        public void CreateLegend(string indexTag,
            string LegendName,
            Color LegendColor,
            bool ShowLegend = true, 
            bool CanClose = true)
        {
            MDIMainFrm.LEGEND NewLegend = new MDIMainFrm.LEGEND();
            NewLegend.pPanel = new System.Windows.Forms.Panel();
            NewLegend.bCheckBox = new System.Windows.Forms.CheckBox();
            NewLegend.Name = new System.Windows.Forms.Label();
            NewLegend.Delbutton = new System.Windows.Forms.Button();
            NewLegend.setTooltip = new System.Windows.Forms.ToolTip();

            // Running x position inside the panel. Traced with a default 75 pixel button: checkbox
            // at 10, label at 27, the sum becomes 104, and the panel and column come out 124
            // pixels wide.
            int tmpWidthSum = 10;

            NewLegend.PlotID = indexTag;

            #region 새로운 Legend Panel에 Legend Controls 추가             
            NewLegend.pPanel.Controls.Add(NewLegend.bCheckBox);
            NewLegend.pPanel.Controls.Add(NewLegend.Name);
            NewLegend.pPanel.Controls.Add(NewLegend.Delbutton);
            #endregion

            #region 새로운 CheckBox 추가 
            NewLegend.pPanel.BackColor = Color.Transparent;
            NewLegend.pPanel.BorderStyle = BorderStyle.None;

            NewLegend.bCheckBox.Location = new Point(tmpWidthSum, 3);
            NewLegend.bCheckBox.Size = new Size(15, 15);
            NewLegend.bCheckBox.Text = "";
            NewLegend.bCheckBox.Tag = indexTag;
            // The handler is wired before Checked is set below, so setting Checked to true raises
            // CheckedChanged and makes the matching plot visible.
            NewLegend.bCheckBox.CheckedChanged += new EventHandler(PlotVisibleChange);

            tmpWidthSum += NewLegend.bCheckBox.Size.Width + 2;
            #endregion
            #region 새로운 Text Label 추가 
            NewLegend.Name.AutoSize = true;
            NewLegend.Name.Location = new Point(tmpWidthSum, 2);
            NewLegend.Name.Size = new Size(LegendName.Length * 20, 20);
            // The four leading spaces leave room for the colored line that NamePaint draws at the
            // left of the label.
            NewLegend.Name.Text = "    " + LegendName;
            NewLegend.Name.ForeColor = LegendColor;
            NewLegend.Name.Tag = indexTag;

            tmpWidthSum += NewLegend.Delbutton.Size.Width + 2;
            #endregion
           
            NewLegend.pPanel.Size = new Size(tmpWidthSum + 20, 25);
            NewLegend.pPanel.Location = new Point(2, 2);
            NewLegend.bCheckBox.Checked = ShowLegend;
            NewLegend.Delbutton.Visible = CanClose;

            #region Name 출력 시 Legend라인 그려주기 

            NewLegend.Name.Paint += new PaintEventHandler(NamePaint);
            #endregion
            #region Listview UI 설정

            // One column per legend, as wide as its panel, so each new legend sits to the right of
            // the previous one.
            ColumnHeader header = new ColumnHeader();
            m_listViewExMD.Columns.Add(header);
            header.Text = "ColumnHeader1";
            header.Width = tmpWidthSum + 20;

            m_listViewExMD.View = System.Windows.Forms.View.Details;
            m_listViewExMD.AddEmbeddedControl(NewLegend.pPanel, LegendList.Count, 0);
            m_listViewExMD.Refresh();

            int iWithSum = 0;
            foreach (ColumnHeader column in m_listViewExMD.Columns)
            {
                iWithSum += column.Width;
            }
            // When the legend columns together are wider than ModelGraph, the legend strip grows
            // to 40 pixels; otherwise it is 20.
            if (iWithSum > ModelGraph.Width)
                UserLegend.Size = new Size(UserLegend.Size.Width, 40);
            else
                UserLegend.Size = new Size(UserLegend.Size.Width, 20);
            #endregion

            LegendList.Add(NewLegend);
        }
        /// <summary>
        /// Draws the sample line for a legend label: a 2 pixel line from (0,7) to (15,7) in the
        /// label's color. The Button branch draws a gray X, but CreateLegend subscribes only the
        /// label's Paint.
        /// </summary>
        private void NamePaint(object sender, PaintEventArgs e)
        {
            #region Legend & Button Bar Draw
            if (sender is Label)
            {
                Label ChkLabel = (Label)sender;
                System.Drawing.Point vPoint = new System.Drawing.Point(0, 7);
                System.Drawing.Point hPoint = new System.Drawing.Point(15, 7);
                e.Graphics.DrawLine(new Pen(ChkLabel.ForeColor, 2), vPoint, hPoint);
            }
            else if (sender is Button)
            {
                Button ChkButton = (Button)sender;
                System.Drawing.Point tarPoint1 = new System.Drawing.Point(2, 2);
                System.Drawing.Point srcPoint1 = new System.Drawing.Point(13, 13);
                System.Drawing.Point tarPoint2 = new System.Drawing.Point(2, 13);
                System.Drawing.Point srcPoint2 = new System.Drawing.Point(13, 2);
                e.Graphics.DrawLine(new Pen(Color.DarkGray, 1), tarPoint1, srcPoint1);
                e.Graphics.DrawLine(new Pen(Color.DarkGray, 1), tarPoint2, srcPoint2);
            }
            #endregion
        }
        /// <summary>
        /// Maps a legend checkbox to its spectrum plot by tag. Any tag other than "0" or "1" leaves
        /// every plot unchanged.
        /// </summary>
        private void PlotVisibleChange(object sender, EventArgs e)
        {
            CheckBox ChkCheckBox = (CheckBox)sender;
            ScatterPlot ChkPlot = null;

            string indexTag = ChkCheckBox.Tag.ToString();

            if (indexTag == "0") ChkPlot = scatterPlot1;
            else if (indexTag == "1") ChkPlot = scatterPlot2;


            if (ChkPlot != null)
                ChkPlot.Visible = ChkCheckBox.Checked;
        }

        /// <summary>
        /// Row index equals plot index, which relies on listResult rows being in ResultPlot order.
        /// </summary>
        private void listResult_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ResultPlot[e.Item.Index].Visible = e.Item.Checked;
        }

        /// <summary>
        /// Ignored during construction. Otherwise it replaces m_listViewExMD with a freshly
        /// configured instance and rebuilds the UI for the selected tree index.
        /// </summary>
        private void AdvacedList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iCurSelParamIndex != AdvacedList.SelectedIndex && !bInitDlg)
            {
                m_listViewExMD = new ListViewEx();
                ListViewItem item = new ListViewItem("Item");
                m_listViewExMD.Items.Add(item);

                m_listViewExMD.AllowColumnReorder = true;
                m_listViewExMD.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
                m_listViewExMD.BorderStyle = System.Windows.Forms.BorderStyle.None;
                m_listViewExMD.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
                m_listViewExMD.FullRowSelect = false;
                m_listViewExMD.HideSelection = false;
                m_listViewExMD.HeaderStyle = ColumnHeaderStyle.None;
                m_listViewExMD.View = System.Windows.Forms.View.Details;
                ChangeParamUIUpdate(AdvacedList.SelectedIndex);
            }
        }

        /// <summary>
        /// Replays the stored series for one entry. The argument indexes m_ParamListType and
        /// lsTGSimData as a row. The loop count comes from entry 0's temperature list, so the
        /// selected entry must hold at least that many points in each list. Spectra and result text
        /// are then shown at iSimulXCoursorIndex.
        /// </summary>
        public void SimualationDataUpdate(int iSelTreeViewIndex)
        {
            // Clearing first makes the replay start from empty plots, so the appends below do not
            // stack on earlier points.
            scatterPlot1.ClearData();
            scatterPlot2.ClearData();
            // ResultPlot is only created by ChangeParamUIUpdate for a TG parameter. If that has
            // never run, ResultPlot is still null and clearing is skipped.
            if (ResultPlot != null && ResultPlot[0] != null)
            {
                ResultPlot[0].ClearData();
                ResultPlot[1].ClearData();
                ResultPlot[2].ClearData();
                ResultPlot[3].ClearData();
            }

            if (m_ParamListType[iSelTreeViewIndex] == ParamType.ADV_TG)
            {
                for (int iCyc = 0; iCyc < lsTGSimData[0].lsCalTempurature.Count; iCyc++)
                {
                    this.ResultPlot[0].PlotXYAppend(lsTGSimData[iSelTreeViewIndex].lsElaspedTime[iCyc], lsTGSimData[iSelTreeViewIndex].lsCalTempurature[iCyc]);
                    this.ResultPlot[1].PlotXYAppend(lsTGSimData[iSelTreeViewIndex].lsElaspedTime[iCyc], lsTGSimData[iSelTreeViewIndex].lsBackGr[iCyc]);
                    this.ResultPlot[2].PlotXYAppend(lsTGSimData[iSelTreeViewIndex].lsElaspedTime[iCyc], lsTGSimData[iSelTreeViewIndex].lsStrength[iCyc]);
                    this.ResultPlot[3].PlotXYAppend(lsTGSimData[iSelTreeViewIndex].lsElaspedTime[iCyc], lsTGSimData[iSelTreeViewIndex].lsWavelengthShift[iCyc]);
                }
                scatterPlot1.PlotXY(lsTGSimData[iSelTreeViewIndex].CalWLTable, lsTGSimData[iSelTreeViewIndex].dModelingData);
                scatterPlot2.PlotXY(lsTGSimData[iSelTreeViewIndex].CalWLTable, lsTGSimData[iSelTreeViewIndex].lsSimTGFittingData[iSimulXCoursorIndex]);

                this.listResult.Items[0].SubItems[2].Text = this.ResultPlot[0].GetYData()[iSimulXCoursorIndex].ToString("F2");
                this.listResult.Items[1].SubItems[2].Text = this.ResultPlot[1].GetYData()[iSimulXCoursorIndex].ToString("F2");
                this.listResult.Items[2].SubItems[2].Text = this.ResultPlot[2].GetYData()[iSimulXCoursorIndex].ToString("F2");
                this.listResult.Items[3].SubItems[2].Text = this.ResultPlot[3].GetYData()[iSimulXCoursorIndex].ToString("F2");
            }
        }
    }
}
