/*
 * Stores optical emission endpoint-detection runs and one configuration row in a local MySQL
 * database, and sets up a daily server-side purge of old runs. Each saved run becomes three linked
 * rows: an EPDDataInfo row with its metadata, an EPDDataRaw row with packed byte blobs of
 * wavelengths, elapsed times and spectra, and an EPDTraceData row with the trace data as JSON. The
 * raw and trace rows reuse the auto-increment id of the info row as their key. The constructor
 * that takes a parent sets the stDataBase flag, then reads the database size and data directory,
 * turns on the event scheduler and installs the purge event. Most methods test stDataBase first,
 * open a connection from strMySqlConn and report errors through the parent's log form.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Text;

using System.Data;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;

namespace ValteVio.CSSMB
{
    /// <summary>
    /// Every method opens connections from the one connection string, so changing strMySqlConn
    /// redirects all reads and writes.
    /// </summary>
    public class DBAccess
    {
        /// <summary>
        /// Result codes grouped by subsystem: 1 for success, -10xx for endpoint detection, -12xx
        /// for the database, -13xx for the spectrometer link, -14xx for files and -20xx for TCP/IP.
        /// Within this class, OptimizeTable returns only SYSTEM_NO_ERROR and SYSTEM_DBOPEN_ERROR.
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

#region Declare Struct     
        /// <summary>
        /// Settings kept in the single epdconfig row with id 0. SaveEPDConfig_DB writes each bool
        /// as its ToString text, "True" or "False".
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
        }

        /// <summary>
        /// Metadata for one run. SaveEPDData_DB writes only some of these fields into the
        /// EPDDataInfo columns and passes empty strings for the rest.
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
        /// Has the same columns as the EPDDataRaw table. In the blobs SaveEPDData_DB builds,
        /// btElapsed holds 4 bytes per frame and btRawData holds 2 bytes per pixel per frame.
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

        public struct TraceDataGroup
        {
            public List<double[]> data;
            public List<double> cursorElapsedTime;
            public List<string> PlotName;
            public List<Color> lineColor;
            public List<string> cursorText;
        }

        /// <summary>
        /// SaveEPDData_DB serialises the whole struct with JObject.FromObject and stores the
        /// resulting JSON text in EPDTraceData.tracedata.
        /// </summary>
        public struct TimeTraceData
        {
            public List<string> keyParamID;
            public List<string> Wavelegnth;
            public double[] ElapsedTime;
            
            public TraceDataGroup Intensity;
            public TraceDataGroup Normailize;
            public TraceDataGroup Slope;
        }
        /// <summary>
        /// Opened once by the constructor that takes a parent and reopened by DBOpenCheck. The save
        /// methods open their own connections instead of using this one.
        /// </summary>
        public MySqlConnection m_SqlDBWrite;
        public MySqlConnection m_sqlDelete;
        /// <summary>
        /// Connection Timeout=2 makes Open give up after two seconds when the server is
        /// unreachable. "allow user variables=true" lets @-prefixed user variables appear in SQL
        /// text.
        /// </summary>
        public string strMySqlConn;
        /// <summary>
        /// Null when the parameterless constructor is used or when null is passed. The error
        /// handlers call through it to log.
        /// </summary>
        public SMBTOOL pParrent;
        public object objSaveEPDDataLock = new object();
        public string strDBPath = "";
        /// <summary>
        /// Gate for most operations. It is true only after the constructor or DBOpenCheck manages
        /// to open a connection.
        /// </summary>
        public bool stDataBase = false;
#endregion      
#region Function
        /// <summary>
        /// Sets stDataBase only when the connection opens and the create-table statement succeeds.
        /// Any exception is swallowed and the flag stays false. pParrent, m_SqlDBWrite and
        /// m_sqlDelete are left unset.
        /// </summary>
        public DBAccess()
        {
            try
            {
                strMySqlConn = "Server=127.0.0.1;" +
                                "Port=8871;" +
                                "Database=iOES_DB;" +
                                "Uid=root;" +
                                "Pwd=<password>;" +
                                "Connection Timeout=2;" +
                                "allow user variables=true";

                MySqlConnection mySqlConn = new MySqlConnection(strMySqlConn);
                mySqlConn.Open();
                if (mySqlConn.State == ConnectionState.Open)
                {
                    // IF NOT EXISTS leaves an existing EPDDataInfo table and its rows untouched.
                    string strQuery = "CREATE TABLE IF NOT EXISTS EPDDataInfo";
                    MySqlCommand cmdTable = new MySqlCommand(strQuery, mySqlConn);
                    cmdTable.ExecuteNonQuery();
                    stDataBase = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any exception while connecting clears stDataBase. The setup calls at the end still run
        /// and each returns early when the flag is false.
        /// </summary>
        public DBAccess(object getParent)
        {

            // The cast throws InvalidCastException for any non-null object that is not an SMBTOOL.
            // It sits outside the try block, so that exception reaches the caller.
            if (getParent != null) pParrent = (SMBTOOL)getParent;
            try
            {

                strMySqlConn = "Server=127.0.0.1;" +
                                "Port=8871;" +
                                "Database=iOES_DB;" +
                                "Uid=root;" +
                                "Pwd=<password>;" +
                                "Connection Timeout=2;" +
                                "allow user variables=true";


                MySqlConnection mySqlConn = new MySqlConnection(strMySqlConn);
                mySqlConn.Open();
                if (mySqlConn.State == ConnectionState.Open)
                {
                    string strQuery = "CREATE TABLE IF NOT EXISTS EPDDataInfo";
                    MySqlCommand cmdTable = new MySqlCommand(strQuery, mySqlConn);
                    cmdTable.ExecuteNonQuery();
                }

                // A return from inside this try block leaves the constructor entirely, so the
                // size, path and event setup below is skipped. An exception, by contrast, reaches
                // the catch and then continues to that setup.
                m_SqlDBWrite = new MySqlConnection(strMySqlConn);
                m_SqlDBWrite.Open();
                if (m_SqlDBWrite.State != ConnectionState.Open)
                {
                    stDataBase = false;
                    return;
                }

                m_sqlDelete = new MySqlConnection(strMySqlConn);
                m_sqlDelete.Open();
                if (m_sqlDelete.State != ConnectionState.Open)
                {
                    stDataBase = false;
                    return;
                }
                stDataBase = true;
            }
            catch (Exception)
            {
                stDataBase = false;
            }

            // The steps run in this order so that the event scheduler is switched on before the
            // purge event is created or altered.
            getDBSize();
            strDBPath = GetDBPath();
            EventEnable(true);
            // The argument 6 sets the purge to keep six months of runs.
            CreateEventAutoDel_DB(6);
        }

        /// <summary>
        /// When the flag is already true, this returns true without probing the server. Otherwise
        /// it reopens only m_SqlDBWrite and sets the flag from the result, so a later call retries
        /// after a failure.
        /// </summary>
        public bool DBOpenCheck()
        {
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
                catch (Exception)
                {
                    stDataBase = false;
                }
            }
            return stDataBase;
        }

        /// <summary>
        /// Packs the frames outside the lock, then inside it inserts the info row and reuses its id
        /// for the raw and trace rows. It returns without writing anything when stDataBase is
        /// false. If the info insert fails, the method returns before the other two inserts.
        /// </summary>
        public void SaveEPDData_DB(EPDDataInfo stEPDInfo, List<int> lsElap, List<int[]> lsDataList, TimeTraceData TraceData, int channelID)
        {
            if (!stDataBase) return;

            // The frame count comes from lsElap, so lsDataList needs at least that many frames.
            int Data_cnt = lsElap.Count;
            int pixelNum = MDIMainFrm.m_SpectraData[channelID].pDataProcessing.RpixelNum;
            
            // Two bytes per sample. For example, 100 frames of 2048 pixels need 409,600 bytes, and
            // the 100 elapsed ints need 400 bytes.
            byte[] raw_byte = new byte[Data_cnt * (pixelNum * 2)];
            byte[] ele_byte = new byte[Data_cnt * 4];
            byte[] wl_byte = new byte[pixelNum * 8];

            // This assignment replaces the buffer allocated above, so the blob length follows
            // WLTable's element count and element size. BitConverter writes the bytes in the
            // platform's byte order.
            wl_byte = DeviceInit.m_CurrentData[channelID].WLTable.SelectMany(BitConverter.GetBytes ).ToArray ();
            
            for (int i = 0; i < Data_cnt; i++)
            {
                // Negative samples are stored as their magnitude, so -5 becomes 5. In the default
                // unchecked context, values above 65535 wrap: 70000 becomes 4464. Math.Abs throws
                // OverflowException for int.MinValue.
                ushort[] ii = Array.ConvertAll(lsDataList[i], x => (ushort)Math.Abs(x));
                // Exactly pixelNum*2 bytes are copied, at offset i*pixelNum*2. Extra samples in a
                // frame are dropped. A frame with fewer than pixelNum samples makes Array.Copy
                // throw ArgumentException, which is not caught here.
                Array.Copy((from num in ii
                            from b in BitConverter.GetBytes(num)
                            select b).ToArray(), 0, raw_byte, i * (pixelNum * 2), pixelNum * 2);

                // Frame i occupies bytes i*4 to i*4+3, so frame 3 fills bytes 12 to 15.
                byte[] ByteElap = BitConverter.GetBytes(lsElap[i]);

                ele_byte[i * 4] = ByteElap[0];
                ele_byte[(i * 4) + 1] = ByteElap[1];
                ele_byte[(i * 4) + 2] = ByteElap[2];
                ele_byte[(i * 4) + 3] = ByteElap[3];
            }
            // Holds the info insert and the raw and trace inserts together. Without the lock, two
            // saves in this instance could interleave their inserts.
            lock (objSaveEPDDataLock)
            {
                #region SaveInfo
                // Stays 0 only if the insert fails, and in that case the method returns before the
                // raw and trace inserts use it.
                long lastId = 0;
                try
                {
                    // The using block closes this connection after the insert. LastInsertedId is
                    // read before that happens.
                    using (MySqlConnection sqlWrite = new MySqlConnection(strMySqlConn))
                    {

                    sqlWrite.Open();
                    if (sqlWrite.State != ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    // The ?-prefixed names are Connector/NET parameters. Both date columns receive
                    // dtStartTime, and every timing column except epdtime is written as an empty
                    // string.
                    String sqsWR = "insert into EPDDataInfo (date, date_EPD, dcnt, equipment, epdrecipe, epdstep, eqrecipe, eqstep, lotid, portid, slotid, glassid, oesmodel, inttime, interv, epda, epdb, epdc, oestart, oestop, epdtime, totaltime) " +
                           "values(?d_date, ?d_date_EPD, ?d_dcnt, ?d_equipment, ?d_epdrecipe, ?d_epdstep, ?d_eqrecipe, ?d_eqstep, ?d_lotid, ?d_portid, ?d_slotid, ?d_glassid, ?d_oesmodel, ?d_inttime, ?d_interv, ?d_epda, ?d_epdb, ?d_epdc, ?d_oestart, ?d_oestop, ?d_epdtime, ?d_totaltime)";
                    MySqlCommand cmdEPDInfoWR = new MySqlCommand(sqsWR, sqlWrite);

                    cmdEPDInfoWR.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_date_EPD", stEPDInfo.dtStartTime);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_dcnt", stEPDInfo.DataCount);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_equipment", stEPDInfo.strEqipment);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_epdrecipe", "");
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_epdstep", "");
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_eqrecipe", stEPDInfo.strEQRecipe);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_eqstep", stEPDInfo.strEQStep);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_lotid", stEPDInfo.strLotID);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_portid", "");
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_slotid", "");
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_glassid", stEPDInfo.strGlassID);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_epda", "");
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_epdb", "");
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_epdc", "");
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_oestart", "");
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_oestop", ""); 
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_epdtime", stEPDInfo.sEPDTimeInfo.EPDTime);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_totaltime", ""); 
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_oesmodel", stEPDInfo.strOESModel);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_inttime", stEPDInfo.iIntTime);
                    cmdEPDInfoWR.Parameters.AddWithValue("?d_interv", stEPDInfo.iInterval);

                    cmdEPDInfoWR.ExecuteNonQuery();
                    // The auto-increment id this insert generated on this connection. It becomes
                    // the shared key of the raw and trace rows.
                    lastId = cmdEPDInfoWR.LastInsertedId;
                    }
                }
                catch (MySqlException me)
                {
                    // A failed info insert is logged and ends the save, so no raw or trace row is
                    // written for this run.
                    this.pParrent.m_Sec._logform.TraceError("Save EPD Data Info. " + me.Message);
                    return;
                }
                catch (Exception ex)
                {
                    this.pParrent.m_Sec._logform.TraceError("Save EPD Data Info. " + ex.Message);
                    return;
                }
                #endregion

                #region SaveRawdata
                try
                {
                    using (MySqlConnection sqlWrite = new MySqlConnection(strMySqlConn))
                    {

                    sqlWrite.Open();
                    if (sqlWrite.State != ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    // The status query runs on its own connection, so its reader never holds open
                    // the connection that does the inserts.
                    using (MySqlConnection sqlRead = new MySqlConnection(strMySqlConn))
                    {

                    sqlRead.Open();
                    if (sqlRead.State != ConnectionState.Open)
                    {
                        throw new Exception("DB Open.");
                    }

                    string sqls = "show TABLE status where name = 'EPDDataInfo'";
                    MySqlCommand cmdDataCnt = new MySqlCommand(sqls, sqlRead);
                    MySqlDataReader rs = cmdDataCnt.ExecuteReader();
                    rs.Read();

                    // Column 10 of SHOW TABLE STATUS is Auto_increment, the id the next insert
                    // would get. The run itself is stored under the id returned by the info insert.
                    int Cnt = (int)((ulong)rs[10]);

                    rs.Close();

                    sqls = "insert into EPDDataRaw (id, count, pixelnum, wltable, elapsed, rawdata, date) " +
                           "values(?d_id, ?d_count, ?d_pixelnum, ?d_wltable, ?d_elapsed, ?d_rawdata, ?d_date)";
                    MySqlCommand cmdEPDDataRaw = new MySqlCommand(sqls, sqlWrite);

                    // Casting the long id to int keeps the low 32 bits.
                    cmdEPDDataRaw.Parameters.AddWithValue("?d_id", (int)lastId);
                    cmdEPDDataRaw.Parameters.AddWithValue("?d_count", Data_cnt);
                    cmdEPDDataRaw.Parameters.AddWithValue("?d_pixelnum", pixelNum);
                    cmdEPDDataRaw.Parameters.AddWithValue("?d_wltable", wl_byte);
                    cmdEPDDataRaw.Parameters.AddWithValue("?d_elapsed", ele_byte);
                    cmdEPDDataRaw.Parameters.AddWithValue("?d_rawdata", raw_byte);
                    cmdEPDDataRaw.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    cmdEPDDataRaw.ExecuteNonQuery();

                    // Public fields, including the nested TraceDataGroup lists, become JSON
                    // properties. ToString produces indented JSON text.
                    JObject jobj = JObject.FromObject(TraceData);

                    sqls = "insert into EPDTraceData (id, tracedata, date, recipe) " +
                           "values(?d_id, ?d_tracedata, ?d_date, ?d_recipe)";
                    MySqlCommand cmdEPDDataTrace = new MySqlCommand(sqls, sqlWrite);
                    cmdEPDDataTrace.Parameters.AddWithValue("?d_id", (int)lastId);
                    cmdEPDDataTrace.Parameters.AddWithValue("?d_tracedata", jobj.ToString());
                    cmdEPDDataTrace.Parameters.AddWithValue("?d_date", stEPDInfo.dtStartTime);
                    cmdEPDDataTrace.Parameters.AddWithValue("?d_recipe", "");
                    cmdEPDDataTrace.ExecuteNonQuery();
                    }
                    }
                }
                catch (MySqlException me)
                {
                    // Each insert commits by itself, so a failure here leaves in place the info
                    // row written in the first part.
                    this.pParrent.m_Sec._logform.TraceError("Save EPD Data. " + me.Message);
                }
                catch (Exception ex)
                {
                    this.pParrent.m_Sec._logform.TraceError("Save EPD Data. " + ex.Message);
                }
                #endregion
            }
        }

        /// <summary>
        /// Keeps a single row with id 0, updating it if it exists and inserting it otherwise. The
        /// connection is opened before the try block, so a failure to open reaches the caller
        /// instead of the log. This method does not check stDataBase.
        /// </summary>
        public void SaveEPDConfig_DB(EPDConfig stEPDConfig)
        {
            MySqlConnection sqlWrite = new MySqlConnection(strMySqlConn);
            sqlWrite.Open();
            if (sqlWrite.State != ConnectionState.Open)
            {
                throw new Exception("DB Open.");
            }
            try
            {
                string sqsr = "SELECT * FROM epdconfig WHERE id='0';";

                MySqlCommand cmdSr = new MySqlCommand(sqsr, sqlWrite);
                MySqlDataReader rs = cmdSr.ExecuteReader();
                // The reader is closed in both branches before the next command runs, because a
                // connection allows only one open reader.
                if (rs.Read())
                {
                    // The first column must be a 32-bit integer for this cast. Any other type
                    // throws InvalidCastException, which the general catch logs.
                    int ids = (int) rs[0];
                    rs.Close();

                    //update settings. 
                    sqsr = "UPDATE epdconfig SET " +
                        "systemname=?d_systemname, " +
                        "chambername=?d_chambername, " +
                        "transinterval=?d_transinterval, " +
                        "remoterun=?d_remoterun, " +
                        "autodark=?d_autodark, " +
                        "ioffset=?d_offset, " +
                        "autodelete=?d_autodelete, " +
                        "autodel_period=?d_autodel_period, " +
                        "autodelmode=?d_autodelmode, " +
                        "autodel_capacity=?d_autodel_capacity " +
                               "WHERE id=0;";

                    MySqlCommand cmdUp = new MySqlCommand(sqsr, sqlWrite);
                    cmdUp.Parameters.AddWithValue("?d_systemname", stEPDConfig.strSysName);
                    cmdUp.Parameters.AddWithValue("?d_chambername", stEPDConfig.strChamberName);
                    // The update sends the numbers as strings, while the insert below sends them
                    // as ints. Both leave the conversion to the column types.
                    cmdUp.Parameters.AddWithValue("?d_transinterval", stEPDConfig.iTransInterval.ToString());
                    cmdUp.Parameters.AddWithValue("?d_remoterun", stEPDConfig.bRemoteRun.ToString());
                    cmdUp.Parameters.AddWithValue("?d_autodark", stEPDConfig.bAutoDark.ToString());
                    cmdUp.Parameters.AddWithValue("?d_offset", stEPDConfig.iOffset.ToString());
                    cmdUp.Parameters.AddWithValue("?d_autodelete", stEPDConfig.bAutoDel.ToString());
                    cmdUp.Parameters.AddWithValue("?d_autodel_period", stEPDConfig.iAutoDelPeriod.ToString());
                    cmdUp.Parameters.AddWithValue("?d_autodelmode", stEPDConfig.strAutoDelMode);
                    cmdUp.Parameters.AddWithValue("?d_autodel_capacity", stEPDConfig.iAutoDelCap.ToString());
                    cmdUp.ExecuteNonQuery();
                }
                else
                {
                    rs.Close();
                    // The insert path always writes id 0, so the row the select looks up exists
                    // after the first save.
                    sqsr = "insert into epdconfig (id, systemname, chambername, transinterval, remoterun, autodark, ioffset, autodelete, autodel_period, autodelmode, autodel_capacity) " +
                       "values(?d_id, ?d_systemname, ?d_chambername, ?d_transinterval, ?d_remoterun, ?d_autodark, ?d_offset, ?d_autodelete, ?d_autodel_period, ?d_autodelmode, ?d_autodel_capacity)";
                    MySqlCommand cmdEpdCfg = new MySqlCommand(sqsr, sqlWrite);

                    cmdEpdCfg.Parameters.AddWithValue("?d_id", 0);
                    cmdEpdCfg.Parameters.AddWithValue("?d_systemname", stEPDConfig.strSysName);
                    cmdEpdCfg.Parameters.AddWithValue("?d_chambername", stEPDConfig.strChamberName);
                    cmdEpdCfg.Parameters.AddWithValue("?d_transinterval", stEPDConfig.iTransInterval);
                    cmdEpdCfg.Parameters.AddWithValue("?d_remoterun", stEPDConfig.bRemoteRun.ToString());
                    cmdEpdCfg.Parameters.AddWithValue("?d_autodark", stEPDConfig.bAutoDark.ToString());
                    cmdEpdCfg.Parameters.AddWithValue("?d_offset", stEPDConfig.iOffset);
                    cmdEpdCfg.Parameters.AddWithValue("?d_autodelete", stEPDConfig.bAutoDel.ToString());
                    cmdEpdCfg.Parameters.AddWithValue("?d_autodel_period", stEPDConfig.iAutoDelPeriod);
                    cmdEpdCfg.Parameters.AddWithValue("?d_autodelmode", stEPDConfig.strAutoDelMode);
                    cmdEpdCfg.Parameters.AddWithValue("?d_autodel_capacity", stEPDConfig.iAutoDelCap);

                    cmdEpdCfg.ExecuteNonQuery();
                }
            }
            catch (MySqlException me)
            {
                this.pParrent.m_Sec._logform.TraceError("Save OES Config. " + me.Message);
            }
            catch (Exception ex)
            {
                this.pParrent.m_Sec._logform.TraceError("Save OES Config " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds EPDDataInfo, EPDDataRaw and EPDTraceData in that order with ALTER TABLE ...
        /// ENGINE=InnoDB. It stops at the first table that reports a non-zero affected count or
        /// throws, and the tables after it are not rebuilt.
        /// </summary>
        public Int16 OptimizeTable(string strTable)
        {
            if (!stDataBase)
            {
                // The int constants convert to Int16 because every ERRORCODE value lies within
                // -32768..32767. For example, -1201 fits.
                return (int)DBAccess.ERRORCODE.SYSTEM_DBOPEN_ERROR;
            }

            MySqlConnection sqlWrite = new MySqlConnection(strMySqlConn);
            sqlWrite.Open();
            if (sqlWrite.State != ConnectionState.Open)
                return (int)DBAccess.ERRORCODE.SYSTEM_DBOPEN_ERROR;

            try
            {
                MySqlCommand sysCmd = new MySqlCommand("ALTER TABLE EPDDataInfo ENGINE=InnoDB;", sqlWrite);
                // Any non-zero affected-row count is treated as failure.
                if (sysCmd.ExecuteNonQuery() != 0)
                {
                    return (int)DBAccess.ERRORCODE.SYSTEM_DBOPEN_ERROR;
                }

                sysCmd = new MySqlCommand("ALTER TABLE EPDDataRaw ENGINE=InnoDB;", sqlWrite);
                if (sysCmd.ExecuteNonQuery() != 0)
                {
                    return (int)DBAccess.ERRORCODE.SYSTEM_DBOPEN_ERROR;
                }

                sysCmd = new MySqlCommand("ALTER TABLE EPDTraceData ENGINE=InnoDB;", sqlWrite);
                if (sysCmd.ExecuteNonQuery() != 0)
                {
                    return (int)DBAccess.ERRORCODE.SYSTEM_DBOPEN_ERROR;
                }
            }
            catch (MySqlException)
            {
                return (int)DBAccess.ERRORCODE.SYSTEM_DBOPEN_ERROR;
            }
            catch (Exception)
            {
                return (int)DBAccess.ERRORCODE.SYSTEM_DBOPEN_ERROR;
            }

            return (int)DBAccess.ERRORCODE.SYSTEM_NO_ERROR;
        }   

        /// <summary>
        /// Runs the size query and reads its first row. It returns nothing, and no field is set
        /// from the result.
        /// </summary>
        public void getDBSize()
        {
            if (!stDataBase) return;
            MySqlConnection sqlWrite = new MySqlConnection(strMySqlConn);
            sqlWrite.Open();
            if (sqlWrite.State != ConnectionState.Open) return;

            try
            {
                // Sums data and index bytes per schema and divides by 1024 twice, so 52,428,800
                // bytes gives 50, in megabytes. GROUP BY gives one row per schema, and only the
                // first row is read.
                string sqse = "SELECT table_schema “ioes_db”, SUM(data_length + index_length) / 1024 / 1024 FROM information_schema.TABLES GROUP BY table_schema;";

                MySqlCommand cmdEquipment = new MySqlCommand(sqse, sqlWrite);

                MySqlDataReader rs = cmdEquipment.ExecuteReader();
                if (rs.Read())
                {
                }
                else
                {
                }
                rs.Close();
                
                
            }
            catch (MySqlException me)
            {
                this.pParrent.m_Sec._logform.TraceError("Load DB Size. " + me.Message);
            }
            catch (Exception ex)
            {
                this.pParrent.m_Sec._logform.TraceError("Load DB Size. " + ex.Message);
            }
        }

        /// <summary>
        /// SET GLOBAL event_scheduler switches the scheduler for the whole server. The purge event
        /// from CreateEventAutoDel_DB only fires while it is ON. When stDataBase is false, this
        /// logs and returns.
        /// </summary>
        public void EventEnable(bool bEnable)
        {
            if (!stDataBase)
            {
                this.pParrent.m_Sec._logform.TraceError("Database Open  Error. ");
                return;
            }

            MySqlConnection sqlWrite = new MySqlConnection(strMySqlConn);
            sqlWrite.Open();
            if (sqlWrite.State != ConnectionState.Open) return;


            try
            {
                String sqlCrEvent = "";
                if (bEnable)
                    sqlCrEvent = "SET GLOBAL event_scheduler=ON;";
                else
                    sqlCrEvent = "SET GLOBAL event_scheduler=OFF;";
                         
                MySqlCommand cmdEvent = new MySqlCommand(sqlCrEvent, sqlWrite);

                cmdEvent.ExecuteNonQuery();

         
            }
            catch (MySqlException me)
            {
                this.pParrent.m_Sec._logform.TraceError("Event Enable. " + me.Message);
            }
            catch (Exception ex)
            {
                this.pParrent.m_Sec._logform.TraceError("Event Enable. " + ex.Message);
            }
        }

        /// <summary>
        /// Installs delete_EPDData, which deletes rows older than iMonth months from the three run
        /// tables each day. With iMonth 6, a row dated seven months ago is removed and one dated
        /// five months ago is kept.
        /// </summary>
        public void CreateEventAutoDel_DB(int iMonth)
        {
            if (!stDataBase)
            {
                this.pParrent.m_Sec._logform.TraceError("Database Open  Error. ");
                return;
            }

            // strMonth is the unit of the schedule interval, so "DAY" makes the event repeat every
            // day.
            String strMonth = "DAY";
            MySqlConnection sqlWrite = new MySqlConnection(strMySqlConn);
            sqlWrite.Open();
            if (sqlWrite.State != ConnectionState.Open) return;


            DateTime pTime = DateTime.Now;
            try
            {
                // STARTS uses only the date part of tomorrow, so the first run falls at midnight
                // at the start of tomorrow. iMonth is concatenated into the SQL text rather than
                // passed as a parameter.
                String sqlCrEvent = "CREATE EVENT delete_EPDData "
                                  + "ON SCHEDULE EVERY '1' " + strMonth + " STARTS '" + pTime.AddDays(1).ToString("yyyy-MM-dd") + "' "
                                  + "DO BEGIN "
                                  + "DELETE FROM EPDDataInfo WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH); "
                                    + "DELETE FROM EPDDataRaw WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH); "
                                    + "DELETE FROM EPDTraceData WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH); "
                                  + "OPTIMIZE TABLE iOES_db.EPDDataInfo; "
                                  + "OPTIMIZE TABLE iOES_db.EPDTrace; "
                                  + "OPTIMIZE TABLE iOES_db.EPDDataRaw; "
                                  + "END";

                MySqlCommand cmdEvent = new MySqlCommand(sqlCrEvent, sqlWrite);

                cmdEvent.ExecuteNonQuery();

               
            }
            catch (MySqlException)
            {
                // Any MySqlException from CREATE, such as the event already existing, falls
                // through to ALTER EVENT with the same schedule and body. Repeated construction
                // therefore updates the existing event instead of failing. Exceptions that are not
                // MySqlException from CREATE are not caught in this method.
                try
                {
                    String sqlLoadEvent = "ALTER EVENT delete_EPDData "
                                  + "ON SCHEDULE EVERY '1' " + strMonth + " STARTS '" + pTime.AddDays(1).ToString("yyyy-MM-dd") + "' "
                                  + "DO BEGIN "
                                  + "DELETE FROM EPDDataInfo WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH); "
                                    + "DELETE FROM EPDDataRaw WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH); "
                                    + "DELETE FROM EPDTraceData WHERE date < DATE_ADD(NOW(), INTERVAL -" + iMonth.ToString() + " MONTH); "
                                  + "OPTIMIZE TABLE iOES_db.EPDDataInfo; "
                                  + "OPTIMIZE TABLE iOES_db.EPDTrace; "
                                  + "OPTIMIZE TABLE iOES_db.EPDDataRaw; "
                                  + "END";

                    MySqlCommand cmdLoadEvent = new MySqlCommand(sqlLoadEvent, sqlWrite);

                    cmdLoadEvent.ExecuteNonQuery();
                }
                catch (MySqlException meLoad)
                {
                    this.pParrent.m_Sec._logform.TraceError("Create Event Del DataInfo. " + meLoad.Message);
                }
                catch (Exception exDelLoad)
                {
                    this.pParrent.m_Sec._logform.TraceError("Create Event Del DataInfo. " + exDelLoad.Message);
                }
            }
        }

        /// <summary>
        /// Returns the server's data directory. It returns an empty string when stDataBase is false
        /// or the connection does not open, and keeps the empty string when the query throws.
        /// Errors are logged with the same "Load DB Size." prefix that getDBSize uses.
        /// </summary>
        public string GetDBPath()
        {
            if (!stDataBase)
            {
                this.pParrent.m_Sec._logform.TraceError("Database Open  Error. ");
                return "";
            }

            MySqlConnection sqlWrite;

            string dbPath = "";

            sqlWrite = new MySqlConnection(strMySqlConn);
            sqlWrite.Open();
            if (sqlWrite.State != ConnectionState.Open) return "";

            try
            {
                // @@datadir is a MySQL system variable that holds the server's data directory
                // path.
                string sqse = "SELECT @@datadir;";

                MySqlCommand cmdEquipment = new MySqlCommand(sqse, sqlWrite);

                MySqlDataReader rs = cmdEquipment.ExecuteReader();
                if (rs.Read())
                {
                    dbPath = (string)rs.GetValue(0);
                }
                else
                {
                    // A query that returns no row gives null rather than an empty string, so
                    // callers that test only for "" miss this case.
                    dbPath = null;

                }
                rs.Close();


            }
            catch (MySqlException me)
            {
                this.pParrent.m_Sec._logform.TraceError("Load DB Size. " + me.Message);
            }
            catch (Exception ex)
            {
                this.pParrent.m_Sec._logform.TraceError("Load DB Size. " + ex.Message);
            }

            return dbPath;
        }
        #endregion
    }
}
