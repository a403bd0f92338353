/*
 * Records spectrometer results to disk and runs the acquisition loop for the current channel.
 * SaveRecordData throttles calls by a tick interval and starts a new file when the record mode's
 * period or size limit is reached. It appends rows either to a CSV file, with an optional _RAW
 * companion, or to an XML .spd document held in XmlDoc. The export methods write spatial
 * distribution maps and time trends as comma- or tab-separated text. ThreadStart resets counters
 * and launches a BackgroundWorker whose loop runs ThreadDataProcessing until ThreadStop clears
 * stTh; ThreadCloseStep then waits for it on a separate thread. ThreadData, stTh, WorkState and
 * ReadSuspend are shared by the start, loop and stop paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AxCW3DGraphLib;
using Thorlabs.TSI.ImageData;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Xml;
using NationalInstruments.UI;
using ValteVio.WaitForm;
using NationalInstruments.UI.WindowsForms;
using System.Data;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using System.Threading.Tasks;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors;
using Secs4Net;
using System.Xml.Linq;

namespace ValteVio
{
    #region Data Processing
    public partial class DataProcessing
    {
        /// <summary>
        /// Called once per acquired spectrum. It writes nothing until ElapseProperty ticks have
        /// passed since the last written row, except on the first record. RecordData chooses a
        /// normal sample or a dark or reference reset, and only a normal sample can trigger a
        /// rollover. In CSV format the row written is the same whatever RecordData is; only the
        /// database format stores dark and reference data separately.
        /// </summary>
        public void SaveRecordData(bool SequenceRec, eRecordData RecordData = eRecordData.Default)
        {
            StreamWriter sw;
            StreamWriter sw2;
            string WriteText = "";
            string WriteRawData = "";

            saveTime = DateTime.Now;
            double RecordElpasedTime;
            bool StopCondition = false;
            // DateTime ticks are 100 ns units, so ElapseProperty is in ticks: a value of
            // 10,000,000 lets one row through per second. A recordCnt of 0 forces the first row
            // through regardless of timing.
            if (((saveTime.Ticks - ElapsedTime) >= ElapseProperty) || recordCnt == 0)
            {
                if (MDIMainFrm.m_properties[CurrentCh].pRecordMode == MDIMainFrm.CRecordMode.Period)
                {
                    // Ticks since the current file was started. A RdStartTimeProperty of zero
                    // turns period rollover off.
                    RecordElpasedTime = (saveTime.Ticks - RecordStartTime);

                    if ((RecordElpasedTime) >= RdStartTimeProperty && RdStartTimeProperty != 0)
                        StopCondition = true;
                }
                else if (MDIMainFrm.m_properties[CurrentCh].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                {
                    // Estimates the file growth per row as 4 bytes per pixel plus 55; with 2048
                    // pixels each call adds 8247. After a rollover, DataSize is replaced by the
                    // new file's real length.
                    DataSize += (RpixelNum * 4) + 55;

                    if (DataSize >= RdFileSize)
                    {
                        DataSize = 0;
                        StopCondition = true;
                    }
                }
                else if (MDIMainFrm.m_properties[CurrentCh].pRecordMode == MDIMainFrm.CRecordMode.Unlimited)
                {
                    // Unlimited mode never starts a new file on its own.
                    StopCondition = false;
                }

                if (StopCondition && RecordData == eRecordData.Default)
                {
                    // Restarting the period clock here makes the next period count from the new
                    // file.
                    RecordStartTime = saveTime.Ticks;
                    if (CurrSRFormat == MDIMainFrm.SRFormat.Excel)
                    {
                        // The timestamp has one-second resolution, and AppendText appends to an
                        // existing file. Two rollovers within the same second therefore write into
                        // one file.
                        strRecordPath = strModifyRecordPath + "_" + saveTime.ToString("yyyyMMdd'_'HHmmss") + ".csv";
                        
                        sw = File.AppendText(strRecordPath);
                     

                        // The header columns must stay in the same order as the row builder
                        // further down: time, optional lens X/Y, parameter names, color metrics,
                        // then the spectral axis.
                        WriteText += "Time";
                        if(MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                        {
                            WriteText += ",Xposition,Yposition";
                        }
                        if (MDIMainFrm.m_properties[CurrentCh].saveParam)
                        {
                            // Names come from the first subitem of each WLData and EquationData
                            // row. The counts match the TrendCnt + EquationCnt values written per
                            // row.
                            for (int cnt = 0; cnt < pAnalParam.TrendCnt; cnt++)
                                WriteText += "," + MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items[cnt].SubItems[0].Text;
                            for (int cnt = 0; cnt < pAnalParam.EquationCnt; cnt++)
                                WriteText += "," + MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items[cnt].SubItems[0].Text;
                        }
                        if (m_GraphMode == MDIMainFrm.GraphMode.ColorMode && MDIMainFrm.m_properties[CurrentCh].saveColor)
                        {
                            // There are 26 named color columns plus RI_1..RI_15, matching the 26
                            // values and 15 Ri entries appended per row in color mode.
                            WriteText += ",IntTime,Sensitivity,PeakWL,SubPeak,CenterWL,CentroidWL,FWHM,StimulusX,StimulusY,StimulusZ,CIEX,CIEY,CIEU,CIEV,CIEU',CIEV',WD,WPU,Irradiance,Radiant Intensity,Total Radiant Intensity,Illuminance,Luminous Intensity,Total Luminous Flux,CCT,Ra";
                            for(int cnt=0; cnt<15;cnt++)WriteText += ",RI_"+(cnt+1);
                        }
                        // The spectral columns differ by mode: RpixelNum points of plotXArray
                        // normally, or spColorCtl.len interpolated wavelengths in color mode. A
                        // file therefore only holds rows from one mode consistently.
                        if (m_GraphMode != MDIMainFrm.GraphMode.ColorMode)
                        {
                            for (int cnt = 0; cnt < RpixelNum; cnt++)
                                WriteText += "," + plotXArray[cnt].ToString("F6");
                        }
                        else
                        {
                            for (int cnt = 0; cnt < spColorCtl.len; cnt++)
                                WriteText += "," + spColorCtl.g_IntpWL[cnt].ToString("F6");
                        }
                        WriteText += Environment.NewLine;
                        sw.Write(WriteText);
                        sw.Close();

                        // RAW
                        if (MDIMainFrm.m_properties[CurrentCh].saveRaw)
                        {
                            // The RAW file name removes ".csv" from the record path and adds
                            // "_RAW.csv". Its header uses the device wavelength table, whatever
                            // the graph mode.
                            string w = strRecordPath.Replace(".csv","") + "_RAW.csv";
                            sw2 = File.AppendText(w);
                            WriteRawData += "Time";
                            for (int cnt = 0; cnt < RpixelNum; cnt++)
                                WriteRawData += "," + DeviceInit.m_CurrentData[CurrentCh].WLTable[cnt].ToString("F6");
                            WriteRawData += Environment.NewLine;
                            sw2.Write(WriteRawData);
                            sw2.Close();
                        }
                    }
                    else if (CurrSRFormat == MDIMainFrm.SRFormat.Database)
                    {
                        // The finished document is saved under the old path before strRecordPath
                        // is switched. This is the point where the previous file's accumulated
                        // samples reach disk.
                        DataCnt = 0;
                        XmlDoc.Save(strRecordPath);

                        string strFilename = "\\" + saveTime.ToString("yyyyMMddHHmmss")+".spd";
                        // DataSourcePath is joined without a separator, so it must end with one
                        // for the model_serial folder to sit inside it.
                        strRecordPath = string.Format("{0}{1}_{2}",MDIMainFrm.DataSourcePath, MDIMainFrm.m_properties[CurrentCh].strModel, MDIMainFrm.m_properties[CurrentCh].strSerial);
                        DirectoryInfo di = new DirectoryInfo(strRecordPath);
                        if(!di.Exists)
                            di.Create();
                        
                        strRecordPath += strFilename;
                        // A fresh document is started whose DataSource root carries the
                        // calibration context: wavelength table, irradiance coefficients, dark and
                        // reference spectra, start time, DataCount "0" and PixelNum. Sample
                        // records are appended after these.
                        XmlDoc = new XmlDocument();
                        XmlNode nodeSource = XmlDoc.CreateNode("element", "DataSource", "");

                        string[] tmParam = new string[RpixelNum];
                        string[] tmIrrad = new string[RpixelNum];
                        string[] tmDark = new string[RpixelNum];
                        string[] tmRef = new string[RpixelNum];

                        for (int cnt = 0; cnt < RpixelNum; cnt++)
                        {
                            tmParam[cnt] = DeviceInit.m_CurrentData[CurrentCh].WLTable[cnt].ToString("F2");
                            tmIrrad[cnt] = DeviceInit.m_CurrentData[CurrentCh].IrradCal[cnt].ToString();
                            // Dark and reference arrays are read from index dummyPixel onward, so
                            // they need at least RpixelNum + dummyPixel entries.
                            tmDark[cnt] = darkArray[cnt + dummyPixel].ToString("F2");
                            tmRef[cnt] = refArray[cnt + dummyPixel].ToString("F2");
                        }

                        XmlNode node = XmlDoc.CreateNode("element", "DataFormat", "");
                        // "HEX" describes how sample Data nodes are encoded further down. Dark and
                        // reference nodes stay as comma-separated text.
                        node.InnerText = "HEX";

                        
                         WriteText = String.Join(",", tmParam);
                        XmlNode nodeWavelength = XmlDoc.CreateNode("element", "Wavelength", "");
                        nodeWavelength.InnerText = WriteText;
                                                
                        WriteText = String.Join(",", tmIrrad);
                        XmlNode nodeIrradianceCoeff = XmlDoc.CreateNode("element", "IrradianceCoeff", "");
                        nodeIrradianceCoeff.InnerText = WriteText;

                        WriteText = String.Join(",", tmDark);
                        XmlNode nodeDarkData = XmlDoc.CreateNode("element", "DarkData", "");
                        nodeDarkData.InnerText = WriteText;

                        WriteText = String.Join(",", tmRef);
                        XmlNode nodeRefData = XmlDoc.CreateNode("element", "RefData", "");
                        nodeRefData.InnerText = WriteText;

                        XmlNode nodeTime = XmlDoc.CreateNode("element", "Time", "");
                        nodeTime.InnerText = saveTime.ToString("yyyyMMdd'_'HH':'mm':'ss'.'fff");

                        XmlNode nodeDataCount = XmlDoc.CreateNode("element", "DataCount", "");
                        nodeDataCount.InnerText = "0";

                        XmlNode nodePixelNum = XmlDoc.CreateNode("element", "PixelNum", "");
                        nodePixelNum.InnerText = RpixelNum.ToString();

                        nodeSource.AppendChild(node);
                        nodeSource.AppendChild(nodeWavelength);
                        nodeSource.AppendChild(nodeIrradianceCoeff);
                        nodeSource.AppendChild(nodeDarkData);
                        nodeSource.AppendChild(nodeRefData);
                        nodeSource.AppendChild(nodeTime);
                        nodeSource.AppendChild(nodeDataCount);
                        nodeSource.AppendChild(nodePixelNum);
                        XmlDoc.AppendChild(nodeSource);

                        // Saving right away creates the file, so the FileInfo length read below
                        // exists for both formats.
                        XmlDoc.Save(strRecordPath);
                    }

                    StopCondition = false;
                    FileInfo newFile = new FileInfo(strRecordPath);
                    // DataSize restarts from the real header size, so the size limit counts the
                    // header too.
                    DataSize = (int)newFile.Length;
                }

                if (CurrSRFormat == MDIMainFrm.SRFormat.Excel)
                {
                    // AppendText creates the file if it is absent.
                    sw = File.AppendText(strRecordPath);
                    if (File.Exists(strRecordPath))
                    {
                        // ElapsedTime only moves when a row is written, so the interval gate
                        // measures from the last written row.
                        ElapsedTime = saveTime.Ticks;
                        recordCnt++;
                        WriteText = saveTime.ToString("yyyyMMdd'_'HH':'mm':'ss'.'fff");

                        if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                        {
                            // Lens positions are copied as the text currently shown in the form's
                            // boxes.
                            WriteText += "," + pFormDataSROES.LensPosX.Text;
                            WriteText += "," + pFormDataSROES.LensPosY.Text;
                        }

                        if (MDIMainFrm.m_properties[CurrentCh].saveParam)
                        {
                            // ParamData holds trend values followed by equation values, TrendCnt +
                            // EquationCnt entries in the same order as the header names.
                            for (int cnt = 0; cnt < pAnalParam.TrendCnt + pAnalParam.EquationCnt; cnt++)
                                WriteText += "," + ParamData[cnt].ToString();
                        }

                        if (m_GraphMode == MDIMainFrm.GraphMode.ColorMode && MDIMainFrm.m_properties[CurrentCh].saveColor)
                        {
                            // Only element 0 of each peak array (PeakWL, SubPeakWL, CenterWL,
                            // CentroidWL, FWHM) is written.
                            MDIMainFrm.ColorResult cr = new MDIMainFrm.ColorResult();
                            cr = MDIMainFrm.m_properties[CurrentCh].pColorResult;

                            WriteText += "," + MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString();
                            WriteText += "," + cr.sensitivity.ToString();
                            WriteText += "," + cr.PeakWL[0].ToString("F1");
                            WriteText += "," + cr.SubPeakWL[0].ToString("F1");
                            WriteText += "," + cr.CenterWL[0].ToString("F1");
                            WriteText += "," + cr.CentroidWL[0].ToString("F1");
                            WriteText += "," + cr.FWHM[0].ToString("F1");
                            WriteText += "," + cr.ColorData.stimulusX.ToString("F1");
                            WriteText += "," + cr.ColorData.stimulusY.ToString("F1");
                            WriteText += "," + cr.ColorData.stimulusZ.ToString("F1");
                            WriteText += "," + cr.ColorData.CIEX.ToString("F5");
                            WriteText += "," + cr.ColorData.CIEY.ToString("F5");
                            WriteText += "," + cr.ColorData.CIEU.ToString("F5");
                            WriteText += "," + cr.ColorData.CIEV.ToString("F5");
                            WriteText += "," + cr.ColorData.CIEUp.ToString("F5");
                            WriteText += "," + cr.ColorData.CIEVp.ToString("F5");
                            WriteText += "," + cr.ColorData.WD.ToString("F2");
                            WriteText += "," + cr.ColorData.WPU.ToString("F3");
                            WriteText += "," + cr.ColorData.Irradiance.ToString("F1");
                            WriteText += "," + cr.ColorData.RadiantIntensity.ToString("F1");
                            WriteText += "," + cr.ColorData.TotalRadiantFlux.ToString("F1");
                            WriteText += "," + cr.ColorData.Illuminance.ToString("F1");
                            WriteText += "," + cr.ColorData.LuminousIntensity.ToString("F1");
                            WriteText += "," + cr.ColorData.TotalLuminousFlux.ToString("F1");
                            WriteText += "," + cr.ColorData.CCT.ToString("F0");
                            WriteText += "," + cr.ColorData.Ra.ToString("F0");

                            for (int cnt = 0; cnt < 15; cnt++)
                                WriteText += "," + cr.ColorData.Ri[cnt].ToString("F0");
                        }
                        if (m_GraphMode != MDIMainFrm.GraphMode.ColorMode)
                        {
                            // Values use default ToString here, while the header axis uses F6.
                            for (int cnt = 0; cnt < RpixelNum; cnt++) WriteText += "," + plotYArray[cnt].ToString();
                        }
                        else
                        {
                            for (int cnt = 0; cnt < spColorCtl.len; cnt++)
                                    WriteText += "," + spColorCtl.g_IntpData[cnt].ToString();
                        }
                        WriteText += Environment.NewLine;
                        sw.Write(WriteText);
                        sw.Close();
                    }

                    // RAW
                    if (MDIMainFrm.m_properties[CurrentCh].saveRaw)
                    {
                        // The RAW header is only written during a rollover. A RAW row appended to
                        // a file created another way has no header line.
                        string w = strRecordPath.Replace(".csv", "") + "_RAW.csv";
                        sw2 = File.AppendText(w);
                        if (File.Exists(w))
                        {
                            WriteRawData = saveTime.ToString("yyyyMMdd'_'HH':'mm':'ss'.'fff");
                            for (int cnt = 0; cnt < RpixelNum; cnt++) WriteRawData += "," + RawdataArray[cnt].ToString();
                            WriteRawData += Environment.NewLine;
                            sw2.Write(WriteRawData);
                            sw2.Close();
                        }
                    }
                }
                else if (CurrSRFormat == MDIMainFrm.SRFormat.Database)
                {
                    // ElapsedTime advances for every record type. DataCnt and recordCnt count
                    // normal samples only, so DataCount excludes dark and reference resets.
                    ElapsedTime = saveTime.Ticks;
                    if (RecordData == eRecordData.Default)
                    {
                        DataCnt++;
                        recordCnt++;
                    }
                    XmlNode nodeSource = XmlDoc.DocumentElement;

                    XmlNode nodeTime = null;
                    // Each record is stored as three sibling elements under the root: a time node
                    // named by record type, DataFit, then the data node.
                    if (RecordData == eRecordData.Default)
                        nodeTime = XmlDoc.CreateNode("element", "DataTime", "");
                    else if (RecordData == eRecordData.DarkData)
                        nodeTime = XmlDoc.CreateNode("element", "ResetDarkTime", "");
                    else if (RecordData == eRecordData.RefData)
                        nodeTime = XmlDoc.CreateNode("element", "ResetRefTime", "");


                    nodeTime.InnerText = saveTime.ToString("yyyyMMdd'_'HH':'mm':'ss'.'fff");
                    string[] tmDatac = new string[RpixelNum];

                    // If the lowest raw sample is negative, its magnitude (rounded to int) is
                    // added to every sample so the data fit an unsigned 16-bit value, and the
                    // offset is stored in DataFit. For example, a minimum of -12.4 gives DataFit
                    // 12, so a raw 100.0 is stored as 112.
                    int DataRangeFit = (System.Linq.Enumerable.Min(RawdataArray) < 0) ? (int)Math.Round(Math.Abs(System.Linq.Enumerable.Min(RawdataArray)), MidpointRounding.AwayFromZero) : 0;
                    // DataFit is written for dark and reference records too, though only normal
                    // samples have the offset applied.
                    XmlNode nodeDataFit = XmlDoc.CreateNode("element", "DataFit", "");
                    nodeDataFit.InnerText = DataRangeFit.ToString();

                    XmlNode nodeData;
                    if (RecordData == eRecordData.Default)
                    {
                        Encoding en437 = Encoding.GetEncoding(437);
                        // Each shifted sample goes through Convert.ToUInt16, which rounds to
                        // nearest with ties to even and throws OverflowException outside 0..65535.
                        // BitConverter then gives two bytes in machine order, little-endian on
                        // x86/x64, and each byte becomes two hex digits. For example, 112 becomes
                        // bytes 70 00, written as "7000". A 2048-pixel spectrum makes 8192
                        // characters.
                        double[] dstarray = Array.ConvertAll(RawdataArray, x => x + DataRangeFit);
                        ushort[] istarray = Array.ConvertAll(dstarray, Convert.ToUInt16);
                        byte[] byteArray = istarray.SelectMany(BitConverter.GetBytes).ToArray();
    
                        WriteText = string.Concat(Array.ConvertAll(byteArray, byt => byt.ToString("X2")));
                    }
                    else
                    {
                        // Dark and reference resets store the current arrays, from the dummyPixel
                        // offset, as F2 text joined by commas, the same layout as the file header.
                        for (int cnt = 0; cnt < RpixelNum; cnt++)
                        {
                            if (RecordData == eRecordData.DarkData)
                                tmDatac[cnt] = darkArray[cnt + dummyPixel].ToString("F2");
                            else if (RecordData == eRecordData.RefData)
                                tmDatac[cnt] = refArray[cnt + dummyPixel].ToString("F2");
                        }
                        WriteText = String.Join(",", tmDatac);
                    }

                    nodeData = null;
                    if (RecordData == eRecordData.Default)
                        nodeData = XmlDoc.CreateNode("element", "Data", "");
                    else if (RecordData == eRecordData.DarkData)
                        nodeData = XmlDoc.CreateNode("element", "ResetDarkData", "");
                    else if (RecordData == eRecordData.RefData)
                        nodeData = XmlDoc.CreateNode("element", "ResetRefData", "");
                    nodeData.InnerText = WriteText;



                    // Appending in this order keeps each record's time, offset and data adjacent,
                    // which is how a reader can pair them.
                    nodeSource.AppendChild(nodeTime);
                    nodeSource.AppendChild(nodeDataFit);
                    nodeSource.AppendChild(nodeData);
                    XmlDoc.AppendChild(nodeSource);

                    // Data count update
                    XmlNode nodeOld = nodeSource.SelectSingleNode("DataCount");
                    // DataCount is replaced with the running DataCnt. Nothing in this method saves
                    // the document after a sample; it is written when the next rollover saves it
                    // before switching paths.
                    XmlNode nodeNew = XmlDoc.CreateNode("element", "DataCount", "");
                    nodeNew.InnerText = DataCnt.ToString();
                    nodeSource.ReplaceChild(nodeNew, nodeOld);
                }
            }
        }
        /// <summary>
        /// Writes a header block and one row per included map cell. It returns false when the file
        /// already exists and manualSave is false, or when Create returns null. A manual save
        /// overwrites the file and reads tags, parameters and spectra from the stored 3D data of
        /// m_SROESData[0] instead of the live analysis state.
        /// </summary>
        public bool SaveSpatialDistributionData(MDIMainFrm.DistanceItemList distance, string FilePath, int Mode, bool manualSave)
        {
            FileInfo saveFileInfo = new FileInfo(FilePath);

            MDIMainFrm.SROESDistanceResult data;
            Stream fos;
            StreamWriter f;
            string tmpString = "";
            if (!saveFileInfo.Exists || manualSave)
            {
                if ((fos = (Stream)saveFileInfo.Create()) != null)
                {

                    int SaveParamNum;
                    // distance.Count sets how many rows are built. sStageAbsVal, the parameter
                    // rows and the raw spectra must each hold at least that many entries.
                    int RecordedItemCnt = distance.Count;

                    // Manual saves take the count from the stored 3D tags. Otherwise the current
                    // analysis parameter count is used.
                    if (!manualSave) SaveParamNum = pAnalParam.TrendCnt + pAnalParam.EquationCnt;
                    else SaveParamNum = MDIMainFrm.m_SROESData[0].ParamTagForDistanceFor3D.Length;

                    // Mode 2 selects tab. Mode 1 and any other value give comma.
                    string SeparatorStr = ",";
                    if (Mode == 1)
                        SeparatorStr = ",";
                    else if (Mode == 2)
                        SeparatorStr = "\t";

                    f = new StreamWriter(fos);

                    tmpString += "[Information]"+Environment.NewLine;
                    tmpString += "Unit Serial No" + SeparatorStr + MDIMainFrm.m_properties[CurrentCh].strModel + "-" + MDIMainFrm.m_properties[CurrentCh].strSerial + Environment.NewLine;
                    tmpString += "Integration Time" + SeparatorStr + MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms" + Environment.NewLine;
                    // "hh" is a 12-hour clock and the format has no AM/PM marker. The Map Size
                    // line always puts a comma between X and Y, whatever the separator.
                    tmpString += "Measurement Time" + SeparatorStr + DateTime.Now.ToString("yyyy'/'MM'/'dd   hh':'mm':'ss.FFF") + Environment.NewLine;
                    tmpString += "Map Size(X Y)" + SeparatorStr + distance.sScanMapSet.MapSizeX.ToString()+","+distance.sScanMapSet.MapSizeY.ToString() + Environment.NewLine;

                    tmpString += "[Distance Map Data]" + Environment.NewLine;
                    tmpString += "X(mm)" + SeparatorStr + "Y(mm)";
                    
                    

                    // When parameters exist, a trailing separator leaves one empty column between
                    // the parameter block and the spectrum. The data rows repeat that empty column
                    // so values stay under their headers.
                    if (SaveParamNum > 0)
                    {
                        for (int SaveParamData = 0; SaveParamData < SaveParamNum; SaveParamData++)
                        {
                            if(!manualSave) tmpString += SeparatorStr + pAnalParam.ParamTagForDistance[SaveParamData];
                            else tmpString += SeparatorStr + MDIMainFrm.m_SROESData[0].ParamTagForDistanceFor3D[SaveParamData];
                        }
                        tmpString += SeparatorStr;
                    }
                    for (int SaveWlData = 0; SaveWlData < RpixelNum; SaveWlData++) tmpString += SeparatorStr + DeviceInit.m_CurrentData[CurrentCh].WLTable[SaveWlData].ToString("F1");
                    tmpString += Environment.NewLine;

                    double tmTime = 0;
                    double[] tmData = new double[SaveParamNum + 1];
                    
                    // Rows are built in recorded order first and emitted later in map order, so
                    // each record is formatted once.
                    string[] strRows = new string[RecordedItemCnt];
                    for (int recCnt = 0; recCnt < RecordedItemCnt; recCnt++)
                    {
                        string tmpDataStr2 = "";

                        if (SaveParamNum > 0)
                        {
                            double[] cntRow;
                            if (!manualSave) cntRow = pAnalParam.DistanceParamDataArray.ElementAt(recCnt);
                            else cntRow = MDIMainFrm.m_SROESData[0].DistanceParamDataArrayFor3D.ElementAt(recCnt);

                            for (int SaveParamData = 0; SaveParamData < SaveParamNum; SaveParamData++)
                            {
                                tmpDataStr2 += SeparatorStr + cntRow[SaveParamData].ToString();
                            }

                            tmpDataStr2 += SeparatorStr;
                        }

                        for (int SaveWlData = 0; SaveWlData < RpixelNum; SaveWlData++)
                        {
                            if(!manualSave) tmpDataStr2 += SeparatorStr + DisRawData[recCnt][SaveWlData].ToString("F1");
                            else tmpDataStr2 += SeparatorStr + MDIMainFrm.m_SROESData[0].DisRawDataFor3D[recCnt][SaveWlData].ToString("F1");
                        }

                        // Stage distances are written with no decimals (F0).
                        strRows[recCnt] = distance.sStageAbsVal[recCnt].DistX.ToString("F0") +
                            SeparatorStr +
                            distance.sStageAbsVal[recCnt].DistY.ToString("F0") + tmpDataStr2 + Environment.NewLine;
                    }

                    // Output order: X ascending in the outer loop, and map Y from top to bottom in
                    // the inner loop, because mapy 0 maps to Y = MapSizeY - 1. With MapSizeY 3, Y
                    // is visited as 2, 1, 0. Each cell takes the first record whose X/Y match.
                    // Cells with no record, or whose record has inclusion false, produce no row. A
                    // second record at the same cell is never written.
                    for (int MapX = 0; MapX < distance.sScanMapSet.MapSizeX; MapX++)
                    {
                        for (int mapy = 0; mapy < distance.sScanMapSet.MapSizeY; mapy++)
                        {
                            int recCnt = 0;
                            recCnt = 0;
                            for (; recCnt < RecordedItemCnt; recCnt++)
                            {
                                if (distance.sStageAbsVal[recCnt].X == MapX && distance.sStageAbsVal[recCnt].Y == (distance.sScanMapSet.MapSizeY - mapy - 1))
                                {
                                    break;
                                }
                            }

                            if (recCnt < RecordedItemCnt && distance.sStageAbsVal[recCnt].inclusion) tmpString += strRows[recCnt];
                        }
                    }
                    f.Write(tmpString);
                    f.Close();
                }
                else return false;
            }
            else return false;
            return true;
        }
        /// <summary>
        /// FileInfo.Create truncates an existing file, so trend exports replace earlier content.
        /// The text is built by trendToTextData with its progress dialog shown.
        /// </summary>
        public bool SaveTimeTrendData(double[] TrendArray, string FilePath, int Mode)
        {
            FileInfo saveFileInfo = new FileInfo(FilePath);
            Stream fos;
            StreamWriter f;
            string tmpString = "";
            if ((fos = (Stream)saveFileInfo.Create()) != null)
            {
                f = new StreamWriter(fos);

                f.Write(trendToTextData(TrendArray, Mode, true));
                f.Close();
            }
            else return false;
            return true;
        }
        /// <summary>
        /// Builds the whole trend export in memory. The Information lines use " : " labels, not the
        /// separator. The column header holds elapsed time plus each TimeTrendPlot tag and a
        /// trailing empty column. Row i pairs TrendArray[i] (F3) with point i of every plot, so
        /// each plot needs at least TrendArray.Length points. With no plots, only the time column
        /// is written and the progress bar is never advanced.
        /// </summary>
        public string trendToTextData(double[] TrendArray, int separatorMode, bool ShowProgress)
        {
            string tmpString = "";
            int TimeTrendPlotCnt = pAnalParam.TimeTrendPlot.Length;
            int TrendCnt = TrendArray.Length;

            string SeparatorStr = ",";
            ProgressWf dlProgressWf = null;
            if (ShowProgress)
            {
                // The dialog is created and shown on the calling thread. Later updates go through
                // pFormData.Invoke.
                dlProgressWf = new ProgressWf(ProgressWf.PROCMODE.SAVETREND);
                dlProgressWf.Show(pFormData);
                dlProgressWf.label.Text = "Save trend data";
                dlProgressWf.progressBar.Position = 0;
            }

            if (separatorMode == 1)
                SeparatorStr = ",";
            else if (separatorMode == 2)
                SeparatorStr = "\t";

            tmpString += "[Information]"+Environment.NewLine;
            tmpString += "Unit Serial No : " + MDIMainFrm.m_properties[CurrentCh].strModel + "-" + MDIMainFrm.m_properties[CurrentCh].strSerial + Environment.NewLine;
            tmpString += "Integration Time : " + MDIMainFrm.m_properties[CurrentCh].IntegrationTime.ToString("F1") + "ms" + Environment.NewLine;
            tmpString += "[Trend Data]" + Environment.NewLine;
            tmpString += "Elapsed Time(s)";
            

            if (TimeTrendPlotCnt > 0)
            {
                for (int trend = 0; trend < TimeTrendPlotCnt; trend++) tmpString += SeparatorStr + pAnalParam.TimeTrendPlot[trend].Tag;
                tmpString += SeparatorStr;
            }
            tmpString += Environment.NewLine;

            double tmTime = 0;
            double[] tmData = new double[TimeTrendPlotCnt + 1];
            string tmpDataStr2;
            {
                for (int trendarrayItem = 0; trendarrayItem < TrendCnt; trendarrayItem++)
                {
                    tmpDataStr2 = "";
                    if (TimeTrendPlotCnt > 0)
                    {
                        for (int trend = 0; trend < TimeTrendPlotCnt; trend++)
                        {
                            // GetDataPoint returns both time and value. Only the value is written;
                            // the time column comes from TrendArray.
                            pAnalParam.TimeTrendPlot[trend].GetDataPoint(trendarrayItem, out tmTime, out tmData[trend]);
                            tmpDataStr2 += SeparatorStr + tmData[trend].ToString();
                        }
                        tmpDataStr2 += SeparatorStr;

                        if (ShowProgress)
                        {
                            // Invoke is synchronous, so each lambda reads trendarrayItem before
                            // the loop moves on. Progress is 100·i/n, so 50 of 200 shows 25 and
                            // the last row shows just under 100.
                            pFormData.Invoke((MethodInvoker)(() => { dlProgressWf.progressBar.Position = (int)(100d * trendarrayItem / TrendCnt); }));
                            pFormData.Invoke((MethodInvoker)(() => { dlProgressWf.strDataCount.Text = trendarrayItem.ToString() + "/" + TrendCnt.ToString(); }));
                        }
                    }
                    tmpString += TrendArray[trendarrayItem].ToString("F3") + tmpDataStr2 + Environment.NewLine;
                }
            }

            if (dlProgressWf != null) dlProgressWf.Close();
            return tmpString;
        }

        /// <summary>
        /// Creates one hidden, pointless cursor on TrendGraph per simulation data set. Each is
        /// bound to trendPlot, tagged with the set's DataName and drawn through
        /// BoundaryCursor_AfterDraw. Cursors added by an earlier call remain in the graph's
        /// collection, because only the boundaryCursor array is replaced. It also resets
        /// CurSimReadDataCnt to 1 and clears stSimChanged.
        /// </summary>
        public void SimBoundaryInit()
        {
            boundaryCursor = new XYCursor[MDIMainFrm.m_SimulData.Count];
            for (int i = 0; i < MDIMainFrm.m_SimulData.Count; i++)
            {
                boundaryCursor[i] = new XYCursor();
                pFormData.TrendGraph.Cursors.Add(boundaryCursor[i]);
                boundaryCursor[i].Visible = false;
                string str = "'Data" + (i + 1).ToString() + "'";
                boundaryCursor[i].Plot = pFormData.trendPlot;
                boundaryCursor[i].HorizontalCrosshairMode = CursorCrosshairMode.None;
                boundaryCursor[i].PointStyle = PointStyle.None;
                boundaryCursor[i].PointSize = new Size(0, 0);
                boundaryCursor[i].SnapMode = CursorSnapMode.Floating;
                boundaryCursor[i].Color = System.Drawing.Color.Black;
                boundaryCursor[i].Tag = MDIMainFrm.m_SimulData[i].DataName;
                boundaryCursor[i].AfterDraw += BoundaryCursor_AfterDraw;
            }
            CurSimReadDataCnt = 1;
            Thread.Sleep(1);
            stSimChanged = false;
        }
        /// <summary>
        /// Returns false without starting anything when a worker already exists (ThreadData
        /// non-null), or when simulation mode has no data (after a warning box). For GroupDev
        /// interfaces no worker is created; the parent group is started instead.
        /// </summary>
        public bool ThreadStart()
        {
            // 스레드 중지 시점이 있는데도 시작 시 이전 스레드가 종료되지 않을 경우 다시 한번 시도
            ThreadClose = null;

            // Daq Dark Acquisition 시작 시 savePixelBit에 의한 에러 막기 위해
            prevSimDarkIndex = -1;
            prevSimRefIndex = -1;
            // Clearing forceStop lets ThreadCloseStep restart a repeating sequence after this run
            // is stopped normally.
            forceStop = false;

            if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation)
            {
                if (MDIMainFrm.m_SimulData != null)
                {
                    // These simulation read counters are reset even when a worker is still running
                    // and the method then returns false.
                    CurSimReadFileCnt = 0;
                    CurSimReadDataCnt = 1;
                    CurSimReadPerTot = 0;
                }
                if(MDIMainFrm.m_SimulData != null && MDIMainFrm.m_SimulData.Count>0)
                {
                    if (ThreadData == null)
                    {
                        SimBoundaryInit();
                    }
                    else
                        return false;
                }
                else
                {
                    MessageBox.Show("Simulation Data is not selected", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            if (ThreadData == null)
            {
                // Sequence, threshold and over-etch counters are zeroed before the worker starts,
                // so the first DataProcess call sees a fresh run.
                CurrentPosY = 0;
                CurrentPosX = 0;
                SeqElapsedTime = 0;
                SeqElapsedCnt = 0;
                CurSequenceCnt = 0;
                CurSeqInit = false;
                satisfiedCnt = 0;
                satisfiedCnt2 = 0;
                ThreadDataCnt = 0;

                ThresholdRelativeValue = 0;
                ThresholdRelativeValue2 = 0;

                // Over Etch 사용 관련
                bOverEtchEnable = false;
                bOverEtchTotalCount = 0;
                OverEtchSatisfiedCnt = 0;

                if (!(m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_GroupDev))
                {
                    // DoWork runs on a thread-pool thread. No RunWorkerCompleted handler is
                    // attached here; the loop itself clears ThreadData when it exits.
                    ThreadData = new BackgroundWorker();
                    ThreadData.WorkerSupportsCancellation = true;
                    ThreadData.DoWork += new DoWorkEventHandler(DataThread_DoWork);
                    ThreadData.RunWorkerAsync();
                }
                else
                {
                    // GroupDev runs skip DataThread_DoWork, so ActTimeList is created here
                    // instead.
                    ActTimeList = new List<double>();
                    pFormData.pParentGroup.Start();
                }
            }
            else
                return false;

            return true;
        }
        /// <summary>
        /// Each pass runs one ThreadDataProcessing cycle, then checks for CancelAsync or stTh
        /// cleared by ThreadStop. A stop request is only seen between cycles, so a cycle in
        /// progress finishes first.
        /// </summary>
        private void DataThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Actual time measurement
            ActTimeList = new List<double>();

            stTh = true;
            ExtAvgCount = 0;
            // StartTrendTime marks the trend time origin in ticks at the moment the loop begins.
            StartTrendTime = DateTime.Now.Ticks;

            // The trend graph is hidden through Invoke, since this code runs off the UI thread.
            if (bSimLoad) pFormData.Invoke((MethodInvoker)(() => { pFormData.TrendGraph.Visible = false; }));

            while (true)
            {
                ThreadDataProcessing();

                if (ThreadData != null && (ThreadData.CancellationPending || stTh == false))
                {
                    e.Cancel = true;
                    // Setting ThreadData to null is what lets ThreadStart create a new worker and
                    // ends the wait in ThreadCloseStep.
                    ThreadData = null;
                    // The cycle that ran on after ThreadStop may have set RUN again; the explorer
                    // probes (and so reconnects) only a device that is not running.
                    WorkState = RunState.STOP;
                    break;
                }
            }
        }

        /// <summary>
        /// Clears the run flags first. stTh false alone is enough for the worker loop to exit after
        /// its current cycle. When fiber-switch sequences ran and the switch is connected, their
        /// data is saved in a background task. The wait for the worker runs on a separate
        /// ThreadClose thread, so the caller is not blocked.
        /// </summary>
        public void ThreadStop()
        {
            ReadSuspend = true;
            satisfiedCnt = 0;
            StRecord = false;
            stTh = false;
            WorkState = RunState.STOP;

            if(FiberSwitchSeqCount>0 && MDIMainFrm.m_FiberSwitchControl != null && MDIMainFrm.m_FiberSwitchControl.bCheckConnect)
            {
                Task.Factory.StartNew(() =>
                {
                    FiberSwitchDataSave();
                });
            }
            CurSeqInit = false;
            // ThreadClose keeps a reference to the closing thread; ThreadStart resets it to null.
            ThreadClose = new Thread(ThreadCloseStep);
            ThreadClose.Start();

            pFormData?.InvokeProgressState(MDIMainFrm.EnumProgressState.Stop);

            stGetData = false;
        }
        /// <summary>
        /// For a worker, it calls CancelAsync and then polls every 1 ms until ThreadData is null or
        /// the worker is no longer busy; any exception in that wait is caught and dropped. For
        /// GroupDev, it stops the parent group and sleeps 500 ms. After the wait, the simulation UI
        /// is updated on the UI thread. If a sequence repeat is armed and forceStop is false, a
        /// spectrometer app calls SequencePlay directly from this thread, not through Invoke.
        /// </summary>
        void ThreadCloseStep()
        {
            // Thread close here 
            if (!(m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_GroupDev))
            {
                if (ThreadData != null)
                {
                    try
                    {
                        ThreadData.CancelAsync();
                        while (true)
                        {
                            if (ThreadData == null || ThreadData.IsBusy == false)
                            {
                                break;
                            }
                            Thread.Sleep(1);
                        }
                    }
                    catch { }
                }
            }
            else
            {
                pFormData.pParentGroup.Stop();
                Thread.Sleep(500);
            }

            if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation)
            {
                if (MDIMainFrm.m_SimulData != null)
                {
                    if (pFormData.InvokeRequired)
                        pFormData.Invoke((MethodInvoker)pFormData.strUISimInfoThreadStop);
                    else
                        pFormData.strUISimInfoThreadStop();
                }
            }

            // Sequence on 시에도 데이터 처리하는 형태
            if (bSeqRepeateTimer && !forceStop)
            {
                if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                    pFormData.SequencePlay();
            }
        }

        /// <summary>
        /// Completes the returned task after the given milliseconds, using a one-shot timer. A
        /// period of -1 stops the timer from repeating.
        /// </summary>
        private static Task Delay(int milliseconds)
        {
            var tcs = new TaskCompletionSource<object>();
            new System.Threading.Timer(_ => tcs.SetResult(null)).Change(milliseconds, -1);
            return tcs.Task;
        }

        /// <summary>
        /// Runs one loop cycle. When no dark or reference acquisition is active, it clears
        /// ReadSuspend, runs DataProcess and pads the cycle to AcqInterval ms as measured by Acqsw.
        /// While dark or reference is active, it sets ReadSuspend and sleeps 1 ms, so the loop
        /// idles.
        /// </summary>
        public void ThreadDataProcessing()
        {
            int x = 0;
            Acqsw.Reset();
            if (TimeDspType == TimeDsp.ProcType) Acqsw.Start();
            if (DarkOn == false && RefOn == false)
            {
                ReadSuspend = false;
                x = DataProcess();

                // bOneRead is cleared after each processed cycle.
                bOneRead = false;

                int waitInterval = 0;
                // Simulation loads skip the pacing, so stored data replays as fast as it is
                // processed.
                if (!bSimLoad)
                {
                    // 측정 간격 판별
                    waitInterval = MDIMainFrm.m_properties[CurrentCh].AcqInterval;
                    for (; ; )
                    {
                        // With Acqsw running, AcqInterval 100 and processing that took 30 ms: 70
                        // ms remain, so the code sleeps 69. On the next check about 1 ms remains,
                        // which is not above 1, so the loop re-checks without sleeping until the
                        // count reaches 0.
                        elapsedTime = waitInterval - Acqsw.ElapsedMilliseconds;
                        if (elapsedTime <= 0)
                        {
                            // ProcTime is the whole cycle time, including the wait.
                            if (TimeDspType == TimeDsp.ProcType) ProcTime = Acqsw.ElapsedMilliseconds;
                            break;
                        }

                        if (elapsedTime > 1)
                        {
                            System.Threading.Thread.Sleep((int)(elapsedTime - 1));

                        }
                    }
                }

                Acqsw.Stop();
            }
            else
            {
                ReadSuspend = true;
                System.Threading.Thread.Sleep(1);
            }
           
        }

        /// <summary>
        /// Returns at once when there are no sequence steps. Otherwise it reads the step at
        /// CurSequenceCnt.
        /// </summary>
        public void preSequenceRun()
        {
            if (pAnalParam.SequenceCnt == 0) return;

            // Sequence check 
            for (int cnt = 0; cnt < pAnalParam.SequenceCnt; cnt++)
            {
                if (m_getSequenceData.Items[CurSequenceCnt].Checked == true) break;
                if (CurSequenceCnt == pAnalParam.SequenceCnt) break;
            }

            // For a checked step with SeqID 18, the fiber switch is moved to the step's fiber
            // number and bSkipData is cleared. That only happens when the switch object exists and
            // reports bCheckConnect; otherwise nothing changes.
            if (pAnalParam.m_structSequence[CurSequenceCnt].SeqID == 18)
            {
                if (CurSequenceCnt < pAnalParam.SequenceCnt && m_getSequenceData.Items[CurSequenceCnt].Checked == true)
                {
                    MDIMainFrm.structSequence inst = pAnalParam.m_structSequence[CurSequenceCnt];
                    if (inst.SeqID == 18)
                    {
                        if (MDIMainFrm.m_FiberSwitchControl != null && MDIMainFrm.m_FiberSwitchControl.bCheckConnect)
                        {
                            MDIMainFrm.m_FiberSwitchControl.fsSetPosition(inst.seq_FiberSwitch.seq_FiberNumber);
                            bSkipData = false;
                        }
                    }
                }
            }
        }
    }
    #endregion
}
