using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.Net.NetworkInformation;
using ValteVio.CSSMB;
using System.Drawing;
using System.Data;
using Newtonsoft.Json.Linq;



namespace ValteVio.CSSMB
{
    /// <summary>
    /// Holds the connection string, the open-state flag and the shared save lock, and groups the
    /// record structs that callers fill before saving.
    /// </summary>
    public class DBAccess
    {
        #region Variables
        /// <summary>
        /// Opened by the parent-aware constructor and again by `DBOpenCheck`; in both places its
        /// open state decides `stDataBase`.
        /// </summary>
        public MySqlConnection m_SqlDBWrite;
        /// <summary>
        /// Opened only by the parent-aware constructor; if it fails to open, `stDataBase` stays
        /// false even when the write connection opened.
        /// </summary>
        public MySqlConnection m_sqlDelete;

        /// <summary>
        /// Set by both constructors before anything that can throw, so later calls always have a
        /// connection string to build their own connections from.
        /// </summary>
        public string strMySqlConn;
        /// <summary>
        /// Set only by the constructor that takes a parent; the catch blocks and `GetDBPath` log
        /// through it, so those paths need an instance built with a non-null `SMBTOOL` parent.
        /// </summary>
        public SMBTOOL pParrent;
        /// <summary>
        /// Taken by `SaveEPDData_DB` around its inserts, so one save's info, raw and trace rows are
        /// written before another save starts.
        /// </summary>
        public object objSaveEPDDataLock = new object();

        /// <summary>
        /// Filled once at construction by `GetDBPath`; it stays empty when the database was not
        /// open at that point.
        /// </summary>
        public string strDBPath = "";

        /// <summary>
        /// Gate checked by most methods; true only after the constructor's connections opened, or
        /// after `DBOpenCheck` later reopened the write connection.
        /// </summary>
        public bool stDataBase = false;
        /// <summary>
        /// `OptimizeTable` casts these values to short, and every value fits in that range; success
        /// is 1, not 0, so callers must compare against `SYSTEM_NO_ERROR` rather than test for
        /// zero.
        /// </summary>
        public enum ERRORCODE
        {
            SYSTEM_NO_ERROR = 1,

            SYSTEM_EPD_RCPLOAD_ERROR = -1001,
            SYSTEM_EPD_HARDWARE_ERROR = -1002,
            SYSTEM_EPD_NOTLOADRCP_ERROR = -1003,
            SYSTEM_EPD_NOTLOADLOT_ERROR = -1004,
            SYSTEM_EPD_LIMIT_ERROR = -1005,
            SYSTEM_EPD_DETECT_ERROR = -1006,
            SYSTEM_EPD_RCPBODY_ERROR = -1007,
            SYSTEM_EPD_DATATIMEOUT_ERROR = -1008,
            SYSTEM_EPD_ALARMTIMEOUT_ERROR = -1009,
            SYSTEM_EPD_MSGFORMAT_ERROR = -1010,
            SYSTEM_EPD_LOADEDTIMESTAMP_ERROR = -1011,

            SYSTEM_DBOPEN_ERROR = -1201,
            SYSTEM_DBLOAD_ERROR = -1202,
            SYSTEM_DBQUERY_ERROR = -1203,

            SYSTEM_OESCONNECT_ERROR = -1301,
            SYSTEM_OESMATCH_ERROR = -1302,
            SYSTEM_OESIO_ERROR = -1303,

            SYSTEM_FILEOPEN_ERROR = -1401,
            SYSTEM_FILELOAD_ERROR = -1402,
            SYSTEM_FILESAVE_ERROR = -1403,



            TCPIP_PACKETSIZE_SMALL_ERROR = -2001,
            TCPIP_NETINFO_FORMAT_ERROR = -2002,
            TCPIP_SOCKET_ERROR = -2003

        };
        /// <summary>
        /// Run metadata handed to `SaveEPDData_DB`, which reads only some of these fields:
        /// `dtStartTime` fills both date columns, and several columns are written as empty strings
        /// instead of from `strPortID`, `strSlotID` or the recipe step fields.
        /// </summary>
        public struct EPDDataInfo
        {
            public DateTime dtStartTime;
            public DateTime dtEPDStartTime;

            public int iMiliSec;
            public string strEqipment;
            public string strEPDRecipe;
            public string strEPDStep;
            public string strEQRecipe;
            public string strEQStep;
            public string strLotID;
            public string strPortID;
            public string strSlotID;
            public string strGlassID;
            public string strOESModel;
            public int iIntTime;
            public int iInterval;
            public int DataCount;
            public EPDTimeInfo sEPDTimeInfo;
        }
        /// <summary>
        /// Of these times, only `EPDTime` reaches the database; the other time columns of the info
        /// row are saved as empty strings.
        /// </summary>
        public struct EPDTimeInfo
        {
            public string EPD_A_Time;
            public string EPD_B_Time;
            public string EPD_C_Time;
            public string EPDTime;
            public string OEStart;
            public string OEStop;
            public string TotalTime;
        }
        /// <summary>
        /// Its fields mirror the columns `SaveEPDData_DB` writes to the `EPDDataRaw` table, and its
        /// byte arrays follow the packing that method uses: 2 bytes per pixel per frame and 4 bytes
        /// per elapsed value.
        /// </summary>
        public struct EPDDataRaw
        {
            public int iId;
            public int iCount;
            public int iPixelNum;
            public byte[] btWLTable;
            public byte[] btElapsed;
            public byte[] btRawData;
        }
        /// <summary>
        /// Serialized whole by `JObject.FromObject` when saved, so its public field names, spelled
        /// as they stand, become the JSON property names; renaming a field changes the stored JSON,
        /// and rows saved earlier would no longer match it.
        /// </summary>
        public struct TimeTraceData
        {
            public List<string> keyParamID;
            public List<string> Wavelegnth;
            public double[] ElapsedTime; // 경과 시간 배열
            public TraceDataGroup Intensity;
            public TraceDataGroup Normailize;
            public TraceDataGroup Slope;
        }

