/*
 * Runs the stage-driven distance test scan, draws its results as colour-map surfaces and handles
 * the scan page's save, view and toolbar actions. TestScanData walks the rows of DSTable in order.
 * For each row it moves the stage to the target from DistanceScanTest.sStageAbsVal, runs one
 * pDataProcessing.DataProcess measurement, and advances the shared PosCnt. It coordinates with the
 * stage through the MovingX/MovingY and bmoveCompleteX/bmoveCompleteY flags on
 * MDIMainFrm.m_MRStage. When every row is measured, PlotDistance3DGraph fills the *For3D fields,
 * which cbSelParam_SelectedIndexChanged and tsmDataSave_Click read later, so plotting has to
 * happen before either of them is used.
 */
using AxCW3DGraphLib;
using DevExpress.XtraEditors;
using DevComponents.DotNetBar.Controls;
using ValteVio.popup;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using ValteVio.LensController;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Linq;
using ValteVio;
using ValteVio.PseudoA;

namespace ValteVio
{
    public partial class DataSROES : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Measures one point per DSTable row and then restores the toolbar buttons and the stage
        /// flags. Control updates go through Invoke, and each loop pass checks stLensCtl, so the
        /// scan can be stopped between points.
        /// </summary>
        private void TestScanData()
        {
            // Nothing runs without a connected Y stage axis, and in that case the buttons below
            // are not restored either.
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                int PosCntTotal = DSTable.Rows.Count;
                int Cnttemp = 0;
                // The row count is read once here, so the per-point storage and the completion
                // check use the number of rows present when the scan began.
                if (PosCntTotal > 0)//read된 리스트에 들어 있는 위치 poit 갯수만큼 측정
                {
                    // A fresh parameter list and parser are created for every scan, so values from
                    // an earlier scan are not mixed into this one.
                    pDataProcessing.pAnalParam.DistanceParamDataArray = new List<double[]>();
                    pDataProcessing.m_MathParser = new SP_Analisys.MathParser();

                    pDataProcessing.pAnalParam.SeqCurRepeatCnt = 0;
                    pDataProcessing.SeqPlayEnable = false;

                    pDataProcessing.bDisMeasurement = false;
                    pDataProcessing.bDistancePlot = false;

                    //수행된 scan위치 갯수 초기화
                    pDataProcessing.PosCnt = 0;
                    // Both moving flags start cleared, which lets the first pass of the loop issue
                    // the first move.
                    MDIMainFrm.m_MRStage.MovingY = false;
                    MDIMainFrm.m_MRStage.MovingX = false;
                    MDIMainFrm.m_MRStage.bmoveCompleteY = false;
                    MDIMainFrm.m_MRStage.bmoveCompleteX = false;

                    // Holds one raw-data array per row, each one allocated just before its point
                    // is moved to.
                    pDataProcessing.DisRawData = new double[PosCntTotal][];

                    // Each pass either issues a move, or measures a point once both completion
                    // flags are set. For any other model string this loop does no stage work and
                    // ends only when stLensCtl is cleared.
                    while (true)
                    {

                        if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
                        {
                            // A new move is issued only while neither axis is flagged as moving.
                            if (MDIMainFrm.m_MRStage.MovingX == false && MDIMainFrm.m_MRStage.MovingY == false)
                            {
                                pDataProcessing.DisRawData[pDataProcessing.PosCnt] = new double[pDataProcessing.RpixelNum];
                                // The X target comes from the entry's theta field and the Y target
                                // from its radians field. sStageAbsVal is indexed by PosCnt, so it
                                // needs at least one entry per table row.
                                pDataProcessing.SetLensPositionX = DistanceScanTest.sStageAbsVal[pDataProcessing.PosCnt].theta;
                                pDataProcessing.SetLensPositionY = DistanceScanTest.sStageAbsVal[pDataProcessing.PosCnt].radians;
                                // Thread.Sleep takes milliseconds, so HoldingTime is a settle
                                // delay in milliseconds applied after each software-triggered
                                // move.
                                Cnttemp = DistanceScanTest.HoldingTime;

                                //============scan timing sw에 따라서 sync를 위한 stage control 부분=============================
                                if (MDIMainFrm.m_properties[CurrentCh].strIntTiming.Contains("S/W Trigger"))//SW Trigger
                                {
                                    // In software-trigger mode, this pass blocks until the move
                                    // finishes, so the measurement below follows directly.
                                    bool retFlag = false;

                                    // When both axes are connected, the Y move is sent only if the
                                    // X move returned true, because of the short-circuit &&.
                                    if (MDIMainFrm.m_SPEAHWInfo.bXLensConnected && MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                                    {
                                        retFlag = MDIMainFrm.m_MRStage.XMoveAbsoluteEnc(pDataProcessing.SetLensPositionX, false) &&
                                                    MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(pDataProcessing.SetLensPositionY, false);
                                    }
                                    else if (MDIMainFrm.m_SPEAHWInfo.bXLensConnected == false && MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                                    {
                                        // With no X axis, the X completion flag is set by hand so
                                        // that the wait for both axes can end on Y alone.
                                        MDIMainFrm.m_MRStage.bmoveCompleteX = true;
                                        retFlag = MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(pDataProcessing.SetLensPositionY, false);
                                    }

                                    // A refused move ends the whole scan loop, not only this
                                    // point. The scan then continues to the normal wrap-up with
                                    // PosCnt short of the total, so no plot is made.
                                    if (retFlag == false)
                                    {
                                        this.Invoke((MethodInvoker)(() => MessageBox.Show("2D Scanning Stage connection Error!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                                        break;
                                    }

                                    // Polls every millisecond while Application.DoEvents processes
                                    // the calling thread's pending messages. The wait also ends if
                                    // the Y axis is reported disconnected.
                                    while (true)
                                    {
                                        Application.DoEvents();
                                        if ((MDIMainFrm.m_MRStage.bmoveCompleteX && MDIMainFrm.m_MRStage.bmoveCompleteY) == true)
                                        {
                                            break;
                                        }
                                        if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected == false) break;
                                        Thread.Sleep(1);
                                    }
                                    // Both completion flags are forced true here, so the check
                                    // below measures on this same pass, however the wait ended.
                                    MDIMainFrm.m_MRStage.MovingY = false;
                                    MDIMainFrm.m_MRStage.MovingX = false;
                                    MDIMainFrm.m_MRStage.bmoveCompleteY = true;
                                    MDIMainFrm.m_MRStage.bmoveCompleteX = true;
                                    Thread.Sleep(Cnttemp);
                                }
                                else//H/W trigger
                                {
                                    // In hardware-trigger mode the move is only issued and not
                                    // waited for. The measurement runs on a later pass, once the
                                    // completion flags are set outside this method.
                                    bool retFlag = false;
                                    if (MDIMainFrm.m_SPEAHWInfo.bXLensConnected && MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                                    {
                                        retFlag = MDIMainFrm.m_MRStage.XMoveAbsoluteEnc(pDataProcessing.SetLensPositionX, false) &&
                                                    MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(pDataProcessing.SetLensPositionY, false);
                                    }
                                    else if (MDIMainFrm.m_SPEAHWInfo.bXLensConnected == false && MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                                    {
                                        retFlag = MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(pDataProcessing.SetLensPositionY, false);
                                    }
                                    if (retFlag == false)
                                    {
                                        this.Invoke((MethodInvoker)(() => MessageBox.Show("2D Scanning Stage connection Error!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                                        break;
                                    }
                                }
                            }

                            // Runs only when both axes report completion. The stage flags and the
                            // UI are updated only after this check passes.
                            if ((MDIMainFrm.m_MRStage.bmoveCompleteY && MDIMainFrm.m_MRStage.bmoveCompleteX) == true)
                            {
                                // Highlights the row being measured and scrolls it into view.
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    this.DSTable.Rows[pDataProcessing.PosCnt].Selected = true;
                                    DSTable.FirstDisplayedScrollingRowIndex = pDataProcessing.PosCnt;
                                }));

                                // Draws the reached position on MapBox through
                                // StageMoveCompleteDraw, on the UI thread.
                                this.Invoke(new DelegateStageMoveComplete(StageMoveCompleteDraw), new object[] { DistanceScanTest.sStageAbsVal[pDataProcessing.PosCnt] });

                                // PosCnt is advanced before DataProcess runs, so during that call
                                // it already counts this point. For example, with 3 rows the loop
                                // ends when PosCnt reaches 3 at the check below.
                                pDataProcessing.PosCnt++;

                                //---------------------distance measurement-------------------
                                pDataProcessing.bDisMeasurement = true;
                                pDataProcessing.bDistancePlot = true;
                                pDataProcessing.Acqsw.Reset();
                                pDataProcessing.Acqsw.Restart();
                                pDataProcessing.bOneRead = true;

                                // bDisMeasurement, bDistancePlot and bOneRead are set just before
                                // this call so that it treats the read as a single scan-point
                                // measurement.
                                pDataProcessing.DataProcess();

                                // Clearing all four flags lets the next pass issue the move for
                                // the next row.
                                MDIMainFrm.m_MRStage.MovingY = false;
                                MDIMainFrm.m_MRStage.MovingX = false;
                                MDIMainFrm.m_MRStage.bmoveCompleteY = false;
                                MDIMainFrm.m_MRStage.bmoveCompleteX = false;
                            }
                        }

                        // stLensCtl is the external stop request. It is checked on every pass,
                        // whatever the model.
                        if (stLensCtl == false)
                        {
                            pDataProcessing.stTh = false;
                            break;
                        }

                        // Ends the scan once the count of measured points equals the current
                        // number of table rows.
                        if (pDataProcessing.PosCnt == DSTable.Rows.Count)
                        {
                            pDataProcessing.stTh = false;
                            break;
                        }
                    }
                    // Clears the run state and restores the button caption on the UI thread
                    // whether or not the scan finished.
                    stLensCtl = false;
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.btnDSTestRun.Text = "Test Run";
                        }));
                    else this.btnDSTestRun.Text = "Test Run";
                    // The plot is drawn and the save menu items enabled only when every position
                    // was measured. A stopped or failed scan leaves them as they were, and so does
                    // a scan without analysis parameters, which has nothing to plot.
                    if (pDataProcessing.PosCnt == PosCntTotal && pDataProcessing.pAnalParam.ParamTagForDistance.Length > 0)
                    {
                        // Builds the surfaces from DistanceScanTest's map layout. This has to run
                        // on the UI thread because it clears and fills graph and combo box
                        // controls.
                        this.Invoke(new DelegatePlotDistance3DGraph(PlotDistance3DGraph), new object[] { DistanceScanTest });
                        // Keeps the per-point raw arrays of this scan for later use by the form.
                        this.DisRawDataFor3D = pDataProcessing.DisRawData;
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.tsmImageSave.Enabled = true;
                        }));

                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.tsmDataSave.Enabled = true;
                        }));
                    }

                    pDataProcessing.PosCnt = 0;
                    // Later reads are no scan points (GenerateData stores those by PosCnt).
                    pDataProcessing.bDisMeasurement = false;

                    // A pending PseudoATestScan request is cleared once the scan ends, so it
                    // applies to one scan only.
                    if (PseudoATestScan) PseudoATestScan = false;

                    // Shown after every scan that had rows, including scans that were stopped or
                    // ended by a stage error.
                    this.Invoke((MethodInvoker)(() => MessageBox.Show("Test Complete", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information)));
                }
                else
                {
                    // An empty table runs nothing. The scan flag and caption are reset and a
                    // warning is shown.
                    stLensCtl = false;
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.btnDSTestRun.Text = "Test Run";
                        }));
                    else this.btnDSTestRun.Text = "Test Run";
                    this.Invoke((MethodInvoker)(() => MessageBox.Show("There is no Selected distance item", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning)));
                }
                // Restores the run controls, resets PosCnt and clears all four stage flags,
                // marshalling each step to the UI thread when needed.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        bRun.Enabled = true;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        bNextRead.Enabled = true;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        bPause.Enabled = false;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        btnSPEAStart.Enabled = true;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        btnSPEAStop.Enabled = false;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        pDataProcessing.PosCnt = 0;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MDIMainFrm.m_MRStage.MovingY = false;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MDIMainFrm.m_MRStage.MovingX = false;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MDIMainFrm.m_MRStage.bmoveCompleteY = false;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MDIMainFrm.m_MRStage.bmoveCompleteX = false;
                    }));

                    this.Invoke(new MethodInvoker(() =>
                    {
                        btnDSEdit.Enabled = true;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        btnDSLoad.Enabled = true;
                    }));
                    this.Invoke(new MethodInvoker(() =>
                    {
                        btnDSTestRun.Enabled = true;
                    }));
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


        #region distance result table 표현 grid view 컨트롤 이벤트 처리
        /// <summary>
        /// Handling DataError with an empty body stops DataGridView from showing its default error
        /// dialog for bad cell values.
        /// </summary>
        private void DSTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region 2D 스캐닝 결과 데이터 2가지 형식으로 저장 이미지파일로 저장  하는 기능
        /// <summary>
        /// Saves a 1024×768 rendering of the 3D graph. It needs both trend-plot parameters and at
        /// least one plot.
        /// </summary>
        private void tsmSDImageSave_Click(object sender, EventArgs e)
        {
            {
                int RowCnt = pDataProcessing.pAnalParam.DistanceTrendPlot.Length;
                int PlotCnt = 0;                
                if (RowCnt > 0)
                {
                    PlotCnt = axCWGraph3D1.Plots.Count;
                    if (PlotCnt > 0)
                    {
                        SaveFileDialog fd = new SaveFileDialog();
                        fd.Title = "2D Scanning Image Save";
                        fd.InitialDirectory = MDIMainFrm.startupPath;
                        fd.Filter = "JPEG Files(*.jpg)|*.jpg|PNG files(*.png)|*.png|Bitmap files(*.bmp)|*.bmp";
                        if (fd.ShowDialog() == DialogResult.OK)
                        {
                            // ControlImageEx renders the graph at a fixed size, independent of the
                            // control's size on screen.
                            Bitmap bm = new Bitmap(this.axCWGraph3D1.ControlImageEx(1024, 768));
                            ImageFormat kind = null;
                            // FilterIndex is 1-based and follows the filter order: 1 is JPEG, 2 is
                            // PNG and 3 is BMP.
                            switch (fd.FilterIndex)
                            {
                                case 1:
                                    kind = ImageFormat.Jpeg;
                                    break;
                                case 2:
                                    kind = ImageFormat.Png;
                                    break;
                                case 3:
                                    kind = ImageFormat.Bmp;
                                    break;
                            }
                            //Save the CreateImage:
                            bm.Save(fd.FileName, kind);
                            MessageBox.Show("Complete Save Image", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else MessageBox.Show("2D Image is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("S2D Image is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Writes the spatial data of the last plotted scan. It uses the same guards as the image
        /// save.
        /// </summary>
        private void tsmDataSave_Click(object sender, EventArgs e)
        {
            {
                int RowCnt = pDataProcessing.pAnalParam.DistanceTrendPlot.Length;
                int PlotCnt = 0;
                if (RowCnt > 0)
                {
                    PlotCnt = axCWGraph3D1.Plots.Count;
                    if (PlotCnt > 0)
                    {
                        SaveFileDialog fd = new SaveFileDialog();                      
                        fd.Title = "2D Scanning Data Save";                        
                        fd.InitialDirectory = MDIMainFrm.startupPath;
                        fd.Filter = "Exel Files(*.csv)|*.csv|TEXT files(*.txt)|*.txt";
                        if (fd.ShowDialog() == DialogResult.OK)
                        {
                            // Delegates the writing to SaveSpatialDistributionData, passing the
                            // map item saved by PlotDistance3DGraph and the filter index, which is
                            // 1 for CSV and 2 for text. A false return means the file could not be
                            // created.
                            if (pDataProcessing.SaveSpatialDistributionData(DistanceItemFor3D,fd.FileName, fd.FilterIndex, true) == false)
                                MessageBox.Show("You can not create the file", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else
                                MessageBox.Show("Complete Save data", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else MessageBox.Show("2D Data is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("S2D Data is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion

        #region ds 툴바 기능
        /// <summary>
        /// Each click creates and shows a new IcVision window for the current channel, owned by
        /// this form.
        /// </summary>
        private void btnViewVision_Click(object sender, EventArgs e)
        {
            //comment : image view button click event
            m_IcVision = new IcVision(this.CurrentCh);
            m_IcVision.Show(this);
            m_IcVision.distance_update.Enabled = true;
        }
        #endregion

        //시계열 데이터 최대최소보상후 중앙위치 패턴을 변경점으로 표시되도록 하는 부분
        private void TrendGraph_PlotAreaBoundsChanged(object sender, EventArgs e)
        {
            // Keeps SeqCurStrPos at half the trend plot's height, so it follows resizing. The
            // check skips the event when no processing object exists yet.
            if (pDataProcessing != null) pDataProcessing.SeqCurStrPos = this.TrendGraph.PlotAreaBounds.Height / 2;
        }

        /// <summary>
        /// Opens the calibration dialog modally for the current channel and disposes it afterwards.
        /// The OK result triggers no action here.
        /// </summary>
        private void btnLensCal_Click(object sender, EventArgs e)
        {
            DisCalibration dc = new DisCalibration(this, CurrentCh);
            DialogResult rs = dc.ShowDialog();
            if (rs == DialogResult.OK)
            {
            }
            dc.Dispose();
        }

        private void btnStageInit_Click(object sender, EventArgs e)
        {
            MDIMainFrm.m_MRStage.StageInit();
            // Blocks the UI thread for one second between stage initialisation and the homing
            // call.
            Thread.Sleep(1000);
            MDIMainFrm.m_MRStage.goHome(true, true);
        }

        /// <summary>
        /// Shows the scan map tab, hides the spatial-data menu items and parameter selector, and
        /// marks this button as the active one in bold.
        /// </summary>
        private void btnScanMap_Click(object sender, EventArgs e)
        {
            this.tsmImageSave.Visible = false;
            this.tsmDataSave.Visible = false;
            this.lbSelParam.Visible = false;
            this.cbSelParam.Visible = false;

            this.ScanTab.SelectedTabPage = this.ScanMapPage;
            this.btnScanMap.Font = new Font(this.btnScanMap.Font, FontStyle.Bold);
            this.btnSpatialData.Font = new Font(this.btnSpatialData.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Shows the spatial result tab together with its save items and parameter selector, and
        /// bolds this button instead.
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
        /// Called through Invoke from TestScanData, so MapBox is drawn on the UI thread.
        /// </summary>
        public void StageMoveCompleteDraw(SPEAProperties.StageAbsVal StagePosition)
        {
            MDIMainFrm.m_MRStage.MoveCompleteDraw(this.MapBox, StagePosition);
        }

        /// <summary>
        /// Builds one colour-map surface per analysis parameter from the included map points and
        /// shows the first one. It saves the map item, the parameter rows and the tags in the
        /// *For3D fields for the selector and the data save.
        /// </summary>
        public void PlotDistance3DGraph(MDIMainFrm.DistanceItemList DistanceItem)
        {
            int sizeX = 0, sizeY = 0;
            int nCnt = 0;
            int nIncl = 0;
            double[] dOuputX;
            double[] dOuputY;
            double[] dOuputZ;
            int param = 0;
            double[] specific_data;
            double margin = 0;

            DistanceItemFor3D = DistanceItem;
            DistanceParamDataArrayFor3D = pDataProcessing.pAnalParam.DistanceParamDataArray;
            ParamTagForDistanceFor3D = pDataProcessing.pAnalParam.ParamTagForDistance;

            sizeX = DistanceItemFor3D.sScanMapSet.MapSizeX;
            sizeY = DistanceItemFor3D.sScanMapSet.MapSizeY;

            // Counts included points over the full sizeX × sizeY grid. sStageAbsVal therefore
            // needs that many entries.
            for (int i = 0; i < sizeX * sizeY; i++)
                if (DistanceItemFor3D.sStageAbsVal[i].inclusion == true) nCnt++;

            // A multi-column map uses one mesh vertex per included point. A single-column map is
            // widened below.
            if (sizeX != 1)
            {
                dOuputX = new double[nCnt];
                dOuputY = new double[nCnt];
                dOuputZ = new double[nCnt];
            }
            else
            {
                // With one column, each point is written three times at X = −1, 0 and 1, giving
                // the surface some width. For example, 4 included points give arrays of 12.
                nIncl = nCnt;
                nCnt *= 3;
                dOuputX = new double[nCnt];
                dOuputY = new double[nCnt];
                dOuputZ = new double[nCnt];
            }

            nCnt = 0;
            for (int nCount = 0; nCount < sizeX * sizeY; nCount++)
            {
                if (sizeX != 1)
                {
                    if (DistanceItemFor3D.sStageAbsVal[nCount].inclusion == true)
                    {
                        dOuputY[nCnt] = DistanceItemFor3D.sStageAbsVal[nCount].DistY;
                        dOuputX[nCnt] = DistanceItemFor3D.sStageAbsVal[nCount].DistX;
                        nCnt++;
                    }
                }
                else
                {
                    if (DistanceItemFor3D.sStageAbsVal[nCount].inclusion == true)
                    {
                        dOuputY[nCnt] = DistanceItemFor3D.sStageAbsVal[nCount].DistY;
                        // The copies are placed at offsets of the included count and twice that,
                        // so the three columns stay contiguous when points are excluded.
                        dOuputY[nCnt + nIncl] = DistanceItemFor3D.sStageAbsVal[nCount].DistY;
                        dOuputY[nCnt + nIncl * 2] = DistanceItemFor3D.sStageAbsVal[nCount].DistY;
                        dOuputX[nCnt] = -1;
                        dOuputX[nCnt + nIncl] = 0;
                        dOuputX[nCnt + nIncl * 2] = 1;
                        nCnt++;
                    }
                }
            }


            // One selector entry and one plot are created per parameter tag. Clearing and
            // RemoveAll first keep them aligned one to one.
            param = pDataProcessing.pAnalParam.ParamTagForDistance.Length;
            this.cbSelParam.Items.Clear();
            axCWGraph3D1.Plots.RemoveAll();
            for (int i = 0; i < param; i++)
            {
                this.cbSelParam.Items.Add(ParamTagForDistanceFor3D[i]);
                axCWGraph3D1.Plots.Add();
                // Plots are indexed from 1, so parameter i is drawn on plot i + 1.
                axCWGraph3D1.Plots[i + 1].Style = CW3DGraphLib.CWPlot3DStyles.cwPlot3DStyleColorMapSurface;
                axCWGraph3D1.Plots[i + 1].ColorMapStyle = CW3DGraphLib.CWColorMapStyles.cwMapHotToCold256;

                nCnt = 0;
                for (int nCount = 0; nCount < sizeX * sizeY; nCount++)
                {
                    if (sizeX != 1)
                    {
                        if (DistanceItemFor3D.sStageAbsVal[nCount].inclusion == true)
                        {
                            // Z values are read by grid index nCount, not by the included count.
                            // DistanceParamDataArrayFor3D therefore needs one row per grid cell.
                            dOuputZ[nCnt] = DistanceParamDataArrayFor3D[nCount][i];
                            nCnt++;
                        }
                    }
                    else
                    {
                        if (DistanceItemFor3D.sStageAbsVal[nCount].inclusion == true)
                        {
                            dOuputZ[nCnt] = DistanceParamDataArrayFor3D[nCount][i];
                            dOuputZ[nCnt + nIncl] = DistanceParamDataArrayFor3D[nCount][i];
                            dOuputZ[nCnt + nIncl * 2] = DistanceParamDataArrayFor3D[nCount][i];
                            nCnt++;
                        }
                    }
                }
                // Plot3DMesh receives the Y array first and the X array second. Every plot starts
                // hidden.
                axCWGraph3D1.Plots[i + 1].Plot3DMesh(dOuputY, dOuputX, dOuputZ);
                axCWGraph3D1.Plots[i + 1].Visible = false;
            }

            axCWGraph3D1.Plots[1].Visible = true;
            // Setting index 0 after Clear fires cbSelParam_SelectedIndexChanged. The block below
            // then replaces the Z range that handler set with one based only on included points.
            this.cbSelParam.SelectedIndex = 0;
            {
                // After the last parameter loop, nCnt equals the number of included points, so
                // this array matches the mesh size in either layout.
                specific_data = sizeX != 1 ? new double[nCnt] : new double[nCnt * 3];

                nCnt = 0;
                for (int nCount = 0; nCount < sizeX * sizeY; nCount++)
                {
                    if (sizeX != 1)
                    {
                        if (DistanceItemFor3D.sStageAbsVal[nCount].inclusion == true)
                        {
                            specific_data[nCnt] = DistanceParamDataArrayFor3D[nCount][0];
                            nCnt++;
                        }
                    }
                    else
                    {
                        if (DistanceItemFor3D.sStageAbsVal[nCount].inclusion == true)
                        {
                            specific_data[nCnt] = DistanceParamDataArrayFor3D[nCount][0];
                            specific_data[nCnt + nIncl] = DistanceParamDataArrayFor3D[nCount][0];
                            specific_data[nCnt + nIncl * 2] = DistanceParamDataArrayFor3D[nCount][0];
                            nCnt++;
                        }
                    }
                }

                // Pads the Z axis by 5% of the first parameter's range on each side. For example,
                // values from 10 to 20 give an axis from 9.5 to 20.5.
                margin = (specific_data.Max() - specific_data.Min()) * 0.05;
                axCWGraph3D1.Axes[3].Minimum = specific_data.Min() - margin;
                axCWGraph3D1.Axes[3].Maximum = specific_data.Max() + margin;
            }
            this.tsmImageSave.Enabled = true;
            this.tsmDataSave.Enabled = true;
        }

        /// <summary>
        /// Shows only the plot for the selected parameter and rescales the Z axis to that
        /// parameter's values.
        /// </summary>
        private void cbSelParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            int param = this.cbSelParam.SelectedIndex;
            double[] specific_data;
            double margin = 0;

            // Plots are indexed from 1, so the loop hides plots 1 to Count.
            for (int i = 0; i < axCWGraph3D1.Plots.Count; i++)
                axCWGraph3D1.Plots[i + 1].Visible = false;
            axCWGraph3D1.Plots[param + 1].Visible = true;

            // Takes the selected parameter from every row of DistanceParamDataArrayFor3D,
            // including rows for excluded points. The axis then gets the same 5% padding as in
            // PlotDistance3DGraph.
            specific_data = new double[DistanceParamDataArrayFor3D.Count];
            for (int i = 0; i < DistanceParamDataArrayFor3D.Count; i++)
            {
                specific_data[i] = DistanceParamDataArrayFor3D[i][param];
            }

            margin = (specific_data.Max() - specific_data.Min()) * 0.05;
            axCWGraph3D1.Axes[3].Minimum = specific_data.Min() - margin;
            axCWGraph3D1.Axes[3].Maximum = specific_data.Max() + margin;
        }

        /// <summary>
        /// Opens the PseudoA list for the current channel as a modal dialog.
        /// </summary>
        private void btnPseudoA_Click(object sender, EventArgs e)
        {
            PseudoAList pa = new PseudoAList(CurrentCh);
            pa.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer's component container when called with disposing set, before the
        /// base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
