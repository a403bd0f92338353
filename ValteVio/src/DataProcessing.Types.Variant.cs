/*
 * Declares the delegate, enums and structs that the DataProcessing partial class exposes, and
 * holds no logic of its own. The structs group state for a calibration fit, for trend, region and
 * sequence analysis, and for fiber switch readings. The enums name UI actions, start, split and
 * shutter modes, and result codes. These are structs, so assigning one copies its scalar fields,
 * but its arrays and lists stay shared references between the copies.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.IO;

namespace ValteVio
{
    public partial class DataProcessing
    {
        /// <summary>
        /// The delegate returns nothing, so a handler must write any result into the graph it is
        /// given.
        /// </summary>
        public delegate void CalculateTrendDelegate(NationalInstruments.UI.WindowsForms.ScatterGraph TrendGraph, double ElapsedTime);
        public enum eRecordData { Default, DarkData, RefData }

        #region _MDI_DATA_PROCESSING_PARAMETER_
        /// <summary>
        /// As a plain enum, its members number from 0 in declaration order, so inserting a member
        /// shifts every later value.
        /// </summary>
        public enum EnumUIname
        {
            GenerateData, GenerateTRData, GenerateAbsData, GenerateCOLORData, ColorResultDisplay, DarkRead, RefRead, DarkOff, RefOff, ResultWin, SetGraph, SetTrendProperty, GenSimCursorInfo
        };


        public enum TimeDsp { AcqType, ProcType };
        public enum StartMode { SingleFrame, Overlay_Continuous, Overlay_Bundle }
        public enum SplitViewMode { None, SplitTRMode, SplitAbsMode };
        public enum SimDarkRefState { TimeDependent, SelectData };
        public enum ShutterMode { MechanicalShutter, CurrentScan, OpticalBlack, File };


        public struct FiberSwitchDataFormat
        {
            public string measuretime;
            public string meaureData;
        }

        /// <summary>
        /// Holds one calibration run: wavelength table and coef, raw, modeled and fitted arrays,
        /// lists that gain entries per run, the fit inputs (suffix Input) and results (suffix
        /// Output). In a default instance every array and list is null, so each must be created
        /// before use.
        /// </summary>
        public struct TGCalParam
        {
            public double[] coef;
            public double[] CalWLTable;
            public double[] dTGCalRawData;
            public double[] dModelingData;
            public double[] dFittingData;

            public System.Collections.Generic.List<double[]> lsSimTGFittingData;
            public System.Collections.Generic.List<double> lsBackGr;
            public System.Collections.Generic.List<double> lsWavelengthShift;
            public System.Collections.Generic.List<double> lsStrength;
            public System.Collections.Generic.List<double> lsCalTempurature;
            public System.Collections.Generic.List<double> lsElaspedTime;
            public double dBandRangeMax;
            public double dBandRangeMin;
            public double dBH_Wvlngth;                   // Bandhead Wavelength

            public int iCalCount;
            /// <summary>
            /// These two indices bound a pixel range; nothing in the struct keeps the minimum at or
            /// below the maximum.
            /// </summary>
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

        

        /// <summary>
        /// trend data
        /// </summary>
        public struct AnalisysParam
        {
            /// <summary>
            /// The count fields are plain ints beside the arrays below; nothing here ties a count
            /// to an array's length, so code that adds or removes entries must update both.
            /// </summary>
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
            public NationalInstruments.UI.XYCursor[] TrendsCursor;
            public NationalInstruments.UI.XYCursor[] TrAbsCursor;
            public NationalInstruments.UI.ScatterPlot[] TimeTrendPlot;
            public NationalInstruments.UI.ScatterPlot[] DistanceTrendPlot;
            public NationalInstruments.UI.ScatterPlot[] RegionsPlot;
            public NationalInstruments.UI.ScatterPlot[] TrAbsRegionPlot;
            public CursorIntpData[] m_TrendCursorPos;
            public RegionArrayData[] m_RegionArrayData;
            public MDIMainFrm.structSequence[] m_structSequence;
            public List<double[]> DistanceParamDataArray;
            public string[] ParamTagForDistance;
            public int AdvancedCnt;
        }

        /// <summary>
        /// Pairs a PPID name with its SVID and SVIDParam string arrays, which start as null.
        /// </summary>
        public struct structSVIDS
        {
            public string PPID_Name;
            public string[] SVID;
            public string[] SVIDParam;
        }

        public struct Param
        {
            public string ParamName;
            ParamType Tye;
        }

        public enum ParamType { Wavelength, RegionEq, GeneralEq };

        /// <summary>
        /// region data
        /// </summary>
        public struct RegionArrayData
        {
            /// <summary>
            /// ArrayCnt is stored apart from the lengths of RegionXArray and RegionYArray. The span
            /// is StartWL to EndWL, and each edge keeps its own CursorIntpData.
            /// </summary>
            public int ArrayCnt;
            public double StartWL;
            public double EndWL;
            public double[] RegionYArray;
            public double[] RegionXArray;
            public CursorIntpData startIntp;
            public CursorIntpData endIntp;
            public MDIMainFrm.Operration m_Operation;

        }

        #endregion


        /// <summary>
        /// A default instance has index 0 and coefficient 0, so it cannot be told apart from a real
        /// entry at index 0.
        /// </summary>
        public struct CursorIntpData
        {
            public int IntpXindex;
            public double CoeffY;

        }

        /// <summary>
        /// Success is OES_NO_ERROR = 1, not 0, and the signs are mixed: the waits and most failures
        /// are negative, while SIMULATION_END and SIMULATION_SKIP are positive. Compare against
        /// named members, not against zero or the sign. FiberSwitchControl has its own ErrorCode,
        /// where NO_ERROR is 0.
        /// </summary>
        public enum ErrorCode
        {
            OES_NO_ERROR = 1,
            EXTSIGNAL_WAIT = -99,
            TCPDATA_WAIT = -98,
            OES_DATA_TIMEOUT = -10005,
            SIMULATION_END = 10001,
            SIMULATION_SKIP = 10002,
            SIMULATION_ABORT = -10003,
            OES_CONNECTION_ERROR = -10001
        }
    }
}
