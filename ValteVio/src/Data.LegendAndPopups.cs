/*
 * Event handlers for a spectrum display form: they tie the legend list, the live and imported
 * plots, the acquisition mode controls and the status bar to the shared DataProcessing object and
 * the per-channel properties in MDIMainFrm. Legend rows in LegendList and imported plots in
 * pDataProcessing.LoadDataPlot are matched by position: a legend whose tag is "0" stands for
 * RealPlot, and legend entry n pairs with LoadDataPlot[n-1]. Imports append to both lists, and
 * deletion removes from both, so the pairing holds. Shutter, dark and integration time actions
 * either reach the device driver directly or leave values on pDataProcessing, depending on whether
 * the acquisition thread exists.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using NationalInstruments.UI;
using NationalInstruments.Analysis.Math;
using Thorlabs.TSI.TLCamera;
using Thorlabs.TSI.ImageData;
using Thorlabs.TSI.ImageDataInterfaces;
using NationalInstruments.UI.WindowsForms;

namespace ValteVio
{
    public partial class Data : XtraForm
    {


        #region "Plot 보이기,안보이기. Plot 색상 변경, 삭제"
        /// <summary>
        /// Shows or hides one plot when its legend check box changes; the check box Tag carries the
        /// plot ID that ties it to a legend entry.
        /// </summary>
        private void PlotVisibleChange(System.Object sender, System.EventArgs e)
        {

            CheckBox cboxVisible = (CheckBox)sender;
            ScatterPlot findPlot = null;

            String tagID = cboxVisible.Tag.ToString();

            // Tag "0" is the live plot; every other tag names an imported plot found through the
            // legend list.
            if (tagID == "0")
            {
                findPlot = RealPlot;
            }
            else
            {
                // sameCount is the legend position, and the imported plot sits one slot lower in
                // LoadDataPlot (legend n pairs with LoadDataPlot[n-1]). For example, a match at
                // legend position 3 selects LoadDataPlot[2].
                int sameCount = 0;
                foreach (MDIMainFrm.LEGEND tempLegend in LegendList)
                {
                    if (tagID == tempLegend.PlotID)
                    {
                        findPlot = pDataProcessing.LoadDataPlot[sameCount - 1].LoadPlot;
                        break;
                    }
                    sameCount += 1;
                }
            }

            // When no legend matches the tag, findPlot stays null and no plot changes.
            if (findPlot != null)
            {
                findPlot.Visible = cboxVisible.Checked;
            }

        }

        /// <summary>
        /// Opens a colour picker under the clicked legend colour label. The picker becomes a child
        /// of the label so that LineColorChange can find the label again through its Parent.
        /// </summary>
        private void PlotColorChange(System.Object sender, System.EventArgs e)
        {
            Label lbColor = (Label)sender;

            // Each click creates a new picker and stores it in lColorPickEdit. LineColorChange
            // reads that field, so it always works on the most recently opened picker.
            lColorPickEdit = new ColorPickEdit();
            lbColor.Controls.Add(lColorPickEdit);
            lColorPickEdit.Location = new Point(lbColor.Left, lbColor.Bottom);
            lColorPickEdit.Visible = true;
            lColorPickEdit.ShowPopup();
            lColorPickEdit.ColorChanged += LineColorChange;

        }
        /// <summary>
        /// Applies the picked colour to the label text and to the plot the label's Tag names, using
        /// the same tag and position rules as PlotVisibleChange.
        /// </summary>
        private void LineColorChange(System.Object sender, System.EventArgs e)
        {

            Label lbColor = (Label)lColorPickEdit.Parent;

            lbColor.ForeColor = lColorPickEdit.Color;
            String tagID = lbColor.Tag.ToString();

            if (tagID == "0")
            {
                // For the live plot the colour is also stored in the current channel's properties.
                // The properties window is then pointed at the object that matches the device
                // type, either Simulation, Group Dev, sCCD or the default SM object.
                MDIMainFrm.m_properties[CurrentCh].linecolor = lbColor.ForeColor;

                if (MDIMainFrm.m_properties[CurrentCh].strDeviceType == "Simulation")
                    MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SIMPropertiesItem;
                else if (MDIMainFrm.m_properties[CurrentCh].strDeviceType == "Group Dev")
                    MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_GROUPPropertiesItem;
                else
                {
                    if (MDIMainFrm.m_properties[CurrentCh].strDeviceType != "sCCD")
                        MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
                    else
                        MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_sCCDPropertiesItem;
                }
                RealPlot.LineColor = lbColor.ForeColor;
            }
            else
            {
                // Imported plots have a spectrum plot and possibly an absorbance/transmittance
                // plot, and both take the new colour. The second one is only set when it exists.
                int sameCount = 0;
                foreach (MDIMainFrm.LEGEND tempLegend in LegendList)
                {
                    if (tagID == tempLegend.PlotID)
                    {
                        pDataProcessing.LoadDataPlot[sameCount - 1].LoadPlot.LineColor = lbColor.ForeColor;

                        if (pDataProcessing.LoadDataPlot[sameCount - 1].LoadAbsPlot != null)
                            pDataProcessing.LoadDataPlot[sameCount - 1].LoadAbsPlot.LineColor = lbColor.ForeColor;
                        break;
                    }
                    sameCount += 1;
                }
            }

        }

        /// <summary>
        /// Removes the imported plot whose legend Tag matches the clicked delete button, then
        /// rebuilds the legend list view from the remaining entries.
        /// </summary>
        private void PlotDeleteClick(System.Object sender, System.EventArgs e)
        {
            Button btnTemp = (Button)sender;
            ScatterPlot findPlot = null;
            String tagID = btnTemp.Tag.ToString();
            int listNum = 0;
            int sameCount = 0;
            try
            {
                // Every embedded panel is taken off the list view before any entry is removed. The
                // loop also records the legend position of the match; with duplicate IDs the last
                // match wins.
                foreach (MDIMainFrm.LEGEND tempLegend in LegendList)
                {
                    m_listViewEx.RemoveEmbeddedControl(tempLegend.pPanel);

                    if (tagID == tempLegend.PlotID)
                        listNum = sameCount;
                    sameCount += 1;
                }

                // The legend entry and its plot are removed together at positions listNum and
                // listNum-1 so the pairing between the two lists still holds. Both plots are
                // disposed before the LoadDataPlot entry goes away.
                LegendList.RemoveAt(listNum);
                pDataProcessing.LoadDataPlot[listNum - 1].LoadPlot.Dispose();
                if (pDataProcessing.LoadDataPlot[listNum - 1].LoadAbsPlot != null)
                {
                    pDataProcessing.LoadDataPlot[listNum - 1].LoadAbsPlot.Dispose();
                }
                pDataProcessing.LoadDataPlot.RemoveAt(listNum - 1);

                // The view is rebuilt from scratch with one row and one column per legend entry.
                // Each panel is embedded at column index sameCount in row 0, and the column is
                // sized to the panel's width.
                m_listViewEx.Clear();
                m_listViewEx.Refresh();
                ListViewItem lv = new ListViewItem("Item");
                m_listViewEx.Items.Add(lv);
                sameCount = 0;
                foreach (MDIMainFrm.LEGEND tempLegend in LegendList)
                {
                    ColumnHeader columnHeader = new ColumnHeader();
                    m_listViewEx.Columns.Add(columnHeader);
                    m_listViewEx.AddEmbeddedControl(tempLegend.pPanel, sameCount, 0);
                    columnHeader.Width = tempLegend.pPanel.Width;
                    sameCount += 1;
                }

                // When the legend columns together are at least as wide as the spectrum graph, the
                // legend strip is made 40 pixels high; otherwise it is 20. For example, three
                // 120-pixel panels (360) beside a 300-pixel graph give 40.
                int colWidth = 0;
                foreach (ColumnHeader tempCol in m_listViewEx.Columns)
                {
                    colWidth += tempCol.Width;
                }
                if (colWidth >= SpectraGraph.Width)
                    UserLegend.Size = new Size(UserLegend.Size.Width, 40);
                else
                    UserLegend.Size = new Size(UserLegend.Size.Width, 20);
            }
            catch
            {

            }
        }

        #endregion

        #region "ChartScopeMode Split, Split Trans , Split Abs"

        /// <summary>
        /// Shows both split panels with the splitter at half the panel width (an 800-pixel panel
        /// puts it at 400). The second graph's y axis is set up for transmittance in percent, with
        /// a -10 to 110 range that leaves a margin around 0–100.
        /// </summary>
        private void btnSplitScopeTR_ItemClick(object sender, ItemClickEventArgs e)
        {
            GraphSplitPanel.Collapsed = false;
            GraphSplitPanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
            GraphSplitPanel.SplitterPosition = (GraphSplitPanel.Size.Width / 2);
            pDataProcessing.m_SplitViewMode = DataProcessing.SplitViewMode.SplitTRMode;
            yAxis3.Caption = "Transmittance(%)";
            yAxis3.Range = new NationalInstruments.UI.Range(-10, 110);
            yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "G5");
        }

        /// <summary>
        /// Same split layout as the transmittance button, but the mode becomes absorbance and the y
        /// axis spans -1 to 5 in arbitrary units.
        /// </summary>
        private void btnSplitScopeAbs_ItemClick(object sender, ItemClickEventArgs e)
        {
            GraphSplitPanel.Collapsed = false;
            GraphSplitPanel.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
            GraphSplitPanel.SplitterPosition = (GraphSplitPanel.Size.Width / 2);
            pDataProcessing.m_SplitViewMode = DataProcessing.SplitViewMode.SplitAbsMode;
            yAxis3.Caption = "Absorbance(a.u.)";
            yAxis3.Range = new NationalInstruments.UI.Range(-1, 5);
            yAxis3.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "G5");
        }
        #endregion

        #region "SBN shutter_EditValueChanged, Shutte Mode Setting"
        /// <summary>
        /// Moves the shutter when the switch is toggled, unless a dark read is in progress; the
        /// dark read sets its own shutter position.
        /// </summary>
        private void sbnShutter_EditValueChanged(object sender, EventArgs e)
        {



            if (pDataProcessing.DarkRead)
                return;

            // With no acquisition thread, the driver for the current interface is called at once.
            // Interface types other than USB, TCP toolbox and SM301 cause no shutter call.
            if (pDataProcessing.ThreadData == null)
            {
                if (sbnShutter.IsOn)
                {
                        // Each interface has its own shutter call; each takes position 0 when the
                        // switch is on (Close) and 1 when it is off (Open), as the running path
                        // below and the dark read do.
                        if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                    DeviceInit.m_KSPLibUSB.SetShutter(0, (short)USBDevCh);
                        else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                        pDataProcessing.TCPToolBoxDev.SetShutterPos(0);
                        else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                        {

                            // The SM301 call always passes 0 as its first argument, followed by
                            // the position.
                            DeviceInit.m_KSPLIB301USB.SetShutterPos(0, 0);
                        }
                }
                else
                {
                        if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                            DeviceInit.m_KSPLibUSB.SetShutter(1, (short)USBDevCh);
                        else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                        pDataProcessing.TCPToolBoxDev.SetShutterPos(1);
                        else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                        {
                            DeviceInit.m_KSPLIB301USB.SetShutterPos(0, 1);
                        }
                }
            }
            else
            {
                // While acquisition runs, the position is only stored in iShutterPos.
                // bManualShutter then flags it for the acquisition side to pick up, so the device
                // is not driven from the UI thread.
                if (sbnShutter.IsOn)
                {
                    if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                        pDataProcessing.iShutterPos = 0;
                    else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                        pDataProcessing.iShutterPos = 0;
                    else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                    {
                        pDataProcessing.iShutterPos = 0;
                    }
                }
                else
                {
                    if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                        pDataProcessing.iShutterPos = 1;
                    else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)
                        pDataProcessing.iShutterPos = 1;
                    else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                    {
                        pDataProcessing.iShutterPos = 1;
                    }
                }



                // The flag is set for every interface type, even when none of the branches above
                // changed iShutterPos.
                pDataProcessing.bManualShutter = true;
            }

        }

        /// <summary>
        /// Maps the radio index to the dark source mode and enables only the button that source
        /// needs. Indexes 0 and 1 allow a dark scan, index 3 allows a dark file load, and index 2
        /// (optical black) allows neither.
        /// </summary>
        private void rdShutterGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (rdShutterGroup.SelectedIndex)
            {
                case 0:
                    pDataProcessing.eShutterMode = DataProcessing.ShutterMode.MechanicalShutter;
                    btDarkScan.Enabled = true;
                    btnDarkLoad.Enabled = false;
                    break;
                case 1:
                    pDataProcessing.eShutterMode = DataProcessing.ShutterMode.CurrentScan;
                    btDarkScan.Enabled = true;
                    btnDarkLoad.Enabled = false;
                    break;
                case 2:
                    pDataProcessing.eShutterMode = DataProcessing.ShutterMode.OpticalBlack;
                    btDarkScan.Enabled = false;
                    btnDarkLoad.Enabled = false;
                    break;
                case 3:
                    pDataProcessing.eShutterMode = DataProcessing.ShutterMode.File;
                    btDarkScan.Enabled = false;
                    btnDarkLoad.Enabled = true;
                    break;
            }
        }
        #endregion

        #region "Reference 선택"
        /// <summary>
        /// Index 0 takes the reference by scan and index 1 by file load, so only the matching
        /// button is enabled. Other indexes leave both buttons as they were.
        /// </summary>
        private void RefGroup_SelectedIndexChanged(object sender, EventArgs e)
        {

            switch (RefGroup.SelectedIndex)
            {
                case 0:
                    btnRefLoad.Enabled = false;
                    btREFScan.Enabled = true;
                    break;
                case 1:
                    btnRefLoad.Enabled = true;
                    btREFScan.Enabled = false;
                    break;
            }
        }
        #endregion

        #region "Copy"
        /// <summary>
        /// Copying to the clipboard is left entirely to DataProcessing.ClipboardCopyData.
        /// </summary>
        private void bClipboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            pDataProcessing.ClipboardCopyData();

        }
        #endregion

        #region "Snap Shot Popuop"

        /// <summary>
        /// Fills the popup tree each time the popup opens. It puts the analysis explorer's snapshot
        /// node in slot 0 and uses the explorer's image list so the icons match.
        /// </summary>
        private void SnapPopup_Popup(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node nBase = new DevComponents.AdvTree.Node();
            nBase = MDIMainFrm.m_AnalExplorer.SnapShotData;
            SnapShotTree.ImageList = MDIMainFrm.m_AnalExplorer.imageList_Data;
            SnapShotTree.Nodes[0] = nBase;
            SnapShotTree.Update();
        }

        private void btnSnapCancle_Click(object sender, EventArgs e)
        {
            SnapPopup.HidePopup();
        }

        /// <summary>
        /// Imports each selected snapshot as a new overlay plot on both graphs and adds a legend
        /// entry for it.
        /// </summary>
        private void SnapImport_Click(object sender, EventArgs e)
        {
            foreach (DevComponents.AdvTree.Node snapTree in this.SnapShotTree.SelectedNodes)
            {
                bool alreadyLoaded = false;
                try
                {
                    // A snapshot is skipped when an imported plot already has its node text as its
                    // file name. The user is told, the popup is hidden, and the loop goes on to
                    // the next selected node.
                    foreach (MDIMainFrm.LoadDataPlot tempLoadPlot in pDataProcessing.LoadDataPlot)
                    {
                        if (snapTree.ToString() == tempLoadPlot.FileName)
                        {
                            MessageBox.Show("파일은 이미 로드되었습니다.", snapTree.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            alreadyLoaded = true;
                            break;
                        }
                    }
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show("파일은 다른프로세서에서 사용중입니다.", snapTree.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // An IOException here ends the whole import, including any selected nodes not
                    // yet handled.
                    return;
                }

                if (alreadyLoaded)
                {
                    SnapPopup.HidePopup();
                    continue;
                }

                MDIMainFrm.LoadDataPlot tempLoadData = new MDIMainFrm.LoadDataPlot();
                // The node Tag holds the index of the snapshot in MDIMainFrm.m_Snapshot; a Tag
                // that is not an integer makes int.Parse throw.
                int Index = int.Parse(snapTree.Tag.ToString());
                MDIMainFrm.SnapShot sData = MDIMainFrm.m_Snapshot[Index];

                Random rndColor = new Random();

                tempLoadData.FileName = snapTree.ToString();

                tempLoadData.Wavelenth = new List<double>();
                tempLoadData.DataArray = new List<double>();
                tempLoadData.TRAbsDataArray = new List<double>();

                // The wavelength, data and TR/Abs arrays are copied into new lists with ToList.
                // Len is set to the number of data points.
                tempLoadData.Len = sData.SnapShotData.Count();
                tempLoadData.Wavelenth = sData.SnapShotWL.ToList();
                tempLoadData.DataArray = sData.SnapShotData.ToList();
                tempLoadData.TRAbsDataArray = sData.SnapShotTRAbsData.ToList();

                tempLoadData.LoadPlot = new NationalInstruments.UI.ScatterPlot();
                tempLoadData.LoadPlot.XAxis = this.xAxis1;
                tempLoadData.LoadPlot.YAxis = this.yAxis1;
                // Random.Next(0, 255) gives each channel a value from 0 to 254. The spectrum plot
                // and the absorbance plot draw their colours separately, so they usually differ.
                tempLoadData.LoadPlot.LineColor = Color.FromArgb(255, rndColor.Next(0, 255), rndColor.Next(0, 255), rndColor.Next(0, 255));
                // UserDefinedColor makes the graph use LineColor instead of choosing its own
                // colour.
                tempLoadData.LoadPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;

                tempLoadData.LoadAbsPlot = new NationalInstruments.UI.ScatterPlot();
                tempLoadData.LoadAbsPlot.XAxis = this.xAxis3;
                tempLoadData.LoadAbsPlot.YAxis = this.yAxis3;
                tempLoadData.LoadAbsPlot.LineColor = Color.FromArgb(255, rndColor.Next(0, 255), rndColor.Next(0, 255), rndColor.Next(0, 255));
                tempLoadData.LoadAbsPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;



                // Appending to LoadDataPlot here and to LegendList in CreateLegend keeps legend n
                // paired with LoadDataPlot[n-1], which the visibility, colour and delete handlers
                // rely on.
                pDataProcessing.LoadDataPlot.Add(tempLoadData);
                SpectraGraph.Plots.Add(tempLoadData.LoadPlot);
                TRAbsGraph.Plots.Add(tempLoadData.LoadAbsPlot);

                bDisplayImport = true;

                // bDisplayImport is set before changeXrange so the x range is recalculated with
                // the imported data counted. The legend takes the spectrum plot's colour.
                this.changeXrange(CurrentCh);

                CreateLegend(tempLoadData.FileName, tempLoadData.FileName, tempLoadData.LoadPlot.LineColor, true, true);

                SnapPopup.HidePopup();
            }
        }

        /// <summary>
        /// Ignores presses on empty tree space and any press while channel 31's pause button is
        /// enabled.
        /// </summary>
        private void SnapShotTree_NodeMouseDown(object sender, TreeNodeMouseEventArgs e)
        {
            if (SnapShotTree.GetNodeAt(e.X, e.Y) == null) return;


            if (MDIMainFrm.m_SpectraData[31] != null && MDIMainFrm.m_SpectraData[31].bPause.Enabled == true)
                return;


            // For a right click, the press is also ignored when the node index is negative or its
            // image index is not 6.
            if (e.Button == MouseButtons.Right)
            {
                int SelectIndex = SnapShotTree.GetNodeAt(e.X, e.Y).Index;
                if (SelectIndex < 0)
                    return;

                if (SnapShotTree.GetNodeAt(e.X, e.Y).ImageIndex != 6)
                    return;

            }
        }

        #endregion

        #region "Big View 팝업창"

        /// <summary>
        /// Opens the detail graph only when it is not already shown, creating a new DetailGraph
        /// each time.
        /// </summary>
        private void GraphDetail_Click(object sender, EventArgs e)
        {
            if (m_DetailGraph.Visible == false)
            {
                m_DetailGraph = new popup.DetailGraph(CurrentCh);
                m_DetailGraph.parentForm = this;

                // Loaded simulation data must exist and must not exceed the history capacity of
                // the trend graph's first plot. For example, 1,200 loaded points against a
                // capacity of 1,000 only shows the warning.
                if (MDIMainFrm.loadSimDataCnt > 0)
                {
                    int capacity = TrendGraph.Plots[0].HistoryCapacity;
                    if (MDIMainFrm.loadSimDataCnt > capacity)
                    {
                        MessageBox.Show("선택한 파일의 데이터 개수가 Plot History Capacity의 설정 값보다 큽니다. Plot History Capacity를 다시 설정해주십시오.", "WARNING");
                    }
                    else
                    {
                        m_DetailGraph.PlotGraphData();
                        // ShowDialog makes the detail graph modal, so this form waits until it
                        // closes.
                        m_DetailGraph.ShowDialog(this);
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.noFile, "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Opens the reference load window without blocking this form. pParent is set before Show
        /// so the window can reach this form, and loading starts only after the window is visible.
        /// </summary>
        private void btnRefLoad_Click(object sender, EventArgs e)
        {
            popup.ViewDarkRef pViewDarkRef = new popup.ViewDarkRef(CurrentCh, "Ref Load", true);
            pViewDarkRef.pParent = this;
            pViewDarkRef.Show(this);

            pViewDarkRef.DarkRefLoadData();
        }

        /// <summary>
        /// Same sequence as the reference load, titled for dark data instead.
        /// </summary>
        private void btnDarkLoad_Click(object sender, EventArgs e)
        {
            popup.ViewDarkRef pViewDarkRef = new popup.ViewDarkRef(CurrentCh, "Dark Load", true);
            pViewDarkRef.pParent = this;
            pViewDarkRef.Show(this);

            pViewDarkRef.DarkRefLoadData();
        }
        #endregion

        #region "Overlay mode, Burst ram ctl, parameter ctl,"
        /// <summary>
        /// Stores the chosen start mode and clears the live plot. Single-frame mode also clears
        /// each overlay plot, which relies on SpectralOverlayPlot holding at least iOverlayCnt
        /// plots, as nmOverlayCount_ValueChanged keeps it.
        /// </summary>
        private void rdStartModeGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdStartModeGroup.SelectedIndex == 0)
            {
                pDataProcessing.eStartMode = DataProcessing.StartMode.SingleFrame;
                RealPlot.ClearData();
                for (int ecnt = 0; ecnt < pDataProcessing.iOverlayCnt; ecnt++)
                    SpectralOverlayPlot[ecnt].ClearData();
            }
            else if (rdStartModeGroup.SelectedIndex == 1)
            {
                pDataProcessing.eStartMode = DataProcessing.StartMode.Overlay_Continuous;
                RealPlot.ClearData();
            }
            else if (rdStartModeGroup.SelectedIndex == 2)
            {
                pDataProcessing.eStartMode = DataProcessing.StartMode.Overlay_Bundle;
                RealPlot.ClearData();
            }

            // The mode is saved back to the channel's properties even when the index matched none
            // of the branches.
            MDIMainFrm.m_properties[CurrentCh].eStartMode = pDataProcessing.eStartMode;
        }

        /// <summary>
        /// Loads the channel's saved start mode and overlay count into the menu controls. The enum
        /// is cast to int, so its order must match the radio order (0 single, 1 continuous, 2
        /// bundle).
        /// </summary>
        private void barStartMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.rdStartModeGroup.SelectedIndex = (int)MDIMainFrm.m_properties[CurrentCh].eStartMode;
            this.nmOverlayCount.Value = (int)MDIMainFrm.m_properties[CurrentCh].iOverlayCount;
        }

        /// <summary>
        /// Rebuilds the overlay plots for a new overlay count; channel 31 is left untouched.
        /// </summary>
        private void nmOverlayCount_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentCh == 31)
            {
                return;
            }
            else
            {
                MDIMainFrm.m_properties[CurrentCh].iOverlayCount = (int)nmOverlayCount.Value;
                pDataProcessing.iOverlayCnt = (int)nmOverlayCount.Value;
                this.iOverlayViewCnt = 0;

                // The first 5 + RegionsCnt plots are kept, and everything after them is removed by
                // repeatedly taking the plot at that index. For example, 12 plots with 2 regions
                // keep 7 and remove 5.
                int pltCnt = SpectraGraph.Plots.Count;
                int maxGraphCnt = 5 + pDataProcessing.pAnalParam.RegionsCnt;
                if (pltCnt > maxGraphCnt)
                {
                    for (int i = 0; i < (pltCnt - maxGraphCnt); i++)
                        SpectraGraph.Plots.RemoveAt(maxGraphCnt);
                }

                // The old overlay plots are replaced by a new array with one fixed crimson plot
                // for each overlay count.
                SpectralOverlayPlot = new ScatterPlot[pDataProcessing.iOverlayCnt];

                for (int cnt = 0; cnt < pDataProcessing.iOverlayCnt; cnt++)
                {
                    Random rndColor = new Random();
                    SpectralOverlayPlot[cnt] = new ScatterPlot();
                    SpectralOverlayPlot[cnt].XAxis = this.xAxis1;
                    SpectralOverlayPlot[cnt].YAxis = this.yAxis1;
                    SpectralOverlayPlot[cnt].LineColor = Color.FromArgb(255, 220, 20, 60);
                    SpectralOverlayPlot[cnt].LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
                    SpectraGraph.Plots.Add(SpectralOverlayPlot[cnt]);
                }

                // Imported plots were removed along with the old overlays, so they are added again
                // after the new overlays. The final order is base plots, then overlays, then
                // imported plots.
                if (pDataProcessing.LoadDataPlot.Count > 0)
                {
                    for (int cnt = 0; cnt < pDataProcessing.LoadDataPlot.Count; cnt++)
                        SpectraGraph.Plots.Add(pDataProcessing.LoadDataPlot[cnt].LoadPlot);
                }
            }

        }

        /// <summary>
        /// The burst data window opens only while no acquisition thread exists; otherwise the user
        /// is told to stop the run first.
        /// </summary>
        private void btnRamCtl_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (pDataProcessing.ThreadData == null)
            {
                popup.ViewBurstData pBurst = new popup.ViewBurstData(CurrentCh);
                pBurst.ShowDialog();
            }
            else
            {
                MessageBox.Show(Properties.Resources.StopNRun, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

        }

        /// <summary>
        /// The gain/offset dialog gets its parent and reads the current values before it is shown
        /// as a modal dialog.
        /// </summary>
        private void barSetGainOffSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            popup.GainOffset pGainOffSet = new popup.GainOffset();
            pGainOffSet.pParent = this;
            pGainOffSet.GetGainOffsetValue();
            pGainOffSet.ShowDialog(this);
        }
        #endregion

        #region "Power Status, or RMS Status"

        /// <summary>
        /// Hit-tests the status bar and dispatches on the clicked item's name. Clicks outside an
        /// item do nothing.
        /// </summary>
        private void barControl_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraBars.ViewInfo.BarLinkViewInfo hitInfo = (sender as BarControl).ViewInfo.GetLinkViewInfoByPoint(e.Location, true);
            if (hitInfo?.Link.Item != null)
            {
                DevExpress.XtraBars.BarItem item = hitInfo.Link.Item;
                if (item.Name == "barRMSStatus")
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        // A right click toggles the RMS display. Turning it on starts the RMS
                        // timer at 100 ms and colours the caption crimson.
                        RMSviewstate = !RMSviewstate;
                        if (RMSviewstate == true)
                        {
                            RMSCalc.Interval = 100;
                            RMSCalc.Enabled = true;
                            barRMSStatus.ItemAppearance.Normal.ForeColor = Color.Crimson;
                        }
                        else
                        {
                            // When RMS is turned off, SM301 keeps the timer running at 500 ms to
                            // show temperature balance instead. Other interfaces stop the timer.
                            if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                            {
                                RMSCalc.Interval = 500;
                                RMSCalc.Enabled = true;
                                barRMSStatus.Caption = "Temp. Balance :";
                            }
                            else
                            {
                                RMSCalc.Enabled = false;
                                barRMSStatus.Caption = "RMS view";
                            }
                            barRMSStatus.ItemAppearance.Normal.ForeColor = Color.Black;
                        }

                    }
                }
                else if (item.Name == "barIntTimeStatus")
                {
                    // A left click raises the integration time by one and a right click lowers it
                    // by one, within IntTimeMin–IntTimeMax. Any other case, including a click at a
                    // limit, only shows the range message and changes nothing.
                    if (e.Button == MouseButtons.Left && MDIMainFrm.m_properties[CurrentCh].IntegrationTime < MDIMainFrm.m_properties[CurrentCh].IntTimeMax)
                        MDIMainFrm.m_properties[CurrentCh].IntegrationTime++;
                    else if (e.Button == MouseButtons.Right && MDIMainFrm.m_properties[CurrentCh].IntegrationTime > MDIMainFrm.m_properties[CurrentCh].IntTimeMin)
                        MDIMainFrm.m_properties[CurrentCh].IntegrationTime--;
                    else
                    {
                        MessageBox.Show("The exposure time value must be set between " + MDIMainFrm.m_properties[CurrentCh].IntTimeMin.ToString()
                            + " - " + MDIMainFrm.m_properties[CurrentCh].IntTimeMax.ToString() + ".", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    ChangeIntegrationTime(true);

                    if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                    {
                        // SM301 shows the setting as a time in microseconds, 3.2·(t−1)+4.025. For
                        // example, t = 10 gives 32.825, displayed as "32.8us". Other interfaces
                        // show the value in milliseconds.
                        double lineratetocnt = 3.2 * (MDIMainFrm.m_properties[CurrentCh].IntegrationTime - 1) + 4.025;
                        barIntTimeStatus.Caption = lineratetocnt.ToString("F1") + "us";
                    }
                    else
                        barIntTimeStatus.Caption = MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms";

                    // The properties window is pointed at the object for the device type so it
                    // reflects the new integration time.
                    if (MDIMainFrm.m_properties[CurrentCh].strDeviceType == "Simulation")
                        MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SIMPropertiesItem;
                    else if (MDIMainFrm.m_properties[CurrentCh].strDeviceType == "Group Dev")
                        MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_GROUPPropertiesItem;
                    else
                    {
                        if (MDIMainFrm.m_properties[CurrentCh].strDeviceType != "sCCD")
                            MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
                        else
                            MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_sCCDPropertiesItem;
                    }
                }
                else if (item.Name == "bardarkstatus")
                {
                    // Dark status clicks are ignored until btdark is set.
                    if (btdark == false)
                        return;

                    if (e.Button == MouseButtons.Left)
                    {
                        // A left click toggles the dark curve on the graph. BlockCopy counts in
                        // bytes, so the copy skips dummyPixel leading doubles and takes RpixelNum
                        // values. For example, with 4 dummy pixels and 2,048 real pixels it starts
                        // at byte 32 and copies 16,384 bytes.
                        if (pDataProcessing.stdarkline == false)
                        {
                            Buffer.BlockCopy(pDataProcessing.darkArray, sizeof(double) * pDataProcessing.dummyPixel, pDataProcessing.viewDarkArray, 0, sizeof(double) * pDataProcessing.RpixelNum);
                            darkPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.viewDarkArray, (int)0, pDataProcessing.RpixelNum);
                            pDataProcessing.stdarkline = true;
                        }
                        else
                        {
                            darkPlot.ClearData();
                            pDataProcessing.stdarkline = false;
                        }
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        // A right click hides the dark curve and toggles dark correction for the
                        // channel.
                        darkPlot.ClearData();
                        MDIMainFrm.m_properties[CurrentCh].stdarkCorrection = !MDIMainFrm.m_properties[CurrentCh].stdarkCorrection;
                        if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation)
                            MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SIMPropertiesItem;
                        else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_GroupDev)
                        {
                            // Group device channels are indexed from 32 in m_GroupDevList. The new
                            // dark correction setting is copied to the channel of each connected
                            // member device.
                            MDIMainFrm.GroupDevList GdTemp = MDIMainFrm.m_GroupDevList[CurrentCh - 32];
                            for (int i = 0; i < GdTemp.DevCount; i++)
                            {
                                if (GdTemp.DevInfo[i].Connected)
                                {
                                    int devType = GdTemp.DevInfo[i].Type;
                                    int devCh = GdTemp.DevInfo[i].Channel;

                                    MDIMainFrm.m_properties[devCh].stdarkCorrection = MDIMainFrm.m_properties[CurrentCh].stdarkCorrection;
                                }
                            }
                            MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_GROUPPropertiesItem;
                        }
                        else
                        {
                            if (pDataProcessing.m_InterfaceType != MDIMainFrm.EInterfaceType.Interface_sCCD)
                                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
                            else
                                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_sCCDPropertiesItem;
                        }
                    }

                }
                else if (item.Name == "barrefstatus")
                {
                    // The reference curve can only be toggled once a reference exists (stRef), and
                    // only with a left click. It uses the same pixel offset copy as the dark
                    // curve.
                    if (pDataProcessing.stRef)
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            // The reference toggle state is kept on the form in strefline, while
                            // the dark toggle state lives on pDataProcessing in stdarkline.
                            if (strefline == false)
                            {
                                Buffer.BlockCopy(pDataProcessing.refArray, sizeof(double) * pDataProcessing.dummyPixel, pDataProcessing.viewRefArray, 0, sizeof(double) * pDataProcessing.RpixelNum);
                                refPlot.PlotXY(pDataProcessing.plotXArray, pDataProcessing.viewRefArray, (int)0, pDataProcessing.RpixelNum);
                                strefline = true;
                            }
                            else
                            {
                                refPlot.ClearData();
                                strefline = false;
                            }
                        }
                    }
                }
                else if (item.Name== "strbarTime")
                {
                    if (e.Button == MouseButtons.Right)
                    {

                        // A right click on the time status switches the time display between
                        // acquisition time and processing time.
                        if (pDataProcessing.TimeDspType == DataProcessing.TimeDsp.AcqType)
                        {
                            pDataProcessing.TimeDspType = DataProcessing.TimeDsp.ProcType;
                        }
                        else
                        {
                            pDataProcessing.TimeDspType = DataProcessing.TimeDsp.AcqType;
                        }


                    }
                }
            }
        }

        #endregion


    }
}
