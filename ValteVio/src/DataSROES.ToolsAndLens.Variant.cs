/*
 * Event handlers and helpers for a spectral data form, all indexed by the current channel
 * CurrentCh. They switch trend, region and equation plots on and off, convert u,v files to CCT
 * values, toggle the TEC and move through loaded simulation data with a graph cursor. They also
 * link a cursor to the material dialog, position the lenses and run a distance scan test. Shared
 * state lives in pDataProcessing and in the static MDIMainFrm collections, so calls here change
 * what other handlers and the processing code read next. Several handlers only raise flags on
 * pDataProcessing, such as SetTecOK and balanceOK, or toggle mode fields such as stTEC and
 * stLensCtl, rather than acting on the hardware directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using NationalInstruments.UI;

using MySql.Data.MySqlClient;

using DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraReports;


namespace ValteVio
{
    public partial class DataSROES : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Uses the checked state of list item index to show or hide the trend cursor, time trend
        /// plot and distance trend plot at that same index. The three arrays are assumed to line up
        /// with WLData items. Any exception, such as an index out of range, is swallowed, so
        /// assignments made before the failing one stay in effect.
        /// </summary>
        public void TrendCursorOnOff(int index)
        {
            try
            {
                pDataProcessing.pAnalParam.TrendsCursor[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[index].Checked;
                pDataProcessing.pAnalParam.TimeTrendPlot[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[index].Checked;
                pDataProcessing.pAnalParam.DistanceTrendPlot[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[index].Checked;
            }
            catch { }
        }

        /// <summary>
        /// Shows or hides region plot index to match its checkbox; the absolute region plot is
        /// touched only when the channel's application type is not SP_SPEA. Errors are swallowed as
        /// in TrendCursorOnOff.
        /// </summary>
        public void RegionsOnOff(int index)
        {
            try
            {
                pDataProcessing.pAnalParam.RegionsPlot[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[index].Checked;
                if(MDIMainFrm.m_properties[CurrentCh].eAPPType != MDIMainFrm.APPType.SP_SPEA)
                    pDataProcessing.pAnalParam.TrAbsRegionPlot[index].Visible = MDIMainFrm.m_deviceAnalList[CurrentCh].RegionsData.Items[index].Checked;
            }
            catch { }
        }

        /// <summary>
        /// Equation plots come after the TrendCnt trend plots in the same arrays, so equation index
        /// is offset by TrendCnt; for example, with TrendCnt 4, equation 1 drives plot 5 in both
        /// the time and the distance arrays.
        /// </summary>
        public void EquationsOnOff(int index)
        {
            try
            {
                pDataProcessing.pAnalParam.TimeTrendPlot[pDataProcessing.pAnalParam.TrendCnt + index].Visible
                    = MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[index].Checked;
                pDataProcessing.pAnalParam.DistanceTrendPlot[pDataProcessing.pAnalParam.TrendCnt + index].Visible
                    = MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[index].Checked;
            }
            catch { }
        }


        /// <summary>
        /// Reads a CSV of u,v pairs, computes CCT for each with the color library, and writes u, v
        /// and CCT to a second file chosen by the user. Acquisition is stopped first through
        /// ThreadStop. If either dialog is cancelled, nothing is written.
        /// </summary>
        private void CalCCT_Click(object sender, EventArgs e)
        {
            Stream LoadStrm;
            OpenFileDialog LoadDlg = new OpenFileDialog();
            StreamReader sr;
            // The arrays start with room for 1000 u,v lines and grow when a longer file is read.
            double[] dArrayX = new double[1000];
            double[] dArrayY = new double[1000];
            double[] dCCTmaster;
            string str;
            string[] Split;

            int index = 0;
            pDataProcessing.ThreadStop();

            LoadDlg.Title = "Save Spectra Data";
            LoadDlg.InitialDirectory = "C:\\Program Files\\RenneRa\\ValteVio\\Data";
            LoadDlg.Filter = "Text Files(*.csv)|*.csv|All files(*.*)|*.*";

            if (LoadDlg.ShowDialog() == DialogResult.OK)
            {
                if ((LoadStrm = LoadDlg.OpenFile()) != null)
                {
                    sr = new StreamReader(LoadStrm);

                    while (sr.EndOfStream == false)
                    {
                        str = sr.ReadLine();
                        Split = str.Split(',');
                        if (index == dArrayX.Length)
                        {
                            Array.Resize(ref dArrayX, index * 2);
                            Array.Resize(ref dArrayY, index * 2);
                        }
                        // Only the first two comma fields are used, parsed with Double.Parse under
                        // the current culture; extra columns are ignored.
                        dArrayX[index] = Double.Parse(Split[0].ToString());
                        dArrayY[index] = Double.Parse(Split[1].ToString());
                        index = index + 1;
                    }
                    // An empty input file leaves index at 0, so the output holds only the header
                    // line.
                    dCCTmaster = new double[index];

                    for (int i = 0; i < index; i++)
                        dCCTmaster[i] = pDataProcessing.spColorCtl.m_lib_color.CalCCT_uv(dArrayX[i], dArrayY[i]);

                    Stream SaveStrm;
                    SaveFileDialog SaveDlg = new SaveFileDialog();
                    StreamWriter sw;
                    str = "";

                    SaveDlg.Title = "CCT data";
                    SaveDlg.Filter = "Text Files(*.csv)|*.csv|All files(*.*)|*.*";

                    if (SaveDlg.ShowDialog() == DialogResult.OK)
                    {
                        if ((SaveStrm = SaveDlg.OpenFile()) != null)
                        {
                            sw = new StreamWriter(SaveStrm);

                            str += "u,v,CCT\n";
                            for (int i = 0; i < index; i++)
                                str = str + dArrayX[i].ToString("F4") + "," + dArrayY[i].ToString("F4") + "," + dCCTmaster[i].ToString("F4") + Environment.NewLine;
                            sw.Write(str);
                            sw.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flips the TEC state held in stTEC. Over USB the device is sent 0 when the TEC is
        /// currently on and 1 when it is off. Over SM301 only SetTecOK is raised, and only while
        /// ThreadData exists. stTEC flips in every case, even when neither interface matched or the
        /// flag was not raised.
        /// </summary>
        private void bTEC_Click(object sender, EventArgs e)
        {
            if (pDataProcessing.stTEC == true)
            {
                if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                    pDataProcessing.USBDev.SetTEC(0, (short)CurrentCh);
                else if (pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_SM301)
                {
                    if (pDataProcessing.ThreadData != null)
                    {
                        pDataProcessing.SetTecOK = true;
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
                }
                pDataProcessing.stTEC = true;
            }
        }

        /// <summary>
        /// Shows playback progress and the timestamp of the entry last read. CurSimReadDataCnt is
        /// treated as one past that entry, so it must be at least 1 when the timer fires.
        /// </summary>
        private void timer_SimInfo_Tick(object sender, EventArgs e)
        {
            strSimInfo.Text = @"Data Count : " + pDataProcessing.CurSimReadPerTot.ToString() + " / " + MDIMainFrm.loadSimDataCnt.ToString() + "\r\n" +
                    MDIMainFrm.m_SimulData[pDataProcessing.CurSimReadFileCnt].RawDataInfo[pDataProcessing.CurSimReadDataCnt - 1].getTime.ToString();
        }

        /// <summary>
        /// When the simulation cursor is released, it maps the cursor's position to one loaded
        /// entry and plots that spectrum. If the simulation data changed since the last run, it
        /// offers to rerun through bRun instead.
        /// </summary>
        private void TrendGraph_AfterMoveCursor(object sender, NationalInstruments.UI.AfterMoveXYCursorEventArgs e)
        {
            int allcnt = 0;
            int curfilenum = 0, curdatanum = 0;
            // The cursor index is zero-based and is shifted to a one-based position so it can be
            // compared with the running count allcnt.
            int movePos = xySimCursor.GetCurrentIndex() + 1;

            if (e.Action == NationalInstruments.UI.Action.Release)
            {
                if (pDataProcessing.stSimChanged == false)
                {
                    if (movePos > 0 && movePos <= MDIMainFrm.loadSimDataCnt)
                    {
                        // Walks the files in order, counting entries until the count reaches
                        // movePos. For example, with files of 3 and 5 entries and movePos 5,
                        // counting goes 1 to 3 in file 0, then 4 and 5 in file 1, leaving
                        // curfilenum 1 and curdatanum 1. The outer check repeats the match test so
                        // both loops stop on the same indices.
                        for (curfilenum = 0; curfilenum < MDIMainFrm.m_SimulData.Count; curfilenum++)
                        {
                            for (curdatanum = 0; curdatanum < MDIMainFrm.m_SimulData[curfilenum].DataCount; curdatanum++)
                            {
                                allcnt++;
                                if (allcnt == movePos)
                                {
                                    break;
                                }
                            }
                            if (allcnt == movePos)
                            {
                                break;
                            }
                        }
                        strSimInfo.Text = @"Data Count : " + allcnt.ToString() + " / " + MDIMainFrm.loadSimDataCnt.ToString() + "\r\n" + 
                                        MDIMainFrm.m_SimulData[curfilenum].RawDataInfo[curdatanum].getTime.ToString();
                        RealPlot.ClearData();

                        // The chosen file's pixel count, wavelength table and irradiance
                        // calibration overwrite the channel's current data, because files in a
                        // simulation set may differ in these.
                        pDataProcessing.pixelNum = pDataProcessing.RpixelNum = MDIMainFrm.m_SimulData[curfilenum].pixelNum;

                        MDIMainFrm.m_SimulData[curfilenum].WaveLength.CopyTo(DeviceInit.m_CurrentData[CurrentCh].WLTable, 0);
                        MDIMainFrm.m_SimulData[curfilenum].Irradiance.CopyTo(DeviceInit.m_CurrentData[CurrentCh].IrradCal, 0);
                        MDIMainFrm.m_SimulData[curfilenum].RawDataInfo[curdatanum].DataArray.CopyTo(pDataProcessing.dDataArray, 0);

                        // The X range is rebuilt only when the pixel count differs from the last
                        // one plotted, and oldPixelNum is updated afterwards so the next move with
                        // the same count skips this.
                        if (pDataProcessing.oldPixelNum != pDataProcessing.pixelNum)
                        {
                            changeXrange(CurrentCh);
                            pDataProcessing.oldPixelNum = pDataProcessing.pixelNum;
                        }

                        // BlockCopy counts bytes, so each double takes 8. The copy skips
                        // dummyPixel leading pixels and takes RpixelNum values; with dummyPixel 4
                        // and RpixelNum 1024 it copies 8192 bytes starting at byte 32.
                        Buffer.BlockCopy(pDataProcessing.dDataArray, 8 * pDataProcessing.dummyPixel, pDataProcessing.plotYArray, 0, 8 * pDataProcessing.RpixelNum);
                        RealPlot.PlotXY(DeviceInit.m_CurrentData[CurrentCh].WLTable, pDataProcessing.plotYArray, 0, pDataProcessing.RpixelNum);
                    }
                }
                else
                {
                    if (DialogResult.OK == MessageBox.Show("Simulation database has been changed. Please re-run \r\n Do you want to run again?", "MESSAGE", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        bRun.PerformClick();
                }
            }
        }

        private void btBalance_ButtonClick(object sender, EventArgs e)
        {
            // Only raises balanceOK while the worker exists and is busy; at any other time the
            // click does nothing.
            if (pDataProcessing.ThreadData != null && pDataProcessing.ThreadData.IsBusy)
                pDataProcessing.balanceOK = true;
        }

        #region MAT popup Form

        /// <summary>
        /// Opens the material dialog and passes it the wavelength under xyCursor1 when that cursor
        /// is visible. A new dialog is created only while the existing one is hidden, so an open
        /// dialog keeps its state and simply gets a new recommendation.
        /// </summary>
        private void bMAT_Click(object sender, EventArgs e)
        {
            if (!m_MatDlg.Visible)
                m_MatDlg = new popup.MATDlg(CurrentCh);

            if (xyCursor1.Visible)
            {
                // In wavelength view the cursor X is already a wavelength; it is rounded to one
                // decimal by formatting with F1 and parsing the text back.
                if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength)
                    m_MatDlg.RecommendedMat(Convert.ToDouble(xyCursor1.XPosition.ToString("F1")));
                else
                {
                    // In pixel view the fractional pixel is turned into a wavelength by linear
                    // interpolation. For X 10.25 the result is WLTable[10] plus a quarter of the
                    // gap to WLTable[11]. The bound check keeps startpos + 1 inside the table, so
                    // a cursor on the last pixel sends no recommendation.
                    int startpos = (int)xyCursor1.XPosition;
                    double weight = xyCursor1.XPosition - startpos;
                    if (startpos < (pDataProcessing.RpixelNum - 1))
                    {
                        double pos = DeviceInit.m_CurrentData[CurrentCh].WLTable[startpos] +
                                        (DeviceInit.m_CurrentData[CurrentCh].WLTable[startpos + 1] -
                                        DeviceInit.m_CurrentData[CurrentCh].WLTable[startpos]) * weight;
                        m_MatDlg.RecommendedMat(pos);
                    }
                }
            }

            if (!m_MatDlg.Visible)
                m_MatDlg.Show(this);
        }

        /// <summary>
        /// Does the inverse of the interpolation in bMAT_Click: it places xyCursor1 at a
        /// wavelength, either directly in wavelength view or as a fractional pixel found by
        /// scanning WLTable for the first entry at or above Position. If no entry reaches Position,
        /// the cursor is made visible but not moved.
        /// </summary>
        public void changeMaTCursor(double Position)
        {
            xyCursor1.Visible = true;
            if (MDIMainFrm.m_properties[CurrentCh].pViewMode == MDIMainFrm.CViewMode.Wavelength)
                xyCursor1.XPosition = Position;
            else
            {
                double curWavelength, lastWaveLength;
                for (int i = 0; i < pDataProcessing.RpixelNum; i++)
                {
                    curWavelength = DeviceInit.m_CurrentData[CurrentCh].WLTable[i];
                    if (curWavelength >= Position)
                    {
                        // If the very first table entry already reaches Position, the cursor is
                        // placed on the first pixel.
                        if (i == 0)
                        {
                            xyCursor1.XPosition = 0;
                            break;
                        }
                        lastWaveLength = DeviceInit.m_CurrentData[CurrentCh].WLTable[i - 1];
                        // This equals (i - 1) plus (Position - last) / (cur - last). With
                        // WLTable[9] = 500, WLTable[10] = 502 and Position 500.5, the cursor lands
                        // at 9.25.
                        xyCursor1.XPosition = (i - 1) + (1.0 / ((curWavelength - lastWaveLength) / (Position - lastWaveLength)));
                        break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// A new 3D view sized to the current pixel count is made only while the old one is hidden,
        /// so an open view keeps its original pixel count.
        /// </summary>
        private void b3DView_Click(object sender, EventArgs e)
        {
            if (!m_view3D.Visible)
                m_view3D = new popup.View3D(pDataProcessing.RpixelNum);
            m_view3D.Show(this);
        }

        private void warningBox_CloseClick(object sender, EventArgs e)
        {
            warningBox.Visible = false;
        }

        private void Data_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks the user for a Y lens working distance and applies it in a way that depends on the
        /// model and connection. WorkingDistance is first set from the text box, so a cancelled
        /// dialog leaves it at the value shown.
        /// </summary>
        private void LenPos_Click(object sender, EventArgs e)
        {
            if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
            {
                // Over TCP/IP nothing is moved here: the distance is stored and displayed, and
                // when no acquisition worker exists one reading is taken through OnesReadData so
                // the new distance takes effect.
                if (MDIMainFrm.m_properties[CurrentCh].strDeviceType == "TCP/IP")
                {
                    LensController.InputDistance frmLens = new LensController.InputDistance(Convert.ToDouble(LensPosY.Text));
                    pDataProcessing.WorkingDistance = Convert.ToDouble(LensPosY.Text);

                    if (frmLens.ShowDialog() == DialogResult.OK)
                    {
                        pDataProcessing.WorkingDistance = (double)frmLens.inDistance;
                        LensPosY.Text = pDataProcessing.WorkingDistance.ToString("F0");
                    }
                    frmLens.Dispose();
                    if (pDataProcessing.ThreadData == null) OnesReadData();
                }
                else
                {
                    if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                    {
                        LensController.InputDistance frmLens = new LensController.InputDistance(Convert.ToDouble(LensPosY.Text));
                        pDataProcessing.WorkingDistance = Convert.ToDouble(LensPosY.Text);
                        if (frmLens.ShowDialog() == DialogResult.OK)
                        {
                            float pos = (float)frmLens.inDistance;
                            // The stage reports whether the absolute move was accepted; only then
                            // are WorkingDistance and CurrentPosY updated, otherwise both keep
                            // their old values and an error is shown.
                            if (!MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(pos, false))
                                MessageBox.Show("Out of range for Measurment", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                pDataProcessing.WorkingDistance = pos;
                                pDataProcessing.CurrentPosY = pos;
                            }
                        }
                        frmLens.Dispose();
                    }
                }
            }
            else if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400M")
            {
                // This model has a manual lens: YMoveManualPos turns the requested position into
                // an encoder value, which the user is told to set by hand, while the text box
                // shows the requested position.
                LensController.InputDistance frmLens = new LensController.InputDistance(Convert.ToDouble(LensPosY.Text));
                pDataProcessing.WorkingDistance = Convert.ToDouble(LensPosY.Text);

                if (frmLens.ShowDialog() == DialogResult.OK)
                {
                    float pos = (float)frmLens.inDistance;
                    pDataProcessing.CurrentPosY = pos;
                    double dYEnc = 0.0;
                    MDIMainFrm.m_MRStage.YMoveManualPos(pos, out dYEnc);
                    MessageBox.Show("Please set up the lens position to " + dYEnc.ToString("F3") + "mm", "Lens position", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LensPosY.Text = pos.ToString("F0");
                }
                frmLens.Dispose();
            }
        }

        /// <summary>
        /// Moves the X lens to a user-entered position. The range -360 to 360 is checked before any
        /// move, and the text box and CurrentPosX change only when XMoveAbsoluteEnc succeeds.
        /// </summary>
        private void LenPosX_Click(object sender, EventArgs e)
        {
            if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
            {
                if (MDIMainFrm.m_SPEAHWInfo.bXLensConnected)
                {
                    LensController.InputDistance frmLens = new LensController.InputDistance(Convert.ToDouble(LensPosX.Text));

                    if (frmLens.ShowDialog() == DialogResult.OK)
                    {
                        float pos = (float)frmLens.inDistance;
                        if (pos > 360 || pos < -360)
                        {
                            MessageBox.Show("Out of range for Measurment", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (MDIMainFrm.m_MRStage.XMoveAbsoluteEnc(pos, false))
                        { 
                            LensPosX.Text = pos.ToString("F4");
                            pDataProcessing.CurrentPosX = pos;
                        }
                    }
                    frmLens.Dispose();
                }
            }
        }

        public void NoActivateSPEACtl()
        {
            btnSPEAStart.Enabled = false;
            btnSPEAStop.Enabled = false;
            btnDSTestRun.Enabled = false;
        }

        /// <summary>
        /// Shows an X position with two decimals; the update is gated on bYLensConnected.
        /// </summary>
        public void LensPosX_update(double getPosition)
        {
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                LensPosX.Text = getPosition.ToString("F2");
            }
        }


        /// <summary>
        /// Refreshes the Y lens display from a reported position. In calibration mode 0 the
        /// position becomes WorkingDistance and the displayed value is computed from it with the
        /// hardware constants. In any other mode the stored WorkingDistance is shown unchanged, and
        /// with no Y lens the text reads Error.
        /// </summary>
        public void LensPosY_update(double getPosition)
        {
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                if(MDIMainFrm.m_SPEAHWInfo.SPEACalMode == 0)
                { 
                    pDataProcessing.WorkingDistance = getPosition;
                    // Values just below zero, such as -0.003, are snapped to 0 so rounding noise
                    // does not read as a negative distance.
                    if(pDataProcessing.WorkingDistance < 0.00 && Math.Abs(pDataProcessing.WorkingDistance) < 0.005)
                        pDataProcessing.WorkingDistance = 0;

                    double WD = pDataProcessing.WorkingDistance;

                    double M1M2 = MDIMainFrm.m_SPEAHWInfo.M1 + MDIMainFrm.m_SPEAHWInfo.M2 ;

                    double H = MDIMainFrm.m_SPEAHWInfo.H;

                    double P1 = MDIMainFrm.m_SPEAHWInfo.P1;
                    double P2 = MDIMainFrm.m_SPEAHWInfo.P2;

                    double F = MDIMainFrm.m_SPEAHWInfo.F;
                    
                    // The formula runs only for a positive distance; at zero the text box keeps
                    // its previous value. With WD 100, H 10, P1 5, M1 + M2 20 and F 50, the
                    // numerator is 10000 + 500 - 150 + 1250 = 11600 and the denominator 65, so 178
                    // is shown.
                    if (pDataProcessing.WorkingDistance > 0)
                    {
                        double FocusUL = (Math.Pow(WD, 2) + (2 * H + P1 - M1M2) * WD + (H + P1) * (H - M1M2) + F * (M1M2 + P1)) / (WD + H + P1 - F);

                        LensPosY.Text = FocusUL.ToString("F0");
                    }
                }
                else
                {
                    LensPosY.Text = pDataProcessing.WorkingDistance.ToString("F1");
                }
            }
            else LensPosY.Text = "Error";
        }

        private void btnDSEdit_Click(object sender, EventArgs e)
        {
            DialogResult dlg = MDIMainFrm.m_MRStage.ShowDialog();
        }

        /// <summary>
        /// Loads a saved distance scan selected by the user, binds its rows to DSTable and rebuilds
        /// the stage value grid and map from the matching entry in m_DistanceItemList, which must
        /// be in the same order as the dialog's list.
        /// </summary>
        private void btnDSLoad_Click(object sender, EventArgs e)
        {
            LensController.DistanceLoad frmLens = new LensController.DistanceLoad();
            DialogResult dlg = frmLens.ShowDialog();
            if (dlg == DialogResult.OK)
            {
                DSData = frmLens.sqdata;
                DistanceScanTest = MDIMainFrm.m_DistanceItemList.ElementAt(frmLens.cbDSList.SelectedIndex);
                DSTable.DataSource = DSData;
                // The grid is square, with a side equal to the number of stored values, and each
                // value is placed at its own X,Y; so 9 values give a 9 by 9 grid, and every X and
                // Y must be below 9.
                MDIMainFrm.m_MRStage.m_StageAbsVal = new SPEAProperties.StageAbsVal[DistanceScanTest.sStageAbsVal.Length, DistanceScanTest.sStageAbsVal.Length];

                for (int i = 0; i < DistanceScanTest.sStageAbsVal.Length; i++) 
                    MDIMainFrm.m_MRStage.m_StageAbsVal[DistanceScanTest.sStageAbsVal[i].X, DistanceScanTest.sStageAbsVal[i].Y] = DistanceScanTest.sStageAbsVal[i];

                MDIMainFrm.m_MRStage.DrawMap(panel_Map, MapBox, DistanceScanTest.sScanMapSet, true); 
            }
            frmLens.Dispose();
        }

        /// <summary>
        /// Toggles the distance scan test held in stLensCtl. Starting disables the run and edit
        /// controls, resets PosCnt and the stage movement flags, refills the grid when table rows
        /// exist, and runs TestScanData on a new thread. Stopping clears the same flags and enables
        /// the controls again.
        /// </summary>
        private void btnDSTestRun_Click(object sender, EventArgs e)
        {
            if (stLensCtl)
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

                // Refilling reuses m_StageAbsVal as sized in btnDSLoad_Click, so a scan must have
                // been loaded before rows exist here.
                if (DSTable.Rows.Count > 0)
                {
                    for (int i = 0; i < DistanceScanTest.sStageAbsVal.Length; i++)
                        MDIMainFrm.m_MRStage.m_StageAbsVal[DistanceScanTest.sStageAbsVal[i].X, DistanceScanTest.sStageAbsVal[i].Y] = DistanceScanTest.sStageAbsVal[i];

                    MDIMainFrm.m_MRStage.DrawMap(panel_Map, MapBox, DistanceScanTest.sScanMapSet, true);
                }
                Thread testThread = new Thread(TestScanData);
                testThread.Start();
                // bDisMeasurement is cleared after the thread has started, so TestScanData may
                // begin before this flag changes.
                pDataProcessing.bDisMeasurement = false;
            }
        }
    }
}
