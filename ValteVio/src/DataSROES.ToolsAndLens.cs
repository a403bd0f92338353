/*
 * Handles the data form's tool actions. It shows or hides trend, region and equation plots from
 * the checked items of the current channel's analysis lists, converts a CSV of u,v pairs to CCT,
 * toggles the TEC, replays simulation records at a graph cursor, and drives the lens and stage
 * controls for the SPEA400 models. Most handlers read per-channel settings from MDIMainFrm arrays
 * indexed by CurrentCh and act through pDataProcessing. The TEC and balance handlers only raise
 * request flags such as SetTecOK and balanceOK, and only while a measurement worker (ThreadData)
 * exists. Lens and stage moves go through MDIMainFrm.m_MRStage, and the distance-scan test run
 * switches the panel into a running state before starting TestScanData on its own thread.
 */
using ValteVio.popup;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevExpress.XtraEditors;
using NationalInstruments.UI;

namespace ValteVio
{
    public partial class DataSROES : DevExpress.XtraEditors.XtraForm
    {
        #region public function 
        /// <summary>
        /// Sets the cursor, the time trend plot and the distance trend plot at index from the
        /// Checked state of the same WL item. An out-of-range index or missing object is caught by
        /// the empty catch, so assignments made before the failing one stay applied and the rest
        /// are skipped.
        /// </summary>
        public void TrendCursorOnOff(int index)
        {
            try
            {
                pDataProcessing.pAnalParam.TrendsCursor[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[index].Checked;
                pDataProcessing.pAnalParam.TimeTrendPlot[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[index].Checked;
                pDataProcessing.pAnalParam.DistanceTrendPlot[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[index].Checked;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sets the region plot from the checked region item. The TrAbsRegionPlot at the same index
        /// is updated for every app type except SP_SPEA.
        /// </summary>
        public void RegionsOnOff(int index)
        {
            try
            {
                pDataProcessing.pAnalParam.RegionsPlot[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[index].Checked;
                if (!(MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA))
                    pDataProcessing.pAnalParam.TrAbsRegionPlot[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[index].Checked;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Equation curves sit in the same time and distance plot arrays after the TrendCnt
        /// wavelength trends, so equation index 0 maps to plot TrendCnt. For example, with TrendCnt
        /// 4, equation 2 toggles plot 6.
        /// </summary>
        public void EquationsOnOff(int index)
        {
            try
            {
                pDataProcessing.pAnalParam.TimeTrendPlot[pDataProcessing.pAnalParam.TrendCnt + index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[index].Checked;
                pDataProcessing.pAnalParam.DistanceTrendPlot[pDataProcessing.pAnalParam.TrendCnt + index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[index].Checked;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads u,v pairs from one chosen file, converts each pair with CalCCT_uv, and writes u, v
        /// and CCT to a second chosen file with four decimals per value. The processing thread is
        /// stopped first. Cancelling either dialog ends the method without writing any output.
        /// </summary>
        private void CalCCT_Click(object sender, EventArgs e)   // Cal CCT
        {
            System.IO.Stream stream;
            OpenFileDialog fdlg = new OpenFileDialog();
            StreamReader sr;
            // Starts with room for 1000 u,v pairs and grows when a longer file is read. Every line
            // must be two numbers separated by a comma, parsed with the current culture, so a
            // header or blank line throws.
            double[] uvValX = new double[1000];
            double[] uvValY = new double[1000];
            double[] cctVal;
            String line;
            String[] fields;
            int uvIdx = 0;

            pDataProcessing.ThreadStop();
            fdlg.Title = "Save Spectra Data";
            fdlg.InitialDirectory = "C:\\Program Files\\Lumina Works\\ValteVio\\Data";
            fdlg.Filter = "Text Files(*.csv)|*.csv|All files(*.*)|*.*";

            if (fdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                if ((stream = fdlg.OpenFile()) != null)
                {
                    sr = new StreamReader(stream);
                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine();
                        fields = line.Split(',');
                        // When the arrays are full, both double in size together because they
                        // share uvIdx. For example, reading the 1001st line grows both from 1000
                        // to 2000 entries.
                        if (uvIdx == uvValX.Length)
                        {
                            Array.Resize(ref uvValX, uvIdx * 2);
                            Array.Resize(ref uvValY, uvIdx * 2);
                        }
                        uvValX[uvIdx] = Double.Parse(fields[0].ToString());
                        uvValY[uvIdx] = Double.Parse(fields[1].ToString());
                        uvIdx++;
                    }
                    // cctVal is sized to the number of lines actually read, not to the array
                    // capacity, so unused tail slots are never converted.
                    cctVal = new double[uvIdx];

                    for (int i = 0; i < uvIdx; i++)
                        cctVal[i] = pDataProcessing.spColorCtl.m_lib_color.CalCCT_uv(uvValX[i], uvValY[i]);

                    // To save CCT data
                    SaveFileDialog newdlg = new SaveFileDialog();
                    Stream stro;
                    String str_message = "";

                    newdlg.Title = "CCT data";
                    newdlg.Filter = "Text Files(*.csv)|*.csv|All files(*.*)|*.*";

                    if (newdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {

                        if ((stro = newdlg.OpenFile()) != null)
                        {
                            StreamWriter sw = new StreamWriter(stro);
                            // The whole output is built in one string and written with a single
                            // Write before Close.
                            str_message += "u,v,CCT" + "\n";
                            for (int i = 0; i < uvIdx; i++)
                            {
                                str_message += uvValX[i].ToString("F4") + ",";
                                str_message += uvValY[i].ToString("F4") + ",";
                                str_message += cctVal[i].ToString("F4") + Environment.NewLine;
                            }
                            sw.Write(str_message);
                            sw.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// stTEC holds the TEC state as this form sees it and flips on every click. On USB the new
        /// state is sent directly as 0 (off) or 1 (on) for the current channel. On SM301 only
        /// SetTecOK is raised, and only while ThreadData exists, but stTEC flips either way.
        /// </summary>
        private void bTEC_Click(object sender, EventArgs e)
        {
            if (pDataProcessing.stTEC)
            {
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                    pDataProcessing.USBDev.SetTEC(0, (short)CurrentCh);
                else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    if (pDataProcessing.ThreadData != null)
                    {
                        pDataProcessing.SetTecOK = true;
                    }
                    else
                    {
                        // executed when not measuring 
                    }
                }
                pDataProcessing.stTEC = false;
            }
            else
            {
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                    pDataProcessing.USBDev.SetTEC(1, (short)CurrentCh);
                else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    if (pDataProcessing.ThreadData != null)
                    {
                        pDataProcessing.SetTecOK = true;
                    }
                    else
                    {
                        // executed when not measuring 
                    }
                }
                pDataProcessing.stTEC = true;
            }
        }

        /// <summary>
        /// Shows the read count over the total loaded simulation records, plus the timestamp of the
        /// record last read. CurSimReadDataCnt is used as a one-based count, hence the minus one.
        /// </summary>
        private void timer_SimInfo_Tick(object sender, EventArgs e)
        {
            strSimInfo.Text =
                "Data Count : " + pDataProcessing.CurSimReadPerTot.ToString() + " / " + MDIMainFrm.loadSimDataCnt.ToString() + "\r\n" +
                MDIMainFrm.m_SimulData[pDataProcessing.CurSimReadFileCnt].RawDataInfo[pDataProcessing.CurSimReadDataCnt - 1].getTime.ToString();
        }

        /// <summary>
        /// When the cursor moves, maps its one-based index onto a file and a record within
        /// m_SimulData. It then loads that file's wavelength and irradiance tables and the record's
        /// raw spectrum into the current channel and redraws the real-time plot.
        /// </summary>
        private void TrendGraph_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            #region Reset Time Trend graph when XYcursor is move
            int Cnt = 0, Datacnt = 0;
            int simulDataCnt = 0;
            int cursorIndx = xySimCursor.GetCurrentIndex() + 1;

            // Intensity 의 Cursor 위치가 바뀌면 
            if (e.Action == NationalInstruments.UI.Action.Move)
            {
                if (!pDataProcessing.stSimChanged)
                {
                    // A cursor index outside 1 to loadSimDataCnt does nothing.
                    if ((cursorIndx <= 0) || (cursorIndx > MDIMainFrm.loadSimDataCnt)) return;

                    simulDataCnt = 0;
                    // Counts records across the files in order until the count reaches cursorIndx.
                    // Both loops break, so Cnt and Datacnt stay on the matching file and record.
                    // For example, files of 3 and 5 records with cursorIndx 5 stop at Cnt 1,
                    // Datacnt 1.
                    for (Cnt = 0; Cnt < MDIMainFrm.m_SimulData.Count; Cnt++)
                    {
                        for (Datacnt = 0; Datacnt < MDIMainFrm.m_SimulData[Cnt].DataCount; Datacnt++)
                        {
                            simulDataCnt++;
                            if (simulDataCnt == cursorIndx) break;
                        }
                        if (simulDataCnt == cursorIndx) break;
                    }

                    strSimInfo.Text =
                        "Data Count : " + simulDataCnt.ToString() + " / " + MDIMainFrm.loadSimDataCnt.ToString() + "\r\n" +
                        MDIMainFrm.m_SimulData[Cnt].RawDataInfo[Datacnt].getTime.ToString();
                    RealPlot.ClearData();

                    // real data
                    pDataProcessing.pixelNum = pDataProcessing.RpixelNum = MDIMainFrm.m_SimulData[Cnt].pixelNum;

                    MDIMainFrm.m_SimulData[Cnt].WaveLength.CopyTo(DeviceInit.m_CurrentData[CurrentCh].WLTable, 0);
                    MDIMainFrm.m_SimulData[Cnt].Irradiance.CopyTo(DeviceInit.m_CurrentData[CurrentCh].IrradCal, 0);

                    MDIMainFrm.m_SimulData[Cnt].RawDataInfo[Datacnt].DataArray.CopyTo(pDataProcessing.dDataArray, 0);

                    // The x range is rebuilt only when the pixel count differs from the last one
                    // plotted. oldPixelNum is then updated, so a later record with the same pixel
                    // count skips the rebuild.
                    if (!(pDataProcessing.oldPixelNum == pDataProcessing.pixelNum))
                    {
                        changeXrange(CurrentCh);
                        pDataProcessing.oldPixelNum = pDataProcessing.pixelNum;
                    }

                    // BlockCopy counts bytes, so counts are multiplied by 8 for doubles: the copy
                    // skips dummyPixel leading pixels and takes RpixelNum values. For example,
                    // dummyPixel 4 and RpixelNum 2048 copy bytes 32 through 16415.
                    Buffer.BlockCopy(pDataProcessing.dDataArray, 8 * pDataProcessing.dummyPixel, pDataProcessing.plotYArray, 0, 8 * pDataProcessing.RpixelNum);
                    RealPlot.PlotXY(DeviceInit.m_CurrentData[CurrentCh].WLTable, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                }
                else
                {
                    // When stSimChanged is set, moving the cursor does not replay anything; the
                    // user is instead offered a rerun through bRun's click.
                    if (DialogResult.OK == MessageBox.Show("Simulation database has been changed. Please re-run \r\n Do you want to run again?",
                        "MESSAGE", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        bRun.PerformClick();
                }
            }
            #endregion
        }

        private void btBalance_ButtonClick(object sender, EventArgs e)
        {

            // balanceOK is raised only while the measurement worker exists and reports IsBusy;
            // otherwise the click has no effect.
            if (pDataProcessing.ThreadData != null && pDataProcessing.ThreadData.IsBusy )
            {
                pDataProcessing.balanceOK = true;
            }
            else
            {
                // executed when not measuring 
            }
        }

        private void bMAT_Click(object sender, EventArgs e)
        {
            // A new MATDlg for the current channel is created only when the existing one is
            // hidden, so a visible dialog is reused with its state.
            if (!m_MatDlg.Visible)
                m_MatDlg = new MATDlg(CurrentCh);

            if (xyCursor1.Visible)
            {
                // In wavelength view the cursor X is already a wavelength; it is rounded to one
                // decimal through a string round-trip.
                if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength)
                    m_MatDlg.RecommendedMat(Convert.ToDouble(xyCursor1.XPosition.ToString("F1")));
                else
                {
                    // In pixel view the fractional cursor position is interpolated linearly in
                    // WLTable. For example, X 10.25 gives WLTable[10] plus a quarter of the step
                    // to WLTable[11]. Positions at or beyond RpixelNum minus 1 have no upper
                    // neighbour, so no recommendation is made.
                    int nRange = (int)xyCursor1.XPosition;
                    double doutRange = xyCursor1.XPosition - nRange;
                    if (nRange < pDataProcessing.RpixelNum - 1)
                    {
                        double dCulateWl = DeviceInit.m_CurrentData[CurrentCh].WLTable[nRange]
                            + ((DeviceInit.m_CurrentData[CurrentCh].WLTable[nRange + 1] - DeviceInit.m_CurrentData[CurrentCh].WLTable[nRange])
                            * doutRange);
                        m_MatDlg.RecommendedMat(dCulateWl);
                    }
                }
            }

            if (!m_MatDlg.Visible)
                m_MatDlg.Show(this);
        }

        /// <summary>
        /// Reverses the interpolation in bMAT_Click to place the cursor at a wavelength. In
        /// wavelength view the position is used directly; in pixel view it becomes the fractional
        /// pixel where WLTable first reaches Position.
        /// </summary>
        public void changeMaTCursor(double Position)
        {
            xyCursor1.Visible = true;
            if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength)
                xyCursor1.XPosition = Position;
            else
            {
                double nPosition, nOld;
                for (int i = 0; i < pDataProcessing.RpixelNum; i++)
                {
                    nPosition = DeviceInit.m_CurrentData[CurrentCh].WLTable[i];
                    if (nPosition >= Position)
                    {
                        if (i == 0)
                        {
                            xyCursor1.XPosition = 0;
                            break;
                        }
                        nOld = DeviceInit.m_CurrentData[CurrentCh].WLTable[i - 1];
                        // The fraction is (Position minus nOld) divided by (nPosition minus nOld),
                        // written as a reciprocal. For example, WLTable[9] 500, WLTable[10] 504
                        // and Position 501 give 9.25. A wavelength above every table entry leaves
                        // the cursor where it was; one at or below the first entry puts it at 0.
                        xyCursor1.XPosition = (i - 1) + (1 / ((nPosition - nOld) / (Position - nOld)));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// As with MATDlg, the 3D view is recreated only when hidden, sized by RpixelNum, and Show
        /// is called on every click.
        /// </summary>
        private void b3DView_Click(object sender, EventArgs e)
        {
            if (!m_view3D.Visible)
                m_view3D = new View3D(pDataProcessing.RpixelNum);
            m_view3D.Show(this);
        }
        #endregion


        #region SM301
        #region Gui event
        private void warningBox_CloseClick(object sender, EventArgs e)
        {
            warningBox.Visible = false;
        }
        #endregion
        #endregion

        #region SPEA400
        #region Gui event
        private void Data_Load(object sender, EventArgs e)
        {


        }
        #region lens button event

        /// <summary>
        /// Sets the Y working distance through an input dialog. On SPEA400A over TCP/IP it only
        /// records the entered distance, then takes one reading if no measurement thread exists.
        /// Other SPEA400A connections move the Y stage by encoder, but only when the Y lens is
        /// connected. SPEA400M asks the user to set the lens by hand to the position YMoveManualPos
        /// returns.
        /// </summary>
        private void LenPos_Click(object sender, EventArgs e)
        {
            if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
            {
                if (MDIMainFrm.m_properties[CurrentCh].strDeviceType == "TCP/IP")
                {
                    LensController.InputDistance nSumDistance = new LensController.InputDistance(Convert.ToDouble(LensPosY.Text));
                    // WorkingDistance is taken from the text box before the dialog opens, so a
                    // cancelled dialog still leaves it equal to the displayed value.
                    pDataProcessing.WorkingDistance = Convert.ToDouble(LensPosY.Text);
                    if (nSumDistance.ShowDialog() == DialogResult.OK)
                    {
                        pDataProcessing.WorkingDistance = nSumDistance.inDistance;
                        LensPosY.Text = pDataProcessing.WorkingDistance.ToString("F0");
                    }
                    nSumDistance.Dispose();

                    if (pDataProcessing.ThreadData == null)
                        OnesReadData();
                }
                else
                {
                    if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                    {
                        LensController.InputDistance newDistance = new LensController.InputDistance(Convert.ToDouble(LensPosY.Text));
                        pDataProcessing.WorkingDistance = Convert.ToDouble(LensPosY.Text);
                        if (newDistance.ShowDialog() == DialogResult.OK)
                        {
                            float setDistance = (float)newDistance.inDistance;
                            // If the stage reports failure, an error is shown and WorkingDistance
                            // keeps its pre-dialog value. On success, both WorkingDistance and
                            // CurrentPosY become the new distance.
                            if (!(MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(setDistance, false)))
                                MessageBox.Show("Out of range for Measurment", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                pDataProcessing.WorkingDistance = setDistance;
                                pDataProcessing.CurrentPosY = setDistance;
                            }
                        }
                        newDistance.Dispose();
                    }
                }
            }
            else if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400M")
            {
                LensController.InputDistance newDistance = new LensController.InputDistance(Convert.ToDouble(LensPosY.Text));
                pDataProcessing.WorkingDistance = Convert.ToDouble(LensPosY.Text);
                if (newDistance.ShowDialog() == DialogResult.OK)
                {
                    float setDistance = (float)newDistance.inDistance;

                    pDataProcessing.CurrentPosY = setDistance;

                    double move_value = 0;
                    // YMoveManualPos returns the lens setting in mm for the requested distance
                    // through move_value; it is shown to three decimals.
                    MDIMainFrm.m_MRStage.YMoveManualPos(setDistance, out move_value);

                    MessageBox.Show("Please set up the lens position to " + move_value.ToString("F3") + "mm", "Lens position", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LensPosY.Text = setDistance.ToString("F0");
                }
                newDistance.Dispose();
            }
        }

        private void LenPosX_Click(object sender, EventArgs e)
        {
            if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
            {
                if (MDIMainFrm.m_SPEAHWInfo.bXLensConnected)
                {
                    LensController.InputDistance newDistance = new LensController.InputDistance(Convert.ToDouble(LensPosX.Text));
                    if (newDistance.ShowDialog() == DialogResult.OK)
                    {
                        float setDistance = (float)newDistance.inDistance;
                        // X targets outside -360 to 360 are rejected before any stage call. A
                        // failed move leaves the text box and CurrentPosX unchanged.
                        if (!((setDistance <= 360) && (setDistance >= -360)))    // 스테이지 움직임 입력값 -360~360 만 들어오게
                        {
                            MessageBox.Show("Out of range for Measurment", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if (MDIMainFrm.m_MRStage.XMoveAbsoluteEnc(setDistance, false))
                        {
                            LensPosX.Text = setDistance.ToString("F4");
                            pDataProcessing.CurrentPosX = setDistance;
                        }
                    }
                    newDistance.Dispose();
                }
            }
        }
        #endregion
        #endregion

        #region "scriptused"
        public void NoActivateSPEACtl()
        {
            btnSPEAStart.Enabled = false;
            btnSPEAStop.Enabled = false;
            btnDSTestRun.Enabled = false;
        }

        /// <summary>
        /// Displays the X position with two decimals; the text stays as it is when bYLensConnected
        /// is false.
        /// </summary>
        public void LensPosX_update(double getPosition)
        {
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                LensPosX.Text = getPosition.ToString("F2");
            }
        }
        /// <summary>
        /// In NORMALSCAN mode, stores the position as WorkingDistance and snaps small negative
        /// values above -0.005 to zero. For positive distances it then shows a value derived from
        /// the hardware constants. Other modes show WorkingDistance with one decimal, and a
        /// disconnected Y lens shows "Error".
        /// </summary>
        public void LensPosY_update(double getPosition)
        {
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                if (MDIMainFrm.m_SPEAHWInfo.SPEACalMode == (int)MDIMainFrm.SProperties.SPEACalMode.NORMALSCAN)
                {
                    pDataProcessing.WorkingDistance = (double)getPosition;
                    if ((pDataProcessing.WorkingDistance < 0) && (Math.Abs(pDataProcessing.WorkingDistance) < 0.005))
                        pDataProcessing.WorkingDistance = 0;

                    double s = pDataProcessing.WorkingDistance;
                    double M1M2 = MDIMainFrm.m_SPEAHWInfo.M1 + MDIMainFrm.m_SPEAHWInfo.M2;
                    double HEmpty = MDIMainFrm.m_SPEAHWInfo.H;
                    double P1Empty = MDIMainFrm.m_SPEAHWInfo.P1;
                    double P2FULL = MDIMainFrm.m_SPEAHWInfo.P2;
                    double FEmpty = MDIMainFrm.m_SPEAHWInfo.F;

                    if (pDataProcessing.WorkingDistance > 0)
                    {
                        // Computes (s² + (2H + P1 - M)s + (H + P1)(H - M) + F(M + P1)) / (s + H +
                        // P1 - F) with M = M1 + M2. For example, s 10, H 1, P1 1, M 2 and F 1 give
                        // 111 / 11 = 10.09, shown as 10. Zero or negative s leaves the text
                        // unchanged.
                        double calDistance = (Math.Pow(s, 2) + (2 * HEmpty + P1Empty - M1M2) * s
                                + (HEmpty + P1Empty) * (HEmpty - M1M2) + FEmpty * (M1M2 + P1Empty))
                                / (s + HEmpty + P1Empty - FEmpty);

                        LensPosY.Text = calDistance.ToString("F0");
                    }
                }
                else
                {
                    LensPosY.Text = pDataProcessing.WorkingDistance.ToString("F1");
                }
            }
            else
                LensPosY.Text = "Error";
        }

        /// <summary>
        /// Opens the stage controller's own dialog modally.
        /// </summary>
        private void btnDSEdit_Click(object sender, EventArgs e)
        {
            DialogResult result = MDIMainFrm.m_MRStage.ShowDialog();
        }

        /// <summary>
        /// Binds the chosen distance-scan data to DSTable and makes the selected list entry
        /// DistanceScanTest. Its stage positions are placed into a square grid on m_MRStage,
        /// indexed by each entry's X and Y, before the map is drawn. The grid side equals the entry
        /// count, so every X and Y must be below that count.
        /// </summary>
        private void btnDSLoad_Click(object sender, EventArgs e)
        {
            LensController.DistanceLoad newDSLoad = new LensController.DistanceLoad();
            DialogResult result = newDSLoad.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                DSData = newDSLoad.sqdata;
                // The dialog's combo-box SelectedIndex selects the entry at the same position in
                // m_DistanceItemList, so both lists must be in the same order.
                DistanceScanTest = MDIMainFrm.m_DistanceItemList.ElementAt(newDSLoad.cbDSList.SelectedIndex);
                DSTable.DataSource = DSData;

                MDIMainFrm.m_MRStage.m_StageAbsVal = new SPEAProperties.StageAbsVal[DistanceScanTest.sStageAbsVal.Length, DistanceScanTest.sStageAbsVal.Length];
                for (int i = 0; i < DistanceScanTest.sStageAbsVal.Length; i++)
                    MDIMainFrm.m_MRStage.m_StageAbsVal[DistanceScanTest.sStageAbsVal[i].X, DistanceScanTest.sStageAbsVal[i].Y] = DistanceScanTest.sStageAbsVal[i];
                MDIMainFrm.m_MRStage.DrawMap(panel_Map, MapBox, DistanceScanTest.sScanMapSet, true);      // stage 읽음
            }
            newDSLoad.Dispose();
        }

        /// <summary>
        /// stLensCtl true means a test run is active, and the click toggles it. Stopping restores
        /// the run and edit buttons. Starting disables them, reloads the stage positions when
        /// DSTable has rows, and runs TestScanData on a new thread so the form stays responsive.
        /// Both branches reset PosCnt and the four stage flags, so each run starts at PosCnt 0 with
        /// no move marked pending or complete.
        /// </summary>
        internal void btnDSTestRun_Click(object sender, EventArgs e)
        {
            if (stLensCtl)  // Init 때 lens ctl btn click 된 상태라면 중간에 clear 하기 위해
            {
                stLensCtl = false;
                btnDSTestRun.Text = "Test Run";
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
            else
            {
                stLensCtl = true;
                btnDSTestRun.Text = "Stop";
                bRun.Enabled = false;
                bNextRead.Enabled = false;
                bPause.Enabled = false;
                btnSPEAStart.Enabled = false;
                btnSPEAStop.Enabled = false;
                pDataProcessing.PosCnt = 0;
                MDIMainFrm.m_MRStage.MovingY = false;
                MDIMainFrm.m_MRStage.MovingX = false;
                MDIMainFrm.m_MRStage.bmoveCompleteY = false;
                MDIMainFrm.m_MRStage.bmoveCompleteX = false;
                btnDSEdit.Enabled = false;
                btnDSLoad.Enabled = false;
                btnDSTestRun.Enabled = true;
                Thread myThread;
                if (DSTable.Rows.Count > 0)
                {
                    // Writes into the grid allocated by btnDSLoad_Click, so a scan must have been
                    // loaded before the positions can be placed.
                    for (int i = 0; i < DistanceScanTest.sStageAbsVal.Length; i++)
                        MDIMainFrm.m_MRStage.m_StageAbsVal[DistanceScanTest.sStageAbsVal[i].X, DistanceScanTest.sStageAbsVal[i].Y] = DistanceScanTest.sStageAbsVal[i];
                    MDIMainFrm.m_MRStage.DrawMap(panel_Map, MapBox, DistanceScanTest.sScanMapSet, true);      // stage 읽음

                }
                myThread = new Thread(new ThreadStart(TestScanData));   // MapScan 진행시 출력 값 얻기위해 별도 thread 수행
                myThread.Start();
                pDataProcessing.bDisMeasurement = false;
            }
        }
        #endregion
        #endregion
    }
}
