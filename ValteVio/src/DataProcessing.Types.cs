/*
 * Holds the shared declarations for the DataProcessing class: enums for run, start, shutter,
 * split-view and record modes, UI action names and error codes; structs for cursors, regions,
 * analysis settings and TG calibration; and a trend-calculation delegate. There is no logic here,
 * only types that other parts of the class fill and pass around. Several structs hold arrays,
 * lists and NationalInstruments.UI graph objects, so copying one of them copies references and the
 * copies share the same data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Timers;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;



namespace ValteVio
{
    public partial class DataProcessing
    {

        /// <summary>
        /// Implicitly numbered, so AcqType is 0 and ProcType is 1.
        /// </summary>
        public enum TimeDsp : int
        {
            AcqType = 0,
            ProcType,
        }

        /// <summary>
        /// Default is 0, so an unset eRecordData reads as Default, DarkData is 1 and RefData is 2.
        /// </summary>
        public enum eRecordData : int
        {
            Default = 0,
            DarkData,
            RefData,
        }

        /// <summary>
        /// RUN is 0, so a zero-initialized RunState field reads as RUN, not STOP.
        /// </summary>
        public enum RunState : int
        {
            RUN = 0,
            STOP,
            PENDING,
        }

        /// <summary>
        /// 0: SingleFrame, 1: Overlay_Continuous, 2: Overlay_Bundle
        /// </summary>
        public enum StartMode : int
        {
            SingleFrame = 0,
            Overlay_Continuous,
            Overlay_Bundle,
        }

        public enum SimDarkRefState : int
        {
            TimeDependent = 0,
            SelectData,
        }

        /// <summary>
        /// Numbered 0 to 3 in declaration order, so an unset value means MechanicalShutter.
        /// </summary>
        public enum ShutterMode : int
        {
            MechanicalShutter = 0, // Shutter On/Off
            CurrentScan,           // Current Scan Acaulation
            OpticalBlack,          // Black Pixle Algorithm
            File,                  // File Load
        }

        /// <summary>
        /// None is 0, so an unset value means no split view.
        /// </summary>
        public enum SplitViewMode : int
        {
            None = 0,
            SplitTRMode,
            SplitAbsMode
        }

        /// <summary>
        /// Thirteen members numbered 0 to 12 in order, so inserting one in the middle renumbers
        /// every member after it wherever the int value is used.
        /// </summary>
        public enum EnumUIname : int
        {
            GenerateData = 0,
            GenerateTRData,
            GenerateAbsData,
            GenerateCOLORData,
            ColorResultDisplay,
            DarkRead,
            RefRead,
            DarkOff,
            RefOff,
            ResultWin,
            SetGraph,
            SetTrendProperty,
            GenSimCursorInfo,
        }

        public enum ParamType : int
        {
            Wavelength = 0,
            RegionEq,
            GeneralEq,
        }

        public struct Param
        {
            public String ParamName;
            private ParamType Tye;

        }
        /// <summary>
        /// Pairs an integer index with a double coefficient. RegionArrayData keeps one for each end
        /// of a region, and AnalisysParam keeps an array of them for trend cursors.
        /// </summary>
        public struct CursorIntpData
        {
            public int IntpXindex;
            public double CoeffY;
        }

        /// <summary>
        /// ArrayCnt is a separate field from the lengths of RegionYArray and RegionXArray, and
        /// nothing here keeps them equal. A copy of this struct shares the same arrays.
        /// </summary>
        public struct RegionArrayData
        {
            public int ArrayCnt;
            public double StartWL;          //Start WL
            public double EndWL;            //End WL

            public double[] RegionYArray;
            public double[] RegionXArray;            //Pixel backup
            public CursorIntpData startIntp;
            public CursorIntpData endIntp;

            public MDIMainFrm.Operration m_Operation;
        }

        /// <summary>
        /// Both fields are strings and stay null until assigned.
        /// </summary>
        public struct FiberSwitchDataFormat
        {
            public string measuretime;
            public string meaureData;
        }

        /// <summary>
        /// Every count here is stored separately from the arrays and lists it describes, and
        /// nothing here ties a count to a length. Reference fields stay null until assigned, and
        /// copies of the struct share the same arrays, lists, cursors and plots.
        /// </summary>
        public struct AnalisysParam
        {
            public int TrendCnt;
            public int RegionsCnt;
            public int EquationCnt;
            public int GenEqCnt;

            public int SequenceCnt;
            public int SeqCurRepeatCnt;
            public int SeqGoToRepeatCnt;

            public int SVIDCnt;
            public int PPIDCnt;
            public int iActivePPID;

            public structSVIDS[] SVIDs;

            public int[] GenEqArrayPos;

            public XYCursor[] TrendsCursor;
            public XYCursor[] TrAbsCursor;
            public List<XYCursor> RamanCursor;
            public ScatterPlot[] TimeTrendPlot;      //Param, Reg, Gen Eq
            public ScatterPlot[] DistanceTrendPlot;  //Param, Reg, Gen Eq
            public ScatterPlot[] RegionsPlot;
            public ScatterPlot[] TrAbsRegionPlot;

            public CursorIntpData[] m_TrendCursorPos;
            public RegionArrayData[] m_RegionArrayData;
            public MDIMainFrm.structSequence[] m_structSequence;

            public List<double[]> DistanceParamDataArray;
            public string[] ParamTagForDistance;

            public int AdvancedCnt;
        }

        /// <summary>
        /// Success is OES_NO_ERROR = 1, not 0, so default(ErrorCode) matches no member. The sign
        /// does not separate success from failure: SIMULATION_END (10001) and SIMULATION_SKIP
        /// (10002) are positive, while the waits (-99, -98) and SIMULATION_ABORT (-10003) are
        /// negative.
        /// </summary>
        public enum ErrorCode : int
        {
            OES_NO_ERROR = 1,
            EXTSIGNAL_WAIT = -99,
            TCPDATA_WAIT = -98,

            OES_DATA_TIMEOUT = -10005,

            SIMULATION_END = 10001,
            SIMULATION_SKIP = 10002,
            SIMULATION_ABORT = -10003,
            OES_CONNECTION_ERROR = -10001,
        }

        /// <summary>
        /// Receives the target ScatterGraph and an elapsed time and returns nothing, so any result
        /// has to go onto the graph or into shared state.
        /// </summary>
        public delegate void CalculateTrendDelegate(ScatterGraph TrendGraph, double ElapsedTime);


        /// <summary>
        /// HeaterInitGasTemp
        /// Background
        /// wavelengthShift
        /// Strength
        /// CalTemp
        /// </summary>
        #region TG Calibration Param
        public struct TGCalParam
        {
            /// <summary>
            /// The arrays and lists in this struct stay null until assigned. The inputs are mostly
            /// int fields, apart from dSpinConsInput, while the outputs are all double.
            /// </summary>
            public double[] coef;
            public double[] CalWLTable;
            public double[] dTGCalRawData;
            public double[] dModelingData;
            public double[] dFittingData;

            public List<double[]> lsSimTGFittingData;
            public List<double> lsBackGr;
            public List<double> lsWavelengthShift;
            public List<double> lsStrength;
            public List<double> lsCalTempurature;
            public List<double> lsElaspedTime;

            public double dBandRangeMax;
            public double dBandRangeMin;
            public double dBH_Wvlngth;
            public int iCalCount;
            public int iMinPixelIndex;
            public int iMaxPixelIndex;
            public int iBandSelect;
            public double dWidthInput;
            public double daInput;

            public int iInitGasTemp;
            public int iBackgrundInput;
            public int iWavelengthShiftInput;
            public double dSpinConsInput;
            public int iStrengthInput;

            public double CalTemperature;
            public double dBackgroundOutput;
            public double dWavelengthShiftOutput;
            public double dStrengthOutput;

            public double dCalPeakBandHead;
        }
        #endregion

        #region StructSEssionlist 
        /// <summary>
        /// Groups one PPID_Name with two string arrays. Nothing here requires SVID and SVIDParam to
        /// have the same length.
        /// </summary>
        public struct structSVIDS
        {
            public String PPID_Name;
            public String[] SVID;
            public String[] SVIDParam;
        }
        #endregion
    }
}
