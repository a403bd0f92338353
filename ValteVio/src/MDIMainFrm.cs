using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NationalInstruments.UI;
using ValteVio.ColorCalcClass;
using ValteVio.LensController;
using ValteVio.PropertiesClass;
using ValteVio.SP_Analisys;

namespace ValteVio
{
    /// <summary>
    /// Main MDI window. It holds the settings and windows of every device slot in static tables:
    /// slots 0-9 USB, 10-14 scientific CCD, 15-19 PCI, 20-24 Ethernet, 25 detector, 30 NIR USB
    /// (SM301), 31 simulation and 32 up the equipment groups. The data windows are its MDI
    /// children; the explorers, the analysis list, the property grid and the result grid are docked
    /// around them.
    /// </summary>
    public partial class MDIMainFrm : DevExpress.XtraEditors.XtraForm
    {
        #region 열거형 정의
        public enum APPType { SP_SPECTROMETER, SP_SPEA }
        public enum UIMode { Spectra, Raman }
        public enum ViewParent { None, Single, Group }
        /// <summary>
        /// The first seven values are the sensor codes the device drivers report (spGetCCDType), so a
        /// driver code casts straight to this type.
        /// </summary>
        public enum CCDType
        {
            SP_CCD_SONY, SP_CCD_TOSHIBA, SP_CCD_S7031, SP_CCD_G9212, SP_CCD_S10420, SP_CCD_G9212_256, SP_CCD_S10141,
            SP_CCD_PBS, SP_CCD_MPS, SP_CD_SONY_M, SP_sCCD, SP_SINGLE_DET, SP_SIMULATION, SP_HYBRID
        }
        public enum EInterfaceType
        {
            Interface_USB, Interface_sCCD, Interface_DAQPCI, Interface_NIPCI, Interface_TCP, Interface_TCPTOOLBOX,
            Interface_Detector, Interface_SM301, Interface_Simulation, Interface_GroupDev
        }
        public enum GraphMode { ScopeMode, AbsMode, TRMode, ColorMode, SCFMode, OneSpectraView, StripChart }
        public enum CViewMode { Pixel, Wavelength, Wavenumber, CViewModeS }
        public enum CLabelFormat { Numeric, Scientific, LogScale }
        public enum CTrgMode { Internal, External }
        public enum TrendMode { Fixed, AutoScaleLoose, AutoScaleExact, ScopeChart, StripChart, AutoScaleVisibleLoose, AutoScaleVisibleExact }
        public enum CRecordMode { DataSize, Period, Unlimited }
        public enum SRFormat { Database, Excel }
        /// <summary>
        /// Record file formats named by content: the Database format records into an XML file.
        /// </summary>
        public static class RecordFormat
        {
            public const SRFormat XML = SRFormat.Database;
        }
        public enum PeakMethod { Maximum, Centroid, Center }
        public enum CFilter { Savitzky_Golay, Boxcar, FFT }
        public enum ColorMeasurementTarget { Illumination, Reflectance }
        public enum ILLUMINANT { A, C, D50, D65 }
        public enum OBSERVER { CIE1931, CIE1964 }
        public enum REFERENCELab { PreviousValue, SetValue }
        public enum CSamType { Sampling_Row, Sampling_1nm, Sampling_5nm, Sampling_JS5nm }
        public enum CChromaticityDiagram { CIE1931, CIE1960, CIE1976 }
        public enum BaselineMethod { airPLS, arPLS }
        public enum OutTrigger { P1, P2 }
        /// <summary>
        /// Values are the shutter positions the drivers take: 0 open, 1 close.
        /// </summary>
        public enum EnumShutter { Open, Close }
        public enum EnumTrigger { Adt_Int_Freerun, Ext_1 }
        /// <summary>
        /// Integration timing modes in the order the USB driver's SetIntMode takes them.
        /// </summary>
        public enum DIntTrg { S_W_Trigger, Free_Run_Prev, Free_Run }
        /// <summary>
        /// External trigger edge as SetExtEdgeMode takes it: 0 falling, 1 rising.
        /// </summary>
        public enum EnumExTrg { Falling, Rising }
        public enum EnumProgressState { Stop, Run, Oneshot, Dark, Ref, Record, WaitTrg, Simulation, setConfig }
        /// <summary>
        /// Codes a data read returns besides 1. The simulation ones are those DataProcess handles
        /// (DataProcessing.ErrorCode SIMULATION_ABORT, SIMULATION_SKIP and SIMULATION_END).
        /// </summary>
        public enum EnumError { TCPToolBox_Socket_Not_Connected = -1001, Load_Data_Not_Found = -10003, File_Changed = 10002, Load_Data_End_Done = 10001 }
        public enum Operration { Sum, Average, Integral, Maximum, Minimum, STD }
        /// <summary>
        /// Delay units in the order of the sequence delay dialog's unit list.
        /// </summary>
        public enum eDelayType { Time_ms, Time_s, Time_m, nSample }
        /// <summary>
        /// Values are the SeqID numbers DataProcessing gives each sequence step when it reads the
        /// analysis configuration.
        /// </summary>
        public enum eSeqSubItem
        {
            SEQ_HWTRIGGER = 1, SEQ_BEYOND = 2, SEQ_SAVEFILE = 3, SEQ_RECORD = 4, SEQ_REPEAT = 5, SEQ_MOVEBALANCE = 6,
            SEQ_OPENENERGYPROF = 7, SEQ_BALANCE = 8, SEQ_MOVEPOSITION = 10, SEQ_SPATIALDISTSPEA = 11, SEQ_DELTAYDET = 12,
            SEQ_SHUTTEROPEN = 13, SEQ_SHUTTERCLOSE = 14, SEQ_GOTO = 15, SEQ_SCANREF = 16, SEQ_FILTERWHEEL = 17,
            SEQ_FIBERSWITCH = 18, SEQ_INTTIME = 19, SEQ_TIMEAVERAGING = 20
        }
        // Detector amplifier settings; the values are what KSPLIB_AD takes.
        public enum ADRC { RC_0, RC_1, RC_2, RC_3 }
        public enum ADTriggerSource { Source_0, Source_1, Source_2 }
        public enum ADMonSource { PMT, HighVoltage }
        public enum ADHVSource { EXT, INT }
        #endregion

