/*
 * Reads and writes two XML configuration files under MDIMainFrm.startupPath. The first is the
 * distance sequence file AnalCFG\DSequence.config. The second is a hardware file in config, named
 * by the linear serial number. DistanceLoad rebuilds the static lists m_DistanceItemList and
 * m_PseudoActItemList on MDIMainFrm from the sequence file, choosing a branch for each entry by
 * its Type element. MapSave writes both lists back, and DistanceDelete removes entries by name
 * before calling MapSave. Because those two methods work on the lists DistanceLoad creates, it has
 * to run first. SPEAHWInfoSave and SPEAHWInfoLoad keep MDIMainFrm.m_SPEAHWInfo in step with its
 * file, choosing between geometry values and a distance lookup table by calibration mode.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
namespace ValteVio
{
    // Sequence 정의
    public class SPEAProperties
    {
        // 절대 위치 SPEA기준으로 찍어 놓음
        public struct StageAbsVal
        {
            /// <summary>
            /// X and Y are read from the file for 2D entries; the one-column format sets X to 0 and
            /// Y to the point's index.
            /// </summary>
            public int X;
            public int Y;
            public double DistX;
            public double DistY;
            /// <summary>
            /// In the one-column format, radians holds the same distance value as DistY, and the
            /// gap between two of these values gives SpaceInterY.
            /// </summary>
            public double radians;
            public double theta;
            /// <summary>
            /// DrawPointX and DrawPointY are neither read from nor written to the sequence file, so
            /// after loading they keep their default of zero.
            /// </summary>
            public int DrawPointX;
            public int DrawPointY;
            /// <summary>
            /// Saved as the seventh comma field through bool.ToString and read back with
            /// bool.Parse.
            /// </summary>
            public bool inclusion;
        }

        /// <summary>
        /// Map settings for one list, each saved as its own element; the one-column format fills
        /// them with fixed values instead.
        /// </summary>
        public struct ScanMapSet
        {
            public int SubstrateSizeX;
            public int SubstrateSizeY;
            public int MapSizeX;
            public int MapSizeY;
            public double SpaceInterX;
            public double SpaceInterY;
            public int DisSPEAtoCen;
            public int ScanType;
            /// <summary>
            /// Saved under the element name HoldTime.
            /// </summary>
            public int hold;
        }

        public void DistanceLoad()
        {                                      
			// Both lists are replaced before the file is read, so a missing or unreadable file
			// leaves them empty rather than holding earlier entries.
			MDIMainFrm.m_DistanceItemList = new System.Collections.Generic.List<MDIMainFrm.DistanceItemList>();
            MDIMainFrm.m_PseudoActItemList = new System.Collections.Generic.List<MDIMainFrm.DistanceItemList>();
			string file = MDIMainFrm.startupPath + "\\AnalCFG\\DSequence.config";
            FileInfo fi = new FileInfo(file);
            if (fi.Exists)
            {

                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, the loader does not fetch external resources that the document
                // refers to.
                xmldoc.XmlResolver = null;
                try
                {
                    xmldoc.Load(file);
                }
                catch
                {
                    // A file that fails to parse returns with both lists empty; a later failure
                    // inside an entry throws out of the method, keeping the entries already added.
                    return;
                }

                XmlElement xmlnode = xmldoc.DocumentElement;

                for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
                {
                    // Each child of the root is cast to an element, so a comment node directly
                    // under the root would make the cast throw.
                    XmlElement listnode = (XmlElement)xmlnode.ChildNodes[i];
                    XmlNodeList childnode = listnode.ChildNodes;
                    String Type;
                    try
                    {
                        // A missing Type element gives a null node, reading InnerText throws, and
                        // the entry falls to the one-column format; so does any value other than
                        // "2D" or "PseudoA".
                        Type = listnode.GetElementsByTagName("Type")[0].InnerText;
                    }
                    catch
                    {
                        Type = "1D";
                    }

                    if (Type == "2D")
                    {
                        MDIMainFrm.DistanceItemList DItemList = new MDIMainFrm.DistanceItemList();
                        // The first attribute is the id that MapSave writes for each List element.
                        DItemList.Name = listnode.Attributes[0].Value;
                        // Count sizes the point array, and the elements list0 through
                        // list(Count-1) must all be present.
                        int Count = int.Parse(listnode.GetElementsByTagName("Count")[0].InnerText);
                        DItemList.Count = Count;
                        DItemList.sScanMapSet.SubstrateSizeX = int.Parse(listnode.GetElementsByTagName("SubstrateSizeX")[0].InnerText);
                        DItemList.sScanMapSet.SubstrateSizeY = int.Parse(listnode.GetElementsByTagName("SubstrateSizeY")[0].InnerText);
                        DItemList.sScanMapSet.MapSizeX = int.Parse(listnode.GetElementsByTagName("MapSizeX")[0].InnerText);
                        DItemList.sScanMapSet.MapSizeY = int.Parse(listnode.GetElementsByTagName("MapSizeY")[0].InnerText);
                        DItemList.sScanMapSet.SpaceInterX = double.Parse(listnode.GetElementsByTagName("SpaceInterX")[0].InnerText);
                        DItemList.sScanMapSet.SpaceInterY = double.Parse(listnode.GetElementsByTagName("SpaceInterY")[0].InnerText);
                        DItemList.sScanMapSet.DisSPEAtoCen = int.Parse(listnode.GetElementsByTagName("DisSPEAtoCen")[0].InnerText);
                        DItemList.sScanMapSet.ScanType = int.Parse(listnode.GetElementsByTagName("ScanType")[0].InnerText);
                        DItemList.sScanMapSet.hold = int.Parse(listnode.GetElementsByTagName("HoldTime")[0].InnerText);

                        DItemList.sStageAbsVal = new StageAbsVal[Count];

                        for (int j = 0; j < Count; j++)
                        {
                            // GetElementsByTagName searches all descendants of the entry. Each
                            // point has seven comma-separated fields in the order X, Y, DistX,
                            // DistY, theta, radians, inclusion, with theta before radians. For
                            // example, "3,2,10.5,20,0.5,0.1,True" gives X=3, Y=2, theta=0.5,
                            // radians=0.1.
                            string[] stringlist = listnode.GetElementsByTagName("list" + j.ToString())[0].InnerText.Split(",".ToCharArray());
                            DItemList.sStageAbsVal[j].X = int.Parse(stringlist[0]);
                            DItemList.sStageAbsVal[j].Y = int.Parse(stringlist[1]);
                            DItemList.sStageAbsVal[j].DistX = double.Parse(stringlist[2]);
                            DItemList.sStageAbsVal[j].DistY = double.Parse(stringlist[3]);
                            DItemList.sStageAbsVal[j].theta = double.Parse(stringlist[4]);
                            DItemList.sStageAbsVal[j].radians = double.Parse(stringlist[5]);
                            DItemList.sStageAbsVal[j].inclusion = bool.Parse(stringlist[6]);

                        }
                        MDIMainFrm.m_DistanceItemList.Add(DItemList);                        
                    }
                    else if (Type == "PseudoA")
                    {
                        // A pseudo entry keeps its name inside m_PseudoAData, not in Name, and is
                        // added to m_PseudoActItemList, not to the distance list.
                        MDIMainFrm.DistanceItemList DItemList = new MDIMainFrm.DistanceItemList();
                        DItemList.m_PseudoAData.Name = listnode.Attributes[0].Value;
                        int DistCount = int.Parse(listnode.GetElementsByTagName("DistCount")[0].InnerText);
                        // Count holds DistCount here; MapSave writes it back as the DistCount
                        // element.
                        DItemList.Count = DistCount;
                        DItemList.m_PseudoAData.MapName = listnode.GetElementsByTagName("MapName")[0].InnerText; 
                        int FlowCount = int.Parse(listnode.GetElementsByTagName("FlowCount")[0].InnerText);
                        // Only the first FlowCount values of FlowRate and the first DistCount
                        // values of CorrectionFactor are used, and fewer values than those counts
                        // throws IndexOutOfRangeException.
                        string[] Flowstring = listnode.GetElementsByTagName("FlowRate")[0].InnerText.Split(",".ToCharArray());
                        string[] Corrstring = listnode.GetElementsByTagName("CorrectionFactor")[0].InnerText.Split(",".ToCharArray());
                        DItemList.m_PseudoAData.FlowData = new ValteVio.PseudoA.wizardPseudoA.FlowRateData[FlowCount];
                        DItemList.m_PseudoAData.CorectionFactor = new double[DistCount];
                        for (int n = 0; n < FlowCount; n++) DItemList.m_PseudoAData.FlowData[n].FlowRate = int.Parse(Flowstring[n]);
                        for (int n = 0; n < DistCount; n++) DItemList.m_PseudoAData.CorectionFactor[n] = double.Parse(Corrstring[n]);
                        DItemList.m_PseudoAData.wavelength = double.Parse(listnode.GetElementsByTagName("CalcWL")[0].InnerText);
                        
                        for (int n = 0; n < FlowCount; n++)
                        {                                                      
                            // Each flow's EEDF array takes its length from the number of values in
                            // its own element, not from a stored count.
                            string[] stringlist1 = listnode.GetElementsByTagName("Flow" + n.ToString() + "-EEDF")[0].InnerText.Split(",".ToCharArray());
                            DItemList.m_PseudoAData.FlowData[n].EEDF = new double[stringlist1.Length];
                            for (int j = 0; j < stringlist1.Length; j++) DItemList.m_PseudoAData.FlowData[n].EEDF[j] = double.Parse(stringlist1[j]);
                        }
                        
                        string[] stringlist = listnode.GetElementsByTagName("WaveLength")[0].InnerText.Split(",".ToCharArray());
                        DItemList.m_PseudoAData.WLTable = new double[stringlist.Length];
                        for (int j = 0; j < stringlist.Length; j++) DItemList.m_PseudoAData.WLTable[j] = double.Parse(stringlist[j]);

                        for (int n = 0; n < FlowCount; n++)
                        {
                            // Each flow gets DistCount rows, each read from its own element. For
                            // FlowCount 2 and DistCount 3, these are Flow0-list0 through
                            // Flow1-list2, six elements in all, and each row is as long as its
                            // value list.
                            DItemList.m_PseudoAData.FlowData[n].FlowRawData = new double[DistCount][];
                            for (int j = 0; j < DistCount; j++)
                            {
                                string[] stringlist2 = listnode.GetElementsByTagName("Flow" + n.ToString() + "-list" + j.ToString())[0].InnerText.Split(",".ToCharArray());
                                DItemList.m_PseudoAData.FlowData[n].FlowRawData[j] = new double[stringlist2.Length];
                                for (int k = 0; k < stringlist2.Length; k++) DItemList.m_PseudoAData.FlowData[n].FlowRawData[j][k] = double.Parse(stringlist2[k]);
                            }
                        }                                         
                        MDIMainFrm.m_PseudoActItemList.Add(DItemList);
                    }
                    else
                    {
                        // The one-column format has each listN holding "distance,hold". It becomes
                        // a map one point wide and Count points tall, with a fixed 2200 by 2500
                        // substrate and zero spacing.
                        MDIMainFrm.DistanceItemList DItemList = new MDIMainFrm.DistanceItemList();
                        DItemList.Name = listnode.Attributes[0].Value;
                        int Count = int.Parse(listnode.GetElementsByTagName("Count")[0].InnerText);
                        DItemList.Count = Count;
                        DItemList.sScanMapSet.SubstrateSizeX = 2200;
                        DItemList.sScanMapSet.SubstrateSizeY = 2500;
                        DItemList.sScanMapSet.MapSizeX = 1;
                        DItemList.sScanMapSet.MapSizeY = Count;
                        DItemList.sScanMapSet.SpaceInterX = 0;
                        DItemList.sScanMapSet.SpaceInterY = 0;
                        DItemList.sScanMapSet.DisSPEAtoCen = 0;
                        DItemList.sScanMapSet.ScanType = 0;

                        DItemList.sStageAbsVal = new StageAbsVal[Count];

                        for (int j = 0; j < Count; j++)
                        {
                            string[] stringlist = listnode.GetElementsByTagName("list" + j.ToString())[0].InnerText.Split(",".ToCharArray());
                            DItemList.sStageAbsVal[j].X = 0;
                            DItemList.sStageAbsVal[j].Y = j;
                            DItemList.sStageAbsVal[j].DistX = 0;
                            // DistY uses int.Parse, so a decimal distance throws FormatException
                            // here, while radians reads the same field as a double.
                            DItemList.sStageAbsVal[j].DistY = int.Parse(stringlist[0]);
                            DItemList.sStageAbsVal[j].theta = 0;
                            DItemList.sStageAbsVal[j].radians = double.Parse(stringlist[0]);
                            // Hold is one value for the whole map, so each point overwrites it and
                            // the last point's second field is kept.
                            DItemList.sScanMapSet.hold = int.Parse(stringlist[1]);
                            DItemList.sStageAbsVal[j].inclusion = true;

                        }
                        // The spacing is taken from points 1 and 2, which needs more than two
                        // points; with distances 10, 20 and 35 it becomes 15. Shorter lists keep a
                        // spacing of 0.
                        if (Count > 2)
                            DItemList.sScanMapSet.SpaceInterY = DItemList.sStageAbsVal[2].radians - DItemList.sStageAbsVal[1].radians;
                        MDIMainFrm.m_DistanceItemList.Add(DItemList);
                    }
                }
            }
            else
            {
                MDIMainFrm.m_DistanceItemList = new System.Collections.Generic.List<MDIMainFrm.DistanceItemList>();
                MDIMainFrm.m_PseudoActItemList = new System.Collections.Generic.List<MDIMainFrm.DistanceItemList>();
            }
        }

        public void MapSave()
        {
            // The writer creates or overwrites the file and emits no XML declaration, because
            // WriteStartDocument is never called.
            XmlTextWriter sw = new XmlTextWriter(MDIMainFrm.startupPath + "\\AnalCFG\\DSequence.config", System.Text.Encoding.UTF8);
            sw.Formatting = Formatting.Indented;

            sw.WriteStartElement("DistanceConfig");
            // DistanceLoad does not read this root attribute.
            sw.WriteAttributeString("Name", "Distance");
            foreach (var att in MDIMainFrm.m_DistanceItemList)
            {
                var DItemList = att;
                sw.WriteStartElement("List");
                // id is the only attribute on each List element, which is why the loader can take
                // Attributes[0] as the name.
                sw.WriteAttributeString("id", DItemList.Name);


                // Every distance entry is written as 2D, so an entry loaded from the one-column
                // format is saved in the 2D layout and later reloads through the 2D branch with
                // its stored substrate size and hold.
                sw.WriteElementString("Type", "2D");
                sw.WriteElementString("SubstrateSizeX", DItemList.sScanMapSet.SubstrateSizeX.ToString());
                sw.WriteElementString("SubstrateSizeY", DItemList.sScanMapSet.SubstrateSizeY.ToString());
                sw.WriteElementString("MapSizeX", DItemList.sScanMapSet.MapSizeX.ToString());
                sw.WriteElementString("MapSizeY", DItemList.sScanMapSet.MapSizeY.ToString());
                sw.WriteElementString("SpaceInterX", DItemList.sScanMapSet.SpaceInterX.ToString());
                sw.WriteElementString("SpaceInterY", DItemList.sScanMapSet.SpaceInterY.ToString());
                sw.WriteElementString("DisSPEAtoCen", DItemList.sScanMapSet.DisSPEAtoCen.ToString());
                sw.WriteElementString("ScanType", DItemList.sScanMapSet.ScanType.ToString());
                sw.WriteElementString("HoldTime", DItemList.sScanMapSet.hold.ToString());
                // The loader finds elements by name, so writing Count after the map settings does
                // not affect loading.
                sw.WriteElementString("Count", DItemList.Count.ToString());

                // sStageAbsVal must hold at least Count points, because each index up to Count-1
                // is read.
                for (int i = 0; i < DItemList.Count; i++)
                {
                    // Fields are joined in the order the loader splits them, so theta is written
                    // before radians.
                    sw.WriteElementString("list" + i.ToString(), DItemList.sStageAbsVal[i].X.ToString() + "," + DItemList.sStageAbsVal[i].Y.ToString()
                        + "," + DItemList.sStageAbsVal[i].DistX.ToString() + "," + DItemList.sStageAbsVal[i].DistY.ToString()
                        + "," + DItemList.sStageAbsVal[i].theta.ToString() + "," + DItemList.sStageAbsVal[i].radians.ToString()
                        + "," + DItemList.sStageAbsVal[i].inclusion.ToString());
                }

                sw.WriteEndElement();
            }

            foreach (var att in MDIMainFrm.m_PseudoActItemList)
            {
                MDIMainFrm.DistanceItemList DItemList = att;
                sw.WriteStartElement("List");
                // The id comes from m_PseudoAData.Name, matching where the PseudoA branch stores
                // it.
                sw.WriteAttributeString("id", DItemList.m_PseudoAData.Name);
                sw.WriteElementString("Type", "PseudoA");
                sw.WriteElementString("MapName", DItemList.m_PseudoAData.MapName);

                int FlowCount = DItemList.m_PseudoAData.FlowData.Length;
                int DistCount = DItemList.m_PseudoAData.Count;

                string s = "";
                string stemp , stemp1;
                // Flow rates are joined with commas and no trailing comma; flows of 100 and 200
                // give "100,200".
                for (int i = 0; i < FlowCount; i++)
                {
                    if (i != FlowCount - 1) s += DItemList.m_PseudoAData.FlowData[i].FlowRate.ToString() + ",";
                    else s += DItemList.m_PseudoAData.FlowData[i].FlowRate.ToString();
                }
                // DistCount is written from Count, which DistanceLoad set to the DistCount it
                // read.
                sw.WriteElementString("DistCount", DItemList.Count.ToString());
                sw.WriteElementString("FlowCount", FlowCount.ToString());
                sw.WriteElementString("FlowRate", s);
                stemp = "";
                for (int i = 0; i < DItemList.Count; i++)
                {
                    if (i != DItemList.Count -1) stemp += DItemList.m_PseudoAData.CorectionFactor[i].ToString() + ",";
                    else stemp += DItemList.m_PseudoAData.CorectionFactor[i].ToString();
                }
                sw.WriteElementString("CorrectionFactor", stemp);
                sw.WriteElementString("CalcWL", DItemList.m_PseudoAData.wavelength.ToString());
                // Writes one FlowN-EEDF element per flow, taking DItemList.Count values from each
                // EEDF array.
                for (int i = 0; i < FlowCount; i++)
                {
                    string sTemp = "Flow" + i.ToString() + "-EEDF";
                    stemp = "";
                    for (int j = 0; j < DItemList.Count; j++)
                    {
                        if ( j != DItemList.Count - 1) stemp += DItemList.m_PseudoAData.FlowData[i].EEDF[j].ToString() + ",";
                        else stemp += DItemList.m_PseudoAData.FlowData[i].EEDF[j].ToString();
                    }
                    sw.WriteElementString(sTemp, stemp);
                }
                stemp1 = "";
                // The wavelength table is written at its full length, and the loader sizes WLTable
                // from however many values it finds.
                for (int i = 0; i < DItemList.m_PseudoAData.WLTable.Length; i++)
                {
                    if (i != DItemList.m_PseudoAData.WLTable.Length - 1)  stemp1 += DItemList.m_PseudoAData.WLTable[i].ToString() + ",";
                    else stemp1 += DItemList.m_PseudoAData.WLTable[i].ToString();
                }
                sw.WriteElementString("WaveLength", stemp1);

                // Raw rows go to FlowN-listJ elements, the names the loader looks up. Each row's
                // value count is taken from row 0 of the same flow.
                for (int i = 0; i < FlowCount; i++)
                {
                    string stemp2 ="";
                    for (int j = 0; j < DItemList.Count; j++)
                    {
                        stemp2 = "Flow" + i.ToString() + "-list" + j.ToString();
                        string stemp3 = "";
                        for (int k = 0; k < DItemList.m_PseudoAData.FlowData[i].FlowRawData[0].Length; k++)  
                        {
                            if (k != DItemList.m_PseudoAData.FlowData[i].FlowRawData[0].Length -1) stemp3 += DItemList.m_PseudoAData.FlowData[i].FlowRawData[j][k].ToString() + ","; 
                            else stemp3 += DItemList.m_PseudoAData.FlowData[i].FlowRawData[j][k].ToString();
                        }
                        sw.WriteElementString(stemp2, stemp3);
                    }
                }
                sw.WriteEndElement();
            }

            // Closes the root element; Close then releases the file.
            sw.WriteEndElement();
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Drops the named list and rewrites the file as MapSave does, so the other lists keep
        /// their points and settings and the pseudo lists stay.
        /// </summary>
        public void DistanceDelete(string DSName)
        {
            // RemoveAll drops every entry with a matching Name, so duplicate names all go. An
            // unknown name removes nothing, but the file is still rewritten.
            MDIMainFrm.m_DistanceItemList.RemoveAll(att => att.Name == DSName);
            MapSave();
        }
        public void DistanceCalibrationSave(string DSName, int DataCount, double[] StagePos, double[] Distance)
        {
        }

        public void SPEAHWInfoSave(MDIMainFrm.SPEAHWINFO pSPEAHWInfo, int bCalMode)
        {
            // The file name includes LinearSerial, so each serial has its own file, and
            // SPEAHWInfoLoad builds the same name from m_SPEAHWInfo.LinearSerial.
            XmlTextWriter sw = new XmlTextWriter(MDIMainFrm.startupPath + "\\config" + "\\SPEAInfo-" + pSPEAHWInfo.LinearSerial.ToString() + ".Config", System.Text.Encoding.UTF8);
            sw.Formatting = Formatting.Indented;
            sw.WriteStartElement("SPEA");
            sw.WriteAttributeString("Info", "Demension");
            // Mode 0 stores six geometry values with three decimals, so 12.3456 is saved as
            // "12.346". Any other mode stores the lookup table and is recorded as CalMode 1.
            if (bCalMode == 0)
            {
                sw.WriteElementString("CalMode", "0");
                sw.WriteElementString("M1", pSPEAHWInfo.M1.ToString("F3"));
                sw.WriteElementString("M2", pSPEAHWInfo.M2.ToString("F3"));
                sw.WriteElementString("H", pSPEAHWInfo.H.ToString("F3"));
                sw.WriteElementString("P1", pSPEAHWInfo.P1.ToString("F3"));
                sw.WriteElementString("P2", pSPEAHWInfo.P2.ToString("F3"));
                sw.WriteElementString("F", pSPEAHWInfo.F.ToString("F3"));
            }
            else
            {
                string s1 = "";
                for (int i = 0; i < pSPEAHWInfo.Distance.Length; i++)
                {
                    // Distance and ActPosition are read at the same index, so ActPosition must be
                    // at least as long as Distance. Two entries give "1,100", a line break, then
                    // "2,205".
                    s1 = s1 + pSPEAHWInfo.Distance[i].ToString() + "," + pSPEAHWInfo.ActPosition[i].ToString();

                    if (i < pSPEAHWInfo.Distance.Length - 1) s1 += Environment.NewLine;
                }
                sw.WriteElementString("CalMode", "1");
                sw.WriteElementString("ZeroP", pSPEAHWInfo.ZeroPosition.ToString());
                sw.WriteElementString("DistanceLookup", s1);
            }
            // Acceleration and MaxSpeed are written in both modes.
            sw.WriteElementString("Accn", pSPEAHWInfo.Acceleration.ToString());
            sw.WriteElementString("MaxSpeed", pSPEAHWInfo.MaxSpeed.ToString());

            sw.WriteEndElement();
            sw.Flush();
            sw.Close();
        }

        public void SPEAHWInfoLoad()
        {
            string configkey = "";           
            // The name is the one SPEAHWInfoSave writes; file names are case sensitive under Mono.
            configkey = MDIMainFrm.startupPath + "\\config" + "\\SPEAInfo-" + MDIMainFrm.m_SPEAHWInfo.LinearSerial.ToString() + ".Config";

            // If the file does not exist, m_SPEAHWInfo is left unchanged.
            FileInfo fi = new FileInfo(configkey);
            if (fi.Exists)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                // Load is outside any try block, so malformed XML throws to the caller.
                xmldoc.Load(configkey);

                XmlElement xmlnode = xmldoc.DocumentElement;
                try
                {
                    // A missing or non-numeric CalMode falls back to mode 0.
                    MDIMainFrm.m_SPEAHWInfo.SPEACalMode = int.Parse(xmlnode.GetElementsByTagName("CalMode")[0].InnerText);
                }
                catch
                {
                    MDIMainFrm.m_SPEAHWInfo.SPEACalMode = 0;
                }

                // Errors in the mode-specific values are swallowed. Fields read before the error
                // are assigned, and the rest keep their earlier values.
                try
                {
                    if (MDIMainFrm.m_SPEAHWInfo.SPEACalMode == 0)
                    {
                        MDIMainFrm.m_SPEAHWInfo.M1 = double.Parse(xmlnode.GetElementsByTagName("M1")[0].InnerText);
                        MDIMainFrm.m_SPEAHWInfo.M2 = double.Parse(xmlnode.GetElementsByTagName("M2")[0].InnerText);
                        MDIMainFrm.m_SPEAHWInfo.H = double.Parse(xmlnode.GetElementsByTagName("H")[0].InnerText);
                        MDIMainFrm.m_SPEAHWInfo.P1 = double.Parse(xmlnode.GetElementsByTagName("P1")[0].InnerText);
                        MDIMainFrm.m_SPEAHWInfo.P2 = double.Parse(xmlnode.GetElementsByTagName("P2")[0].InnerText);
                        MDIMainFrm.m_SPEAHWInfo.F = double.Parse(xmlnode.GetElementsByTagName("F")[0].InnerText);
                    }
                    else
                    {
                        MDIMainFrm.m_SPEAHWInfo.ZeroPosition = double.Parse(xmlnode.GetElementsByTagName("ZeroP")[0].InnerText);
                        string DistanceLookup = xmlnode.GetElementsByTagName("DistanceLookup")[0].InnerText;
                        // The lookup was written with Environment.NewLine between pairs, and
                        // loading the XML turns line breaks into '\n': each "distance,actuator"
                        // pair is read between line breaks of either kind.
                        string[] s1 = DistanceLookup.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        // Both arrays are replaced before any pair is parsed. A bad pair stops the
                        // loop and leaves the later entries at zero.
                        MDIMainFrm.m_SPEAHWInfo.Distance = new double[s1.Length];
                        MDIMainFrm.m_SPEAHWInfo.ActPosition = new double[s1.Length];

                        for (int i = 0; i < s1.Length; i++)
                        {
                            // A line with no comma makes s2[1] throw, which the surrounding catch
                            // absorbs.
                            string[] s2 = s1[i].Split(",".ToCharArray());
                            MDIMainFrm.m_SPEAHWInfo.Distance[i] = double.Parse(s2[0]);
                            MDIMainFrm.m_SPEAHWInfo.ActPosition[i] = double.Parse(s2[1]);
                        }
                    }

                }
                catch { }

                try
                {
                    // If either value is missing or not an integer, both are reset to 0, even when
                    // Accn was read successfully.
                    MDIMainFrm.m_SPEAHWInfo.Acceleration = int.Parse(xmlnode.GetElementsByTagName("Accn")[0].InnerText);
                    MDIMainFrm.m_SPEAHWInfo.MaxSpeed = int.Parse(xmlnode.GetElementsByTagName("MaxSpeed")[0].InnerText);
                }
                catch
                {
                    MDIMainFrm.m_SPEAHWInfo.Acceleration = 0;
                    MDIMainFrm.m_SPEAHWInfo.MaxSpeed = 0;
                }
            }
        }
    }
}
