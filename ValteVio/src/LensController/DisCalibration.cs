/*
 * Calibration dialog that relates measurement distance to lens actuator position for one channel,
 * in two ways: a distance/actuator lookup table that is edited, loaded from CSV and stored, and a
 * thin-lens quadratic built from hardware constants (m1, m2, h, p1, p2, f). A distance scan runs
 * on a worker thread. It steps the stage or asks the operator to move the lens, then reads the
 * intensity at a chosen wavelength by interpolating between two pixels and plots intensity against
 * distance. After the scan it finds a peak (maximum or centroid) and a FWHM. The constructor fills
 * every input from the globals `MDIMainFrm.m_SPEAHWInfo` and `m_SPEACalInfo`. The save buttons
 * write them back, and closing the form keeps the scan settings. `LensPosition`, `strfindPeakMode`
 * and `DistanceFWHM` carry state between the scan, peak-find and file-save handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;


namespace ValteVio.LensController
{
    public partial class DisCalibration : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Lens/actuator position in mm that `LensPos_update` formats into the position labels. The
        /// manual scan, the position dialog and `YMoveManualPos` all write it.
        /// </summary>
        private double LensPosition = 0;
        /// <summary>
        /// Channel index used to pick the model, serial and integration time from
        /// `MDIMainFrm.m_properties` and the wavelength table from `DeviceInit.m_CurrentData`.
        /// </summary>
        private int CurrentCh = 0;
        /// <summary>
        /// Text of the last peak method used ("Max Peak" or "Centroid"). The scan or the Peak Find
        /// button sets it, and it is written into the header of the saved data file.
        /// </summary>
        private string strfindPeakMode="Max Peak";
        /// <summary>
        /// FWHM from the last scan or Peak Find, kept so the data file header can report it without
        /// recomputing.
        /// </summary>
        private double DistanceFWHM = 0;

        private DataSROES pDataSROES;
        /// <summary>
        /// Two-column Distance/Actuator table that backs `CAlDataTable`. It is filled from the
        /// stored calibration arrays or from a loaded CSV, and read back row by row in
        /// `btnCreate_Click`.
        /// </summary>
        private DataTable MPOESDistanceLookupTable;

        #region HwCalibration
        /// <summary>
        /// Loads the current hardware state into the form. It first stops acquisition through the
        /// main window's stop button, then shows the lens position. Model SPEA400A reads it from
        /// the stage; SPEA400M computes it with the lens equation. Finally it copies the stored
        /// constants, lookup table and scan settings into the inputs.
        /// </summary>
        public DisCalibration(DataSROES gDataSROES, int Channel)
        {
            InitializeComponent();
            pDataSROES = gDataSROES;
            pDataSROES.btnSPEAStop.PerformClick();

            CurrentCh = Channel;

            // LensPos_update sets the labels through Invoke, which needs the window handle.
            CreateHandle();
            //Lens Position Update
            if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
                LensPos_update();
            else if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400M")
            {
                // For the manual model, `LensPosX` holds a working distance, not a lens position,
                // which is why it is passed through the lens equation. `DisplayDistance_Click`
                // writes that distance back into `LensPosX`.
                MLensPos_updata(Convert.ToDouble(pDataSROES.LensPosX.Text));
            }
            // Both the distance readout on the lens-equation tab and the position readout on the
            // polynomial tab start from the main window's `LensPosY` text. On SPEA400A this
            // overwrites the `PolyLensPos` value that `LensPos_update` has just set.
            DisplayDistance.Text = PolyLensPos.Text = pDataSROES.LensPosY.Text;

            //HW Calibration Data Update
            dCtrM1.Value = MDIMainFrm.m_SPEAHWInfo.M1;
            dCtrM2.Value = MDIMainFrm.m_SPEAHWInfo.M2;
            dCtrH.Value = MDIMainFrm.m_SPEAHWInfo.H;
            dCtrP1.Value = MDIMainFrm.m_SPEAHWInfo.P1;
            dCtrP2.Value = MDIMainFrm.m_SPEAHWInfo.P2;
            dCtrF.Value = MDIMainFrm.m_SPEAHWInfo.F;

            // Both columns are non-null doubles, so every row must carry a value for each column.
            // Duplicate distances are allowed because `Unique` is false.
            MPOESDistanceLookupTable = new DataTable();
            DataColumn workCol = new DataColumn("Distance", typeof(Double));
            workCol.AllowDBNull = false;
            workCol.Unique = false;
            workCol.ReadOnly = true;
            MPOESDistanceLookupTable.Columns.Add(workCol);
            workCol = new DataColumn("Actuator", typeof(Double));
            workCol.AllowDBNull = false;
            workCol.Unique = false;
            workCol.ReadOnly = true;
            MPOESDistanceLookupTable.Columns.Add(workCol);
            MPOESDistanceLookupTable.Rows.Clear();

            // The stored `Distance` and `ActPosition` arrays are paired by index, so `ActPosition`
            // must be at least as long as `Distance`. The zero distance and the grid binding are
            // restored only when a stored table exists.
            if (MDIMainFrm.m_SPEAHWInfo.Distance != null)
            {
                for (int i = 0; i < MDIMainFrm.m_SPEAHWInfo.Distance.Length; i++)
                {
                    DataRow workRow = MPOESDistanceLookupTable.NewRow();
                    workRow["Distance"] = MDIMainFrm.m_SPEAHWInfo.Distance[i];
                    workRow["Actuator"] = MDIMainFrm.m_SPEAHWInfo.ActPosition[i];
                    MPOESDistanceLookupTable.Rows.Add(workRow);
                }
                dZERODistance.Value = MDIMainFrm.m_SPEAHWInfo.ZeroPosition;

                CAlDataTable.DataSource = MPOESDistanceLookupTable;
            }

            //Distance Update
            DSelWavelength.Value = MDIMainFrm.m_SPEACalInfo.SelWavelength;
            dDisStart.Value = MDIMainFrm.m_SPEACalInfo.StartPos;
            dDisInterval.Value = MDIMainFrm.m_SPEACalInfo.PosInterval;
            dDisEnd.Value = MDIMainFrm.m_SPEACalInfo.EndPos;

            // Index 0 is "Max Peak" and index 1 is "Centroid". The scan and Peak Find code compare
            // against these indices, not the item text.
            cbPeakFindMode.SelectedIndex = 0;
        }
        #endregion

        #region  Manual Scann
        private void btnMScan_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Re-enabling the Scan button is the stop signal: `MScanData` polls `btnMScan.Enabled` on
        /// every step and exits once it is true.
        /// </summary>
        private void btnMStop_Click(object sender, EventArgs e)
        {
            btnMScan.Enabled = true;
        }
        /// <summary>
        /// Steps the lens from the manual start to the end position by the interval. At each step
        /// it measures, plots the interpolated intensity at `selWavelength`, and moves the lime
        /// cursor to the highest reading so far.
        /// </summary>
        private void MScanData()
        {
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                LensPosition = (double)dMDSStart.Value;
                DistanceGraph.ClearData();
                int PixSelWavelength = 0;
                double solution = 0;
                double Y1 = 0;
                double selWavelengthdata = Convert.ToDouble(selWavelength.Value);

                // Finds the first pixel whose wavelength is at or above the requested one, and
                // records the left pixel and the fractional distance toward the right one.
                // Example: `WLTable[i-1]=499.5`, `WLTable[i]=500.5`, request 500 gives
                // `PixSelWavelength=i-1` and `solution=0.5`. If no pixel qualifies, both stay 0
                // and pixel 0 is used as is.
                for (int i = 1; i < pDataSROES.pDataProcessing.RpixelNum; i++)
                {
                    if (selWavelengthdata <= DeviceInit.m_CurrentData[CurrentCh].WLTable[i])
                    {
                        PixSelWavelength = i - 1;
                        solution = (selWavelengthdata - DeviceInit.m_CurrentData[CurrentCh].WLTable[i - 1]) / (DeviceInit.m_CurrentData[CurrentCh].WLTable[i] - DeviceInit.m_CurrentData[CurrentCh].WLTable[i - 1]);
                        break;
                    }
                }

                double TempDisVal = 0;
                double IpeakLensPos = 0;
                while (true)
                {
                    MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(LensPosition, true);
                    pDataSROES.pDataProcessing.DataProcess();
                    LensPos_update();

                    // Linear interpolation between the two neighbouring pixels of the freshly
                    // processed spectrum. With `solution` 0.5 and values 100 and 120, Y1 is 110.
                    Y1 = pDataSROES.pDataProcessing.plotYArray[PixSelWavelength] + (pDataSROES.pDataProcessing.plotYArray[PixSelWavelength + 1] - pDataSROES.pDataProcessing.plotYArray[PixSelWavelength]) * solution;

                    DistancePlot.PlotXYAppend(LensPosition, Y1);
                    LensPosition += (double)dMDSInterval.Value;
                    // The peak test runs after `LensPosition` has been advanced. `IpeakLensPos`
                    // and the cursor therefore sit one interval beyond the position that produced
                    // the new maximum. Because `TempDisVal` starts at 0, readings of zero or below
                    // never move the cursor.
                    if (Y1 > TempDisVal)
                    {
                        IpeakLensPos = LensPosition;
                        TempDisVal = Y1;
                        xyCursor1.XPosition = IpeakLensPos;
                    }

                    // The loop ends once the position has passed the end value, or when Stop has
                    // re-enabled the Scan button. A scan from 0 to 50 with interval 1 therefore
                    // samples 0 through 50.
                    if (LensPosition > (double)dMDSEnd.Value || btnMScan.Enabled)
                    {
                        btnMScan.Enabled = true;
                        break;
                    }
                }

                MessageBox.Show("Test Complete", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion


        #region Distance Scann
        /// <summary>
        /// 렌즈위치가 표시되어있는 lable을 클릭시 Get,Set 할 수 있도록 하는  Event 정의.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LenPos_Click(object sender, EventArgs e)
        {
            // Opens the actuator position dialog seeded with the current label value, so the label
            // must hold a number and not "INIT" or "Error". The labels are refreshed after the
            // dialog whether or not the move succeeded.
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                ActuatorPos PosForm = new ActuatorPos(Convert.ToDouble(PolyLensPos.Text));
                LensPosition = Convert.ToDouble(PolyLensPos.Text);

                if (PosForm.ShowDialog() == DialogResult.OK)
                {
                    float inPositionVal = (float)PosForm.inPositionVal;
                    // `LensPosition` changes only when the stage accepts the move. On rejection
                    // the old value stays and is redisplayed.
                    if (MDIMainFrm.m_MRStage.YMoveActuator(inPositionVal, true)) LensPosition = inPositionVal;
                    else MessageBox.Show("Out of range for measurement", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    LensPos_update();
                }
                PosForm.Dispose();
            }
        }
       

        private void DStable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        { 
        }
                 
        /// <summary>
        /// Stores the lookup-table calibration. It marks calibration mode 1, copies each grid row
        /// into new `Distance` and `ActPosition` arrays sized to the DataTable row count, stores
        /// the zero distance, and saves through `SPEAHWInfoSave` with mode 1.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            MDIMainFrm.m_SPEAHWInfo.SPEACalMode = 1;

            if (MPOESDistanceLookupTable != null)
            {
                int Nrow = MPOESDistanceLookupTable.Rows.Count;
                MDIMainFrm.m_SPEAHWInfo.Distance = new double[Nrow];
                MDIMainFrm.m_SPEAHWInfo.ActPosition = new double[Nrow];
                MDIMainFrm.m_SPEAHWInfo.ZeroPosition = dZERODistance.Value;

                for (int i = 0; i < Nrow; i++)
                {
                    // Cells are cast directly to double. Every data row must therefore hold a
                    // numeric value in both columns, or the cast throws part way through, after
                    // the arrays have been replaced.
                    MDIMainFrm.m_SPEAHWInfo.Distance[i] = (double)CAlDataTable.Rows[i].Cells[0].Value;
                    MDIMainFrm.m_SPEAHWInfo.ActPosition[i] = (double)CAlDataTable.Rows[i].Cells[1].Value;
                }

                // Mode 1 matches `SPEACalMode = 1` above. `btnSave_Click` uses 0 for the
                // lens-equation constants.
                DeviceInit.m_SPEAProperties.SPEAHWInfoSave(MDIMainFrm.m_SPEAHWInfo, 1);
            }
        }


        /// <summary>
        /// Lens Position을 업데이트하는 Function
        /// </summary>
        public void LensPos_update()
        {
            if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
            {
                if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
                {
                    // Values between -0.001 and 0 are snapped to exactly 0 before formatting to
                    // three decimals, so a position that is zero within encoder noise is shown as
                    // zero.
                    if (LensPosition < 0 && Math.Abs(LensPosition) < 0.001) LensPosition = 0;

                    // Label updates go through `Invoke` because this method is also called from
                    // the scan worker thread. The constructor creates the handle first so `Invoke`
                    // works before the form is shown.
                    this.Invoke((MethodInvoker)delegate
                    {
                        PolyLensPos.Text = LensPosition.ToString("F3");
                    });

                    this.Invoke((MethodInvoker)delegate
                    {
                        resultAPosition.Text = LensPosition.ToString("F3");
                    });
                }
                else
                    PolyLensPos.Text = "Error";
            }
            else if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400M")
            {
                if (LensPosition < 0 && Math.Abs(LensPosition) < 0.001) LensPosition = 0;

                this.Invoke((MethodInvoker)delegate
                {
                    PolyLensPos.Text = LensPosition.ToString("F3");
                });

                this.Invoke((MethodInvoker)delegate
                {
                    resultAPosition.Text = LensPosition.ToString("F3");
                });
            }
        }
        /// <summary>
        /// Computes the lens position for a working distance with the thin-lens quadratic and the
        /// stored hardware constants (m = m1 + m2), then shows it on both position labels. It does
        /// not move anything or change `LensPosition`.
        /// </summary>
        public void MLensPos_updata(double WorkingDis)
        {
            //Manual Mode
            double WD = (double)WorkingDis;
            double LensPos = 0;
            double criteriaVal = 1000;
            double m = MDIMainFrm.m_SPEAHWInfo.M1 + MDIMainFrm.m_SPEAHWInfo.M2;
            double h = MDIMainFrm.m_SPEAHWInfo.H;
            double p = MDIMainFrm.m_SPEAHWInfo.P1;
            double f = MDIMainFrm.m_SPEAHWInfo.F;

            // Distances below 1000 mm use p1 and longer ones use p2. So 999 uses p1 and 1000 uses
            // p2.
            if (WorkingDis < criteriaVal)
                p = MDIMainFrm.m_SPEAHWInfo.P1;
            else
                p = MDIMainFrm.m_SPEAHWInfo.P2;

            // Takes the smaller root of x² + (2h+p−WD−m)x + (h+p)(h−WD−m) + f(WD+m+p) = 0. Example
            // with m=h=p=0, f=50, WD=200: the discriminant is 40000 − 40000 = 0, so x = 200/2 =
            // 100. The result is cast through float before display.
            LensPos = (float)(((WD + m - 2 * h - p) - Math.Sqrt(Math.Pow((2 * h + p - WD - m), 2) - 4 * ((h + p) * (h - WD - m) + f * (WD + m + p)))) / 2);
            PolyLensPos.Text = resultAPosition.Text = LensPos.ToString("F3");
        }

        /// <summary>
        /// Lets the operator type a measurement distance. SPEA400A drives the stage to that
        /// distance and shows the resulting lens position. SPEA400M only computes the lens position
        /// it would need and records the distance.
        /// </summary>
        private void DisplayDistance_Click(object sender, EventArgs e)
        {
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                InputDistance DisForm = new InputDistance(Convert.ToDouble(DisplayDistance.Text));
                if (DisForm.ShowDialog() == DialogResult.OK)
                {
                    float inDistance = (float)DisForm.inDistance;

                    if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
                    {
                        if (MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(inDistance, true))
                        {
                            LensPos_update();
                            DisplayDistance.Text = inDistance.ToString("F0");
                        }
                        else
                        {
                            MessageBox.Show("Out of range for measurement", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400M")
                    {
                        MLensPos_updata(inDistance);
                        // Writes the distance into the main window's `LensPosX` as well, which the
                        // constructor reads back on SPEA400M the next time the form opens.
                        DisplayDistance.Text= pDataSROES.LensPosX.Text = inDistance.ToString("F0");
                    }
                }
                DisForm.Dispose();
            }

        }

        /// <summary>
        /// Disabling the button both prevents a second scan from starting and acts as the running
        /// flag. `btnDStop_Click` re-enables it, and `DisScanData` treats that as a stop request.
        /// </summary>
        private void btnDScan_Click(object sender, EventArgs e)
        {
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                btnDScan.Enabled = false;
                Thread DistanceThread = new Thread(DisScanData);
                DistanceThread.Start();
            }
        }
        /// <summary>
        /// Only flips the flag that `DisScanData` polls. The running scan finishes its current step
        /// before it sees the change.
        /// </summary>
        private void btnDStop_Click(object sender, EventArgs e)
        {
            btnDScan.Enabled = true;
        }
        /// <summary>
        /// Worker-thread distance scan. For each distance from start to end it positions the lens
        /// (stage move on SPEA400A, operator prompt on SPEA400M), processes a spectrum, and appends
        /// the intensity at `DSelWavelength` to plot 2 and to local arrays. It then computes the
        /// peak and FWHM and places the annotation.
        /// </summary>
        private void DisScanData()
        {
            if (MDIMainFrm.m_SPEAHWInfo.bYLensConnected)
            {
                double WorkingDistance = (double)dDisStart.Value;

                #region Graph
                DistanceGraph2.ClearData();
                int PixSelWavelength = 0;
                double solution = 0;
                double Y1 = 0;
                double selWavelengthdata = Convert.ToDouble(DSelWavelength.Value);

                for (int i = 1; i < pDataSROES.pDataProcessing.RpixelNum; i++)
                {
                    if (selWavelengthdata <= DeviceInit.m_CurrentData[CurrentCh].WLTable[i])
                    {
                        PixSelWavelength = i - 1;
                        solution = (selWavelengthdata - DeviceInit.m_CurrentData[CurrentCh].WLTable[i - 1]) / (DeviceInit.m_CurrentData[CurrentCh].WLTable[i] - DeviceInit.m_CurrentData[CurrentCh].WLTable[i - 1]);
                        break;
                    }
                }

                double TempDisVal = 0;
                double IpeakLensPos = 0;

                bool boutOfRange = true;
                int PointNum = 0;
                // Buffer size is the larger of 1000 and the number of steps plus 3. Example: 300
                // to 4000 with interval 10 gives 3700/10 + 3 = 373, so 1000 slots are allocated.
                int MaxPoint = Math.Max(1000, (int)(((double)dDisEnd.Value - WorkingDistance) / (double)dDisInterval.Value) + 3);
                double[] PointByPointData = new double[MaxPoint];
                double[] PointByPointDis = new double[MaxPoint];
                #endregion

                FWHMAno.Visible = false;
                while (true)
                {
                    if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400A")
                    {
                        // A rejected move counts as out of range. It ends the scan with a warning
                        // and sets `boutOfRange` to false, which skips the peak analysis.
                        if (MDIMainFrm.m_MRStage.YMoveAbsoluteEnc(WorkingDistance, true))
                        {
                            pDataSROES.pDataProcessing.DataProcess();
                            LensPos_update();

                            this.Invoke((MethodInvoker)delegate
                            {
                                DisplayDistance.Text = WorkingDistance.ToString("F0");
                            });

                            Y1 = pDataSROES.pDataProcessing.plotYArray[PixSelWavelength] + (pDataSROES.pDataProcessing.plotYArray[PixSelWavelength + 1] - pDataSROES.pDataProcessing.plotYArray[PixSelWavelength]) * solution;

                            DistancePlot2.PlotXYAppend(WorkingDistance, Y1);

                            PointByPointData[PointNum] = Y1;
                            PointByPointDis[PointNum] = WorkingDistance;

                            if (Y1 > TempDisVal)
                            {
                                IpeakLensPos = WorkingDistance;
                                TempDisVal = Y1;
                                xyCursor2.XPosition = IpeakLensPos;
                            }

                            // The sample is stored before the end test, and `PointNum` is not
                            // advanced on the breaking pass. `PointNum` therefore counts every
                            // stored sample except the last one, and that count is what the
                            // centroid and FWHM helpers receive. With 300 to 4000 by 10, samples
                            // run up to 4010 and `PointNum` ends at 371.
                            if (WorkingDistance > (double)dDisEnd.Value || btnDScan.Enabled)
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    btnDScan.Enabled = true;
                                });
                                break;
                            }
                            WorkingDistance += (double)dDisInterval.Value;
                            PointNum++;
                        }
                        else
                        {
                            boutOfRange = false;
                            // Distance out of range
                            this.Invoke((MethodInvoker)(() => MessageBox.Show("Actuator Input value Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning)));
                            break;
                        }
                    }
                    else if (MDIMainFrm.m_properties[CurrentCh].strModel.ToString() == "SPEA400M")
                    {
                        // For the manual model, the stage helper returns the required lens
                        // position in `LensPosition`, and the operator has to set it by hand
                        // before each measurement.
                        MDIMainFrm.m_MRStage.YMoveManualPos(WorkingDistance, out LensPosition );
                        // Cancel ends the scan. Unlike an out-of-range move, the samples collected
                        // so far still go through the peak analysis.
                        if (DialogResult.OK == (MessageBox.Show("Please set up the lens position to " + LensPosition.ToString("F3") + "mm", "Lens position", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)))
                        {
                            pDataSROES.pDataProcessing.DataProcess();
                            LensPos_update();
                            this.Invoke((MethodInvoker)delegate
                            {
                                DisplayDistance.Text = WorkingDistance.ToString("F0");
                            });
                            Y1 = pDataSROES.pDataProcessing.plotYArray[PixSelWavelength] + (pDataSROES.pDataProcessing.plotYArray[PixSelWavelength + 1] - pDataSROES.pDataProcessing.plotYArray[PixSelWavelength]) * solution;

                            DistancePlot2.PlotXYAppend(WorkingDistance, Y1);

                            PointByPointData[PointNum] = Y1;
                            PointByPointDis[PointNum] = WorkingDistance;

                            if (Y1 > TempDisVal)
                            {
                                IpeakLensPos = WorkingDistance;
                                TempDisVal = Y1;
                                xyCursor2.XPosition = IpeakLensPos;
                            }

                            if (WorkingDistance > (double)dDisEnd.Value || btnDScan.Enabled)
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    btnDScan.Enabled = true;
                                });
                                break;
                            }
                            WorkingDistance += (double)dDisInterval.Value;
                            PointNum++;
                        }
                        else
                            break;
                    }
                }

                // The whole analysis and the completion message run only when no stage move was
                // rejected.
                if (boutOfRange)
                {
                    double Peakdis = 0;
                    int PeakMode = 0;
                    // The combo box selection is read through `Invoke` because this code runs on
                    // the worker thread.
                    this.Invoke((MethodInvoker)delegate
                    {
                        PeakMode = cbPeakFindMode.SelectedIndex;
                    });

                    if (PeakMode == 0)
                    {
                        Peakdis = IpeakLensPos;
                        strfindPeakMode = "Max Peak";
                    }
                    else if (PeakMode == 1)
                    {
                        Peakdis = cal_Centroid(PointByPointDis, PointByPointData, PointNum);
                        strfindPeakMode = "Centroid";
                    }


                    // FWHM always uses the scanned samples, whichever peak method was chosen. It
                    // is -1 when the maximum is the first or last sample passed in.
                    double TempFWHM = cal_FWHM(PointByPointDis, PointByPointData, PointNum);
                    DistanceFWHM = TempFWHM;


                    // The annotation arrow points at the chosen peak distance, at the height of
                    // the maximum intensity even in centroid mode.
                    FWHMAno.XPosition = Peakdis;
                    FWHMAno.YPosition = TempDisVal;
                    FWHMAno.Caption = "Peak Distanced : " + Peakdis.ToString("F3") + "mm" + Environment.NewLine + "FWHM : " + TempFWHM.ToString("F3") + "m";
                    FWHMAno.Visible = true;

                    this.Invoke((MethodInvoker)(() => MessageBox.Show("Test Complete", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
                }
            }
        }

        /// <summary>
        /// Repeats the peak and FWHM analysis on whatever plot 2 currently holds, using all of its
        /// points. This lets the method be changed after a scan without scanning again.
        /// </summary>
        private void btnPeakFind_Click(object sender, EventArgs e)
        {
            int TempCount = DistancePlot2.HistoryCount;
            if (TempCount > 0)
            {
                double Peakdis = 0;
                double TempDisVal = 0;
                double[] X = new double[TempCount];
                double[] Y = new double[TempCount];

                X = DistancePlot2.GetXData();
                Y = DistancePlot2.GetYData();

                int TempCurPoint = 0;
                for (int i = 0; i < TempCount; i++)
                {
                    if (Y[i] > TempDisVal)
                    {
                        TempDisVal = Y[i];
                        TempCurPoint = i;
                    }
                }
                if (cbPeakFindMode.SelectedIndex == 0)
                {
                    Peakdis = X[TempCurPoint];
                    strfindPeakMode = "Max Peak";
                }
                else if (cbPeakFindMode.SelectedIndex == 1)
                {
                    Peakdis = cal_Centroid(X, Y, TempCount);
                    strfindPeakMode = "Centroid";
                }

                DistanceFWHM = cal_FWHM(X, Y, TempCount);

                FWHMAno.XPosition = Peakdis;
                FWHMAno.YPosition = TempDisVal;
                FWHMAno.Caption = "Peak Distanced : " + Peakdis.ToString("F3") + "mm" + Environment.NewLine + "FWHM : " + DistanceFWHM.ToString("F3") + "m";
                FWHMAno.Visible = true;
            }

        }
        /// <summary>
        /// Centroid of intensity against position using left-endpoint rectangles: Σ y·x·Δx / Σ y·Δx
        /// over the first Count−1 intervals. Example x = 0, 1, 2 and y = 1, 3, 5: Isum = 0 + 3 = 3,
        /// Ysum = 1 + 3 = 4, result 0.75. A count of 1 or less, or all-zero intensities, gives 0/0.
        /// </summary>
        private double cal_Centroid(double[] LensPos, double[] ArrayVal, int Count)
        {
            double Isum = 0;
            double Ysum = 0;
            for (int i = 0; i < (Count - 1); i++)
            {
                Isum += ArrayVal[i] * LensPos[i] * (LensPos[i + 1] - LensPos[i]);                               // X * Y * dX
                Ysum += ArrayVal[i] * ( LensPos[i + 1] - LensPos[i]);                                        // Y * dX
            }
            return Isum / Ysum;
        }
        /// <summary>
        /// Full width at half maximum. It finds the highest sample, walks left and right to the
        /// first samples at or below half of it, and linearly interpolates the crossing on each
        /// side. It returns X2 − X1, or -1 when the maximum is at either end of the range.
        /// </summary>
        private double cal_FWHM(double[] LensPos, double[] ArrayVal, int Count)
        {
            double FWHM = 0;
            double Ymax = 0;
            double X1 = 0, X2 = 0;
            int TempCurrentPoint = 0;
            // Only strictly larger values replace the maximum, starting from 0, so the first of
            // equal peaks wins. If every value is zero or below, the peak index stays 0 and the
            // result is -1.
            for (int i = 0; i < Count; i++)
            {
                if (ArrayVal[i] > Ymax)
                {
                    Ymax = ArrayVal[i];
                    TempCurrentPoint = i;
                }
            }

            //Calculate X1;
            if (TempCurrentPoint > 0 && TempCurrentPoint < Count - 1)
            {
                // Walks left from the peak to the first sample at or below half height and
                // interpolates toward i+1. If no sample qualifies X1 stays 0.
                for (int i = TempCurrentPoint; i >= 0; i--)
                {
                    if (ArrayVal[i] <= (Ymax / 2))
                    {
                        double a = ((ArrayVal[i + 1] - ArrayVal[i]) / (LensPos[i + 1] - LensPos[i]));
                        double b = ArrayVal[i] - a * LensPos[i];

                        X1 = ((Ymax / 2) - b) / a;
                        break;
                    }
                }

                //Calculate X2
                for (int i = TempCurrentPoint; i < Count; i++)
                {
                    // The right-hand crossing interpolates between `i−1` and `i`. If no sample to
                    // the right falls to half height, X2 stays 0.
                    if (ArrayVal[i] <= (Ymax / 2))
                    {
                        double a = ((ArrayVal[i] - ArrayVal[i - 1]) / (LensPos[i] - LensPos[i - 1]));
                        double b = ArrayVal[i] - a * LensPos[i];

                        X2 = ((Ymax / 2) - b) / a;
                        break;
                    }
                }

                // Example x = 0…4, y = 0, 4, 10, 4, 0: half is 5. The left line through (1, 4) and
                // (2, 10) gives X1 = 7/6 ≈ 1.167. The right line through (2, 10) and (3, 4) gives
                // X2 = 17/6 ≈ 2.833. FWHM ≈ 1.667.
                FWHM = X2 - X1;
            }
            else
                FWHM = -1;


            return FWHM;
        }
        #endregion

        #region Save Spatial Spectral Data
        /// <summary>
        /// Stores the lens-equation constants exactly as entered and marks calibration mode 0.
        /// `SPEAHWInfoSave` is called with the same mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            MDIMainFrm.m_SPEAHWInfo.SPEACalMode = 0;
            MDIMainFrm.m_SPEAHWInfo.M1 = dCtrM1.Value;
            MDIMainFrm.m_SPEAHWInfo.M2 = dCtrM2.Value;
            MDIMainFrm.m_SPEAHWInfo.H = dCtrH.Value;
            MDIMainFrm.m_SPEAHWInfo.P1 = dCtrP1.Value;
            MDIMainFrm.m_SPEAHWInfo.P2 = dCtrP2.Value;
            MDIMainFrm.m_SPEAHWInfo.F = dCtrF.Value;

            DeviceInit.m_SPEAProperties.SPEAHWInfoSave(MDIMainFrm.m_SPEAHWInfo, 0);
        }
        /// <summary>
        /// Keeps the scan wavelength and range in the in-memory calibration settings so the
        /// constructor restores them next time the form opens.
        /// </summary>
        private void DisCalibration_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Distance Calibration Default Save
            MDIMainFrm.m_SPEACalInfo.SelWavelength = DSelWavelength.Value;
            MDIMainFrm.m_SPEACalInfo.StartPos = dDisStart.Value;
            MDIMainFrm.m_SPEACalInfo.PosInterval = dDisInterval.Value;
            MDIMainFrm.m_SPEACalInfo.EndPos = dDisEnd.Value;
        }

        /// <summary>
        /// Saving needs at least one point in plot 2. The dialog's `FilterIndex` (1 for .csv, 2 for
        /// .txt) is passed on to select the delimiter.
        /// </summary>
        private void btnDataSave_Click(object sender, EventArgs e)
        {
            int TempCurPoint = 0;
            TempCurPoint = DistancePlot2.HistoryCount;
            if (TempCurPoint > 0)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = "Save Spatial Distribution Data";
                dlg.InitialDirectory = @"C:\Program Files\Example Vendor\ValteVio\Data";
                dlg.Filter = "Excel Files(*.csv)|*.csv|Text files(*.txt)|*.txt";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (!SaveSpatialDistributionData(dlg.FileName, dlg.FilterIndex))
                        MessageBox.Show("You can not create the file", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
                MessageBox.Show("Spatial distribution data is null", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Writes a header (model-serial, integration time, timestamp, peak mode, peak distance,
        /// its actuator position and FWHM) and then one line per plot 2 point. The whole text is
        /// built in memory and written in one call.
        /// </summary>
        private bool SaveSpatialDistributionData(string FilePath, int Mode)
        {
            FileInfo fFile = new FileInfo(FilePath);
            if (fFile != null)
            {
                int HistoryCnt = DistancePlot2.HistoryCount;

                string TempDiv = ",";
                // `FilterIndex` is 1-based: 1 keeps commas and 2 switches to tabs. Any other value
                // falls back to commas.
                if (Mode == 1)
                    TempDiv = ",";
                else if (Mode == 2)
                    TempDiv = "\t";

                Stream fs = fFile.Create();
                StreamWriter swriter = new StreamWriter(fs);

                string TempWriterText = "";
                TempWriterText += "Unit Serial No : " + MDIMainFrm.m_properties[CurrentCh].strModel?.ToString() + "-" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + Environment.NewLine;

                TempWriterText += "Integration Time : " + MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms" + Environment.NewLine;
                TempWriterText += "Measurement Time : " + DateTime.Now.ToString("yyyy'/'MM'/'dd   HH':'mm':'ss.FFF") + Environment.NewLine;

                TempWriterText += "Peak Find Mode : " + strfindPeakMode + Environment.NewLine;
                // The peak values come from the annotation position and `DistanceFWHM`, so they
                // reflect the last scan or Peak Find. The actuator position is recomputed from the
                // current, possibly unsaved, constants on the form.
                TempWriterText += "Peak Distance(mm) :" + FWHMAno.XPosition.ToString("F0") + Environment.NewLine;
                TempWriterText += "Peak Actuator Position(mm) : " + getDisToActuatorPos(FWHMAno.XPosition).ToString("F3") + Environment.NewLine;
                TempWriterText += "FWHM(mm) : " + DistanceFWHM.ToString("F1") + Environment.NewLine;

                TempWriterText += "Distance(mm)" + TempDiv + "Intensity(count)" + Environment.NewLine;

                double X = 0;
                double Y = 0;
                for (int i = 0; i < HistoryCnt; i++)
                {
                    DistancePlot2.GetDataPoint(i, out X, out Y);
                    // Each distance is written with an "mm" suffix inside the same field, so the
                    // first column holds text such as "300mm", not a bare number.
                    TempWriterText = TempWriterText + X.ToString("F0") + "mm" + TempDiv + Y.ToString("F1") + Environment.NewLine;
                }

                // Closing the writer also flushes it and closes the file stream from
                // `fFile.Create()`, which truncates any existing file.
                swriter.Write(TempWriterText);
                swriter.Close();
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// Same thin-lens root as `MLensPos_updata`, but it uses the values currently in the form
        /// inputs instead of the stored ones. Results below 0 or above 50 mm are replaced by -1.
        /// For m=h=p=0, f=50, Distance 200 the result is 100, which is out of range, so -1.
        /// </summary>
        private double getDisToActuatorPos(double Distance)
        {
            double TempPos;
            double WD = Distance;
            double m = dCtrM1.Value + dCtrM2.Value;
            double h = dCtrH.Value;
            double p = dCtrP1.Value;
            double f = dCtrF.Value;

            if (Distance < 1000)
                p = dCtrP1.Value;
            else
                p = dCtrP2.Value;

            TempPos = (((WD + m - 2 * h - p) - Math.Sqrt(Math.Pow((2 * h + p - WD - m), 2) - 4 * ((h + p) * (h - WD - m) + f * (WD + m + p)))) / 2);

            //check pos
            if ((TempPos < 0) || (TempPos > 50))
                TempPos = -1;

            return TempPos;
        }
        #endregion

        private void btnAScan_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Replaces the lookup table with the contents of a CSV file. The existing rows are cleared
        /// before reading, so a parse error part way through leaves only the rows read until then.
        /// </summary>
        private void bLoadMPTable_Click(object sender, EventArgs e)
        {
            OpenFileDialog loadFileDlg = new OpenFileDialog();
            string strPath;
            int FileCnt = 0;
            int nRowCnt = 0;
            bool bMPOESFlag = false;

            loadFileDlg.Title = "Load Distance Table";
            loadFileDlg.Filter = "Text Files(*.csv)|*.csv|All files(*.*)|*.*";


            if (loadFileDlg.ShowDialog() == DialogResult.OK)
            {
                if (loadFileDlg.FileName != null)
                {
                    System.IO.StreamReader scanreader = new System.IO.StreamReader(loadFileDlg.FileName);
                    MPOESDistanceLookupTable.Rows.Clear();

                    while (!scanreader.EndOfStream)
                    {
                        FileCnt++;
                        strPath = scanreader.ReadLine();

                        // The flag is set to true after the first line whatever that line
                        // contains. The first line is therefore always skipped as a header, and
                        // every later line is treated as data.
                        if (bMPOESFlag == false)
                        {
                            bMPOESFlag = strPath.Contains("[MPOES Lookup Table]");
                            nRowCnt = FileCnt + 1;
                            bMPOESFlag = true;
                        }
                        else
                        {
                            // Each data line must have at least two comma-separated fields,
                            // Distance then Actuator, parsed with `double.Parse` under the current
                            // culture. Blank or short lines throw.
                            string[] valueArray = strPath.Split(',');
                            DataRow workRow = MPOESDistanceLookupTable.NewRow();
                            workRow["Distance"] = double.Parse(valueArray[0]);
                            workRow["Actuator"] = double.Parse(valueArray[1]);
                            MPOESDistanceLookupTable.Rows.Add(workRow);
                        }
                    }
                    scanreader.Close();
                    // Rebinding makes the grid show the reloaded rows. Nothing is stored until
                    // Apply&Save runs `btnCreate_Click`.
                    CAlDataTable.DataSource = MPOESDistanceLookupTable;
                }
                loadFileDlg.Dispose();
            }
        } 
         
    }
}