        #region 구조체 정의
        /// <summary>
        /// Settings of one device slot. m_properties holds one instance per slot for the whole run,
        /// so a copy of the reference writes through to the slot.
        /// </summary>
        public class Properties
        {
            public StringBuilder strModel = new StringBuilder(32);
            public StringBuilder strSerial = new StringBuilder(32);
            public StringBuilder IPADDR = new StringBuilder(32);
            public StringBuilder strPCICardName = new StringBuilder(32);
            public StringBuilder strPCICardType = new StringBuilder(32);
            public string strDeviceType = "";
            public string strDetectorType = "";
            public APPType eAPPType;
            public UIMode eUIMode;
            public CCDType eCCDType;
            public ViewParent eViewParent;
            public bool bUSBConnection;
            public bool isNewDev;
            public int InsShutter;
            public short EthDevHandle;
            public int iNodeIndex = -1;

            public string strOrganization;
            public string strOperator;
            public string prjName;
            public string sampleName;
            public string strMemo;
            public string SelAnalFile = "Not use";

            public double IntegrationTime = 35.0;
            public double IntTimeMin = 1;
            public double IntTimeMax = 65535;
            public double Gain = 1.0;
            public double blackLevel;
            public int TimeAverage = 1;
            public int AcqInterval;
            public CTrgMode pTrgMode;
            public string strIntTiming = "Free Run_Prev";
            public string strExtTiming = "Falling Edge";
            public string[] strIntTimingList = { "Free Run_Prev", "Free Run_Next", "S/W Trigger" };
            public string[] strExtTimingList = { "Falling Edge", "Rising Edge" };
            public string[] cbTimingData;
            public bool SetOutTrigger;
            public OutTrigger OutPortNum;
            public int OutTrgDelay;

