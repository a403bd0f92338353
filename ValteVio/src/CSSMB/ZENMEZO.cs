/*
 * Connects each of two hosts (index 0 or 1) to a Windows file share through mpr.dll, checks that
 * the chamber and SVID settings agree for that host, builds the host's trace state inside the
 * owning form, and then watches the share for trigger files. Each watcher event runs OnChanged on
 * the UI thread. OnChanged copies the trigger file to a local folder, and ReadTrigger parses its
 * single comma-separated line. READY ON, START and STOP commands move a chamber through glass
 * states Out, Ready and In, and OESStart starts or stops spectra acquisition for the chamber's
 * sensor channel. ModifyTextFile writes a line to the host's data file. ReadTrigger and
 * ModifyTextFile failures feed one shared counter, and too many in a row disconnect the share.
 * SMBStart must run for a host before ModifyTextFile or ReadTrigger, because it fills the per-host
 * paths, watcher and trace arrays those methods use.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValteVio.CSSMB
{
    /// <summary>
    /// Per-host state lives in two-element arrays indexed by HostIndex. pParrent must be assigned
    /// before SMBStart, because nearly every method reads controls through it and reads settings,
    /// process states and the second set of status lamps through its own pParrent.
    /// </summary>
    public class ZENMEZO
    {
        /// <summary>
        /// Host Send Message Implementation Class.
        /// </summary>

        public List<Int32> ProcInfoSVID;
        public List<string> ProcInfoValue;
        public DateTime RefToolIOTime;
        public Thread m_ThreadDispatchEvent;
        /// <summary>
        /// Owning tool form. It supplies chamber info, SVID lists, the ToolIO slots and UI
        /// controls, and its pParrent holds the group settings in m_GroupDevList.RVSetting.
        /// </summary>
        public SMBTOOL pParrent;
        #region 네트워크 리소스 관련 구조체와 열거형 정의
        /// <summary>
        /// Field order mirrors the Win32 NETRESOURCE structure, which is passed by reference to
        /// WNetAddConnection2. SMBStart fills only the numeric fields and lpRemoteName, so the
        /// other strings stay null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        /// <summary>
        /// Fields are marshalled by position into the Win32 SYSTEMTIME layout for SetLocalTime, so
        /// their order must not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMiliseconds;
        }

        // 네트워크 리소스 스코프를 나타내는 열거형
        public enum ResourceScope
        {
            /// <summary>
            /// Values match the Win32 RESOURCE_* scope constants. SMBStart uses only
            /// RESOURCE_GLOBALNET.
            /// </summary>
            RESOURCE_CONNECTED = 1,
            RESOURCE_GLOBALNET = 2,
            RESOURCE_REMEMBERED = 3,
            RESOURCE_RECENT = 4,
            RESOURCE_CONTEXT = 5
        }

        // 네트워크 리소스 타입을 나타내는 열거형
        public enum ResourceType
        {
            /// <summary>
            /// SMBStart maps the share as a disk resource.
            /// </summary>
            RESOURCETYPE_ANY = 0,
            RESOURCETYPE_DISK = 1,
            RESOURCETYPE_PRINT = 2,
            RESOURCETYPE_RESERVED = 3
        }

        // 네트워크 리소스 사용량을 나타내는 열거형
        public enum ResourceUsage
        {
            RESOURCEUSAGE_CONNECTABLE = 1,
            RESOURCEUSAGE_CONTAINER = 2,
            RESOURCEUSAGE_NOLOCALDEVICE = 4,
            RESOURCEUSAGE_SIBLING = 8,
            RESOURCEUSAGE_ATTACHED = 16,
            /// <summary>
            /// ALL combines bits 1, 2 and 16, which gives 19. NOLOCALDEVICE and SIBLING are left
            /// out.
            /// </summary>
            RESOURCEUSAGE_ALL = (RESOURCEUSAGE_CONNECTABLE | RESOURCEUSAGE_CONTAINER | RESOURCEUSAGE_ATTACHED)
        }

        // 네트워크 리소스 디스플레이 타입을 나타내는 열거형
        public enum ResourceDisplayType
        {
            /// <summary>
            /// Only RESOURCEDISPLAYTYPE_SHARE is used, when the share is connected.
            /// </summary>
            RESOURCEDISPLAYTYPE_GENERIC = 0,
            RESOURCEDISPLAYTYPE_DOMAIN = 1,
            RESOURCEDISPLAYTYPE_SERVER = 2,
            RESOURCEDISPLAYTYPE_SHARE = 3,
            RESOURCEDISPLAYTYPE_FILE = 4,
            RESOURCEDISPLAYTYPE_GROUP = 5,
            RESOURCEDISPLAYTYPE_NETWORK = 6,
            RESOURCEDISPLAYTYPE_ROOT = 7,
            RESOURCEDISPLAYTYPE_SHAREADMIN = 8,
            RESOURCEDISPLAYTYPE_DIRECTORY = 9,
            RESOURCEDISPLAYTYPE_TREE = 10,
            RESOURCEDISPLAYTYPE_NDSCONTAINER = 11
        }
        #endregion

        #region Tibmsg field define

        public struct TibRvMsgFormat
        {
            public string COMMAND;
            public string HDR;
            public string HDR_Destination;
            public string HDR_Source;
            public string HDR_option;
            public string TIME_STAMP;
            public string EQPID;
            public string SENSORTYPE;
            public string GATHERING_OPTION;
            public string ALARM_OPTION;
            public string SCAN_RATE;
            public string SENSOR_LIST;
            public string IP;
            public string LOTID;
            public string RECPID;
            public string RESULT;
            public string COMMENT;
            public string ALCD;
            public string ALID;
            public string ALTX;
        }


        #endregion


        /// <summary>
        /// Returns 0 on success and otherwise a Win32 error code, which SMBStart logs. With null
        /// password and user name, the current Windows credentials are used.
        /// </summary>
        [DllImport("mpr.dll")]
        private static extern int WNetAddConnection2(ref NETRESOURCE netResource, string password, string username, int flags);

        /// <summary>
        /// DisconnectNetworkDrive passes force true, so the connection is dropped even while files
        /// on it are open.
        /// </summary>
        [DllImport("mpr.dll")]
        private static extern int WNetCancelConnection2(string name, int flags, bool force);
        /// <summary>
        /// Returns false when Windows refuses the change. SetSystemDateTime passes that result on.
        /// </summary>
        [DllImport("kernel32")]
        public extern static Boolean SetLocalTime(ref SYSTEMTIME time);

        /// <summary>
        /// One log window shared by every method here. It is created together with the instance.
        /// </summary>
        public readonly FormLog _logform = new FormLog();
        /// <summary>
        /// One watcher per host. StartFileSystemWatcher replaces it and DisconnectNetworkDrive
        /// disposes it, and the disposed instance stays in its slot until the next replacement.
        /// </summary>
        FileSystemWatcher[] watcher = new FileSystemWatcher[2];
        /// <summary>
        /// A single failure counter shared by both hosts, ReadTrigger and ModifyTextFile. A value
        /// above 5 leads to DisconnectNetworkDrive, and a successful read or write sets it back to
        /// 0.
        /// </summary>
        private int disConnectionCount = 0;
        private Dictionary<string, DateTime> fileDateTimes = new Dictionary<string, DateTime>();
        /// <summary>
        /// Keyed by trigger file name. OnChanged sets an entry true when ReadTrigger returns a
        /// chamber index, and DataTrigger reads it.
        /// </summary>
        private Dictionary<string, bool> triggerOnOff = new Dictionary<string, bool>();
        /// <summary>
        /// Entries are read and reset to 0 in DataTrigger.
        /// </summary>
        private Dictionary<string, int> tickCounts = new Dictionary<string, int>();
        /// <summary>
        /// True only between a successful SMBStart and a disconnect, watcher error or write failure
        /// for that host. SMBStop does nothing while it is false.
        /// </summary>
        public bool[] SMBConnectionState = new bool[2];
        /// <summary>
        /// UNC root \\address\folder for each host. SMBStart builds it, and WNetCancelConnection2
        /// uses it again to drop the connection.
        /// </summary>
        private string[] networkPath = { "", "" };
        private string[] TriggerFilePath = { "", "" };
        /// <summary>
        /// Target file of ModifyTextFile. It stays empty until SMBStart has run for that host.
        /// </summary>
        private string[] DataFilePath = { "", "" };
        public string strService = string.Empty;
        public string strNetwork = string.Empty;
        public string strDaemon = string.Empty;
        private int queueTimeout = 5;
        public ZENMEZO()
        {
            SMBConnectionState[0] = false; SMBConnectionState[1] = false;
        }
        /// <summary>
        /// Connects the host to its share, validates its configuration, resets its trace state,
        /// then starts the watcher and the ToolIO thread. It returns true only when every step
        /// succeeds; a configuration mismatch stops the reconnect timer and returns false.
        /// </summary>
        public bool SMBStart(int HostIndex)
        {
            try
            {
                string networkIP = pParrent.pParrent.m_GroupDevList.RVSetting.SMBHostSetting[HostIndex].SMBIPAddress;
                string networkFolder = pParrent.pParrent.m_GroupDevList.RVSetting.SMBHostSetting[HostIndex].SMBPath;
                // A host address H and folder F give the root \\H\F.
                networkPath[HostIndex] = $@"\\{networkIP}\{networkFolder}";

                // A null file name becomes empty, so Path.Combine then yields the share root
                // itself.
                TriggerFilePath[HostIndex] = Path.Combine(networkPath[HostIndex], pParrent.pParrent.m_GroupDevList.RVSetting.SMBHostSetting[HostIndex].TrigFileName ?? "");
                DataFilePath[HostIndex] = Path.Combine(networkPath[HostIndex], pParrent.pParrent.m_GroupDevList.RVSetting.SMBHostSetting[HostIndex].DataFilenName ?? "");
                //마운트 할 폴더의 정보가 담긴 구조체
                NETRESOURCE nTwordRc = new NETRESOURCE()
                {
                    dwScope = (int)ResourceScope.RESOURCE_GLOBALNET,
                    dwType = (int)ResourceType.RESOURCETYPE_DISK,
                    dwDisplayType = (int)ResourceDisplayType.RESOURCEDISPLAYTYPE_SHARE,
                    dwUsage = (int)ResourceUsage.RESOURCEUSAGE_CONNECTABLE,
                    lpRemoteName = networkPath[HostIndex]
                };

                // The first attempt uses the current credentials. Any nonzero result triggers
                // exactly one retry with the LoginID and Password text from the owning form.
                int nResult = WNetAddConnection2(ref nTwordRc, null, null, 0);
                if (nResult != 0)
                {
                    _logform.TraceInfo($"OES EAP(Host{HostIndex + 1}) 로그인 접속 시도, Result : {nResult}");
                    string username = ((Control)this.pParrent.LoginID).Text;
                    string password = ((Control)this.pParrent.Password).Text;
                    nResult = WNetAddConnection2(ref nTwordRc, password, username, 0);
                    _logform.TraceInfo($"OES EAP(Host{HostIndex + 1}) 로그인 결과, Result : {nResult}");
                }

                if (nResult == 0)
                {
                    _logform.TraceInfo($"Host{HostIndex + 1} : 성공적으로 {networkPath[HostIndex]}에 연결되었습니다.");
                    // Trace header: module name from the group, trace id 1, scan rate from the
                    // sampling control, and a sample total of 0.
                    SMBTOOL.SECTRACEINIT SecTraceInit = default(SMBTOOL.SECTRACEINIT);
                    SecTraceInit.MODULEID = pParrent.pParrent.m_GroupDevList.Name;
                    SecTraceInit.TRID = 1;
                    SecTraceInit.SCAN_RATE = (long)pParrent.iDataSampling.Value;
                    SecTraceInit.TOTSMP = 0;
                    // iDevCount numbers this host's chambers in list order and becomes their
                    // HostActiveDevIndex, the slot in TraceData. Example: chambers assigned to
                    // hosts 0, 1, 0 give host 0 the slots 0 and 1.
                    int iDevCount = 0;
                    for (int i = 0; i < pParrent.m_lChamberInfo.Count; i++)
                    {
                        if (pParrent.m_lChamberInfo[i].SMBHostIndex != HostIndex) continue;
                        pParrent.m_lChamberInfo[i].HostActiveDevIndex = iDevCount;
                        iDevCount++;
                        #region Parameter update
                        // The dictionary copy is used only to look up this chamber's DeltaParam
                        // name, which is indexed by the chamber's position i in m_lChamberInfo. A
                        // missing spectra entry leaves newParams null, so the next line throws and
                        // the catch returns false.
                        Dictionary<string, List<double>> newParams = MDIMainFrm.m_SpectraData[pParrent.m_lChamberInfo[i].SensorChannel]?.pDataProcessing._Parameters.ToDictionary(entry => entry.Key, entyry => entyry.Value);
                        var paramsIndex = newParams.ToList().FindIndex(entry => entry.Key == pParrent.pParrent.m_GroupDevList.RVSetting.DeltaParam[i]);
                        // With delta protection on, a DeltaParam other than ALL must name an
                        // existing parameter. Otherwise the host is closed and the reconnect timer
                        // stopped before any trace state is built.
                        if (pParrent.pParrent.m_GroupDevList.RVSetting.bDeltaProtection)
                        {
                            if (pParrent.pParrent.m_GroupDevList.RVSetting.DeltaParam[i] != "ALL" && paramsIndex < 0)
                            {
                                pParrent.RVClose(HostIndex);
                                _logform.TraceError("[Ch#" + pParrent.m_lChamberInfo[i].chamberID + " Error : DeltaProtection(Param Name : " + pParrent.pParrent.m_GroupDevList.RVSetting.DeltaParam[i] + ") 을 위한 Parameter가 잘못되었습니다. 수정 후 다시 시작해 주십시요");
                                pParrent.SMBConnectionTimer.Stop();
                                return false;
                            }
                        }
                        #endregion Parameter update
                    }

                    // Expected total is chambers on this host times SVIDs per chamber, for example
                    // 2 × 10 = 20.
                    SecTraceInit.SVIDCnt = (int)(iDevCount * pParrent.SVIDCount.Value);

                    //100호기 1Host, 2Host Chamber 수(SVIDCnt) 다를경우
                    int iSVIDFilter = 0;
                    // Counts loaded SVID rows whose sensor belongs to this host. A SensorID with
                    // no DevInfo match gives index -1, the indexer throws, and the catch returns
                    // false.
                    foreach (RV_SVIDData item in pParrent.OESDatacollection)
                    {
                        int devInfoIndex = pParrent.pParrent.m_GroupDevList.DevInfo.ToList().FindIndex(d => d.Channel == item.SensorID);
                        if (pParrent.pParrent.m_GroupDevList.DevInfo[devInfoIndex].SMBHostInfo == HostIndex) iSVIDFilter++;
                    }
                    // A count that differs from the expected total closes the host and returns
                    // false, so a host never runs with a partial SVID set.
                    if (SecTraceInit.SVIDCnt != iSVIDFilter)
                    {
                        SMBConnectionState[HostIndex] = false;
                        pParrent.bSecsStatus1.On = false;
                        pParrent.pParrent.bSecsStatus1.On = false;
                        pParrent.RVClose(HostIndex);
                        _logform.TraceError($"Host{HostIndex + 1} : SVID Count가 일치하지 않아 연결을 종료하였습니다. 설정된 SVID Count값과 SPV에 등록된 SVID 개수를 확인해 주십시요.\n " + $"Total SVID Count : {iDevCount}(Chamber Count) X {pParrent.SVIDCount.Value}(챔버당 SVID Count) =  {SecTraceInit.SVIDCnt}, SPV load Total SVID Count : {iSVIDFilter}");
                        pParrent.SMBConnectionTimer.Stop();
                        return false;
                    }

                    // Resets the host's ToolIO slot. The thread object is created here but started
                    // only at the end, after the watcher and lamps are up.
                    pParrent.ActiveTHtoolIO[HostIndex].TRID = 1;
                    pParrent.ActiveTHtoolIO[HostIndex].RefToolIOTime = System.DateTime.Now;
                    pParrent.ActiveTHtoolIO[HostIndex].SecTraceInit = SecTraceInit;
                    pParrent.ActiveTHtoolIO[HostIndex].ThToolIO = new Thread(() => pParrent.TokenToolIO(HostIndex));
                    pParrent.ActiveTHtoolIO[HostIndex].bToolIO = true;

                    pParrent.ActiveTHtoolIO[HostIndex].ToolIOscanCNT = 1;
                    pParrent.ActiveTHtoolIO[HostIndex].ToolIOscanCycle = 0;
                    pParrent.ActiveTHtoolIO[HostIndex].REPGSZCnt = 0;
                    pParrent.ActiveTHtoolIO[HostIndex].HostDevCount = iDevCount;
                    // One TRACEDATA per chamber of this host, addressed through
                    // HostActiveDevIndex.
                    pParrent.ActiveTHtoolIO[HostIndex].TraceData = new TRACEDATA[iDevCount];
                    // Every chamber of the host starts with glass Out and no saving, which is the
                    // state the READY ON and START handling in ReadTrigger expects.
                    for (int i = 0; i < pParrent.m_lChamberInfo.Count; i++)
                    {
                        if (pParrent.m_lChamberInfo[i].SMBHostIndex != HostIndex) continue;
                        pParrent.m_lChamberInfo[i].isSaveData = false;
                        pParrent.m_lChamberInfo[i].glass = glassState.Out;
                    }
                    for (int idx = 0; idx < pParrent.ActiveTHtoolIO[HostIndex].TraceData.Length; idx++)
                    {
                        pParrent.ActiveTHtoolIO[HostIndex].TraceData[idx] = new TRACEDATA();
                        pParrent.ActiveTHtoolIO[HostIndex].TraceData[idx].startProc = false;
                        pParrent.ActiveTHtoolIO[HostIndex].TraceData[idx].startDBSave = false;
                        pParrent.ActiveTHtoolIO[HostIndex].TraceData[idx].startElapsed = 0;
                    }

                    // Builds SVIDCount entries per chamber, numbered i + 1 + SVIDCount × x, where
                    // x is the chamber's position in m_lChamberInfo. Example: with SVIDCount 10,
                    // the chamber at x = 1 gets SVIDs 11 to 20. Entries are added SVID index
                    // first, so chambers are interleaved in the collection.
                    for (int i = 0; i < pParrent.SVIDCount.Value; i++)
                    {
                        for (int x = 0; x < pParrent.m_lChamberInfo.Count; x++)
                        {
                            if (pParrent.m_lChamberInfo[x].SMBHostIndex != HostIndex) continue;
                            SENSOR_DATA sens = new SENSOR_DATA();
                            sens.SVID = $"{i + 1 + (pParrent.SVIDCount.Value * x)}";
                            sens.Value = "0";
                            sens.SVID_Connection = false;
                            sens.indexSVID = -1;
                            sens.SensorID = -1;
                            sens.bSendIO = false;
                            // The first SVID of each chamber carries the EPD result and the rest
                            // carry intensities, named _VALUE1, _VALUE2 and so on.
                            if (i == 0)
                            {

                                sens.setSVIDOption = SVIDOption.EPDComplete;
                                sens.Name = pParrent.m_lChamberInfo[x].chamberID + "_EPD";
                            }
                            else
                            {
                                sens.setSVIDOption = SVIDOption.Intensity;
                                sens.Name = $"{pParrent.m_lChamberInfo[x].chamberID}_VALUE{i}";
                            }
                            pParrent.ActiveTHtoolIO[HostIndex].TC_SVIDColection.Add(sens);
                            pParrent.ActiveTHtoolIO[HostIndex].TC_SVIDColection.ResetItem(i + (int)(pParrent.SVIDCount.Value * x));
                        }
                    }
                    // Grid binding is queued to the UI thread with BeginInvoke, so it may run
                    // after SMBStart returns.
                    pParrent.BeginInvoke(new Action(() =>
                    {
                        if (HostIndex == 0) pParrent.gridTCTrace1.DataSource = pParrent.ActiveTHtoolIO[HostIndex].realTimeTCSVIDData;
                        else if (HostIndex == 1) pParrent.gridTCTrace2.DataSource = pParrent.ActiveTHtoolIO[HostIndex].realTimeTCSVIDData;
                    }));
                    // The first pass sets TC to -1 on every loaded row whose SVID exists for this
                    // host.
                    for (int i = 0; i < pParrent.OESDatacollection.Count; i++)
                    {
                        var findv = pParrent.ActiveTHtoolIO[HostIndex].TC_SVIDColection.ToList().Find(f => f.SVID == pParrent.OESDatacollection[i].SVID);
                        if (findv != null)
                        {
                            pParrent.OESDatacollection[i].TC = -1;
                            pParrent.OESDatacollection.ResetItem(i);
                        }
                    }
                    // The second pass sets TC to 1 on the same rows and links each entry to its
                    // row index and sensor. ReadTrigger later matches that SensorID against the
                    // chamber's channel.
                    for (int i = 0; i < pParrent.OESDatacollection.Count; i++)
                    {
                        var findv = pParrent.ActiveTHtoolIO[HostIndex].TC_SVIDColection.ToList().Find(f => f.SVID == pParrent.OESDatacollection[i].SVID);
                        if (findv != null)
                        {
                            findv.SVID_Connection = true;
                            findv.indexSVID = i;
                            findv.SensorID = pParrent.OESDatacollection[i].SensorID;
                            pParrent.OESDatacollection[i].TC = 1;
                            pParrent.OESDatacollection.ResetItem(i);
                        }
                    }
                    // The watcher starts only after TraceData and TC_SVIDColection are filled,
                    // because OnChanged and ReadTrigger index both.
                    StartFileSystemWatcher(HostIndex, networkPath[HostIndex]);
                    // A fresh connection clears the shared failure counter for both hosts.
                    disConnectionCount = 0;
                    SMBConnectionState[HostIndex] = true;
                    if (HostIndex == 0)
                    {
                        pParrent.bSecsStatus1.On = true;
                        pParrent.pParrent.bSecsStatus1.On = true;
                    }
                    else
                    {
                        pParrent.bSecsStatus2.On = true;
                        pParrent.pParrent.bSecsStatus2.On = true;
                    }

                    // The ToolIO thread runs pParrent.TokenToolIO for this host once everything
                    // above is in place.
                    pParrent.ActiveTHtoolIO[HostIndex].ThToolIO.Start();
                }
                else
                {
                    // Both connection attempts failed: the host is marked down, its lamps are
                    // cleared, and the error code is logged.
                    SMBConnectionState[HostIndex] = false;
                    if (HostIndex == 0)
                    {
                        pParrent.bSecsStatus1.On = false;
                        pParrent.pParrent.bSecsStatus1.On = false;
                    }
                    else
                    {
                        pParrent.bSecsStatus2.On = false;
                        pParrent.pParrent.bSecsStatus2.On = false;
                    }
                    _logform.TraceInfo($"OES EAP(Host{HostIndex + 1}) 네트워크 연결에 실패했습니다. 오류 코드: {nResult}");
                    return false;
                }


            }
            catch
            {
                // Every exception in the setup ends here. The host is marked down, its lamps are
                // cleared, and false is returned without rethrowing.
                SMBConnectionState[HostIndex] = false;
                if (HostIndex == 0)
                {
                    pParrent.bSecsStatus1.On = false;
                    pParrent.pParrent.bSecsStatus1.On = false;
                }
                else
                {
                    pParrent.bSecsStatus2.On = false;
                    pParrent.pParrent.bSecsStatus2.On = false;
                }
                if (_logform != null)
                    _logform.TraceError($"OES EAP(Host{HostIndex + 1}) : 공유폴더에 접속할 수 없습니다.");
                return false;
            }

            return true;

        }

        /// <summary>
        /// Replaces the host's watcher with a new one on the share root, after stopping and
        /// disposing the old one. The filter is the trigger name mask from TrgFileName, which may
        /// contain * wildcards, and FileName, Size and LastWrite changes all raise events.
        /// </summary>
        private void StartFileSystemWatcher(int HostIndex, string path)
        {
            if (watcher[HostIndex] != null)
            {
                watcher[HostIndex].EnableRaisingEvents = false;
                watcher[HostIndex].Dispose();
            }
            watcher[HostIndex] = new FileSystemWatcher
            {
                Path = path,
                NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite,
                Filter = (pParrent.TrgFileName.Text) == null ? "" : pParrent.TrgFileName.Text,
                IncludeSubdirectories = false,
                EnableRaisingEvents = true
            };

            // Created, Changed and Deleted all go to OnChanged. One write can raise several
            // events, and ReadTrigger's timestamp check absorbs the repeats. For Deleted,
            // File.Copy throws FileNotFoundException, which is an IOException, so the copy loop
            // logs and retries.
            watcher[HostIndex].Created += OnChanged;
            watcher[HostIndex].Changed += OnChanged;
            watcher[HostIndex].Deleted += OnChanged;
            watcher[HostIndex].Renamed += OnRenamed;
            // Each host gets its own error handler so that only that host's flag and lamps are
            // cleared. An index other than 0 or 1 gets no handler.
            if (HostIndex == 0)
                watcher[HostIndex].Error += watcherError1;
            else if (HostIndex == 1)
                watcher[HostIndex].Error += watcherError2;

            _logform.TraceInfo($"'{path}' OES EAP(Host{HostIndex + 1}) 공유폴더 모니터링을 시작합니다.");
        }
        /// <summary>
        /// Only flags host 1 as down and switches off its lamps; the watcher itself is left in
        /// place.
        /// </summary>
        private void watcherError1(object sender, ErrorEventArgs e)
        {
            _logform.TraceError("OES EAP(Host1) 연결 Error : " + e.GetException().Message);
            _logform.TraceInfo("OES EAP(Host1) 연결을 다시 시작합니다.");
            pParrent.bSecsStatus1.On = false;
            pParrent.pParrent.bSecsStatus1.On = false;
            SMBConnectionState[0] = false;
        }
        /// <summary>
        /// Same as watcherError1 but for the second host's flag and lamps.
        /// </summary>
        private void watcherError2(object sender, ErrorEventArgs e)
        {
            _logform.TraceError("OES EAP(Host2) 연결 Error : " + e.GetException().Message);
            _logform.TraceInfo("OES EAP(Host2) 연결을 다시 시작합니다.");
            pParrent.bSecsStatus2.On = false;
            pParrent.pParrent.bSecsStatus2.On = false;
            SMBConnectionState[1] = false;
        }
        /// <summary>
        /// Runs on a watcher thread and uses Invoke to do all work synchronously on the UI thread.
        /// The watcher thread waits through the copy, the sleeps and the parse.
        /// </summary>
        private void OnChanged(Object source, FileSystemEventArgs e)
        {

            pParrent.Invoke(new MethodInvoker(() =>
            {
                string savePath = @"\RVLOG\TempTriggerFile\";
                string SourcefilePath = e.FullPath;
                // The local copy keeps the trigger file's name, under RVLOG\TempTriggerFile in the
                // startup folder.
                string destfilePath = MDIMainFrm.startupPath + savePath + e.Name;
                // The host is the first configured one whose SMBIPAddress appears anywhere in the
                // event path. With no match it is -1, and ReadTrigger's chamber lookup then fails.
                int HostIndex = pParrent.pParrent.m_GroupDevList.RVSetting.SMBHostSetting.ToList().FindIndex(d => SourcefilePath.Contains(d.SMBIPAddress));

                try
                {
                    //폴더 체크       
                    DirectoryInfo dirTempInfo = new DirectoryInfo(MDIMainFrm.startupPath + savePath);
                    // The temp folder is created on demand. Failing to create it drops this event.
                    if (!dirTempInfo.Exists)
                        dirTempInfo.Create();
                }
                catch (IOException IOe)
                {
                    _logform.TraceError($"Host{HostIndex + 1} : Temp Trigger file 폴더 오류가 발생했습니다.  {IOe.Message}");
                    return;
                }
                // ReadTrigger parses the local copy, not the file on the share.
                TriggerFileCopy(SourcefilePath, destfilePath);

                var getTriggerResult = ReadTrigger(HostIndex, destfilePath, e.Name);

                // Only a parsed trigger, with chamber index 0 or higher, marks this file name as
                // on for DataTrigger.
                if (getTriggerResult >= 0)
                {
                    triggerOnOff[e.Name] = true;
                }
            }));
        }

        /// <summary>
        /// Makes up to six attempts (i from 0 to 5), each after a 100 ms sleep, and overwrites the
        /// destination. An IOException logs and retries. Any other exception leaves the loop and
        /// propagates out of the Invoke callback.
        /// </summary>
        private void TriggerFileCopy(string sourcefile, string destfile)
        {
            for (int i = 0; i <= 5; i++)
            {
                try
                {
                    Thread.Sleep(100);
                    File.Copy(sourcefile, destfile, true);
                }
                catch (IOException IOe)
                {
                    _logform.TraceError($"Trigger file 복사 오류가 발생했습니다.  복사를 재시도 합니다 {i + 1}/5, {IOe.Message}");
                    continue;
                }
                break;
            }
        }


        /// <summary>
        /// Rename events are only logged on the UI thread and never parsed as triggers.
        /// </summary>
        private void OnRenamed(object source, RenamedEventArgs e)
        {
            pParrent.Invoke(new MethodInvoker(() =>
            {
                _logform.TraceInfo($"파일: {e.Name} {e.ChangeType}");
            }));
        }

        /// <summary>
        /// Replaces the host's data file contents with one line. FileMode.Truncate needs the file
        /// to exist, so a missing file fails like any other error. The method contains no await, so
        /// it runs to completion on the caller's thread.
        /// </summary>
        public async Task ModifyTextFile(int HostIndex, string newText)
        {
            try
            {
                using (FileStream fs = new FileStream(DataFilePath[HostIndex], FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        writer.WriteLine(newText);
                    }
                }
                _logform.TraceData($"DATA(HOST{HostIndex + 1}) '{newText}'");
            }
            catch (Exception ex)
            {
                // A failure marks the host down and counts toward the shared limit. Five failures
                // leave the counter at 5, and the sixth makes it 6 and disconnects the share.
                SMBConnectionState[HostIndex] = false;
                pParrent.bSecsStatus1.On = false;
                pParrent.pParrent.bSecsStatus1.On = false;
                _logform.TraceError($"Host{HostIndex + 1} : 파일 수정 중 오류가 발생했습니다: {ex.Message}");
                disConnectionCount++;
                if (disConnectionCount > 5)
                {
                    DisconnectNetworkDrive(HostIndex);
                }
                return;
            }
            // A successful write clears the shared counter.
            disConnectionCount = 0;
        }

        /// <summary>
        /// Maps a trigger file name to one of this host's chambers, reads the first line of the
        /// local copy, and applies its command. It returns the chamber's index in m_lChamberInfo,
        /// also when the timestamp repeats or the command is unknown, and -1 on rejection or error.
        /// </summary>
        private int ReadTrigger(int HostIndex, string filePath, string strName)
        {
            int cameraIndex = -1;
            var strChamber = strName;

            // Removes each literal piece of the mask from the file name. Example: mask EQ_*.txt
            // and file EQ_CH1.txt leave CH1, which must equal a chamberID on this host.
            string[] trigerFileNameMask = pParrent.TrgFileName.Text.Split('*');
            for (int i = 0; i < trigerFileNameMask.Length; i++)
            {
                strChamber = strChamber.Replace(trigerFileNameMask[i], "");
            }
            cameraIndex = pParrent.m_lChamberInfo.FindIndex(d => d.chamberID == strChamber && d.SMBHostIndex == HostIndex);

            if (cameraIndex < 0 || cameraIndex > pParrent.m_lChamberInfo.Count)
            {
                _logform.TraceError($"Host{HostIndex + 1} : Trigger file 의 Chanber Index가 범위를 벗어났습니다.  Read Chamber Index : {cameraIndex}");
                return -1;
            }

            string Triggerdata = string.Empty;
            try
            {
                // Waits 100 ms, then reads only the first line. FileShare.ReadWrite allows another
                // process to keep the file open.
                Thread.Sleep(100);
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader reader = new StreamReader(fs))
                    {
                        Triggerdata = reader.ReadLine();
                    }
                }
            }
            catch (IOException IOe)
            {
                // A read error counts toward the shared limit. Past 5, the disconnect is queued to
                // the UI thread with BeginInvoke.
                _logform.TraceError($"Chamber index : {cameraIndex}, 파일 읽는 중 오류가 발생했습니다: ReadData : {Triggerdata}  {IOe.Message}");
                disConnectionCount++;
                if (disConnectionCount > 5)
                {
                    pParrent.BeginInvoke(new MethodInvoker(() =>
                    {
                        DisconnectNetworkDrive(HostIndex);
                    }));
                    return -1;
                }
                Thread.Sleep(10);
                return -1;
            }

            // An empty file gives a null line. It is re-read recursively until the shared counter
            // passes 5, after which the counter resets. This call returns -1 whatever the retry
            // does.
            if (Triggerdata == null)
            {
                disConnectionCount++;
                if (disConnectionCount <= 5)
                {
                    _logform.TraceError($"Chamber index : {cameraIndex}, Trigger Data가 NULL 입니다. 읽기를 재시도 합니다 {disConnectionCount}/5");
                    ReadTrigger(HostIndex, filePath, strName);//재시도
                }
                else disConnectionCount = 0;
                return -1;
            }
            disConnectionCount = 0;

            try
            {
                // Expected line: date, time, PPID, glass ID and command, separated by commas. Any
                // field count other than five is rejected.
                string[] strSplit = Triggerdata.Split(new Char[] { ',' });
                if (strSplit.Length != 5) return -1;
                var date = strSplit[0].Trim();
                var time = strSplit[1].Trim();
                var ppid = strSplit[2].Trim();
                var glassID = strSplit[3].Trim();
                var command = strSplit[4].Trim();

                // Date and time are joined without a separator and must match yyyyMMdd followed by
                // HH:mm:s, with a one- or two-digit second. A null provider means the current
                // culture is used.
                if (DateTime.TryParseExact(date + time, "yyyyMMddHH:mm:s", null, System.Globalization.DateTimeStyles.None, out DateTime TriggerTime))
                {
                    // A trigger with the same timestamp as the last one read for this chamber is
                    // skipped. The stored time is updated before the command runs, so a rejected
                    // command is not retried for that same trigger.
                    if (pParrent.m_lChamberInfo[cameraIndex].TrgReadTime != TriggerTime)
                    {
                        pParrent.m_lChamberInfo[cameraIndex].TrgReadTime = TriggerTime;//트리거 타임업데이트
                        int SensorChannel = pParrent.m_lChamberInfo[cameraIndex].SensorChannel;
                        if (command == "READY ON")
                        {
                            // When the first WLTable entry for the channel is 1, FaultDetect is
                            // set to -1002 and the trigger is dropped.
                            if (DeviceInit.m_CurrentData[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].WLTable[0] == 1)
                            {
                                pParrent.pParrent.m_processStates[cameraIndex].FaultDetect = -1002;
                                return -1;
                            }
                            // Only from Out: clears the dark-reference sum over pixelNum, resets
                            // the dark counters, requests a dark read, marks the chamber Ready,
                            // and starts acquisition in mode 0.
                            if (pParrent.m_lChamberInfo[cameraIndex].glass == glassState.Out)
                            {
                                MDIMainFrm.m_properties[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].stdarkCorrection = true;
                                Array.Clear(MDIMainFrm.m_SpectraData[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].pDataProcessing.SMBRefDarkSum, 0, MDIMainFrm.m_SpectraData[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].pDataProcessing.pixelNum);
                                MDIMainFrm.m_SpectraData[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].pDataProcessing.SMBDarkCount = 0;
                                MDIMainFrm.m_SpectraData[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].pDataProcessing.SMBDarkAvgCnt = 1;
                                MDIMainFrm.m_SpectraData[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].pDataProcessing.SMBRefDarkRead = true;
                                pParrent.pParrent.m_processStates[cameraIndex].ProcReady = true;
                                pParrent.pParrent.m_processStates[cameraIndex].FaultDetect = 1;
                                pParrent.m_lChamberInfo[cameraIndex].glass = glassState.Ready;
                                OESStart(pParrent.m_lChamberInfo[cameraIndex].SensorChannel, 0);
                                _logform.TraceInfo($"[Ready Process] Chamber index : {cameraIndex}");
                            }
                            else
                            {
                                _logform.TraceInfo($"[Already Start Process] Chamber index : {cameraIndex}");
                            }
                        }
                        else if (command == "START")
                        {
                            // START is accepted from Ready or Out, so a START without a preceding
                            // READY ON still starts a run, but without the dark reset.
                            if (pParrent.m_lChamberInfo[cameraIndex].glass == glassState.Ready || pParrent.m_lChamberInfo[cameraIndex].glass == glassState.Out)
                            {
                                MDIMainFrm.m_properties[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].stdarkCorrection = true;
                                pParrent.m_lChamberInfo[cameraIndex].selectPPID = ppid;
                                pParrent.pParrent.strActivePPID[cameraIndex] = ppid;
                                pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].startProc = true;
                                pParrent.pParrent.m_processStates[cameraIndex].ProcStart = true;
                                pParrent.pParrent.m_processStates[cameraIndex].FaultDetect = 1;
                                pParrent.pParrent.m_processStates[cameraIndex].ConnectError = false;
                                pParrent.m_lChamberInfo[cameraIndex].glass = glassState.In;

                                //LightControl>>
                                Dictionary<string, List<double>> newParams = MDIMainFrm.m_SpectraData[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].pDataProcessing._Parameters.ToDictionary(entry => entry.Key, entyry => entyry.Value);
                                // With delta protection on, entries 1 and 2 of every parameter
                                // except EPD are zeroed. The copied dictionary holds the same List
                                // objects, so the live parameters change, and each such list needs
                                // at least three entries or the catch returns -1.
                                for (int i = 0; i < newParams.Count; i++)
                                {
                                    if (pParrent.pParrent.m_GroupDevList.RVSetting.bDeltaProtection && newParams.Keys.ToList()[i] != "EPD")
                                    {
                                        MDIMainFrm.m_SpectraData[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].pDataProcessing._Parameters[newParams.Keys.ToList()[i]][1] = 0;
                                        MDIMainFrm.m_SpectraData[pParrent.m_lChamberInfo[cameraIndex].SensorChannel].pDataProcessing._Parameters[newParams.Keys.ToList()[i]][2] = 0;
                                    }
                                }
                                //<<LightControl
                                if (pParrent.ActiveTHtoolIO[HostIndex].TC_SVIDColection.ToList().FindIndex(x => x.SensorID == SensorChannel) > -1)
                                {
                                    // Database recording is prepared only when one of this host's
                                    // SVID entries is linked to the chamber's sensor. It gets one
                                    // value list per SVID entry of the whole host.
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].startDBSave = true;
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveDataInfo = new DBAccess.EPDDataInfo();
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].lsDataRaw = new List<Int32[]>();
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveTraceData = new DBAccess.TimeTraceData();
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].Tracedata = new List<double>[pParrent.ActiveTHtoolIO[HostIndex].TC_SVIDColection.Count];
                                    for (int i = 0; i < pParrent.ActiveTHtoolIO[HostIndex].TC_SVIDColection.Count; i++)
                                    {
                                        pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].Tracedata[i] = new List<double>();
                                    }

                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveDataInfo.dtStartTime = System.DateTime.Now;
                                    // The recording interval is the scan rate taken from the trace
                                    // header built in SMBStart.
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveDataInfo.iInterval = (Int32)pParrent.ActiveTHtoolIO[HostIndex].SecTraceInit.SCAN_RATE;
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveDataInfo.strEqipment = pParrent.pParrent.m_GroupDevList.Name;
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveDataInfo.strEQRecipe = pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveDataInfo.strEPDRecipe = ppid;
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveDataInfo.strGlassID = glassID;
                                    // Model text is the chamber ID plus the one-based host number,
                                    // for example CH1_HOST1.
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveDataInfo.strOESModel = $"{pParrent.m_lChamberInfo[cameraIndex].chamberID}_HOST{pParrent.m_lChamberInfo[cameraIndex].SMBHostIndex + 1}";
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveDataInfo.sEPDTimeInfo = new DBAccess.EPDTimeInfo();
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].SaveDataInfo.dtEPDStartTime = System.DateTime.Now;
                                }
                                // Mode 1 enables the sequence and starts acquisition only when no
                                // worker is running.
                                OESStart(pParrent.m_lChamberInfo[cameraIndex].SensorChannel, 1);
                                _logform.TraceInfo($"[Start Process] Chamber index : {cameraIndex}");
                            }
                            else _logform.TraceInfo($"[Already Start Process] Chamber index : {cameraIndex}");
                        }
                        else if (command == "STOP")
                        {
                            // STOP applies in any state. It clears the process flags, sets the
                            // PPID back to the literal Defalut, ends database saving, and stops
                            // acquisition.
                            pParrent.pParrent.m_processStates[cameraIndex].ProcStart = false;
                            pParrent.pParrent.m_processStates[cameraIndex].ProcReady = false;
                            pParrent.pParrent.m_processStates[cameraIndex].CompleteEPD = false;
                            pParrent.pParrent.m_processStates[cameraIndex].FaultDetect = 1;
                            pParrent.m_lChamberInfo[cameraIndex].glass = glassState.Out;
                            pParrent.m_lChamberInfo[cameraIndex].selectPPID = "Defalut";
                            pParrent.pParrent.m_processStates[cameraIndex].IdleTime = 0;
                            pParrent.m_lChamberInfo[cameraIndex].IdleTime = 0;
                            pParrent.pParrent.strActivePPID[cameraIndex] = "Defalut";
                            pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].startDBSave = false;
                            OESStart(pParrent.m_lChamberInfo[cameraIndex].SensorChannel, 2);
                            _logform.TraceInfo($"[STOP Process] Chamber index : {cameraIndex}");
                        }
                        // Every SVID entry tied to this chamber's sensor is brought in line with
                        // the glass state. In with a live connection turns on I/O sending for
                        // START, In without a connection sets ConnectError, and Out turns sending
                        // and processing off. Ready changes nothing.
                        foreach (SENSOR_DATA item in pParrent.ActiveTHtoolIO[HostIndex].TC_SVIDColection)
                        {
                            if (item.SensorID == SensorChannel)
                            {
                                if (pParrent.m_lChamberInfo[cameraIndex].glass == glassState.In)
                                {
                                    if (pParrent.m_lChamberInfo[cameraIndex].bConnection == true)
                                    {
                                        if (command == "READY ON")
                                        {

                                        }
                                        else if (command == "START")
                                        {
                                            item.bSendIO = true;
                                            pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].startProc = true;
                                            pParrent.pParrent.m_processStates[cameraIndex].FaultDetect = 1;
                                            pParrent.pParrent.m_processStates[cameraIndex].ConnectError = false;
                                        }
                                    }
                                    else
                                    {
                                        pParrent.pParrent.m_processStates[cameraIndex].ConnectError = true;
                                    }

                                }
                                else if (pParrent.m_lChamberInfo[cameraIndex].glass == glassState.Out)
                                {
                                    item.bSendIO = false;
                                    pParrent.ActiveTHtoolIO[HostIndex].TraceData[pParrent.m_lChamberInfo[cameraIndex].HostActiveDevIndex].startProc = false;
                                    pParrent.pParrent.m_processStates[cameraIndex].ProcReady = false;
                                }

                            }
                        }
                    }
                }
                else
                {
                    // A timestamp that does not parse rejects the trigger.
                    return -1;
                }
            }
            catch (Exception e)
            {
                // Any other error, such as an index outside a list, is logged with the raw line
                // and returns -1.
                _logform.TraceError($"Chamber index : {cameraIndex}, Trigger file 읽기중 오류가 발생하였습니다. Trigger Data : {Triggerdata}, {e.Message}");
                return -1;
            }
            return cameraIndex;

        }
        /// <summary>
        /// Resets a name's tick count to 0 only when tickCounts holds that name and its trigger is
        /// marked on.
        /// </summary>
        private void DataTrigger(string strName)
        {
            if (tickCounts.ContainsKey(strName) && triggerOnOff[strName]) //On타이밍일때 데이터 받으면 초기화 (강제적인 아이들처리, 예외 상황시 아이들 진입방지)
            {
                tickCounts[strName] = 0;
            }
        }

        /// <summary>
        /// ReadTrigger passes 0 for READY ON, 1 for START and 2 for STOP. bLocalSaveData chooses
        /// between the recording and the plain acquisition start. Any other value does nothing.
        /// </summary>
        private void OESStart(int SensorChannel, int state)
        {
            if (state == 0)
            {
                MDIMainFrm.m_SpectraData[SensorChannel].pDataProcessing.SMBSeqEnable = false;
                if (pParrent.pParrent.m_GroupDevList.RVSetting.bLocalSaveData) MDIMainFrm.m_SpectraData[SensorChannel].pthRecordstart();
                else MDIMainFrm.m_SpectraData[SensorChannel].pthstart();
            }
            else if (state == 1)
            {
                MDIMainFrm.m_SpectraData[SensorChannel].pDataProcessing.SMBSeqEnable = true;
                // Starts acquisition only when the worker is absent or idle, so a START arriving
                // after READY ON does not start it twice.
                if ((MDIMainFrm.m_SpectraData[SensorChannel].pDataProcessing.ThreadData == null) || (MDIMainFrm.m_SpectraData[SensorChannel].pDataProcessing.ThreadData.IsBusy == false))
                {
                    if (pParrent.pParrent.m_GroupDevList.RVSetting.bLocalSaveData) MDIMainFrm.m_SpectraData[SensorChannel].pthRecordstart();
                    else MDIMainFrm.m_SpectraData[SensorChannel].pthstart();
                }
            }
            else if (state == 2)
            {
                MDIMainFrm.m_SpectraData[SensorChannel].pDataProcessing.SMBSeqEnable = false;
                // Stopping also turns off the repeat timer, so the sequence does not restart by
                // itself.
                MDIMainFrm.m_SpectraData[SensorChannel].pDataProcessing.bSeqRepeateTimer = false;//iter custom timer OnOff
                MDIMainFrm.m_SpectraData[SensorChannel].pthstop();
            }
        }

        /// <summary>
        /// Does nothing unless the host is flagged connected. Otherwise it disconnects, resets the
        /// button caption, and logs the close.
        /// </summary>
        public void SMBStop(int HostIndex)
        {
            if (SMBConnectionState[HostIndex])
            {
                DisconnectNetworkDrive(HostIndex);
                if (pParrent != null)
                {
                    // Off the UI thread the caption is set through Invoke, and any failure there,
                    // such as a disposed form, is ignored.
                    if (pParrent.InvokeRequired)
                    {
                        try
                        {
                            pParrent.Invoke(new MethodInvoker(() =>
                            {
                                pParrent.btnRVON_OFF.Text = "OES SMB START";
                            }));
                        }
                        catch { }
                    }
                    else pParrent.btnRVON_OFF.Text = "OES SMB Start";


                    if (_logform != null)
                        _logform.TraceError($"Host{HostIndex + 1} : OES SMB Communication Close");
                }
            }
        }
        /// <summary>
        /// Stops and disposes the watcher first, so no events arrive during teardown, then forcibly
        /// cancels the UNC connection. The host is marked down whether or not cancellation
        /// succeeds.
        /// </summary>
        private void DisconnectNetworkDrive(int HostIndex)
        {
            if (watcher[HostIndex] != null)
            {
                watcher[HostIndex].EnableRaisingEvents = false;
                watcher[HostIndex].Dispose();
            }
            int result = WNetCancelConnection2(networkPath[HostIndex], 0, true);

            if (result == 0)
            {
                SMBConnectionState[HostIndex] = false;
                _logform.TraceInfo($"Host{HostIndex + 1} : 성공적으로 {networkPath[HostIndex]} 연결이 해제되었습니다.");
            }
            else
            {
                SMBConnectionState[HostIndex] = false;
                _logform.TraceInfo($"Host{HostIndex + 1} : 연결 해제에 실패했습니다. 오류 코드: {result}");
            }
        }

        /// <summary>
	    /// 윈도우 시스템의 시각을 설정한다.
	    /// </summary>
	    /// <param name="dtNew">원하는 시각으로 설정</param>
	    /// <returns>실패시 false 반환</returns>
        public bool SetSystemDateTime(DateTime dtNew)
        {
            // DateTime.MinValue means no time was given. The method then returns false without
            // calling Windows.
            bool bRet = false;

            // 설정할 시각이 지정된 경우
            if (dtNew != DateTime.MinValue)
            {
                SYSTEMTIME st;

                // Each DateTime component fits a ushort. DayOfWeek casts Sunday to 0, which is
                // SYSTEMTIME's numbering.
                st.wYear = (ushort)dtNew.Year;
                st.wMonth = (ushort)dtNew.Month;
                st.wDayOfWeek = (ushort)dtNew.DayOfWeek;
                st.wDay = (ushort)dtNew.Day;
                st.wHour = (ushort)dtNew.Hour;
                st.wMinute = (ushort)dtNew.Minute;
                st.wSecond = (ushort)dtNew.Second;
                st.wMiliseconds = (ushort)dtNew.Millisecond;

                // P/Invoke
                bRet = SetLocalTime(ref st);
            }

            // False either for MinValue or when SetLocalTime rejects the change, for example when
            // the process lacks the right to change the time.
            return bRet;
        }
    }
}
