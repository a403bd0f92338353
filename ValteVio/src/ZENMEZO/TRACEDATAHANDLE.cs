/*
 * Data holders for trace collection and sensor values. TRACEDATAHANDLE groups one trace's settings
 * with an array of TRACEDATA buffers and a BindingList of SENSOR_DATA that its constructor
 * attaches to a RealTimeSource from HSMSTOOL.CreateRealTimeSource. RV_SVIDData can fill itself
 * with random numbers; SENSOR_DATA and ChamberInfo only carry properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using System.ComponentModel;
using System.Threading;



namespace ValteVio.ZENMEZO
{
    public class TRACEDATAHANDLE
    {
        public int TRID { get; set; }
        public bool bToolIO { get; set; }
        public int ToolIOscanCNT { get; set; }
        public int ToolIOscanCycle { get; set; }
        public int REPGSZCnt { get; set; }
        public Thread ThToolIO { get; set; }
        public DateTime RefToolIOTime { get; set; }
        public HSMSTOOL.SECTRACEINIT SecTraceInit { get; set; }
        public string strSECMessage { get; set; }

        #region >>>>> TRACEDATAHANDLE   INDEX 

        public TRACEDATA[] TraceData;

        /// <summary>
        /// Returns the TC_SVIDColection object itself, not a copy, typed as IList so it can be
        /// assigned as a data source.
        /// </summary>
        public IList ITCSVIDData { get { return TC_SVIDColection; } }


        public BindingList<SENSOR_DATA> TC_SVIDColection = new BindingList<SENSOR_DATA>();

        public RealTimeSource realTimeTCSVIDData;

        #endregion

        /// <summary>
        /// The real-time source is bound to ITCSVIDData, so items added to or changed in
        /// TC_SVIDColection are what the source exposes.
        /// </summary>
        public TRACEDATAHANDLE()
        {
            realTimeTCSVIDData = HSMSTOOL.CreateRealTimeSource();
            realTimeTCSVIDData.DataSource = ITCSVIDData;
        }
    }

    public class TRACEDATA
    {
        public DBAccess.EPDDataInfo SaveDataInfo;

        //Raw Data
        public List<int[]> lsDataRaw;
        public DBAccess.TimeTraceData SaveTraceData;
        public List<double>[] Tracedata;
        public bool startProc { get; set; }


        public TRACEDATA()
        {
        }

    }

    public class RV_SVIDData
    {
        public string SVID { get; set; }
        public object Value { get; set; }
        public double TC { get; set; }
        public int SensorID { get; set; }

        /// <summary>
        /// One generator shared by every instance instead of a new Random per call.
        /// </summary>
        private static readonly Random SharedRnd = new System.Random();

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
        /// Value gets a random number from 0 to 2000 and TC one from 0 to 1000, each rounded to one
        /// decimal; a NextDouble of 0.123456 gives Value 246.9.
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
        public string Value { get; set; }
        public string Name { get; set; }
        public bool SVID_Connection { get; set; }
        public int indexSVID { get; set; }
        public int SensorID { get; set; }
        public bool bSendIO { get; set; }
        public SVIDOption setSVIDOption { get; set; }

        public SENSOR_DATA()
        {
        }
    }

    public class ChamberInfo
    {
        public bool bConnection { get; set; }
        public string ModuleID { get; set; }
        public string chamberID { get; set; }
        public int SensorChannel { get; set; }
        public glassState glass { get; set; }
        public string LotID { get; set; }
        public string GlassID { get; set; }
        public string selectPPID { get; set; }
        public string StepID { get; set; }
        public bool isSaveData { get; set; }
        public bool StartTrigger { get; set; }
        public double IdleTime { get; set; }

        public ChamberInfo()
        {
        }
    }
}
