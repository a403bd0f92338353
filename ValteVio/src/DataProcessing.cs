/*
 * Turns the current channel's measurement into text and starts recordings to disk.
 * SpectraToTextData and RamanToTextData each build one string: an [Information] block from the
 * channel settings in MDIMainFrm.m_properties[CurrentCh], then a [Data] table whose separator
 * comes from separatorMode. RecordStart picks a save format and then either writes a CSV header
 * file (plus an optional _RAW.csv) or an XML .spd file. RecordStart also sets shared fields such
 * as StRecord, strRecordPath, recordCnt or DataCnt, RecordStartTime and DataSize. All three
 * methods index arrays of the partial class up to RpixelNum, so those arrays must be at least that
 * long.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValteVio.color;

namespace ValteVio
{
    #region

    public partial class DataProcessing
    {
        /// <summary>
        /// Returns a single string for the whole export; nothing is written to disk here. In color
        /// mode the table comes from spColorCtl's resampled data; in every other mode it comes from
        /// the plot arrays.
        /// </summary>
        public string SpectraToTextData(int separatorMode) 
        {
            string tmpStr1 = "";
            // Any separatorMode other than 1 or 2 (for example 0) keeps the comma, so the result
            // is CSV by default.
            string separator = ",";  //csv

            if (separatorMode == 1)  // csv
                separator = ",";
            else if (separatorMode == 2) // txt
                separator = "\t";

            // X holds wavelengths and Y holds intensities; both are read from index 0 to RpixelNum
            // - 1 below.
            double[] pYArray = plotYArray;
            double[] pWLArray = plotXArray;

            // 정보
            tmpStr1 += "[Information]" + Environment.NewLine;
            // The ?. on model and serial turns a null into an empty piece, so the line becomes " -
            // " plus whichever part exists.
            tmpStr1 += "Unit Serial No : " + MDIMainFrm.m_properties[CurrentCh].strModel?.ToString() + "-" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + Environment.NewLine;
            tmpStr1 += "Integration Time : " + MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms" + Environment.NewLine;
            tmpStr1 += "Data Type : Spectra " + Environment.NewLine;
            // A distance line is added only for the SP_SPEA application type.
            if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                tmpStr1 += "Measurement Distance :" + pFormDataSROES.LensPosY + "mm" + Environment.NewLine;

            // The quoted '/' and ':' print literally whatever the culture. FFF drops trailing
            // zeros of the milliseconds, so the fraction can be shorter than three digits or
            // missing.
            tmpStr1 += "Measurement Time : " + DateTime.Now.ToString("yyyy'/'MM'/'dd   HH':'mm':'ss.FFF") + Environment.NewLine;


            // In any mode other than color, one row is written per pixel; color mode writes only
            // the interpolated curve.
            if (m_GraphMode != MDIMainFrm.GraphMode.ColorMode) // data
            {
                tmpStr1 += "[Data]" + Environment.NewLine;
                tmpStr1 += "Pixel" + separator + "Wavelength(nm)" + separator + "Intensity(Counts)";
                // The extra column is chosen by the graph mode or the split view mode.
                // Transmission wins when both TR and Abs could match, and the same test is
                // repeated for each row so header and rows stay aligned.
                if (m_GraphMode == MDIMainFrm.GraphMode.TRMode || m_SplitViewMode == SplitViewMode.SplitTRMode)
                    tmpStr1 += separator + "Transmision(%)";
                else if (m_GraphMode == MDIMainFrm.GraphMode.AbsMode || m_SplitViewMode == SplitViewMode.SplitAbsMode)
                    tmpStr1 += separator + "Absorbance(a.u)";
                tmpStr1 += Environment.NewLine;

                // Pixel numbers are 1-based in the output: index 0 is written as pixel 1.
                for (int i = 0; i < RpixelNum; i++)
                {
                    // The wavelength is rounded to 7 decimals and then printed with 6. For
                    // example, 532.1234567 becomes "532.123457".
                    tmpStr1 += (i + 1).ToString() + separator + Math.Round(pWLArray[i],7).ToString("F6") + separator + pYArray[i].ToString();
                    if (m_GraphMode == MDIMainFrm.GraphMode.TRMode || m_SplitViewMode == SplitViewMode.SplitTRMode)
                        tmpStr1 += separator + TrArray[i].ToString("F10");
                    else if (m_GraphMode == MDIMainFrm.GraphMode.AbsMode || m_SplitViewMode == SplitViewMode.SplitAbsMode)
                        tmpStr1 += separator + AbsArray[i].ToString("F10");
                    tmpStr1 += Environment.NewLine;
                }
                    
            }
            else  // color
            {

                double[] cx = new double[spColorCtl.len];
                double[] cy = new double[RpixelNum];
                

                // The color result block is written only when color saving is on; otherwise the
                // [Data] section follows the header directly.
                if (m_GraphMode == MDIMainFrm.GraphMode.ColorMode && MDIMainFrm.m_properties[CurrentCh].saveColor)
                {

                    // These results are taken as already computed for this channel; this method
                    // only formats them.
                    MDIMainFrm.ColorResult colorCalc = MDIMainFrm.m_properties[CurrentCh].pColorResult;
                    CIELAB cieLAB = MDIMainFrm.m_properties[CurrentCh].pCEILab;


                    tmpStr1 += "[Color Data]" + Environment.NewLine;
                    tmpStr1 += "Illuminant," + MDIMainFrm.m_properties[CurrentCh].pIlluminant.ToString() + Environment.NewLine;
                
                    // With an observer other than CIE1931 or CIE1964, no Observer line is written.
                    if (MDIMainFrm.m_properties[CurrentCh].pObserver == MDIMainFrm.OBSERVER.CIE1931)
                        tmpStr1 += "Observer" + separator + "CIE 1931(2 deg.)" + Environment.NewLine;
                    else if (MDIMainFrm.m_properties[CurrentCh].pObserver == MDIMainFrm.OBSERVER.CIE1964)
                        tmpStr1 += "Observer" + separator + "CIE 1964(10 deg.)" + Environment.NewLine;
 
                    tmpStr1 += "Sensitivity" + separator + colorCalc.sensitivity.ToString() + Environment.NewLine;
                    // Only element 0 of each peak array is exported.
                    tmpStr1 += "PeakWL" + separator + colorCalc.PeakWL[0].ToString("F1") + Environment.NewLine;
                    tmpStr1 += "SubPeak" + separator + colorCalc.SubPeakWL[0].ToString("F1") + Environment.NewLine;
                    tmpStr1 += "CenterWL" + separator + colorCalc.CenterWL[0].ToString("F1") + Environment.NewLine;
                    tmpStr1 += "CentroidWL" + separator + colorCalc.CentroidWL[0].ToString("F1") + Environment.NewLine;
                    tmpStr1 += "FWHM" + separator + colorCalc.FWHM[0].ToString("F1") + Environment.NewLine;

                    tmpStr1 += "RGB" + separator + colorCalc.resultRGB.R.ToString() + separator + colorCalc.resultRGB.G.ToString() + separator + colorCalc.resultRGB.B.ToString() + Environment.NewLine;

                    tmpStr1 += "Stimulus XYZ" + separator + colorCalc.ColorData.stimulusX.ToString("F1") + separator + colorCalc.ColorData.stimulusY.ToString("F1") + separator + colorCalc.ColorData.stimulusZ.ToString("F1") + Environment.NewLine;
                    tmpStr1 += "CIExy" + separator + colorCalc.ColorData.CIEX.ToString("F4") + separator + colorCalc.ColorData.CIEY.ToString("F4") + Environment.NewLine;
                    tmpStr1 += "CIEuv" + separator + colorCalc.ColorData.CIEU.ToString("F4") + separator + colorCalc.ColorData.CIEV.ToString("F4") + Environment.NewLine;
                    tmpStr1 += "CIEu'v'" + separator + colorCalc.ColorData.CIEUp.ToString("F4") + separator + colorCalc.ColorData.CIEVp.ToString("F4") + Environment.NewLine;
                    tmpStr1 += "L*a*b*" + separator + cieLAB.Ls.ToString("F2") + separator + cieLAB.Las.ToString("F2") + separator + cieLAB.Lbs.ToString("F2") + Environment.NewLine;
                    tmpStr1 += "L*C*h*" + separator + cieLAB.Ls.ToString("F2") + separator + cieLAB.Cs.ToString("F2") + separator + cieLAB.hs.ToString("F2") + Environment.NewLine;
                    tmpStr1 += "HL*Ha*Hb*" + separator + cieLAB.HLs.ToString("F2") + separator + cieLAB.Has.ToString("F2") + separator + cieLAB.Hbs.ToString("F2") + Environment.NewLine;
                    tmpStr1 += "ΔL*Δa*Δb*" + separator + cieLAB.DL.ToString("F2") + separator + cieLAB.Da.ToString("F2") + separator + cieLAB.Db.ToString("F2") + Environment.NewLine;
                    tmpStr1 += "ΔE*ab" + separator + cieLAB.dE76.ToString("F2") + Environment.NewLine;
                    tmpStr1 += "ΔE*94G" + separator + cieLAB.dE94G.ToString("F2") + Environment.NewLine;
                    tmpStr1 += "ΔE*94T" + separator + cieLAB.dE94T.ToString("F2") + Environment.NewLine;
                    tmpStr1 += "ΔE*00" + separator + cieLAB.dE2000.ToString("F2") + Environment.NewLine;
                    tmpStr1 += "WD" + separator + colorCalc.ColorData.WD.ToString("F2") + separator;
                    tmpStr1 += "WPU" + separator + colorCalc.ColorData.WPU.ToString("F3") + Environment.NewLine;
                    tmpStr1 += "Irradiance" + separator + colorCalc.ColorData.Irradiance.ToString("F1") + Environment.NewLine;
                    tmpStr1 += "Radiant Intensity" + separator + colorCalc.ColorData.RadiantIntensity.ToString("F1") + Environment.NewLine;
                    tmpStr1 += "Total Radiant Flux" + separator + colorCalc.ColorData.TotalRadiantFlux.ToString("F1") + Environment.NewLine;
                    tmpStr1 += "Illuminance" + separator + colorCalc.ColorData.Illuminance.ToString("F1") + Environment.NewLine;
                    tmpStr1 += "Luminous Intensity" + separator + colorCalc.ColorData.LuminousIntensity.ToString("F1") + Environment.NewLine;
                    tmpStr1 += "Total Luminous Flux" + separator + colorCalc.ColorData.TotalLuminousFlux.ToString("F1") + Environment.NewLine;
                    tmpStr1 += "CCT" + separator + colorCalc.ColorData.CCT.ToString("F0") + Environment.NewLine;
                    tmpStr1 += "Ra" + separator + colorCalc.ColorData.Ra.ToString("F0") + Environment.NewLine;
                    // Writes RI_1 to RI_15 from Ri[0] to Ri[14], so Ri must hold at least 15
                    // values.
                    for (int i = 0; i < 15; i++)
                        tmpStr1 += "RI_" + (i + 1).ToString() + separator + colorCalc.ColorData.Ri[i].ToString("F0") + Environment.NewLine;

                }

                // This table is written in color mode whether or not the color block above was
                // saved.
                tmpStr1 += "[Data]" + Environment.NewLine;
                tmpStr1 += "Wavelength" + separator + "Intensity" + separator + Environment.NewLine;
                // For illumination targets the interpolated data is exported; for any other target
                // the NorArrayData values are used. Both are paired with g_IntpWL over
                // spColorCtl.len points.
                if (MDIMainFrm.m_properties[CurrentCh].pColorMethod == MDIMainFrm.ColorMeasurementTarget.Illumination)
                {
                    for (int i = 0; i < spColorCtl.len; i++)
                        tmpStr1 += spColorCtl.g_IntpWL[i].ToString("F6") + separator + spColorCtl.g_IntpData[i].ToString() + Environment.NewLine;
                }
                else
                {
                    for (int i = 0; i < spColorCtl.len; i++)
                        tmpStr1 += spColorCtl.g_IntpWL[i].ToString("F6") + separator + spColorCtl.NorArrayData[i].ToString() + Environment.NewLine;
                }
                

               
            }


            return tmpStr1;
        }

        /// <summary>
        /// Builds a Raman export in which only shifts from the one closest to zero upward are
        /// listed. It uses the same separator rule and header style as SpectraToTextData.
        /// </summary>
        public string RamanToTextData(int separatorMode)
        {
            string tmpStr1 = "";
            string separator = ",";  //csv

            if (separatorMode == 1)  // csv
                separator = ",";
            else if (separatorMode == 2) // txt
                separator = "\t";

            double[] pYArray = plotYArray;
            double[] pWLArray = plotXArray;
        
            
            // 정보
            tmpStr1 += "[Information]" + Environment.NewLine;
	        tmpStr1 += "Unit Serial No : " + MDIMainFrm.m_properties[CurrentCh].strModel?.ToString() + "-" + MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() + Environment.NewLine;
	        tmpStr1 += "Integration Time : " + MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms" + Environment.NewLine;
	        tmpStr1 += "Data Type : Raman Shift" + Environment.NewLine;
            // LaserWL is formatted by String.Format with its default ToString.
            tmpStr1 += String.Format("Laser Wavelength : {0}nm", MDIMainFrm.m_properties[CurrentCh].RamanSetValue.LaserWL) + Environment.NewLine;
	        tmpStr1 += "Measurement Time : " + DateTime.Now.ToString("yyyy'/'MM'/'dd   HH':'mm':'ss.FFF") + Environment.NewLine;
     
            tmpStr1 += "[Data]" + Environment.NewLine;
            tmpStr1 += "Raman Shift(1/cm)" + separator + "Intensity(Counts)" + Environment.NewLine;


            // Finds the shift with the smallest absolute value. OrderBy is stable, so on a tie
            // between, say, -0.5 and 0.5, the one that comes first in the array is picked. An
            // empty RamanWLArray makes First throw InvalidOperationException.
            double min = RamanWLArray.OrderBy(x => Math.Abs(x)).First();
            // IndexOf returns the first index holding that value.
            int minWL = Array.IndexOf(RamanWLArray, min);

            // Skips a slightly negative closest shift. For [-3.2, -0.4, 0.9, 2.1], min is -0.4 at
            // index 1, so output starts at index 2 with 0.9.
            if (RamanWLArray[minWL]<0)
                minWL+=1;
            
            // If minWL reaches RpixelNum, only the headers are returned.
            for (int i = minWL; i < RpixelNum; i++)
            {

                // Shifts are rounded to one decimal; intensities are printed with their default
                // ToString.
                tmpStr1 += Math.Round(RamanWLArray[i],1).ToString() + separator + pYArray[i].ToString();
                tmpStr1 += Environment.NewLine;
            }
                

            return tmpStr1;
        }
        #region 저장 관련

        
        /// <summary>
        /// Returns false only when the user cancels the dialog or the chosen file cannot be opened
        /// exclusively; otherwise it returns true. A non-null filePath skips the dialog entirely.
        /// </summary>
        public bool RecordStart(string filePath, int FormatMode)
        {
            //FormatMode - 0:Current FormatMode에 저장한다   1:RegularMeasurement 기능에서 설정한 포맷으로 저장한다

            Stream myStream;
            Stream myStreamRaw;
            // Made only to be shown: a sequence step records from the worker thread, which makes no form.
            SaveFileDialog saveFileDialog1 = filePath == null ? new SaveFileDialog() : null;

            StreamWriter streamWriter;
            StreamWriter streamWriterRaw;
            string fileToSave = "";
            string fileOutRaw = "";
            string dataHeader ="";
            string dataHeaderRaw = "";

            // For FormatMode values other than 0 or 1, CurrSRFormat keeps whatever an earlier call
            // set.
            if (FormatMode == 0)
            {
                CurrSRFormat = MDIMainFrm.m_properties[CurrentCh].pSRFormat;
            }
            else if (FormatMode == 1)
            {
                CurrSRFormat = SeqSRFormat;
            }

            // Both fields start at the same instant in 100 ns ticks, so elapsed time begins at
            // zero.
            RecordStartTime = ElapsedTime = DateTime.Now.Ticks;

            // The Excel format writes only header rows here and leaves the file ready for later
            // rows.
            if (CurrSRFormat == MDIMainFrm.SRFormat.Excel)
            {
                if (filePath == null)
                {
                    saveFileDialog1.Title = "Save Spectra Data";
                    saveFileDialog1.Filter = "Excel Files(*.csv)|*.csv|All files(*.*)|*.*";

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        try {
                            // Opening with FileShare.None and disposing at once checks that no
                            // other process holds the file. It also creates or truncates the file;
                            // a held file raises IOException, which shows a message and returns
                            // false.
                            var stream = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
                            stream.Dispose();
                            fileToSave = saveFileDialog1.FileName;
                        }
                        catch (IOException ex) {
                            MessageBox.Show(ValteVio.Properties.Resources.usingFile, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                        return false;
                }
                else {
                            // A caller-supplied path is used as given, without the lock check
                            // above.
                            fileToSave = filePath;
                }

                // FileMode.Create empties any existing file before the header is written.
                FileInfo df = new FileInfo(fileToSave);
                FileStream stream1 = df.Open(FileMode.Create);
                myStream = stream1; 
                if ( (object)myStream != null )
                {
                    StRecord = true;
                    strRecordPath = fileToSave;

                    // Everything before the first ".csv" is kept. For example, "run.csv" gives
                    // "run"; a name without ".csv" is kept whole.
                    string[] sep = { ".csv" };
                    string[] strArr = strRecordPath.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                    strModifyRecordPath = strArr[0];

                    streamWriter = new StreamWriter(myStream);
                    // Column order is Time, then positions (SP_SPEA only), trend names, equation
                    // names, color quantities, and finally one column per wavelength.
                    dataHeader += "Time";
                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                    {
                        dataHeader += ",Xposition,Yposition";
                    }

                    // The trend and equation column titles are read from the first SubItem of the
                    // channel's list view items, counted by TrendCnt and EquationCnt.
                    if (MDIMainFrm.m_properties[CurrentCh].saveParam)
                    {
                        for (int i = 0; i < pAnalParam.TrendCnt; i++)
                            dataHeader += "," + MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[i].SubItems[0].Text;

                        for (int i = 0; i < pAnalParam.EquationCnt; i++)
                            dataHeader += "," + MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[i].SubItems[0].Text;

                    }
                    // These color titles match the color values exported by SpectraToTextData,
                    // with IntTime added first.
                    if (m_GraphMode == MDIMainFrm.GraphMode.ColorMode && MDIMainFrm.m_properties[CurrentCh].saveColor)
                    {
                        dataHeader += "," + "IntTime" + "," + "Sensitivity" + "," + "PeakWL" + "," + "SubPeak" + "," + "CenterWL" + "," + "CentroidWL" +
                            "," + "FWHM" + "," + "StimulusX" + "," + "StimulusY" + "," + "StimulusZ" + "," + "CIEX" + "," + "CIEY" + "," + "CIEU" + "," + "CIEV" + "," + "CIEU'" + "," + "CIEV'" +
                            "," + "WD" + "," + "WPU" + "," + "Irradiance" + "," + "Radiant Intensity" + "," + "Total Radiant Intensity" + "," + "Illuminance" + "," + "Luminous Intensity" + "," + "Total Luminous Flux" +
                            "," + "CCT" + "," + "Ra";
                        for (int i = 0; i < 15; i++)
                            dataHeader += ",RI_" + (i + 1).ToString();
                    }

                    // Outside color mode the wavelength columns come from the device WLTable with
                    // 6 decimals; in color mode they come from the interpolated grid.
                    if (m_GraphMode != MDIMainFrm.GraphMode.ColorMode)
                    {
                        for (int i = 0; i < RpixelNum; i++)
                            dataHeader += ",".ToString() + DeviceInit.m_CurrentData[CurrentCh].WLTable[i].ToString("F6");
                    }
                    else
                    {
                        for (int i = 0; i < spColorCtl.len; i++)
                            dataHeader += ",".ToString() + spColorCtl.g_IntpWL[i].ToString("F6");
                    }

                    dataHeader += Environment.NewLine;


                    // Closing the StreamWriter also closes the FileStream under it, so no handle
                    // stays open after this method.
                    streamWriter.Write(dataHeader);
                    streamWriter.Close();

                    // The row counter starts from zero for each new recording.
                    recordCnt = 0;
                    
                }

                //저장경로 수정
                if (MDIMainFrm.m_properties[CurrentCh].saveRaw)
                {
                    // Every ".csv" in the path is removed before the suffix is added, so "run.csv"
                    // becomes "run_RAW.csv".
                    fileOutRaw = fileToSave.Replace(".csv", "") + "_RAW.csv";
                    FileInfo df1 = new FileInfo(fileOutRaw);
                    FileStream stream2 = df1.Open(FileMode.Create);
                    myStreamRaw = stream2;
                    if ((object)myStreamRaw != null)
                    {
                        streamWriterRaw = new StreamWriter(myStreamRaw);
                        dataHeaderRaw += "Time";
                        for (int i = 0; i < RpixelNum; i++)
                            dataHeaderRaw += ",".ToString() + DeviceInit.m_CurrentData[CurrentCh].WLTable[i].ToString("F6");

                        dataHeaderRaw += Environment.NewLine;

                        streamWriterRaw.Write(dataHeaderRaw);
                        streamWriterRaw.Close();
                    }
                }

            }
            else if (CurrSRFormat == MDIMainFrm.SRFormat.Database)
            {
                // DataCnt starts at 0, matching the DataCount element written below.
                DataCnt = 0;
                saveTime = DateTime.Now;
                // The file name is the 14-digit local time stamp plus ".spd", so two recordings
                // started within the same second get the same name.
                string tail = "\\" + saveTime.ToString("yyyyMMddHHmmss") + ".spd";

                // No separator is inserted after DataSourcePath, so it must end with one for the
                // model_serial folder to sit inside it.
                strRecordPath = string.Format("{0}{1}_{2}", MDIMainFrm.DataSourcePath, MDIMainFrm.m_properties[CurrentCh].strModel, MDIMainFrm.m_properties[CurrentCh].strSerial);
                DirectoryInfo di = new DirectoryInfo(strRecordPath);
                if (!di.Exists)
                    di.Create();

                // strRecordPath now names the .spd file, not the folder.
                strRecordPath += tail;
                StRecord = true;
                XmlDoc = new System.Xml.XmlDocument();
                System.Xml.XmlNode root = XmlDoc.CreateNode("element", "DataSource", "");
                // Each pixel's wavelength, irradiance coefficient, dark value and reference value
                // is stored as text, one entry per pixel.
                string[] WLArray = new string[RpixelNum];
                string[] IrCoeff = new string[RpixelNum];
                string[] dDarr = new string[RpixelNum];
                string[] dRefarr = new string[RpixelNum];

                for (int i = 0; i < RpixelNum; i++)
                {
                    WLArray[i] = Math.Round(DeviceInit.m_CurrentData[CurrentCh].WLTable[i], 7).ToString("F6");
                    IrCoeff[i] = DeviceInit.m_CurrentData[CurrentCh].IrradCal[i].ToString();
                    // Dark and reference arrays are offset by dummyPixel, so they need at least
                    // RpixelNum + dummyPixel entries.
                    dDarr[i] = darkArray[i + dummyPixel].ToString("F2");
                    dRefarr[i] = refArray[i + dummyPixel].ToString("F2");
                }

                // The format element is always set to "HEX" here, while the header values below
                // are written as decimal text.
                System.Xml.XmlNode chfElement1 = XmlDoc.CreateNode("element", "DataFormat", "");
                chfElement1.InnerText = "HEX";
                // dataHeader is reused in turn for each comma-joined list before it is stored in
                // its element.
                dataHeader = string.Join(",", WLArray);
                System.Xml.XmlNode chfElement2 = XmlDoc.CreateNode("element", "Wavelength", "");
                chfElement2.InnerText = dataHeader;
                dataHeader = string.Join(",", IrCoeff);
                System.Xml.XmlNode chfElement3 = XmlDoc.CreateNode("element", "IrradianceCoeff", "");
                chfElement3.InnerText = dataHeader;
                dataHeader = string.Join(",", dDarr);
                System.Xml.XmlNode chfElement4 = XmlDoc.CreateNode("element", "DarkData", "");
                chfElement4.InnerText = dataHeader;
                dataHeader = string.Join(",", dRefarr);
                System.Xml.XmlNode chfElement5 = XmlDoc.CreateNode("element", "RefData", "");
                chfElement5.InnerText = dataHeader;


                System.Xml.XmlNode chfElement6 = XmlDoc.CreateNode("element", "Time", "");
                chfElement6.InnerText = saveTime.ToString("yyyyMMdd'_'HH':'mm':'ss'.'fff");
                System.Xml.XmlNode chfElement7 = XmlDoc.CreateNode("element", "DataCount", "");
                // The count starts at "0"; this method adds no data records.
                chfElement7.InnerText = "0";
                System.Xml.XmlNode chfElement8 = XmlDoc.CreateNode("element", "PixelNum", "");
                chfElement8.InnerText = RpixelNum.ToString();
                

                root.AppendChild(chfElement1);
                root.AppendChild(chfElement2);
                root.AppendChild(chfElement3);
                root.AppendChild(chfElement4);
                root.AppendChild(chfElement5);
    
                root.AppendChild(chfElement6);
                root.AppendChild(chfElement7);
                root.AppendChild(chfElement8);

                // Child order fixes element order in the saved file: format, wavelength,
                // coefficients, dark, reference, time, count, pixel number.
                XmlDoc.AppendChild(root);
                XmlDoc.Save(strRecordPath);
            }

            // DataSize is the file length right after the headers are written, cast to int.
            FileInfo recordFile = new FileInfo(strRecordPath);
            DataSize = (int)recordFile.Length;

            return true;
        }

        #endregion
    }

    #endregion Processing Data Process
}
