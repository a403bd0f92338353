using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MySql.Data.MySqlClient;
using System.Data;
using System.Drawing;

namespace ValteVio.ZENMEZO
{
    /// <summary>
    /// Instances share state only through public fields: strMySqlConn for every connection they
    /// open, stDataBase as the reachability flag most methods test first, and pParrent as the error
    /// sink.
    /// </summary>
    public class DBAccess
    {
        /// <summary>
        /// Opened by the DBAccess(object) constructor; DBOpenCheck replaces m_SqlDBWrite with a
        /// fresh connection when stDataBase is false. The save, config, optimize and event methods
        /// open separate connections instead of using these two.
        /// </summary>
        public MySqlConnection m_SqlDBWrite, m_sqlDelete = null;
        /// <summary>
        /// Set in both constructors before anything else, so every later method builds its
        /// connections from the same server, schema and credentials.
        /// </summary>
        public string strMySqlConn;
        /// <summary>
        /// Receives errors through its _tracer.TraceError; the object constructor sets it, and the
        /// parameterless one leaves it null.
        /// </summary>
        public HSMSTOOL pParrent = null;


        /// <summary>
        /// Filled once by the object constructor from GetDBPath. It holds the server's data
        /// directory, "" when the database was unreachable, or null when the query returned no row.
        /// </summary>
        public string strDBPath = "";
        /// <summary>
        /// True only after a connection opened successfully. SaveEPDData_DB, OptimizeTable,
        /// getDBSize, EventEnable and GetDBPath return early while it is false. DBOpenCheck is the
        /// only method that can set it again after construction.
        /// </summary>
        public bool stDataBase = false;

        #region Definition

        // EPD 설비 데이터
        public struct EPDDataInfo
        {
            /// <summary>
            /// Written to the date column of EPDDataInfo, EPDDataRaw and EPDTraceData alike, so the
            /// time-based clean-up removes a run's three rows at the same cut-off.
            /// </summary>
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
            /// <summary>
            /// Stored as dcnt exactly as given. SaveEPDData_DB separately writes the spectrum count
            /// it actually packs (lsElap.Count) into EPDDataRaw.count, so the two columns can
            /// differ.
            /// </summary>
            public int DataCount;

            public EPDTimeInfo sEPDTimeInfo;
        }

        // EPD 
        public struct EPDDataRaw
        {
            /// <summary>
            /// Mirrors an EPDDataRaw row as SaveEPDData_DB writes it. iId is the EPDDataInfo id and
            /// iCount the spectrum count; the arrays hold the wavelength table, four bytes per
            /// elapsed time, and two bytes per pixel per spectrum.
            /// </summary>
            public int iId;
            public int iCount;
            public int iPixelNum;
            public byte[] btWLTable;
            public byte[] btElapsed;
            public byte[] btRawData;
        }

        // OES Trace EPD Data
        public struct TimeTraceData
        {
            /// <summary>
            /// SaveEPDData_DB serializes the whole struct with JObject.FromObject, so these public
            /// field names become the JSON keys stored in EPDTraceData; renaming a field changes
            /// the stored format.
            /// </summary>
            public List<string> keyParamID;
            public List<string> Wavelegnth;
            public double[] ElapsedTime;
            public TraceDataGroup Intensity;
            public TraceDataGroup Normailize;
            public TraceDataGroup Slope;
        }

        // OES Trace EPD Data
        public struct TraceDataGroup
        {
            /// <summary>
            /// Serialized as a nested JSON object under each of the Intensity, Normailize and Slope
            /// keys of TimeTraceData.
            /// </summary>
            public List<double[]> data;
            public List<double> cursorElapsedTime;
            public List<string> PlotName;
            public List<Color> lineColor;
            public List<string> cursorText;
        }

        /// <summary>
        /// Step and phase times are held as text.
        /// </summary>
        public struct EPDTimeInfo
        {
            // Step Time
            public string EPD_A_Time;
            public string EPD_B_Time;
            public string EPD_C_Time;

            public string EPDTime;
            public string OEStart;
            public string OEStop;
            public string TotalTime;
        }

        /// <summary>
        /// Mirrors the single epdconfig row (id 0). iAutoDelCap and iAutoDelPeriod feed the
        /// clean-up settings.
        /// </summary>
        public struct EPDConfig
        {
            /// <summary>
            /// SaveEPDConfig_DB writes these fields to epdconfig. The three bool fields are sent as
            /// "True" or "False" text on both the insert and the update path.
            /// </summary>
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
        }

