/*
 * Data holders for trace and sensor-value collection. TRACEDATAHANDLE keeps a binding list of
 * SENSOR_DATA and, in its constructor, hands that list to a real-time source so bound views follow
 * changes to it. TRACEDATA holds one trace's elapsed time, flags, raw integer samples and
 * per-channel double lists. RV_SVIDData carries an SVID value and can fill it with random numbers
 * or copy itself. ChamberInfo describes one chamber's connection, recipe and sensor mapping.
 */
using DevExpress.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ValteVio.CSSMB
{
    public class TRACEDATAHANDLE
    {
        public int TRID { get; set; }
        public RealTimeSource realTimeTCSVIDData;
        public BindingList<SENSOR_DATA> TC_SVIDColection = new BindingList<SENSOR_DATA>();
        public TRACEDATA[] TraceData;
        public bool bToolIO { get; set; }
        public int ToolIOscanCNT { get; set; }  // SVID FDC 수집 Cycle
        public int ToolIOscanCycle { get; set; }  // SVID FDC 수집 Cycle
        public int REPGSZCnt { get; set; }
        public System.Threading.Thread ThToolIO { get; set; }
        public DateTime RefToolIOTime { get; set; }
        public SMBTOOL.SECTRACEINIT SecTraceInit { get; set; }
        public string strSECMessage { get; set; }
        /// <summary>
        /// Returns the TC_SVIDColection instance itself, not a copy, so edits made through either
        /// name are the same edits.
        /// </summary>
        public System.Collections.IList ITCSVIDData
        {
            get
            {
                return TC_SVIDColection;
            }
        }
        public int HostDevCount { get; set; }
       
        /// <summary>
        /// The source is bound to the list object present at construction; assigning a new list to
        /// the public TC_SVIDColection field later would leave realTimeTCSVIDData still pointing at
        /// the old one.
        /// </summary>
        public TRACEDATAHANDLE()
        {
            realTimeTCSVIDData = SMBTOOL.CreateRealTimeSource();
            realTimeTCSVIDData.DataSource = ITCSVIDData;
        }
    }
    public class TRACEDATA
    {
        public double startElapsed;
        public bool startProc { get; set; }
        public bool startDBSave { get; set; }
        public DBAccess.EPDDataInfo SaveDataInfo;

        public List<int[]> lsDataRaw = null;
        public DBAccess.TimeTraceData SaveTraceData;
        public List<double>[] Tracedata = null;
    }

    public class RV_SVIDData
    {
        public string SVID { get; set; }
        public object Value { get; set; }
        public double TC { get; set; }
        public int SensorID { get; set; }
        /// <summary>
        /// Static, so every RV_SVIDData instance draws from one shared random sequence.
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
        /// Value falls in [0, 2000) and TC in [0, 1000), each rounded to one decimal; for example,
        /// NextDouble 0.12345 gives Value 246.9.
        /// </summary>
        public void Update()
        {
            Random rndValue = SharedRnd;
            Value = Math.Round(rndValue.NextDouble() * 2000, 1);
            TC = Math.Round(rndValue.NextDouble() * 1000, 1);
        }
        /// <summary>
        /// All four properties are carried over, with SensorID set after the name-only constructor;
        /// Value is copied as the same object reference.
        /// </summary>
        public RV_SVIDData DeepCopy()
        {
            var result = new RV_SVIDData(SVID);
            result.Value = Value;
            result.TC = TC;
            result.SensorID = SensorID;
            return result;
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
    }

    public class ChamberInfo
    {
        public string ModuleID { get; set; }
        public string chamberID { get; set; }
        public int SensorChannel { get; set; }
        public glassState glass { get; set; }
        public string selectPPID { get; set; }
        public bool isSaveData { get; set; }
        public DateTime TrgReadTime { get; set; }
        // true: 통신연결됨, false : 통신 연결안됨
        public bool bConnection { get; set; }    // ToolComm 시 IO 통신 대신사용

        public int SMBHostIndex { get; set; }    // ISRC-000 : from ChamberToSensorID
        public int HostActiveDevIndex { get; set; }  // isCTList[?].HostActiveDevID
        public double IdleTime { get; set; }
    }

}