            public bool OffsetACorr;
            public double OffsetVal;
            public bool stdarkCorrection;
            public string BadPixel = "";
            public int[] BadPixelArray;
            public bool verticalFlip;
            public bool nonlinearity_use;
            public bool irradiance_use;
            public CFilter pFilter;
            public bool savitzky_use;
            public int savitzky_order = 3;
            public int savitzky_point = 4;
            public bool Boxcar_use;
            public int Boxcar_Point = 3;
            public bool FFT_use;
            public int FFT_Per = 50;

            public CViewMode pViewMode = CViewMode.Wavelength;
            public CLabelFormat pLabelFormat;
            public bool bviewTrend;
            public TrendMode pTimeTrendMode = TrendMode.ScopeChart;
            public int PlotHistoryCapacity = 10000;
            public Color linecolor = Color.Crimson;
            public int YAxisMaxValue = 65535;
            public bool viewRawPlot;
            public DataProcessing.StartMode eStartMode;
            public int iOverlayCount = 10;

            public PeakMethod pPeakMethod;
            public double NoiseMultiplier = 5.0;
            public int Threshold = 10;
            public int wdWidth = 3;

            public ColorMeasurementTarget pColorMethod = ColorMeasurementTarget.Reflectance;
            public ILLUMINANT pIlluminant = ILLUMINANT.D65;
            public OBSERVER pObserver = OBSERVER.CIE1964;
            public REFERENCELab pREFERENCELab;
            public CSamType pSamType = CSamType.Sampling_5nm;
            public CChromaticityDiagram pChromaticityDiagram;
            public COLORSET ColorSet;
            public CIELAB pCEILab;
            public ColorResult pColorResult;
            public string ViewColorValue;
            public bool saveColor = true;
            public int senThreshold = 10;

            public SRFormat pSRFormat;
            public bool saveParam = true;
            public bool saveRaw;
            public CRecordMode pRecordMode;
            public int rd_value = 2;
            public int rd_interval = 1000;

            public double DETStartWL = 300.0;
            public double DETEndWL = 400.0;
            public double DETInterval = 1.0;
            public bool DETScanMode = true;
            public int DETMonoCOM;
            public int MONODelayBL;
            public bool CMConnection;
            public bool ADConnection;
            public int TotalGrtNum;
            public int CurrentGrtNum;
            public int CurrentGroove;
            public int CurrentBlaze;
            public int CurrentSpeed;
            public int CurrentHV = 500;
            public int RCV;
            public int ADGainV = 1;
            public int TrigLevelV = 30;
            public int SampleAvg = 1;
            public int TrigSourceCEV = 2;
            public int MonSource;
            public int HvSource = 1;

            public RamanSet RamanSetValue;
        }

        /// <summary>
        /// Raman view settings of a device.
        /// </summary>
        public struct RamanSet
        {
            public double LaserWL;
            public bool bxCrop;
            public double xStartRS;
            public double xEndRS;
            public bool byCrop;
            public double yStartRS;
            public double yEndRS;
            public BaselineMethod BaseFittingMethod;
            public int Factor;
            public double Order;
            public int Iterations;
            public bool RTBaseFitting;
            public bool bFullDataGraph;
            public bool bShowRamanTrend;
        }

        /// <summary>
        /// Peak and colour results of one spectrum.
        /// </summary>
        public struct ColorResult
        {
            public SPCOLORDATA ColorData;
            public Color resultRGB;
            public double[] PeakWL;
            public double[] SubPeakWL;
            public double[] CenterWL;
            public double[] CentroidWL;
            public double[] FWHM;
            public int SigLevel;
            public double sensitivity;
        }