        /// <summary>
        /// Success is 1 and failures are negative. All values fit in short, which OptimizeTable
        /// returns.
        /// </summary>
        public enum ERRORCODE : int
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

            /// <summary>
            /// OptimizeTable returns this code for every failure, including failed ALTER
            /// statements.
            /// </summary>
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


        }

        #endregion

        /// <summary>
        /// Taken only by SaveEPDData_DB in this class. It covers that method's database work but
        /// not the byte packing that runs before it.
        /// </summary>
        public object objSaveEPDDataLock = new Object();

        /// <summary>
        /// Leaves pParrent null, so any method that logs an error through pParrent throws
        /// NullReferenceException on this instance. Does not open m_SqlDBWrite or m_sqlDelete.
        /// </summary>
        public DBAccess()
        {
            // Any failure, including a server that does not answer within the two-second connect
            // timeout, is swallowed by the empty catch and leaves stDataBase false.
            try
            {
                // EPD DB의 경우 OES DB에 함께 스키마를 구성한다.
                strMySqlConn = "Server=127.0.0.1;Port=8871;Database=iOES_DB;Uid=root;Pwd=<password>;Connection Timeout=2;allow user variables=true";

                // A separate connection used only to run the schema statement; m_SqlDBWrite and
                // m_sqlDelete are not assigned on this path.
                MySqlConnection sqlConn = new MySqlConnection(strMySqlConn);
                sqlConn.Open();
                if (sqlConn.State == ConnectionState.Open)
                {
                    // EPD Data Info Table
                    string strSql = "CREATE TABLE IF NOT EXISTS EPDDataInfo";
                    MySqlCommand Writecommand = new MySqlCommand(strSql, sqlConn);
                    Writecommand.ExecuteNonQuery();

                    stDataBase = true;
                }
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// Unlike the parameterless constructor, keeps two long-lived connections and afterwards
        /// queries the server for its size and data directory.
        /// </summary>
        public DBAccess(object getParent)
        {
            // Any non-null argument that is not HSMSTOOL throws InvalidCastException here, outside
            // the try.
            if (getParent != null) pParrent = (HSMSTOOL)getParent;

            try
            {
                // EPD DB의 경우 OES DB에 함께 스키마를 구성한다.
                strMySqlConn = "Server=127.0.0.1;Port=8871;Database=iOES_DB;Uid=root;Pwd=<password>;Connection Timeout=2;allow user variables=true";

                // The schema statement runs on its own connection before the two long-lived ones.
                // If it throws, neither of those is opened and the catch sets stDataBase false.
                MySqlConnection sqlConn = new MySqlConnection(strMySqlConn);
                sqlConn.Open();
                if (sqlConn.State == ConnectionState.Open)
                {
                    // EPD Data Info Table
                    string strSql = "CREATE TABLE IF NOT EXISTS EPDDataInfo";
                    MySqlCommand Writecommand = new MySqlCommand(strSql, sqlConn);
                    Writecommand.ExecuteNonQuery();
                }

                // Database Connection
                m_SqlDBWrite = new MySqlConnection(strMySqlConn);
                // Open throws on failure, which jumps to the catch and leaves m_SqlDBWrite
                // assigned but not open; the State check below covers a non-throwing result.
                m_SqlDBWrite.Open();
                if (m_SqlDBWrite.State != ConnectionState.Open)
                {
                    // Returning here exits the constructor before getDBSize and GetDBPath, so
                    // strDBPath keeps its initial "".
                    stDataBase = false;
                    return;
                }

                // Database Connection
                m_sqlDelete = new MySqlConnection(strMySqlConn);
                m_sqlDelete.Open();
                if (m_sqlDelete.State != ConnectionState.Open)
                {
                    stDataBase = false;
                    return;
                }

                // Set only after both long-lived connections report Open.
                stDataBase = true;
            }
            catch (System.Exception ex)
            {
                // Unlike the early returns above, an exception falls through to the two calls
                // below.
                stDataBase = false;
            }

            // Both calls return early when the database is down. GetDBPath then logs through
            // pParrent, so getParent must not be null in that case.
            getDBSize();
            strDBPath = GetDBPath();
        }

        /// <summary>
        /// iMonth is the age limit in months and iSizeThreshold the schema size limit in whole GiB;
        /// both are written into the procedure body as literals.
        /// </summary>
        public void SetDBAutoDel(int iMonth, int iSizeThreshold, bool timeBasedEnabled, bool sizeBasedEnabled, string timeUnit)
        {
            DateTime dtTime = DateTime.Today;
            // The first run is the next local midnight, e.g. a call at 15:30 starts the event at
            // 00:00 the following day. It then repeats every 1 timeUnit.
            dtTime = dtTime.AddDays(1);
            CreateEventAutoDel_DB(iMonth, iSizeThreshold, 1, dtTime, timeBasedEnabled, sizeBasedEnabled, timeUnit); // 1일
        }

        /// <summary>
        /// Reopens only m_SqlDBWrite; m_sqlDelete is not touched.
        /// </summary>
        public bool DBOpenCheck()
        {
            // An existing connection is not rechecked: once stDataBase is true this returns true
            // without touching the server.
            if (!stDataBase)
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
        /// lsElap and lsDataList run parallel, one entry per spectrum, and channelID indexes both
        /// MDIMainFrm.m_SpectraData and DeviceInit.m_CurrentData. Packing runs before any try, so a
        /// bad index or a short list throws to the caller rather than being logged.
        /// </summary>
        public void SaveEPDData_DB(EPDDataInfo stEPDInfo, List<int> lsElap, List<int[]> lsDataList, TimeTraceData TraceData, int channelID)
        {

            if(!stDataBase)
            {
                return;
            }

            // Every size below derives from lsElap, so lsDataList entries past this count are
            // ignored.
            int iDataCount = lsElap.Count;
            int iPixelNum = MDIMainFrm.m_SpectraData[channelID].pDataProcessing.RpixelNum;
            // One UInt16 per pixel per spectrum, e.g. 100 spectra x 2048 pixels x 2 = 409,600
            // bytes. lsDataList must hold at least lsElap.Count arrays.
            byte[] btRawData = new byte[iDataCount * iPixelNum * sizeof(UInt16)];
            // One Int32 per spectrum, e.g. 100 spectra = 400 bytes, written in the machine byte
            // order from BitConverter.
            byte[] btElapsedData = new byte[iDataCount * sizeof(Int32)];
            byte[] btWLTable = new byte[iPixelNum * sizeof(double)];

            // WLTable To Byte[]
            btWLTable = DeviceInit.m_CurrentData[channelID].WLTable.SelectMany(BitConverter.GetBytes).ToArray();

            for (int i=0;i<iDataCount;i++)
            {
                // Negative counts are stored as their magnitude, and the unchecked cast keeps only
                // the low 16 bits, e.g. 70000 becomes 4464. Math.Abs throws OverflowException on
                // int.MinValue.
                UInt16[] ui16temp = Array.ConvertAll(lsDataList[i], x => (UInt16)Math.Abs(x));
                // Copies exactly iPixelNum values per spectrum, so each lsDataList entry needs at
                // least iPixelNum items (fewer throws, extra ones are dropped). Spectrum i starts
                // at byte i * iPixelNum * 2.
                Array.Copy(ui16temp.SelectMany(BitConverter.GetBytes).ToArray(), 0, btRawData, i*(iPixelNum * sizeof(UInt16)), iPixelNum * sizeof(UInt16));

                byte[] btBuffer = BitConverter.GetBytes((int)lsElap[i]);

                // Spectrum i's elapsed value fills bytes i*4 to i*4+3, e.g. i = 2 writes bytes 8
                // to 11.
                btElapsedData[(i*sizeof(Int32))] = btBuffer[0];
                btElapsedData[(i * sizeof(Int32))+1] = btBuffer[1];
                btElapsedData[(i * sizeof(Int32))+2] = btBuffer[2];
                btElapsedData[(i * sizeof(Int32))+3] = btBuffer[3];
            }

            // Serializes the whole save so this call's info, raw and trace inserts do not
            // interleave with another thread's.
            lock (objSaveEPDDataLock)
            {
                MySqlConnection sqlConnEPDInfo = null;
                // Stays 0 unless the info insert completes, which the check after the finally
                // relies on.
                long lInfoID = 0;
                try
                {
                    // Each phase opens its own connection from strMySqlConn rather than using
                    // m_SqlDBWrite, and closes it in its finally.
                    sqlConnEPDInfo = new MySqlConnection(strMySqlConn);
                    sqlConnEPDInfo.Open();
                    if (sqlConnEPDInfo.State != ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    // EPD Info Table 저장.
                    string strSql = "insert into EPDDataInfo (date, date_EPD, dcnt, equipment, epdrecipe, epdstep, eqrecipe, eqstep, lotid, portid, slotid, glassid, oesmodel, inttime, interv, epda, epdb, epdc, oestart, oestop, epdtime, totaltime)" +
                                " values(?d_date, ?d_date_EPD, ?d_dcnt, ?d_equipment, ?d_epdrecipe, ?d_epdstep, ?d_eqrecipe, ?d_eqstep, ?d_lotid, ?d_portid, ?d_slotid, ?d_glassid, ?d_oesmodel, ?d_inttime, ?d_interv, ?d_epda, ?d_epdb, ?d_epdc, ?d_oestart, ?d_oestop, ?d_epdtime, ?d_totaltime)";
                    MySqlCommand sqlCmdWriteEPDInfo = new MySqlCommand(strSql, sqlConnEPDInfo);

                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    // Both date columns take dtStartTime, and the fields set to "" below are
                    // always stored empty by this method.
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_date_EPD", stEPDInfo.dtStartTime);
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_dcnt", stEPDInfo.DataCount);
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_equipment", stEPDInfo.strEqipment);
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_epdrecipe", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_epdstep", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_eqrecipe", stEPDInfo.strEQRecipe);
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_eqstep", stEPDInfo.strEQStep);
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_lotid", stEPDInfo.strLotID);
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_portid", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_slotid", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_glassid", stEPDInfo.strGlassID);
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_epda", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_epdb", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_epdc", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_oestart", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_oestop", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_epdtime", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_totaltime", "");
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_oesmodel", stEPDInfo.strOESModel);
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_inttime", stEPDInfo.iIntTime);
                    sqlCmdWriteEPDInfo.Parameters.AddWithValue("?d_interv", stEPDInfo.iInterval);

                    sqlCmdWriteEPDInfo.ExecuteNonQuery();
                    // The auto-increment id of the new EPDDataInfo row. It becomes the id of the
                    // EPDDataRaw and EPDTraceData rows, which is how the size-based clean-up finds
                    // a run's related rows.
                    lInfoID = sqlCmdWriteEPDInfo.LastInsertedId;

                }
                catch (MySqlException e)
                {
                    pParrent._tracer.TraceError("Save EPD Data Info. " + e.Message);
                }
                catch (System.Exception ex)
                {
                    pParrent._tracer.TraceError("Save EPD Data Info. " + ex.Message);
                }
                finally
                {
                    sqlConnEPDInfo?.Close();
                }

                // Any failure of the info insert is logged and leaves lInfoID at 0, so no raw or
                // trace row is written for this run.
                if (lInfoID <= 0)
                {
                    return;
                }

                // Runs only when the info insert above succeeded; both blocks log errors through
                // pParrent and never rethrow, so pParrent must be set.
                MySqlConnection sqlConnEPDData = null;
                MySqlConnection sqlConnChkEPDInfo = null;
                try
                {
                    sqlConnEPDData = new MySqlConnection(strMySqlConn);
                    sqlConnEPDData.Open();
                    if (sqlConnEPDData.State != ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    sqlConnChkEPDInfo = new MySqlConnection(strMySqlConn);
                    sqlConnChkEPDInfo.Open();
                    if (sqlConnChkEPDInfo.State != ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    string strTable;

                    // EPD Info Table 행수 체크 하여 EPD Data Table에 인덱스로 저장.
                    strTable = "show TABLE status where name = 'EPDDataInfo'";
                    MySqlCommand mcmdTable = new MySqlCommand(strTable, sqlConnChkEPDInfo);
                    MySqlDataReader readerEPDInfo = mcmdTable.ExecuteReader();
                    readerEPDInfo.Read();

                    // Last Insert Row Count .
                    int lastID = (int)lInfoID;
                    readerEPDInfo.Close();

                    // count is the number of spectra packed and pixelnum the width of each, so a
                    // reader can split rawdata into count blocks of pixelnum UInt16 values.
                    strTable = "insert into EPDDataRaw (id, count, pixelnum, wltable, elapsed, rawdata, date) values(?d_id, ?d_count, ?d_pixelnum, ?d_wltable, ?d_elapsed, ?d_rawdata, ?d_date)";
                    MySqlCommand sqlCmdEPDData = new MySqlCommand(strTable, sqlConnEPDData);

                    sqlCmdEPDData.Parameters.AddWithValue("?d_id", lastID);
                    sqlCmdEPDData.Parameters.AddWithValue("?d_count", iDataCount);
                    sqlCmdEPDData.Parameters.AddWithValue("?d_pixelnum", iPixelNum);
                    sqlCmdEPDData.Parameters.AddWithValue("?d_wltable", btWLTable);
                    sqlCmdEPDData.Parameters.AddWithValue("?d_elapsed", btElapsedData);
                    sqlCmdEPDData.Parameters.AddWithValue("?d_rawdata", btRawData);
                    sqlCmdEPDData.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);

                    // If this insert throws, the catch below runs and the trace insert is skipped,
                    // so an EPDDataInfo row can exist without one or both child rows.
                    sqlCmdEPDData.ExecuteNonQuery();

                    // EPD Trace Data Json Format
                    JObject jsonTraceData = JObject.FromObject(TraceData);


                    strTable = "insert into EPDTraceData (id, tracedata, date, recipe) values(?d_id, ?d_tracedata, ?d_date, ?d_recipe)";
                    // Reuses sqlConnEPDData, which is free because the raw insert has already
                    // finished.
                    MySqlCommand sqlCmdTrace = new MySqlCommand(strTable, sqlConnEPDData);

                    sqlCmdTrace.Parameters.AddWithValue("?d_id", lastID);
                    sqlCmdTrace.Parameters.AddWithValue("?d_tracedata", jsonTraceData.ToString());
                    sqlCmdTrace.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    sqlCmdTrace.Parameters.AddWithValue("?d_recipe", "");

                    sqlCmdTrace.ExecuteNonQuery();
                }
                catch(MySqlException e)
                {
                    pParrent._tracer.TraceError("Save EPD Data. " + e.Message);
                }
                catch (System.Exception ex)
                {
                    pParrent._tracer.TraceError("Save EPD Data. " + ex.Message);
                }
                finally
                {
                    sqlConnChkEPDInfo?.Close();
                    sqlConnEPDData?.Close();
                }
            }

        }

        /// <summary>
        /// Returns nothing: failures inside the try are only logged through pParrent. Unlike
        /// SaveEPDData_DB, it does not check stDataBase first.
        /// </summary>
        public void SaveEPDConfig_DB(EPDConfig stEPDConfig)
        {
            // Opened outside the try, so a connection failure throws to the caller instead of
            // being logged.
            MySqlConnection sqlConnEPDData = new MySqlConnection(strMySqlConn);
            sqlConnEPDData.Open();
            if (sqlConnEPDData.State != ConnectionState.Open)
            {
                throw new Exception("DB Open.");
            }

            try
            {
                // System Config Table 행수 체크
                string strTableQuery = "SELECT * FROM epdconfig WHERE id=\'0\';";
                MySqlCommand command = new MySqlCommand(strTableQuery, sqlConnEPDData);
                MySqlDataReader reader = command.ExecuteReader();

                // Config is kept as one row with id 0, updated if present and inserted otherwise.
                if (reader.Read())
                {
                    int iID = (int)reader[0];
                    // A MySqlConnection allows one open reader, so it must be closed before the
                    // next command on the same connection.
                    reader.Close();

                    // Only the row with id 0 is updated, matching the row the SELECT found.
                    strTableQuery = "UPDATE epdconfig SET systemname=?d_systemname" +
                    ", chambername=?d_chambername" +
                    ", transinterval=?d_transinterval" +
                    ", remoterun=?d_remoterun" +
                    ", autodark=?d_autodark" +
                    ", ioffset=?d_offset" +
                    ", autodelete=?d_autodelete" +
                    ", autodel_period=?d_autodel_period" +
                    ", autodelmode=?d_autodelmode" +
                    ", autodel_capacity=?d_autodel_capacity" +
                    " WHERE id=0;";

                    MySqlCommand command1 = new MySqlCommand(strTableQuery, sqlConnEPDData);

                    command1.Parameters.AddWithValue("?d_systemname", stEPDConfig.strSysName);
                    command1.Parameters.AddWithValue("?d_chambername", stEPDConfig.strChamberName);
                    // The update path sends numbers and booleans as text ("True"/"False"), while
                    // the insert path sends numbers as ints. Column types decide how each is
                    // stored.
                    command1.Parameters.AddWithValue("?d_transinterval", stEPDConfig.iTransInterval.ToString());
                    command1.Parameters.AddWithValue("?d_remoterun", stEPDConfig.bRemoteRun.ToString());
                    command1.Parameters.AddWithValue("?d_autodark", stEPDConfig.bAutoDark.ToString());
                    command1.Parameters.AddWithValue("?d_offset", stEPDConfig.iOffset.ToString());
                    command1.Parameters.AddWithValue("?d_autodelete", stEPDConfig.bAutoDel.ToString());
                    command1.Parameters.AddWithValue("?d_autodel_period", stEPDConfig.iAutoDelPeriod.ToString());
                    command1.Parameters.AddWithValue("?d_autodelmode", stEPDConfig.strAutoDelMode);
                    command1.Parameters.AddWithValue("?d_autodel_capacity", stEPDConfig.iAutoDelCap.ToString());

                    command1.ExecuteNonQuery();
                }
                else
                {
                    reader.Close();

                    strTableQuery = "insert into epdconfig (id, systemname, chambername, transinterval, remoterun, autodark, ioffset, autodelete, autodel_period, autodelmode, autodel_capacity)" +
                                " values(?d_id, ?d_systemname, ?d_chambername, ?d_transinterval, ?d_remoterun, ?d_autodark, ?d_offset, ?d_autodelete, ?d_autodel_period, ?d_autodelmode, ?d_autodel_capacity)";

                    MySqlCommand command1 = new MySqlCommand(strTableQuery, sqlConnEPDData);

                    // The id is fixed at 0, so later calls take the UPDATE branch.
                    command1.Parameters.AddWithValue("?d_id", 0);
                    command1.Parameters.AddWithValue("?d_systemname", stEPDConfig.strSysName);
                    command1.Parameters.AddWithValue("?d_chambername", stEPDConfig.strChamberName);
                    command1.Parameters.AddWithValue("?d_transinterval", stEPDConfig.iTransInterval);
                    command1.Parameters.AddWithValue("?d_remoterun", stEPDConfig.bRemoteRun.ToString());
                    command1.Parameters.AddWithValue("?d_autodark", stEPDConfig.bAutoDark.ToString());
                    command1.Parameters.AddWithValue("?d_offset", stEPDConfig.iOffset);
                    command1.Parameters.AddWithValue("?d_autodelete", stEPDConfig.bAutoDel.ToString());
                    command1.Parameters.AddWithValue("?d_autodel_period", stEPDConfig.iAutoDelPeriod);
                    command1.Parameters.AddWithValue("?d_autodelmode", stEPDConfig.strAutoDelMode);
                    command1.Parameters.AddWithValue("?d_autodel_capacity", stEPDConfig.iAutoDelCap);

                    command1.ExecuteNonQuery();
                }
            }
            catch (MySqlException ex)
            {
                pParrent._tracer.TraceError("Save OES Config. " + ex.Message);
            }
            catch (System.Exception ex)
            {
                pParrent._tracer.TraceError("Save OES Config " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds EPDDataInfo, EPDDataRaw and EPDTraceData in that order with ALTER TABLE ...
        /// ENGINE=InnoDB and stops at the first one that fails. Returns 1 on success and
        /// SYSTEM_DBOPEN_ERROR (-1201) otherwise.
        /// </summary>
        public short OptimizeTable(string strTable)
        {
            if (!stDataBase)
            {
                return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
            }

            MySqlConnection sqlConnMachineList = new MySqlConnection(strMySqlConn);
            // Open sits outside the try, so a connection failure throws to the caller instead of
            // returning an error code.
            sqlConnMachineList.Open();
            if (sqlConnMachineList.State != ConnectionState.Open)
                return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;


            try
            {
                MySqlCommand command = new MySqlCommand("ALTER TABLE EPDDataInfo ENGINE=InnoDB;", sqlConnMachineList);
                // A nonzero affected-row count is treated as failure, and every failure maps to
                // SYSTEM_DBOPEN_ERROR.
                if (command.ExecuteNonQuery() != 0)
                {
                    return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
                }
                // Each later ALTER runs only when the earlier one reported zero affected rows.
                command = new MySqlCommand("ALTER TABLE EPDDataRaw ENGINE=InnoDB;", sqlConnMachineList);
                if (command.ExecuteNonQuery() != 0)
                {
                    return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
                }

                command = new MySqlCommand("ALTER TABLE EPDTraceData ENGINE=InnoDB;", sqlConnMachineList);
                if (command.ExecuteNonQuery() != 0)
                {
                    return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
                }
            }
            catch (MySqlException ex)
            {
                return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
            }
            catch (System.Exception ex)
            {
                return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
            }

            // 1 equals ERRORCODE.SYSTEM_NO_ERROR.
            return 1;
        }

        /// <summary>
        /// Returns early when stDataBase is false. The connection opens outside the try, so an open
        /// failure throws to the caller, including out of the object constructor; query errors are
        /// logged through pParrent.
        /// </summary>
        public void getDBSize()
        {
            if (!stDataBase)
            {
                return;
            }

            MySqlConnection sqlConnMachineList = new MySqlConnection(strMySqlConn);
            sqlConnMachineList.Open();
            if (sqlConnMachineList.State != ConnectionState.Open)
                return;

            try
            {
                // iOES Query 크기 ORIGIN
                string strQuery = "SELECT table_schema “ioes_db”, SUM(data_length + index_length) / 1024 / 1024 FROM information_schema.TABLES GROUP BY table_schema;";
                MySqlCommand command = new MySqlCommand(strQuery, sqlConnMachineList);
                MySqlDataReader reader = command.ExecuteReader();

                reader.Read();

                reader.Close();
            }
            catch (MySqlException ex)
            {
                pParrent._tracer.TraceError("Load DB Size. " + ex.Message);
            }
            catch (System.Exception ex)
            {
                pParrent._tracer.TraceError("Load DB Size. " + ex.Message);
            }
        }

        /// <summary>
        /// Changes a server-wide setting: with event_scheduler OFF, AutoDeleteEvent stays defined
        /// but does not fire. SET GLOBAL needs a privileged account, and a refusal is logged rather
        /// than returned.
        /// </summary>
        public void EventEnable(bool bEnable)
        {
            if (!stDataBase)
            {
                pParrent._tracer.TraceError("Database Open  Error. ");
                return;
            }

            MySqlConnection sqlConnMachineList = new MySqlConnection(strMySqlConn);
            sqlConnMachineList.Open();
            if (sqlConnMachineList.State != ConnectionState.Open)
                return;

            try
            {
                
                string strQ = "";
                if(bEnable)
                    strQ = "SET GLOBAL event_scheduler=ON;";
                else
                    strQ = "SET GLOBAL event_scheduler=OFF;";
                
                MySqlCommand cmd = new MySqlCommand(strQ, sqlConnMachineList);
                cmd.ExecuteNonQuery();
            }
            catch (MySqlException ex)
            {
                pParrent._tracer.TraceError("Event Enable. " + ex.Message);
            }
            catch (System.Exception ex)
            {
                pParrent._tracer.TraceError("Event Enable. " + ex.Message);
            }
        }

        /// <summary>
        /// The procedure is rebuilt before the event is created or altered, and both steps use the
        /// same connection, which the using block disposes. Only MySqlException is caught here, so
        /// other exceptions reach the caller.
        /// </summary>
        public void CreateEventAutoDel_DB(int iMonth, int iSizeThreshold, int intervalDays, DateTime startTime, 
                                                bool timeBasedEnabled, bool sizeBasedEnabled, string timeUnit)
        {
            // Reopens m_SqlDBWrite only when stDataBase is false; the work itself uses its own
            // short-lived connection.
            if (!DBOpenCheck())
                return;

            using (var conn = new MySqlConnection(strMySqlConn))
            {
                try
                {
                    conn.Open();
                    CreateStoredProcedure(conn, iMonth, iSizeThreshold, timeBasedEnabled, sizeBasedEnabled);
                    CreateOrUpdateEvent(conn, intervalDays, startTime, timeUnit);
                }
                catch (MySqlException ex)
                {
                    pParrent._tracer.TraceError("Database error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// CREATE PROCEDURE fails if AutoDeleteProc already exists, so it is dropped first. New
        /// limits take effect only through this rebuild because they are written into the body as
        /// literals; the body goes to the server as one command, so no DELIMITER is needed.
        /// </summary>
        private void CreateStoredProcedure(MySqlConnection conn ,int iMonth, int iSizeThreshold, bool timeEnabled, bool sizeEnabled)
        {
            string procSql = BuildProcedureSql(iMonth, iSizeThreshold, timeEnabled, sizeEnabled);

            // 프로시저 삭제 (기존 것 있으면 재생성)
            using (var cmd = new MySqlCommand("DROP PROCEDURE IF EXISTS AutoDeleteProc", conn))
            {
                cmd.ExecuteNonQuery();
            }

            using (var cmd = new MySqlCommand(procSql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Assembles the full CREATE PROCEDURE text. With both flags false, the body holds only the
        /// declarations and the OPTIMIZE TABLE line; with timeEnabled true and iMonth 6, three
        /// DELETE lines using INTERVAL 6 MONTH come before it.
        /// </summary>
        private string BuildProcedureSql(int iMonth, int iSizeThreshold, bool timeEnabled, bool sizeEnabled)
        {
            var sql = new System.Text.StringBuilder();
            sql.AppendLine("CREATE PROCEDURE AutoDeleteProc()");
            sql.AppendLine("BEGIN");
            // Parameters are ints, so the interpolated SQL needs no quoting. threshold is whole
            // GiB.
            sql.AppendLine($"DECLARE threshold INT DEFAULT {iSizeThreshold}; DECLARE size_gb FLOAT; ");

            // Time-based deletion comes before OPTIMIZE TABLE, so space freed by these deletes is
            // reclaimed in the same run.
            if (timeEnabled)
            {
                // iMonth is spliced in as an integer, e.g. 3 deletes rows dated more than three
                // months before the time the event fires. Each table is filtered on its own date
                // column.
                sql.AppendLine($"DELETE FROM EPDDATAINFO WHERE date < DATE_SUB(NOW(), INTERVAL {iMonth} MONTH);");
                sql.AppendLine($"DELETE FROM EPDDATARAW WHERE date < DATE_SUB(NOW(), INTERVAL {iMonth} MONTH);");
                sql.AppendLine($"DELETE FROM EPDTRACEDATA WHERE date < DATE_SUB(NOW(), INTERVAL {iMonth} MONTH);");
                
            }
            // Runs on every call of the procedure, even with both deletion modes off.
            sql.AppendLine("OPTIMIZE TABLE EPDDATAINFO, EPDDATARAW, EPDTRACEDATA;");
            if (sizeEnabled)
            {
                // Sizes are in GiB (bytes / 1024^3) for the current schema only, and the loop
                // compares them with threshold. It removes the 100 oldest info rows and their
                // EPDDATARAW and EPDTRACEDATA rows each pass, then rebuilds the tables and
                // measures again. With threshold 50, passes repeat until the schema is at or below
                // 50 GiB or no info row is left.
                sql.AppendLine(@"SELECT SUM(data_length + index_length) / 1024 / 1024 / 1024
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
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// An invalid timeUnit makes this return silently, leaving any existing event on its old
        /// schedule while the procedure has already been rebuilt. Accepted values are spliced
        /// unquoted after EVERY, e.g. intervalDays 1 and "DAY" give EVERY 1 DAY.
        /// </summary>
        private void CreateOrUpdateEvent(MySqlConnection conn, int intervalDays, DateTime startTime, string timeUnit)
        {
            // 시간 단위는 영문자와 '_'만 허용
            if (string.IsNullOrEmpty(timeUnit) || !timeUnit.All(ch => (ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z') || ch == '_'))
                return;

            // STARTS uses the local clock text, which MySQL reads in the session time zone. ON
            // COMPLETION PRESERVE keeps the event after its schedule ends.
            string eventSql = $@"
                    CREATE EVENT AutoDeleteEvent
                    ON SCHEDULE EVERY {intervalDays} {timeUnit}
                    STARTS '{startTime:yyyy-MM-dd HH:mm:ss}'
                    ON COMPLETION PRESERVE
                    ENABLE
                    DO CALL AutoDeleteProc();";

            // Any exception from CREATE EVENT, not only a name clash, leads to the ALTER retry.
            try
            {
                using (var cmd = new MySqlCommand(eventSql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                // 이벤트가 이미 존재할 경우 ALTER로 대체
                eventSql = eventSql.Replace("CREATE", "ALTER");
                // ALTER EVENT with the same schedule and body replaces the existing event's
                // settings; if this also fails, the exception leaves the method.
                using (var cmd = new MySqlCommand(eventSql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public string GetDBPath()
        {
            if(!stDataBase)
            {
                pParrent._tracer.TraceError("Database Open  Error. ");
                return "";
            }

            MySqlConnection sqlConnMachineList;
            string strPath = "";
            sqlConnMachineList = new MySqlConnection(strMySqlConn);
            // Opened outside the try, so a connection failure throws rather than returning "".
            sqlConnMachineList.Open();
            if (sqlConnMachineList.State != ConnectionState.Open)
                return "";

            try
            {
                string strQuery = "SELECT @@datadir;";
                MySqlCommand command = new MySqlCommand(strQuery, sqlConnMachineList);
                MySqlDataReader reader = command.ExecuteReader();

                // Returns "" when the database is down or the query throws, and null when no row
                // comes back.
                if (reader.Read())
                {
                    // The cast throws InvalidCastException if the value is not a string, e.g.
                    // DBNull; the catch below logs it and strPath stays "".
                    strPath = (string)reader.GetValue(0);
                }
                else
                {
                    strPath = null;
                }

                reader.Close();
            }
            catch (MySqlException ex)
            {
                pParrent._tracer.TraceError("Load DB Size. " + ex.Message);
            }
            catch (System.Exception ex)
            {
                pParrent._tracer.TraceError("Load DB Size. " + ex.Message);
            }

            return strPath;
        }
    }

}
