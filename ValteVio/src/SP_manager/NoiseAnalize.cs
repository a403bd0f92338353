/*
 * Measures per-pixel noise of the device selected in MDIMainFrm by taking repeated reads through
 * its pDataProcessing object and plotting the results on scatterGraph1. The readout test discards
 * one read, then takes ReadNCnt reads and turns the differences between consecutive reads into
 * ReadOutRMS. The photoelectron test keeps every read, computes each pixel's mean and spread, and
 * from these derives GainArray and an SNR curve. The second test reads ReadOutRMS, so the
 * constructor disables its button and only a finished readout test enables it. isMeasuring blocks
 * a second run from starting while Application.DoEvents lets clicks through mid-loop.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace ValteVio.SP_manager
{
    public partial class NoiseAnalize : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Per-pixel readout noise from the last readout test, one entry per RpixelNum pixel; the
        /// photoelectron test subtracts its square when computing gain.
        /// </summary>
        public double[] ReadOutRMS;
        /// <summary>
        /// Per-pixel gain from the last photoelectron test: mean signal divided by the excess of
        /// total variance over readout variance.
        /// </summary>
        public double[] GainArray;
        /// <summary>
        /// True while a test loop runs; both click handlers return at once when it is set.
        /// </summary>
        private bool isMeasuring;

        public NoiseAnalize()
        {
            InitializeComponent();

            InitGraph();
            TestPhotoelectron.Enabled = false;
            TestDarkNoise.Enabled = false;

            // A non-null ThreadData is taken as a running acquisition thread, which is stopped so
            // the tests' own DataProcess calls drive the reads.
            if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ThreadData != null)
                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ThreadStop();
        }

        private void InitGraph()
        {
            this.scatterGraph1.Caption = "NOISE ANLIZE";
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;

            this.yAxis1.Caption = "Intensity";
            this.xAxis1.Caption = "Wavelength";
            this.yAxis1.Range = new NationalInstruments.UI.Range(0, 65535);
            // The fixed 0–65535 range is set first, then replaced by loose autoscaling on the Y
            // axis while X stays fixed.
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;

            Linear_progressBar.Visible = false;
        }

        private void TestReadout_Click(object sender, EventArgs e)
        {

            if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] == null)
            {
                MessageBox.Show("Device is not activation", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (isMeasuring)
                return;
            // All buffers are sized from the device's RpixelNum, and every pixel loop below
            // indexes plotYArray up to that count.
            int pixelNum = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum;
            double[] ReadArrayTemp = new double[pixelNum];
            double[] ReadArrayTemp2 = new double[pixelNum];
            ReadOutRMS = new double[pixelNum];
            Array.Clear(ReadArrayTemp, 0, ReadArrayTemp.Length);
            Array.Clear(ReadArrayTemp2, 0, ReadArrayTemp2.Length);
            Array.Clear(ReadOutRMS, 0, ReadOutRMS.Length);
            Linear_progressBar.Value = 0;
            Linear_progressBar.Visible = true;

            this.scatterGraph1.Caption = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString() + "-" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString();
            this.xAxis1.Caption = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1.Caption;

            bool CommadValueErr = true;
            if (CommadValueErr)
            {
                isMeasuring = true;
                // Uses the main spectrum window's X range so this graph lines up with it.
                this.xAxis1.Range = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1.Range;

                // N increments in the loop plus the final Increment(10) fill the bar exactly: with
                // ReadNCnt 100, Maximum is 110.
                this.Linear_progressBar.Maximum = (int)ReadNCnt.Value + 10;
                this.Linear_progressBar.Step = 1;

                // IntegrationTime is written into m_properties first, the property grid is
                // reselected, then SetIntTime is called with only the device index.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime = (int)IntTime.Value;
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject =
                    MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.USBDev.SetIntTime((Int16)MDIMainFrm.SelDevIndex);


                //readout노이즈 측정 전 첫 read 버림
                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.DataProcess();

                int cnt = 0;
                for (int i = 0; i < (int)ReadNCnt.Value; i++)
                {
                    // Keeps the form painting and the bar moving during a long loop; isMeasuring
                    // is what stops a click handled here from starting a nested run.
                    Application.DoEvents();
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.DataProcess();
                    Linear_progressBar.Increment(1);
                    this.PlotData.ClearData();
                    this.PlotData.PlotXY(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray);

                    // The first read only seeds the previous-read buffer, so N reads yield N−1
                    // differences.
                    if (cnt == 0)
                    {
                        for (int m = 0; m < pixelNum; m++)
                        {
                            ReadArrayTemp2[m] += MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray[m];
                            ReadArrayTemp[m] = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray[m];
                        }
                    }
                    else
                    {
                        for (int m = 0; m < pixelNum; m++)
                        {
                            ReadArrayTemp2[m] += MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray[m];
                            // Squared difference from the previous read at the same pixel; for
                            // reads 100, 102, 101 this adds 4 and then 1.
                            ReadOutRMS[m] += Math.Pow(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray[m] - ReadArrayTemp[m], 2);
                            ReadArrayTemp[m] = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray[m];
                        }

                    }
                    cnt++;
                }
                for (int m = 0; m < pixelNum; m++)
                {
                    ReadArrayTemp2[m] = ReadArrayTemp2[m] / (double)ReadNCnt.Value;
                    // Continuing the example, sqrt(5 / 2) ≈ 1.58. With ReadNCnt at 1 no
                    // differences are summed and 0 / 0 gives NaN.
                    ReadOutRMS[m] = Math.Sqrt(ReadOutRMS[m] / (((int)ReadNCnt.Value) - 1));
                }

                System.Threading.Thread.Sleep(10);
                this.PlotData.ClearData();
                this.PlotReadRMS.ClearData();
                this.PlotReadRMS.PlotXY(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray, ReadOutRMS);
                Linear_progressBar.Increment(10);
                Linear_progressBar.Visible = false;
                isMeasuring = false;
                // The results now exist in ReadOutRMS, so the follow-on test buttons are enabled.
                TestPhotoelectron.Enabled = true;
                TestDarkNoise.Enabled = true;
            }
            else
                MessageBox.Show("Please enter a value of more than 10ms", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void TestPhotoelectron_Click(object sender, EventArgs e)
        {
            if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] == null)
            {
                MessageBox.Show("Device is not activation", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (isMeasuring)
                return;
            int pixelNum = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum;
            // Holds every read so the spread can be taken around the final mean; 100 reads of a
            // 1000-pixel device take 100,000 doubles.
            double[,] ReadArrayTemp = new double[(int)ReadNCnt.Value, pixelNum];
            double[] ReadArrayTemp2 = new double[pixelNum];
            double[] ReadOutRMSTemp2 = new double[pixelNum];
            GainArray = new double[pixelNum];
            double[] SNRTemp = new double[pixelNum];
            Array.Clear(ReadArrayTemp, 0, ReadArrayTemp.Length);
            Array.Clear(ReadArrayTemp2, 0, ReadArrayTemp2.Length);
            Array.Clear(GainArray, 0, GainArray.Length);
            Array.Clear(SNRTemp, 0, SNRTemp.Length);
            Linear_progressBar.Value = 0;
            Linear_progressBar.Visible = true;

            this.xAxis1.Caption = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1.Caption;

            if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ThreadData != null)
                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ThreadStop();
            // Spins on the UI thread without sleeping and leaves only once ThreadData reads null.
            while(true)
            {
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ThreadData == null)
                    break;
            }
            bool CommadValueErr = true;
            if (CommadValueErr)
            {
                isMeasuring = true;
                this.Linear_progressBar.Maximum = (int)ReadNCnt.Value + 10;
                this.Linear_progressBar.Step = 1;

                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime = (int)IntTime.Value;
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject =
                    MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.USBDev.SetIntTime((Int16)MDIMainFrm.SelDevIndex);


                //COMMON에서Photoelectron노이즈 측정 전 첫 read 버림
                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.DataProcess();

                for (int i = 0; i < ReadNCnt.Value; i++)
                {
                    Application.DoEvents();
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.DataProcess();
                    Linear_progressBar.Increment(1);
                    this.PlotData.ClearData();
                    this.PlotData.PlotXY(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray);

                    for (int m = 0; m < pixelNum; m++)
                    {
                        ReadArrayTemp[i, m] = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray[m];
                        ReadArrayTemp2[m] += MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray[m];
                    }
                }
                for (int m = 0; m < pixelNum; m++)
                {
                    ReadArrayTemp2[m] = ReadArrayTemp2[m] / (double)ReadNCnt.Value;
                }
                // Sum of squared deviations from the mean; for reads 100, 102, 101 the mean is 101
                // and the sum is 1 + 1 + 0 = 2.
                for (int i = 0; i < (int)ReadNCnt.Value; i++)
                {
                    for (int m = 0; m < pixelNum; m++)
                        ReadOutRMSTemp2[m] += Math.Pow(ReadArrayTemp[i, m] - ReadArrayTemp2[m], 2);
                }
                for (int m = 0; m < pixelNum; m++)
                {
                    // The sum of squares is divided by N before the root, giving the spread of the
                    // reads independent of ReadNCnt. Gain and SNR use this value.
                    ReadOutRMSTemp2[m] = Math.Sqrt(ReadOutRMSTemp2[m] / (double)ReadNCnt.Value);
                }
                // Needs ReadOutRMS from an earlier readout run at the same pixel count. Example:
                // mean 1000, spread 20 (variance 400) and readout 10 (variance 100) give 1000 /
                // 300 ≈ 3.33; equal variances divide by zero.
                for (int m = 0; m < pixelNum; m++)
                    GainArray[m] = ReadArrayTemp2[m] / (Math.Pow(ReadOutRMSTemp2[m], 2) - Math.Pow(ReadOutRMS[m], 2));
                // Mean over spread, so the same example gives 1000 / 20 = 50.
                for (int m = 0; m < pixelNum; m++)
                    SNRTemp[m] = ReadArrayTemp2[m] / ReadOutRMSTemp2[m];

                System.Threading.Thread.Sleep(10);
                this.PlotData.ClearData();
                this.PlotSNR.ClearData();
                // Only SNR is plotted; GainArray stays in the public field for callers.
                this.PlotSNR.PlotXY(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray, SNRTemp);
                Linear_progressBar.Increment(10);
                Linear_progressBar.Visible = false;
                isMeasuring = false;

            }
            else
                MessageBox.Show("Please enter a value of more than 10ms", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }
    }
}