        /// <summary>
        /// Analysis configuration of one device: one ListView per kind, as AnalCFGDlg edits them.
        /// </summary>
        public struct strucAnalList
        {
            public ListView WLData;
            public ListView RegionsData;
            public ListView EquationData;
            public ListView SVIDData;
            public ListView SequenceData;
            public ListView ADVData;
            public int SeqEnable;
            public int SeqRepeateCnt;
            public string strSeqState;

            /// <summary>
            /// Copies every list with cloned items, so the copy can be edited alone.
            /// </summary>
            public strucAnalList DeepCopy()
            {
                strucAnalList copy = this;
                copy.WLData = CopyList(WLData);
                copy.RegionsData = CopyList(RegionsData);
                copy.EquationData = CopyList(EquationData);
                copy.SVIDData = CopyList(SVIDData);
                copy.SequenceData = CopyList(SequenceData);
                copy.ADVData = CopyList(ADVData);
                return copy;
            }

            private static ListView CopyList(ListView source)
            {
                ListView list = new ListView();
                if (source == null) return list;
                foreach (ColumnHeader column in source.Columns) list.Columns.Add((ColumnHeader)column.Clone());
                foreach (ListViewItem item in source.Items) list.Items.Add((ListViewItem)item.Clone());
                return list;
            }
        }

        #region Sequence
        public struct SeqDelay { public eDelayType DelayType; public int ivalue; }
        public struct SeqThreshold { public string Param; public bool ThresholdType; public bool satisfaction_GL; public double isatisfactionU; public int isatisfactionS; }
        public struct SeqSave { public string DirPath; public string Filename; }
        public struct SeqRecord { public bool RecordType; public string DirPath; public string Filename; public int iNSample; public string Param; }
        public struct SeqRepeat { public string Param; }
        public struct SeqPosSequence { public DistanceItemList SeqDistance; public DistanceItemList SeqPseudoA; public bool save; public string DirPath; public string Filename; }
        public struct SeqDeltaYDet { public string Param; public bool DspCheck; public double DetaYValue; public bool RdRefYUnit; public bool RdBeyondTh; public int SatisfactionCnt; public int TestCnt; public bool RdSecond; public bool RdContinue; }
        public struct SeqGoTo { public int seq_index; public int seq_GoToRepeat; }
        public struct SeqFiberSwitch { public int seq_FiberNumber; public bool useSave; public string DirPath; public string Filename; public int dataIndex; }
        public struct SeqIntTime { public bool chkAutoIntTime; public int IntTimeValue; public string Param; public int SetIntensityValue; public int SetLimitIntTime; }
        public struct SeqTimeAvg { public bool chkAutoTimeAvg; public int SampleCount; public string Unit; public int SetTimeValue; public int SetLimitCount; }

        /// <summary>
        /// One step of a measurement sequence; SeqID tells which of the step fields applies.
        /// </summary>
        public struct structSequence
        {
            public int SeqID;
            public int CursorNum;
            public string EventID;
            public SeqDelay seq_Delay;
            public SeqThreshold seq_Threshold;
            public SeqSave seq_Save;
            public SeqRecord seq_Record;
            public SeqRepeat seq_Repeat;
            public double[] seq_MovePosition;
            public double[] seq_MoveAngle;
            public SeqPosSequence seq_SeqPosSequence;
            public SeqDeltaYDet seq_DeltaYDet;
            public SeqGoTo seq_GoTo;
            public int seq_FilterNumber;
            public SeqFiberSwitch seq_FiberSwitch;
            public SeqIntTime seq_IntTime;
            public SeqTimeAvg seq_TimeAvg;
        }
        #endregion

        #region Group
        public struct GroupDevInfo
        {
            public string DevName;
            public int Type;
            public int Channel;
            public bool Connected;
            public bool state;
            public double startWL;
            public double EndWL;
            public string SensorID;
            public string SensorType;
        }

        public struct SMBHOSTSET
        {
            public string SMBPath;
        }

        public struct RVSET
        {
            public SMBHOSTSET[] SMBHostSetting;
            public string[] DeltaParam;
        }

