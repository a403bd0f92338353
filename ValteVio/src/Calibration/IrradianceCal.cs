/*
 * Builds, checks and stores a per-pixel irradiance coefficient table for the selected
 * spectrometer. The constructor sizes the per-pixel arrays from the sensor type and loads the
 * saved coefficient table into the grid. It then captures the current spectrum into SpGenData,
 * after dark handling and division by integration time. Lamp load reads a reference lamp curve.
 * Calculate Coeff spline-interpolates that curve onto the pixel wavelengths in IrradWL and divides
 * it by SpGenData to fill IrradianceData. Correction Data and Get Data multiply spectra by those
 * coefficients and plot percent deviation from the lamp curve. Create, File Load and Export move
 * IrradianceData to and from the device array, the XML config file and text tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Data;
using System.Text;


using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;


namespace ValteVio.Calibration
{
    /// <summary>
    /// Dialog that builds a per-pixel irradiance coefficient table from a reference lamp spectrum
    /// and the dark-corrected measured spectrum. The buttons are enabled in order: lamp load,
    /// calculate coefficients, correction data, then live data.
    /// </summary>
    public class IrradianceCal : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Pixel wavelengths, one per active pixel. LoadCurrentDevIrradCal fills it from the config
        /// file, and viewgenData then overwrites it with the device wavelength table. Every plot
        /// and interpolation uses it as the x axis.
        /// </summary>
        private double[] IrradWL;
        /// <summary>
        /// Coefficient per pixel. It is filled by the config load, by Calculate Coeff or by File
        /// Load. Create, Export and both correction plots read it.
        /// </summary>
        private double[] IrradianceData;
        /// <summary>
        /// Measured spectrum per pixel, after dark handling and division by integration time.
        /// viewgenData sets it and Get Data overwrites it, so a later Calculate Coeff uses
        /// whichever spectrum was taken last.
        /// </summary>
        private double[] SpGenData;
        /// <summary>
        /// Backing table for the grid, with columns PixelCount, Wavelength and Coefficient in that
        /// order.
        /// </summary>
        private DataTable IrradCalDataTable;
        /// <summary>
        /// Active pixel count chosen in init. It sets the length of every per-pixel array and the
        /// expected row count for the grid and files.
        /// </summary>
        private int RpixelNum;

        /// <summary>
        /// Lamp wavelengths as read from the lamp file. It holds LampDataLen entries and is the x
        /// data for the spline.
        /// </summary>
        private double[] LampWL;
        private double[] LampDataArray;
        /// <summary>
        /// Lamp values resampled onto IrradWL by Calculate Coeff. Pixels outside the lamp range
        /// hold 0.
        /// </summary>
        private double[] IntpLampDataArray;
        /// <summary>
        /// Spline second derivatives. Calculate Coeff and File Load each replace this array with
        /// the result of SplineInterpolant before using it, so neither depends on the other's
        /// value.
        /// </summary>
        private double[] secondDerivatives;
        /// <summary>
        /// Raw coefficients. The array is allocated on each lamp load, so Calculate Coeff needs a
        /// lamp load first, which the button enabling enforces.
        /// </summary>
        private double[] tmpCoeff;
        /// <summary>
        /// Number of data lines in the lamp file, header excluded.
        /// </summary>
        private int LampDataLen;
        /// <summary>
        /// Offset from the processing object. Pixel i of this dialog reads buffer index dummypixel
        /// + i.
        /// </summary>
        private int dummypixel;

        /// <summary>
        /// Bounds of the window used for every maximum search after lamp load. Both stay 0 until a
        /// lamp file is read.
        /// </summary>
        private double LampWLMin;
        private double LampWLMax;

        /// <summary>
        /// Processing object whose thread, buffers and DataProcess call supply the spectra.
        /// </summary>
        private Data ptParamData;

        /// <summary>
        /// The call order matters. init sets RpixelNum and allocates IrradWL and IrradianceData
        /// before anything fills them. IrradCalGVInit must create the table before
        /// LoadCurrentDevIrradCal clears and refills it. viewgenData runs last, so the grid shows
        /// the file's wavelengths while later steps use the device table.
        /// </summary>
        public IrradianceCal(Data ptData)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.ValteVio_SP;
            ptParamData = ptData;
            init();

            IrradCalGVInit();

            LoadCurrentDevIrradCal();

            viewgenData();     // 화면 spectral 데이터 가져오기(Irrad 계산용)
        }

        /// <summary>
        /// Disables the three later steps and hides their arrows, so only lamp load, File Load,
        /// Export and Create are usable at first.
        /// </summary>
        private void init()
        {
            bCalcCoeff.Enabled = false;
            bCorrectionData.Enabled = false;
            bRTimeCorrection.Enabled = false;
            arrow1.Visible = false;
            arrow2.Visible = false;
            arrow3.Visible = false;

            // The processing thread is stopped so the buffers read below do not change while the
            // calibration runs.
            ptParamData.pDataProcessing.ThreadStop();
           

            // The dialog title shows the serial of the selected device, the same serial that names
            // the config file.
            this.Text = "Irradiance Calibration - " + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial.ToString();
            string strModel = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel.ToString();
            MDIMainFrm.CCDType ccdType = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eCCDType;


            // Sets the active pixel count for each sensor type. Unknown types fall back to 2048.
            if (ccdType == MDIMainFrm.CCDType.SP_CCD_SONY)
                RpixelNum = 2048;
            else if (ccdType == MDIMainFrm.CCDType.SP_CCD_TOSHIBA)
                RpixelNum = 3648;
            else if (ccdType == MDIMainFrm.CCDType.SP_CCD_S7031)
                RpixelNum = 1024;
            else if (ccdType == MDIMainFrm.CCDType.SP_CCD_S10141)
                RpixelNum = 2048;
            else if (ccdType == MDIMainFrm.CCDType.SP_CCD_S10420)
                RpixelNum = 2048;
            else if (ccdType == MDIMainFrm.CCDType.SP_CCD_G9212)
                RpixelNum = 512;
            else if (ccdType == MDIMainFrm.CCDType.SP_CCD_G9212_256)
                RpixelNum = 256;
            else if (ccdType == MDIMainFrm.CCDType.SP_CCD_PBS)
                RpixelNum = 256;
            else
                RpixelNum = 2048;
            

            // These two arrays are allocated here, before LoadCurrentDevIrradCal and viewgenData
            // write into them.
            IrradWL = new double[RpixelNum];
            IrradianceData = new double[RpixelNum];
        }

        private void viewgenData()   // genData에 Dark보정 해서 SpGenData에 저장
        {
            // SpGenData is reallocated on each call, and tmpdata is used only for the normalised
            // plot.
            SpGenData = new double[RpixelNum];
            double[] tmpdata = new double[RpixelNum];
            // BlockCopy counts bytes, 8 per double, so WLTable must hold at least RpixelNum
            // values.
            Buffer.BlockCopy(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, 0, IrradWL, 0, 8 * RpixelNum);
            dummypixel = ptParamData.pDataProcessing.dummyPixel;
            // When stdarkCorrection is set, genDataArray is taken as already dark-corrected and is
            // copied as is. Otherwise the dark array is subtracted here. Both arrays are read from
            // dummypixel onward, so the leading dummy pixels are skipped.
            if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection)   // black daray subtraction 선택된 경우
            {
                for (int i = 0; i < RpixelNum; i++)
                    SpGenData[i] = ptParamData.pDataProcessing.genDataArray[dummypixel + i];       
            }
            else   // black daray subtraction 선택 안된 경우
            {
                for (int i = 0; i < RpixelNum; i++)
                    SpGenData[i] = ptParamData.pDataProcessing.genDataArray[dummypixel + i] - ptParamData.pDataProcessing.darkArray[dummypixel + i];
            }

            // The maximum starts at 0, so only positive pixels can raise it. A spectrum that is
            // all zero or negative leaves it at 0.
            double axisY = 0;
            for (int i = 0; i < RpixelNum; i++)
            {
                // Dividing by integration time gives counts per unit time, so the coefficient does
                // not depend on exposure. For example, 4000 counts at an integration time of 100
                // gives 40.
                SpGenData[i] = SpGenData[i] / MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime;
                if (SpGenData[i] > axisY)
                {
                    axisY = SpGenData[i];
                }
            }
                

            // A maximum of zero means no pixel is above zero. In that case nothing is plotted and
            // lamp loading is disabled, because every coefficient would be a division by zero.
            if (axisY != 0)
            {
                for (int i = 0; i < RpixelNum; i++)
                {
                    // Only the plotted copy is scaled to a peak of 1. SpGenData keeps the unscaled
                    // values that the coefficients are computed from.
                    tmpdata[i] = SpGenData[i] / axisY;
                }
                DataPlot.PlotXY(IrradWL, tmpdata);                
            }
            else
            {
                bLampload.Enabled = false;
                bCalcCoeff.Enabled = false;
                bCorrectionData.Enabled = false;
                // In this branch Get Data is the only step enabled, and it re-reads SpGenData from
                // a new acquisition.
                bRTimeCorrection.Enabled = true;
            }
            // The x axis always spans the first to the last pixel wavelength, whether or not
            // anything was plotted.
            LampxAxis.Range = new Range(IrradWL[0], IrradWL[RpixelNum - 1]);
        }

        /// <summary>
        /// Saves the current coefficients both into the device's in-memory IrradCal array and into
        /// the XML config file, but only if the grid row count matches RpixelNum.
        /// </summary>
        private void btIrradCallCreat_Click(object sender, EventArgs e)  // create 버튼
        {
            string StrData = "";
            // The file is written only when the grid holds exactly one row per pixel.
            if (IrradDataGV.RowCount == RpixelNum)
            {
                StrData = Environment.NewLine;
                for (int i = 0; i < RpixelNum; i++)
                {
                    // The in-memory device table is updated before the file is written, so it
                    // changes even if writing the file then fails.
                    DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].IrradCal[i] = IrradianceData[i];
                    // Each line is index, tab, wavelength to 1 decimal, tab, coefficient, then
                    // NewLine. The leading NewLine gives the first line a line break before it.
                    // LoadCurrentDevIrradCal locates fields by these tabs and by "\r\n".
                    StrData += (i + 1).ToString() + "\t" + IrradWL[i].ToString("F1") + "\t" + IrradianceData[i].ToString() + Environment.NewLine;
                }

                // The path is the config folder under the startup path, plus the serial, plus
                // "_IrradCal.config". LoadCurrentDevIrradCal reads this same path.
                XmlTextWriter IrradConfigFile = new System.Xml.XmlTextWriter(MDIMainFrm.startupPath + "\\config\\" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial?.ToString() +  "_IrradCal.config", System.Text.Encoding.UTF8);
                IrradConfigFile.Formatting = Formatting.Indented;

                IrradConfigFile.WriteStartElement("Irradiance");
                IrradConfigFile.WriteElementString("Coeff_Count", RpixelNum.ToString());
                // The whole table is stored as the text of one element. Coeff_Count tells the
                // reader how many lines to parse.
                IrradConfigFile.WriteElementString("Coeff_Data", StrData);
                IrradConfigFile.WriteEndElement();
                IrradConfigFile.Flush();
                // Closing the writer releases the file, so LoadCurrentDevIrradCal can open it
                // again in the same session.
                IrradConfigFile.Close();

                MessageBox.Show(Properties.Resources.createCalFile, "CREATE", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show(Properties.Resources.notcreateCalFile, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
           
        }

        /// <summary>
        /// Builds the three-column table and binds it to the grid once. WriteDataGV later only
        /// clears and re-adds its rows.
        /// </summary>
        private void IrradCalGVInit()
        {
            IrradCalDataTable = new DataTable();

            DataColumn RefColumn = new DataColumn("PixelCount", typeof(int));
            RefColumn.AllowDBNull = false;
            RefColumn.Unique = false;
            // All columns are read-only, so values change only through the arrays and WriteDataGV,
            // not through grid edits.
            RefColumn.ReadOnly = true;
            IrradCalDataTable.Columns.Add(RefColumn);
            // PixelCount is the primary key, so every row's pixel number must be unique.
            IrradCalDataTable.PrimaryKey = new DataColumn[] { RefColumn };

            RefColumn = new DataColumn("Wavelength", typeof(double));
            RefColumn.AllowDBNull = false;
            RefColumn.Unique = false;
            RefColumn.ReadOnly = true;
            IrradCalDataTable.Columns.Add(RefColumn);

            RefColumn = new DataColumn("Coefficient", typeof(double));
            RefColumn.AllowDBNull = false;
            RefColumn.Unique = false;
            RefColumn.ReadOnly = true;
            IrradCalDataTable.Columns.Add(RefColumn);

            IrradDataGV.DataSource = IrradCalDataTable;

            // Widths are set by index, which relies on the column order added above.
            IrradDataGV.Columns[0].Width = 80;
            IrradDataGV.Columns[1].Width = 80;
            IrradDataGV.Columns[2].Width = 80;
        }

        /// <summary>
        /// Reads the saved table into IrradWL and IrradianceData and shows it. If the file is
        /// missing, a message is shown and the arrays keep their zeros.
        /// </summary>
        public void LoadCurrentDevIrradCal()
        {
            XmlDocument oDoc = new XmlDocument();
            FileInfo fInfo = new FileInfo(MDIMainFrm.startupPath + "\\config\\" + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial?.ToString() + "_IrradCal.config");
          
            if (fInfo.Exists)
            {
                oDoc.Load(fInfo.FullName);

                // XML default data Load
                XmlNodeList nodes = oDoc.GetElementsByTagName("Coeff_Count");
                // The arrays are sized to RpixelNum, so count must not exceed it. WriteDataGV
                // rejects any count other than RpixelNum.
                int count = int.Parse(nodes[0].InnerXml);
              
                nodes = oDoc.GetElementsByTagName("Coeff_Data");
                string StrData = nodes[0].InnerText.ToString();

                // foundat marks the line break that ends the previous line, lastfoundat marks the
                // tab after the index field, and lastfound marks the tab after the wavelength.
                int x, foundat = 0, lastfound = 0, lastfoundat = 0;
                IrradCalDataTable.Rows.Clear();
                for (x = 0; x < count; x++)
                {
                    lastfoundat = StrData.IndexOf("\t", foundat + 1);
                    lastfound = StrData.IndexOf("\t", lastfoundat + 1);
                    foundat = StrData.IndexOf("\r\n", lastfound + 1);
                    IrradWL[x] = Convert.ToDouble(StrData.Substring(lastfoundat + 1, lastfound - lastfoundat).ToString());
                    IrradianceData[x] = Convert.ToDouble(StrData.Substring(lastfound, foundat - lastfound).ToString());
                }
                // The arrays are already filled at this point. WriteDataGV only refuses to show
                // them when count differs from RpixelNum.
                WriteDataGV(count);
            }
            else
                MessageBox.Show(Properties.Resources.NonCalFile, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

           
        }

        /// <summary>
        /// Rebuilds every grid row from IrradWL and IrradianceData. PixelCount is 1-based, matching
        /// the index field written by Create and Export.
        /// </summary>
        private void WriteDataGV(int Len)
        {
            if (Len == RpixelNum)
            {
                IrradCalDataTable.Rows.Clear();
                DataRow NewRow;
                for (int i = 0; i < Len; i++)
                {
                    NewRow = IrradCalDataTable.NewRow();
                    NewRow["PixelCount"] = i + 1;
                    NewRow["Wavelength"] = IrradWL[i];
                    NewRow["Coefficient"] = IrradianceData[i];
                    IrradCalDataTable.Rows.Add(NewRow);
                }
                // Setting DataSource again after the rows are refilled makes the grid show the
                // rebuilt table.
                IrradDataGV.DataSource = IrradCalDataTable;
            }
            else
                MessageBox.Show(Properties.Resources.invalidPxNum, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


        }

        /// <summary>
        /// Reads a lamp file of tab-separated wavelength and value lines, plots it scaled to a peak
        /// of 1, and enables Calculate Coeff.
        /// </summary>
        private void bLampload_Click(object sender, EventArgs e)
        {
            Stream myStream;
            OpenFileDialog opendlg = new OpenFileDialog();
            string Str = "";
            string[] token;
            // LampMax starts at 0, so it becomes the largest positive lamp value. Unlike later
            // steps, this search covers the whole file, not the window.
            double LampMax = 0;
            
            // The raw buffers allow at most 4096 lines from the lamp file.
            double[] rawWL = new double[4096];
            double[] rawSpd = new double[4096];

            tmpCoeff = new double[RpixelNum];

            opendlg.Title = "Load Lamp Data";
            opendlg.Filter = "Lamp Files(*.txp)|*.txp|All files(*.*)|*.*";

            if (opendlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if ((myStream = opendlg.OpenFile()) != null)
                {
                    LampDataLen = 0;
                    StreamReader LampData = new StreamReader(myStream);
                    
                    LampPlot.ClearData();
                    while (!LampData.EndOfStream)
                    {
                        Str = LampData.ReadLine();

                        // The first line is treated as a header and skipped. Data line n goes to
                        // index n-1. The decrement after the loop leaves LampDataLen equal to the
                        // number of data lines. For example, a file of 3 lines gives 2 points.
                        if (LampDataLen > 0)
                        {
                            // Field 0 is the wavelength and field 1 is the value. double.Parse
                            // throws on a line with fewer than two fields or non-numeric text.
                            token = Str.Split('\t');
                            rawWL[LampDataLen - 1] = double.Parse(token[0].ToString());
                            rawSpd[LampDataLen - 1] = double.Parse(token[1].ToString());
                        }
                        LampDataLen++;
                    }
                    LampDataLen--;

                    LampWL = new double[LampDataLen];
                    LampDataArray = new double[LampDataLen];
                    double[] tmpdata = new double[LampDataLen];
                    secondDerivatives = new double[LampDataLen];

                    // BlockCopy counts bytes, 8 per double, so only the LampDataLen parsed points
                    // are copied out of the 4096-entry buffers.
                    Buffer.BlockCopy(rawWL, 0, LampWL, 0, 8 * LampDataLen);
                    Buffer.BlockCopy(rawSpd, 0, LampDataArray, 0, 8 * LampDataLen);   // LampDataArray에 Lamp.txp 저장됨.

                    // The first lamp wavelength is used as the lower bound, so it is the smallest
                    // value only if the file lists wavelengths in ascending order.
                    LampWLMin = LampWL[0];
                    // The upper limit of the normalisation window is fixed at 780, and the lower
                    // limit is the first lamp wavelength. Maxima for the plots are taken only
                    // inside this window.
                    LampWLMax = 780d;


                    for (int i = 0; i < LampDataLen; i++)
                    {
                        if (LampDataArray[i] > LampMax)
                        {
                            LampMax = LampDataArray[i];
                        }
                    }

                    for (int i = 0; i < LampDataLen; i++)
                        tmpdata[i] = LampDataArray[i] / LampMax;
                    LampPlot.PlotXY(LampWL, tmpdata, 0, LampDataLen);
                    // The axis stays on the pixel wavelength span even though this plot uses the
                    // lamp's own wavelengths.
                    LampxAxis.Range = new Range(IrradWL[0], IrradWL[RpixelNum-1]);

                    // Later steps are disabled until coefficients are recomputed for the newly
                    // loaded lamp.
                    bCalcCoeff.Enabled = true;
                    bCorrectionData.Enabled = false;
                    bRTimeCorrection.Enabled = false;
                    arrow1.Visible = true;
                }
            }
        }

        /// <summary>
        /// Resamples the lamp onto the pixel wavelengths with a cubic spline and divides it by
        /// SpGenData to get each coefficient. For example, a lamp value of 2.0 over a measured 0.5
        /// gives 4.0. It then plots the lamp and the coefficients, each scaled to its window
        /// maximum.
        /// </summary>
        private void bCalcCoeff_Click(object sender, EventArgs e)
        {
            // The same end arguments of 1.0E+30 are passed here and in File Load.
            secondDerivatives = CurveFit.SplineInterpolant(LampWL, LampDataArray, 1.0E+30, 1.0E+30);
            IntpLampDataArray = new double[RpixelNum];
            double tmpLampMax;
            double[] PlotCoeff;

            for (int i = 0; i < RpixelNum; i++)   // 1024, 2048, 3648.....Segment의 Y값 구함
            {
                // A 1-unit margin lets pixels just outside the lamp's wavelength range still be
                // interpolated. Pixels beyond that margin get a lamp value of 0 and a coefficient
                // of 0.
                if ((IrradWL[i] + 1) >= LampWL[0] && (IrradWL[i] - 1) <= LampWL[LampDataLen - 1])
                {
                    IntpLampDataArray[i] = CurveFit.SplineInterpolation(LampWL, LampDataArray, secondDerivatives, IrradWL[i]);
                    // A measured value of exactly 0 gives a coefficient of 0. A negative measured
                    // value gives a negative coefficient.
                    if (SpGenData[i] != 0)
                        tmpCoeff[i] = IntpLampDataArray[i] / SpGenData[i];    // genData(Dark 보정된 데이터임) 
                    else
                        tmpCoeff[i] = 0;
                }
                else
                {
                    IntpLampDataArray[i] = 0;
                    tmpCoeff[i] = 0;
                }
            }


            LampPlot.ClearData();

            tmpLampMax = 0;
            // The maximum is searched only inside the window, so values outside it can exceed 1
            // after normalisation.
            for (int i = 0; i < RpixelNum; i++)   // 1024, 2048, 3648.....Segment의 Y최대값 구함
            {
                if (IrradWL[i] >= LampWLMin && IrradWL[i] <= LampWLMax )
                {
                    if (IntpLampDataArray[i] > tmpLampMax)
                    {
                        tmpLampMax = IntpLampDataArray[i];
                    }
                }
            }
            double[] tmpLampData = new double[RpixelNum];
            for (int i = 0; i < RpixelNum; i++)
                tmpLampData[i] = IntpLampDataArray[i] / tmpLampMax;
            LampPlot.PlotXY(IrradWL, tmpLampData, 0, RpixelNum);
            LampxAxis.Range = new Range(IrradWL[0], IrradWL[RpixelNum - 1]);

            // This maximum only scales the plot. IrradianceData keeps the unscaled coefficients.
            double tmpCoeffMax = 0;

            for (int i = 0; i < RpixelNum; i++)
            {
                if (IrradWL[i] >= LampWLMin && IrradWL[i] <= LampWLMax)
                {
                    if (tmpCoeff[i] > tmpCoeffMax)
                        tmpCoeffMax = tmpCoeff[i];
                }
            }
            PlotCoeff = new double[RpixelNum];
            for (int i = 0; i < RpixelNum; i++)
            {
                // This overwrites the table that was loaded from the device config. Create then
                // saves these new values.
                IrradianceData[i] = tmpCoeff[i];
                PlotCoeff[i] = tmpCoeff[i] / tmpCoeffMax;   // Plot용...
            }
            


            // Shows the new coefficients in the grid. They are saved only when Create is pressed.
            WriteDataGV(RpixelNum);

            

            CoeffPlot.PlotXY(IrradWL, PlotCoeff);
            LampxAxis.Range = new Range(IrradWL[0], IrradWL[RpixelNum - 1]);
            bCorrectionData.Enabled = true;
            arrow2.Visible = true;
        }

        /// <summary>
        /// Applies the coefficients to the spectrum they were computed from, plots the result
        /// scaled to its window maximum, and plots the percent deviation from the lamp curve on the
        /// right-hand axis.
        /// </summary>
        private void bCorrectionData_Click(object sender, EventArgs e)
        {
            double[] tmpCorrection = new double[RpixelNum];
            double tmpdatamax;

            
            // Measured data times coefficient should give back the lamp curve inside the window.
            // The deviation plot shows how far it misses.
            for (int i = 0; i < RpixelNum; i++)
                tmpCorrection[i] = SpGenData[i]*IrradianceData[i] ;

            tmpdatamax = 0;
            for (int i = 0; i < RpixelNum; i++)
            {
                if (IrradWL[i] >= LampWLMin && IrradWL[i] <= LampWLMax)
                {
                    if (tmpCorrection[i] > tmpdatamax)
                    {
                        tmpdatamax = tmpCorrection[i];
                    }
                }
            }

            for (int i = 0; i < RpixelNum; i++)
                tmpCorrection[i] = tmpCorrection[i] / tmpdatamax;
            DataPlot.ClearData();
            // The coefficient curve is removed so the graph shows only the lamp, the corrected
            // data and the deviation.
            CoeffPlot.ClearData();
            DataPlot.PlotXY(IrradWL, tmpCorrection);

            DiffPlot.ClearData();
            double[] tmpDiff = new double[RpixelNum];
            // LampPlot holds the lamp normalised on the pixel grid by bCalcCoeff, so its points
            // line up index by index with DataPlot.
            double[] tmpLamp = LampPlot.GetYData();
            double[] tmpData = DataPlot.GetYData();
            
            for (int i = 0; i < RpixelNum; i++)
            {
                // Pixels where either curve is 0 get a deviation of 0 instead of a division by
                // zero. For example, corrected 0.98 against lamp 1.0 gives (1 - 0.98) * 100 = 2
                // percent, and a positive value means the corrected curve lies below the lamp.
                if (tmpData[i] != 0 && tmpLamp[i] != 0)
                    tmpDiff[i] = (1 - tmpData[i]/tmpLamp[i])*100;
                else
                    tmpDiff[i] = 0;
            }
            DiffPlot.PlotXY(IrradWL, tmpDiff);

            LampxAxis.Range = new Range(IrradWL[0], IrradWL[RpixelNum - 1]);
            bRTimeCorrection.Enabled = true;
            arrow3.Visible = true;
        }

        /// <summary>
        /// Takes a new spectrum, applies the current coefficients, and redraws the corrected curve
        /// and its deviation from the lamp curve. SpGenData is replaced in the process.
        /// </summary>
        private void bRTimeCorrection_Click(object sender, EventArgs e)
        {
            double[] tmpCorrection = new double[RpixelNum];
            double tmpdatamax;
            // This acquires a fresh spectrum. The same dark handling as viewgenData is then
            // applied, so live data is corrected like the calibration data.
            ptParamData.pDataProcessing.DataProcess();
            
   
            for (int i = 0; i < RpixelNum; i++)   // genData(Dark 보정된 데이터임) 
            {
                // The dark setting is read once per pixel inside the loop. The result matches the
                // branch taken in viewgenData.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection)   // black daray subtraction 선택된 경우
                    SpGenData[i] = ptParamData.pDataProcessing.genDataArray[dummypixel + i];
                else   // black daray subtraction 선택 안된 경우
                    SpGenData[i] = ptParamData.pDataProcessing.genDataArray[dummypixel + i] - ptParamData.pDataProcessing.darkArray[dummypixel + i];
                SpGenData[i] = SpGenData[i] / MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime;
            }

            for (int i = 0; i < RpixelNum; i++)
                tmpCorrection[i] = SpGenData[i] * IrradianceData[i];

            tmpdatamax = 0;
            for (int i = 0; i < RpixelNum; i++)
            {
                if (IrradWL[i] >= LampWLMin && IrradWL[i] <= LampWLMax)
                {
                    if (tmpCorrection[i] > tmpdatamax)
                    {
                        tmpdatamax = tmpCorrection[i];
                    }
                }
            }

            // When the maximum is zero, DataPlot keeps its previous curve, and the deviation below
            // is computed against that curve.
            if(tmpdatamax != 0)
            { 
                for (int i = 0; i < RpixelNum; i++)
                    tmpCorrection[i] = tmpCorrection[i] / tmpdatamax;

                DataPlot.PlotXY(IrradWL, tmpCorrection);
            }


            DiffPlot.ClearData();
            double[] tmpDiff = new double[RpixelNum];
            double[] tmpLamp = LampPlot.GetYData();
            double[] tmpData = DataPlot.GetYData();

            // Any exception in the deviation loop or plot is caught and ignored, for example when
            // LampPlot holds fewer than RpixelNum points. DiffPlot then stays empty, because it
            // was cleared above.
            try
            {
                for (int i = 0; i < RpixelNum; i++)
                {
                    if (tmpData[i] != 0 && tmpLamp[i] != 0)
                        tmpDiff[i] = (1 - tmpData[i] / tmpLamp[i]) * 100;
                    else
                        tmpDiff[i] = 0;
                }
                DiffPlot.PlotXY(IrradWL, tmpDiff);
            }
            catch
            {

            }

            LampxAxis.Range = new Range(IrradWL[0], IrradWL[RpixelNum - 1]);            
            
        }

        /// <summary>
        /// Reads a wavelength and coefficient table from a text or csv file and spline-interpolates
        /// the coefficients onto IrradWL. The file's wavelengths need not match the pixel grid.
        /// </summary>
        private void btLoadIrradCal_Click(object sender, EventArgs e)
        {
            Stream myStream;
            OpenFileDialog opendlg = new OpenFileDialog();
            string Str = "";
            string[] token;
            // notes counts the lines read and is the next write index into the 4096-entry buffers.
            int notes=0;

            opendlg.Title = "Save Spectra Data";
            opendlg.InitialDirectory = @"C:\Program Files\Vendor Instruments\ValteVio\Data";
            opendlg.Filter = "Irradiance Files(*.ird)|*.ird|Excel Files(*.csv)|*.csv|All files(*.*)|*.*";

        
            if (opendlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if ((myStream = opendlg.OpenFile()) != null)
                {
                    double[] x1 = new double[4096];
                    double[] y1 = new double[4096];


                    StreamReader Data = new StreamReader(myStream);

                    while (!Data.EndOfStream)
                    {
                        Str = Data.ReadLine();
                        // Lines are split on both tab and comma, so the same loop reads
                        // tab-separated .ird files and comma-separated .csv files. There is no
                        // header skip, so every line must be numeric in columns 1 and 2.
                        token = Str.Split('\t', ',');

                        // Columns 1 and 2 are wavelength and coefficient, which is the same layout
                        // Export writes (tabs; a .csv has commas). Every line must have at least
                        // three fields.
                        x1[notes] = double.Parse(token[1].ToString());
                        y1[notes] = double.Parse(token[2].ToString());
                        notes++;
                    }
                    // Only the first notes-1 rows are used for the spline, and x[notes-2] is the
                    // last wavelength used.
                    double[] x = new double[notes-1];
                    double[] y = new double[notes-1];
                    secondDerivatives = new double[notes-1];
                    
                    Buffer.BlockCopy(x1, 0, x, 0, 8 * (notes-1));
                    Buffer.BlockCopy(y1, 0, y, 0, 8 * (notes - 1));

                    // The spline is fitted to the file's coefficients themselves, not to a lamp
                    // curve, and IrradWL is left unchanged.
                    secondDerivatives = CurveFit.SplineInterpolant(x, y, 1.0E+30, 1.0E+30);

                    for (int i = 0; i < RpixelNum; i++)   // 1024, 2048, 3648.....Segment의 Y값 구함
                    {
                        // Pixels within 1 unit of the file's wavelength span are interpolated. All
                        // other pixels get 0.
                        if ((IrradWL[i] + 1) >= x[0] && (IrradWL[i] - 1) <= x[notes-2])
                        {
                            IrradianceData[i] = CurveFit.SplineInterpolation(x, y, secondDerivatives, IrradWL[i]);
                        }
                        else
                        {
                            IrradianceData[i] = 0;
                        }
                    }

                    // Shows the interpolated coefficients in the grid. Create must still be
                    // pressed to store them for the device.
                    WriteDataGV(RpixelNum);                           
                }
            }
        }

        /// <summary>
        /// Writes one line per pixel with a 1-based index, the wavelength to one decimal and the
        /// coefficient to six decimals, separated by tabs. There is no header, so File Load can
        /// read the file back.
        /// </summary>
        private void btIrradExport_Click(object sender, EventArgs e)
        {
            Stream myStream;
            SaveFileDialog savedlg = new SaveFileDialog();
            StreamWriter SpecData;
            string StrData = "";

            savedlg.Title = "Export Irradiance Calibration Data";
            savedlg.InitialDirectory = @"C:\Program Files\Vendor Instruments\ValteVio\Data";
            savedlg.Filter = "Irradiance Calibration Files(*.ird)|*.ird|All files(*.*)|*.*";

             if (savedlg.ShowDialog() == DialogResult.OK)
             {
                 if ((myStream = savedlg.OpenFile()) != null)
                 {                    
                     SpecData = new StreamWriter(myStream);
                     for (int i = 0; i < RpixelNum; i++)
                         StrData += (i + 1).ToString() + "\t" + IrradWL[i].ToString("F1") + "\t" + IrradianceData[i].ToString("F6") + Environment.NewLine;
                     SpecData.Write(StrData);
                     // Closing the writer flushes the text to the stream and closes the stream.
                     SpecData.Close();
                 }
             }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. LampPlot, DataPlot and CoeffPlot share the left y
        /// axis for their scaled curves, DiffPlot uses DiffYAxis on the right for percent
        /// deviation, and all four share LampxAxis.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btLoadIrradCal = new DevComponents.DotNetBar.ButtonX();
            this.btIrradCallCreat = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.IrradDataGV = new System.Windows.Forms.DataGridView();
            this.bLampload = new DevComponents.DotNetBar.ButtonX();
            this.scatterGraph1 = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.LampPlot = new NationalInstruments.UI.ScatterPlot();
            this.LampxAxis = new NationalInstruments.UI.XAxis();
            this.LampyAxis = new NationalInstruments.UI.YAxis();
            this.DataPlot = new NationalInstruments.UI.ScatterPlot();
            this.CoeffPlot = new NationalInstruments.UI.ScatterPlot();
            this.bCalcCoeff = new DevComponents.DotNetBar.ButtonX();
            this.bCorrectionData = new DevComponents.DotNetBar.ButtonX();
            this.bRTimeCorrection = new DevComponents.DotNetBar.ButtonX();
            this.arrow3 = new System.Windows.Forms.PictureBox();
            this.arrow2 = new System.Windows.Forms.PictureBox();
            this.arrow1 = new System.Windows.Forms.PictureBox();
            this.btIrradExport = new DevComponents.DotNetBar.ButtonX();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.DiffYAxis = new NationalInstruments.UI.YAxis();
            this.DiffPlot = new NationalInstruments.UI.ScatterPlot();
            ((System.ComponentModel.ISupportInitialize)(this.IrradDataGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrow1)).BeginInit();
            this.SuspendLayout();
            // 
            // btLoadIrradCal
            // 
            this.btLoadIrradCal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btLoadIrradCal.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btLoadIrradCal.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btLoadIrradCal.Location = new System.Drawing.Point(606, 434);
            this.btLoadIrradCal.Name = "btLoadIrradCal";
            this.btLoadIrradCal.Size = new System.Drawing.Size(81, 43);
            this.btLoadIrradCal.TabIndex = 1;
            this.btLoadIrradCal.Text = "File Load";
            this.btLoadIrradCal.Click += new System.EventHandler(this.btLoadIrradCal_Click);
            // 
            // btIrradCallCreat
            // 
            this.btIrradCallCreat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btIrradCallCreat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btIrradCallCreat.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btIrradCallCreat.Location = new System.Drawing.Point(780, 434);
            this.btIrradCallCreat.Name = "btIrradCallCreat";
            this.btIrradCallCreat.Size = new System.Drawing.Size(86, 43);
            this.btIrradCallCreat.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
            this.btIrradCallCreat.TabIndex = 0;
            this.btIrradCallCreat.Text = "Create";
            this.btIrradCallCreat.Click += new System.EventHandler(this.btIrradCallCreat_Click);
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.Class = "";
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            // 
            // IrradDataGV
            // 
            this.IrradDataGV.AllowDrop = true;
            this.IrradDataGV.AllowUserToAddRows = false;
            this.IrradDataGV.AllowUserToDeleteRows = false;
            this.IrradDataGV.AllowUserToResizeColumns = false;
            this.IrradDataGV.AllowUserToResizeRows = false;
            this.IrradDataGV.BackgroundColor = System.Drawing.SystemColors.Control;
            this.IrradDataGV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.IrradDataGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.IrradDataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.IrradDataGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.IrradDataGV.Location = new System.Drawing.Point(606, 13);
            this.IrradDataGV.Name = "IrradDataGV";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.IrradDataGV.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.IrradDataGV.RowHeadersVisible = false;
            this.IrradDataGV.RowTemplate.Height = 23;
            this.IrradDataGV.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.IrradDataGV.Size = new System.Drawing.Size(260, 415);
            this.IrradDataGV.TabIndex = 0;
            // 
            // bLampload
            // 
            this.bLampload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bLampload.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bLampload.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.bLampload.Location = new System.Drawing.Point(12, 12);
            this.bLampload.Name = "bLampload";
            this.bLampload.Size = new System.Drawing.Size(111, 40);
            this.bLampload.TabIndex = 2;
            this.bLampload.Text = "LampFile Load";
            this.bLampload.Click += new System.EventHandler(this.bLampload_Click);
            // 
            // scatterGraph1
            // 
            this.scatterGraph1.Location = new System.Drawing.Point(12, 58);
            this.scatterGraph1.Name = "scatterGraph1";
            this.scatterGraph1.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.scatterGraph1.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.scatterGraph1.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.LampPlot,
            this.DataPlot,
            this.CoeffPlot,
            this.DiffPlot});
            this.scatterGraph1.Size = new System.Drawing.Size(588, 419);
            this.scatterGraph1.TabIndex = 3;
            this.scatterGraph1.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.LampxAxis});
            this.scatterGraph1.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.LampyAxis,
            this.DiffYAxis});
            // 
            // LampPlot
            // 
            this.LampPlot.LineColor = System.Drawing.Color.Blue;
            this.LampPlot.XAxis = this.LampxAxis;
            this.LampPlot.YAxis = this.LampyAxis;
            // 
            // LampxAxis
            // 
            this.LampxAxis.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.LampxAxis.MajorDivisions.GridVisible = true;
            this.LampxAxis.Range = new NationalInstruments.UI.Range(0D, 1D);
            // 
            // LampyAxis
            // 
            this.LampyAxis.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.LampyAxis.MajorDivisions.GridVisible = true;
            // 
            // DataPlot
            // 
            this.DataPlot.LineColor = System.Drawing.Color.Crimson;
            this.DataPlot.XAxis = this.LampxAxis;
            this.DataPlot.YAxis = this.LampyAxis;
            // 
            // CoeffPlot
            // 
            this.CoeffPlot.LineColor = System.Drawing.Color.LimeGreen;
            this.CoeffPlot.XAxis = this.LampxAxis;
            this.CoeffPlot.YAxis = this.LampyAxis;
            // 
            // bCalcCoeff
            // 
            this.bCalcCoeff.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCalcCoeff.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bCalcCoeff.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.bCalcCoeff.Location = new System.Drawing.Point(170, 12);
            this.bCalcCoeff.Name = "bCalcCoeff";
            this.bCalcCoeff.Size = new System.Drawing.Size(111, 40);
            this.bCalcCoeff.TabIndex = 4;
            this.bCalcCoeff.Text = "Calculate Coeff.";
            this.bCalcCoeff.Click += new System.EventHandler(this.bCalcCoeff_Click);
            // 
            // bCorrectionData
            // 
            this.bCorrectionData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCorrectionData.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bCorrectionData.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.bCorrectionData.Location = new System.Drawing.Point(329, 12);
            this.bCorrectionData.Name = "bCorrectionData";
            this.bCorrectionData.Size = new System.Drawing.Size(111, 40);
            this.bCorrectionData.TabIndex = 5;
            this.bCorrectionData.Text = "Correction Data";
            this.bCorrectionData.Click += new System.EventHandler(this.bCorrectionData_Click);
            // 
            // bRTimeCorrection
            // 
            this.bRTimeCorrection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bRTimeCorrection.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bRTimeCorrection.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.bRTimeCorrection.Location = new System.Drawing.Point(489, 13);
            this.bRTimeCorrection.Name = "bRTimeCorrection";
            this.bRTimeCorrection.Size = new System.Drawing.Size(111, 40);
            this.bRTimeCorrection.TabIndex = 6;
            this.bRTimeCorrection.Text = "Get Data";
            this.bRTimeCorrection.Click += new System.EventHandler(this.bRTimeCorrection_Click);
            // 
            // arrow3
            // 
            this.arrow3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.arrow3.Image = Properties.Resources.arrow;
            this.arrow3.Location = new System.Drawing.Point(443, 12);
            this.arrow3.Name = "arrow3";
            this.arrow3.Size = new System.Drawing.Size(44, 41);
            this.arrow3.TabIndex = 7;
            this.arrow3.TabStop = false;
            // 
            // arrow2
            // 
            this.arrow2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.arrow2.Image = Properties.Resources.arrow;
            this.arrow2.Location = new System.Drawing.Point(283, 12);
            this.arrow2.Name = "arrow2";
            this.arrow2.Size = new System.Drawing.Size(44, 41);
            this.arrow2.TabIndex = 7;
            this.arrow2.TabStop = false;
            // 
            // arrow1
            // 
            this.arrow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.arrow1.Image = Properties.Resources.arrow;
            this.arrow1.Location = new System.Drawing.Point(124, 12);
            this.arrow1.Name = "arrow1";
            this.arrow1.Size = new System.Drawing.Size(44, 41);
            this.arrow1.TabIndex = 7;
            this.arrow1.TabStop = false;
            // 
            // btIrradExport
            // 
            this.btIrradExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btIrradExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btIrradExport.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btIrradExport.Location = new System.Drawing.Point(693, 434);
            this.btIrradExport.Name = "btIrradExport";
            this.btIrradExport.Size = new System.Drawing.Size(81, 43);
            this.btIrradExport.TabIndex = 8;
            this.btIrradExport.Text = "Export";
            this.btIrradExport.Click += new System.EventHandler(this.btIrradExport_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(606, 13);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(251, 360);
            this.textBox1.TabIndex = 9;
            this.textBox1.Visible = false;
            // 
            // DiffYAxis
            // 
            this.DiffYAxis.CaptionPosition = NationalInstruments.UI.YAxisPosition.Right;
            this.DiffYAxis.Position = NationalInstruments.UI.YAxisPosition.Right;
            // 
            // DiffPlot
            // 
            this.DiffPlot.LineColor = System.Drawing.Color.Goldenrod;
            this.DiffPlot.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.DiffPlot.PointColor = System.Drawing.Color.Goldenrod;
            this.DiffPlot.PointSize = new System.Drawing.Size(3, 3);
            this.DiffPlot.PointStyle = NationalInstruments.UI.PointStyle.SolidSquare;
            this.DiffPlot.XAxis = this.LampxAxis;
            this.DiffPlot.YAxis = this.DiffYAxis;
            // 
            // IrradianceCal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(869, 489);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btIrradExport);
            this.Controls.Add(this.arrow1);
            this.Controls.Add(this.arrow2);
            this.Controls.Add(this.arrow3);
            this.Controls.Add(this.bRTimeCorrection);
            this.Controls.Add(this.bCorrectionData);
            this.Controls.Add(this.bCalcCoeff);
            this.Controls.Add(this.scatterGraph1);
            this.Controls.Add(this.bLampload);
            this.Controls.Add(this.IrradDataGV);
            this.Controls.Add(this.btLoadIrradCal);
            this.Controls.Add(this.btIrradCallCreat);
            this.DoubleBuffered = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IrradianceCal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IrradianceCal";
            ((System.ComponentModel.ISupportInitialize)(this.IrradDataGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrow1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.ButtonX btIrradCallCreat;
        private DevComponents.DotNetBar.ButtonX btLoadIrradCal;
        /// <summary>
        /// Grid bound to IrradCalDataTable. Its row count is checked by Create.
        /// </summary>
        private System.Windows.Forms.DataGridView IrradDataGV;
        private DevComponents.DotNetBar.ButtonX bLampload;
        private NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraph1;
        /// <summary>
        /// Holds the lamp curve. After Calculate Coeff its y data is on the pixel grid and serves
        /// as the reference for both deviation plots.
        /// </summary>
        private NationalInstruments.UI.ScatterPlot LampPlot;
        private NationalInstruments.UI.XAxis LampxAxis;
        private NationalInstruments.UI.YAxis LampyAxis;
        private DevComponents.DotNetBar.ButtonX bCalcCoeff;
        private DevComponents.DotNetBar.ButtonX bCorrectionData;
        /// <summary>
        /// Holds the measured or corrected spectrum. Both deviation calculations read its y data
        /// back.
        /// </summary>
        private NationalInstruments.UI.ScatterPlot DataPlot;
        private NationalInstruments.UI.ScatterPlot CoeffPlot;
        /// <summary>
        /// Button labelled Get Data that runs bRTimeCorrection_Click.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX bRTimeCorrection;
        private System.Windows.Forms.PictureBox arrow3;
        private System.Windows.Forms.PictureBox arrow2;
        private System.Windows.Forms.PictureBox arrow1;
        private DevComponents.DotNetBar.ButtonX btIrradExport;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        /// <summary>
        /// Hidden multiline text box placed at the same position as the grid.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private NationalInstruments.UI.YAxis DiffYAxis;
        /// <summary>
        /// Deviation plot, drawn as points only on the right-hand axis.
        /// </summary>
        private NationalInstruments.UI.ScatterPlot DiffPlot;

    }
}
