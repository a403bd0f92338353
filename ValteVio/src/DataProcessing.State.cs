/*
 * Holds the state of one spectrometer channel, indexed by CurrentCh into the shared
 * MDIMainFrm.m_properties and DeviceInit.m_CurrentData tables, and prepares that channel for
 * acquisition. The constructor creates empty analysis arrays, the sequence repeat timer and record
 * limits converted from the channel's settings. InitDevice must follow before any buffer is read:
 * it sets the pixel counts, fills missing wavelength and irradiance tables, allocates the buffers,
 * derives wavenumber and Raman shift arrays, opens the device through a wrapper chosen from
 * interface type and model name, and creates the colour controls. SaveData writes the current
 * spectrum to a text file. The sequence display methods mark steps on pFormData's trend graph with
 * cursors and dotted reference lines, so pFormData must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using ValteVio.color;
using ValteVio.ColorCalcClass;
using ValteVio.SIGNAL_PROCESSING;
using ValteVio.SocketCom;
using ValteVio.SP_Analisys;
using ValteVio.TempuratureCalibration;

namespace ValteVio
{
    /// <summary>
    /// Per-channel state of the data engine: the device of the channel, its buffers, the run,
    /// record, sequence and simulation state the other parts share, and the export of a spectrum.
    /// </summary>
    public partial class DataProcessing
    {
        #region Channel and device
        /// <summary>
        /// Index of this channel into MDIMainFrm.m_properties, DeviceInit.m_CurrentData and the
        /// other per-channel tables; every lookup in this class goes through it, so changing it
        /// redirects all of them to another channel.
        /// </summary>
        public int CurrentCh;
        public MDIMainFrm.EInterfaceType m_InterfaceType;
        public MDIMainFrm.CCDType tCCDType;

        public Data pFormData;
        public DataSROES pFormDataSROES;

        /// <summary>
        /// OpenDevice sets at most one of these device fields, the one for m_InterfaceType; the
        /// SM301, sCCD and detector interfaces set none of them.
        /// </summary>
        public DeviceSetUSB.USBDevice USBDev;
        /// <summary>
        /// Set to CurrentCh by OpenDevice and passed to LoadUSBDev.
        /// </summary>
        public short USBDevCh;
        public DeviceSetTCP.TCPDevice TCPDev;
        public DeviceSetNIPCI.NIPCIDevice NIPCIDev;
        public DeviceSetDAQPCI.DAQPCIDevice DAQPCIDev;
        public SocketComm TCPToolBoxDev;

        /// <summary>
        /// RunMode the TCP toolbox is set to for the software trigger ("S/W Trigger" in
        /// updateSetupPayload).
        /// </summary>
        public enum RunningMode : int
        {
            SW_Trg_ZENTETOR = 3,
        }

        public string GetModelName
        {
            // A null model in the settings gives an empty string, not an exception.
            get { return MDIMainFrm.m_properties[CurrentCh].strModel?.ToString() ?? ""; }
        }

        public string GetSerial
        {
            get { return MDIMainFrm.m_properties[CurrentCh].strSerial?.ToString() ?? ""; }
        }
        #endregion

        #region Pixel counts and buffers
        /// <summary>
        /// pixelNum is the length of a raw frame; the RpixelNum real pixels start at dummyPixel.
        /// </summary>
        public int pixelNum;
        /// <summary>
        /// Example: a TCP toolbox with 2048 real pixels gets dummyPixel 32 and pixelNum 2080; every
        /// other interface has dummyPixel 0, so pixelNum equals RpixelNum.
        /// </summary>
        public int RpixelNum;
        public int dummyPixel;
        /// <summary>
        /// InitDevice sets it equal to pixelNum.
        /// </summary>
        public int oldPixelNum;

        /// <summary>
        /// Buffers from here to SMBRefDarkSum have pixelNum entries, dummy pixels included.
        /// InitDevice assigns new arrays, so a reference taken before a later call still points to
        /// the old array.
        /// </summary>
        public int[] pArray;
        public ushort[] pTCPArray;
        public int[] iArray;
        public double[] dDataArray;
        public double[] genDataArray;
        public double[] FinalDataArray;
        public double[] darkArray;
        public double[] refArray;
        public double[] lAvgData;
        public double[] SMBRefDarkSum;

        /// <summary>
        /// Buffers from here on have RpixelNum entries, one per real pixel, lined up with the
        /// wavelength table.
        /// </summary>
        public double[] RawdataArray;
        public double[] plotXArray;
        public double[] plotYArray;
        public double[] TrArray;
        public double[] AbsArray;
        public double[] SCFMArray;
        public double[] RPixelData;
        public double[] iDarkArray;
        public double[] viewDarkArray;
        public double[] viewRefArray;
        public double[] importDataArray;
        public double[] importWL;

        public double[] RamanWLArray;
        public double[] WaveNumberArray;
        public double[] RamanRawDataArray;
        public double[] baselineCorArray;
        #endregion

        #region Run state
        public object thislock = new object();
        public BackgroundWorker ThreadData;
        public Thread ThreadClose;
        public RunState WorkState = RunState.STOP;
        public Stopwatch Acqsw = new Stopwatch();
        public TimeDsp TimeDspType = TimeDsp.AcqType;
        public double AcqTime;
        public double ProcTime;
        public long elapsedTime;
        public List<double> ActTimeList = new List<double>();

        public int GetDataRtn;
        public int ThreadDataCnt;
        public int ProgressVal;
        public bool stGetData;
        public bool stTh;
        public bool stThGroup;
        public bool bOneRead;
        public bool bSkipData;
        public bool ReadSuspend;
        public bool forceStop;
        public bool ShowErrorMsg;
        public bool SyncFlag;
        public bool SetTrendPrFlag;

        public MDIMainFrm.CTrgMode CurrentTrgMode;
        public string CurrentIntTiming;
        public string CurrentExtTiming;
        public int ExtAvgCount;

        public MDIMainFrm.GraphMode m_GraphMode = MDIMainFrm.GraphMode.ScopeMode;
        public MDIMainFrm.GraphMode m_NextViewMode = MDIMainFrm.GraphMode.ScopeMode;
        public SplitViewMode m_SplitViewMode = SplitViewMode.None;
        public StartMode eStartMode;
        public int iOverlayCnt;
        /// <summary>
        /// Empty lists rather than null, so both can be iterated before any data is loaded.
        /// </summary>
        public List<MDIMainFrm.LoadDataPlot> LoadDataPlot = new List<MDIMainFrm.LoadDataPlot>();
        public List<MDIMainFrm.LoadDataPlot> LoadRamanDataPlot = new List<MDIMainFrm.LoadDataPlot>();

        /// <summary>Transmittance and reflectance are taken only where reference minus dark reaches this.</summary>
        public double TRANSLIMIT = 1.0;
        /// <summary>Limits of a reflectance value in percent.</summary>
        public double fMinT = 0.0;
        public double fMaxT = 100.0;
        #endregion

        #region Dark, reference, shutter and hardware requests
        public bool stDark;
        public bool stRef;
        public bool stdarkline;
        public bool DarkOn;
        public bool RefOn;
        public bool DarkRead;
        public bool RefRead;
        public ShutterMode eShutterMode = ShutterMode.MechanicalShutter;
        public bool bManualShutter;
        public int iShutterPos;

        public bool stTEC;
        public bool SetTecOK;
        public double setTemp;
        public bool SetIntTimeOK;
        public bool balanceOK;
        public int iCap;
        public int iGSKIM;
        public int lNumAvg = 1;
        public int[] lStatusTE = new int[4];
        public double[] dTeVal = new double[4];
        public int lTemp;

        public int MonoNScan;
        public int MonoAvgCnt;

        /// <summary>Sequences run unless a host link holds them back.</summary>
        public bool SMBSeqEnable = true;
        #endregion

        #region Record
        public bool StRecord;
        public string strRecordPath;
        public string strModifyRecordPath;
        public MDIMainFrm.SRFormat CurrSRFormat;
        public MDIMainFrm.SRFormat SeqSRFormat;
        public XmlDocument XmlDoc;
        public DateTime saveTime;
        public long RecordStartTime;
        public long ElapsedTime;
        /// <summary>Record interval in ticks.</summary>
        public long ElapseProperty;
        /// <summary>Record file period in ticks (Period mode).</summary>
        public long RdStartTimeProperty;
        /// <summary>Record file size in bytes (DataSize mode).</summary>
        public long RdFileSize;
        public long DataSize;
        public int DataCnt;
        public int recordCnt;
        #endregion

        #region Analysis, trend and sequence
        public AnalisysParam pAnalParam;
        /// <summary>
        /// Created empty so lookups can run before any analysis result exists.
        /// </summary>
        public Dictionary<string, List<double>> _Parameters = new Dictionary<string, List<double>>();
        public double[] ParamData = new double[0];
        public List<TGCalParam> lpTGCalParam = new List<TGCalParam>();
        public TGCalFuncLib m_TGCalFunc;
        public SIG_PROCESSING m_SigProcessing;
        public MathParser m_MathParser;
        public CalculateTrendDelegate CalculateTrendDelegateInstance;

        public long StartTrendTime;
        public double TrendElapsTime;
        public List<double> timetrendData = new List<double>();
        public List<double> TrendElapsedTime = new List<double>();
        public double[] tmpTrendElapsed;

        public bool SeqPlayEnable;
        public bool CurSeqInit;
        public int CurSequenceCnt;
        public double SeqElapsedTime;
        public int SeqElapsedCnt;
        public bool SeqLablePos;
        public float SeqCurStrPos;
        public string SequencePath;
        public System.Windows.Forms.Timer SeqRepeateStart;
        public bool bSeqRepeateTimer;
        public bool bSeqRecord;
        public int SeqRecCntDn;
        public int SeqRecTotCnt;

        public int satisfiedCnt;
        public int satisfiedCnt2;
        public double ThresholdRelativeValue;
        public double ThresholdRelativeValue2;
        public double DeltaYValue;
        public double RefInitData;
        public int TimingValue;
        public double ElapsedValue;
        public bool bOverEtchEnable;
        public int bOverEtchTotalCount;
        public int OverEtchSatisfiedCnt;

        public int FiberSwitchSeqCount;
        /// <summary>
        /// Zero-length until sized, so loops over the fiber switch data do nothing before then.
        /// </summary>
        public List<string>[] FiberSwitchData = new List<string>[0];
        public string[] strPathFiberSwitch = new string[0];

        /// <summary>Sequence list of the analysis configuration of this channel.</summary>
        public ListView m_getSequenceData
        {
            get { return MDIMainFrm.m_deviceAnalList[CurrentCh].SequenceData; }
        }

        /// <summary>
        /// Index into pAnalParam.TimeTrendPlot of each analysis item name: trends first, then
        /// equations, then advanced items, as SetTrendProperty lays the plots out.
        /// </summary>
        public Dictionary<string, int> IndexBuffer
        {
            get
            {
                // A new dictionary is built on every read, so a caller looking up several names
                // should keep one copy.
                Dictionary<string, int> index = new Dictionary<string, int>();
                int n = 0;
                // Numbering runs on across the three lists: with two wavelength items and one
                // equation, the equation gets index 2 and the first advanced item index 3. A name
                // repeated in a later list overwrites the earlier entry while n still counts both,
                // so that name maps to its last position.
                foreach (ListViewItem item in MDIMainFrm.m_deviceAnalList[CurrentCh].WLData.Items) index[item.SubItems[0].Text] = n++;
                foreach (ListViewItem item in MDIMainFrm.m_deviceAnalList[CurrentCh].EquationData.Items) index[item.SubItems[0].Text] = n++;
                foreach (ListViewItem item in MDIMainFrm.m_deviceAnalList[CurrentCh].ADVData.Items) index[item.SubItems[0].Text] = n++;
                return index;
            }
        }

        // Reference lines drawn by the sequence steps, one per trend plot.
        private Dictionary<ScatterPlot, ScatterPlot> RefYLinePlots = new Dictionary<ScatterPlot, ScatterPlot>();
        #endregion

        #region Simulation
        public bool bSimLoad;
        public bool bSimLoadData;
        public bool bSimRunNonStop;
        public bool stSimChanged;
        public int CurSimReadFileCnt;
        public int CurSimReadDataCnt = 1;
        public int CurSimReadPerTot;
        public long StartSimTrTime;
        public long EndShimTrTime;
        public long CurSimTrTime;
        public long TotSimTrTime;
        public long FtoF_Interval;
        public DateTime strSimCurTime;
        public double[] trendPlotX;
        public double[] trendPlotY;
        public XYCursor[] boundaryCursor = new XYCursor[0];
        public bool isHSOES;
        /// <summary>
        /// Eight-digit date, an underscore, then time of day with milliseconds.
        /// </summary>
        public string dateFormat = "yyyyMMdd_HH:mm:ss.fff";

        public SimDarkRefState m_SimDarkState = SimDarkRefState.TimeDependent;
        public SimDarkRefState m_SimRefState = SimDarkRefState.TimeDependent;
        public MDIMainFrm.SimDarkRefDataInfo m_SimSelectDark;
        public MDIMainFrm.SimDarkRefDataInfo m_SimSelectRef;
        public int iSimSelDarkIndex;
        public int iSimSelRefIndex;
        /// <summary>
        /// Both start at -1, below every list index.
        /// </summary>
        public int prevSimDarkIndex = -1;
        public int prevSimRefIndex = -1;
        public bool bDarkChange;
        public bool bRefChange;
        #endregion

        #region SPEA (lens stage, spatial scan)
        public double WorkingDistance;
        public double CurrentPosX;
        public double CurrentPosY;
        public double SetLensPositionX;
        public double SetLensPositionY;
        public double SetPseudoACorrFactor = 1.0;
        public int PosCnt;
        public bool bDisMeasurement;
        public bool bDistancePlot;
        /// <summary>
        /// Jagged array that starts with no rows.
        /// </summary>
        public double[][] DisRawData = new double[0][];
        #endregion

        #region Colour
        public ColorCtl spColorCtl;
        public ResultCIEDiagram spColorResultCtl;
        #endregion

        /// <summary>
        /// Reads MDIMainFrm.m_properties[ChannelNum], so the channel's settings must exist before
        /// construction; buffers and device stay unset until InitDevice runs.
        /// </summary>
        public DataProcessing(int ChannelNum, MDIMainFrm.EInterfaceType InterfaceType)
        {
            CurrentCh = ChannelNum;
            m_InterfaceType = InterfaceType;

            // Empty analysis arrays until SetTrendProperty sizes them from the analysis lists.
            pAnalParam = new AnalisysParam();
            // Zero-length arrays and empty lists rather than null, so code that loops over them
            // early finds nothing to do instead of failing.
            pAnalParam.SVIDs = new structSVIDS[0];
            pAnalParam.GenEqArrayPos = new int[0];
            pAnalParam.TrendsCursor = new XYCursor[0];
            pAnalParam.TrAbsCursor = new XYCursor[0];
            pAnalParam.RamanCursor = new List<XYCursor>();
            pAnalParam.TimeTrendPlot = new ScatterPlot[0];
            pAnalParam.DistanceTrendPlot = new ScatterPlot[0];
            pAnalParam.RegionsPlot = new ScatterPlot[0];
            pAnalParam.TrAbsRegionPlot = new ScatterPlot[0];
            pAnalParam.m_TrendCursorPos = new CursorIntpData[0];
            pAnalParam.m_RegionArrayData = new RegionArrayData[0];
            pAnalParam.m_structSequence = new MDIMainFrm.structSequence[0];
            pAnalParam.DistanceParamDataArray = new List<double[]>();
            pAnalParam.ParamTagForDistance = new string[0];

            m_TGCalFunc = new TGCalFuncLib();
            m_SigProcessing = new SIG_PROCESSING();
            m_MathParser = new MathParser();
            // Wraps CalculateTimeTrend so it can be invoked through this delegate instance.
            CalculateTrendDelegateInstance = new CalculateTrendDelegate(CalculateTimeTrend);

            // Only created and wired here, not started; once started, this Windows Forms timer
            // raises Tick every 100 ms on the thread that runs the message loop.
            SeqRepeateStart = new System.Windows.Forms.Timer();
            SeqRepeateStart.Interval = 100;
            SeqRepeateStart.Tick += new EventHandler(SeqRepeateStart_Tick);

            // The record and overlay settings of the channel; the property grid updates them later.
            eStartMode = MDIMainFrm.m_properties[CurrentCh].eStartMode;
            iOverlayCnt = MDIMainFrm.m_properties[CurrentCh].iOverlayCount;
            // At 10,000 ticks per millisecond, an rd_interval of 500 becomes 5,000,000 ticks, half
            // a second.
            ElapseProperty = MDIMainFrm.m_properties[CurrentCh].rd_interval * 10000L;
            // Only the limit of the active record mode is set; the other keeps 0. Period: rd_value
            // counts minutes at 10,000,000 ticks per second, so 5 gives 3,000,000,000 ticks.
            // DataSize: rd_value counts mebibytes, so 2 gives 2,097,152 bytes.
            if (MDIMainFrm.m_properties[CurrentCh].pRecordMode == MDIMainFrm.CRecordMode.Period)
                RdStartTimeProperty = MDIMainFrm.m_properties[CurrentCh].rd_value * 10000000L * 60L;
            else if (MDIMainFrm.m_properties[CurrentCh].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                RdFileSize = MDIMainFrm.m_properties[CurrentCh].rd_value * 1048576L;
        }

        /// <summary>
        /// Opens the device of this channel through the wrapper of its interface, takes its pixel
        /// count and wavelength table from DeviceInit (a detector builds them from its scan range)
        /// and allocates the buffers the other parts read. A device that cannot be opened leaves
        /// the window usable; its reads then fail with the interface's error codes.
        /// </summary>
        public void InitDevice()
        {
            // A simulated channel uses the simulation CCD type; every other channel takes the type
            // from its settings.
            tCCDType = (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation) ? MDIMainFrm.CCDType.SP_SIMULATION : MDIMainFrm.m_properties[CurrentCh].eCCDType;

            // The real pixel count comes from one of three sources: a detector's scan range, the
            // first loaded simulation data set when one exists, or else the count DeviceInit holds
            // for the channel. Detector example: start 200, end 800, interval 2 gives (600 / 2) +
            // 1 = 301 points. The int cast truncates, so interval 7 gives 86 points, the last at
            // 795.
            if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector)
            {
                // Monochromator scan: one point per interval from start to end wavelength.
                RpixelNum = (int)((MDIMainFrm.m_properties[CurrentCh].DETEndWL - MDIMainFrm.m_properties[CurrentCh].DETStartWL) / MDIMainFrm.m_properties[CurrentCh].DETInterval) + 1;
            }
            else if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Simulation && MDIMainFrm.m_SimulData != null && MDIMainFrm.m_SimulData.Count > 0)
            {
                // The simulation also replaces the channel's wavelength table with that of the
                // data set, so the check below only rebuilds it when that table is missing or
                // short.
                RpixelNum = MDIMainFrm.m_SimulData[0].pixelNum;
                DeviceInit.m_CurrentData[CurrentCh].WLTable = MDIMainFrm.m_SimulData[0].WaveLength;
            }
            else
                RpixelNum = DeviceInit.PixelCnt[CurrentCh];

            // Tables that do not fit the pixel count are rebuilt: the scan wavelengths of a
            // detector, otherwise the pixel numbers, and a flat irradiance calibration.
            if (DeviceInit.m_CurrentData[CurrentCh].WLTable == null || DeviceInit.m_CurrentData[CurrentCh].WLTable.Length < RpixelNum)
            {
                // Only a missing or too short table is replaced; a longer one is kept, and only
                // its first RpixelNum entries are used below. Detector example: start 200 and
                // interval 2 give 200, 202, 204 and so on; other interfaces get 1, 2, 3 up to
                // RpixelNum.
                DeviceInit.m_CurrentData[CurrentCh].WLTable = new double[RpixelNum];
                for (int i = 0; i < RpixelNum; i++)
                {
                    if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_Detector)
                        DeviceInit.m_CurrentData[CurrentCh].WLTable[i] = MDIMainFrm.m_properties[CurrentCh].DETStartWL + (MDIMainFrm.m_properties[CurrentCh].DETInterval * i);
                    else
                        DeviceInit.m_CurrentData[CurrentCh].WLTable[i] = i + 1;
                }
            }
            if (DeviceInit.m_CurrentData[CurrentCh].IrradCal == null || DeviceInit.m_CurrentData[CurrentCh].IrradCal.Length < RpixelNum)
            {
                DeviceInit.m_CurrentData[CurrentCh].IrradCal = new double[RpixelNum];
                for (int i = 0; i < RpixelNum; i++) DeviceInit.m_CurrentData[CurrentCh].IrradCal[i] = 1.0;
            }

            // A TCP toolbox frame starts with 32 words (header and optical black) before the pixels.
            dummyPixel = (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX) ? 32 : 0;
            pixelNum = RpixelNum + dummyPixel;
            oldPixelNum = pixelNum;

            pArray = new int[pixelNum];
            pTCPArray = new ushort[pixelNum];
            iArray = new int[pixelNum];
            dDataArray = new double[pixelNum];
            genDataArray = new double[pixelNum];
            FinalDataArray = new double[pixelNum];
            darkArray = new double[pixelNum];
            refArray = new double[pixelNum];
            lAvgData = new double[pixelNum];
            SMBRefDarkSum = new double[pixelNum];

            RawdataArray = new double[RpixelNum];
            plotXArray = new double[RpixelNum];
            plotYArray = new double[RpixelNum];
            TrArray = new double[RpixelNum];
            AbsArray = new double[RpixelNum];
            SCFMArray = new double[RpixelNum];
            RPixelData = new double[RpixelNum];
            iDarkArray = new double[RpixelNum];
            viewDarkArray = new double[RpixelNum];
            viewRefArray = new double[RpixelNum];
            importDataArray = new double[RpixelNum];
            importWL = new double[RpixelNum];
            RamanWLArray = new double[RpixelNum];
            WaveNumberArray = new double[RpixelNum];
            RamanRawDataArray = new double[RpixelNum];
            baselineCorArray = new double[RpixelNum];

            // Wavenumber in 1/cm and the Raman shift from the laser line of the channel.
            double LaserWL = MDIMainFrm.m_properties[CurrentCh].RamanSetValue.LaserWL;
            for (int i = 0; i < RpixelNum; i++)
            {
                // The x axis and the import wavelengths both start as copies of the wavelength
                // table's values.
                plotXArray[i] = importWL[i] = DeviceInit.m_CurrentData[CurrentCh].WLTable[i];
                // 10,000,000 divided by a wavelength in nanometres gives the wavenumber in 1/cm,
                // so 500 nm gives 20,000.
                WaveNumberArray[i] = 10000000 / plotXArray[i];
                // The Raman shift is the laser wavenumber minus the pixel wavenumber. A 532 nm
                // laser (about 18,797) and a pixel at 550 nm (about 18,182) give a shift of about
                // 615; a laser wavelength of 0 or less sets every shift to 0.
                RamanWLArray[i] = (LaserWL > 0) ? (10000000 / LaserWL) - WaveNumberArray[i] : 0;
            }

            try
            {
                // Runs after the buffers exist, so a failed open still leaves every array
                // allocated for the window.
                OpenDevice();
            }
            catch (Exception ex)
            {
                // A missing device library or device is reported; the window still opens.
                if (m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_USB)
                    MDIMainFrm.m_properties[CurrentCh].bUSBConnection = false;
                // Only a USB channel has its connection flag cleared here; other interfaces keep
                // the flags their wrapper or settings already hold.
                MDIMainFrm.TRACELOG("Device open failed : " + ex.Message, ex.StackTrace, CurrentCh, true);
            }

            // Built from the same wavelength table and RpixelNum as the buffers, whether or not
            // the device opened.
            spColorCtl = new ColorCtl(DeviceInit.m_CurrentData[CurrentCh].WLTable, RpixelNum, CurrentCh);
            try
            {
                // Only an IOException is caught; if one occurs, spColorResultCtl keeps its earlier
                // value, which is null on a first call.
                spColorResultCtl = new ResultCIEDiagram();
            }
            catch (IOException ex)
            {
                // The chromaticity diagram needs CIE_DATA\Spectrum Locus.txt beside the program.
                MDIMainFrm.TRACELOG("Colour value view : " + ex.Message, ex.StackTrace, CurrentCh, true);
            }
        }

        private void OpenDevice()
        {
            // A null model name becomes empty, which matches no model test, so each interface
            // falls back to its base wrapper.
            string strModel = MDIMainFrm.m_properties[CurrentCh].strModel?.ToString() ?? "";

            switch (m_InterfaceType)
            {
                case MDIMainFrm.EInterfaceType.Interface_USB:
                    USBDevCh = (short)CurrentCh;
                    // Tests run in order and the first Contains match wins. SM245 and SM540 share
                    // one wrapper, SM44 covers every name containing it, and SM642 picks MHS only
                    // with exactly 512 real pixels, which is why RpixelNum must be set before
                    // OpenDevice runs.
                    if (strModel.Contains("SM240")) USBDev = new DeviceSetUSB.SM240();
                    else if (strModel.Contains("SM245") || strModel.Contains("SM540")) USBDev = new DeviceSetUSB.SM245();
                    else if (strModel.Contains("SM304")) USBDev = new DeviceSetUSB.SM304();
                    else if (strModel.Contains("SM44")) USBDev = new DeviceSetUSB.SM440();
                    // The MHS model bins its frame to 512 pixels.
                    else if (strModel.Contains("SM642") && RpixelNum == 512) USBDev = new DeviceSetUSB.SM642MHS();
                    else if (strModel.Contains("SM642")) USBDev = new DeviceSetUSB.SM642HS();
                    else USBDev = new DeviceSetUSB.USBDevice();
                    // A positive result from LoadUSBDev marks the channel connected; zero or less
                    // marks it disconnected.
                    MDIMainFrm.m_properties[CurrentCh].bUSBConnection = (USBDev.LoadUSBDev(USBDevCh) > 0);
                    break;

                case MDIMainFrm.EInterfaceType.Interface_SM301:
                    // Nothing is opened here; the integration time, truncated to int, is only sent
                    // to device 0 of the shared SM301 library.
                    DeviceInit.m_KSPLIB301USB.SetIntTime(0, (int)MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
                    break;

                case MDIMainFrm.EInterfaceType.Interface_sCCD:
                    // The instance is created in the shared library under the channel number; no
                    // wrapper field is set.
                    DeviceInit.m_KSPLibsCCD.CreatesCCD(CurrentCh);
                    break;

                case MDIMainFrm.EInterfaceType.Interface_DAQPCI:
                    // SM303N is tested before SM303 because every SM303N name also contains SM303
                    // and would otherwise get the silicon wrapper.
                    if (strModel.Contains("SM240")) DAQPCIDev = new DeviceSetDAQPCI.SM240();
                    else if (strModel.Contains("SM245")) DAQPCIDev = new DeviceSetDAQPCI.SM245();
                    else if (strModel.Contains("SM303N")) DAQPCIDev = new DeviceSetDAQPCI.SM303InGaAs();
                    else if (strModel.Contains("SM303")) DAQPCIDev = new DeviceSetDAQPCI.SM303Si();
                    else if (strModel.Contains("SM44")) DAQPCIDev = new DeviceSetDAQPCI.SM440();
                    else if (strModel.Contains("SM642")) DAQPCIDev = new DeviceSetDAQPCI.SM642();
                    else DAQPCIDev = new DeviceSetDAQPCI.DAQPCIDevice();
                    // The card is addressed by the card name in the settings, both for loading and
                    // for setting the integration time.
                    DAQPCIDev.LoadPCIDev(MDIMainFrm.m_properties[CurrentCh].strPCICardName);
                    DAQPCIDev.SetIntTime(MDIMainFrm.m_properties[CurrentCh].strPCICardName, (int)MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
                    break;

                case MDIMainFrm.EInterfaceType.Interface_NIPCI:
                    // Same model order as the DAQ PCI case, with SM303N ahead of SM303.
                    if (strModel.Contains("SM240")) NIPCIDev = new DeviceSetNIPCI.SM240();
                    else if (strModel.Contains("SM245")) NIPCIDev = new DeviceSetNIPCI.SM245();
                    else if (strModel.Contains("SM303N")) NIPCIDev = new DeviceSetNIPCI.SM303InGaAs();
                    else if (strModel.Contains("SM303")) NIPCIDev = new DeviceSetNIPCI.SM303Si();
                    else if (strModel.Contains("SM44")) NIPCIDev = new DeviceSetNIPCI.SM440();
                    else if (strModel.Contains("SM642")) NIPCIDev = new DeviceSetNIPCI.SM642();
                    else NIPCIDev = new DeviceSetNIPCI.NIPCIDevice();
                    NIPCIDev.LoadPCIDev(MDIMainFrm.m_properties[CurrentCh].strPCICardName);
                    NIPCIDev.SetIntTime(MDIMainFrm.m_properties[CurrentCh].strPCICardName, (int)MDIMainFrm.m_properties[CurrentCh].IntegrationTime);
                    break;

                case MDIMainFrm.EInterfaceType.Interface_TCP:
                    // Same model order as the PCI cases; the TCP wrapper loads by channel number
                    // instead of card name.
                    if (strModel.Contains("SM240")) TCPDev = new DeviceSetTCP.SM240();
                    else if (strModel.Contains("SM245")) TCPDev = new DeviceSetTCP.SM245();
                    else if (strModel.Contains("SM303N")) TCPDev = new DeviceSetTCP.SM303InGaAs();
                    else if (strModel.Contains("SM303")) TCPDev = new DeviceSetTCP.SM303Si();
                    else if (strModel.Contains("SM44")) TCPDev = new DeviceSetTCP.SM440();
                    else if (strModel.Contains("SM642")) TCPDev = new DeviceSetTCP.SM642();
                    else TCPDev = new DeviceSetTCP.TCPDevice();
                    TCPDev.LoadTCPDev((short)CurrentCh);
                    break;

                case MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX:
                    // Connects to the address in the channel's settings.
                    TCPToolBoxDev = new SocketComm();
                    // If the connection fails, no setup is sent, and TCPToolBoxDev stays created
                    // but unconnected.
                    TCPToolBoxDev.ClientConnection((short)CurrentCh);
                    if (TCPToolBoxDev.SocketConnected)
                    {
                        // The payload is built before SetupOES sends it: the SROES payload for
                        // SP_SPEA channels, the general one for all others.
                        if (MDIMainFrm.m_properties[CurrentCh].eAPPType == MDIMainFrm.APPType.SP_SPEA) updateSROESSetupPayload();
                        else updateSetupPayload();
                        TCPToolBoxDev.SetupOES((short)CurrentCh);
                    }
                    break;

                case MDIMainFrm.EInterfaceType.Interface_Detector:
                    // The COM port is opened only when the channel is not yet connected, and a
                    // positive spCMopenCom result marks it connected. The detector power is
                    // switched on only when the AD connection is already set.
                    if (MDIMainFrm.m_properties[CurrentCh].CMConnection == false)
                        MDIMainFrm.m_properties[CurrentCh].CMConnection = (DeviceInit.m_KSPLibCM.spCMopenCom(MDIMainFrm.m_properties[CurrentCh].DETMonoCOM) > 0);
                    // DeviceClose switches the detector power off again.
                    if (MDIMainFrm.m_properties[CurrentCh].ADConnection == true)
                        KSPLIB_AD.spPower(1);
                    break;
            }
        }

        #region Export
        /// <summary>
        /// Writes the current spectrum as SpectraToTextData (RamanToTextData in Raman mode) builds
        /// it. separatorMode 2 writes tabs, any other value commas. Returns false when the file
        /// cannot be written.
        /// </summary>
        public bool SaveData(string FilePath, int separatorMode)
        {
            string strData;
            // Raman UI mode exports Raman data; every other mode exports the spectrum.
            if (MDIMainFrm.m_properties[CurrentCh].eUIMode == MDIMainFrm.UIMode.Raman)
                strData = RamanToTextData(separatorMode);
            else
                strData = SpectraToTextData(separatorMode);

            try
            {
                // The false argument overwrites an existing file rather than appending to it.
                StreamWriter streamWriter = new StreamWriter(FilePath, false);
                streamWriter.Write(strData);
                streamWriter.Close();
            }
            catch (IOException)
            {
                // Only IO and access errors become false; other exceptions, such as those for an
                // invalid path argument, reach the caller.
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            return true;
        }

        public void OpenSaveDataDlg()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Save Spectra Data";
            // The filter index is the separator mode: 1 csv, 2 txt.
            saveFileDialog1.Filter = "Excel Files(*.csv)|*.csv|Text Files(*.txt)|*.txt";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A false result shows the resource message as an error box; a cancelled dialog
                // writes nothing.
                if (!SaveData(saveFileDialog1.FileName, saveFileDialog1.FilterIndex))
                    MessageBox.Show(ValteVio.Properties.Resources.usingFile, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Each call creates its own dialog and disposes it here.
            saveFileDialog1.Dispose();
        }
        #endregion

        #region Sequence display
        /// <summary>
        /// Marks a sequence step on the trend graph. A step keeps its cursor (CursorNum) through
        /// Go-To repeats, as in CalculateTimeTrend.
        /// </summary>
        private void SequenceCursorShow(double ElapsedTime, Color CursorColor, string Label)
        {
            ScatterGraph pTrendGraph = pFormData.TrendGraph;
            XYCursor SequenceCursor;
            // The structSequence entry of the current step stores the index of that step's cursor
            // in the graph's cursor collection.
            int CursorNum = pAnalParam.m_structSequence[CurSequenceCnt].CursorNum;

            // A new cursor is made on the first pass, when there is no Go-To repeat yet, or when
            // the stored index is negative or past the cursor count, for example after the cursors
            // were cleared. Otherwise a repeat moves the step's existing cursor instead of adding
            // another.
            if (pAnalParam.SeqGoToRepeatCnt == 0 || CursorNum < 0 || CursorNum >= pTrendGraph.Cursors.Count)
            {
                SequenceCursor = new XYCursor();
                SequenceCursor.HorizontalCrosshairMode = CursorCrosshairMode.None;
                SequenceCursor.PointStyle = PointStyle.None;
                SequenceCursor.SnapMode = CursorSnapMode.Floating;
                SequenceCursor.LabelDisplay = XYCursorLabelDisplay.XValueOnly;
                SequenceCursor.LabelAlignment = PointAlignment.TopCenter;
                // Alpha 80 of 255 makes the label background a translucent black.
                SequenceCursor.LabelBackColor = Color.FromArgb(80, 0, 0, 0);
                SequenceCursor.YPosition = 50;
                pTrendGraph.Cursors.Add(SequenceCursor);
                // The new cursor is last in the collection, so its index is Count - 1; storing it
                // lets a later repeat find it.
                pAnalParam.m_structSequence[CurSequenceCnt].CursorNum = pTrendGraph.Cursors.Count - 1;
                // The draw handler is attached only to newly created cursors, so a reused cursor
                // does not get it twice.
                SequenceCursor.AfterDraw += new AfterDrawXYCursorEventHandler(SequenceCursor_AfterDraw);
            }
            else
                SequenceCursor = pTrendGraph.Cursors[CursorNum];

            // Colour, position and label are set on new and reused cursors alike, so a repeat
            // shows the latest time.
            SequenceCursor.PointSize = new Size(0, 0);
            SequenceCursor.Color = CursorColor;
            SequenceCursor.XPosition = ElapsedTime;
            SequenceCursor.Visible = true;
            CursorLableAlign(ElapsedTime, SequenceCursor);
            // Example: label "Go To" at 12.3456 s gives the tag "Go To :12.346s".
            SequenceCursor.Tag = Label + " :" + ElapsedTime.ToString("F3") + "s";
        }

        /// <summary>
        /// Each step kind uses the same cursor routine; only the colour and label text differ.
        /// </summary>
        public void HWTriggerShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.DarkOrange, "Delay"); }
        public void SavefileShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.Blue, "Save File"); }
        public void NotRecShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.SeaGreen, "Record"); }
        public void BalanceShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.Cyan, "Balance"); }
        public void ShutterShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.DarkKhaki, "Shutter"); }
        public void GoToShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.DimGray, "Go To"); }
        public void FilterWheelShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.MediumPurple, "Filter Wheel"); }
        public void FiberSwitchShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.Teal, "Fiber Switch"); }
        public void RefScanShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.Magenta, "Ref Scan"); }
        public void IntTimeShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.BlueViolet, "Set IntTime"); }
        public void TimeAvgShow(double ElapsedTime) { SequenceCursorShow(ElapsedTime, Color.DarkOliveGreen, "Set Time Average"); }

        private ScatterPlot GetRefYLinePlot(ScatterPlot TrendPlot)
        {
            ScatterPlot refPlot;
            // One dotted line per trend plot, created on first use in that plot's colour and kept
            // in the dictionary for later steps.
            if (!RefYLinePlots.TryGetValue(TrendPlot, out refPlot))
            {
                refPlot = new ScatterPlot();
                refPlot.LineColor = TrendPlot.LineColor;
                refPlot.LineStyle = LineStyle.Dot;
                RefYLinePlots.Add(TrendPlot, refPlot);
            }
            // GraphInit rebuilds the plot list, so the line is added again when it is missing.
            if (!pFormData.TrendGraph.Plots.Contains(refPlot))
            {
                // A new or re-added line takes the axes of its trend plot, so both scale together;
                // a null axis is not copied.
                pFormData.TrendGraph.Plots.Add(refPlot);
                if (TrendPlot.XAxis != null) refPlot.XAxis = TrendPlot.XAxis;
                if (TrendPlot.YAxis != null) refPlot.YAxis = TrendPlot.YAxis;
            }
            return refPlot;
        }

        /// <summary>
        /// Draws the reference line of a threshold or delta-Y step beside its trend plot: from
        /// StartY at point StartIndex up or down to RefY, then level to point EndIndex. Indices
        /// count the DataCount points of the trend plot.
        /// </summary>
        public void SetRefYLineData(ScatterPlot TrendPlot, int DataCount, double StartIndex, double EndIndex, double StartY, double RefY)
        {
            double[] x = TrendPlot.GetXData();
            // Only points present in both DataCount and the plot's X data are used; with none,
            // nothing is drawn.
            int count = Math.Min(DataCount, x.Length);
            if (count == 0) return;

            // Indices are truncated and clamped into 0 to count - 1, and end is never before
            // start. Example: count 10, StartIndex 12.7 and EndIndex 3 give start 9 and end 9, a
            // vertical segment only.
            int start = Math.Max(0, Math.Min(count - 1, (int)StartIndex));
            int end = Math.Max(start, Math.Min(count - 1, (int)EndIndex));

            ScatterPlot refPlot = GetRefYLinePlot(TrendPlot);
            refPlot.ClearData();
            // Three points: a vertical segment at the start X from StartY to RefY, then a level
            // segment to the end X.
            refPlot.PlotXY(new double[] { x[start], x[start], x[end] }, new double[] { StartY, RefY, RefY });
        }

        /// <summary>Continues the reference line at level RefY up to the last trend point.</summary>
        public void SetRefYLineDataFixValue(ScatterPlot TrendPlot, int DataCount, double RefY)
        {
            double[] x = TrendPlot.GetXData();
            int count = Math.Min(DataCount, x.Length);
            if (count == 0) return;

            // Appends one point at the last trend X, extending the level segment; on a cleared
            // line the point stands alone.
            GetRefYLinePlot(TrendPlot).PlotXYAppend(x[count - 1], RefY);
        }

        /// <summary>Removes the reference lines of the previous step from the form's trend graph.</summary>
        public void ClearPlot(Data pForm)
        {
            // A null form clears nothing.
            if (pForm == null) return;

            // Clears the data of every reference line this channel owns; the lines stay in the
            // graph and in RefYLinePlots for reuse.
            MethodInvoker clearRefLines = delegate
            {
                foreach (ScatterPlot refPlot in RefYLinePlots.Values) refPlot.ClearData();
            };
            // From another thread, the clearing is posted to the form's UI thread with BeginInvoke
            // and may run after this method returns.
            if (pForm.InvokeRequired) pForm.BeginInvoke(clearRefLines);
            else clearRefLines();
        }

        /// <summary>Sequence dark (and reference) scan through the data window's scan buttons.</summary>
        public void Balance(bool DarkScan, bool RefScan)
        {
            // Each click runs the button's click handlers as a user click would, the dark scan
            // first and then the reference scan.
            if (DarkScan) pFormData.btDarkScan.PerformClick();
            if (RefScan) pFormData.btREFScan.PerformClick();
        }
        #endregion
    }
}