        /// <summary>
        /// One equipment group: several devices measured and shown as one tool.
        /// </summary>
        public struct GroupDevList
        {
            public string Name;
            public int DevCount;
            public GroupDevInfo[] DevInfo;
            public bool AutoStart;
            public bool OverLapPlot;
            public bool SyncMode;
            public bool AutoDark;
            public double separateWL;
            public RVSET RVSetting;
        }

        public struct MergeCtrDev
        {
            public string Serial;
            public bool Connected;
        }
        #endregion

        #region Graph, simulation, snapshot
        /// <summary>
        /// One legend row of a graph: a check box to show the plot, its name and a delete button.
        /// </summary>
        public class LEGEND
        {
            public Panel pPanel;
            public CheckBox bCheckBox;
            public Label Name;
            public Button Delbutton;
            public ToolTip setTooltip;
            public string PlotID;
        }

        /// <summary>
        /// A spectrum loaded from a file and drawn over the live one.
        /// </summary>
        public class LoadDataPlot
        {
            public string FileName;
            public int Len;
            public List<double> Wavelenth = new List<double>();
            public List<double> DataArray = new List<double>();
            public List<double> TRAbsDataArray = new List<double>();
            public ScatterPlot LoadPlot;
            public ScatterPlot LoadAbsPlot;
        }

        public struct SimDarkRefDataInfo
        {
            public DateTime getTime;
            public double[] Wavelength;
            public double[] DataArray;
        }

        public struct SimRawDataInfo
        {
            public DateTime getTime;
            public int DarkIndex;
            public int RefIndex;
            public int[] DataArray;
        }

        /// <summary>
        /// A recorded data file replayed by the simulation device.
        /// </summary>
        public struct LoadSimulData
        {
            public string DataName;
            public string loadDataName;
            public DateTime fileTime;
            public int DataCount;
            public int pixelNum;
            public double[] WaveLength;
            public double[] Irradiance;
            public SimRawDataInfo[] RawDataInfo;
            public List<SimDarkRefDataInfo> DarkDataInfo;
            public List<SimDarkRefDataInfo> RefDataInfo;
        }

        public class SnapShot
        {
            public int index;
            public string SnapShotDevInfo;
            public DateTime SnapShotDT;
            public UIMode DataType;
            public double[] SnapShotWL;
            public double[] SnapShotData;
            public double[] SnapShotTRAbsData;
        }
        #endregion

        #region SPEA
        /// <summary>
        /// A named scan map (or pseudo-actinometry set) of the SPEA stage.
        /// </summary>
        public class DistanceItemList
        {
            public string Name;
            public int Count;
            public int HoldingTime;
            public SPEAProperties.ScanMapSet sScanMapSet;
            public SPEAProperties.StageAbsVal[] sStageAbsVal;
            public PseudoA.wizardPseudoA.PseudoAData m_PseudoAData;
        }

        /// <summary>
        /// Lens and stage data of the SPEA head, kept in config\SPEAInfo-&lt;LinearSerial&gt;.config.
        /// </summary>
        public struct SPEAHWINFO
        {
            public string LinearSerial;
            public bool bXLensConnected;
            public bool bYLensConnected;
            public int SPEACalMode;
            public double M1;
            public double M2;
            public double H;
            public double P1;
            public double P2;
            public double F;
            public double ZeroPosition;
            public double[] Distance;
            public double[] ActPosition;
            public int Acceleration;
            public int MaxSpeed;
        }

        public struct SPEACALINFO
        {
            public double SelWavelength;
            public double StartPos;
            public double PosInterval;
            public double EndPos;
        }

        public class SProperties
        {
            public enum SPEACalMode { NORMALSCAN }
        }

        public struct SROESDistanceResult
        {
        }
        #endregion

