/*
 * Defines the data holders for trace collection. TRACEDATAHANDLE keeps one trace's tool-IO scan
 * state and a list of SENSOR_DATA rows, which a DevExpress RealTimeSource watches from
 * construction onward. It also holds an optional array of TRACEDATA records that callers fill with
 * save info and raw or per-channel samples. RV_SVIDData produces random Value and TC readings from
 * one generator shared by all instances, and ChamberInfo records a chamber's connection, sensor
 * channel, recipe and trigger flags. The classes hold state only, so ordering and threading are
 * left to their callers.
 */
#region Using_Directives
using System;
using System.Collections.Generic;
using EAP_Interface;
using Secs4Net;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DevExpress.Data;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;
using System.Xml.Serialization;
using ValteVio;
using ValteVio.ZENMEZO;
using System.Resources;
using System.IO.Compression;
#endregion

namespace ValteVio.ZENMEZO
{
    public class TRACEDATAHANDLE
    {
        public int TRID { get; set; }

        public bool bToolIO { get; set; } = false;

        public int ToolIOscanCNT { get; set; } = 0;
        public int ToolIOscanCycle { get; set; } = 0;
        public int REPGSZCnt { get; set; } = 0;
        /// <summary>
        /// Defaults to null, and no thread is created or started in this class, so callers own its
        /// lifetime.
        /// </summary>
        public System.Threading.Thread ThToolIO { get; set; } = null;
        /// <summary>
        /// Starts at DateTime.MinValue (new DateTime()), so any comparison made before a caller
        /// sets it sees the earliest possible time.
        /// </summary>
        public DateTime RefToolIOTime { get; set; } = new DateTime();
        public ValteVio.ZENMEZO.HSMSTOOL.SECTRACEINIT SecTraceInit { get; set; } = null;
        public string strSECMessage { get; set; }

        public DevExpress.Data.RealTimeSource realTimeTCSVIDData;
        public BindingList<SENSOR_DATA> TC_SVIDColection = new BindingList<SENSOR_DATA>();
        /// <summary>
        /// Exposes TC_SVIDColection as a plain IList for use as a data source; both names refer to
        /// the same list.
        /// </summary>
        public System.Collections.IList ITCSVIDData
        {
            get { return TC_SVIDColection; }
        }
        /// <summary>
        /// Null until a caller assigns it, so readers must check before indexing.
        /// </summary>
        public TRACEDATA[] TraceData = null;

        #region Constructor
        public TRACEDATAHANDLE()
        {
            // Binds the real-time source to the collection here, so SENSOR_DATA rows added to
            // TC_SVIDColection later are seen through realTimeTCSVIDData without rebinding.
            realTimeTCSVIDData = HSMSTOOL.CreateRealTimeSource();
            realTimeTCSVIDData.DataSource = ITCSVIDData;          
        }
        #endregion
    }

    public class TRACEDATA
    {
        public bool startProc { get; set; } = false;
        public DBAccess.EPDDataInfo SaveDataInfo;
        /// <summary>
        /// Both lsDataRaw and Tracedata start null (Tracedata by default), so readers must check
        /// them before use.
        /// </summary>
        public List<int[]> lsDataRaw = null;
        public DBAccess.TimeTraceData SaveTraceData;
        public List<double>[] Tracedata;

        #region Constructor
        public TRACEDATA()
        {
        }
        #endregion
    }

    public class RV_SVIDData
    {
        public string SVID { get; set; }
        public object Value { get; set; }
        public double TC { get; set; }
        public int SensorID { get; set; }

        /// <summary>
        /// Static, so every RV_SVIDData draws from one generator seeded once, instead of each
        /// instance seeding its own.
        /// </summary>
        private static readonly Random SharedRnd = new System.Random();

        /// <summary>
        /// Leaves SensorID at 0 and Value null until Update runs.
        /// </summary>
        public RV_SVIDData(string name)
        {
            SVID = name;
        }
        public RV_SVIDData(string name, int getSensorID)
        {
            SVID = name;
            SensorID = getSensorID;
        }

        /// <summary>
        /// Fills Value in [0, 2000) and TC in [0, 1000), each rounded to one decimal; a draw of
        /// 0.61234 gives Value 1224.7.
        /// </summary>
        public void Update()
        {
            Random rnd = SharedRnd;
            Value = Math.Round(rnd.NextDouble() * 2000.0, 1);
            TC = Math.Round(rnd.NextDouble() * 1000.0, 1);
        }
    }

    public class SENSOR_DATA
    {
        public string SVID { get; set; }
        /// <summary>
        /// Value is held as text, unlike RV_SVIDData.Value, so numeric readings must be turned into
        /// strings before they are stored here.
        /// </summary>
        public string Value { get; set; }
        public string Name { get; set; }

        public bool SVID_Connection { get; set; } = false;
        public int indexSVID { get; set; }
        public int SensorID { get; set; }
        public bool bSendIO { get; set; } = false;
        public SVIDOption setSVIDOption { get; set; }
    }

    public class ChamberInfo
    {
        public bool bConnection { get; set; } = false;
        public string ModuleID { get; set; }
        public string chamberID { get; set; }
        public int SensorChannel { get; set; }
        public glassState glass { get; set; }
        public string selectPPID { get; set; }
        public bool isSaveData { get; set; }
        /// <summary>
        /// StartTrigger and bConnection start false explicitly, and isSaveData starts false by
        /// default.
        /// </summary>
        public bool StartTrigger { get; set; } = false;
    }
}
