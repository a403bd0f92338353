/*
 * Runs a point-by-point spatial scan for the form. TestScanData walks the rows of DSTable, moves
 * the lens stage to each stored position, triggers one measurement through pDataProcessing, and
 * when every row is done hands the results to PlotDistance3DGraph. That method builds one hidden
 * 3D colour-map plot per analysis parameter, and cbSelParam_SelectedIndexChanged chooses which
 * plot is visible and rescales the Z axis. Scan state is shared through the m_MRStage moving and
 * completion flags, pDataProcessing.PosCnt and the stLensCtl run flag. The save handlers act only
 * once a 3D plot exists; the other handlers open dialogs, initialise the stage or switch tab
 * pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using ValteVio.SP_Analisys;
using SPEAProperties;
using DevExpress.XtraCharts;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using AxCW3DGraphLib;




namespace ValteVio
{
    public partial class DataSROES : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Scans every position listed in DSTable. For each one it moves the stage, waits, measures
        /// and advances PosCnt, until all rows are done or stLensCtl is cleared. It then restores
        /// the buttons and stage flags whether or not the scan finished. The mixed use of Invoke
        /// and InvokeRequired lets it run from either the UI thread or a worker thread.
        /// </summary>
        private void TestScanData()
        {
            // The whole method, including the button re-enabling at its end, is skipped when the Y
            // lens is not connected.
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                // The row count is captured once; it sizes DisRawData and is the count that
                // decides, after the loop, whether the scan finished.
                int DSTableRows = DSTable.Rows.Count;
                int TestDelay = 0;
                if (DSTableRows > 0)
                {
                    // Per-scan results and counters are reset here, so each run starts from
                    // position 0 with an empty parameter list and a fresh MathParser.
                    pDataProcessing.pAnalParam.DistanceParamDataArray = new List<double[]>();
                    pDataProcessing.m_MathParser = new MathParser();
                    pDataProcessing.pAnalParam.SeqCurRepeatCnt = 0;
                    pDataProcessing.SeqPlayEnable = false;
                    pDataProcessing.bDisMeasurement = false;
                    pDataProcessing.bDistancePlot = false;
                    pDataProcessing.PosCnt = 0;
                    // All four stage flags start cleared, so the first loop pass sees an idle
                    // stage and issues the first move.
                    MDIMainFrm.m_MRStage.MovingY = false;
                    MDIMainFrm.m_MRStage.MovingX = false;
                    MDIMainFrm.m_MRStage.bmoveCompleteY = false;
                    MDIMainFrm.m_MRStage.bmoveCompleteX = false;

                    // One slot per table row; each slot is filled with a pixel buffer just before
                    // its position is moved to.
                    pDataProcessing.DisRawData = new double[DSTableRows][];

                // Each pass either issues a move, measures a position that has finished moving, or
                // does neither, and then checks the stop and completion conditions.
                while (true)
                {
                    // For any other model string no position is measured, so the loop can end only
                    // when stLensCtl is cleared.
                    if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
                    {
                        // A new move is issued only while neither axis is marked as moving.
                        if (!MDIMainFrm.m_MRStage.MovingX && !MDIMainFrm.m_MRStage.MovingY)
                        {
                            // The buffer length comes from RpixelNum; the row index is the
                            // position about to be measured.
                            pDataProcessing.DisRawData[pDataProcessing.PosCnt] = new double[pDataProcessing.RpixelNum];
                            // The X target is read from the theta field and the Y target from the
                            // radians field of the same stage entry.
                            pDataProcessing.SetLensPositionX = DistanceScanTest.sStageAbsVal[pDataProcessing.PosCnt].theta;
                            pDataProcessing.SetLensPositionY = DistanceScanTest.sStageAbsVal[pDataProcessing.PosCnt].radians;
                            TestDelay = DistanceScanTest.HoldingTime;

                            // With the software trigger the method blocks until the move completes
                            // and the hold time passes. In the other mode it only issues the move
                            // and lets later passes wait for the completion flags.
                            if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("S/W Trigger"))
                            {
                                // Stays false when neither connection case matches, for example
                                // when X is connected but Y is not, and that leads to the error
                                // below.
                                bool bLensControl = false;
                                if (MDIMainFrm.m_SPEAHWInfo.bXLensConnected && MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                                    bLensControl = MDIMainFrm.m_MRStage.XMoveAbsoluteEnc(pDataProcessing.SetLensPositionX, false) && MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(pDataProcessing.SetLensPositionY, false);
                                else if (!MDIMainFrm.m_SPEAHWInfo.bXLensConnected && MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                                {
                                    // X is preset to complete when only Y moves, so the wait loop
                                    // below needs only the Y flag.
                                    MDIMainFrm.m_MRStage.bmoveCompleteX = true;
                                    bLensControl = MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(pDataProcessing.SetLensPositionY, false);
                                }

                                if (!bLensControl)
                                {
                                    MessageBox.Show("2D Scanning Stage connection Error!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // This break leaves the outer scan loop, so the completion
                                    // code after the loop still runs.
                                    break;
                                }
                                // Polls until both completion flags are true or the Y lens reports
                                // it is disconnected. Application.DoEvents keeps the UI message
                                // queue processed while waiting, and the 1 ms sleep keeps the loop
                                // from spinning at full speed.
                                while (true)
                                {
                                    Application.DoEvents();
                                    if (MDIMainFrm.m_MRStage.bmoveCompleteX && MDIMainFrm.m_MRStage.bmoveCompleteY)
                                        break;
                                    if (!MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                                        break;
                                    Thread.Sleep(1);
                                }
                                // Both completion flags are forced to true so that the measurement
                                // block below runs on this same pass, even if the wait ended
                                // because Y disconnected.
                                MDIMainFrm.m_MRStage.MovingY = false;
                                MDIMainFrm.m_MRStage.MovingX = false;
                                MDIMainFrm.m_MRStage.bmoveCompleteY = true;
                                MDIMainFrm.m_MRStage.bmoveCompleteX = true;
                                // Pauses HoldingTime milliseconds after the move before the
                                // measurement starts.
                                Thread.Sleep(TestDelay);
                            }
                            else  // Free run 에서는 움직이고 그다음 데이터를 받아야한다.
                            {

                                bool bLensControl = false;
                                if (MDIMainFrm.m_SPEAHWInfo.bXLensConnected && MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                                    bLensControl = MDIMainFrm.m_MRStage.XMoveAbsoluteEnc(pDataProcessing.SetLensPositionX, false) && MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(pDataProcessing.SetLensPositionY, false);
                                else if (!MDIMainFrm.m_SPEAHWInfo.bXLensConnected && MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                                    bLensControl = MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(pDataProcessing.SetLensPositionY, false);

                                // In this mode a failed move command also stops the scan with the
                                // same error message.
                                if (!bLensControl)
                                {
                                    MessageBox.Show("2D Scanning Stage connection Error!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                        }
                        // Measures only once both axes report completion; until then the loop
                        // keeps cycling through this check.
                        if (MDIMainFrm.m_MRStage.bmoveCompleteY && MDIMainFrm.m_MRStage.bmoveCompleteX)
                        {
                            // The grid row for the current position is selected and scrolled into
                            // view so the operator can see which point is being measured.
                            DSTable.Rows[pDataProcessing.PosCnt].Selected = true;

                            this.Invoke(new MethodInvoker(() => { DSTable.FirstDisplayedScrollingRowIndex = pDataProcessing.PosCnt; }));
                            // Draws the completed position on MapBox on the UI thread by calling
                            // StageMoveCompleteDraw.
                            this.Invoke(new DelegateStageMoveComplete(StageMoveCompleteDraw), new object[] { DistanceScanTest.sStageAbsVal[pDataProcessing.PosCnt]});
                            // PosCnt is advanced before DataProcess runs, so during processing it
                            // already points one past the measured row.
                            pDataProcessing.PosCnt++;


                            // These flags and the restarted stopwatch set up a single acquisition,
                            // which DataProcess performs synchronously on this thread.
                            pDataProcessing.bDisMeasurement = true;
                            pDataProcessing.bDistancePlot = true;
                            pDataProcessing.Acqsw.Reset();
                            pDataProcessing.Acqsw.Restart();
                            pDataProcessing.bOneRead = true;
                            pDataProcessing.DataProcess();

                            MDIMainFrm.m_MRStage.MovingY = false;
                            MDIMainFrm.m_MRStage.MovingX = false;
                            MDIMainFrm.m_MRStage.bmoveCompleteY = false;
                            MDIMainFrm.m_MRStage.bmoveCompleteX = false;
                        }
                    }
                    // stLensCtl being cleared aborts the scan; stTh is cleared along with it on
                    // both exit paths.
                    if (!stLensCtl)
                    {
                        pDataProcessing.stTh = false;
                        break;
                    }
                    // Example: with 5 rows, the fifth measurement raises PosCnt to 5 and the loop
                    // ends here.
                    if (pDataProcessing.PosCnt == DSTable.Rows.Count)
                    {
                        pDataProcessing.stTh = false;
                        break;
                    }
                }
                    // The run flag and the button caption are reset on every exit path, including
                    // stage errors and aborts.
                    this.stLensCtl = false;
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(() => { btnDSTestRun.Text = "Test Run"; }));
                    else
                        btnDSTestRun.Text = "Test Run";

                    // The 3D plot is built and the save menu items enabled only when every row was
                    // measured. An aborted or failed scan skips this step.
                    if (pDataProcessing.PosCnt == DSTableRows)
                    {
                        this.Invoke(new DelegatePlotDistance3DGraph(PlotDistance3DGraph), new object[] { DistanceScanTest });
                        // DisRawDataFor3D keeps a reference to the raw arrays collected during
                        // this scan.
                        DisRawDataFor3D = pDataProcessing.DisRawData;
                        this.Invoke(new MethodInvoker(() => { tsmImageSave.Enabled = true; }));
                        this.Invoke(new MethodInvoker(() => { tsmDataSave.Enabled = true; }));
                    }
                    // PosCnt is reset so the next run starts from the first row.
                    pDataProcessing.PosCnt = 0;

                    if (PseudoATestScan) PseudoATestScan = false;
                    MessageBox.Show("Test Complete", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.stLensCtl = false;
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(() => { btnDSTestRun.Text = "Test Run"; }));
                    else
                        btnDSTestRun.Text = "Test Run";
                    // Reached when the table is empty; no stage movement or measurement took
                    // place.
                    MessageBox.Show("There is no Selected distance item", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // The same UI and stage-flag reset runs on both branches. The Invoke path marshals
                // each assignment separately to the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => { bRun.Enabled = true; }));
                    this.Invoke(new MethodInvoker(() => { bNextRead.Enabled = true; }));
                    this.Invoke(new MethodInvoker(() => { bPause.Enabled = false; }));
                    this.Invoke(new MethodInvoker(() => { btnSPEAStart.Enabled = true; }));
                    this.Invoke(new MethodInvoker(() => { btnSPEAStop.Enabled = false; }));
                    this.Invoke(new MethodInvoker(() => { pDataProcessing.PosCnt = 0; }));
                    this.Invoke(new MethodInvoker(() => { MDIMainFrm.m_MRStage.MovingY = false; }));
                    this.Invoke(new MethodInvoker(() => { MDIMainFrm.m_MRStage.MovingX = false; }));
                    this.Invoke(new MethodInvoker(() => { MDIMainFrm.m_MRStage.bmoveCompleteY = false; }));
                    this.Invoke(new MethodInvoker(() => { MDIMainFrm.m_MRStage.bmoveCompleteX = false; }));

                    this.Invoke(new MethodInvoker(() => { btnDSEdit.Enabled = true; }));
                    this.Invoke(new MethodInvoker(() => { btnDSLoad.Enabled = true; }));
                    this.Invoke(new MethodInvoker(() => { btnDSTestRun.Enabled = true; }));
                }
                else
                {
                    bRun.Enabled = true;
                    bNextRead.Enabled = true;
                    bPause.Enabled = false;
                    btnSPEAStart.Enabled = true;
                    btnSPEAStop.Enabled = false;
                    pDataProcessing.PosCnt = 0;
                    MDIMainFrm.m_MRStage.MovingY = false;
                    MDIMainFrm.m_MRStage.MovingX = false;
                    MDIMainFrm.m_MRStage.bmoveCompleteY = false;
                    MDIMainFrm.m_MRStage.bmoveCompleteX = false;

                    btnDSEdit.Enabled = true;
                    btnDSLoad.Enabled = true;
                    btnDSTestRun.Enabled = true;
                }                
            }
        }

        /// <summary>
        /// Opens the calibration dialog for the current channel modally. An OK result triggers no
        /// extra action, and the dialog is disposed however it was closed.
        /// </summary>
        private void btnLensCal_Click(object sender, EventArgs e)
        {
            LensController.DisCalibration DisCalib = new LensController.DisCalibration(this,this.CurrentCh);
            DialogResult dialogResult = DisCalib.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
            }
            DisCalib.Dispose();

        }

        private void DSTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Saves a 1024 by 768 snapshot of the 3D graph. It runs only when trend data exists and at
        /// least one 3D plot has been created.
        /// </summary>
        private void tsmSDImageSave_Click(object sender, EventArgs e)
        {
            int pDist = pDataProcessing.pAnalParam.DistanceTrendPlot.Length;
            int GraphCnt = 0;

            if (pDist > 0)
            {
                GraphCnt = axCWGraph3D1.Plots.Count;
                if (GraphCnt > 0)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();

                    saveFileDialog.Title = "2D Scanning Image Save";
                    saveFileDialog.InitialDirectory = Application.StartupPath;
                    saveFileDialog.Filter = "JPEG Files(*.jpg)|*.jpg|PNG files(*.png)|*.png|Bitmap files(*.bmp)|*.bmp";

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        Bitmap m_Snapshot = new Bitmap(axCWGraph3D1.ControlImageEx(1024, 768));
                        System.Drawing.Imaging.ImageFormat format = null;
                        // FilterIndex counts from 1 in filter-string order, so 1 is JPEG, 2 is PNG
                        // and 3 is BMP.
                        switch (saveFileDialog.FilterIndex)
                        {
                            case 1:
                                format = System.Drawing.Imaging.ImageFormat.Jpeg;
                                break;

                            case 2:
                                format = System.Drawing.Imaging.ImageFormat.Png;
                                break;

                            case 3:
                                format = System.Drawing.Imaging.ImageFormat.Bmp;
                                break;
                        }

                        m_Snapshot.Save(saveFileDialog.FileName, format);

                        MessageBox.Show("Complete Save Image", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                    MessageBox.Show("2D Image is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("S2D Image is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes the spatial data through SaveSpatialDistributionData, using the same guards as
        /// the image save.
        /// </summary>
        private void tsmDataSave_Click(object sender, EventArgs e)
        {
            int pDist = pDataProcessing.pAnalParam.DistanceTrendPlot.Length;
            int GraphCnt = 0;

            if (pDist > 0)
            {
                GraphCnt = axCWGraph3D1.Plots.Count;
                if (GraphCnt > 0)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();

                    saveFileDialog.Title = "2D Scanning Data Save";
                    saveFileDialog.InitialDirectory = Application.StartupPath;
                    saveFileDialog.Filter = "Exel Files(*.csv)|*.csv|TEXT files(*.txt)|*.txt";

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // DistanceItemFor3D is the item stored by PlotDistance3DGraph. FilterIndex
                        // 1 selects CSV and 2 selects text, and a false return produces the error
                        // message.
                        if (!pDataProcessing.SaveSpatialDistributionData(DistanceItemFor3D, saveFileDialog.FileName, saveFileDialog.FilterIndex, true))
                            MessageBox.Show("You can not create the file", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                            MessageBox.Show("Complete Save data", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                    MessageBox.Show("2D Data is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("S2D Data is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the vision window without blocking, owned by this form, and enables its
        /// distance_update member once it is shown.
        /// </summary>
        private void btnViewVision_Click(object sender, EventArgs e)
        {
            m_IcVision = new popup.IcVision(this.CurrentCh);
            m_IcVision.Show(this);
            m_IcVision.distance_update.Enabled = true;
        }

        /// <summary>
        /// Keeps SeqCurStrPos at half the trend plot area height, e.g. a 300-pixel area gives 150.
        /// The update is skipped while pDataProcessing is null.
        /// </summary>
        private void TrendGraph_PlotAreaBoundsChanged(object sender, EventArgs e)
        {
            if (pDataProcessing != null)
                pDataProcessing.SeqCurStrPos = TrendGraph.PlotAreaBounds.Height / 2; 
        }

        /// <summary>
        /// Initialises the stage, waits one second, then calls goHome with both arguments true.
        /// </summary>
        private void btnStageInit_Click(object sender, EventArgs e)
        {
            MDIMainFrm.m_MRStage.StageInit();
            Thread.Sleep(1000);
            MDIMainFrm.m_MRStage.goHome(true, true);
        }

        /// <summary>
        /// Shows the scan map page and hides the save items and parameter selector, which apply
        /// only to the spatial page. Bold text marks the active page button.
        /// </summary>
        private void btnScanMap_Click(object sender, EventArgs e)
        {        
            this.tsmImageSave.Visible = false;
            this.tsmDataSave.Visible = false;
            this.lbSelParam.Visible = false;
            this.cbSelParam.Visible = false;
       
            this.ScanTab.SelectedTabPage = this.ScanMapPage;
            this.btnScanMap.Font = new Font(this.btnScanMap.Font,FontStyle.Bold);
            this.btnSpatialData.Font = new Font(this.btnSpatialData.Font,FontStyle.Regular);
        }

      
        /// <summary>
        /// Shows the spatial data page together with the save items and parameter selector, and
        /// bolds its own button instead of the map button.
        /// </summary>
        private void btnSpatialData_Click(object sender, EventArgs e)
        {
            this.tsmImageSave.Visible = true;
            this.tsmDataSave.Visible = true;
            this.lbSelParam.Visible = true;
            this.cbSelParam.Visible = true;
            
            this.ScanTab.SelectedTabPage = this.SpatialPage;
            this.btnScanMap.Font = new Font(this.btnScanMap.Font, FontStyle.Regular);
            this.btnSpatialData.Font = new Font(this.btnSpatialData.Font, FontStyle.Bold);



            this.DistanceGraph.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Invoked through the form's Invoke from TestScanData, so the marker for the finished
        /// position is drawn on the UI thread.
        /// </summary>
        public void StageMoveCompleteDraw(StageAbsVal StagePosition)
        {
            MDIMainFrm.m_MRStage.MoveCompleteDraw(this.MapBox, StagePosition);
        }

        /// <summary>
        /// Builds one smooth spectrum colour-map mesh per analysis parameter from the included scan
        /// positions. It stores the item, parameter data and tags for later selection and saving,
        /// shows the first plot, and fits the Z axis to parameter 0.
        /// </summary>
        public void PlotDistance3DGraph(MDIMainFrm.DistanceItemList DistanceItem)
        {
            this.DistanceItemFor3D = DistanceItem;
            this.DistanceParamDataArrayFor3D = pDataProcessing.pAnalParam.DistanceParamDataArray;
            this.ParamTagForDistanceFor3D = pDataProcessing.pAnalParam.ParamTagForDistance;

            int MapSizeX = DistanceItemFor3D.sScanMapSet.MapSizeX;
            int MapSizeY = DistanceItemFor3D.sScanMapSet.MapSizeY;
            int SettingMapSize = 0;
            int SelM = 0;
            // Counts positions marked as included; only those become mesh points.
            for (int i = 0; i < MapSizeX * MapSizeY; i++)
            {
                if (DistanceItemFor3D.sStageAbsVal[i].inclusion)
                    SettingMapSize++;
            }
            double[] PositionX, PositionY, DataZ;
            // A single-column map (MapSizeX of 1) would give the mesh no width. Its points are
            // therefore stored three times, and the arrays are three times as long.
            if (MapSizeX != 1)
            {
                PositionX = new double[SettingMapSize];
                PositionY = new double[SettingMapSize];
                DataZ = new double[SettingMapSize];
            }
            else
            {
                PositionX = new double[SettingMapSize * 3];
                PositionY = new double[SettingMapSize * 3];
                DataZ = new double[SettingMapSize * 3];
            }

            SelM = 0;
            for (int i = 0; i < MapSizeX * MapSizeY; i++)
            {
                if (MapSizeX != 1)
                {
                    if (DistanceItemFor3D.sStageAbsVal[i].inclusion)
                    {
                        // The stage's DistY value goes on the graph's X axis and DistX on its Y
                        // axis.
                        PositionX[SelM] = DistanceItemFor3D.sStageAbsVal[i].DistY;
                        PositionY[SelM] = DistanceItemFor3D.sStageAbsVal[i].DistX;
                        SelM++;
                    }
                }
                else
                {
                    if (DistanceItemFor3D.sStageAbsVal[i].inclusion)
                    {
                        // Example: MapSizeY 4 with 3 included points makes arrays of 9. The first
                        // included point fills indices 0, 3 and 6 with the same X value and Y
                        // values -1, 0 and 1, forming a strip three rows wide.
                        PositionX[SelM] = DistanceItemFor3D.sStageAbsVal[i].DistY;
                        PositionX[SelM + SettingMapSize] = DistanceItemFor3D.sStageAbsVal[i].DistY;
                        PositionX[SelM + SettingMapSize * 2] = DistanceItemFor3D.sStageAbsVal[i].DistY;
                        PositionY[SelM] = -1;
                        PositionY[SelM + SettingMapSize] = 0;
                        PositionY[SelM + SettingMapSize * 2] = 1;
                        SelM++;
                    }
                }
            }

            int ParamNum = pDataProcessing.pAnalParam.ParamTagForDistance.Length;

            // The selector and the plots are rebuilt together, so selector index j always matches
            // plot j+1.
            this.cbSelParam.Items.Clear();
            this.axCWGraph3D1.Plots.RemoveAll();
            for (int j = 0; j < ParamNum; j++)
            {
                this.cbSelParam.Items.Add(this.ParamTagForDistanceFor3D[j]);
                this.axCWGraph3D1.Plots.Add();
                // The plot collection is addressed from 1, so parameter j lives in plot j+1.
                this.axCWGraph3D1.Plots.Item(j + 1).Style = CW3DGraphLib.CWPlot3DStyles.CW3D_Plot3DStyle_SmoothColorMap;
                this.axCWGraph3D1.Plots.Item(j + 1).ColorMapStyle = CW3DGraphLib.CWColorMapStyles.CW3D_ColorMapStyle_Spectrum;
                SelM = 0;

                for (int i = 0; i < MapSizeX * MapSizeY; i++)
                {
                    // AbsY and AbsX are read but not used in building the mesh.
                    int AbsY = DistanceItemFor3D.sStageAbsVal[i].Y;
                    int AbsX = DistanceItemFor3D.sStageAbsVal[i].X;
                    if (MapSizeX != 1)
                    {
                        if (DistanceItemFor3D.sStageAbsVal[i].inclusion)
                        {
                            // Parameter data is indexed by map position i across the whole map,
                            // while SelM counts only included points.
                            DataZ[SelM] = DistanceParamDataArrayFor3D[i][j];
                            SelM++;
                        }
                    }
                    else
                    {
                        if (DistanceItemFor3D.sStageAbsVal[i].inclusion)
                        {
                            DataZ[SelM] = DistanceParamDataArrayFor3D[i][j];
                            DataZ[SelM + SettingMapSize] = DistanceParamDataArrayFor3D[i][j];
                            DataZ[SelM + SettingMapSize * 2] = DistanceParamDataArrayFor3D[i][j];
                            SelM++;

                        }
                    }
                }

                this.axCWGraph3D1.Plots.Item(j + 1).Plot3DMesh(PositionX, PositionY, DataZ);
                // Each new plot starts hidden; only the plot chosen below is shown.
                this.axCWGraph3D1.Plots.Item(j + 1).Visible = false;
            }

            this.axCWGraph3D1.Plots.Item(1).Visible = true;
            // Setting the index raises cbSelParam_SelectedIndexChanged. The axis limits set there
            // are replaced by the ones computed below from included points only.
            this.cbSelParam.SelectedIndex = 0;

            double[] DistPlot;
            if (MapSizeX != 1)
                DistPlot = new double[SettingMapSize];
            else
                DistPlot = new double[SettingMapSize * 3];

            SelM = 0;

            for (int i = 0; i < MapSizeX * MapSizeY; i++)
            {
                if (MapSizeX != 1)
                {
                    if (DistanceItemFor3D.sStageAbsVal[i].inclusion)
                    {
                        DistPlot[SelM] = DistanceParamDataArrayFor3D[i][0];
                        SelM++;
                    }
                }
                else
                {
                    if (DistanceItemFor3D.sStageAbsVal[i].inclusion)
                    {
                        DistPlot[SelM] = DistanceParamDataArrayFor3D[i][0];
                        DistPlot[SelM + SettingMapSize] = DistanceParamDataArrayFor3D[i][0];
                        DistPlot[SelM + SettingMapSize * 2] = DistanceParamDataArrayFor3D[i][0];
                        SelM++;
                    }
                }
            }

            // Pads the Z range by 5 percent on each side, e.g. values from 2.0 to 4.0 give an
            // offset of 0.1 and an axis from 1.9 to 4.1.
            double offset = (DistPlot.Max() - DistPlot.Min()) * 0.05;
            this.axCWGraph3D1.Axes.Item(3).Minimum = DistPlot.Min() - offset;
            this.axCWGraph3D1.Axes.Item(3).Maximum = DistPlot.Max() + offset;

            this.tsmImageSave.Enabled = true;
            this.tsmDataSave.Enabled = true;
        }


        /// <summary>
        /// Shows only the plot for the selected parameter and rescales the Z axis to that
        /// parameter. The range is taken over every row of the stored data, not only included
        /// positions.
        /// </summary>
        private void cbSelParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            int SelParam = cbSelParam.SelectedIndex;

            // Plots are hidden by position from 1 up to the count, matching the 1-based
            // collection.
            for (int i = 0; i < axCWGraph3D1.Plots.Count; i++)
                axCWGraph3D1.Plots.Item(i+1).Visible = false;

            axCWGraph3D1.Plots.Item(SelParam+1).Visible = true;

            double[] DistPlot;
            DistPlot = new double[DistanceParamDataArrayFor3D.Count];
            for (int i = 0; i < DistanceParamDataArrayFor3D.Count; i++)
            {
                DistPlot[i] = DistanceParamDataArrayFor3D[i][SelParam];
            }


            // Uses the same 5 percent padding as PlotDistance3DGraph.
            double offset = (DistPlot.Max() - DistPlot.Min()) * 0.05;
            this.axCWGraph3D1.Axes.Item(3).Minimum = DistPlot.Min()-offset;
            this.axCWGraph3D1.Axes.Item(3).Maximum = DistPlot.Max() + offset;
        }

        /// <summary>
        /// Opens the PseudoA list for the current channel as a modal dialog.
        /// </summary>
        private void btnPseudoA_Click(object sender, EventArgs e)
        {
            ValteVio.PseudoA.PseudoAList PseudoAForm = new ValteVio.PseudoA.PseudoAList(this.CurrentCh);
            PseudoAForm.ShowDialog();
        }


        /// <summary>
        /// Disposes the designer's component container when called from Dispose, then defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

    }

}