        /// <summary>
        /// Settings read back from the NIR USB device (SM301); element 0 of callback_WellCapacity
        /// is the index of its well capacity in the data window's list.
        /// </summary>
        public class SM301PARAM
        {
            public int[] callback_WellCapacity = new int[1];
        }

        /// <summary>
        /// The open spectrometer windows by slot. Reading a slot that has none gives null.
        /// </summary>
        public class SpectraDataList : Dictionary<int, Data>
        {
            public new Data this[int key]
            {
                get { Data data; TryGetValue(key, out data); return data; }
                set { base[key] = value; }
            }
        }
        #endregion

        #region 전역 변수
        public const int DevSlotCnt = 42;

        public static Properties[] m_properties = Enumerable.Range(0, DevSlotCnt).Select(i => new Properties()).ToArray();
        public static strucAnalList[] m_deviceAnalList = Enumerable.Range(0, DevSlotCnt).Select(i => new strucAnalList().DeepCopy()).ToArray();
        public static int SelDevIndex = -1;
        public static string startupPath = Application.StartupPath;
        public static string DataSourcePath;
        public static bool bProgramClose;

        public static SpectraDataList m_SpectraData = new SpectraDataList();
        public static DataSROES[] m_SROESData = new DataSROES[1];
        public static DataSROES[] m_TCPSROESData = new DataSROES[5];
        public static GroupDataControl[] m_GroupDataControl = new GroupDataControl[DevSlotCnt - 32];
        public static List<GroupDevList> m_GroupDevList = new List<GroupDevList>();
        public static MergeCtrDev[] m_MergeCtrDev = new MergeCtrDev[0];

        public static SpectrometerExplorer m_SpectrometerExplorer;
        public static AnalysisExplorer m_AnalExplorer;
        public static AnalysisList m_AnalList;
        public static PropertiesWindow m_PropertiesWindow;
        public static ResultWin m_ResultWin;
        public static StartForm m_startform;

        public static FiberSwitchControl m_FiberSwitchControl;
        public static FilterWheel m_FilterWheel;
        public static MRStage m_MRStage;
        public static SM301PARAM m_ParamSM301 = new SM301PARAM();

        public static string[] spvfiles = new string[0];
        public static string[] spvName = new string[0];
        public static strucAnalList[] m_AnalspvFileLoad = new strucAnalList[0];
        public static string[] dataSfiles = new string[0];
        public static string[] dataSName = new string[0];
        public static List<LoadSimulData> m_SimulData = new List<LoadSimulData>();
        public static int loadSimDataCnt;
        public static WeakReference WeakLoadData;
        public static List<SnapShot> m_Snapshot = new List<SnapShot>();
        public static SetLab SetRefLab = new SetLab();
        public static ListView MatList = new ListView();
        public static DevExpress.XtraReports.UI.XtraReport m_ReportPage = new DevExpress.XtraReports.UI.XtraReport();

        public static SPEAHWINFO m_SPEAHWInfo;
        public static SPEACALINFO m_SPEACalInfo;
        public static List<DistanceItemList> m_DistanceItemList = new List<DistanceItemList>();
        public static List<DistanceItemList> m_PseudoActItemList = new List<DistanceItemList>();
        public static string m_SelDistanceName;

        private static MDIMainFrm m_MainFrm;
        #endregion