        /// <summary>
        /// The lists are parallel: index i of `data`, `cursorElapsedTime`, `PlotName`, `lineColor`
        /// and `cursorText` all describe the same plot, so they must be added to and removed from
        /// together.
        /// </summary>
        public struct TraceDataGroup
        {
            public List<double[]> data;              // 각 플롯의 데이터
            public List<double> cursorElapsedTime;   // 각 플롯의 커서 경과 시간
            public List<string> PlotName;           // 각 플롯의 이름
            public List<Color> lineColor;           // 각 플롯의 색상 정보
            public List<string> cursorText;         // 각 커서의 텍스트
        }

        /// <summary>
        /// Saved into the single `epdconfig` row with id 0; the bool fields are stored as the
        /// strings "True" or "False".
        /// </summary>
        public struct EPDConfig
        {
            public string strSysName;
            public string strChamberName;
            public int iTransInterval;
            public bool bRemoteRun;
            public bool bAutoDark;
            public int iOffset;

            public bool bAutoDel;
            public int iAutoDelPeriod;
            public string strAutoDelMode;
            public int iAutoDelCap;

        };
        #endregion Variables
        #region Constructor
        /// <summary>
        /// Opens a temporary connection and runs the table statement, and sets `stDataBase` true
        /// only when both succeed. Any exception is swallowed and leaves the flag false.
        /// `pParrent`, the two connection fields and `strDBPath` stay unset, so the logging paths
        /// cannot be used with this instance.
        /// </summary>
        public DBAccess()
        {
            try
            {
                // The 2-second connection timeout makes `Open` fail quickly when the local server
                // on port 8871 is not running, instead of blocking the constructor for the default
                // timeout.
                strMySqlConn = "Server=127.0.0.1;Port=8871;Database=iOES_DB;Uid=root;Pwd=YOUR_DB_PASSWORD;Connection Timeout=2;allow user variables=true";
                MySqlConnection MySqlConn = new MySqlConnection(strMySqlConn);

                MySqlConn.Open();
                if (MySqlConn.State == ConnectionState.Open)
                {
                    string DBCreate = "CREATE TABLE IF NOT EXISTS EPDDataInfo";

                    MySqlCommand cmd = new MySqlCommand(DBCreate, MySqlConn);
                    cmd.ExecuteNonQuery();

                    stDataBase = true;
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Casts the parent outside the try, so an object that is not an `SMBTOOL` throws
        /// `InvalidCastException` to the caller. It then opens three connections in order: a
        /// temporary one for the table statement, then `m_SqlDBWrite`, then `m_sqlDelete`. The flag
        /// becomes true only if all three open, and the first failure returns or lands in the catch
        /// with the flag false.
        /// </summary>
        public DBAccess(Object getParent)
        {
            if (getParent != null)
                pParrent = (SMBTOOL)getParent;


            try
            {
                strMySqlConn = "Server=127.0.0.1;Port=8871;Database=iOES_DB;Uid=root;Pwd=YOUR_DB_PASSWORD;Connection Timeout=2;allow user variables=true";
                MySqlConnection MySqlConn = new MySqlConnection(strMySqlConn);

                MySqlConn.Open();
                if (MySqlConn.State == ConnectionState.Open)
                {
                    string DBCreate = "CREATE TABLE IF NOT EXISTS EPDDataInfo";

                    MySqlCommand cmd = new MySqlCommand(DBCreate, MySqlConn);
                    cmd.ExecuteNonQuery();
                }

                m_SqlDBWrite = new MySqlConnection(strMySqlConn);
                m_SqlDBWrite.Open();
                if (m_SqlDBWrite.State != ConnectionState.Open)
                {
                    stDataBase = false;
                    return;
                }

                {
                    m_sqlDelete = new MySqlConnection(strMySqlConn);
                    m_sqlDelete.Open();
                    if (m_sqlDelete.State != ConnectionState.Open)
                    {
                        stDataBase = false;
                        return;
                    }

                }

                stDataBase = true;

            }
            catch (System.Exception ex)
            {
                stDataBase = false;
            }
            // These two calls sit outside the try and run even after a failed open. Both return
            // early when `stDataBase` is false, and `GetDBPath` then logs through `pParrent` and
            // yields an empty path.
            getDBSize();
            strDBPath = GetDBPath();
        }
        /// <summary>
        /// Schedules automatic deletion with an interval fixed at 1 of `timeUnit`. `iMonth` is the
        /// age limit in months, and `iSizeThreshold` is compared with the database size in GB.
        /// Example: called at any hour with "DAY", the first run is at the next midnight and later
        /// runs follow every 1 DAY.
        /// </summary>
        public void SetDBAutoDel(int iMonth, int iSizeThreshold, bool timeBasedEnabled, bool sizeBasedEnabled, string timeUnit)
        {
            // 현재 날짜를 기준으로 startTime 계산 (1일 추가)
            DateTime startTime = System.DateTime.Today;
            // `Today` carries a 00:00:00 time, so adding one day gives the coming midnight rather
            // than 24 hours from now.
            startTime = startTime.AddDays(1);

            // DB 자동 삭제 이벤트 생성
            CreateEventAutoDel_DB(iMonth, iSizeThreshold, 1, startTime, timeBasedEnabled, sizeBasedEnabled, timeUnit);
        }
        #endregion Constructor

        #region Common Function

        /// <summary>
        /// Only when the flag is false does it try to reopen the write connection; `m_sqlDelete` is
        /// not reopened. When the flag is already true it returns true without checking whether any
        /// connection is still open.
        /// </summary>
        public bool DBOpenCheck()
        {
            if (stDataBase == false)
            {
                try
                {
                    m_SqlDBWrite = new MySqlConnection(strMySqlConn);
                    m_SqlDBWrite.Open();
                    if (m_SqlDBWrite.State != ConnectionState.Open)
                        stDataBase = false;
                    else
                        stDataBase = true;
                }
                catch (System.Exception ex)
                {
                    stDataBase = false;
                }
            }

            return stDataBase;
        }
        /// <summary>
        /// Packs frames and elapsed times into byte arrays before taking the lock, so the
        /// conversion work does not hold other savers up. Under the lock it inserts the info row,
        /// then the raw and trace rows with that row's id. The steps are not in one transaction.
        /// </summary>
        public void SaveEPDData_DB(EPDDataInfo stEPDInfo, List<int> lsElap, List<int[]> lsDataList, TimeTraceData TraceData, int channelID)
        {
            if (!stDataBase)
                return;

            // `count` comes from `lsElap`, so `lsDataList` needs at least that many frames with at
            // least `pixelnum` values each. Otherwise `Array.Copy` throws `ArgumentException`,
            // which happens before any try and so reaches the caller.
            int count = lsElap.Count;
            int pixelnum = MDIMainFrm.m_SpectraData[channelID].pDataProcessing.RpixelNum;
            // Each frame takes `pixelnum` × 2 bytes as 16-bit values in `BitConverter`'s machine
            // byte order. Example: 3 frames of 2048 pixels give 3 × 4096 = 12288 bytes, with frame
            // 1 starting at offset 4096.
            byte[] rawData = new byte[count * (pixelnum * 2)];
            // Four bytes per frame for each elapsed value as a 32-bit int, so 3 frames give 12
            // bytes, with frame i at offset i × 4.
            byte[] elapsedData = new byte[count * 4];
            // The next line replaces this array, so the stored wavelength blob length follows the
            // `WLTable` element count and element size, not `pixelnum`.
            byte[] wlData = new byte[pixelnum * 8];

            wlData = DeviceInit.m_CurrentData[channelID].WLTable.SelectMany(x => BitConverter.GetBytes(x)).ToArray();

            for (int i = 0; i < count; i++)
            {
                // Negative counts become positive before the ushort cast, so -5 is stored as 5.
                // Values above 65535 wrap in the default unchecked context, so 70000 becomes 4464,
                // and `Math.Abs(int.MinValue)` throws `OverflowException`.
                ushort[] data = Array.ConvertAll(lsDataList[i], x => (ushort)Math.Abs(x)); // for Negative

                // Only the first `pixelnum` × 2 bytes of each frame are copied, so extra values
                // beyond `pixelnum` are dropped.
                Array.Copy(data.SelectMany(x => BitConverter.GetBytes(x)).ToArray(), 0, rawData, i * (pixelnum * 2), pixelnum * 2);
                // The four bytes are placed in the same order `BitConverter` returns them,
                // matching the byte order used for the raw frames.
                byte[] value = BitConverter.GetBytes((int)lsElap[i]);
                elapsedData[i * 4 + 0] = value[0];
                elapsedData[i * 4 + 1] = value[1];
                elapsedData[i * 4 + 2] = value[2];
                elapsedData[i * 4 + 3] = value[3];
            }
            // Holds the lock across both the info insert and the raw and trace inserts, so two
            // saves from different threads cannot interleave.
            lock (objSaveEPDDataLock)
            {
                // Carries the info row's auto-increment id into the second block; the method
                // returns before that block if the info insert fails.
                long lastInfoId = 0;
                #region [ Save EPD Data Information ]
                try
                {
                    using (MySqlConnection conn = new MySqlConnection(strMySqlConn))
                    {
                    conn.Open();

                    if (conn.State != ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    // MySql.Data binds the `?`-prefixed parameters by name, so the order of the
                    // `AddWithValue` calls below need not match the column order in this
                    // statement.
                    string SqlSt = "insert into EPDDataInfo (date, date_EPD, dcnt, equipment, epdrecipe, epdstep, eqrecipe, eqstep, lotid, portid, slotid, glassid, oesmodel, inttime, interv, epda, epdb, epdc, oestart, oestop, epdtime, totaltime)" + " values(?d_date, ?d_date_EPD, ?d_dcnt, ?d_equipment, ?d_epdrecipe, ?d_epdstep, ?d_eqrecipe, ?d_eqstep, ?d_lotid, ?d_portid, ?d_slotid, ?d_glassid, ?d_oesmodel, ?d_inttime, ?d_interv, ?d_epda, ?d_epdb, ?d_epdc, ?d_oestart, ?d_oestop, ?d_epdtime, ?d_totaltime)";


                    MySqlCommand Cmd = new MySqlCommand(SqlSt, conn);

                    Cmd.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    Cmd.Parameters.AddWithValue("?d_date_EPD", stEPDInfo.dtStartTime);
                    Cmd.Parameters.AddWithValue("?d_dcnt", stEPDInfo.DataCount);
                    Cmd.Parameters.AddWithValue("?d_equipment", (string)stEPDInfo.strEqipment);
                    Cmd.Parameters.AddWithValue("?d_epdrecipe", (string)"");
                    Cmd.Parameters.AddWithValue("?d_epdstep", (string)"");
                    Cmd.Parameters.AddWithValue("?d_eqrecipe", (string)stEPDInfo.strEQRecipe);
                    Cmd.Parameters.AddWithValue("?d_eqstep", (string)stEPDInfo.strEQStep);
                    Cmd.Parameters.AddWithValue("?d_lotid", (string)stEPDInfo.strLotID);
                    Cmd.Parameters.AddWithValue("?d_portid", (string)"");
                    Cmd.Parameters.AddWithValue("?d_slotid", (string)"");
                    Cmd.Parameters.AddWithValue("?d_glassid", (string)stEPDInfo.strGlassID);
                    Cmd.Parameters.AddWithValue("?d_epda", (string)"");
                    Cmd.Parameters.AddWithValue("?d_epdb", (string)"");
                    Cmd.Parameters.AddWithValue("?d_epdc", (string)"");
                    Cmd.Parameters.AddWithValue("?d_oestart", (string)"");
                    Cmd.Parameters.AddWithValue("?d_oestop", (string)"");
                    Cmd.Parameters.AddWithValue("?d_epdtime", stEPDInfo.sEPDTimeInfo.EPDTime);
                    Cmd.Parameters.AddWithValue("?d_totaltime", (string)"");
                    Cmd.Parameters.AddWithValue("?d_oesmodel", stEPDInfo.strOESModel);
                    Cmd.Parameters.AddWithValue("?d_inttime", stEPDInfo.iIntTime);
                    Cmd.Parameters.AddWithValue("?d_interv", stEPDInfo.iInterval);
                    Cmd.ExecuteNonQuery();
                    // Read from the same command that did the insert, so it is the id generated
                    // for this row on this connection, not one from another writer.
                    lastInfoId = Cmd.LastInsertedId;
                    }
                }
                catch (MySqlException ex)
                {
                    // Returning here means no raw or trace row is written when the info row could
                    // not be saved.
                    pParrent.m_Sec._logform.TraceError("Save EPD Data Info. " + ex.Message);
                    return;
                }
                catch (System.Exception ex)
                {
                    pParrent.m_Sec._logform.TraceError("Save EPD Data Info. " + ex.Message);
                    return;
                }
                #endregion [ Save EPD Data Information ]

                #region [ Save EPD Data ]
                try
                {
                    using (MySqlConnection conn = new MySqlConnection(strMySqlConn))
                    {
                    conn.Open();
                    if (conn.State != ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    // A second connection runs the status query, while the raw and trace inserts
                    // go through `conn`.
                    using (MySqlConnection conn2 = new MySqlConnection(strMySqlConn))
                    {
                    conn2.Open();
                    if (conn2.State != ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    string SqlSt = "show TABLE status where name = 'EPDDataInfo'";
                    MySqlCommand Cmd = new MySqlCommand(SqlSt, conn2);
                    MySqlDataReader reader = Cmd.ExecuteReader();

                    // The status row is read and the reader closed before the inserts below.
                    bool read = reader.Read();
                    // The id of the info row inserted just above comes from that insert's own
                    // command, so the raw and trace rows share that id.
                    int infoid = (int)lastInfoId;
                    reader.Close();

                    // Both binary arrays go as blob parameters, keyed by the same id as the info
                    // row so the three tables can be joined on id.
                    SqlSt = "insert into EPDDataRaw (id, count, pixelnum, wltable, elapsed, rawdata, date)" + " values(?d_id, ?d_count, ?d_pixelnum, ?d_wltable, ?d_elapsed, ?d_rawdata, ?d_date)";
                    MySqlCommand cmd = new MySqlCommand(SqlSt, conn);
                    cmd.Parameters.AddWithValue("?d_id", infoid);
                    cmd.Parameters.AddWithValue("?d_count", count);
                    cmd.Parameters.AddWithValue("?d_pixelnum", pixelnum);
                    cmd.Parameters.AddWithValue("?d_wltable", wlData);
                    cmd.Parameters.AddWithValue("?d_elapsed", elapsedData);
                    cmd.Parameters.AddWithValue("?d_rawdata", rawData);
                    cmd.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    cmd.ExecuteNonQuery();

                    // Serializes the trace struct's public fields to JSON text, which is stored
                    // alongside the same id with an empty recipe.
                    JObject data = JObject.FromObject(TraceData);
                    SqlSt = "insert into EPDTraceData (id, tracedata, date, recipe)" + " values(?d_id, ?d_tracedata, ?d_date, ?d_recipe)";
                    MySqlCommand Cmd2 = new MySqlCommand(SqlSt, conn);
                    Cmd2.Parameters.AddWithValue("?d_id", infoid);
                    Cmd2.Parameters.AddWithValue("?d_tracedata", data.ToString());
                    Cmd2.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    Cmd2.Parameters.AddWithValue("?d_recipe", "");
                    Cmd2.ExecuteNonQuery();
                    }
                    }
                }
                catch (MySqlException ex)
                {
                    // A failure here leaves the info row from the first block in place, because
                    // the two blocks are not in one transaction.
                    pParrent.m_Sec._logform.TraceError("Save EPD Data. " + ex.Message);
                }
                catch (System.Exception ex)
                {
                    pParrent.m_Sec._logform.TraceError("Save EPD Data. " + ex.Message);
                    return;
                }
                #endregion [ Save EPD Data ]
            }

        }
        /// <summary>
        /// Updates the config row with id 0 when it exists, and otherwise inserts it. The
        /// connection is opened outside the try, so a connection failure throws to the caller
        /// instead of being logged.
        /// </summary>
        public void SaveEPDConfig_DB(EPDConfig stEPDConfig)
        {
            MySqlConnection conn = new MySqlConnection(strMySqlConn);
            conn.Open();
            if (conn.State != ConnectionState.Open)
            {
                throw new Exception("DB Open.");
            }

            try
            {
                string strSqlSt = "SELECT * FROM epdconfig WHERE id='0';";
                MySqlCommand cmd = new MySqlCommand(strSqlSt, conn);
                MySqlDataReader reader = cmd.ExecuteReader();

                if (reader.Read())
                {
                    // The unboxing needs the first column to come back as Int32. Any other type
                    // throws `InvalidCastException`, which the general catch logs, and the update
                    // is skipped.
                    int id = (int)reader[0];
                    // MySql.Data allows only one open reader per connection, so the reader must be
                    // closed before the update runs on `conn`.
                    reader.Close();

                    strSqlSt = "UPDATE epdconfig SET systemname=?d_systemname" +
                              ", chambername=?d_chambername" +
                              ", transinterval=?d_transinterval" +
                              ", remoterun=?d_remoterun" +
                              ", autodark=?d_autodark" +
                              ", ioffset=?d_offset" +
                              ", autodelete=?d_autodelete" +
                              ", autodel_period=?d_autodel_period" +
                              ", autodelmode=?d_autodelmode" + // Save iAutoDelMode as string
                              ", autodel_capacity=?d_autodel_capacity" +
                              " WHERE id=0;";
                    MySqlCommand cmd2 = new MySqlCommand(strSqlSt, conn);
                    cmd2.Parameters.AddWithValue("?d_systemname", stEPDConfig.strSysName);
                    cmd2.Parameters.AddWithValue("?d_chambername", stEPDConfig.strChamberName);
                    // The update path sends the numbers as strings, while the insert path below
                    // sends them as ints; in both paths the bools go as "True" or "False".
                    cmd2.Parameters.AddWithValue("?d_transinterval", stEPDConfig.iTransInterval.ToString());
                    cmd2.Parameters.AddWithValue("?d_remoterun", stEPDConfig.bRemoteRun.ToString());
                    cmd2.Parameters.AddWithValue("?d_autodark", stEPDConfig.bAutoDark.ToString());
                    cmd2.Parameters.AddWithValue("?d_offset", stEPDConfig.iOffset.ToString());
                    cmd2.Parameters.AddWithValue("?d_autodelete", stEPDConfig.bAutoDel.ToString());
                    cmd2.Parameters.AddWithValue("?d_autodel_period", stEPDConfig.iAutoDelPeriod.ToString());
                    cmd2.Parameters.AddWithValue("?d_autodelmode", stEPDConfig.strAutoDelMode);
                    cmd2.Parameters.AddWithValue("?d_autodel_capacity", stEPDConfig.iAutoDelCap.ToString());
                    cmd2.ExecuteNonQuery();
                }
                else
                {
                    reader.Close();

                    strSqlSt = "insert into epdconfig (id, systemname, chambername, transinterval, remoterun, autodark, ioffset, autodelete, autodel_period, autodelmode, autodel_capacity)" + " values(?d_id, ?d_systemname, ?d_chambername, ?d_transinterval, ?d_remoterun, ?d_autodark, ?d_offset, ?d_autodelete, ?d_autodel_period, ?d_autodelmode, ?d_autodel_capacity)";
                    MySqlCommand cmd3 = new MySqlCommand(strSqlSt, conn);

                    // Fixing the id at 0 lets the next call find this row with its `WHERE id='0'`
                    // lookup and update it instead of inserting again.
                    cmd3.Parameters.AddWithValue("?d_id", 0);
                    cmd3.Parameters.AddWithValue("?d_systemname", stEPDConfig.strSysName);
                    cmd3.Parameters.AddWithValue("?d_chambername", stEPDConfig.strChamberName);
                    cmd3.Parameters.AddWithValue("?d_transinterval", stEPDConfig.iTransInterval);
                    cmd3.Parameters.AddWithValue("?d_remoterun", stEPDConfig.bRemoteRun.ToString());
                    cmd3.Parameters.AddWithValue("?d_autodark", stEPDConfig.bAutoDark.ToString());
                    cmd3.Parameters.AddWithValue("?d_offset", stEPDConfig.iOffset);
                    cmd3.Parameters.AddWithValue("?d_autodelete", stEPDConfig.bAutoDel.ToString());
                    cmd3.Parameters.AddWithValue("?d_autodel_period", stEPDConfig.iAutoDelPeriod);
                    cmd3.Parameters.AddWithValue("?d_autodelmode", stEPDConfig.strAutoDelMode);
                    cmd3.Parameters.AddWithValue("?d_autodel_capacity", stEPDConfig.iAutoDelCap);
                    cmd3.ExecuteNonQuery();
                }

            }
            catch (MySqlException ex)
            {
                pParrent.m_Sec._logform.TraceError("Save OES Config. " + ex.Message);
            }
            catch (System.Exception ex)
            {
                pParrent.m_Sec._logform.TraceError("Save OES Config " + ex.Message);
                return;
            }
        }
        /// <summary>
        /// Rebuilds the three data tables with `ALTER TABLE … ENGINE=InnoDB`, which reclaims free
        /// space. Any non-zero count from `ExecuteNonQuery` counts as failure and stops before the
        /// remaining tables. Every failure returns `SYSTEM_DBOPEN_ERROR`, and full success returns
        /// 1.
        /// </summary>
        public short OptimizeTable(string strTable)
        {
            if (!stDataBase)
                return ((short)ERRORCODE.SYSTEM_DBOPEN_ERROR);

            MySqlConnection conn = new MySqlConnection(strMySqlConn);
            conn.Open();
            if (conn.State != ConnectionState.Open)
                return ((short)ERRORCODE.SYSTEM_DBOPEN_ERROR);

            try
            {
                MySqlCommand cmd = new MySqlCommand("ALTER TABLE EPDDataInfo ENGINE=InnoDB;", conn);
                if (cmd.ExecuteNonQuery() != 0)
                {
                    return ((short)ERRORCODE.SYSTEM_DBOPEN_ERROR);
                }

                cmd = new MySqlCommand("ALTER TABLE EPDDataRaw ENGINE=InnoDB;", conn);
                if (cmd.ExecuteNonQuery() != 0)
                {
                    return ((short)ERRORCODE.SYSTEM_DBOPEN_ERROR);
                }
                cmd = new MySqlCommand("ALTER TABLE EPDTraceData ENGINE=InnoDB;", conn);
                if (cmd.ExecuteNonQuery() != 0)
                {
                    return ((short)ERRORCODE.SYSTEM_DBOPEN_ERROR);
                }
            }
            catch (MySqlException ex)
            {
                return ((short)ERRORCODE.SYSTEM_DBOPEN_ERROR);
            }
            catch (System.Exception ex)
            {
                return ((short)ERRORCODE.SYSTEM_DBOPEN_ERROR);
            }
            return ((short)ERRORCODE.SYSTEM_NO_ERROR);
        }


        /// <summary>
        /// Sums data and index bytes per schema and divides by 1024 twice, giving MiB; for example,
        /// 5,242,880 bytes becomes 5. It returns early when the database is not open.
        /// </summary>
        public void getDBSize()
        {
            if (!stDataBase)
                return;

            MySqlConnection conn = new MySqlConnection(strMySqlConn);
            conn.Open();
            if (conn.State != ConnectionState.Open)
                return;

            try
            {
                string strSqlSt = "SELECT table_schema “ioes_db”, SUM(data_length + index_length) / 1024 / 1024 FROM information_schema.TABLES GROUP BY table_schema;";
                MySqlCommand cmd = new MySqlCommand(strSqlSt, conn);
                MySqlDataReader reader = cmd.ExecuteReader();

                if (reader.Read())
                {
                }
                else
                {
                }
                reader.Close();
            }
            catch (MySqlException ex)
            {
                pParrent.m_Sec._logform.TraceError("Load DB Size. " + ex.Message);
            }
            catch (System.Exception ex)
            {
                pParrent.m_Sec._logform.TraceError("Load DB Size. " + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Turns the server-wide event scheduler on or off, which needs global privileges.
        /// `AutoDeleteEvent` only fires while the scheduler is ON, so automatic deletion depends on
        /// this being enabled.
        /// </summary>
        public void EventEnable(bool bEnable)
        {
            if (!stDataBase)
            {
                pParrent.m_Sec._logform.TraceError("Database Open  Error. ");
                return;
            }

            MySqlConnection conn = new MySqlConnection(strMySqlConn);
            conn.Open();
            if (conn.State != ConnectionState.Open)
                return;

            try
            {
                string strSqlSt = "";
                if (bEnable)
                    strSqlSt = "SET GLOBAL event_scheduler=ON;";
                else
                    strSqlSt = "SET GLOBAL event_scheduler=OFF;";

                MySqlCommand cmd = new MySqlCommand(strSqlSt, conn);
                cmd.ExecuteNonQuery();
            }
            catch (MySqlException ex)
            {
                pParrent.m_Sec._logform.TraceError("Event Enable. " + ex.Message);
            }
            catch (System.Exception ex)
            {
                pParrent.m_Sec._logform.TraceError("Event Enable. " + ex.Message);
                return;
            }
        }
        /// <summary>
        /// The procedure is created before the event because the event calls it. Only
        /// `MySqlException` is caught and logged, and other exceptions reach the caller; the
        /// `using` closes the connection either way.
        /// </summary>
        public void CreateEventAutoDel_DB(int iMonth, int iSizeThreshold, int intervalDays, DateTime startTime, bool timeBasedEnabled, bool sizeBasedEnabled, string timeUnit)
        {
            if (!DBOpenCheck()) return;

            using (MySqlConnection conn = new MySqlConnection(strMySqlConn))
            {
                try
                {
                    conn.Open();

                    // 1. 기존 프로시저 삭제 후 재생성
                    CreateStoredProcedure(conn, iMonth, iSizeThreshold, timeBasedEnabled, sizeBasedEnabled);

                    // 2. 이벤트 생성 또는 수정
                    CreateOrUpdateEvent(conn, intervalDays, startTime, timeUnit);
                }
                catch (MySqlException ex)
                {
                    pParrent.m_Sec._logform.TraceError("Database error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// `CREATE PROCEDURE` fails if the name already exists, so it is dropped first, letting
        /// each call replace the previous rules. The whole body is sent as one command, so no
        /// DELIMITER statement is needed.
        /// </summary>
        private void CreateStoredProcedure(MySqlConnection conn, int iMonth, int iSizeThreshold, bool timeEnabled, bool sizeEnabled)
        {
            string procedureSql = BuildProcedureSql(iMonth, iSizeThreshold, timeEnabled, sizeEnabled);

            // 기존 프로시저 삭제
            using (MySqlCommand cmd = new MySqlCommand("DROP PROCEDURE IF EXISTS AutoDeleteProc", conn))
            {
                cmd.ExecuteNonQuery();
            }

            // 새 프로시저 생성
            using (MySqlCommand cmd = new MySqlCommand(procedureSql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds the procedure text with the two ints written in as literals. Example: 6 and 50
        /// with both flags on deletes rows older than 6 months, optimizes, then removes the oldest
        /// 100 info rows per pass with their raw and trace rows until the size is at most 50 GB or
        /// no info rows remain.
        /// </summary>
        private string BuildProcedureSql(int iMonth, int iSizeThreshold, bool timeEnabled, bool sizeEnabled)
        {
            var sb = new StringBuilder();

            sb.AppendLine("CREATE PROCEDURE AutoDeleteProc()");
            sb.AppendLine("BEGIN");
            // `threshold` is an INT compared with the FLOAT `size_gb`, so a threshold of 50 lets
            // the loop stop at 50.0 GB or below.
            sb.AppendLine($@"DECLARE threshold INT DEFAULT {iSizeThreshold}; DECLARE size_gb FLOAT; ");

            if (timeEnabled)
            {
                // Each table is trimmed by its own `date` column; `SaveEPDData_DB` writes the same
                // start time to all three, so the tables are trimmed together.
                sb.AppendLine($"DELETE FROM EPDDATAINFO WHERE date < DATE_SUB(NOW(), INTERVAL {iMonth} MONTH);");
                sb.AppendLine($"DELETE FROM EPDDATARAW WHERE date < DATE_SUB(NOW(), INTERVAL {iMonth} MONTH);");
                sb.AppendLine($"DELETE FROM EPDTRACEDATA WHERE date < DATE_SUB(NOW(), INTERVAL {iMonth} MONTH);");
            }

            // Runs on every call of the procedure, whichever deletion modes are enabled.
            sb.AppendLine("OPTIMIZE TABLE EPDDATAINFO, EPDDATARAW, EPDTRACEDATA;");

            if (sizeEnabled)
            {
                // Each pass collects the oldest info ids in a temp table, deletes the matching raw
                // and trace rows, then the info rows themselves. An empty batch leaves the loop,
                // so it cannot spin once the info table is empty. `sql_log_bin` = 0 keeps the
                // table rebuilds out of the binary log. The size is measured again after the
                // rebuild, so each pass sees the space that rebuild freed.
                sb.AppendLine(@"SELECT SUM(data_length + index_length) / 1024 / 1024 / 1024
    INTO size_gb
    FROM information_schema.TABLES
    WHERE table_schema = DATABASE();

    del_loop: WHILE size_gb > threshold DO
        -- 1. EPDDATAINFO에서 가장 오래된 데이터 삭제 (50000개씩)
       CREATE TEMPORARY TABLE tmp_EPDDATAINFO AS
        SELECT id FROM EPDDATAINFO ORDER BY date ASC LIMIT 100;

        IF (SELECT COUNT(*) FROM tmp_EPDDATAINFO) = 0 THEN
            DROP TEMPORARY TABLE tmp_EPDDATAINFO;
            LEAVE del_loop;
        END IF;

        -- 2. EPDDATARAW에서 관련 데이터 먼저 삭제
        DELETE FROM EPDDATARAW 
        WHERE id IN (SELECT id FROM tmp_EPDDATAINFO);
        
        -- 3. EPDTRACEDATA에서 관련 데이터 먼저 삭제
        DELETE FROM EPDTRACEDATA
        WHERE id IN (SELECT id FROM tmp_EPDDATAINFO);

        -- 4. OESDATAINFO에서 데이터 삭제
        DELETE FROM EPDDATAINFO 
        WHERE id IN (SELECT id FROM tmp_EPDDATAINFO);

        -- 5. 임시 테이블 삭제
        DROP TEMPORARY TABLE tmp_EPDDATAINFO;


        -- 7. InnoDB 테이블 최적화 (디스크 공간 회수)
        SET SESSION sql_log_bin = 0;
        ALTER TABLE EPDDATAINFO ENGINE=InnoDB;
        ALTER TABLE EPDDATARAW ENGINE=InnoDB;
        ALTER TABLE EPDTRACEDATA ENGINE=InnoDB;
        SET SESSION sql_log_bin = 1;

        -- 데이터베이스 크기 다시 확인
        SELECT SUM(data_length + index_length) / 1024 / 1024 / 1024
        INTO size_gb
        FROM information_schema.TABLES
        WHERE table_schema = DATABASE();
    END WHILE;");
            }

            sb.AppendLine("END");

            return sb.ToString();
        }

        /// <summary>
        /// `timeUnit` is checked against a fixed list before it is written into the SQL; for
        /// example, " day " passes as "DAY", and anything else returns silently after the procedure
        /// has already been replaced. The count goes in as an int literal, and the start time is
        /// written with a 24-hour format, so midnight renders as 00:00:00.
        /// </summary>
        private void CreateOrUpdateEvent(MySqlConnection conn, int intervalDays, DateTime startTime, string timeUnit)
        {
            string[] allowedUnits = { "SECOND", "MINUTE", "HOUR", "DAY", "WEEK", "MONTH", "QUARTER", "YEAR" };
            if (timeUnit == null || !allowedUnits.Contains(timeUnit.Trim().ToUpperInvariant()))
                return;
            timeUnit = timeUnit.Trim().ToUpperInvariant();

            string eventSql = $@"
                    CREATE EVENT AutoDeleteEvent
                    ON SCHEDULE EVERY {intervalDays} {timeUnit}
                    STARTS '{startTime:yyyy-MM-dd HH:mm:ss}'
                    ON COMPLETION PRESERVE
                    ENABLE
                    DO CALL AutoDeleteProc();";

            // 이벤트 생성 시도, 실패 시 수정
            try
            {
                // Any failure of `CREATE`, not only an existing event, falls through to the
                // `ALTER` attempt.
                new MySqlCommand(eventSql, conn).ExecuteNonQuery();
            }
            catch
            {
                // 이벤트가 이미 존재하면 수정
                eventSql = eventSql.Replace("CREATE", "ALTER");
                // The template contains "CREATE" once, so the replacement turns only the statement
                // keyword into `ALTER`. If `ALTER` also fails, its `MySqlException` propagates to
                // `CreateEventAutoDel_DB`'s catch.
                new MySqlCommand(eventSql, conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Asks the server for its data directory. It returns an empty string when the database is
        /// not open or when the query or cast fails, and null when the query returns no row.
        /// </summary>
        public string GetDBPath()
        {
            if (!stDataBase)
            {
                pParrent.m_Sec._logform.TraceError("Database Open  Error. ");
                return "";
            }

            MySqlConnection MySqlConn;
            string strFilePath = "";
            MySqlConn = new MySqlConnection(strMySqlConn);

            MySqlConn.Open();
            if (MySqlConn.State != ConnectionState.Open)
                return "";

            try
            {
                string strSqlSt = "SELECT @@datadir;";
                MySqlCommand cmd = new MySqlCommand(strSqlSt, MySqlConn);
                MySqlDataReader reader = cmd.ExecuteReader();

                if (reader.Read())
                {
                    // The cast needs the value to arrive as a string; any other type throws
                    // `InvalidCastException`, which is logged, and the method returns the empty
                    // string it started with.
                    strFilePath = (string)(reader.GetValue(0));
                }
                else
                {
                    strFilePath = null;
                }
                reader.Close();
            }
            catch (MySqlException ex)
            {
                pParrent.m_Sec._logform.TraceError("Load DB Size. " + ex.Message);
            }
            catch (System.Exception ex)
            {
                pParrent.m_Sec._logform.TraceError("Load DB Size. " + ex.Message);
            }

            return strFilePath;
        }
        #endregion Common Function
    }
}
