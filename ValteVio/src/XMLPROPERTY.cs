/*
 * Reads and writes the XML files that hold the program-wide data path, per-device settings,
 * irradiance coefficients, device lists, analysis setups and device groups, and moves their
 * contents into and out of the static tables in MDIMainFrm and DeviceInit. Most loaders pair with
 * a writer that produces the tags they look for. Loaders find tags by name anywhere in the
 * document, so element order and nesting do not matter to them, but tag spellings do. The PCI,
 * TCP/IP and detector lists fill fixed slot ranges starting at 15, 20 and 25, and the group loader
 * marks devices connected by matching them against those slots, so it runs after the device lists
 * are loaded. SVIDtoXML writes no file; it returns a report string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ValteVio
{
    /// <summary>
    /// Reads and writes the XML files under MDIMainFrm.startupPath that hold device settings,
    /// device lists, analysis setups and groups. It works on the shared static tables in MDIMainFrm
    /// and DeviceInit and keeps no state of its own.
    /// </summary>
    public class XMLPROPERTY
    {
        /// <summary>
        /// Loads one device's settings into m_properties[devNum]; see createProperties.
        /// </summary>
        public void LoadProperty(int devNum)
        {
            // Nothing is added around createProperties, so its file rules, fallbacks and
            // exceptions reach every caller of this method unchanged.
            createProperties(devNum);
        }

        #region SMProMX 공통 설정.
        /// <summary>
        ///  SMProMX 공통 설정 Load
        /// </summary>
        public void LoadSMProMXConfig()
        {
            // Reads DataSourcePath. Without the file, the path defaults to the Data Source folder
            // under the startup path, ending in a backslash. With the file but no tag, the current
            // value stays. doc.Load sits outside the try, so a file that is not well-formed XML
            // throws to the caller.
            XmlDocument doc = new System.Xml.XmlDocument();
            // The configuration file sits directly in the startup folder. Like every path in this
            // class, it is joined with a backslash, the Windows separator.
            FileInfo sFile = new System.IO.FileInfo(MDIMainFrm.startupPath + "\\SMProMX.configuration");
            // Only existence picks the branch. An empty or damaged file still goes to doc.Load
            // below, and only a missing file produces the default path.
            if (sFile.Exists)
            {
                doc.Load(MDIMainFrm.startupPath + "\\SMProMX.configuration");
                try
                {
                    // The tag is looked up anywhere in the document, so the root element's name is
                    // never checked. If there are several DataSourcePath elements, only the first
                    // one counts.
                    XmlNodeList elements = doc.GetElementsByTagName("DataSourcePath");
                    // The text is stored exactly as found. Nothing checks that the folder exists
                    // or that the value ends in a backslash the way the default does.
                    MDIMainFrm.DataSourcePath = elements.Item(0).InnerXml.ToString();
                }
                catch
                {

                }
            }
            else
            {
                string modulepath = null;
                modulepath = MDIMainFrm.startupPath + "\\Data Source\\";
                // Only the in-memory value changes. No file is created here, so the default is
                // worked out again on every load until SaveSMProMX_Configuration writes one.
                MDIMainFrm.DataSourcePath = modulepath;
            }
        }

        /// <summary>
        ///  SMProMX 공통 설정 Save
        /// </summary>
        public void SaveSMProMX_Configuration()
        {
            XmlTextWriter xwriter;
            // Rewrites the whole file; DataSourcePath is its only element.
            xwriter = new XmlTextWriter(MDIMainFrm.startupPath + "\\SMProMX.configuration", System.Text.Encoding.UTF8);
            // Indentation only makes the file readable. LoadSMProMXConfig looks the value up by
            // tag name and ignores layout.
            xwriter.Formatting = Formatting.Indented;
            xwriter.WriteStartElement("SMProMX_Configuration");
            // Whatever DataSourcePath holds at this moment is written, including the computed
            // default, so after one save the default becomes the stored value.
            xwriter.WriteElementString("DataSourcePath", MDIMainFrm.DataSourcePath);
            xwriter.WriteEndElement();
            xwriter.Flush();
            // Close releases the file handle. Nothing is written to the file after this call.
            xwriter.Close();
        }
        #endregion

        /// <summary>
        /// Fills m_properties[dev] and the calibration data in DeviceInit from
        /// config\&lt;serial&gt;.config. Each field is set either from the file or from a default,
        /// except where noted. dev indexes the shared device tables, so it must lie within their
        /// bounds.
        /// </summary>
        public void createProperties(int dev)
        {
            // PointCount, buffer and nPos serve only the calibration block near the end of the
            // loaded branch; the defaults branch never touches them.
            int PointCount = 0; string buffer; int nPos = 0;
            XmlDocument doc = new XmlDocument();
            //Upgrade 적용 전 Properties Config들 내부에 Header가 포함되는 경우 발생
            FileInfo file = new FileInfo(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[dev].strSerial?.ToString() + ".config");
            // A file of 1000 bytes or less is handled like a missing one, and every field gets the
            // defaults in the else branch. Loading never writes the file back; only SaveProperty
            // does.
            if (file.Exists && file.Length > 1000)
            {
                // doc.Load sits outside any try, so a file that is not well-formed XML throws to
                // the caller.
                doc.Load(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[dev].strSerial?.ToString() + ".config");
                // A single list variable is reused for every tag. Each try block replaces it
                // before reading, so no block depends on what the block before it found.
                XmlNodeList elementsInfo;
                // Every field has its own try, so a missing tag or a bad value resets only that
                // field. GetElementsByTagName searches the whole document and the first match
                // wins. A missing tag gives null from Item(0) or [0], which throws and lands in
                // the catch. For organization, operator and project name the catch is empty, so
                // the previous value stays; sample name falls back to "Sample".
                try
                {
                    elementsInfo = doc.GetElementsByTagName("organization");
                    // InnerXml returns what sits between the tags. An empty element therefore
                    // gives an empty string, which is stored as it is rather than being treated as
                    // missing.
                    MDIMainFrm.m_properties[dev].strOrganization = elementsInfo.Item(0).InnerXml.ToString();
                }
                catch
                {
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("operator");
                    // Same rule as organization: a missing operator tag leaves the earlier value
                    // in place instead of loading a default.
                    MDIMainFrm.m_properties[dev].strOperator = elementsInfo.Item(0).InnerXml.ToString();
                }
                catch
                {
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("pjtname");
                    // prjName follows the same rule. Only the defaults branch ever sets it to a
                    // fixed text.
                    MDIMainFrm.m_properties[dev].prjName = elementsInfo.Item(0).InnerXml.ToString();
                }
                catch
                {
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("samplename");
                    // Unlike the three fields above, a missing samplename tag does not keep the
                    // old value; the catch resets it to "Sample".
                    MDIMainFrm.m_properties[dev].sampleName = elementsInfo.Item(0).InnerXml.ToString();
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].sampleName = "Sample";
                }
                // setValue holds the raw integer so the limit can be tested before the value goes
                // into the double field. Worked: "120" stores 120.0, "5000" stores 5000.0, and
                // "5001" stores 35.0.
                int setValue;
                try
                {
                    elementsInfo = doc.GetElementsByTagName("inttime");
                    // Parsed as Int32, so text with a fraction such as "35.5" fails and gives
                    // 35.0. Values above 5000 are replaced by the 35.0 default, not capped at
                    // 5000. Zero and negative values pass unchanged.
                    setValue = Int32.Parse(elementsInfo[0].InnerXml);
                    if (setValue > 5000) MDIMainFrm.m_properties[dev].IntegrationTime = 35.0;
                    else MDIMainFrm.m_properties[dev].IntegrationTime = setValue;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].IntegrationTime = 35.0;
                }
                // Worked: "1023" stores 1023.0 and "1024" stores 1.0. "2.5" fails the Int32 parse
                // and also stores 1.0.
                int gain;
                try
                {
                    elementsInfo = doc.GetElementsByTagName("gain");
                    gain = Int32.Parse(elementsInfo[0].InnerXml);
                    // Above 1023 the gain falls back to 1.0. The saved Gain is a double, so only
                    // whole values parse.
                    if (gain > 1023) MDIMainFrm.m_properties[dev].Gain = 1.0;
                    else MDIMainFrm.m_properties[dev].Gain = gain;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].Gain = 1.0;
                }
                // Worked: "1024" stores 1024.0 and "1025" stores 0.0. A negative value such as
                // "-3" passes unchanged, because only the upper limit is tested.
                int blacklevel;
                try
                {
                    elementsInfo = doc.GetElementsByTagName("blacklevel");
                    blacklevel = Int32.Parse(elementsInfo[0].InnerXml);
                    // The limit here is 1024, one above the gain limit; larger values become 0.0.
                    if (blacklevel > 1024) MDIMainFrm.m_properties[dev].blackLevel = 0.0;
                    else MDIMainFrm.m_properties[dev].blackLevel = blacklevel;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].blackLevel = 0.0;
                }
                // From here on, numbers are taken as parsed with no range check. Only inttime,
                // gain, blacklevel and overlaycount are limited.
                try
                {
                    elementsInfo = doc.GetElementsByTagName("timeAvg");
                    // No range check applies: "0" or a negative count is stored as written. Only
                    // missing or non-integer text gives 1.
                    MDIMainFrm.m_properties[dev].TimeAverage = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].TimeAverage = 1;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("BoxcarUse");
                    // Boolean.Parse accepts the "True"/"False" that bool.ToString writes, in any
                    // case. Any other text gives the default.
                    MDIMainFrm.m_properties[dev].Boxcar_use = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].Boxcar_use = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("BoxcarPnt");
                    // Boxcar_Point is read even when BoxcarUse is false, so the point count
                    // survives while smoothing is switched off. The fallback is 3.
                    MDIMainFrm.m_properties[dev].Boxcar_Point = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].Boxcar_Point = 3;
                }
                //FFT Smoothing Properties
                try
                {
                    elementsInfo = doc.GetElementsByTagName("FFTUse");
                    MDIMainFrm.m_properties[dev].FFT_use = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].FFT_use = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("FFTPer");
                    // The same pattern holds here: FFT_Per is kept whatever FFT_use says, with 50
                    // as the fallback and no range test.
                    MDIMainFrm.m_properties[dev].FFT_Per = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].FFT_Per = 50;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("AcqInterval");
                    // AcqInterval falls back to 0 when the tag is missing or its text is not an
                    // integer.
                    MDIMainFrm.m_properties[dev].AcqInterval = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].AcqInterval = 0;
                }
            
                FileInfo analysisFile;
                try
                {
                    elementsInfo = doc.GetElementsByTagName("SelAnalysis");
                    MDIMainFrm.m_properties[dev].SelAnalFile = elementsInfo[0].InnerXml.ToString();
                    // The selected analysis file must exist under AnalCFG in the startup folder.
                    // Otherwise "Not use" is stored, and that is what the next save writes.
                    analysisFile = new FileInfo(MDIMainFrm.startupPath + @"\AnalCFG\" + MDIMainFrm.m_properties[dev].SelAnalFile.ToString());
                    // An empty SelAnalysis makes the path name the AnalCFG folder itself, and
                    // FileInfo.Exists is false for a directory, so it also becomes "Not use". A
                    // stored "Not use" is looked up as a file of that name; when none exists, it
                    // stays "Not use".
                    if (!analysisFile.Exists)
                        MDIMainFrm.m_properties[dev].SelAnalFile = "Not use";
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].SelAnalFile = "Not use";
                }
             
                try
                {
                    elementsInfo = doc.GetElementsByTagName("AutoDark");
                    // The AutoDark tag maps to OffsetACorr. The tag and field names differ, so a
                    // rename has to be made in both places, here and in SaveProperty.
                    MDIMainFrm.m_properties[dev].OffsetACorr = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].OffsetACorr = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("OffsetVal");
                    // Numbers are written with the current culture's ToString and read back with
                    // the current culture's Parse. A file therefore only moves reliably between
                    // machines that use the same decimal separator.
                    MDIMainFrm.m_properties[dev].OffsetVal = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].OffsetVal = 0.0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("DarkCorrection");
                    // The DarkCorrection tag maps to stdarkCorrection, with false as the fallback.
                    MDIMainFrm.m_properties[dev].stdarkCorrection = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].stdarkCorrection = false;
                }
                // tmpString and tmpInt serve only the bad-pixel parsing below.
                string[] tmpString;
                int tmpInt;
                try
                {
                    elementsInfo = doc.GetElementsByTagName("BadPixel");
                    // The raw text is stored first and cleared again if any entry fails. So
                    // BadPixel and BadPixelArray either agree, or they are empty and null
                    // together.
                    MDIMainFrm.m_properties[dev].BadPixel = elementsInfo[0].InnerXml;

                    // Split on an empty string yields one empty entry, so the != "" test is what
                    // catches an empty list.
                    tmpString = MDIMainFrm.m_properties[dev].BadPixel.Split(',');
                    if ((MDIMainFrm.m_properties[dev].BadPixel != "") && (tmpString.Length > 0))
                    {
                        // Worked: "12,,40" splits into three entries. The empty middle entry fails
                        // Int32.Parse, which clears both fields. A trailing comma fails the same
                        // way.
                        MDIMainFrm.m_properties[dev].BadPixelArray = new int[tmpString.Length];
                        try
                        {
                            // The file holds 1-based pixel numbers and the array holds 0-based
                            // indices: "12,40" gives {11, 39}. Int32.Parse allows surrounding
                            // spaces, so "12, 40" also loads. Any entry that fails to parse clears
                            // both the text and the array.
                            for (tmpInt = 0; tmpInt < tmpString.Length; tmpInt++)
                            {
                                // Entries are not range-checked: "0" is stored as -1, and a
                                // repeated pixel number stays as two separate entries.
                                MDIMainFrm.m_properties[dev].BadPixelArray[tmpInt] = Int32.Parse(tmpString[tmpInt]) - 1;
                            }
                        }
                        catch
                        {
                            MDIMainFrm.m_properties[dev].BadPixel = "";
                            MDIMainFrm.m_properties[dev].BadPixelArray = null;
                        }
                    }
                    else
                    {
                        MDIMainFrm.m_properties[dev].BadPixel = "";
                        MDIMainFrm.m_properties[dev].BadPixelArray = null;
                    }
                }
                catch
                {
                    // This outer catch runs only when the tag itself is missing. Entries that fail
                    // to parse are handled by the inner catch above.
                    MDIMainFrm.m_properties[dev].BadPixel = "";
                    MDIMainFrm.m_properties[dev].BadPixelArray = null;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("VerticalFlip");
                    // The VerticalFlip tag maps to verticalFlip, with false as the fallback.
                    MDIMainFrm.m_properties[dev].verticalFlip = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].verticalFlip = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("NLCUse");
                    // A missing NLCUse sets nonlinearity_use to false here, although the defaults
                    // branch leaves that field as it was.
                    MDIMainFrm.m_properties[dev].nonlinearity_use = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].nonlinearity_use = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("irradUse");
                    // The irradUse tag maps to irradiance_use, with false as the fallback. The
                    // coefficients themselves come from LoadIrradCal, not from this file.
                    MDIMainFrm.m_properties[dev].irradiance_use = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].irradiance_use = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("filterUse");
                    // The filter tags map to the savitzky fields: filterUse to savitzky_use,
                    // filterOrder to savitzky_order and filterSidePoint to savitzky_point.
                    MDIMainFrm.m_properties[dev].savitzky_use = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].savitzky_use = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("filterOrder");
                    // Order and side points are read independently. Nothing here checks that the
                    // order fits the window the side points give.
                    MDIMainFrm.m_properties[dev].savitzky_order = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].savitzky_order = 3;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("filterSidePoint");
                    MDIMainFrm.m_properties[dev].savitzky_point = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].savitzky_point = 6;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("viewmode");
                    // Text that matches no branch throws nothing, so pViewMode keeps its previous
                    // value. Only a missing tag reaches the default in the catch. The same holds
                    // for every enum read by string comparison below, except RecordMode.
                    if (elementsInfo[0].InnerXml == "Pixel") MDIMainFrm.m_properties[dev].pViewMode = MDIMainFrm.CViewMode.Pixel;
                    else if (elementsInfo[0].InnerXml == "Wavelength") MDIMainFrm.m_properties[dev].pViewMode = MDIMainFrm.CViewMode.Wavelength;
                    else if (elementsInfo[0].InnerXml == "Wavenumber") MDIMainFrm.m_properties[dev].pViewMode = MDIMainFrm.CViewMode.Wavenumber;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pViewMode = MDIMainFrm.CViewMode.Wavelength;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("labelformat");
                    // Three label formats are recognised. The texts are those Enum.ToString
                    // produces in SaveProperty, and the comparison is case-sensitive.
                    if (elementsInfo[0].InnerXml == "Numeric") MDIMainFrm.m_properties[dev].pLabelFormat = MDIMainFrm.CLabelFormat.Numeric;
                    else if (elementsInfo[0].InnerXml == "Scientific") MDIMainFrm.m_properties[dev].pLabelFormat = MDIMainFrm.CLabelFormat.Scientific;
                    else if (elementsInfo[0].InnerXml == "LogScale") MDIMainFrm.m_properties[dev].pLabelFormat = MDIMainFrm.CLabelFormat.LogScale;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pLabelFormat = MDIMainFrm.CLabelFormat.Numeric;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("viewTrend");
                    // The viewTrend flag falls back to false.
                    MDIMainFrm.m_properties[dev].bviewTrend = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].bviewTrend = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("Trendmode");
                    // The seven texts must match the names SaveProperty writes with Enum.ToString
                    // exactly, in the same case.
                    if (elementsInfo[0].InnerXml == "Fixed") MDIMainFrm.m_properties[dev].pTimeTrendMode = MDIMainFrm.TrendMode.Fixed;
                    else if (elementsInfo[0].InnerXml == "AutoScaleLoose") MDIMainFrm.m_properties[dev].pTimeTrendMode = MDIMainFrm.TrendMode.AutoScaleLoose;
                    else if (elementsInfo[0].InnerXml == "AutoScaleExact") MDIMainFrm.m_properties[dev].pTimeTrendMode = MDIMainFrm.TrendMode.AutoScaleExact;
                    else if (elementsInfo[0].InnerXml == "ScopeChart") MDIMainFrm.m_properties[dev].pTimeTrendMode = MDIMainFrm.TrendMode.ScopeChart;
                    else if (elementsInfo[0].InnerXml == "StripChart") MDIMainFrm.m_properties[dev].pTimeTrendMode = MDIMainFrm.TrendMode.StripChart;
                    else if (elementsInfo[0].InnerXml == "AutoScaleVisibleLoose") MDIMainFrm.m_properties[dev].pTimeTrendMode = MDIMainFrm.TrendMode.AutoScaleVisibleLoose;
                    else if (elementsInfo[0].InnerXml == "AutoScaleVisibleExact") MDIMainFrm.m_properties[dev].pTimeTrendMode = MDIMainFrm.TrendMode.AutoScaleVisibleExact;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pTimeTrendMode = MDIMainFrm.TrendMode.ScopeChart;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("lineColor");
                    // Stored as the signed 32-bit ARGB value from ToArgb, alpha included. A named
                    // colour such as the default reloads as an unnamed colour with the same ARGB,
                    // and Color equality against the named colour is then false.
                    MDIMainFrm.m_properties[dev].linecolor = System.Drawing.Color.FromArgb(Int32.Parse(elementsInfo[0].InnerXml));
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].linecolor = System.Drawing.Color.Crimson;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("yAxisMax");
                    // yAxisMax is parsed as an Int32 with no range check, and 65535 is the
                    // fallback.
                    MDIMainFrm.m_properties[dev].YAxisMaxValue = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].YAxisMaxValue = 65535;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("viewRawPlot");
                    // The viewRawPlot flag falls back to false.
                    MDIMainFrm.m_properties[dev].viewRawPlot = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].viewRawPlot = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("spectrumdisplaymode");
                    // The three display-mode texts are compared case-sensitively with the names
                    // SaveProperty writes. SingleFrame is used only when the tag is missing.
                    if (elementsInfo[0].InnerXml.ToString() == "SingleFrame") MDIMainFrm.m_properties[dev].eStartMode = DataProcessing.StartMode.SingleFrame;
                    else if (elementsInfo[0].InnerXml.ToString() == "Overlay_Continuous") MDIMainFrm.m_properties[dev].eStartMode = DataProcessing.StartMode.Overlay_Continuous;
                    else if (elementsInfo[0].InnerXml.ToString() == "Overlay_Bundle") MDIMainFrm.m_properties[dev].eStartMode = DataProcessing.StartMode.Overlay_Bundle;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].eStartMode = DataProcessing.StartMode.SingleFrame;
                }
                try
                {
                    // Worked: "1" and "0" both give 10, and "2" gives 2. The text is parsed twice,
                    // and both parses give the same number.
                    elementsInfo = doc.GetElementsByTagName("overlaycount");
                    // Counts below 2 are replaced with 10, the default.
                    MDIMainFrm.m_properties[dev].iOverlayCount = (Int32.Parse(elementsInfo[0].InnerXml) < 2) ? 10 : Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].iOverlayCount = 10;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("PlotHistoryCapacity");
                    // PlotHistoryCapacity has no range check, and 10000 is the fallback.
                    MDIMainFrm.m_properties[dev].PlotHistoryCapacity = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].PlotHistoryCapacity = 10000;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("peakMethod");
                    // Only Maximum and Centroid are recognised.
                    if (elementsInfo[0].InnerXml == "Maximum") MDIMainFrm.m_properties[dev].pPeakMethod = MDIMainFrm.PeakMethod.Maximum;
                    else if (elementsInfo[0].InnerXml == "Centroid") MDIMainFrm.m_properties[dev].pPeakMethod = MDIMainFrm.PeakMethod.Centroid;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pPeakMethod = MDIMainFrm.PeakMethod.Maximum;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("noiseMulti");
                    // noiseMulti is parsed as a double in the current culture, with 5.0 as the
                    // fallback.
                    MDIMainFrm.m_properties[dev].NoiseMultiplier = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].NoiseMultiplier = 5.0;
                }

                try
                {
                    elementsInfo = doc.GetElementsByTagName("threshold");
                    // threshold and wdwidth are plain Int32 values, with 10 and 3 as their
                    // fallbacks.
                    MDIMainFrm.m_properties[dev].Threshold = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].Threshold = 10;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("wdwidth");
                    MDIMainFrm.m_properties[dev].wdWidth = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].wdWidth = 3;
                }
                // calmode is a scratch variable. It first takes the Calmode value and then the
                // Pointcount value; only the second one drives the point loop, through PointCount.
                int calmode;
                try
                {
                    elementsInfo = doc.GetElementsByTagName("Calmode");
                    // Worked: "2" sets both CalMode[dev] and PointCount to 2. PointCount is
                    // overwritten again if a Pointcount tag exists.
                    DeviceInit.CalMode[dev] = calmode = Int32.Parse(elementsInfo[0].InnerXml);
                    PointCount = calmode;
                }
                catch
                {
                    // Calmode is kept per device in DeviceInit.CalMode, not in m_properties. When
                    // it is missing or bad, devices below 30 and device 30 get 1, and higher
                    // numbers get 2.
                    if (dev < 30) DeviceInit.CalMode[dev] = 1;
                    else
                    {
                        DeviceInit.CalMode[dev] = 2;
                        if (dev == 30) { DeviceInit.CalMode[dev] = 1; }
                    }

                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("Pointcount");
                    // Without a Pointcount tag this block does nothing, so CalPointCnt and the
                    // stored points keep whatever they held before this load.
                    if (elementsInfo.Count > 0)
                    {
                        // Points always go into m_CalFile here, whatever Calmode holds.
                        // CalPointCnt is set before the points are read, so it keeps the full
                        // count even if the loop stops early.
                        DeviceInit.m_CalFile[dev].CalPointCnt[0] = calmode = Int32.Parse(elementsInfo[0].InnerXml);
                        PointCount = calmode;
                        // PointCount comes straight from the file. A count beyond the length of
                        // CalWL or CalPixel makes the assignment throw, and the outer catch then
                        // ends the loop.
                        for (int i = 0; i < PointCount; i++)
                        {
                            // Tags are numbered from Data1. A missing DataN gives a null node,
                            // which ends the loop the same way.
                            elementsInfo = doc.GetElementsByTagName("Data" + (i + 1).ToString());
                            // InnerText is used here, where most fields use InnerXml. For plain
                            // numeric text, both give the same string.
                            buffer = elementsInfo[0].InnerText.ToString(); //string 값을 buffer에 넣습니다.
                            nPos = buffer.IndexOf(";");
                            // Each DataN element is "wavelength×10;pixel", the same form
                            // SaveProperty writes. "5461;123.4" gives CalWL 546.1 and CalPixel
                            // 123.4. An element without ';' makes Substring throw, which ends the
                            // loop; the points read before it stay.
                            DeviceInit.m_CalFile[dev].CalWL[i] = Double.Parse(buffer.Substring(0, nPos).ToString()) / 10.0;
                            DeviceInit.m_CalFile[dev].CalPixel[i] = Double.Parse(buffer.Substring(nPos + 1).ToString());
                        }
                    }
                }
                catch {}
                try
                {
                    // The tag name must match SaveProperty's spelling character for character; the
                    // two methods share no constant.
                    elementsInfo = doc.GetElementsByTagName("ColorMeasurementTartget");
                    if (elementsInfo[0].InnerXml == "Reflectance") MDIMainFrm.m_properties[dev].pColorMethod = MDIMainFrm.ColorMeasurementTarget.Reflectance;
                    else if (elementsInfo[0].InnerXml == "Illumination") MDIMainFrm.m_properties[dev].pColorMethod = MDIMainFrm.ColorMeasurementTarget.Illumination;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pColorMethod = MDIMainFrm.ColorMeasurementTarget.Reflectance;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("ILLUMINANT");
                    // Four illuminant names are recognised. D65 is used when the tag is missing.
                    if (elementsInfo[0].InnerXml == "D50") MDIMainFrm.m_properties[dev].pIlluminant = MDIMainFrm.ILLUMINANT.D50;
                    else if (elementsInfo[0].InnerXml == "D65") MDIMainFrm.m_properties[dev].pIlluminant = MDIMainFrm.ILLUMINANT.D65;
                    else if (elementsInfo[0].InnerXml == "C") MDIMainFrm.m_properties[dev].pIlluminant = MDIMainFrm.ILLUMINANT.C;
                    else if (elementsInfo[0].InnerXml == "A") MDIMainFrm.m_properties[dev].pIlluminant = MDIMainFrm.ILLUMINANT.A;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pIlluminant = MDIMainFrm.ILLUMINANT.D65;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("Observer");
                    // Two observer names are recognised. CIE1964 is used when the tag is missing.
                    if (elementsInfo[0].InnerXml == "CIE1964") MDIMainFrm.m_properties[dev].pObserver = MDIMainFrm.OBSERVER.CIE1964;
                    else if (elementsInfo[0].InnerXml == "CIE1931") MDIMainFrm.m_properties[dev].pObserver = MDIMainFrm.OBSERVER.CIE1931;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pObserver = MDIMainFrm.OBSERVER.CIE1964;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("ReferenceLab");
                    // Two spellings both load as SetValue. SaveProperty writes the enum name, so
                    // after the next save only that spelling appears in the file.
                    if (elementsInfo[0].InnerXml == "PreviousValue") MDIMainFrm.m_properties[dev].pREFERENCELab = MDIMainFrm.REFERENCELab.PreviousValue;
                    else if (elementsInfo[0].InnerXml == "InputValue" || elementsInfo[0].InnerXml == "SetValue") MDIMainFrm.m_properties[dev].pREFERENCELab = MDIMainFrm.REFERENCELab.SetValue;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pREFERENCELab = MDIMainFrm.REFERENCELab.PreviousValue;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("WhiteReflection");
                    // WhiteReflection is parsed as a double in the current culture, with 98.5 as
                    // the fallback and no range test.
                    MDIMainFrm.m_properties[dev].ColorSet.WhiteReflectance = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].ColorSet.WhiteReflectance = 98.5;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("SamplingType");
                    // Four sampling names are recognised. Sampling_5nm is used when the tag is
                    // missing.
                    if (elementsInfo[0].InnerXml == "Sampling_5nm") MDIMainFrm.m_properties[dev].pSamType = MDIMainFrm.CSamType.Sampling_5nm;
                    else if (elementsInfo[0].InnerXml == "Sampling_JS5nm") MDIMainFrm.m_properties[dev].pSamType = MDIMainFrm.CSamType.Sampling_JS5nm;
                    else if (elementsInfo[0].InnerXml == "Sampling_1nm") MDIMainFrm.m_properties[dev].pSamType = MDIMainFrm.CSamType.Sampling_1nm;
                    else if (elementsInfo[0].InnerXml == "Sampling_Row") MDIMainFrm.m_properties[dev].pSamType = MDIMainFrm.CSamType.Sampling_Row;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pSamType = MDIMainFrm.CSamType.Sampling_5nm;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("SaveColor");
                    // SaveColor falls back to true, unlike most flags in this method.
                    MDIMainFrm.m_properties[dev].saveColor = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].saveColor = true;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("ChromaticityDaigram");
                    // The diagram tag is matched by the exact spelling SaveProperty writes.
                    if (elementsInfo[0].InnerXml == "CIE1931") MDIMainFrm.m_properties[dev].pChromaticityDiagram = MDIMainFrm.CChromaticityDiagram.CIE1931;
                    else if (elementsInfo[0].InnerXml == "CIE1960") MDIMainFrm.m_properties[dev].pChromaticityDiagram = MDIMainFrm.CChromaticityDiagram.CIE1960;
                    else if (elementsInfo[0].InnerXml == "CIE1976") MDIMainFrm.m_properties[dev].pChromaticityDiagram = MDIMainFrm.CChromaticityDiagram.CIE1976;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pChromaticityDiagram = MDIMainFrm.CChromaticityDiagram.CIE1931;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("SensitivityThreshold");
                    // SensitivityThreshold is an Int32 with 10 as the fallback.
                    MDIMainFrm.m_properties[dev].senThreshold = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].senThreshold = 10;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("MeasureDis");
                    // Parsed as Int32 although the field is written as a double: "2" loads, but
                    // "2.5" gives the 1.0 default. ISRadius below follows the same rule.
                    MDIMainFrm.m_properties[dev].ColorSet.inMeasureDistance = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].ColorSet.inMeasureDistance = 1.0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("ISRadius");
                    MDIMainFrm.m_properties[dev].ColorSet.inISRadius = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].ColorSet.inISRadius = 1.0;
                }
                // The colour library reads the codes of ColorSet, which the property setters map
                // from these settings (A 0, C 1, D65 2, D50 3; 1 nm 0, 5 nm 1, JS 5 nm 3, row 2).
                MDIMainFrm.m_properties[dev].ColorSet.ColorTarget = (MDIMainFrm.m_properties[dev].pColorMethod == MDIMainFrm.ColorMeasurementTarget.Illumination) ? 0 : 1;
                // The enum's integer value indexes a four-entry table, and no try surrounds it. A
                // value outside 0 to 3 throws IndexOutOfRangeException out of createProperties,
                // and every field read before it stays set.
                MDIMainFrm.m_properties[dev].ColorSet.ILLUMINANT = (new[] { 0, 1, 3, 2 })[(int)MDIMainFrm.m_properties[dev].pIlluminant];
                // CIE1964 gives 1; any other observer, including CIE1931, gives 0.
                MDIMainFrm.m_properties[dev].ColorSet.Observer = (MDIMainFrm.m_properties[dev].pObserver == MDIMainFrm.OBSERVER.CIE1964) ? 1 : 0;
                // PreviousValue gives 1; any other choice gives 0.
                MDIMainFrm.m_properties[dev].ColorSet.ReferenceLab = (MDIMainFrm.m_properties[dev].pREFERENCELab == MDIMainFrm.REFERENCELab.PreviousValue) ? 1 : 0;
                // The same table rule applies as for ILLUMINANT: the sampling enum's integer value
                // must lie between 0 and 3.
                MDIMainFrm.m_properties[dev].ColorSet.samplingInterval = (new[] { 2, 0, 1, 3 })[(int)MDIMainFrm.m_properties[dev].pSamType];
                try
                {
                    elementsInfo = doc.GetElementsByTagName("ViewColorParam");
                    // InnerText keeps the comma-separated column list as plain text. The fallback
                    // lists the default colour columns.
                    MDIMainFrm.m_properties[dev].ViewColorValue = elementsInfo[0].InnerText;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].ViewColorValue = "COLOR,CIEx,CIEy,L*,a*,b*,ΔE*ab";
                }
                try
                {
                    // The test reads the currently selected device index, not dev, so what one
                    // device gets depends on which device is selected when it loads. Index 31
                    // always gets Excel. Unknown text keeps the previous format.
                    if (MDIMainFrm.SelDevIndex != 31)
                    {
                        elementsInfo = doc.GetElementsByTagName("SRMethod");
                        if (elementsInfo[0].InnerXml == "Database") MDIMainFrm.m_properties[dev].pSRFormat = MDIMainFrm.SRFormat.Database;
                        else if (elementsInfo[0].InnerXml == "Excel") MDIMainFrm.m_properties[dev].pSRFormat = MDIMainFrm.SRFormat.Excel;
                    }
                    else
                        MDIMainFrm.m_properties[dev].pSRFormat = MDIMainFrm.SRFormat.Excel;
                }
                catch
                {
                    // This catch runs only when the tag is missing while a device index other than
                    // 31 is selected. With index 31 selected, the else branch sets Excel without
                    // reading the tag.
                    MDIMainFrm.m_properties[dev].pSRFormat = MDIMainFrm.SRFormat.Database;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("SaveParam");
                    // SaveParam falls back to true, while SaveRaw below falls back to false.
                    MDIMainFrm.m_properties[dev].saveParam = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].saveParam = true;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("SaveRaw");
                    MDIMainFrm.m_properties[dev].saveRaw = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].saveRaw = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RecordMode");
                    // Unlike the other choices, any unrecognised text selects Unlimited here. Only
                    // a missing tag gives DataSize.
                    if (elementsInfo[0].InnerXml == "DataSize") MDIMainFrm.m_properties[dev].pRecordMode = MDIMainFrm.CRecordMode.DataSize;
                    else if (elementsInfo[0].InnerXml == "Period") MDIMainFrm.m_properties[dev].pRecordMode = MDIMainFrm.CRecordMode.Period;
                    else MDIMainFrm.m_properties[dev].pRecordMode = MDIMainFrm.CRecordMode.Unlimited;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].pRecordMode = MDIMainFrm.CRecordMode.DataSize;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("rdValue");
                    // rdValue and rdInterval are Int32 values with no range check, falling back to
                    // 2 and 1000.
                    MDIMainFrm.m_properties[dev].rd_value = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].rd_value = 2;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("rdInterval");
                    MDIMainFrm.m_properties[dev].rd_interval = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].rd_interval = 1000;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("Memo");
                    // Memo uses InnerXml, so the stored text is whatever sits between the tags. A
                    // missing tag gives an empty string.
                    MDIMainFrm.m_properties[dev].strMemo = elementsInfo[0].InnerXml;
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].strMemo = "";
                }
                //CM Mode Config
                try
                {
                    elementsInfo = doc.GetElementsByTagName("CMDelayBL");
                    // The CMDelayBL tag maps to MONODelayBL. The CM and DET tags carry names that
                    // differ from their fields, so any rename must also be made in SaveProperty.
                    MDIMainFrm.m_properties[dev].MONODelayBL = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].MONODelayBL = 0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("CMStartWL");
                    // Start, end and interval are read independently. Nothing checks that start
                    // lies below end or that the interval is positive. The fallbacks are 300.0,
                    // 400.0 and 1.0.
                    MDIMainFrm.m_properties[dev].DETStartWL = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].DETStartWL = 300.0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("CMEndWL");
                    MDIMainFrm.m_properties[dev].DETEndWL = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].DETEndWL = 400.0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("CMIntervalWL");
                    MDIMainFrm.m_properties[dev].DETInterval = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].DETInterval = 1.0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("CMScanMode");
                    // CMScanMode falls back to true.
                    MDIMainFrm.m_properties[dev].DETScanMode = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].DETScanMode = true;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("DETHV");
                    // Tag-to-field mapping: DETHV goes to CurrentHV, DETRC to RCV, DETGain to
                    // ADGainV, DETTriggerLV to TrigLevelV, DETAVG to SampleAvg, DETTrgSource to
                    // TrigSourceCEV, DETMONSource to MonSource and DETHVSource to HvSource. Each
                    // is an Int32 with its own fallback.
                    MDIMainFrm.m_properties[dev].CurrentHV = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].CurrentHV = 500;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("DETRC");
                    MDIMainFrm.m_properties[dev].RCV = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RCV = 1;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("DETGain");
                    MDIMainFrm.m_properties[dev].ADGainV = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].ADGainV = 1;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("DETTriggerLV");
                    MDIMainFrm.m_properties[dev].TrigLevelV = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].TrigLevelV = 30;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("DETAVG");
                    MDIMainFrm.m_properties[dev].SampleAvg = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].SampleAvg = 1;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("DETTrgSource");
                    MDIMainFrm.m_properties[dev].TrigSourceCEV = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].TrigSourceCEV = 2;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("DETMONSource");
                    MDIMainFrm.m_properties[dev].MonSource = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].MonSource = 0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("DETHVSource");
                    MDIMainFrm.m_properties[dev].HvSource = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].HvSource = 1;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanLaserWL");
                    // LaserWL is a double parsed in the current culture, 532.0 when missing.
                    MDIMainFrm.m_properties[dev].RamanSetValue.LaserWL = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.LaserWL = 532.0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanXCrop");
                    // The crop flags are independent of the range values below, and both fall back
                    // to false.
                    MDIMainFrm.m_properties[dev].RamanSetValue.bxCrop = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.bxCrop = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanYCrop");
                    MDIMainFrm.m_properties[dev].RamanSetValue.byCrop = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.byCrop = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanXStartRS");
                    // The four range values fall back to 0 to 5000 on X and 0 to 65535 on Y.
                    // Nothing checks that a start lies below its end.
                    MDIMainFrm.m_properties[dev].RamanSetValue.xStartRS = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.xStartRS = 0.0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanXEndRS");
                    MDIMainFrm.m_properties[dev].RamanSetValue.xEndRS = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.xEndRS = 5000.0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanYStartRS");
                    MDIMainFrm.m_properties[dev].RamanSetValue.yStartRS = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.yStartRS = 0.0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanYEndRS");
                    MDIMainFrm.m_properties[dev].RamanSetValue.yEndRS = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.yEndRS = 65535.0;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanBaselineFitMethod");
                    // Accepts the enum name or its numeric value; any other text gives airPLS. An
                    // integer outside the enum is taken without a check.
                    MDIMainFrm.m_properties[dev].RamanSetValue.BaseFittingMethod = (MDIMainFrm.BaselineMethod)Enum.Parse(typeof(MDIMainFrm.BaselineMethod), elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.BaseFittingMethod = MDIMainFrm.BaselineMethod.airPLS;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanBLFitFactor");
                    // Factor is parsed as an Int32 with 100000 as the fallback. Text in exponent
                    // form such as "1e5" fails the parse and gives that fallback.
                    MDIMainFrm.m_properties[dev].RamanSetValue.Factor = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.Factor = 100000;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanBLFitOrder");
                    // Order is parsed as a double, although its fallback is the integer 2.
                    MDIMainFrm.m_properties[dev].RamanSetValue.Order = Double.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.Order = 2;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanBLFitIteration");
                    // Iterations is parsed as an Int32, with 10 as the fallback.
                    MDIMainFrm.m_properties[dev].RamanSetValue.Iterations = Int32.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.Iterations = 10;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanRTBaseFitting");
                    // RTBaseFitting falls back to false, bFullDataGraph below to true and
                    // bShowRamanTrend to false.
                    MDIMainFrm.m_properties[dev].RamanSetValue.RTBaseFitting = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.RTBaseFitting = false;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanShowFullGraph");
                    MDIMainFrm.m_properties[dev].RamanSetValue.bFullDataGraph = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.bFullDataGraph = true;
                }
                try
                {
                    elementsInfo = doc.GetElementsByTagName("RamanShowTrend");
                    MDIMainFrm.m_properties[dev].RamanSetValue.bShowRamanTrend = Boolean.Parse(elementsInfo[0].InnerXml);
                }
                catch
                {
                    MDIMainFrm.m_properties[dev].RamanSetValue.bShowRamanTrend = false;
                }
            }
            else
            {
                // Defaults for a missing or short file. Fields not listed here, such as
                // nonlinearity_use, BadPixel, BadPixelArray and MONODelayBL, keep whatever value
                // they had. savitzky_point is 4 here but 6 when the tag is missing from a loaded
                // file, and RCV is 0 here but 1 there.
                MDIMainFrm.m_properties[dev].strOrganization = "RenneRa";
                // Calibration points in DeviceInit.m_CalFile are not touched in this branch. Only
                // CalMode is set, at the very end.
                MDIMainFrm.m_properties[dev].strOperator = "SP";
                MDIMainFrm.m_properties[dev].prjName = "PROJECT NAME";
                MDIMainFrm.m_properties[dev].sampleName = "Sample";
                // These values match the fallbacks the loaded branch uses for missing tags, apart
                // from the differences noted above.
                MDIMainFrm.m_properties[dev].IntegrationTime = 35.0;
                MDIMainFrm.m_properties[dev].Gain = 1.0;
                MDIMainFrm.m_properties[dev].blackLevel = 0.0;
                MDIMainFrm.m_properties[dev].TimeAverage = 1;
                MDIMainFrm.m_properties[dev].Boxcar_use = false;
                MDIMainFrm.m_properties[dev].Boxcar_Point = 3;
                MDIMainFrm.m_properties[dev].FFT_use = false;
                MDIMainFrm.m_properties[dev].FFT_Per = 50;
                MDIMainFrm.m_properties[dev].AcqInterval = 0;
                MDIMainFrm.m_properties[dev].OffsetACorr = false;
                MDIMainFrm.m_properties[dev].OffsetVal = 0.0;
                MDIMainFrm.m_properties[dev].verticalFlip = false;
                MDIMainFrm.m_properties[dev].stdarkCorrection = false;
                // SelAnalFile is set to "Not use" without a file check, which is what the loaded
                // branch stores when the named file is missing.
                MDIMainFrm.m_properties[dev].SelAnalFile = "Not use";
                MDIMainFrm.m_properties[dev].pViewMode = MDIMainFrm.CViewMode.Wavelength;
                MDIMainFrm.m_properties[dev].pLabelFormat = MDIMainFrm.CLabelFormat.Numeric;
                MDIMainFrm.m_properties[dev].bviewTrend = false;
                MDIMainFrm.m_properties[dev].pTimeTrendMode = MDIMainFrm.TrendMode.ScopeChart;
                MDIMainFrm.m_properties[dev].PlotHistoryCapacity = 10000;
                MDIMainFrm.m_properties[dev].pPeakMethod = MDIMainFrm.PeakMethod.Maximum;
                MDIMainFrm.m_properties[dev].NoiseMultiplier = 5.0;
                MDIMainFrm.m_properties[dev].Threshold = 10;
                MDIMainFrm.m_properties[dev].wdWidth = 3;
                MDIMainFrm.m_properties[dev].savitzky_order = 3;
                MDIMainFrm.m_properties[dev].savitzky_point = 4;
                MDIMainFrm.m_properties[dev].savitzky_use = false;
                MDIMainFrm.m_properties[dev].irradiance_use = false;
                MDIMainFrm.m_properties[dev].linecolor = System.Drawing.Color.Crimson;
                MDIMainFrm.m_properties[dev].YAxisMaxValue = 65535;
                MDIMainFrm.m_properties[dev].viewRawPlot = false;
                MDIMainFrm.m_properties[dev].eStartMode = DataProcessing.StartMode.SingleFrame;
                MDIMainFrm.m_properties[dev].iOverlayCount = 10;
                MDIMainFrm.m_properties[dev].pColorMethod = MDIMainFrm.ColorMeasurementTarget.Reflectance;
                MDIMainFrm.m_properties[dev].pIlluminant = MDIMainFrm.ILLUMINANT.D65;
                MDIMainFrm.m_properties[dev].pObserver = MDIMainFrm.OBSERVER.CIE1964;
                MDIMainFrm.m_properties[dev].pREFERENCELab = MDIMainFrm.REFERENCELab.PreviousValue;
                // The ColorSet codes are written directly here instead of being computed from the
                // enums as in the loaded branch. They must stay in step with pColorMethod,
                // pIlluminant, pObserver and pREFERENCELab, set just above.
                MDIMainFrm.m_properties[dev].ColorSet.ColorTarget = 1;    //Reflectance
                MDIMainFrm.m_properties[dev].ColorSet.ILLUMINANT = 2; //D65
                MDIMainFrm.m_properties[dev].ColorSet.Observer = 1; //CIE1964
                MDIMainFrm.m_properties[dev].ColorSet.ReferenceLab = 1;    //PreviousValue
                MDIMainFrm.m_properties[dev].ColorSet.WhiteReflectance = 98.5;
                MDIMainFrm.m_properties[dev].ViewColorValue = "COLOR,CIEx,CIEy,L*,a*,b*,ΔE*ab";
                MDIMainFrm.m_properties[dev].pSamType = MDIMainFrm.CSamType.Sampling_5nm;
                // samplingInterval follows the same rule and must agree with pSamType.
                MDIMainFrm.m_properties[dev].ColorSet.samplingInterval = 1; //5nm
                MDIMainFrm.m_properties[dev].saveColor = true;
                MDIMainFrm.m_properties[dev].pChromaticityDiagram = MDIMainFrm.CChromaticityDiagram.CIE1931;
                MDIMainFrm.m_properties[dev].ColorSet.inMeasureDistance = 1.0;
                MDIMainFrm.m_properties[dev].ColorSet.inISRadius = 1.0;
                MDIMainFrm.m_properties[dev].senThreshold = 10;
                MDIMainFrm.m_properties[dev].saveParam = true;
                MDIMainFrm.m_properties[dev].saveRaw = false;
                MDIMainFrm.m_properties[dev].pRecordMode = MDIMainFrm.CRecordMode.DataSize;
                MDIMainFrm.m_properties[dev].rd_value = 2;
                MDIMainFrm.m_properties[dev].rd_interval = 1000;
                MDIMainFrm.m_properties[dev].pSRFormat = MDIMainFrm.SRFormat.Database;
                MDIMainFrm.m_properties[dev].strMemo = "";

                // MONODelayBL is not among these DET defaults, so it keeps its earlier value.
                MDIMainFrm.m_properties[dev].DETStartWL = 300.0;
                MDIMainFrm.m_properties[dev].DETEndWL = 400.0;
                MDIMainFrm.m_properties[dev].DETInterval = 1.0;
                MDIMainFrm.m_properties[dev].DETScanMode = true;
                MDIMainFrm.m_properties[dev].CurrentHV = 500;
                MDIMainFrm.m_properties[dev].RCV = 0;
                MDIMainFrm.m_properties[dev].ADGainV = 1;
                MDIMainFrm.m_properties[dev].TrigLevelV = 30;
                MDIMainFrm.m_properties[dev].SampleAvg = 1;
                MDIMainFrm.m_properties[dev].TrigSourceCEV = 2;
                MDIMainFrm.m_properties[dev].MonSource = 0;
                MDIMainFrm.m_properties[dev].HvSource = 1;

                // The Raman defaults equal the loaded branch's fallbacks one for one.
                MDIMainFrm.m_properties[dev].RamanSetValue.LaserWL = 532.0;
                MDIMainFrm.m_properties[dev].RamanSetValue.bxCrop = false;
                MDIMainFrm.m_properties[dev].RamanSetValue.byCrop = false;
                MDIMainFrm.m_properties[dev].RamanSetValue.xStartRS = 0.0;
                MDIMainFrm.m_properties[dev].RamanSetValue.xEndRS = 5000.0;
                MDIMainFrm.m_properties[dev].RamanSetValue.yStartRS = 0.0;
                MDIMainFrm.m_properties[dev].RamanSetValue.yEndRS = 65535.0;
                MDIMainFrm.m_properties[dev].RamanSetValue.BaseFittingMethod = MDIMainFrm.BaselineMethod.airPLS;
                MDIMainFrm.m_properties[dev].RamanSetValue.Factor = 100000;
                MDIMainFrm.m_properties[dev].RamanSetValue.Order = 2;
                MDIMainFrm.m_properties[dev].RamanSetValue.Iterations = 10;
                MDIMainFrm.m_properties[dev].RamanSetValue.RTBaseFitting = false;
                MDIMainFrm.m_properties[dev].RamanSetValue.bFullDataGraph = true;
                MDIMainFrm.m_properties[dev].RamanSetValue.bShowRamanTrend = false;
                // Default calibration mode by slot: below 10 gives 1, 10 to 29 gives 2, 30 gives
                // 1, and 31 or above is left unchanged. These ranges differ from the ones used
                // when Calmode fails to parse in a loaded file.
                if (dev < 10) DeviceInit.CalMode[dev] = 1;
                else if (dev >= 10 && dev < 31)
                {
                    DeviceInit.CalMode[dev] = 2;
                    if (dev == 30) { DeviceInit.CalMode[dev] = 1; }
                }
            }
        }

        #region IradCal 설정 불러오기

        /// <summary>
        /// Loads the per-pixel irradiance coefficients for one device from
        /// config\&lt;serial&gt;_IrradCal.config. If that file is missing, it is created with all
        /// coefficients at 1.0.
        /// </summary>
        public void LoadIrradCal(int dev)
        {
            // i indexes IrradCal in both branches; coeffCnt bounds only the read loop.
            int i, coeffCnt;
            string coeffString;

            XmlDocument doc = new XmlDocument();
            // The coefficient file sits next to the settings file and is named from the same
            // serial with an _IrradCal suffix. A null serial gives a file named _IrradCal.config.
            FileInfo file = new FileInfo(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[dev].strSerial?.ToString() + "_IrradCal.config");
            if (file.Exists)
            {
                // doc.Load sits outside any try, so a file that is not well-formed XML throws to
                // the caller.
                doc.Load(file.FullName);
                XmlNodeList elements = doc.GetElementsByTagName("Coeff_Count");
                // Coeff_Count and Coeff_Data are read outside any try, so a file without them
                // throws to the caller.
                coeffCnt = Int32.Parse(elements[0].InnerXml);
                elements = doc.GetElementsByTagName("Coeff_Data");
                // Coeff_Data is read as InnerText: one string that holds every pixel line.
                coeffString = elements[0].InnerText.ToString();

                int j, nPos2;
                // j is the running search position. The index column is never read, so coefficient
                // i comes from the i-th line, whatever number that line starts with.
                j = 0;
                // Coeff_Data holds one line per pixel: index, tab, wavelength, tab, coefficient,
                // CRLF. The scan starts at the first "1" character, which is the first index when
                // the data begins with CRLF, as the file written below does. Each pass skips two
                // tabs and reads up to the next CRLF. The substring ends on the '\r', which
                // Double.Parse accepts as trailing white space. For "\r\n1\t350.2\t0.98\r\n2\t..."
                // the first pass reads 0.98. A parse failure stops the loop: coefficients already
                // read stay, and the rest keep their earlier values.
                try
                {
                    j = coeffString.IndexOf("1", j);
                    // The loop trusts Coeff_Count. An index past the end of IrradCal throws into
                    // the same catch as a parse failure, leaving the coefficients read so far.
                    for (i = 0; i < coeffCnt; i++)
                    {
                        j = coeffString.IndexOf("\t", j + 1);
                        j = coeffString.IndexOf("\t", j + 1);
                        nPos2 = coeffString.IndexOf("\r\n", j + 1);
                        DeviceInit.m_CurrentData[dev].IrradCal[i] = Double.Parse(coeffString.Substring(j + 1, nPos2 - j).ToString());
                    }
                }
                catch { }
            }
            else
            {
                // With no file, every coefficient becomes 1.0 and a file with those values is
                // written, so the next load reads it. WLTable for this device must already hold
                // PixelCnt entries. Each line looks like "1\t350.2\t1", with the wavelength at one
                // decimal.
                coeffString = "\r\n";
                // IrradCal must also hold at least PixelCnt entries, since every entry up to
                // PixelCnt is set to 1.0.
                for (i = 0; i < DeviceInit.PixelCnt[dev]; i++)
                {
                    DeviceInit.m_CurrentData[dev].IrradCal[i] = 1.0;
                    // 1.ToString() writes "1", which Double.Parse reads back as 1.0. The leading
                    // "\r\n" set above makes the first pixel index the first "1" in the data,
                    // which is where the loader starts its scan.
                    coeffString = coeffString + (i + 1).ToString() + "\t" + DeviceInit.m_CurrentData[dev].WLTable[i].ToString("F1") + "\t" + 1.ToString() + "\r\n";
                }
                //New IrradCal File 생성
                XmlTextWriter xwriter;
                // This is the same path the load branch reads, so the next call takes that branch.
                xwriter = new XmlTextWriter(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[dev].strSerial?.ToString() + "_IrradCal.config", System.Text.Encoding.UTF8);
                xwriter.Formatting = Formatting.Indented;
                xwriter.WriteStartElement("Irradiance");
                // Coeff_Count equals the number of lines written, so the next load reads exactly
                // those lines.
                xwriter.WriteElementString("Coeff_Count", DeviceInit.PixelCnt[dev].ToString());
                xwriter.WriteElementString("Coeff_Data", coeffString);
                xwriter.WriteEndElement();
                xwriter.Flush();
                // Close releases the file handle.
                xwriter.Close();
            }

        }
        #endregion
        /// <summary>
        /// 장비 프로퍼티 설정 SAVE(Load에서 Set한 내용도 저장됨)
        /// </summary>
        /// <param name="devNum"></param>
        public void SaveProperty(int devNum)
        {
            // Rewrites the whole .config for this serial from m_properties. Element names must
            // stay matched with createProperties. That method finds each element by tag name
            // anywhere in the file, so order and nesting do not matter when loading.
            XmlTextWriter xwriter = new XmlTextWriter(MDIMainFrm.startupPath + @"\config\" + MDIMainFrm.m_properties[devNum].strSerial.ToString() + ".config", System.Text.Encoding.UTF8);
            // strSerial must be non-null here. It is dereferenced without ?. both in the path
            // above and in the attribute below, while the loaders accept a null serial.
            xwriter.Formatting = Formatting.Indented;
            xwriter.WriteStartElement("properties");
            // createProperties reads back neither this serial attribute nor devicetype; both are
            // written without being loaded.
            xwriter.WriteAttributeString("serial", MDIMainFrm.m_properties[devNum].strSerial.ToString());
            // strModel has no fallback, unlike the name fields below, so it must be set before
            // saving.
            xwriter.WriteElementString("devicetype", MDIMainFrm.m_properties[devNum].strModel.ToString());
            // ToString runs before the write, so a null field throws first and only the fallback
            // element is written.
            try
            {
                xwriter.WriteElementString("organization", MDIMainFrm.m_properties[devNum].strOrganization.ToString());
            }
            catch
            {
                xwriter.WriteElementString("organization", "RenneRa");
            }
            try
            {
                xwriter.WriteElementString("operator", MDIMainFrm.m_properties[devNum].strOperator.ToString());
            }
            catch
            {
                xwriter.WriteElementString("operator", "SP");
            }
            try
            {
                xwriter.WriteElementString("pjtname", MDIMainFrm.m_properties[devNum].prjName.ToString());
            }
            catch
            {
                xwriter.WriteElementString("pjtname", "PROJECT NAME");
            }
            try
            {
                xwriter.WriteElementString("samplename", MDIMainFrm.m_properties[devNum].sampleName.ToString());
            }
            catch
            {
                xwriter.WriteElementString("samplename", "Sample");
            }
            // A whole-number double is written without a fraction, so 120.0 becomes "120" and
            // reloads through the Int32 parse. gain and blacklevel below behave the same way.
            xwriter.WriteElementString("inttime", MDIMainFrm.m_properties[devNum].IntegrationTime.ToString());
            xwriter.WriteElementString("gain", MDIMainFrm.m_properties[devNum].Gain.ToString());
            xwriter.WriteElementString("blacklevel", MDIMainFrm.m_properties[devNum].blackLevel.ToString());
            // Each value is written with its own ToString, and booleans appear as "True" or
            // "False", which Boolean.Parse reads back.
            xwriter.WriteElementString("timeAvg", MDIMainFrm.m_properties[devNum].TimeAverage.ToString());
            xwriter.WriteElementString("BoxcarUse", MDIMainFrm.m_properties[devNum].Boxcar_use.ToString());
            xwriter.WriteElementString("BoxcarPnt", MDIMainFrm.m_properties[devNum].Boxcar_Point.ToString());
            //FFT Smoothing Properties
            xwriter.WriteElementString("FFTUse", MDIMainFrm.m_properties[devNum].FFT_use.ToString());
            xwriter.WriteElementString("FFTPer", MDIMainFrm.m_properties[devNum].FFT_Per.ToString());
            xwriter.WriteElementString("AcqInterval", MDIMainFrm.m_properties[devNum].AcqInterval.ToString());
            // SelAnalFile is dereferenced with no fallback. createProperties sets it on every
            // path, to "Not use" when nothing else applies.
            xwriter.WriteElementString("SelAnalysis", MDIMainFrm.m_properties[devNum].SelAnalFile.ToString());
            xwriter.WriteElementString("AutoDark", MDIMainFrm.m_properties[devNum].OffsetACorr.ToString());
            xwriter.WriteElementString("OffsetVal", MDIMainFrm.m_properties[devNum].OffsetVal.ToString());
            xwriter.WriteElementString("DarkCorrection", MDIMainFrm.m_properties[devNum].stdarkCorrection.ToString());
            // A null BadPixel is written as an empty element, which loads back as no bad pixels.
            if (MDIMainFrm.m_properties[devNum].BadPixel != null) xwriter.WriteElementString("BadPixel", MDIMainFrm.m_properties[devNum].BadPixel.ToString());
            else xwriter.WriteElementString("BadPixel", "");
            xwriter.WriteElementString("VerticalFlip", MDIMainFrm.m_properties[devNum].verticalFlip.ToString());
            xwriter.WriteElementString("NLCUse", MDIMainFrm.m_properties[devNum].nonlinearity_use.ToString());
            xwriter.WriteElementString("irradUse", MDIMainFrm.m_properties[devNum].irradiance_use.ToString());
            xwriter.WriteElementString("filterUse", MDIMainFrm.m_properties[devNum].savitzky_use.ToString());
            xwriter.WriteElementString("filterOrder", MDIMainFrm.m_properties[devNum].savitzky_order.ToString());
            xwriter.WriteElementString("filterSidePoint", MDIMainFrm.m_properties[devNum].savitzky_point.ToString());
            // Enum values are written by name, and createProperties compares those names as
            // literals. Renaming an enum member changes the saved text, and the matching literal
            // there must change with it.
            xwriter.WriteElementString("viewmode", MDIMainFrm.m_properties[devNum].pViewMode.ToString());
            xwriter.WriteElementString("labelformat", MDIMainFrm.m_properties[devNum].pLabelFormat.ToString());
            xwriter.WriteElementString("viewTrend", MDIMainFrm.m_properties[devNum].bviewTrend.ToString());
            xwriter.WriteElementString("Trendmode", MDIMainFrm.m_properties[devNum].pTimeTrendMode.ToString());
            xwriter.WriteElementString("PlotHistoryCapacity", MDIMainFrm.m_properties[devNum].PlotHistoryCapacity.ToString());
            // ToArgb keeps alpha; createProperties restores the colour with FromArgb.
            xwriter.WriteElementString("lineColor", MDIMainFrm.m_properties[devNum].linecolor.ToArgb().ToString());
            xwriter.WriteElementString("yAxisMax", MDIMainFrm.m_properties[devNum].YAxisMaxValue.ToString());
            xwriter.WriteElementString("viewRawPlot", MDIMainFrm.m_properties[devNum].viewRawPlot.ToString());
            xwriter.WriteElementString("spectrumdisplaymode", MDIMainFrm.m_properties[devNum].eStartMode.ToString());
            // An overlay count below 2 is written as it is and becomes 10 on the next load.
            xwriter.WriteElementString("overlaycount", MDIMainFrm.m_properties[devNum].iOverlayCount.ToString());
            xwriter.WriteElementString("peakMethod", MDIMainFrm.m_properties[devNum].pPeakMethod.ToString());
            xwriter.WriteElementString("noiseMulti", MDIMainFrm.m_properties[devNum].NoiseMultiplier.ToString());
            xwriter.WriteElementString("threshold", MDIMainFrm.m_properties[devNum].Threshold.ToString());
            xwriter.WriteElementString("wdwidth", MDIMainFrm.m_properties[devNum].wdWidth.ToString());
            // color meter data save
            xwriter.WriteElementString("ColorMeasurementTartget", MDIMainFrm.m_properties[devNum].pColorMethod.ToString());
            xwriter.WriteElementString("ILLUMINANT", MDIMainFrm.m_properties[devNum].pIlluminant.ToString());
            xwriter.WriteElementString("Observer", MDIMainFrm.m_properties[devNum].pObserver.ToString());
            xwriter.WriteElementString("ReferenceLab", MDIMainFrm.m_properties[devNum].pREFERENCELab.ToString());
            xwriter.WriteElementString("WhiteReflection", MDIMainFrm.m_properties[devNum].ColorSet.WhiteReflectance.ToString());
            xwriter.WriteElementString("SamplingType", MDIMainFrm.m_properties[devNum].pSamType.ToString());
            //color meter save option ; recod point spectrum & measurement param
            xwriter.WriteElementString("SaveColor", MDIMainFrm.m_properties[devNum].saveColor.ToString());
            xwriter.WriteElementString("ChromaticityDaigram", MDIMainFrm.m_properties[devNum].pChromaticityDiagram.ToString());
            xwriter.WriteElementString("MeasureDis", MDIMainFrm.m_properties[devNum].ColorSet.inMeasureDistance.ToString());
            xwriter.WriteElementString("ISRadius", MDIMainFrm.m_properties[devNum].ColorSet.inISRadius.ToString());
            // ViewColorValue is passed as a string directly, without ToString.
            xwriter.WriteElementString("ViewColorParam", MDIMainFrm.m_properties[devNum].ViewColorValue);
            xwriter.WriteElementString("SensitivityThreshold", MDIMainFrm.m_properties[devNum].senThreshold.ToString());
            xwriter.WriteElementString("SaveParam", MDIMainFrm.m_properties[devNum].saveParam.ToString());
            xwriter.WriteElementString("SaveRaw", MDIMainFrm.m_properties[devNum].saveRaw.ToString());
            // RecordMode is written by name. On load, any text other than DataSize or Period
            // becomes Unlimited.
            xwriter.WriteElementString("RecordMode", MDIMainFrm.m_properties[devNum].pRecordMode.ToString());
            xwriter.WriteElementString("rdValue", MDIMainFrm.m_properties[devNum].rd_value.ToString());
            xwriter.WriteElementString("rdInterval", MDIMainFrm.m_properties[devNum].rd_interval.ToString());
            // SRFormat is written by name. On load, the tag is skipped while device index 31 is
            // selected.
            xwriter.WriteElementString("SRMethod", MDIMainFrm.m_properties[devNum].pSRFormat.ToString());
            xwriter.WriteElementString("Memo", MDIMainFrm.m_properties[devNum].strMemo);
            // An exception inside this block stops it after the elements already written. The CM
            // tags after that point are then absent and reload as their fallbacks. The Raman block
            // below behaves the same way.
            try
            {
                //CM Config
                xwriter.WriteElementString("CMDelayBL", MDIMainFrm.m_properties[devNum].MONODelayBL.ToString());
                xwriter.WriteElementString("CMStartWL", MDIMainFrm.m_properties[devNum].DETStartWL.ToString());
                xwriter.WriteElementString("CMEndWL", MDIMainFrm.m_properties[devNum].DETEndWL.ToString());
                xwriter.WriteElementString("CMIntervalWL", MDIMainFrm.m_properties[devNum].DETInterval.ToString());
                xwriter.WriteElementString("CMScanMode", MDIMainFrm.m_properties[devNum].DETScanMode.ToString());
                xwriter.WriteElementString("DETHV", MDIMainFrm.m_properties[devNum].CurrentHV.ToString());
                xwriter.WriteElementString("DETRC", MDIMainFrm.m_properties[devNum].RCV.ToString());
                xwriter.WriteElementString("DETGain", MDIMainFrm.m_properties[devNum].ADGainV.ToString());
                xwriter.WriteElementString("DETTriggerLV", MDIMainFrm.m_properties[devNum].TrigLevelV.ToString());
                xwriter.WriteElementString("DETAVG", MDIMainFrm.m_properties[devNum].SampleAvg.ToString());
                xwriter.WriteElementString("DETTrgSource", MDIMainFrm.m_properties[devNum].TrigSourceCEV.ToString());
                xwriter.WriteElementString("DETMONSource", MDIMainFrm.m_properties[devNum].MonSource.ToString());
                xwriter.WriteElementString("DETHVSource", MDIMainFrm.m_properties[devNum].HvSource.ToString());
            }
            catch { }
            try
            {
                xwriter.WriteElementString("RamanLaserWL", MDIMainFrm.m_properties[devNum].RamanSetValue.LaserWL.ToString());
                xwriter.WriteElementString("RamanXCrop", MDIMainFrm.m_properties[devNum].RamanSetValue.bxCrop.ToString());
                xwriter.WriteElementString("RamanYCrop", MDIMainFrm.m_properties[devNum].RamanSetValue.byCrop.ToString());
                xwriter.WriteElementString("RamanXStartRS", MDIMainFrm.m_properties[devNum].RamanSetValue.xStartRS.ToString());
                xwriter.WriteElementString("RamanXEndRS", MDIMainFrm.m_properties[devNum].RamanSetValue.xEndRS.ToString());
                xwriter.WriteElementString("RamanYStartRS", MDIMainFrm.m_properties[devNum].RamanSetValue.yStartRS.ToString());
                xwriter.WriteElementString("RamanYEndRS", MDIMainFrm.m_properties[devNum].RamanSetValue.yEndRS.ToString());
                xwriter.WriteElementString("RamanBaselineFitMethod", MDIMainFrm.m_properties[devNum].RamanSetValue.BaseFittingMethod.ToString());
                xwriter.WriteElementString("RamanBLFitFactor", MDIMainFrm.m_properties[devNum].RamanSetValue.Factor.ToString());
                xwriter.WriteElementString("RamanBLFitOrder", MDIMainFrm.m_properties[devNum].RamanSetValue.Order.ToString());
                xwriter.WriteElementString("RamanBLFitIteration", MDIMainFrm.m_properties[devNum].RamanSetValue.Iterations.ToString());
                xwriter.WriteElementString("RamanRTBaseFitting", MDIMainFrm.m_properties[devNum].RamanSetValue.RTBaseFitting.ToString());
                xwriter.WriteElementString("RamanShowFullGraph", MDIMainFrm.m_properties[devNum].RamanSetValue.bFullDataGraph.ToString());
                xwriter.WriteElementString("RamanShowTrend", MDIMainFrm.m_properties[devNum].RamanSetValue.bShowRamanTrend.ToString());
            }
            catch { }
            // Calibration sits in its own element, but the loader finds Calmode and DataN by tag
            // name wherever they are.
            xwriter.WriteStartElement("calibration");
            // CalMode decides which source the points come from. It is written even for device
            // types that get no points.
            int calMode = DeviceInit.CalMode[devNum];
            xwriter.WriteElementString("Calmode", calMode.ToString());

            // Points are written only for the USB, sCCD and USB CalSensor types; other types get
            // Calmode alone. Wavelengths are stored multiplied by 10, so 546.1 is written as 5461,
            // which createProperties divides back.
            if ((MDIMainFrm.m_properties[devNum].strDeviceType == "USB") || (MDIMainFrm.m_properties[devNum].strDeviceType == "sCCD") || MDIMainFrm.m_properties[devNum].strDeviceType == "USB CalSensor")
            {
                // Mode 1 writes the points from m_E2pCalData; any other mode writes those from
                // m_CalFile.
                if (calMode == 1)
                {
                    // Worked: with 3 points, Pointcount "3" is followed by Data1, Data2 and Data3.
                    xwriter.WriteElementString("Pointcount", DeviceInit.m_E2pCalData[devNum].CalPointCnt[0].ToString());
                    for (int i = 0; i < DeviceInit.m_E2pCalData[devNum].CalPointCnt[0]; i++)
                    {
                        // The wavelength times 10.0 is written with double ToString, so a product
                        // that is not whole keeps its fraction. The loader parses it as a double
                        // and divides by 10.0.
                        xwriter.WriteElementString("Data" + (i + 1).ToString(), (DeviceInit.m_E2pCalData[devNum].CalWL[i] * 10.0).ToString() + ";" + DeviceInit.m_E2pCalData[devNum].CalPixel[i].ToString());
                    }
                }
                else
                {
                    xwriter.WriteElementString("Pointcount", DeviceInit.m_CalFile[devNum].CalPointCnt[0].ToString());
                    for (int i = 0; i < DeviceInit.m_CalFile[devNum].CalPointCnt[0]; i++)
                    {
                        xwriter.WriteElementString("Data" + (i + 1).ToString(), (DeviceInit.m_CalFile[devNum].CalWL[i] * 10.0).ToString() + ";" + DeviceInit.m_CalFile[devNum].CalPixel[i].ToString());
                    }
                }
            }

            // Ends the calibration element.
            xwriter.WriteEndElement();
            xwriter.Flush();
            // Close releases the file handle.
            xwriter.Close();
        }

        #region PCI Device 설정 read & Save, load
        /// <summary>
        /// Loads PCI device (PiXcL8 TS 보드) 연결정보를 불러옵니다.
        /// </summary>
        public void PCIDevLoad()
        {
            // Reads the PCI device list into slots 15 onward: entry i goes to m_properties[15 +
            // i]. A missing file changes nothing.
            XmlDocument doc = new System.Xml.XmlDocument();
            FileInfo sFile = new System.IO.FileInfo(MDIMainFrm.startupPath + "\\PCIDev.config");
            if (sFile.Exists)
            {
                // doc.Load sits outside the try blocks, so a file that is not well-formed XML
                // throws to the caller.
                doc.Load(MDIMainFrm.startupPath + "\\PCIDev.config");
                XmlNodeList elements;
                try
                {
                    elements = doc.GetElementsByTagName("PCIDevNum");
                    // A bad count keeps the previous PCIloadNum. Each tag below is read for that
                    // many entries, and a list shorter than the count ends its own loop through
                    // the catch.
                    DeviceInit.PCIloadNum = Int32.Parse(elements[0].InnerXml);
                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("PCIModel");
                    // Insert(0, ...) puts the value in front of the builder's text, and anything
                    // already there stays after it. A null builder throws and ends this tag's
                    // loop. Only DetectorType is assigned outright.
                    for (int i = 0; i < DeviceInit.PCIloadNum; i++)
                    {
                        // Entry i lands in slot 15 + i. Slots 15 to 19 lie below slot 20, where
                        // the TCP/IP list starts, so a count above five reaches those slots.
                        MDIMainFrm.m_properties[i + 15].strModel.Insert(0, elements[i].InnerXml.ToString());
                    }

                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("DetectorType");
                    for (int i = 0; i < DeviceInit.PCIloadNum; i++)
                    {
                        // DetectorType is a plain assignment, so it replaces the old text instead
                        // of being inserted before it.
                        MDIMainFrm.m_properties[i + 15].strDetectorType = elements[i].InnerXml.ToString();
                    }
                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("PCICardType");
                    for (int i = 0; i < DeviceInit.PCIloadNum; i++)
                    {
                        // Card type, card name and serial below follow the same Insert pattern as
                        // the model.
                        MDIMainFrm.m_properties[i + 15].strPCICardType.Insert(0, elements[i].InnerXml.ToString());
                    }
                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("PCICardName");
                    for (int i = 0; i < DeviceInit.PCIloadNum; i++)
                    {
                        MDIMainFrm.m_properties[i + 15].strPCICardName.Insert(0, elements[i].InnerXml.ToString());
                    }
                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("PCISerial");
                    for (int i = 0; i < DeviceInit.PCIloadNum; i++)
                    {
                        // The serial builder later forms part of the model-serial text that
                        // GroupDeviceInfoLoad matches against.
                        MDIMainFrm.m_properties[i + 15].strSerial.Insert(0, elements[i].InnerXml.ToString());
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// TCP/IP Device (SM303_E 장비) 연결정보를 불러옵니다.
        /// </summary>
        public void TCPDevLoad()
        {
            // Reads the TCP/IP device list into slots 20 onward. A file of 10 bytes or less is
            // ignored.
            XmlDocument doc = new System.Xml.XmlDocument();
            FileInfo sFile = new System.IO.FileInfo(MDIMainFrm.startupPath + "\\TCPDev.config");
            if (sFile.Exists && sFile.Length > 10)
            {

                // doc.Load sits outside the try blocks, so a file that is not well-formed XML
                // throws to the caller.
                doc.Load(MDIMainFrm.startupPath + "\\TCPDev.config");
                XmlNodeList elements;
                try
                {
                    elements = doc.GetElementsByTagName("TCPDevNum");
                    DeviceInit.TCPDevNum = Int32.Parse(elements[0].InnerXml);
                    // New, empty builders are made for each entry before the other tags are read,
                    // so the Insert calls below write into empty builders. If TCPDevNum fails to
                    // parse, no builders are made and the loops below use the previous count.
                    for (int i = 0; i < DeviceInit.TCPDevNum; i++)
                    {
                        MDIMainFrm.m_properties[i + 20].strModel = new StringBuilder(32);
                        MDIMainFrm.m_properties[i + 20].strSerial = new StringBuilder(32);
                        MDIMainFrm.m_properties[i + 20].IPADDR = new StringBuilder(32);
                    }
                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("TCPModel");
                    for (int i = 0; i < DeviceInit.TCPDevNum; i++)
                    {
                        // Entry i goes to slot 20 + i. Slots 20 to 24 lie below slot 25, where the
                        // detector list starts.
                        MDIMainFrm.m_properties[i + 20].strModel.Insert(0, elements[i].InnerXml.ToString());
                    }

                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("DetectorType");
                    for (int i = 0; i < DeviceInit.TCPDevNum; i++)
                    {
                        // The tests form an else-if chain, so the first matching test decides the
                        // CCD type.
                        MDIMainFrm.m_properties[i + 20].strDetectorType = elements[i].InnerXml.ToString();
                        // Most types match by substring. SM303N and SM303NP are compared exactly,
                        // because "SM303NP" also contains "SM303N". A type that matches nothing
                        // leaves eCCDType unchanged.
                        if (MDIMainFrm.m_properties[i + 20].strDetectorType.ToString().Contains("SM240") ||
                            MDIMainFrm.m_properties[i + 20].strDetectorType.ToString().Contains("SM245"))
                            MDIMainFrm.m_properties[i + 20].eCCDType = MDIMainFrm.CCDType.SP_CCD_SONY;
                        else if (MDIMainFrm.m_properties[i + 20].strDetectorType.ToString().Contains("SM440N"))
                            MDIMainFrm.m_properties[i + 20].eCCDType = MDIMainFrm.CCDType.SP_CCD_TOSHIBA;
                        else if (MDIMainFrm.m_properties[i + 20].strDetectorType.ToString().Contains("SM442N"))
                            MDIMainFrm.m_properties[i + 20].eCCDType = MDIMainFrm.CCDType.SP_CCD_TOSHIBA;
                        else if (MDIMainFrm.m_properties[i + 20].strDetectorType.ToString().Contains("SM642N"))
                            MDIMainFrm.m_properties[i + 20].eCCDType = MDIMainFrm.CCDType.SP_CCD_S10420;
                        else if (MDIMainFrm.m_properties[i + 20].strDetectorType.ToString().Contains("SM645N"))
                            MDIMainFrm.m_properties[i + 20].eCCDType = MDIMainFrm.CCDType.SP_CCD_S10420;
                        else if (MDIMainFrm.m_properties[i + 20].strDetectorType.ToString() == "SM303N")
                            MDIMainFrm.m_properties[i + 20].eCCDType = MDIMainFrm.CCDType.SP_CCD_S7031;
                        else if (MDIMainFrm.m_properties[i + 20].strDetectorType.ToString() == "SM303NP")
                            MDIMainFrm.m_properties[i + 20].eCCDType = MDIMainFrm.CCDType.SP_CCD_S10141;
                        else if (MDIMainFrm.m_properties[i + 20].strDetectorType.ToString().Contains("SM304N"))
                            MDIMainFrm.m_properties[i + 20].eCCDType = MDIMainFrm.CCDType.SP_CCD_G9212;
                    }
                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("TCPSerial");
                    for (int i = 0; i < DeviceInit.TCPDevNum; i++)
                    {
                        // GroupDeviceInfoLoad later matches this serial, joined to the model with
                        // '-', against stored group entries.
                        MDIMainFrm.m_properties[i + 20].strSerial.Insert(0, elements[i].InnerXml.ToString());
                    }
                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("TCPIP");
                    for (int i = 0; i < DeviceInit.TCPDevNum; i++)
                    {
                        // The address text is inserted into the freshly created IPADDR builder.
                        MDIMainFrm.m_properties[i + 20].IPADDR.Insert(0, elements[i].InnerXml.ToString());
                    }
                }
                catch
                {

                }
            }


        }
        /// <summary>
        /// PCI 장비 연결정보를 Save합니다.
        /// </summary>
        public void PCIDevSave()
        {
            // Overwrites PCIDev.config with the devices of the explorer's PCI nodes, in node order,
            // in the layout PCIDevLoad reads. Each node's Name is the slot offset from 15, so a
            // deleted device leaves no gap; loading puts the entries back into slots 15 upward.
            XmlTextWriter xwriter = new XmlTextWriter(MDIMainFrm.startupPath + "\\PCIDev.config", System.Text.Encoding.UTF8);
            xwriter.Formatting = Formatting.Indented;
            xwriter.WriteStartElement("PCIDev");
            // PCIDevNum is written from PCIloadNum, while the loop writes one block per explorer
            // node. PCIDevLoad reads as many entries as this count says.
            xwriter.WriteElementString("PCIDevNum", DeviceInit.PCIloadNum.ToString());
            for (int i = 0; i < SpectrometerExplorer.node_PCI.Nodes.Count; i++)
            {
                // Node names must parse as integers. A node named "2" reads slot 17.
                int devIndex = Int32.Parse(SpectrometerExplorer.node_PCI.Nodes[i].Name) + 15;
                // Each device gets a DevN element, numbered from 1 in node order. The loader
                // ignores these wrappers and pairs tags by their position in the document.
                xwriter.WriteStartElement("Dev" + (i + 1).ToString());
                xwriter.WriteElementString("PCIModel", MDIMainFrm.m_properties[devIndex].strModel.ToString());
                xwriter.WriteElementString("DetectorType", MDIMainFrm.m_properties[devIndex].strDetectorType.ToString());
                xwriter.WriteElementString("PCICardType", MDIMainFrm.m_properties[devIndex].strPCICardType.ToString());
                xwriter.WriteElementString("PCICardName", MDIMainFrm.m_properties[devIndex].strPCICardName.ToString());
                xwriter.WriteElementString("PCISerial", MDIMainFrm.m_properties[devIndex].strSerial.ToString());
            }
            xwriter.WriteEndElement();
            xwriter.Flush();
            // Close releases the file handle.
            xwriter.Close();
        }
        /// <summary>
        /// TCP/IP 장비 연결정보를 Save합니다.
        /// </summary>
        public void TCPDevSave()
        {
            // Overwrites TCPDev.config entirely on every call.
            XmlTextWriter xwriter = new XmlTextWriter(MDIMainFrm.startupPath + "\\TCPDev.config", System.Text.Encoding.UTF8);
            xwriter.Formatting = Formatting.Indented;
            xwriter.WriteStartElement("TCPDev");
            xwriter.WriteElementString("TCPDevNum", DeviceInit.TCPDevNum.ToString());
            // Entries follow the order of the explorer's TCP nodes, and each node's Name is the
            // slot offset from 20, so node names must parse as integers. Loading puts entries back
            // into slots 20 upward in file order, so the slot numbers themselves are not kept.
            for (int i = 0; i < SpectrometerExplorer.node_TCP.Nodes.Count; i++)
            {
                // Worked: a node named "1" reads slot 21.
                int devIndex = Int32.Parse(SpectrometerExplorer.node_TCP.Nodes[i].Name) + 20;

                // Each device gets a DevN wrapper, numbered from 1 in node order, with four child
                // tags that the loader pairs by position.
                xwriter.WriteStartElement("Dev" + (i + 1).ToString());
                xwriter.WriteElementString("TCPModel", MDIMainFrm.m_properties[devIndex].strModel.ToString());
                xwriter.WriteElementString("DetectorType", MDIMainFrm.m_properties[devIndex].strDetectorType.ToString());
                xwriter.WriteElementString("TCPSerial", MDIMainFrm.m_properties[devIndex].strSerial.ToString());
                xwriter.WriteElementString("TCPIP", MDIMainFrm.m_properties[devIndex].IPADDR.ToString());
                xwriter.WriteEndElement();
            }
            xwriter.WriteEndElement();
            xwriter.Flush();
            xwriter.Close();
        }
        /// <summary>
        /// Detector devices live in slots 25 onward. The serial has the form
        /// "detector-monochromator": the two parts are written as separate elements and joined with
        /// '-' again on load. The serial must contain a '-'; only the first two parts are kept.
        /// </summary>
        public void DETDevSave()
        {
            XmlTextWriter xwriter = new XmlTextWriter(MDIMainFrm.startupPath + "\\DETDev.config", System.Text.Encoding.UTF8);
            xwriter.Formatting = Formatting.Indented;
            xwriter.WriteStartElement("DETDev");
            // DETDevNum is both the count written and the loop bound, so slots 25 to 25 + count -
            // 1 are saved.
            xwriter.WriteElementString("DETDevNum", DeviceInit.DETECTORDevNum.ToString());
            for (int i = 0; i < DeviceInit.DETECTORDevNum; i++)
            {
                xwriter.WriteStartElement("Dev" + (i + 1).ToString());
                string[] sArray = MDIMainFrm.m_properties[i + 25].strSerial.ToString().Split(new char[] { '-' });
                xwriter.WriteElementString("DETModel", MDIMainFrm.m_properties[i + 25].strModel.ToString());
                // Worked: a serial "D100-M200" writes DetectorType "D100" and MonoChrom "M200".
                // Any part after a second '-' is not written.
                xwriter.WriteElementString("DetectorType", sArray[0]);
                xwriter.WriteElementString("MonoChrom", sArray[1]);
                // The COM port number is written with int ToString, which DETDevLoad reads back
                // with Int32.Parse.
                xwriter.WriteElementString("COM", MDIMainFrm.m_properties[i + 25].DETMonoCOM.ToString());
                xwriter.WriteEndElement();
            }
            xwriter.WriteEndElement();
            xwriter.Flush();
            xwriter.Close();
        }

        /// <summary>
        /// Counterpart of DETDevSave. A missing file changes nothing.
        /// </summary>
        public void DETDevLoad()
        {
            XmlDocument doc = new System.Xml.XmlDocument();
            FileInfo sFile = new System.IO.FileInfo(MDIMainFrm.startupPath + "\\DETDev.config");
            if (sFile.Exists)
            {
                // doc.Load sits outside the try blocks, so a file that is not well-formed XML
                // throws to the caller.
                doc.Load(MDIMainFrm.startupPath + "\\DETDev.config");
                XmlNodeList elements;
                try
                {
                    elements = doc.GetElementsByTagName("DETDevNum");
                    DeviceInit.DETECTORDevNum = Int32.Parse(elements[0].InnerXml);
                    // New, empty builders are made first so the Insert calls below do not add to
                    // old text.
                    for (int i = 0; i < DeviceInit.DETECTORDevNum; i++)
                    {
                        MDIMainFrm.m_properties[i + 25].strModel = new StringBuilder(32);
                        MDIMainFrm.m_properties[i + 25].strSerial = new StringBuilder(32);
                    }
                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("DETModel");
                    for (int i = 0; i < DeviceInit.DETECTORDevNum; i++)
                    {
                        // If DETDevNum failed to parse, the builders were not recreated, and
                        // Insert puts the model in front of any text already held.
                        MDIMainFrm.m_properties[i + 25].strModel.Insert(0, elements[i].InnerXml.ToString());
                    }

                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("DetectorType");

                    // Worked: DetectorType "D100" with MonoChrom "M200" rebuilds the serial
                    // "D100-M200".
                    XmlNodeList elements2 = doc.GetElementsByTagName("MonoChrom");
                    for (int i = 0; i < DeviceInit.DETECTORDevNum; i++)
                    {
                        // The DetectorType and MonoChrom lists are paired by index to rebuild the
                        // serial. A shorter MonoChrom list ends the loop.
                        MDIMainFrm.m_properties[i + 25].strSerial.Insert(0, elements[i].InnerXml.ToString() + "-" + elements2[i].InnerXml.ToString());
                    }
                }
                catch
                {

                }
                try
                {
                    elements = doc.GetElementsByTagName("COM");
                    for (int i = 0; i < DeviceInit.DETECTORDevNum; i++)
                    {
                        // A missing or bad COM value ends the loop, and later devices keep their
                        // previous port.
                        MDIMainFrm.m_properties[i + 25].DETMonoCOM= Int32.Parse ( elements[i].InnerXml.ToString()) ;
                    }
                }
                catch { }
            }

        }
        #endregion

        /// <summary>
        /// Writes the analysis setup as AnalCFG\&lt;SaveName&gt;.spv, overwriting any file of that
        /// name. createProperties checks this folder for SelAnalysis. Each list's column order is
        /// fixed by the SubItems indices below, so any change to the list columns has to be matched
        /// here.
        /// </summary>
        public void CfgSave(string SaveName, ListView WLList, ListView RegionList, ListView EquationList,
            ListView SeqList, ListView SVIDList, ListView ADVList, int SeqEnable, decimal RepeateCnt)
        {
            XmlTextWriter xwriter;
            // The file is SaveName plus .spv in the AnalCFG folder. That folder must already
            // exist, since the writer does not create it.
            xwriter = new XmlTextWriter(MDIMainFrm.startupPath + "\\AnalCFG\\" + SaveName + ".spv", System.Text.Encoding.UTF8);
            xwriter.Formatting = Formatting.Indented;
            xwriter.WriteStartElement("AnalysisConfig");
            // The setup name is also stored as the root's Name attribute.
            xwriter.WriteAttributeString("Name", SaveName);
            //1. Wavelength List
            xwriter.WriteStartElement("List");
            xwriter.WriteAttributeString("id", "Wavelength");
            // Each wavelength row needs at least five subitems. Checked comes from the item
            // itself, not from a column.
            for (int i = 0; i < WLList.Items.Count; i++)
            {
                xwriter.WriteStartElement("Wavelength");
                // Id is the 0-based row position.
                xwriter.WriteAttributeString("Id", i.ToString());
                xwriter.WriteElementString("Checked", WLList.Items[i].Checked.ToString());
                xwriter.WriteElementString("Name", WLList.Items[i].SubItems[0].Text.ToString());
                xwriter.WriteElementString("Color", WLList.Items[i].SubItems[1].Text.ToString());
                xwriter.WriteElementString("Description", WLList.Items[i].SubItems[2].Text.ToString());
                xwriter.WriteElementString("value", WLList.Items[i].SubItems[3].Text.ToString());
                xwriter.WriteElementString("Source", WLList.Items[i].SubItems[4].Text.ToString());
                xwriter.WriteEndElement();
            }
            xwriter.WriteEndElement();
            //2. Region List
            xwriter.WriteStartElement("List");
            xwriter.WriteAttributeString("id", "Regions");
            // Region rows have the same shape as wavelength rows, with Start and End in columns 3
            // and 4.
            for (int i = 0; i < RegionList.Items.Count; i++)
            {
                xwriter.WriteStartElement("Regions");
                xwriter.WriteAttributeString("Id", i.ToString());
                xwriter.WriteElementString("Checked", RegionList.Items[i].Checked.ToString());
                xwriter.WriteElementString("Name", RegionList.Items[i].SubItems[0].Text.ToString());
                xwriter.WriteElementString("Color", RegionList.Items[i].SubItems[1].Text.ToString());
                xwriter.WriteElementString("Description", RegionList.Items[i].SubItems[2].Text.ToString());
                xwriter.WriteElementString("Start", RegionList.Items[i].SubItems[3].Text.ToString());
                xwriter.WriteElementString("End", RegionList.Items[i].SubItems[4].Text.ToString());
                xwriter.WriteEndElement();
            }
            xwriter.WriteEndElement();
            //3. Equation List
            xwriter.WriteStartElement("List");
            xwriter.WriteAttributeString("id", "Equations");
            for (int i = 0; i < EquationList.Items.Count; i++)
            {
                xwriter.WriteStartElement("Equation");
                // SubItems[3] holds the equation kind: "0" is a region equation, and "1" is a
                // general expression stored under MathParser.
                if (EquationList.Items[i].SubItems[3].Text == "0")
                {
                    xwriter.WriteAttributeString("Type", "Region");
                    xwriter.WriteElementString("Checked", EquationList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Name", EquationList.Items[i].SubItems[0].Text.ToString());
                    xwriter.WriteElementString("Color", EquationList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("Description", EquationList.Items[i].SubItems[2].Text.ToString());
                    // SelEquation repeats column 3, the kind already recorded in the Type
                    // attribute.
                    xwriter.WriteElementString("SelEquation", EquationList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteElementString("SelectRegion", EquationList.Items[i].SubItems[4].Text.ToString());
                    xwriter.WriteElementString("SelectOperation", EquationList.Items[i].SubItems[5].Text.ToString());
                    xwriter.WriteElementString("Source", EquationList.Items[i].SubItems[6].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (EquationList.Items[i].SubItems[3].Text == "1")
                {
                    xwriter.WriteAttributeString("Type", "General");
                    xwriter.WriteElementString("Checked", EquationList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Name", EquationList.Items[i].SubItems[0].Text.ToString());
                    xwriter.WriteElementString("Color", EquationList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("Description", EquationList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("SelEquation", EquationList.Items[i].SubItems[3].Text.ToString());
                    // General rows store their expression from column 4 and have no region,
                    // operation or source columns.
                    xwriter.WriteElementString("MathParser", EquationList.Items[i].SubItems[4].Text.ToString());
                    xwriter.WriteEndElement();
                }
            }
            xwriter.WriteEndElement();
            //4. RVSVID List
            xwriter.WriteStartElement("List");
            xwriter.WriteAttributeString("id", "RVSVID");
            // Column 0 is the SVID, column 1 the default parameter and column 2 the description;
            // every column from 3 on is a PPID. With 5 columns, 3 blocks are written: "default",
            // then blocks named after the headers of columns 3 and 4 (0-based).
            for (int j = 0; j < SVIDList.Columns.Count - 2; j++) //PPID Loop
            {
                xwriter.WriteStartElement("PPID");
                // Block 0 is named "default", and later blocks take their column header as Id.
                if (j == 0) xwriter.WriteAttributeString("Id", "default");
                else xwriter.WriteAttributeString("Id", SVIDList.Columns[j + 2].Text);
                // Every block lists all rows, so the file holds one RVSVID entry per row for each
                // block.
                for (int i = 0; i < SVIDList.Items.Count; i++)
                {
                    xwriter.WriteStartElement("RVSVID");
                    xwriter.WriteAttributeString("Id", i.ToString());
                    xwriter.WriteElementString("SVID", SVIDList.Items[i].SubItems[0].Text.ToString());
                    if (j == 0)
                    {
                        // Only the default block carries Checked and Description.
                        xwriter.WriteElementString("SelParam", SVIDList.Items[i].SubItems[1].Text.ToString());
                        xwriter.WriteElementString("Checked", SVIDList.Items[i].Checked.ToString());
                        xwriter.WriteElementString("Description", SVIDList.Items[i].SubItems[2].Text.ToString());
                    }
                    else
                    {
                        // PPID blocks store only the SVID and that column's parameter.
                        xwriter.WriteElementString("SelParam", SVIDList.Items[i].SubItems[j + 2].Text.ToString());
                    }
                    xwriter.WriteEndElement();
                }

                xwriter.WriteEndElement();
            }
            xwriter.WriteEndElement();
            //5. Sequency List
            xwriter.WriteStartElement("List");
            xwriter.WriteAttributeString("id", "Sequence");
            xwriter.WriteStartElement("Enable");
            // Enable and the repeat count are written as attributes, not as element text.
            xwriter.WriteAttributeString("value", SeqEnable.ToString());
            xwriter.WriteEndElement();
            xwriter.WriteStartElement("RepeateCnt");
            // The decimal repeat count is written with its culture-dependent ToString.
            xwriter.WriteAttributeString("value", RepeateCnt.ToString());
            xwriter.WriteEndElement();
            for (int i = 0; i < SeqList.Items.Count; i++)
            {
                xwriter.WriteStartElement("Sequence");
                // SubItems[0] names the step type, and each type has its own column layout.
                if (SeqList.Items[i].SubItems[0].Text == "Delay")
                {
                    // A Delay row needs columns 1 to 3: description, type and value.
                    xwriter.WriteAttributeString("id", "Delay");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("Type", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("Value", SeqList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "OverEtch")
                {
                    // An OverEtch step row stores its description and value from columns 1 and 2.
                    xwriter.WriteAttributeString("id", "OverEtch");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("Value", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Threshold")
                {
                    xwriter.WriteAttributeString("id", "Threshold");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("SelParam", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("Type", SeqList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteElementString("SatisfactionG", SeqList.Items[i].SubItems[4].Text.ToString());
                    xwriter.WriteElementString("SatisfactionUnit", SeqList.Items[i].SubItems[5].Text.ToString());
                    xwriter.WriteElementString("SatisfactionSecond", SeqList.Items[i].SubItems[6].Text.ToString());
                    xwriter.WriteElementString("ExceptionCount", SeqList.Items[i].SubItems[7].Text.ToString());
                    // Rows with 8 or fewer columns have no second condition. For them, UseMulti
                    // and Logical are written as "True" and the second condition copies the first.
                    if (SeqList.Items[i].SubItems.Count > 8)
                    {
                        xwriter.WriteElementString("UseMulti", SeqList.Items[i].SubItems[8].Text.ToString());
                        xwriter.WriteElementString("Logical", SeqList.Items[i].SubItems[9].Text.ToString());
                        xwriter.WriteElementString("SelParam2", SeqList.Items[i].SubItems[10].Text.ToString());
                        xwriter.WriteElementString("Type2", SeqList.Items[i].SubItems[11].Text.ToString());
                        xwriter.WriteElementString("SatisfactionG2", SeqList.Items[i].SubItems[12].Text.ToString());
                        xwriter.WriteElementString("SatisfactionUnit2", SeqList.Items[i].SubItems[13].Text.ToString());
                        xwriter.WriteElementString("SatisfactionSecond2", SeqList.Items[i].SubItems[14].Text.ToString());
                        xwriter.WriteElementString("ExceptionCount2", SeqList.Items[i].SubItems[15].Text.ToString());
                    }
                    else
                    {
                        xwriter.WriteElementString("UseMulti", "True");
                        xwriter.WriteElementString("Logical", "True");
                        xwriter.WriteElementString("SelParam2", SeqList.Items[i].SubItems[2].Text.ToString());
                        xwriter.WriteElementString("Type2", SeqList.Items[i].SubItems[3].Text.ToString());
                        xwriter.WriteElementString("SatisfactionG2", SeqList.Items[i].SubItems[4].Text.ToString());
                        xwriter.WriteElementString("SatisfactionUnit2", SeqList.Items[i].SubItems[5].Text.ToString());
                        xwriter.WriteElementString("SatisfactionSecond2", SeqList.Items[i].SubItems[6].Text.ToString());
                        xwriter.WriteElementString("ExceptionCount2", SeqList.Items[i].SubItems[7].Text.ToString());
                    }
                    // Worked: a row of 17 subitems writes column 16 as OverEtch and "False" for
                    // OverEtch2. With 16 or fewer subitems, both are "False".
                    xwriter.WriteElementString("OverEtch", SeqList.Items[i].SubItems.Count > 16 ? SeqList.Items[i].SubItems[16].Text : bool.FalseString);
                    xwriter.WriteElementString("OverEtch2", SeqList.Items[i].SubItems.Count > 17 ? SeqList.Items[i].SubItems[17].Text : bool.FalseString);
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "DeltaYDectection")
                {
                    // A DeltaYDectection row needs 11 subitems, columns 0 to 10.
                    xwriter.WriteAttributeString("id", "DeltaYDectection");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("SelParam", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("Display", SeqList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteElementString("DeltaYValue", SeqList.Items[i].SubItems[4].Text.ToString());
                    xwriter.WriteElementString("RefYUnit", SeqList.Items[i].SubItems[5].Text.ToString());
                    xwriter.WriteElementString("BeyondTh", SeqList.Items[i].SubItems[6].Text.ToString());
                    xwriter.WriteElementString("SatisfactionCNT", SeqList.Items[i].SubItems[7].Text.ToString());
                    xwriter.WriteElementString("TestCnt", SeqList.Items[i].SubItems[8].Text.ToString());
                    xwriter.WriteElementString("Second", SeqList.Items[i].SubItems[9].Text.ToString());
                    xwriter.WriteElementString("Continue", SeqList.Items[i].SubItems[10].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Event")
                {
                    // Event rows store one ID from column 2.
                    xwriter.WriteAttributeString("id", "Event");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("EventID", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Save")
                {
                    xwriter.WriteAttributeString("id", "Save");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("Path", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("FileName", SeqList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Record")
                {
                    // A Record row needs six subitems: type, path, file name and sample count
                    // follow the description.
                    xwriter.WriteAttributeString("id", "Record");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("Type", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("Path", SeqList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteElementString("FileName", SeqList.Items[i].SubItems[4].Text.ToString());
                    xwriter.WriteElementString("nSample", SeqList.Items[i].SubItems[5].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Stop")
                {
                    xwriter.WriteAttributeString("id", "Stop");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "IntTime")
                {
                    // An IntTime row stores the auto flag, the value, the parameter, the target
                    // intensity and the time limit from columns 2 to 6.
                    xwriter.WriteAttributeString("id", "IntTime");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("chkAutoIntTime", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("IntTimeValue", SeqList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteElementString("SelParam", SeqList.Items[i].SubItems[4].Text.ToString());
                    xwriter.WriteElementString("SetIntensityValue", SeqList.Items[i].SubItems[5].Text.ToString());
                    xwriter.WriteElementString("LimitTime", SeqList.Items[i].SubItems[6].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "TimeAverage")
                {
                    // A TimeAverage row mirrors the IntTime layout, with averaging fields in
                    // columns 2 to 6.
                    xwriter.WriteAttributeString("id", "TimeAverage");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("chkAutoAverage", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("SampleCount", SeqList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteElementString("SelUnit", SeqList.Items[i].SubItems[4].Text.ToString());
                    xwriter.WriteElementString("SetTimeValue", SeqList.Items[i].SubItems[5].Text.ToString());
                    xwriter.WriteElementString("LimitCount", SeqList.Items[i].SubItems[6].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Balance")
                {
                    // Balance, Dark, Ref and both shutter rows store only Checked and Description.
                    xwriter.WriteAttributeString("id", "Balance");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Dark")
                {
                    xwriter.WriteAttributeString("id", "Dark");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Ref")
                {
                    xwriter.WriteAttributeString("id", "Ref");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Shutter Open")
                {
                    xwriter.WriteAttributeString("id", "Shutter Open");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Shutter Close")
                {
                    xwriter.WriteAttributeString("id", "Shutter Close");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "GOTO")
                {
                    // A GOTO row stores a target index and a repeat count from columns 2 and 3.
                    xwriter.WriteAttributeString("id", "GOTO");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("Index", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("Repeat", SeqList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "FilterWheel")
                {
                    xwriter.WriteAttributeString("id", "FilterWheel");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("FilterNumber", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "FiberSwitch")
                {
                    // A FiberSwitch row needs six subitems: fiber number, save flag, path and save
                    // name.
                    xwriter.WriteAttributeString("id", "FiberSwitch");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("FiberNumber", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("UseSave", SeqList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteElementString("Path", SeqList.Items[i].SubItems[4].Text.ToString());
                    xwriter.WriteElementString("SaveName", SeqList.Items[i].SubItems[5].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Move Position")
                {
                    xwriter.WriteAttributeString("id", "Move Position");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("PosValue", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteEndElement();
                }
                else if (SeqList.Items[i].SubItems[0].Text == "Position Sequence")
                {
                    // A Position Sequence row needs seven subitems, columns 0 to 6.
                    xwriter.WriteAttributeString("id", "Position Sequence");
                    xwriter.WriteElementString("Checked", SeqList.Items[i].Checked.ToString());
                    xwriter.WriteElementString("Description", SeqList.Items[i].SubItems[1].Text.ToString());
                    xwriter.WriteElementString("DistName", SeqList.Items[i].SubItems[2].Text.ToString());
                    xwriter.WriteElementString("Save", SeqList.Items[i].SubItems[3].Text.ToString());
                    xwriter.WriteElementString("Path", SeqList.Items[i].SubItems[4].Text.ToString());
                    xwriter.WriteElementString("FileName", SeqList.Items[i].SubItems[5].Text.ToString());
                    xwriter.WriteElementString("PseudoName", SeqList.Items[i].SubItems[6].Text.ToString());
                    xwriter.WriteEndElement();
                }
            }
            xwriter.WriteEndElement();
            //6. Advanced Analysis List
            xwriter.WriteStartElement("List");
            xwriter.WriteAttributeString("id", "Advanced");
            for (int i = 0; i < ADVList.Items.Count; i++)
            {
                // Advanced rows need eight subitems, columns 0 to 7.
                xwriter.WriteStartElement("Advanced");
                xwriter.WriteAttributeString("Id", i.ToString());
                xwriter.WriteElementString("Checked", ADVList.Items[i].Checked.ToString());
                xwriter.WriteElementString("Name", ADVList.Items[i].SubItems[0].Text.ToString());
                xwriter.WriteElementString("Color", ADVList.Items[i].SubItems[1].Text.ToString());
                xwriter.WriteElementString("Description", ADVList.Items[i].SubItems[2].Text.ToString());
                xwriter.WriteElementString("Band", ADVList.Items[i].SubItems[3].Text.ToString());
                xwriter.WriteElementString("IGT", ADVList.Items[i].SubItems[4].Text.ToString());
                xwriter.WriteElementString("Background", ADVList.Items[i].SubItems[5].Text.ToString());
                xwriter.WriteElementString("Shift", ADVList.Items[i].SubItems[6].Text.ToString());
                xwriter.WriteElementString("SelectCal", ADVList.Items[i].SubItems[7].Text.ToString());
                xwriter.WriteEndElement();
            }
            xwriter.WriteEndElement();

            // Ends the AnalysisConfig root element.
            xwriter.WriteEndElement();
            xwriter.Flush();
            xwriter.Close();
        }

        /// <summary>
        /// Rebuilds group entries from SMProMX_Group.config and appends them to m_GroupDevList;
        /// existing entries are not cleared here. Connected is worked out from the devices
        /// currently known, so the USB, SM301 and TCP device lists must be loaded first.
        /// </summary>
        public void GroupDeviceInfoLoad()
        {
            string filePath = MDIMainFrm.startupPath + @"\SMProMX_Group.config";
            FileInfo sFile = new System.IO.FileInfo(filePath);//File Path을 validation하기 위한 코드
            if (sFile.Exists)
            {
                XmlDocument doc = new XmlDocument();
                // doc.Load sits outside any try, so a file that is not well-formed XML throws to
                // the caller.
                doc.Load(filePath);

                XmlElement root = doc.DocumentElement;
                // Tags are read by position across the whole document: the i-th DevNum, Name and
                // so on belong to group i. This holds only while each group has exactly one of
                // each. A missing GroupListCount, DevNum or Name throws to the caller.
                int nListCount = Int32.Parse(root.GetElementsByTagName("GroupListCount")[0].InnerText);
                MDIMainFrm.GroupDevList dev;
                // One dev variable is created before the loop and reused for every group. DevInfo
                // and DeltaParam get new arrays on each pass.
                dev = new MDIMainFrm.GroupDevList();

                for (int i = 0; i < nListCount; i++)
                {
                    // Worked: with two groups, the first DevNum tag in the document belongs to
                    // group 1 and the second to group 2.
                    int devCount = Int32.Parse(root.GetElementsByTagName("DevNum")[i].InnerText);
                    string name = root.GetElementsByTagName("Name")[i].InnerText.ToString();

                    // The XmlNodeList indexer returns null past the end, so a file without these
                    // tags reads them as false and 0. Convert.ToBoolean ignores case.
                    bool autoStart = Convert.ToBoolean(root.GetElementsByTagName("AutoStart")[i]?.InnerText ?? "FALSE");
                    dev.AutoStart = autoStart;
                    bool overlayPlot = Convert.ToBoolean(root.GetElementsByTagName("OverLapPlot")[i]?.InnerText ?? "FALSE");
                    dev.OverLapPlot = overlayPlot;
                    bool syncMode = Convert.ToBoolean(root.GetElementsByTagName("SyncMode")[i]?.InnerText ?? "FALSE");
                    dev.SyncMode = syncMode;
                    bool autoDark = Convert.ToBoolean(root.GetElementsByTagName("AutoDark")[i]?.InnerText ?? "FALSE");
                    dev.AutoDark = autoDark;
                    string sepaWL = root.GetElementsByTagName("SepaWL")[i]?.InnerText ?? "0";
                    // SepaWL is parsed in the current culture with no try, so text that is not a
                    // number throws to the caller.
                    dev.separateWL = Double.Parse(sepaWL);

                    dev.Name = name;
                    dev.DevCount = devCount;
                    dev.DevInfo = new MDIMainFrm.GroupDevInfo[devCount];
                    // DeltaParam gets a fresh array of nulls, sized to the group's device count.
                    dev.RVSetting.DeltaParam = new string[devCount];

                    for (int j = 0; j < devCount; j++)
                    {
                        // Each device line is "name;startWL;endWL" under DevList{group,
                        // 1-based}-Dev{device, 0-based}. If either wavelength is missing or bad,
                        // both are set to 0.0.
                        string[] sInfo = root.GetElementsByTagName(String.Format("DevList{0}-Dev{1}", i + 1, j))[0].InnerText.ToString().Split(new Char[] { ';' });

                        // Worked: "name;350;800" gives DevName "name", startWL 350.0 and EndWL
                        // 800.0.
                        dev.DevInfo[j].DevName = sInfo[0];
                        // Each device starts disconnected; only a match below marks it connected.
                        dev.DevInfo[j].Connected = false;
                        try { dev.DevInfo[j].startWL = Double.Parse(sInfo[1]);
                            dev.DevInfo[j].EndWL= Double.Parse(sInfo[2]);
                        }
                        catch { dev.DevInfo[j].startWL = 0.0; dev.DevInfo[j].EndWL=0.0; }
                        // A match is a substring test of "model-serial" against the stored name. A
                        // USB match only ends this loop: the SM301 and TCP checks still run, and a
                        // later match overwrites Type and Channel.
                        for (int k = 0; k < DeviceInit.USBDevNum; k++)
                        {
                            if (sInfo[0].Contains(MDIMainFrm.m_properties[k].strModel.ToString() + "-" + MDIMainFrm.m_properties[k].strSerial.ToString()))
                            {
                                dev.DevInfo[j].Connected = true;
                                // Only the one model string compared here gets Type 1; every other
                                // USB match gets 0.
                                if (MDIMainFrm.m_properties[k].strModel.ToString() == "SPEA400A")
                                    dev.DevInfo[j].Type = 1; //DIODE ARRAY type
                                else
                                    dev.DevInfo[j].Type = 0;//normal Spectrometer
                                // Channel records the USB slot index k.
                                dev.DevInfo[j].Channel = k;
                                dev.DevInfo[j].state = false;
                                break;
                            }
                        }
                        //SM301
                        if (DeviceInit.SM301USBDevNum > 0)
                        {
                            // The SM301 device is always slot 30; a match there skips the TCP
                            // search.
                            if (sInfo[0].Contains(MDIMainFrm.m_properties[30].strModel.ToString() + "-" + MDIMainFrm.m_properties[30].strSerial.ToString()))
                            {
                                dev.DevInfo[j].Connected = true;
                                dev.DevInfo[j].Type = 3;
                                dev.DevInfo[j].Channel = 30;
                                dev.DevInfo[j].state = false;
                                // continue moves on to the next device and skips the TCP/IP
                                // search.
                                continue;
                            }
                        }
                        //TCPIP device check
                        for (int k = 0; k < DeviceInit.TCPDevNum; k++)
                        {
                            if (sInfo[0].Contains(MDIMainFrm.m_properties[k + 20].strModel.ToString() + "-" + MDIMainFrm.m_properties[k + 20].strSerial.ToString()))
                            {
                                dev.DevInfo[j].Connected = true;
                                // TCP/IP matches get Type 2, and Channel is the slot number, k +
                                // 20.
                                dev.DevInfo[j].Type = 2;
                                dev.DevInfo[j].Channel = k + 20;
                                dev.DevInfo[j].state = false;
                                break;
                            }
                        }
                    }

                    // Groups are appended, so loading twice without clearing the list adds the
                    // same groups again.
                    MDIMainFrm.m_GroupDevList.Add(dev);
                }
            }
        }

        /// <summary>
        /// Writes m_GroupDevList to SMProMX_Group.config in the layout GroupDeviceInfoLoad reads
        /// back by position. Only names, flags, the separation wavelength and each device's name
        /// and range are saved; Connected, Type, Channel and state are worked out again on load.
        /// </summary>
        public void GroupDeviceInfoSave()
        {
            XmlTextWriter xwriter = new XmlTextWriter(MDIMainFrm.startupPath + "\\SMProMX_Group.config", System.Text.Encoding.UTF8);
            xwriter.Formatting = Formatting.Indented;
            xwriter.WriteStartElement("Config");
            xwriter.WriteAttributeString("Name", "Group Device List");
            // GroupListCount tells the loader how many groups to read.
            xwriter.WriteElementString("GroupListCount", MDIMainFrm.m_GroupDevList.Count.ToString());
            for (int i = 0; i < MDIMainFrm.m_GroupDevList.Count; i++)
            {
                // The DevListN wrapper is numbered from 1. The loader ignores it and relies on the
                // tag order inside.
                xwriter.WriteStartElement("DevList" + (i + 1).ToString());
                xwriter.WriteElementString("Name", MDIMainFrm.m_GroupDevList[i].Name);
                xwriter.WriteElementString("AutoStart", MDIMainFrm.m_GroupDevList[i].AutoStart.ToString());
                xwriter.WriteElementString("OverLapPlot", MDIMainFrm.m_GroupDevList[i].OverLapPlot.ToString());
                xwriter.WriteElementString("SyncMode", MDIMainFrm.m_GroupDevList[i].SyncMode.ToString());
                xwriter.WriteElementString("AutoDark", MDIMainFrm.m_GroupDevList[i].AutoDark.ToString());
                // SepaWL keeps one decimal, so 532.27 is saved as "532.3". Device wavelengths use
                // plain ToString.
                xwriter.WriteElementString("SepaWL", MDIMainFrm.m_GroupDevList[i].separateWL.ToString("F1"));
                int devCount = MDIMainFrm.m_GroupDevList[i].DevCount;
                // DevNum must equal the number of DevInfo entries, since the loop below reads that
                // many.
                xwriter.WriteElementString("DevNum", devCount.ToString());
                for (int j = 0; j < devCount; j++)
                {
                    // DevName must not contain ';', or the loader splits it in the wrong place.
                    string data = MDIMainFrm.m_GroupDevList[i].DevInfo[j].DevName + ";" + MDIMainFrm.m_GroupDevList[i].DevInfo[j].startWL.ToString() + ";" + MDIMainFrm.m_GroupDevList[i].DevInfo[j].EndWL.ToString();
                    // The group number in the tag is 1-based and the device number 0-based, as
                    // GroupDeviceInfoLoad expects.
                    xwriter.WriteElementString(String.Format("DevList{0}-Dev{1}", i + 1, j), data);
                }
                // Ends this group's DevListN wrapper.
                xwriter.WriteEndElement();
            }
            xwriter.WriteEndElement();
            xwriter.Flush();
            xwriter.Close();
        }

        /// <summary>
        /// Builds a report string with a Data root holding the time, EQPID, sensor count and one
        /// Sensor element per group device. The string is returned without an XML declaration.
        /// </summary>
        public string SVIDtoXML(MDIMainFrm.GroupDevList GroupDev, ZALBEVIA.ZalbeviaTool.EESSensorInfomation SVIDData, DateTime NowTime)
        {
            XmlDocument doc = new XmlDocument();
            // The empty Data root has no XML declaration, so none appears in the returned text.
            doc.LoadXml("<Data></Data>");
            XmlElement node1 = doc.CreateElement("Time");
            // The slashes are quoted so the culture's date separator is never substituted; the
            // result has the form "yyyy/MM/dd HH:mm:ss.fff".
            node1.InnerText = NowTime.ToString("yyyy'/'MM'/'dd HH:mm:ss.fff");
            doc.DocumentElement.AppendChild(node1);

            node1 = doc.CreateElement("EQPID");
            // EQPID is copied from the sensor data unchanged.
            node1.InnerText = SVIDData.EQPID;
            doc.DocumentElement.AppendChild(node1);

            node1 = doc.CreateElement("SensorNum");
            // SensorNum equals DevCount, the number of Sensor elements below, whether or not those
            // have items.
            node1.InnerText = GroupDev.DevCount.ToString();
            doc.DocumentElement.AppendChild(node1);

            for (int i = 0; i < GroupDev.DevCount; i++)
            {
                XmlElement node2 = doc.CreateElement("Sensor");

                XmlElement node3 = doc.CreateElement("ID");
                // ID and Type come from the group's device entry, not from the sensor data.
                node3.InnerText = GroupDev.DevInfo[i].SensorID;
                node2.AppendChild(node3);

                node3 = doc.CreateElement("Type");
                node3.InnerText = GroupDev.DevInfo[i].SensorType;
                node2.AppendChild(node3);

                // Items are matched by SensorID. A sensor with no matching data gets only ID and
                // Type, and every matching entry is added in list order.
                foreach (ZALBEVIA.ZalbeviaTool.SENSOR_DATA item in SVIDData.SENSOR_LIST)
                {
                    // The == comparison is an ordinal string match, so IDs that differ only in
                    // case do not match.
                    if (GroupDev.DevInfo[i].SensorID == item.SensorID)
                    {
                        node3 = doc.CreateElement("Item");

                        XmlElement node4 = doc.CreateElement("cmd");
                        // cmd and vid hold the command and SVID text of the matching entry.
                        node4.InnerText = item.Command;
                        node3.AppendChild(node4);

                        node4 = doc.CreateElement("vid");
                        node4.InnerText = item.SVID;
                        node3.AppendChild(node4);

                        node4 = doc.CreateElement("value");
                        // Four decimals in the current culture: 1.23456 gives "1.2346".
                        node4.InnerText = item.Value.ToString("F4");
                        node3.AppendChild(node4);

                        node2.AppendChild(node3);
                    }
                }
                // Each Sensor element is appended after its items are added, keeping device order.
                doc.DocumentElement.AppendChild(node2);
            }
            // InnerXml returns the whole document as one line of markup, with no indentation
            // added.
            return doc.InnerXml;
        }
    }
}
