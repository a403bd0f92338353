/*
 * Keeps EPD run records and settings in a local MySQL database and maintains that database. The
 * constructor that takes a parent opens connections and sets stDataBase, then reads the server's
 * data directory, turns on the global event scheduler and installs a daily event that purges rows
 * older than six months. SaveEPDData_DB packs spectra and elapsed times into byte blobs and, under
 * a lock, writes one EPDDataInfo row whose generated id keys the matching EPDDataRaw and
 * EPDTraceData rows. Most methods check stDataBase first, open their own connection for each call,
 * and report failures through the parent's tracer instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Drawing;

using DevComponents.DotNetBar;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace ValteVio.ZENMEZO
{
    /// <summary>
    /// Every query here builds a new connection from strMySqlConn, so the two connection fields
    /// below are not what the save, config and maintenance methods use.
    /// </summary>
    public class DBAccess
    {
        /// <summary>
        /// Opened by the parent-taking constructor and reopened by DBOpenCheck. Neither field is
        /// read by any method shown here.
        /// </summary>
        public MySqlConnection m_SqlDBWrite;
        public MySqlConnection m_sqlDelete;

        /// <summary>
        /// Set by both constructors. The 2-second connection timeout makes an Open against a
        /// missing server fail quickly instead of stalling startup.
        /// </summary>
        public string strMySqlConn = "";

        /// <summary>
        /// Source of _tracer, which every logging catch in this class dereferences. It is set only
        /// when the parent-taking constructor gets a non-null argument.
        /// </summary>
        public HSMSTOOL pParrent;

        /// <summary>
        /// Held for the whole database part of SaveEPDData_DB. It guards this instance only, so two
        /// DBAccess objects can still save at the same time.
        /// </summary>
        public object objSaveEPDDataLock = new object();
        public string strDBPath = "";

        /// <summary>
        /// Gate checked at the top of SaveEPDData_DB, OptimizeTable, getDBSize, EventEnable,
        /// CreateEventAutoDel_DB and GetDBPath. While it is false, those methods return early.
        /// </summary>
        public bool stDataBase = false;

        /// <summary>
        /// Status codes returned as short. The only value produced in this class is
        /// SYSTEM_DBOPEN_ERROR, which is -1201 and fits in a short.
        /// </summary>
        public enum ERRORCODE : int
        {
            /// <summary>
            /// OptimizeTable returns the literal 1 on success, which equals this value.
            /// </summary>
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
            TCPIP_SOCKET_ERROR = -2003,
        };

        /// <summary>
        /// In-memory form of the single epdconfig row with id 0 that SaveEPDConfig_DB updates or
        /// creates.
        /// </summary>
        public struct EPDConfig
        {
            public string strSysName;
            public string strChamberName;
            public int iTransInterval;
            public bool bRemoteRun;
            public bool bAutoDark;
            public int iOffset;

            /// <summary>
            /// These four auto-delete settings are only stored by SaveEPDConfig_DB. The purge event
            /// created by the constructor is fixed at six months regardless of them.
            /// </summary>
            public bool bAutoDel;
            public int iAutoDelPeriod;
            public string strAutoDelMode;
            public int iAutoDelCap;
        }

        /// <summary>
        /// Per-run header saved as one EPDDataInfo row. Only some fields are bound by
        /// SaveEPDData_DB, and the other columns are written as empty strings.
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

            /// <summary>
            /// Not read by SaveEPDData_DB, which writes empty strings into the epda…totaltime
            /// columns.
            /// </summary>
            public EPDTimeInfo sEPDTimeInfo;
        }

        public struct EPDTimeInfo
        {
            public string EPD_A_Time;
            public string EPD_B_Time;
            public string EPD_C_Time;
            public string EPDTime;
            public string OEStart;
            public string OEStop;
            public string TotalTime;
        };

        /// <summary>
        /// Mirrors the columns of an EPDDataRaw row. SaveEPDData_DB fills that row from local byte
        /// arrays, not from this struct.
        /// </summary>
        public struct EPDDataRaw
        {
            public int iId;
            public int iCount;
            public int iPixelNum;          

            /// <summary>
            /// Blob layouts as SaveEPDData_DB builds them: the wavelength table's element bytes,
            /// four bytes per elapsed value, and two bytes per pixel per sample.
            /// </summary>
            public byte[] btWLTable;
            public byte[] btElapsed;
            public byte[] btRawData;
        };

        /// <summary>
        /// Serialized as a whole to JSON with Newtonsoft's JObject.FromObject and stored as text in
        /// EPDTraceData.tracedata.
        /// </summary>
        public struct TimeTraceData
        {
            public List<string> keyParamID;
            public List<string> Wavelegnth;
            public double[] ElapsedTime;
            public TraceDataGroup Intensity;
            public TraceDataGroup Normailize;
            public TraceDataGroup Slope;
        };

        /// <summary>
        /// Group of per-line plot data inside TimeTraceData. All of its fields are public, so all
        /// of them are included in the stored JSON.
        /// </summary>
        public struct TraceDataGroup
        {
            public List<double[]> data;
            public List<double> cursorElapsedTime;
            public List<string> PlotName;
            public List<Color> lineColor;
            public List<string> cursorText;
        };

        /// <summary>
        /// This constructor leaves pParrent null and opens neither field connection. It only sets
        /// stDataBase to true when the table statement runs without throwing. Any exception is
        /// swallowed, which leaves stDataBase false.
        /// </summary>
        public DBAccess()
        {
            try
            {
                this.strMySqlConn = "Server=127.0.0.1;Port=8871;Database=iOES_DB;Uid=root;Pwd=YOUR_DB_PASSWORD;Connection Timeout=2;allow user variables=true";

                MySqlConnection SConnect = new MySqlConnection(this.strMySqlConn);
                SConnect.Open();

                // The connection opened here is not kept in a field. It is used only to run the
                // table statement below.
                if (SConnect.State == System.Data.ConnectionState.Open)
                {
                    string qSQL = "CREATE TABLE IF NOT EXISTS EPDDataInfo";

                    MySqlCommand m_SqlCmd = new MySqlCommand(qSQL, SConnect);
                    m_SqlCmd.ExecuteNonQuery();
                    stDataBase = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Full startup path. It connects and runs the table statement, opens the two field
        /// connections, then runs the maintenance calls at the end whether or not the connection
        /// succeeded.
        /// </summary>
        public DBAccess(object getParent)
        {
            // The cast throws InvalidCastException out of the constructor if getParent is any
            // other type.
            if (getParent != null)
                this.pParrent = (HSMSTOOL)getParent;

            try
            {
                this.strMySqlConn = "Server=127.0.0.1;Port=8871;Database=iOES_DB;Uid=root;Pwd=YOUR_DB_PASSWORD;Connection Timeout=2;allow user variables=true";

                MySqlConnection SConnect = new MySqlConnection(this.strMySqlConn);
                SConnect.Open();

                if (SConnect.State == System.Data.ConnectionState.Open)
                {
                    string qSQL = "CREATE TABLE IF NOT EXISTS EPDDataInfo";

                    MySqlCommand m_SqlCmd = new MySqlCommand(qSQL, SConnect);
                    m_SqlCmd.ExecuteNonQuery();
                }

                // stDataBase ends up true only when both field connections report Open. Returning
                // early from here also skips the maintenance calls at the end of the constructor.
                this.m_SqlDBWrite = new MySqlConnection(this.strMySqlConn);
                this.m_SqlDBWrite.Open();

                if (this.m_SqlDBWrite.State != System.Data.ConnectionState.Open)
                {
                    this.stDataBase = false;
                    return;
                }

                // If this second connection fails, m_SqlDBWrite stays open even though stDataBase
                // is set to false.
                this.m_sqlDelete = new MySqlConnection(this.strMySqlConn);
                this.m_sqlDelete.Open();

                if (this.m_sqlDelete.State != System.Data.ConnectionState.Open)
                {
                    this.stDataBase = false;
                    return;
                }

                this.stDataBase = true;
            }
            catch (System.Exception e1)
            {
                // The exception is not logged here. The calls below run anyway, and each one sees
                // stDataBase false and logs through pParrent instead.
                this.stDataBase = false;
            }

            // Order matters: EventEnable turns the global scheduler on before
            // CreateEventAutoDel_DB installs the event that depends on it. The argument 6 gives a
            // six-month retention period.
            this.getDBSize();
            this.strDBPath = this.GetDBPath();
            this.EventEnable(true);
            this.CreateEventAutoDel_DB(6);
        }

        /// <summary>
        /// Tries to reconnect only while stDataBase is false, and reopens only m_SqlDBWrite. Once
        /// the flag is true, it returns true without checking that any connection is still open.
        /// </summary>
        public bool DBOpenCheck()
        {
            if (this.stDataBase == false)
            {
                try
                {
                    this.m_SqlDBWrite = new MySqlConnection(this.strMySqlConn);
                    this.m_SqlDBWrite.Open();

                    if (this.m_SqlDBWrite.State != System.Data.ConnectionState.Open)
                        this.stDataBase = false;
                    else
                        this.stDataBase = true;
                }
                catch (System.Exception e1)
                {
                    this.stDataBase = false;
                }
            }

            return this.stDataBase;
        }

        /// <summary>
        /// lsElap sets the sample count, and lsDataList must hold at least that many arrays.
        /// channelID must be a valid index into both MDIMainFrm.m_SpectraData and
        /// DeviceInit.m_CurrentData.
        /// </summary>
        public void SaveEPDData_DB(EPDDataInfo stEPDInfo, List<int> lsElap, List<int[]> lsDataList, TimeTraceData TraceData, int channelID)
        {
            if (!this.stDataBase)
                return;

            // The packing below runs outside any try block. An exception thrown there, such as an
            // index or Array.Copy error, propagates to the caller without being logged.
            int Count = lsElap.Count;
            int PixelNum = MDIMainFrm.m_SpectraData[channelID].pDataProcessing.RpixelNum;

            // Worked example: with 3 samples and 1024 pixels, the sample blob is 3*2048 = 6144
            // bytes and the elapsed blob is 3*4 = 12 bytes. Sample 1 starts at byte offset 2048.
            byte[] btDataElements = new byte[Count * (PixelNum * 2)];
            byte[] btElapsed = new byte[Count * 4];

            byte[] PixelTableArray = new byte[PixelNum * 8];
            // This assignment replaces the preallocated array. The blob's real length therefore
            // comes from the WLTable's element count and type, not from PixelNum*8.
            PixelTableArray = DeviceInit.m_CurrentData[channelID].WLTable.SelectMany(v => BitConverter.GetBytes(v)).ToArray();

            for (int eCnt = 0; eCnt < Count; eCnt++)
            {
                // Negative counts are made positive before an unchecked cast to ushort. For
                // example, -5 becomes 5, and 70000 keeps its low 16 bits and becomes 4464.
                // Math.Abs throws OverflowException for int.MinValue.
                ushort[] Data_abs = Array.ConvertAll(lsDataList[eCnt], x => (ushort)Math.Abs(x));
                byte[] bytes = Data_abs.SelectMany(v => BitConverter.GetBytes(v)).ToArray();
                // Exactly PixelNum*2 bytes are copied, so pixels past PixelNum are dropped. A
                // sample with fewer than PixelNum values makes Array.Copy throw.
                Array.Copy(bytes, 0, btDataElements, eCnt * (PixelNum * 2), PixelNum * 2);

                // Each elapsed int takes four bytes in the machine's byte order. Sample n occupies
                // bytes 4n to 4n+3.
                byte[] btTimeStamp = BitConverter.GetBytes(lsElap[eCnt]);

                btElapsed[(eCnt * 4) + 0] = btTimeStamp[0];
                btElapsed[(eCnt * 4) + 1] = btTimeStamp[1];
                btElapsed[(eCnt * 4) + 2] = btTimeStamp[2];
                btElapsed[(eCnt * 4) + 3] = btTimeStamp[3];
            }

            // Serializes saves so the info insert and the dependent inserts of one save do not
            // interleave with another save on this instance.
            lock (this.objSaveEPDDataLock)
            {
                // Stays -1 if the info insert fails. The second block uses that value to skip the
                // raw and trace inserts.
                long lInfoId = -1;
                MySqlConnection SSConnect = null;
                MySqlConnection SQL = null;
                try
                {
                    // Each save opens a new connection instead of using m_SqlDBWrite. Both blocks
                    // dispose the connection they open.
                    SSConnect = new MySqlConnection(strMySqlConn);
                    SSConnect.Open();

                    if (SSConnect.State != System.Data.ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    // The SQL names the ?d_ parameters. The AddWithValue calls below bind them by
                    // name, so their order in the code does not matter.
                    string qSQL = "insert into EPDDataInfo (date, date_EPD, dcnt, equipment, epdrecipe, epdstep, eqrecipe, eqstep, lotid, portid, slotid, glassid, oesmodel, inttime, interv, epda, epdb, epdc, oestart, oestop, epdtime, totaltime) values(?d_date, ?d_date_EPD, ?d_dcnt, ?d_equipment, ?d_epdrecipe, ?d_epdstep, ?d_eqrecipe, ?d_eqstep, ?d_lotid, ?d_portid, ?d_slotid, ?d_glassid, ?d_oesmodel, ?d_inttime, ?d_interv, ?d_epda, ?d_epdb, ?d_epdc, ?d_oestart, ?d_oestop, ?d_epdtime, ?d_totaltime)";
                    MySqlCommand dbCmd = new MySqlCommand(qSQL, SSConnect);
                    dbCmd.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    // Both the date and date_EPD columns receive dtStartTime.
                    dbCmd.Parameters.AddWithValue("?d_date_EPD", stEPDInfo.dtStartTime);
                    dbCmd.Parameters.AddWithValue("?d_dcnt", stEPDInfo.DataCount);
                    dbCmd.Parameters.AddWithValue("?d_equipment", stEPDInfo.strEqipment);
                    dbCmd.Parameters.AddWithValue("?d_epdrecipe", "");
                    dbCmd.Parameters.AddWithValue("?d_epdstep", "");
                    dbCmd.Parameters.AddWithValue("?d_eqrecipe", stEPDInfo.strEQRecipe);
                    dbCmd.Parameters.AddWithValue("?d_eqstep", stEPDInfo.strEQStep);
                    dbCmd.Parameters.AddWithValue("?d_lotid", stEPDInfo.strLotID);
                    dbCmd.Parameters.AddWithValue("?d_portid", "");
                    dbCmd.Parameters.AddWithValue("?d_slotid", "");
                    dbCmd.Parameters.AddWithValue("?d_glassid", stEPDInfo.strGlassID);
                    dbCmd.Parameters.AddWithValue("?d_epda", "");
                    dbCmd.Parameters.AddWithValue("?d_epdb", "");
                    dbCmd.Parameters.AddWithValue("?d_epdc", "");
                    dbCmd.Parameters.AddWithValue("?d_oestart", "");
                    dbCmd.Parameters.AddWithValue("?d_oestop", "");
                    dbCmd.Parameters.AddWithValue("?d_epdtime", "");
                    dbCmd.Parameters.AddWithValue("?d_totaltime", "");
                    dbCmd.Parameters.AddWithValue("?d_oesmodel", stEPDInfo.strOESModel);
                    dbCmd.Parameters.AddWithValue("?d_inttime", stEPDInfo.iIntTime);
                    dbCmd.Parameters.AddWithValue("?d_interv", stEPDInfo.iInterval);

                    dbCmd.ExecuteNonQuery();
                    // The auto-increment id MySQL generated for this row. It becomes the shared id
                    // of the raw and trace rows.
                    lInfoId = dbCmd.LastInsertedId;
                }
                catch (MySqlException e1)
                {
                    // Errors are only logged. The method continues into the second block, which
                    // then stops at the lInfoId check.
                    pParrent._tracer.TraceError("Save EPD Data Info. "+e1.Message);
                }
                catch (Exception e2)
                {
                    pParrent._tracer.TraceError("Save EPD Data Info. " + e2.Message);
                }
                finally
                {
                    if (SSConnect != null)
                        SSConnect.Dispose();
                }

                // This second block runs even when the info insert above failed and was only
                // logged, but then stops before the raw and trace rows are written.
                try
                {
                    // The SSConnect variable is reused for the new connection. The first one was
                    // already disposed in the finally block above.
                    SSConnect = new MySqlConnection(strMySqlConn);
                    SSConnect.Open();

                    if (SSConnect.State != System.Data.ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    string qSQL = "";
                    // A separate connection used only for the table-status read, so its reader
                    // never shares SSConnect with the inserts.
                    SQL = new MySqlConnection(strMySqlConn);
                    SQL.Open();

                    if (SQL.State != System.Data.ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    // This status read runs before the lInfoId check. A failure here, such as no
                    // row returned, is logged under the same "Save EPD Data." message.
                    qSQL = "show TABLE status where name = 'EPDDataInfo'";
                    MySqlCommand cmd = new MySqlCommand(qSQL, SQL);
                    MySqlDataReader rdr = cmd.ExecuteReader();

                    bool bDr = rdr.Read();
                    // Reads the row's eleventh column as UInt64 and narrows it to int. The value
                    // is not used afterwards.
                    int iPrimatyKey = (int)(UInt64)rdr[10];
                    rdr.Close();

                    // With the -1 from a failed info insert, this throw skips both inserts below
                    // and goes straight to the logging catch.
                    if (lInfoId < 0)
                        throw new Exception("DB Insert.");

                    qSQL = "insert into EPDDataRaw (id, count, pixelnum, wltable, elapsed, rawdata, date) values(?d_id, ?d_count, ?d_pixelnum, ?d_wltable, ?d_elapsed, ?d_rawdata, ?d_date)";
                    MySqlCommand dbCmd = new MySqlCommand(qSQL, SSConnect);
                    // The raw row reuses the id of the info row inserted just before it, as
                    // reported by that insert itself.
                    dbCmd.Parameters.AddWithValue("?d_id", (int)lInfoId);
                    dbCmd.Parameters.AddWithValue("?d_count", Count);
                    dbCmd.Parameters.AddWithValue("?d_pixelnum", PixelNum);
                    dbCmd.Parameters.AddWithValue("?d_wltable", PixelTableArray);
                    dbCmd.Parameters.AddWithValue("?d_elapsed", btElapsed);
                    dbCmd.Parameters.AddWithValue("?d_rawdata", btDataElements);
                    dbCmd.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    dbCmd.ExecuteNonQuery();

                    // The raw insert above has already been executed when this runs. If
                    // serializing or the trace insert fails, the raw row stays saved without a
                    // matching trace row.
                    JObject json = JObject.FromObject(TraceData);

                    // The trace row uses the same id and date as the raw row, so the daily purge
                    // event removes both together.
                    qSQL = "insert into EPDTraceData (id, tracedata, date, recipe) values(?d_id, ?d_tracedata, ?d_date, ?d_recipe)";
                    MySqlCommand dbCmd2 = new MySqlCommand(qSQL, SSConnect);
                    dbCmd2.Parameters.AddWithValue("?d_id", (int)lInfoId);
                    dbCmd2.Parameters.AddWithValue("?d_tracedata", json.ToString());
                    dbCmd2.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    dbCmd2.Parameters.AddWithValue("?d_recipe", "");

                    dbCmd2.ExecuteNonQuery();
                }
                catch (MySqlException e1)
                {
                    pParrent._tracer.TraceError("Save EPD Data. " + e1.Message);
                }
                catch (Exception e1)
                {
                    pParrent._tracer.TraceError("Save EPD Data. " + e1.Message);
                }
                finally
                {
                    // Both connections are disposed whether or not the inserts succeeded, and this
                    // happens before the lock is released.
                    if (SSConnect != null)
                        SSConnect.Dispose();
                    if (SQL != null)
                        SQL.Dispose();
                }
            }
        }

        /// <summary>
        /// Upserts the single config row with id 0. This method does not check stDataBase, and the
        /// Open below is outside the try, so a connection failure throws to the caller unlogged.
        /// </summary>
        public void SaveEPDConfig_DB(EPDConfig stEPDConfig)
        {
            MySqlConnection SConnect = new MySqlConnection(this.strMySqlConn);
            SConnect.Open();

            if (SConnect.State != System.Data.ConnectionState.Open)
            {
                throw new Exception("DB Open.");
            }

            try
            {
                // Checks whether the row exists to choose between UPDATE and INSERT.
                string qSQL = "SELECT * FROM epdconfig WHERE id='0';";
                MySqlCommand SqlCmd = new MySqlCommand(qSQL, SConnect);
                MySqlDataReader rdr = SqlCmd.ExecuteReader();

                // The reader is closed in both branches before another command runs on SConnect.
                // MySQL Connector/NET allows only one open reader per connection.
                if (rdr.Read())
                {
                    int iId = (int)rdr[0];
                    // The UPDATE always targets id 0, independent of the iId just read.
                    rdr.Close();

                    qSQL = "UPDATE epdconfig SET systemname=?d_systemname" +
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

                    MySqlCommand qSource2 = new MySqlCommand(qSQL, SConnect);
                    qSource2.Parameters.AddWithValue("?d_systemname", stEPDConfig.strSysName);
                    qSource2.Parameters.AddWithValue("?d_chambername", stEPDConfig.strChamberName);
                    // On this path the numeric fields are sent as strings, while the INSERT path
                    // sends them as ints. Booleans go as "True"/"False" text on both paths.
                    qSource2.Parameters.AddWithValue("?d_transinterval", stEPDConfig.iTransInterval.ToString());
                    qSource2.Parameters.AddWithValue("?d_remoterun", stEPDConfig.bRemoteRun.ToString());
                    qSource2.Parameters.AddWithValue("?d_autodark", stEPDConfig.bAutoDark.ToString());
                    qSource2.Parameters.AddWithValue("?d_offset", stEPDConfig.iOffset.ToString());
                    qSource2.Parameters.AddWithValue("?d_autodelete", stEPDConfig.bAutoDel.ToString());
                    qSource2.Parameters.AddWithValue("?d_autodel_period", stEPDConfig.iAutoDelPeriod.ToString());
                    qSource2.Parameters.AddWithValue("?d_autodelmode", stEPDConfig.strAutoDelMode);
                    qSource2.Parameters.AddWithValue("?d_autodel_capacity", stEPDConfig.iAutoDelCap.ToString());
                    qSource2.ExecuteNonQuery();
                }
                else
                {
                    rdr.Close();

                    // Creates the row with a fixed id of 0 so that later calls take the UPDATE
                    // path.
                    qSQL = "insert into epdconfig (id, systemname, chambername, transinterval, remoterun, autodark, ioffset, autodelete, autodel_period, autodelmode, autodel_capacity) " +
                       "values(?d_id, ?d_systemname, ?d_chambername, ?d_transinterval, ?d_remoterun, ?d_autodark, ?d_offset, ?d_autodelete, ?d_autodel_period, ?d_autodelmode, ?d_autodel_capacity)";
                    MySqlCommand dbCmd = new MySqlCommand(qSQL, SConnect);
                    dbCmd.Parameters.AddWithValue("?d_id", 0);
                    dbCmd.Parameters.AddWithValue("?d_systemname", stEPDConfig.strSysName);
                    dbCmd.Parameters.AddWithValue("?d_chambername", stEPDConfig.strChamberName);
                    dbCmd.Parameters.AddWithValue("?d_transinterval", stEPDConfig.iTransInterval);
                    dbCmd.Parameters.AddWithValue("?d_remoterun", stEPDConfig.bRemoteRun.ToString());
                    dbCmd.Parameters.AddWithValue("?d_autodark", stEPDConfig.bAutoDark.ToString());
                    dbCmd.Parameters.AddWithValue("?d_offset", stEPDConfig.iOffset);

                    dbCmd.Parameters.AddWithValue("?d_autodelete", stEPDConfig.bAutoDel.ToString());
                    dbCmd.Parameters.AddWithValue("?d_autodel_period", stEPDConfig.iAutoDelPeriod);
                    dbCmd.Parameters.AddWithValue("?d_autodelmode", stEPDConfig.strAutoDelMode);
                    dbCmd.Parameters.AddWithValue("?d_autodel_capacity", stEPDConfig.iAutoDelCap);

                    dbCmd.ExecuteNonQuery();
                }
            }
            catch (MySqlException e1)
            {
                pParrent._tracer.TraceError("Save OES Config. "+e1.Message);
            }
            catch (Exception e1)
            {
                pParrent._tracer.TraceError("Save OES Config " + e1.Message);
            }
            finally
            {
                SConnect.Dispose();
            }
        }

        /// <summary>
        /// The strTable argument is not used. All three EPD tables are rebuilt in order, and the
        /// first failure returns SYSTEM_DBOPEN_ERROR, leaving the remaining tables unaltered.
        /// </summary>
        public short OptimizeTable(string strTable)
        {
            if (!this.stDataBase)
                return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;

            MySqlConnection SQL = new MySqlConnection(this.strMySqlConn);
            SQL.Open();

            if (SQL.State != System.Data.ConnectionState.Open)
                return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;

            try
            {
                // Reassigning the InnoDB engine to an existing InnoDB table makes MySQL rebuild
                // it, which reclaims space.
                string qSQL = "ALTER TABLE EPDDataInfo ENGINE=InnoDB;";
                MySqlCommand sqlquery = new MySqlCommand(qSQL, SQL);

                // Any non-zero affected-row count reported by the ALTER is treated as failure.
                // Exceptions below are also turned into that code without logging.
                if (sqlquery.ExecuteNonQuery() != 0)
                {
                    return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
                }

                qSQL = "ALTER TABLE EPDDataRaw ENGINE=InnoDB;";
                sqlquery = new MySqlCommand(qSQL, SQL);

                if (sqlquery.ExecuteNonQuery() != 0)
                {
                    return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
                }

                qSQL = "ALTER TABLE EPDTraceData ENGINE=InnoDB;";
                sqlquery = new MySqlCommand(qSQL, SQL);

                if (sqlquery.ExecuteNonQuery() != 0)
                {
                    return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
                }
            }
            catch (MySqlException e1)
            {
                return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
            }
            catch (System.Exception e2)
            {
                return (short)ERRORCODE.SYSTEM_DBOPEN_ERROR;
            }

            return 1;
        }

        /// <summary>
        /// Runs from the constructor. It returns early without logging when the DB is down, or when
        /// the connection does not report Open.
        /// </summary>
        public void getDBSize()
        {
            if (!this.stDataBase)
                return;

            MySqlConnection SQL = new MySqlConnection(this.strMySqlConn);
            SQL.Open();

            if (SQL.State != System.Data.ConnectionState.Open)
                return;

            try
            {
                // Sums data and index bytes for each schema and converts them to MiB. For example,
                // 3145728 bytes gives 3. Only the first row is read, and it is closed without
                // being stored.
                string qSQL = "SELECT table_schema “ioes_db”, SUM(data_length + index_length) / 1024 / 1024 FROM information_schema.TABLES GROUP BY table_schema;";
                MySqlCommand sqlQry = new MySqlCommand(qSQL, SQL);
                MySqlDataReader rdr = sqlQry.ExecuteReader();

                rdr.Read();

                rdr.Close();
            }
            catch (MySqlException e1)
            {
                pParrent._tracer.TraceError("Load DB Size. " + e1.Message);
            }
            catch (Exception e1)
            {
                pParrent._tracer.TraceError("Load DB Size. " + e1.Message);
            }
        }

        /// <summary>
        /// Sets the server-wide scheduler, which affects every schema on that server. The purge
        /// event created by CreateEventAutoDel_DB only fires while the scheduler is ON.
        /// </summary>
        public void EventEnable(bool bEnable)
        {
            if (!this.stDataBase)
            {
                pParrent._tracer.TraceError("Database Open  Error. ");
                return;
            }

            MySqlConnection SConnect = new MySqlConnection(this.strMySqlConn);
            SConnect.Open();

            if (SConnect.State != System.Data.ConnectionState.Open)
                return;

            try
            {
                string qSQL = "";

                // SET GLOBAL needs server privileges. A permission error arrives as a
                // MySqlException and is only logged.
                if(bEnable)
                    qSQL = "SET GLOBAL event_scheduler=ON;";
                else
                    qSQL = "SET GLOBAL event_scheduler=OFF;";

                MySqlCommand SqlCmd = new MySqlCommand(qSQL, SConnect);
                SqlCmd.ExecuteNonQuery();
            }
            catch (MySqlException e1)
            {
                pParrent._tracer.TraceError("Event Enable. " + e1.Message);
            }
            catch (Exception e1)
            {
                pParrent._tracer.TraceError("Event Enable. " + e1.Message);
            }
            finally
            {
                SConnect.Dispose();
            }
        }

        /// <summary>
        /// Installs the daily purge event, or replaces it if it exists. Only a MySqlException from
        /// CREATE triggers the ALTER retry; other exceptions go to the caller after the finally
        /// block.
        /// </summary>
        public void CreateEventAutoDel_DB(int iMonth)
        {
            if (!this.stDataBase)
            {
                pParrent._tracer.TraceError("Database Open  Error. ");
                return;
            }

            // Despite the variable name, the schedule unit is DAY, so the event repeats every day.
            // iMonth only sets the retention age.
            string strMonth = "DAY";

            MySqlConnection SConnect = new MySqlConnection(this.strMySqlConn);
            SConnect.Open();

            if (SConnect.State != System.Data.ConnectionState.Open)
                return;

            // The first run is scheduled for midnight tomorrow. The date is formatted as
            // yyyy-MM-dd, for example 2 days from now minus one.
            DateTime CurTime = DateTime.Now;

            try
            {
                // The SQL is built by concatenating iMonth. With 6, each DELETE removes rows dated
                // more than six months before the moment the event runs.
                string qSQL = "CREATE EVENT delete_EPDData ON SCHEDULE EVERY '1' " + strMonth + " STARTS '" + CurTime.AddDays(1).ToString("yyyy-MM-dd") +
                    "' DO BEGIN DELETE FROM EPDDataInfo WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH);" +
                    " DELETE FROM EPDDataRaw WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH);" +
                    " DELETE FROM EPDTraceData WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH);" +
                    " OPTIMIZE TABLE iOES_db.EPDDataInfo; OPTIMIZE TABLE iOES_db.EPDTrace; OPTIMIZE TABLE iOES_db.EPDDataRaw;" +
                    " END";

                MySqlCommand SqlCmd = new MySqlCommand(qSQL, SConnect);
                SqlCmd.ExecuteNonQuery();
            }
            catch (MySqlException e1)
            {
                // A CREATE on an existing event name fails with a MySqlException. This ALTER then
                // re-applies the same schedule and body, so repeated startups keep a single event.
                try
                {
                    string qSQL = "ALTER EVENT delete_EPDData ON SCHEDULE EVERY '1' " + strMonth + " STARTS '" + CurTime.AddDays(1).ToString("yyyy-MM-dd") +
                    "' DO BEGIN DELETE FROM EPDDataInfo WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH);" +
                    " DELETE FROM EPDDataRaw WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH);" +
                    " DELETE FROM EPDTraceData WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH);" +
                    " OPTIMIZE TABLE iOES_db.EPDDataInfo; OPTIMIZE TABLE iOES_db.EPDTrace; OPTIMIZE TABLE iOES_db.EPDDataRaw;" +
                    " END";

                    MySqlCommand SqlCmd = new MySqlCommand(qSQL, SConnect);
                    SqlCmd.ExecuteNonQuery();
                }
                catch (MySqlException e2)
                {
                    pParrent._tracer.TraceError("Create Event Del DataInfo. " + e2.Message);
                }
                catch (Exception e2)
                {
                    pParrent._tracer.TraceError("Create Event Del DataInfo. " + e2.Message);
                }
            }
            finally
            {
                SConnect.Dispose();
            }
        }

        /// <summary>
        /// Returns "" when stDataBase is false, when the connection does not report Open, or when
        /// the query throws. It returns null when the query returns no row, and otherwise returns
        /// the server's data directory.
        /// </summary>
        public string GetDBPath()
        {
            if(!this.stDataBase)
            {
                pParrent._tracer.TraceError("Database Open  Error. ");
                return "";
            }

            string strPath = "";

            MySqlConnection SConnect = new MySqlConnection(this.strMySqlConn);
            SConnect.Open();

            if (SConnect.State != System.Data.ConnectionState.Open)
                return "";

            try
            {
                string qSQL = "SELECT @@datadir;";

                MySqlCommand SqlCmd = new MySqlCommand(qSQL, SConnect);
                MySqlDataReader rdr = SqlCmd.ExecuteReader();

                if(rdr.Read())
                {
                    // @@datadir comes back as a string, for example the server's data folder path
                    // ending in a separator. The direct cast assumes that type.
                    strPath = (string)rdr.GetValue(0);
                }
                else
                {
                    // Callers must handle null here as well as "", because the constructor stores
                    // this value in strDBPath as is.
                    strPath = null;
                }

                rdr.Close();
            }
            catch (MySqlException e1)
            {
                pParrent._tracer.TraceError("Load DB Size. " + e1.Message);
            }
            catch (Exception e1)
            {
                pParrent._tracer.TraceError("Load DB Size. " + e1.Message);
            }
            finally
            {
                SConnect.Dispose();
            }

            return strPath;
        }
    }
}