        /// <summary>
        /// Loads the settings and finds the devices, then builds the docked panels. The panels are
        /// made here in this order, not in InitializeComponent, because each one reads the device
        /// tables and the panels made before it.
        /// </summary>
        public MDIMainFrm()
        {
            m_MainFrm = this;
            m_startform = new StartForm();
            m_startform.Show();
            m_startform.ShowMessage("Load configuration..............", 1);
            DeviceInit.m_xmlProperty.LoadSMProMXConfig();
            foreach (string folder in new[] { DataSourcePath, startupPath + "\\config", startupPath + "\\AnalCFG" })
                Directory.CreateDirectory(folder);
            // The material lines the wavelength dialog's chooser and the Material Lib list: one
            // "material<TAB>wavelength (nm)" line each, after a header line.
            if (File.Exists(startupPath + "\\MaterialList.txt"))
                foreach (string line in File.ReadAllLines(startupPath + "\\MaterialList.txt").Skip(1))
                    MatList.Items.Add(new ListViewItem(line.Split('\t')));

            m_startform.ShowMessage("Find devices..............", 2);
            DeviceInit.InitDevice();
            m_MRStage = new MRStage();

            InitializeComponent();
            this.Icon = global::ValteVio.Properties.Resources.ValteVio_SP;

            m_startform.ShowMessage("Create panels..............", 3);
            m_ResultWin = new ResultWin();
            m_AnalList = new AnalysisList();
            m_PropertiesWindow = new PropertiesWindow();
            m_AnalExplorer = new AnalysisExplorer();
            for (int i = 0; i < DevSlotCnt; i++) m_AnalExplorer.AnalDeviceMatch(i);
            m_SpectrometerExplorer = new SpectrometerExplorer();
            for (int i = 0; i < m_GroupDevList.Count; i++) m_AnalExplorer.AnalDeviceMatch(i + 32);

            m_SpectrometerExplorer.DataFormSendEvnet += SpectrometerExplorer_DataFormSendEvnet;
            m_SpectrometerExplorer.SROESDataFormSendEvnet += SpectrometerExplorer_SROESDataFormSendEvnet;
            m_SpectrometerExplorer.TCPSROESDataFormSendEvnet += SpectrometerExplorer_TCPSROESDataFormSendEvnet;
            m_SpectrometerExplorer.GroupFormSendEvent += SpectrometerExplorer_GroupFormSendEvent;

            AddPanel(panelDevice_Container, m_SpectrometerExplorer);
            AddPanel(panelAnalysis_Container, m_AnalExplorer);
            AddPanel(panelProperties_Container, m_PropertiesWindow);
            AddPanel(panelAnalList_Container, m_AnalList);
            AddPanel(panelResult_Container, m_ResultWin);

            m_startform.ShowMessage("Ready", 12);
            m_startform.Hide();
        }

        private static void AddPanel(Control container, Control panel)
        {
            panel.Dock = DockStyle.Fill;
            container.Controls.Add(panel);
        }

        /// <summary>
        /// The data windows stop their acquisition when the frame closes (bProgramClose skips their
        /// prompt); then every device's settings are written to its config file, and the group list
        /// to SMProMX_Group.config, which the next start reads back.
        /// </summary>
        private void MDIMainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bProgramClose = true;
            for (int i = 0; i < DevSlotCnt; i++)
            {
                if (m_properties[i].strSerial?.Length > 0) DeviceInit.m_xmlProperty.SaveProperty(i);
            }
            DeviceInit.m_xmlProperty.GroupDeviceInfoSave();
            DeviceInit.m_KSPLibsCCD?.sCCDClose();
        }

        /// <summary>
        /// Once the frame is up, each group set to "Activation when program start" is activated.
        /// </summary>
        private void MDIMainFrm_Shown(object sender, EventArgs e)
        {
            m_SpectrometerExplorer.GroupAutoStart();
        }

        #region Data window 생성
        /// <summary>
        /// Creates the spectrometer window of a slot and keeps it in m_SpectraData. Returns true
        /// only when it made a new window; the caller then raises the explorer event that shows it.
        /// An existing window is shown again here and false is returned.
        /// </summary>
        public static bool AddDataForm(int DevIndex, EInterfaceType InterfaceType)
        {
            if (m_SpectraData[DevIndex] != null)
            {
                ShowChild(m_SpectraData[DevIndex], DevIndex);
                return false;
            }
            Data data = new Data(DevIndex, InterfaceType);
            // Titled "model : serial", as the explorer titles the PCI and SM301 windows; the simulation keeps its own.
            if (InterfaceType != EInterfaceType.Interface_Simulation) data.Text = m_properties[DevIndex].strModel + " : " + m_properties[DevIndex].strSerial;
            data.MdiParent = m_MainFrm;
            m_SpectraData[DevIndex] = data;
            // An Ethernet device's connect callback may have taken its wavelength table while the
            // window was being made, and found no window to give it to; the axis takes it here.
            if (InterfaceType == EInterfaceType.Interface_TCPTOOLBOX) data.changeXrange(DevIndex);
            return true;
        }

