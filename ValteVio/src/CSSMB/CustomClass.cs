namespace ValteVio.CSSMB
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Threading;

    /// <summary>
    /// 설비에 pid를 보내주는 polling data struct
    /// </summary>
    public class TRACEDATAHANDLE
    {
        public RealTimeSource realTimeTCSVIDData;
        public TRACEDATA[] TraceData;
        /// <summary>
        /// 각 챔버마다 TRID를 가지고 부여 
        /// </summary>
        public int TRID { get; set; }

        //순환적으로 Tool IO를 체크 할때 사용하는 쓰레드 이벤트를 관리 한다.
        //성분석모니터링 진행 TOOLIO
        public bool bToolIO { get; set; }

        //IO를 보낼때 쓰레드 사용을 하는데 지속적으로 체크할지 구분되는 이벤트
        //위에 상세 설명
        public int ToolIOscanCNT { get; set; }

        //toolio를 할때 sleep으로 하는지? timer로 하는지 구별 
        public int ToolIOscanCycle { get; set; }

        //GSZ를 할때 20번을 반복한다. 그때 반복 개수 GSZ는 일정주기에 한번씩 20번 반복 보낸다. 이럴때 사용.
        public int REPGSZCnt { get; set; }

        //TOOLIO 쓰레드 이벤트
        public Thread ThToolIO { get; set; }

        //ToolIO하기 전 시간 체크
        public DateTime RefToolIOTime { get; set; }

        /// <summary>
        /// This is the trace-init setting for this handle, kept next to TRID, which each chamber
        /// gets on its own.
        /// </summary>
        public SMBTOOL.SECTRACEINIT SecTraceInit { get; set; }

        //sec에 넘어갈때 의미 없는 에러라 구분하기 위한 string data
        public string strSECMessage { get; set; }
        
        #region readonly data return
        /// <summary>
        /// 각 tr data 설정값
        /// </summary>
        public System.Collections.IList ITCSVIDData { get { return this.TC_SVIDColection; } }

        /// <summary>
        /// trace 설정값
        /// </summary>
        public BindingList<SENSOR_DATA> TC_SVIDColection = new BindingList<SENSOR_DATA>();
        #endregion

        /// <summary>
        /// 생성자
        /// </summary>
        public TRACEDATAHANDLE()
        {
            //realtime data 지정
            realTimeTCSVIDData = SMBTOOL.CreateRealTimeSource();
            // The real-time source is bound to the list object that TC_SVIDColection holds at this
            // point. The field initializer has already run, so that list is never null here. If
            // the public field is later given a new list, the source stays bound to the old one,
            // so change the contents of the list rather than replacing it.
            realTimeTCSVIDData.DataSource = this.ITCSVIDData;
        }


    }

    /// <summary>
    /// TRACE DATA        
    /// </summary>
    public class TRACEDATA
    {
        //trace할때 쓰는 파일명
        public DBAccess.EPDDataInfo SaveDataInfo;

        //리스트.
        public List<int[]> lsDataRaw;

        //저장시 한챔버 다보낼 경우 
        //한장을 다 보내고 저장 하는 상황일 경우 TCsvidTrace는 여기에 담고
        //reportdirver에 보낸다.
        public DBAccess.TimeTraceData SaveTraceData;


        /// <summary>
        /// This holds one list of doubles per array slot. The array is left null until it is
        /// assigned, because the constructor does not create it.
        /// </summary>
        public List<double>[] Tracedata;

        public bool startProc { get; set; }

        /// <summary>
        /// 생성자
        /// </summary>
        public TRACEDATA()
        { }
    }

    /// <summary>
    /// SVID 주기 보냄시 Trace data 보냄시에 사용하는 구조체(MQ로 넘길대 data형식값) 
    /// </summary>
    public class RV_SVIDData
    {
        /// <summary>
        /// SVID
        /// </summary>
        public string SVID { get; set; }

        /// <summary>
        /// value
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// 시간
        /// </summary>
        public double TC { get; set; }

        //센서 여러개 사용할 경우 몇번째 센서인지 구분
        public int SensorID { get; set; }

        private static readonly Random SharedRnd = new System.Random();

        /// <summary>
        /// SensorID keeps its default of 0, so a record made here counts as the first sensor.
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
        /// This fills the record with random sample values and does not read any equipment.
        /// </summary>
        public void Update()
        {
            Random r = SharedRnd;

            // Value falls in the range 0 to under 2000 and is rounded to one decimal. For example,
            // a draw of 0.61728 gives 1234.56, which rounds to 1234.6.
            Value = Math.Round(Convert.ToDouble(r.NextDouble() * 2000), 1);
            // TC falls in the range 0 to under 1000, also rounded to one decimal. For example, a
            // draw of 0.5 gives 500.0.
            TC = Math.Round(Convert.ToDouble(r.NextDouble() * 1000), 1);
        }

        /// <summary>
        /// The copy is shallow for Value. If Value holds a reference type, the copy and the source
        /// share that same object.
        /// </summary>
        public RV_SVIDData DeepCopy()
        {
            // The one-argument constructor leaves SensorID at 0, so it has to be set explicitly
            // below.
            RV_SVIDData copy = new RV_SVIDData(SVID);

            copy.Value = Value;
            copy.TC = TC;
            copy.SensorID = SensorID;

            return copy;
        }
    }

    public class SENSOR_DATA
    {
        public string SVID { get; set; }
        //MQ로 넘기기 전 생성 
        public string Value { get; set; }

        //SVID이름
        public string Name { get; set; }

        //통신됨에 대해 확양
        public bool SVID_Connection { get; set; }

        //갯수 
        public int indexSVID { get; set; }

        //몇번째 trace에 대한 정보
        public int SensorID { get; set; }

        //raw에 대해서는 I/O를 보낸다. 이것에 대해 설정
        public bool bSendIO { get; set; }

        //statusvariablerequest에 보낼 옵션과 실제 값을 가지고 있다.
        public SVIDOption setSVIDOption { get; set; }
    }

    /// <summary>
    /// 챔버에 정보가 들어가는 곳 multi 챔버일 경우 챔버별로 하나씩 만들어서 관리한다.
    /// </summary>
    public class ChamberInfo
    {
        /// <summary>
        /// 장비 번호를 가지고 있는다. 장비별로  챔버가 여러개 있을경우 장비별로 번호를 가지고 있는다.
        /// </summary>
        public string ModuleID { get; set; }
        /// <summary>
        /// 챔버아이디. 특정 modle  예로 THIN5는 P1~P8까지 있다.
        /// </summary>
        public string chamberID { get; set; }
        /// <summary>
        /// 챔버별로 sID가 1개씩 필요하다.
        /// </summary>
        public int SensorChannel { get; set; }
        /// <summary>
        /// glass에 들어왔는지 out 됬는지 알려면 상태값을 가지고 있어야함. glass_in_out_mode tag를 가진 class
        /// </summary>
        /// <remarks>glassState class를 다루고 있다.</remarks>
        public glassState glass { get; set; }
        /// <summary>
        /// ppid 번호를 각각 가지고 있다.
        /// </summary>
        public string selectPPID { get; set; }
        /// <summary>
        /// 성분석장비 전용
        /// 측정을 진행 할것인지 입력 받는 값.
        /// radio button 이 추가 되어서 측정 여부를 결정한다.
        /// </summary>
        public bool isSaveData { get; set; }
        /// <summary>
        /// 성분석장비 시간 체크 전용
        /// 챔버별로 MESR를 마지막에 받았던 시간을 가지고 있는 변수
        /// config 설정 파일에 측정시간을 변수로 가지고 있다. 
        /// 제일 짧은 시간의 측정시간보다 짧으면 TOOLIO proc를 실행하고
        /// 측정시간보다 길면 MESR2를 실행 시키는 용도
        /// </summary>
        public DateTime TrgReadTime { get; set; }
        /// <summary>
        /// connection 양방향 상태
        /// </summary>
        public bool bConnection { get; set; }
    }
}
