/*
 * Turns the current spectrum of the selected channel into text and records measurements to disk,
 * either as a CSV file with a header row plus an optional _RAW.csv companion, or as an XML .spd
 * file under a model_serial folder. SpectraToTextData builds a one-shot text export from the plot
 * arrays and the channel's colour results. RecordStart picks the record format, creates the file,
 * writes its header and resets the counters. SaveRecordData must run only after it, since it
 * relies on CurrSRFormat, strRecordPath, strModifyRecordPath, XmlDoc, recordCnt and the tick
 * stamps RecordStartTime and ElapsedTime that RecordStart sets. SaveRecordData spaces its writes,
 * starts a new file when the period or size limit is reached, and appends one row or one set of
 * XML nodes per sample.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Net.Sockets;
using System.IO;
using System.Text;
using Newtonsoft.Json;

using AxCW3DGRAPHLib;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Thorlabs.TSI.TLCamera;
using Thorlabs.TSI.TLCameraInterfaces;

using DevExpress.Skins;
using Secs4Net;

using SmlHelper;

using DevExpress.XtraCharts;

namespace ValteVio
{
	public partial class DataProcessing
	{
        /// <summary>
        /// Builds the export as one string. An [Information] block comes first. Then comes either a
        /// per-pixel table (Pixel, Wavelength, Intensity and, in TR or absorbance view, a fourth
        /// column) or, in colour mode, an optional [Color Data] block followed by the interpolated
        /// spectrum. Channel settings come from MDIMainFrm.m_properties[CurrentCh].
        /// </summary>
        public string SpectraToTextData(int separatorMode)
        {
            string strData = "";
            string strSeparator = ",";
            // separatorMode 2 selects a tab; 1 and any other value keep the comma.
            if (separatorMode == 1) strSeparator = ",";
            else if (separatorMode == 2) strSeparator = "\t";

            // Both plot arrays, and TrArray or AbsArray when used, are read from index 0 to
            // RpixelNum - 1, so each needs at least RpixelNum entries.
            double[] YData = this.plotYArray;
            double[] XData = this.plotXArray;

            strData += "[Information]" + Environment.NewLine;
            // strModel and strSerial are StringBuilders, so the concatenation writes their current
            // text; model M and serial S give "M-S".
            strData += "Unit Serial No : " + MDIMainFrm.m_properties[CurrentCh].strModel + "-" + MDIMainFrm.m_properties[CurrentCh].strSerial + Environment.NewLine;
            strData += "Integration Time : " + MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms" + Environment.NewLine;
            // The measurement distance line appears only for the SP_SPEA application type.
            if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                strData += "Measurement Distance :" + this.pFormDataSROES.LensPosY + "mm" + Environment.NewLine;
            // The stamp is the time of the export, not of the acquisition; FFF drops trailing
            // zeros of the fraction, so 12.500 s prints as 12.5.
            strData += "Measurement Time : " + DateTime.Now.ToString("yyyy'/'MM'/'dd   HH':'mm':'ss.FFF") + Environment.NewLine;

            if (m_GraphMode != MDIMainFrm.GraphMode.ColorMode) //non-Color
            {
                strData += "[Data]" + Environment.NewLine;
                strData += "Pixel" + strSeparator + "Wavelength(nm)" + strSeparator + "Intensity(Counts)";
                // The TR check comes first, so when the graph or the split view is TR the
                // absorbance column is not written even if the other condition also holds.
                if (m_GraphMode == MDIMainFrm.GraphMode.TRMode || m_SplitViewMode == SplitViewMode.SplitTRMode) //TR
                    strData += strSeparator + "Transmision(%)";
                else if (m_GraphMode == MDIMainFrm.GraphMode.AbsMode || m_SplitViewMode == SplitViewMode.SplitAbsMode) //Abs
                    strData += strSeparator + "Absorbance(a.u)";
                strData += Environment.NewLine;

                // Pixel numbers start at 1; the wavelength is rounded to 7 decimals and then
                // printed with 6, and the intensity uses the default double format.
                for (int i = 0; i < this.RpixelNum; i++)
                {
                    strData += (i + 1).ToString() + strSeparator;
                    strData += Math.Round(XData[i], 7).ToString("F6") + strSeparator;
                    strData += YData[i].ToString();
                    if (m_GraphMode == MDIMainFrm.GraphMode.TRMode || m_SplitViewMode == SplitViewMode.SplitTRMode) //TR
                        strData += strSeparator + TrArray[i].ToString("F10");
                    else if (m_GraphMode == MDIMainFrm.GraphMode.AbsMode || m_SplitViewMode == SplitViewMode.SplitAbsMode) //Abs
                        strData += strSeparator + AbsArray[i].ToString("F10");
                    strData += Environment.NewLine;
                }
            }
            else //color
            {
                //[Color Data]
                if (m_GraphMode == MDIMainFrm.GraphMode.ColorMode && MDIMainFrm.m_properties[CurrentCh].saveColor)
                {
                    // The [Color Data] block is written only when the channel's saveColor is set;
                    // the [Data] section below is written either way.
                    MDIMainFrm.ColorResult colorResult = MDIMainFrm.m_properties[CurrentCh].pColorResult;
                    CIELAB labResult = MDIMainFrm.m_properties[CurrentCh].pCEILab;

                    strData += "[Color Data]" + Environment.NewLine;
                    strData += "Illuminant," + MDIMainFrm.m_properties[CurrentCh].pIlluminant + Environment.NewLine;

                    if (MDIMainFrm.m_properties[CurrentCh].pObserver == MDIMainFrm.OBSERVER.CIE1931)
                        strData += "Observer" + strSeparator + "CIE 1931(2 deg.)" + Environment.NewLine;
                    else if (MDIMainFrm.m_properties[CurrentCh].pObserver == MDIMainFrm.OBSERVER.CIE1964)
                        strData += "Observer" + strSeparator + "CIE 1964(10 deg.)" + Environment.NewLine;

                    strData += "Sensitivity" + strSeparator + colorResult.sensitivity + Environment.NewLine;
                    // Only element 0 of each peak array is exported, so PeakWL, SubPeakWL,
                    // CenterWL, CentroidWL and FWHM must each hold at least one value.
                    strData += "PeakWL" + strSeparator + colorResult.PeakWL[0].ToString("F1") + Environment.NewLine;
                    strData += "SubPeak" + strSeparator + colorResult.SubPeakWL[0].ToString("F1") + Environment.NewLine;
                    strData += "CenterWL" + strSeparator + colorResult.CenterWL[0].ToString("F1") + Environment.NewLine;
                    strData += "CentroidWL" + strSeparator + colorResult.CentroidWL[0].ToString("F1") + Environment.NewLine;
                    strData += "FWHM" + strSeparator + colorResult.FWHM[0].ToString("F1") + Environment.NewLine;
                    strData += "RGB" + strSeparator
                        + colorResult.resultRGB.R.ToString() + strSeparator
                        + colorResult.resultRGB.G.ToString() + strSeparator
                        + colorResult.resultRGB.B.ToString() + Environment.NewLine;

                    strData += "Stimulus XYZ" + strSeparator
                        + colorResult.ColorData.stimulusX.ToString("F1") + strSeparator
                        + colorResult.ColorData.stimulusY.ToString("F1") + strSeparator
                        + colorResult.ColorData.stimulusZ.ToString("F1") + Environment.NewLine;

                    strData += "CIExy" + strSeparator
                        + colorResult.ColorData.CIEX.ToString("F4") + strSeparator
                        + colorResult.ColorData.CIEY.ToString("F4") + Environment.NewLine;

                    strData += "CIEuv" + strSeparator
                        + colorResult.ColorData.CIEU.ToString("F4") + strSeparator
                        + colorResult.ColorData.CIEV.ToString("F4") + Environment.NewLine;

                    strData += "CIEu'v'" + strSeparator
                        + colorResult.ColorData.CIEUp.ToString("F4") + strSeparator
                        + colorResult.ColorData.CIEVp.ToString("F4") + Environment.NewLine;

                    // L*C*h* repeats Ls as its first value, since lightness is the same in both
                    // notations.
                    strData += "L*a*b*" + strSeparator
                        + labResult.Ls.ToString("F2") + strSeparator
                        + labResult.Las.ToString("F2") + strSeparator
                        + labResult.Lbs.ToString("F2") + Environment.NewLine;

                    strData += "L*C*h*" + strSeparator
                        + labResult.Ls.ToString("F2") + strSeparator
                        + labResult.Cs.ToString("F2") + strSeparator
                        + labResult.hs.ToString("F2") + Environment.NewLine;

                    strData += "HL*Ha*Hb*" + strSeparator
                        + labResult.HLs.ToString("F2") + strSeparator
                        + labResult.Has.ToString("F2") + strSeparator
                        + labResult.Hbs.ToString("F2") + Environment.NewLine;

                    strData += "ΔL*Δa*Δb*" + strSeparator
                        + labResult.DL.ToString("F2") + strSeparator
                        + labResult.Da.ToString("F2") + strSeparator
                        + labResult.Db.ToString("F2") + Environment.NewLine;

                    strData += "ΔE*ab" + strSeparator + labResult.dE76.ToString("F2") + Environment.NewLine;
                    strData += "ΔE*94G" + strSeparator + labResult.dE94G.ToString("F2") + Environment.NewLine;
                    strData += "ΔE*94T" + strSeparator + labResult.dE94T.ToString("F2") + Environment.NewLine;
                    strData += "ΔE*00" + strSeparator + labResult.dE2000.ToString("F2") + Environment.NewLine;

                    strData += "WD" + strSeparator + colorResult.ColorData.WD.ToString("F2") + strSeparator;
                    strData += "WPU" + strSeparator + colorResult.ColorData.WPU.ToString("F3") + Environment.NewLine;
                    strData += "Irradiance" + strSeparator
                        + colorResult.ColorData.Irradiance.ToString("F1") + Environment.NewLine;
                    strData += "Radiant Intensity" + strSeparator
                        + colorResult.ColorData.RadiantIntensity.ToString("F1") + Environment.NewLine;
                    strData += "Total Radiant Flux" + strSeparator
                        + colorResult.ColorData.TotalRadiantFlux.ToString("F1") + Environment.NewLine;
                    strData += "Illuminance" + strSeparator
                        + colorResult.ColorData.Illuminance.ToString("F1") + Environment.NewLine;
                    strData += "Luminous Intensity" + strSeparator
                        + colorResult.ColorData.LuminousIntensity.ToString("F1") + Environment.NewLine;
                    strData += "Total Luminous Flux" + strSeparator
                        + colorResult.ColorData.TotalLuminousFlux.ToString("F1") + Environment.NewLine;
                    strData += "CCT" + strSeparator + colorResult.ColorData.CCT.ToString("F0") + Environment.NewLine;
                    strData += "Ra" + strSeparator + colorResult.ColorData.Ra.ToString("F0") + Environment.NewLine;
                    // Ri must hold at least 15 values; they are written as RI_1 to RI_15, rounded
                    // to whole numbers.
                    for (int i = 0; i < 15; i++)
                        strData += "RI_" + (i + 1).ToString() + strSeparator
                            + colorResult.ColorData.Ri[i].ToString("F0") + Environment.NewLine;
                }

                strData += "[Data]" + Environment.NewLine;
                strData += "Wavelength" + strSeparator + "Intensity" + strSeparator + Environment.NewLine;

                // Illumination exports the interpolated intensities g_IntpData; any other target
                // exports NorArrayData. Both cover the first spColorCtl.len interpolated
                // wavelengths.
                if (MDIMainFrm.m_properties[CurrentCh].pColorMethod == MDIMainFrm.ColorMeasurementTarget.Illumination)
                {
                    for (int i = 0; i < this.spColorCtl.len; i++)
                        strData += this.spColorCtl.g_IntpWL[i].ToString("F6") + strSeparator + this.spColorCtl.g_IntpData[i].ToString() + Environment.NewLine;
                }
                else
                {
                    for (int i = 0; i < this.spColorCtl.len; i++)
                        strData += this.spColorCtl.g_IntpWL[i].ToString("F6") + strSeparator + this.spColorCtl.NorArrayData[i].ToString() + Environment.NewLine;
                }
            }
            return strData;
        }


        /// <summary>
        /// Opens a new recording. FormatMode 0 takes the channel's pSRFormat, 1 takes SeqSRFormat,
        /// and any other value keeps the previous CurrSRFormat. Returns false when the save dialog
        /// is cancelled or the chosen file cannot be created. Otherwise it returns true, with
        /// StRecord set, strRecordPath naming the file and DataSize holding its length. Exceptions
        /// from the later file operations are not caught here.
        /// </summary>
        public bool RecordStart(string filePath, int FormatMode)
        {
            Stream s = null;
            Stream s2 = null;
            FileStream fp = null;

            SaveFileDialog TextSaveFileDialog = new SaveFileDialog();
            StreamWriter writer;

            string strPath = "";
            string strRaw = "";
            string contents = "";
            string rawContents = "";

            if (FormatMode == 0) //Single Format
            {
                this.CurrSRFormat = MDIMainFrm.m_properties[CurrentCh].pSRFormat;
            }
            else if (FormatMode == 1) //Sequence Format
            {
                this.CurrSRFormat = SeqSRFormat;
            }

            // Both stamps start at now in ticks (100 ns each). RecordStartTime measures the period
            // before a new file, and ElapsedTime the spacing between written samples.
            this.RecordStartTime = this.ElapsedTime = DateTime.Now.Ticks;
            if (CurrSRFormat == MDIMainFrm.SRFormat.Excel)
            {
                // A null filePath asks the user for a file; the Database format never uses
                // filePath.
                if (filePath == null)
                {
                    TextSaveFileDialog.Title = "Save Spectra Data";
                    TextSaveFileDialog.Filter = "Excel Files(*.csv)|*.csv|All files(*.*)|*.*";

                    if (TextSaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // Creating and at once disposing an exclusive stream checks that the
                            // file can be written. An IOException, such as when another program
                            // holds the file open, shows the usingFile message and aborts the
                            // recording.
                            fp = new FileStream(TextSaveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
                            fp.Dispose();
                            strPath = TextSaveFileDialog.FileName;
                        }
                        catch (System.IO.IOException)
                        {
                            MessageBox.Show(ValteVio.Properties.Resources.usingFile, "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    strPath = filePath;
                }
                FileInfo file = new FileInfo(strPath);
                // FileMode.Create empties an existing file of that name.
                FileStream stream = file.Open(FileMode.Create);
                s = stream;
                if (stream != null)
                {
                    this.StRecord = true;
                    this.strRecordPath = strPath;
                    string[] str = { ".csv" };
                    // Splitting on ".csv" keeps the path before its first occurrence: "run.csv"
                    // gives "run", which SaveRecordData uses to name rollover files.
                    string[] splitStr = strRecordPath.Split(str, StringSplitOptions.RemoveEmptyEntries);
                    this.strModifyRecordPath = splitStr[0];

                    writer = new StreamWriter(s);
                    // The header order is Time, X and Y position (SPEA only), parameter names,
                    // colour names, then one wavelength per pixel or per interpolated point.
                    // SaveRecordData writes its rows in this same order and repeats this header at
                    // rollover, so the three places must change together.
                    contents += "Time";
                    if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                    {
                        contents += ",Xposition,Yposition";
                    }

                    if (MDIMainFrm.m_properties[CurrentCh].saveParam)
                    {
                        // Each parameter column is named by the first subitem of its row in the
                        // device's WLData or EquationData list, which must hold at least TrendCnt
                        // and EquationCnt rows.
                        for (int i = 0; i < this.pAnalParam.TrendCnt; i++)
                            contents += "," + MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[i].SubItems[0].Text;
                        for (int i = 0; i < this.pAnalParam.EquationCnt; i++)
                            contents += "," + MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[i].SubItems[0].Text;
                    }

                    if (m_GraphMode == MDIMainFrm.GraphMode.ColorMode && MDIMainFrm.m_properties[CurrentCh].saveColor)
                    {
                        contents += ",IntTime,Sensitivity,PeakWL,SubPeak,CenterWL,CentroidWL,FWHM,StimulusX,StimulusY,StimulusZ,CIEX,CIEY,CIEU,CIEV,CIEU',CIEV',WD,WPU,Irradiance,Radiant Intensity,Total Radiant Intensity,Illuminance,Luminous Intensity,Total Luminous Flux,CCT,Ra";
                        for (int i = 0; i < 15; i++)
                            contents += ",RI_" + (i + 1).ToString();
                    }

                    if (m_GraphMode != MDIMainFrm.GraphMode.ColorMode)
                    {
                        for (int i = 0; i < this.RpixelNum; i++)
                            contents += "," + DeviceInit.m_CurrentData[CurrentCh].WLTable[i].ToString("F6");
                    }
                    else
                    {
                        for (int i = 0; i < this.spColorCtl.len; i++)
                            contents += "," + this.spColorCtl.g_IntpWL[i].ToString("F6");
                    }
                    contents += Environment.NewLine;

                    writer.Write(contents);
                    writer.Close();
                    // recordCnt 0 lets the first SaveRecordData call pass its spacing check at
                    // once.
                    this.recordCnt = 0;
                }

                if (MDIMainFrm.m_properties[CurrentCh].saveRaw)
                {
                    // Replace removes every ".csv" in the path, so "run.csv" gives "run_RAW.csv".
                    strRaw = strPath.Replace(".csv", "") + "_RAW.csv";
                    FileInfo rfile = new FileInfo(strRaw);
                    FileStream rstream = rfile.Open(FileMode.Create);
                    s2 = rstream;
                    if (rstream != null)
                    {
                        writer = new StreamWriter(s2);

                        // The raw header always lists the calibration wavelengths of every pixel,
                        // whatever the graph mode.
                        rawContents += "Time";
                        for (int i = 0; i < this.RpixelNum; i++)
                            rawContents += "," + DeviceInit.m_CurrentData[CurrentCh].WLTable[i].ToString("F6");
                        rawContents += Environment.NewLine;

                        writer.Write(rawContents);

                        writer.Close();
                    }
                }
            }
            else if (CurrSRFormat == MDIMainFrm.SRFormat.Database)
            {
                // Database files go to DataSourcePath + model_serial + \yyyyMMddHHmmss.spd, joined
                // with no separator, so DataSourcePath must end with one. With model M and serial
                // S this gives <DataSourcePath>M_S\yyyyMMddHHmmss.spd.
                DataCnt = 0;
                saveTime = DateTime.Now;
                string strFileName = "\\" + saveTime.ToString("yyyyMMddHHmmss") + ".spd";
                strRecordPath = string.Format("{0}{1}_{2}",
                    MDIMainFrm.DataSourcePath,
                    MDIMainFrm.m_properties[CurrentCh].strModel,
                    MDIMainFrm.m_properties[CurrentCh].strSerial);

                // The device folder is created on first use.
                DirectoryInfo di = new DirectoryInfo(strRecordPath);
                if (!di.Exists)
                {
                    di.Create();
                }

                strRecordPath += strFileName;

                this.StRecord = true;
                // The root DataSource element first holds the header nodes DataFormat, Wavelength,
                // IrradianceCoeff, DarkData, RefData, Time, DataCount and PixelNum, in that order;
                // SaveRecordData appends the sample nodes after them.
                XmlDoc = new XmlDocument();
                XmlNode elm = XmlDoc.CreateNode(XmlNodeType.Element, "DataSource", "");

                string[] wlstr = new string[RpixelNum];
                string[] wlcstr = new string[RpixelNum];
                string[] drkstr = new string[RpixelNum];
                string[] refstr = new string[RpixelNum];
                // Pixel i of the dark and reference arrays sits at i + dummyPixel, so those arrays
                // need RpixelNum + dummyPixel entries. Wavelengths are rounded to 7 decimals and
                // printed with 6; dark and reference values are printed with 2.
                for (int i = 0; i < RpixelNum; i++)
                {
                    wlstr[i] = Math.Round(DeviceInit.m_CurrentData[CurrentCh].WLTable[i], 7).ToString("F6");
                    wlcstr[i] = DeviceInit.m_CurrentData[CurrentCh].IrradCal[i].ToString();
                    drkstr[i] = darkArray[i + dummyPixel].ToString("F2");
                    refstr[i] = refArray[i + dummyPixel].ToString("F2");
                }
                XmlNode elmf = XmlDoc.CreateNode(XmlNodeType.Element, "DataFormat", "");
                // "HEX" matches the Data nodes, which SaveRecordData fills with hex-encoded 16-bit
                // values.
                elmf.InnerText = "HEX";

                contents = String.Join(",", wlstr);
                XmlNode elmwl = XmlDoc.CreateNode(XmlNodeType.Element, "Wavelength", "");
                elmwl.InnerText = contents;

                contents = String.Join(",", wlcstr);
                XmlNode elmwc = XmlDoc.CreateNode(XmlNodeType.Element, "IrradianceCoeff", "");
                elmwc.InnerText = contents;

                contents = String.Join(",", drkstr);
                XmlNode elmd = XmlDoc.CreateNode(XmlNodeType.Element, "DarkData", "");
                elmd.InnerText = contents;

                contents = String.Join(",", refstr);
                XmlNode elmr = XmlDoc.CreateNode(XmlNodeType.Element, "RefData", "");
                elmr.InnerText = contents;

                XmlNode elmt = XmlDoc.CreateNode(XmlNodeType.Element, "Time", "");
                elmt.InnerText = saveTime.ToString("yyyyMMdd'_'HH':'mm':'ss'.'fff");

                XmlNode elmc = XmlDoc.CreateNode(XmlNodeType.Element, "DataCount", "");
                // DataCount starts at 0, and SaveRecordData replaces the node with DataCnt after
                // each sample.
                elmc.InnerText = "0";

                XmlNode elmp = XmlDoc.CreateNode(XmlNodeType.Element, "PixelNum", "");
                elmp.InnerText = RpixelNum.ToString();

                elm.AppendChild(elmf);
                elm.AppendChild(elmwl);
                elm.AppendChild(elmwc);
                elm.AppendChild(elmd);
                elm.AppendChild(elmr);
                elm.AppendChild(elmt);
                elm.AppendChild(elmc);
                elm.AppendChild(elmp);

                XmlDoc.AppendChild(elm);
                // Saving now puts the header on disk, so the FileInfo below finds the file.
                XmlDoc.Save(strRecordPath);
            }

            // DataSize starts at the header's byte length; the DataSize record mode adds a
            // per-sample estimate to it.
            FileInfo info = new FileInfo(strRecordPath);
            DataSize = (int)info.Length;

            return true;
        }

        /// <summary>
        /// Records one sample of the current channel. A sample is written only when ElapseProperty
        /// ticks have passed since the last written one, or when nothing has been recorded yet. In
        /// the Excel format every call that passes writes a row, whatever RecordData is. In the
        /// Database format Default adds a Data node, while DarkData and RefData add reset nodes
        /// holding the current dark or reference spectrum.
        /// </summary>
        public void SaveRecordData(bool SequenceRec, eRecordData RecordData)
        {
            StreamWriter writer;
            StreamWriter rwriter;
            string contents = "";
            string rcontents = "";
            bool bFileCheck = false;

            // One stamp serves the rollover name, the row time and the new ElapsedTime.
            this.saveTime = DateTime.Now;

            // Ticks are 100 ns, so an ElapseProperty of 10,000,000 spaces samples at least one
            // second apart.
            if (this.saveTime.Ticks - this.ElapsedTime >= ElapseProperty || recordCnt == 0)
            {
                if (MDIMainFrm.m_properties[CurrentCh].pRecordMode == MDIMainFrm.CRecordMode.Period) {
                    // Period mode starts a new file once the ticks since RecordStartTime reach
                    // RdStartTimeProperty; a value of 0 never rolls over.
                    double time = (this.saveTime.Ticks - RecordStartTime);
                    if (time >= RdStartTimeProperty && RdStartTimeProperty != 0) {
                        bFileCheck = true;
                    }
                }
                else if (MDIMainFrm.m_properties[CurrentCh].pRecordMode == MDIMainFrm.CRecordMode.DataSize) {
                    // DataSize mode estimates each sample as 4 bytes per pixel plus 55, so 1024
                    // pixels add 4151. Once the total reaches RdFileSize it restarts at 0 and a
                    // new file begins.
                    DataSize += ((this.RpixelNum * 4) + 55);
                    if (DataSize >= RdFileSize) {
                        DataSize = 0;
                        bFileCheck = true;
                    }
                }
                else if (MDIMainFrm.m_properties[CurrentCh].pRecordMode == MDIMainFrm.CRecordMode.Unlimited) {
                    bFileCheck = false;
                }

                // Only Default samples start a new file; dark and reference resets go into the
                // current one.
                if (bFileCheck && RecordData == eRecordData.Default)
                {
                    this.RecordStartTime = saveTime.Ticks;
                    if (CurrSRFormat == MDIMainFrm.SRFormat.Excel)
                    {
                        // The new CSV is named from the base path kept by RecordStart plus the
                        // stamp, as run_yyyyMMdd_HHmmss.csv, and File.AppendText creates it.
                        this.strRecordPath = this.strModifyRecordPath + "_" + this.saveTime.ToString("yyyyMMdd'_'HHmmss") + ".csv";
                        writer = File.AppendText(strRecordPath);
                        contents += "Time";

                        if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                        {
                            contents += ",Xposition,Yposition";
                        }

                        if (MDIMainFrm.m_properties[CurrentCh].saveParam)
                        {
                            for (int i = 0; i < this.pAnalParam.TrendCnt; i++)
                                contents += "," + MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[i].SubItems[0].Text;
                            for (int i = 0; i < this.pAnalParam.EquationCnt; i++)
                                contents += "," + MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[i].SubItems[0].Text;
                        }

                        if (m_GraphMode == MDIMainFrm.GraphMode.ColorMode && MDIMainFrm.m_properties[CurrentCh].saveColor)
                        {
                            contents += ",IntTime,Sensitivity,PeakWL,SubPeak,CenterWL,CentroidWL,FWHM,StimulusX,StimulusY,StimulusZ,CIEX,CIEY,CIEU,CIEV,CIEU',CIEV',WD,WPU,Irradiance,Radiant Intensity,Total Radiant Intensity,Illuminance,Luminous Intensity,Total Luminous Flux,CCT,Ra";
                            for (int i = 0; i < 15; i++)
                                contents += ",RI_" + (i + 1).ToString();
                        }

                        // This header takes the column wavelengths from plotXArray, where
                        // RecordStart took them from WLTable.
                        if (m_GraphMode != MDIMainFrm.GraphMode.ColorMode)
                        {
                            for (int i = 0; i < this.RpixelNum; i++)
                                contents += "," + this.plotXArray[i].ToString("F6");
                        }
                        else
                        {
                            for (int i = 0; i < this.spColorCtl.len; i++)
                                contents += "," + this.spColorCtl.g_IntpWL[i].ToString("F6");
                        }
                        contents += Environment.NewLine;

                        writer.Write(contents);
                        writer.Close();

                        if (MDIMainFrm.m_properties[CurrentCh].saveRaw)
                        {
                            string rawFileName = strRecordPath.Replace(".csv", "") + "_RAW.csv";
                            rwriter = File.AppendText(rawFileName);
                            rcontents += "Time";
                            for (int i = 0; i < this.RpixelNum; i++)
                                rcontents += "," + DeviceInit.m_CurrentData[CurrentCh].WLTable[i].ToString("F6");
                            rcontents += Environment.NewLine;

                            rwriter.Write(rcontents);

                            rwriter.Close();
                        }
                    }
                    else if (CurrSRFormat == MDIMainFrm.SRFormat.Database)
                    {
                        DataCnt = 0;
                        // The finished document is saved to its old path before strRecordPath
                        // moves to the new file, so the samples held in memory are written out.
                        this.XmlDoc.Save(strRecordPath);

                        string strFileName = "\\" + saveTime.ToString("yyyyMMddHHmmss") + ".spd";
                        strRecordPath = string.Format("{0}{1}_{2}",
                            MDIMainFrm.DataSourcePath,
                            MDIMainFrm.m_properties[CurrentCh].strModel,
                            MDIMainFrm.m_properties[CurrentCh].strSerial);

                        DirectoryInfo di = new DirectoryInfo(strRecordPath);
                        if (!di.Exists)
                        {
                            di.Create();
                        }

                        strRecordPath += strFileName;
                        XmlDoc = new XmlDocument();
                        XmlNode elm = XmlDoc.CreateNode(XmlNodeType.Element, "DataSource", "");

                        string[] wlstr = new string[RpixelNum];
                        string[] wlcstr = new string[RpixelNum];
                        string[] drkstr = new string[RpixelNum];
                        string[] refstr = new string[RpixelNum];
                        for (int i = 0; i < RpixelNum; i++)
                        {
                            // Here wavelengths are printed with two decimals, without the
                            // 7-decimal rounding RecordStart applies.
                            wlstr[i] = DeviceInit.m_CurrentData[CurrentCh].WLTable[i].ToString("F2");
                            wlcstr[i] = DeviceInit.m_CurrentData[CurrentCh].IrradCal[i].ToString();
                            drkstr[i] = darkArray[i + dummyPixel].ToString("F2");
                            refstr[i] = refArray[i + dummyPixel].ToString("F2");
                        }
                        XmlNode elmf = XmlDoc.CreateNode(XmlNodeType.Element, "DataFormat", "");
                        elmf.InnerText = "HEX";

                        contents = String.Join(",", wlstr);
                        XmlNode elmwl = XmlDoc.CreateNode(XmlNodeType.Element, "Wavelength", "");
                        elmwl.InnerText = contents;

                        contents = String.Join(",", wlcstr);
                        XmlNode elmwc = XmlDoc.CreateNode(XmlNodeType.Element, "IrradianceCoeff", "");
                        elmwc.InnerText = contents;

                        contents = String.Join(",", drkstr);
                        XmlNode elmd = XmlDoc.CreateNode(XmlNodeType.Element, "DarkData", "");
                        elmd.InnerText = contents;

                        contents = String.Join(",", refstr);
                        XmlNode elmr = XmlDoc.CreateNode(XmlNodeType.Element, "RefData", "");
                        elmr.InnerText = contents;

                        XmlNode elmtime = XmlDoc.CreateNode(XmlNodeType.Element, "Time", "");
                        elmtime.InnerText = saveTime.ToString("yyyyMMdd'_'HH':'mm':'ss'.'fff");

                        XmlNode elmc = XmlDoc.CreateNode(XmlNodeType.Element, "DataCount", "");
                        elmc.InnerText = "0";

                        XmlNode elmp = XmlDoc.CreateNode(XmlNodeType.Element, "PixelNum", "");
                        elmp.InnerText = RpixelNum.ToString();

                        elm.AppendChild(elmf);
                        elm.AppendChild(elmwl);
                        elm.AppendChild(elmwc);
                        elm.AppendChild(elmd);
                        elm.AppendChild(elmr);
                        elm.AppendChild(elmtime);
                        elm.AppendChild(elmc);
                        elm.AppendChild(elmp);

                        XmlDoc.AppendChild(elm);
                        XmlDoc.Save(strRecordPath);
                    }
                    bFileCheck = false;

                    // After a rollover DataSize restarts from the new file's header length.
                    FileInfo info = new FileInfo(strRecordPath);
                    DataSize = (int)info.Length;
                }

                if (CurrSRFormat == MDIMainFrm.SRFormat.Excel)
                {
                    // Each row is appended by opening and closing the file again, so the file is
                    // not held open between samples.
                    writer = File.AppendText(strRecordPath);

                    if (File.Exists(strRecordPath) == true)
                    {
                        // ElapsedTime moves only when a row is written, which restarts the spacing
                        // check; recordCnt counts written rows.
                        ElapsedTime = saveTime.Ticks;
                        recordCnt++;

                        contents = saveTime.ToString("yyyyMMdd'_'HH':'mm':'ss'.'fff");
                        if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                        {
                            contents += "," + this.pFormDataSROES.LensPosX.Text;
                            contents += "," + this.pFormDataSROES.LensPosY.Text;
                        }

                        if (MDIMainFrm.m_properties[CurrentCh].saveParam)
                        {
                            // ParamData holds the trend values followed by the equation values,
                            // matching the names written in the header.
                            for (int i = 0; i < this.pAnalParam.TrendCnt + this.pAnalParam.EquationCnt; i++)
                                contents += "," + ParamData[i].ToString();
                        }

                        if (m_GraphMode == MDIMainFrm.GraphMode.ColorMode && MDIMainFrm.m_properties[CurrentCh].saveColor)
                        {
                            MDIMainFrm.ColorResult tempData = new MDIMainFrm.ColorResult();
                            tempData = MDIMainFrm.m_properties[CurrentCh].pColorResult;
                            // The colour values follow the header's column order: integration
                            // time, sensitivity, the five peak values, XYZ, the three chromaticity
                            // pairs, WD, WPU, the six radiometric and photometric values, CCT, Ra
                            // and RI_1 to RI_15.
                            contents += "," + MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString();
                            contents += "," + tempData.sensitivity.ToString();
                            contents += "," + tempData.PeakWL[0].ToString("F1");
                            contents += "," + tempData.SubPeakWL[0].ToString("F1");
                            contents += "," + tempData.CenterWL[0].ToString("F1");
                            contents += "," + tempData.CentroidWL[0].ToString("F1");
                            contents += "," + tempData.FWHM[0].ToString("F1");
                            contents += "," + tempData.ColorData.stimulusX.ToString("F1");
                            contents += "," + tempData.ColorData.stimulusY.ToString("F1");
                            contents += "," + tempData.ColorData.stimulusZ.ToString("F1");
                            contents += "," + tempData.ColorData.CIEX.ToString("F5");
                            contents += "," + tempData.ColorData.CIEY.ToString("F5");
                            contents += "," + tempData.ColorData.CIEU.ToString("F5");
                            contents += "," + tempData.ColorData.CIEV.ToString("F5");
                            contents += "," + tempData.ColorData.CIEUp.ToString("F5");
                            contents += "," + tempData.ColorData.CIEVp.ToString("F5");
                            contents += "," + tempData.ColorData.WD.ToString("F2");
                            contents += "," + tempData.ColorData.WPU.ToString("F3");
                            contents += "," + tempData.ColorData.Irradiance.ToString("F1");
                            contents += "," + tempData.ColorData.RadiantIntensity.ToString("F1");
                            contents += "," + tempData.ColorData.TotalRadiantFlux.ToString("F1");
                            contents += "," + tempData.ColorData.Illuminance.ToString("F1");
                            contents += "," + tempData.ColorData.LuminousIntensity.ToString("F1");
                            contents += "," + tempData.ColorData.TotalLuminousFlux.ToString("F1");
                            contents += "," + tempData.ColorData.CCT.ToString("F0");
                            contents += "," + tempData.ColorData.Ra.ToString("F0");

                            for (int i = 0; i < 15; i++)
                                contents += "," + tempData.ColorData.Ri[i].ToString("F0");
                        }
                        // One value per header column: plotYArray per pixel, or g_IntpData per
                        // interpolated point in colour mode.
                        if (m_GraphMode != MDIMainFrm.GraphMode.ColorMode)
                        {
                            for (int i = 0; i < this.RpixelNum; i++)
                                contents += "," + this.plotYArray[i].ToString();
                        }
                        else
                        {
                            for (int i = 0; i < this.spColorCtl.len; i++)
                                contents += "," + this.spColorCtl.g_IntpData[i].ToString();
                        }
                        contents += Environment.NewLine;

                        writer.Write(contents);
                        writer.Close();

                    }
                    // The raw row holds RawdataArray for each pixel, under the raw header's
                    // calibration wavelengths.
                    if (MDIMainFrm.m_properties[CurrentCh].saveRaw)
                    {
                        string rawFileName = strRecordPath.Replace(".csv", "") + "_RAW.csv";
                        rwriter = File.AppendText(rawFileName);
                        if (File.Exists(rawFileName) == true)
                        {
                            rcontents = saveTime.ToString("yyyyMMdd'_'HH':'mm':'ss'.'fff");
                            for (int i = 0; i < this.RpixelNum; i++)
                                rcontents += "," + this.RawdataArray[i].ToString();

                            rcontents += Environment.NewLine;

                            rwriter.Write(rcontents);
                            rwriter.Close();
                        }
                    }
                }
                else if (CurrSRFormat == MDIMainFrm.SRFormat.Database)
                {
                    // The XML branch always moves ElapsedTime, also for dark and reference resets.
                    ElapsedTime = saveTime.Ticks;

                    // DataCnt and recordCnt count only Default samples, so the DataCount node
                    // counts Data nodes, not reset entries.
                    if (RecordData == eRecordData.Default)
                    {
                        DataCnt++;
                        recordCnt++;
                    }
                    XmlNode root = XmlDoc.DocumentElement;
                    XmlNode elmt = null;
                    if (RecordData == eRecordData.Default) elmt = XmlDoc.CreateNode(XmlNodeType.Element, "DataTime", "");
                    else if (RecordData == eRecordData.DarkData) elmt = XmlDoc.CreateNode(XmlNodeType.Element, "ResetDarkTime", "");
                    else if (RecordData == eRecordData.RefData) elmt = XmlDoc.CreateNode(XmlNodeType.Element, "ResetRefTime", "");
                    elmt.InnerText = saveTime.ToString("yyyyMMdd'_'HH':'mm':'ss'.'fff");

                    string[] drkstr = new string[RpixelNum];
                    // DataRangeFit is the whole-number shift taken from a negative minimum; a
                    // minimum of -7.9 gives 7, and a minimum of 0 or more gives 0. It is computed
                    // for every entry and stored in its DataFit node, so the shift can be taken
                    // off again.
                    int DataRangeFit = (this.RawdataArray.Min() < 0) ? (int)Math.Abs(this.RawdataArray.Min()) : 0;
                    XmlNode elmf2 = XmlDoc.CreateNode(XmlNodeType.Element, "DataFit", "");
                    elmf2.InnerText = DataRangeFit.ToString();

                    if (RecordData == eRecordData.Default)
                    {
                        // The offset is an integer and the minimum is truncated toward zero, so a
                        // minimum such as -12.4 still ends at -0.4. Convert.ToUInt16 rounds that
                        // to zero, and shifted values outside the unsigned 16-bit range are clamped
                        // to that range before conversion.
                        double[] dataFit = Array.ConvertAll<double, double>(this.RawdataArray, arr => Math.Min(Math.Max(arr + DataRangeFit, 0), ushort.MaxValue));
                        ushort[] dataUshort = Array.ConvertAll<double, ushort>(dataFit, Convert.ToUInt16);
                        // Each ushort becomes two bytes in the platform's byte order; on a
                        // little-endian machine 300 (0x012C) becomes 2C 01.
                        byte[] bytes = dataUshort.SelectMany(BitConverter.GetBytes).ToArray();

                        // Each byte is written as two uppercase hex digits with no separator, so
                        // every pixel takes four characters and 300 appears as "2C01".
                        contents = string.Concat(Array.ConvertAll(bytes, byt => byt.ToString("X2")));
                    }
                    else
                    {
                        // Reset entries hold the current dark or reference spectrum as two-decimal
                        // values, comma-joined and read from i + dummyPixel as in the header.
                        for (int i = 0; i < RpixelNum; i++)
                        {
                            if (RecordData == eRecordData.DarkData) drkstr[i] = darkArray[i + dummyPixel].ToString("F2");
                            else if (RecordData == eRecordData.RefData) drkstr[i] = refArray[i + dummyPixel].ToString("F2");
                        }
                        contents = String.Join(",", drkstr);
                    }
                    XmlNode elmd = null;
                    if (RecordData == eRecordData.Default) elmd = XmlDoc.CreateNode(XmlNodeType.Element, "Data", "");
                    else if (RecordData == eRecordData.DarkData) elmd = XmlDoc.CreateNode(XmlNodeType.Element, "ResetDarkData", "");
                    else if (RecordData == eRecordData.RefData) elmd = XmlDoc.CreateNode(XmlNodeType.Element, "ResetRefData", "");
                    elmd.InnerText = contents;

                    // Each entry appends its time, DataFit and data nodes, in that order, after
                    // the existing children.
                    root.AppendChild(elmt);
                    root.AppendChild(elmf2);
                    root.AppendChild(elmd);
                    XmlDoc.AppendChild(root);

                    // The DataCount node is swapped for a new one holding DataCnt, so the
                    // in-memory document keeps its count current for the next save.
                    XmlNode oldC = root.SelectSingleNode("DataCount");
                    XmlNode newC = XmlDoc.CreateNode(XmlNodeType.Element, "DataCount", "");
                    newC.InnerText = DataCnt.ToString();
                    root.ReplaceChild(newC, oldC);
                }
            }
        }
	}
}