        /// <summary>
        /// As AddDataForm for a SPEA head on USB; its window is kept in m_SROESData[0].
        /// </summary>
        public static bool AddSROESDataForm(int DevIndex, EInterfaceType InterfaceType)
        {
            if (m_SROESData[0] != null)
            {
                ShowChild(m_SROESData[0], DevIndex);
                return false;
            }
            m_SROESData[0] = new DataSROES(DevIndex, InterfaceType);
            m_SROESData[0].MdiParent = m_MainFrm;
            return true;
        }

        /// <summary>
        /// As AddDataForm for a SPEA head on Ethernet; its window is kept in m_TCPSROESData at the
        /// slot minus 20.
        /// </summary>
        public static bool AddTCPSROESDataForm(int DevIndex, EInterfaceType InterfaceType)
        {
            if (m_TCPSROESData[DevIndex - 20] != null)
            {
                ShowChild(m_TCPSROESData[DevIndex - 20], DevIndex);
                return false;
            }
            m_TCPSROESData[DevIndex - 20] = new DataSROES(DevIndex, InterfaceType);
            m_TCPSROESData[DevIndex - 20].MdiParent = m_MainFrm;
            return true;
        }

        /// <summary>
        /// Creates the window of the group at GroupIndex in m_GroupDevList (slot GroupIndex + 32).
        /// </summary>
        public static void AddGroupForm(int GroupIndex)
        {
            if (m_GroupDataControl[GroupIndex] == null)
            {
                m_GroupDataControl[GroupIndex] = new GroupDataControl(GroupIndex);
                m_GroupDataControl[GroupIndex].MdiParent = m_MainFrm;
            }
        }

        private static void ShowChild(Form child, int DevIndex)
        {
            m_properties[DevIndex].eViewParent = ViewParent.Single;
            child.Show();
            child.Activate();
        }

        private void SpectrometerExplorer_DataFormSendEvnet(object obj)
        {
            ShowChild(m_SpectraData[Convert.ToInt32(obj)], Convert.ToInt32(obj));
        }

        private void SpectrometerExplorer_SROESDataFormSendEvnet(object obj)
        {
            ShowChild(m_SROESData[0], Convert.ToInt32(obj));
        }

        private void SpectrometerExplorer_TCPSROESDataFormSendEvnet(object obj)
        {
            ShowChild(m_TCPSROESData[Convert.ToInt32(obj) - 20], Convert.ToInt32(obj));
        }

        private void SpectrometerExplorer_GroupFormSendEvent(object obj)
        {
            m_GroupDataControl[Convert.ToInt32(obj)].Show();
            m_GroupDataControl[Convert.ToInt32(obj)].Activate();
        }
        #endregion

        #region Log
        /// <summary>
        /// Appends one line to Log\yyyyMMdd.log under the program folder. With bError the stack
        /// trace follows the message.
        /// </summary>
        public static void TRACELOG(string strMessage, string strStackTrace, int Channel, bool bError = false)
        {
            try
            {
                Directory.CreateDirectory(startupPath + "\\Log");
                File.AppendAllText(startupPath + "\\Log\\" + DateTime.Now.ToString("yyyyMMdd") + ".log",
                    DateTime.Now.ToString("HH:mm:ss.fff") + " [" + Channel.ToString() + "] " + strMessage + (bError ? Environment.NewLine + strStackTrace : "") + Environment.NewLine);
            }
            catch { }
        }

        public static void Delay(int ms)
        {
            System.Threading.Thread.Sleep(ms);
        }
        #endregion
    }
}
