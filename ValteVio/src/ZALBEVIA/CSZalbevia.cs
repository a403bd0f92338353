/*
 * Keeps a TCP client link to the "address:port" text in the owner form's daemon box and mirrors
 * the link state into that form. TibRVStart copies the settings, sets m_bRun and starts the
 * connect. Completions arrive in ConnectCallBack and SendCallBack on pool threads, which set
 * SocketConnected, m_bToolIO and the form's status flag. Connect and send failures rebuild the
 * socket through DoInit, and SocketStop clears m_bRun so that a queued delayed retry does nothing.
 * parsingFieldValue separately turns a space-separated key=value text into a TibRvMsgFormat.
 */
#region Using directives
using System;
using System.Data.SqlClient;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using ValteVio.Obtavio;

#endregion

namespace ValteVio.ZALBEVIA
{
     class CSZalbevia
    {        
        #region 멤버 변수       
        /// <summary>
        /// Set to the current time each time a connect completes.
        /// </summary>
        public DateTime RefToolIOTime;
        private System.Threading.Thread m_ThreadDispatchEvent;
        private TibRvMsgFormat m_TibrvMsgFormat;
        /// <summary>
        /// Owner form that supplies the settings text boxes, status flag, log and data collection;
        /// it must be assigned before TibRVStart, since the connect, send and stop paths all read
        /// it.
        /// </summary>
        public ZalbeviaTool pParrent;
        public System.Net.Sockets.Socket SocketClient;
        private System.Net.Sockets.Socket SocketCallback;

        private IPAddress ClientIPAddress;
        private int PORT;
        private IPEndPoint ClientIPEndPoint;
        private byte[] recvBuffer;
        /// <summary>
        /// Receive buffer size in bytes; SocketConnection allocates a buffer of this length each
        /// time it sets up the endpoint.
        /// </summary>
        private const int MAXSIZE = 5000;
        public bool SocketConnected;

        /// <summary>
        /// Service
        /// </summary>
        public string strService = "";

        /// <summary>
        /// Network
        /// </summary>
        public string strNetwork = "";

        /// <summary>
        /// Daemon
        /// </summary>
        public string strDaemon = "";

        /// <summary>
        /// NonSECSEdit
        /// </summary>
        public string strSubject_Nonsecs = "";

        /// <summary>
        /// TCSEdit
        /// </summary>
        public string strSubject_TC = "";
        /// <summary>
        /// While true, a failed connect keeps retrying; SocketStop clears it.
        /// </summary>
        public bool m_bRun = false;
        public bool m_bToolIO = false;
        /// <summary>
        /// Seconds that BeginConnection waits before retrying after a synchronous connect failure.
        /// </summary>
        private int queueTimeout = 5;
        /// <summary>
        /// BeginSend returns OES_NO_ERROR on success and a negated native socket error otherwise.
        /// </summary>
        public int OES_NO_ERROR = 1;
        public int OES_CONNECTION_ERROR = -10001;
        public int OES_DATA_TIMEOUT = -10005;

        #endregion

        public CSZalbevia()
        {
        }

        #region ZALBEVIA RV기능
        /// <summary>
        /// Returns true even when setup fails, in which case SocketStop has already reset the form.
        /// m_bRun is set before connecting so that the retry paths see it, and ThToolIO starts only
        /// if SocketConnection returns without throwing.
        /// </summary>
        public bool TibRVStart()
        {
            strDaemon = this.pParrent.DaemonEdit.Text;
            strSubject_Nonsecs = this.pParrent.NonSECSEdit.Text;
            strSubject_TC = this.pParrent.TCSEdit.Text;
            this.pParrent.btnRVON_OFF.Text = "ZALBEVIA RV Stop";            
            pParrent.ThToolIO = new System.Threading.Thread(new System.Threading.ThreadStart(pParrent.TokenToolIO));

            this.m_bRun = true;
            try
            {
                // A daemon text without ':' throws IndexOutOfRangeException, and a bad address or
                // port throws FormatException; both land in the catch.
                SocketConnection();
                pParrent.ThToolIO.Start();
            }
            catch
            {
                SocketStop();
            }

            return true;
        }
                
        public void SocketConnection()
        {
            // Expects "address:port", so a text whose part after ':' is "5000" gives PORT 5000;
            // IPAddress.Parse accepts only a literal address, not a host name.
            string[] strIP = this.pParrent.DaemonEdit.Text.Split(new char[] { ':' });

            ClientIPAddress = IPAddress.Parse(strIP[0]);
            PORT = int.Parse(strIP[1]);

            recvBuffer = new byte[MAXSIZE];

            ClientIPEndPoint = new IPEndPoint(ClientIPAddress, PORT);

            DoInit();
        }

        //초기화
        public void DoInit()
        {
            // A fresh socket is built on every attempt, so no closed or failed socket is reused.
            SocketClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // A value of 0 means sends never time out.
            SocketClient.SendTimeout = 0;

            pParrent.AddLog("Trying socket Connection...(TCP/IP=" + this.pParrent.DaemonEdit.Text + ")");

            BeginConnection();
        }

        //연결BeginConnection
        private void BeginConnection()
        {
            try
            {
                // ConnectCallBack runs on a pool thread. Passing the socket as state lets it
                // finish the exact attempt it started, even if SocketClient has been replaced
                // since.
                SocketClient.BeginConnect(ClientIPEndPoint, new AsyncCallback(ConnectCallBack), SocketClient);
            }
            catch (System.Net.Sockets.SocketException)
            {
                // A synchronous connect failure marks the link down and, while still running,
                // retries through DoInit on a pool thread after a pause of queueTimeout seconds;
                // DoInit builds a new socket.
                SocketConnected = false;
                m_bToolIO = false;
                this.pParrent.bDaemonStatus.Value = false;
                collectionNonActive();
                System.Threading.ThreadPool.QueueUserWorkItem(state =>
                {
                    System.Threading.Thread.Sleep(queueTimeout * 1000);
                    if (m_bRun)
                        DoInit();
                });
            }
        }

        //연결후 Callback
        private void ConnectCallBack(System.IAsyncResult IAR)
        {
            // If SocketClose runs while a connect is pending, the attempt ends here with
            // ObjectDisposedException, which is ignored.
            try
            {
                Socket handler = (Socket)IAR.AsyncState;
                IPEndPoint endpoint = (IPEndPoint)handler.RemoteEndPoint;

                // EndConnect throws if the connect failed, so the flags below are set only for a
                // real connection.
                handler.EndConnect(IAR);

                RefToolIOTime = DateTime.Now;
                SocketConnected = true;
                m_bToolIO = true;

                this.pParrent.bDaemonStatus.Value = true;
                this.pParrent.InitSendParam();
                pParrent.AddLog("socket Connection...OK!!!!!! (TCP/IP=" + this.pParrent.DaemonEdit.Text);                

            }
            catch (System.Net.Sockets.SocketException e)
            {
                // Only NotConnected leads to a retry, and it goes straight to DoInit without the
                // pause used in BeginConnection.
                if (e.SocketErrorCode == SocketError.NotConnected)
                {
                    SocketConnected = false;
                    this.pParrent.bDaemonStatus.Value = false;
                    m_bToolIO = false;

                    pParrent.AddLog("Trying socket Connection...(TCP/IP=" + this.pParrent.DaemonEdit.Text + ")");
                    DoInit();
                }
            }
            catch (ObjectDisposedException)
            {

            }
        }

        //Send
        public int BeginSend(byte[] buffer)
        {
            try
            {
                // Success here means the send was queued, not delivered; the log line and
                // OES_NO_ERROR follow at once.
                IAsyncResult ar = SocketClient.BeginSend(buffer, 0, (int)buffer.Length, 0, new AsyncCallback(SendCallBack), SocketClient);

                // Encoding.Default decodes with the system's default code page.
                pParrent.AddLog("[Send] : " + Encoding.Default.GetString(buffer));
            }
            catch (System.Net.Sockets.SocketException e)
            {                
                this.SocketConnected = false;
                this.pParrent.bDaemonStatus.Value = false;
                m_bToolIO = false;
                collectionNonActive();
                // This reconnect happens at once and does not check m_bRun.
                DoInit();

                // Native codes are positive, so a native code of 10054 is returned as -10054.
                return (e.NativeErrorCode * -1);
            }
            return OES_NO_ERROR;
        }

        //Send 후
        private void SendCallBack(IAsyncResult IAR)
        {
            try
            {
                Socket handler = (Socket)IAR.AsyncState;
                int SendByteSize = handler.EndSend(IAR);

                // A completed send of zero bytes is taken as a lost link, and BeginConnection
                // reconnects using the same socket object.
                if (SendByteSize < 1)
                {
                    BeginConnection();
                }
            }
            catch (System.Net.Sockets.SocketException e)
            {
                // Only ConnectionReset is acted on. It clears SocketConnected, but unlike
                // BeginSend's failure path it leaves m_bToolIO and the status flag unchanged.
                if (e.SocketErrorCode == SocketError.ConnectionReset)
                {
                    SocketConnected = false;
                    BeginConnection();
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        //Close
        public void SocketClose()
        {
            // Closes each socket that is present; pending callbacks then end with
            // ObjectDisposedException, which they ignore.
            if (SocketClient != null)
                SocketClient.Close();

            if (SocketCallback != null)
                SocketCallback.Close();
        }

        public void SocketStop()
        {
            // The tool thread is aborted before the socket is closed.
            this.pParrent.ThToolIO.Abort();
            SocketClose();

            pParrent.AddLog("Try TCP/IP DisConnecting...");

            // The controls belong to the UI thread, so any other thread updates them through
            // Invoke. An Invoke failure, such as one after the form is gone, is ignored.
            if (this.pParrent.InvokeRequired)
            {
                try
                {
                    this.pParrent.Invoke(new MethodInvoker(() => { this.pParrent.btnRVON_OFF.Text = "ZALBEVIA RV Start"; }));
                    this.pParrent.Invoke(new MethodInvoker(() => { this.pParrent.SettingGroup.Enabled = true; }));
                }
                catch
                {
                }
            }
            else
            {
                this.pParrent.btnRVON_OFF.Text = "ZALBEVIA RV Start";
                this.pParrent.SettingGroup.Enabled = true;
            }            
            this.pParrent.bDaemonStatus.Value = false;
            m_bToolIO = false;
            // With m_bRun cleared, a delayed retry queued by BeginConnection skips DoInit.
            m_bRun = false;
            pParrent.AddLog("TCP/IP DisConnecting...success");

            collectionNonActive();
        }
        #endregion

        #region Common Function

        /// <summary>
        /// Marks every row of the owner's data collection inactive: it sets TC to -1, then calls
        /// ResetItem with the row's position, which i counts in step with the foreach.
        /// </summary>
        private void collectionNonActive()
        {
            int i = 0;

            foreach (RV_SVIDData itme in this.pParrent.OESDatacollection)
            {
                itme.TC = -1;
                this.pParrent.OESDatacollection.ResetItem(i);
                i = i + 1;
            }
        }

        /// <summary>
        /// Uppercases the whole text, strips braces and double quotes, then splits on single
        /// spaces. As a result, a value that contains spaces keeps only its first word, and every
        /// value comes out in upper case. Example: {COMMAND=start EQPID="eq1"} gives the tokens
        /// COMMAND=START and EQPID=EQ1, so COMMAND is "START" and EQPID is "EQ1".
        /// </summary>
        public void parsingFieldValue(string getMsg)
        {
            // A new struct is made on each call, so keys missing from the text leave their fields
            // null instead of keeping earlier values.
            m_TibrvMsgFormat = new TibRvMsgFormat();

            string strGetMsg = getMsg.ToUpper();

            strGetMsg = strGetMsg.Replace("{", "");
            strGetMsg = strGetMsg.Replace("}", "");
            strGetMsg = strGetMsg.Replace("\"", "");

            string[] tempList = strGetMsg.Split(' ');

            // The first token is the command; without a COMMAND= or DATA= prefix, the whole token
            // is taken.
            if (tempList[0].Contains("COMMAND="))
                m_TibrvMsgFormat.COMMAND = tempList[0].Replace("COMMAND=", "");
            else if (tempList[0].Contains("DATA="))
                m_TibrvMsgFormat.COMMAND = tempList[0].Replace("DATA=", "");
            else
                m_TibrvMsgFormat.COMMAND = tempList[0];

            // Each token goes to the first key it contains, tested in this order. Contains matches
            // anywhere in the token, so a value holding an earlier key's text is assigned to that
            // key. Replace also removes every occurrence of the key, not only the prefix. A key
            // that appears twice keeps its last value.
            foreach (string temp in tempList)
            {
                if (temp.Contains("HDR="))
                    m_TibrvMsgFormat.HDR = temp.Replace("HDR=", "");
                else if (temp.Contains("TIME_STAMP="))
                    m_TibrvMsgFormat.TIME_STAMP = temp.Replace("TIME_STAMP=", "");
                else if (temp.Contains("EQPID="))
                    m_TibrvMsgFormat.EQPID = temp.Replace("EQPID=", "");
                else if (temp.Contains("SENSORTYPE="))
                    m_TibrvMsgFormat.SENSORTYPE = temp.Replace("SENSORTYPE=", "");
                else if (temp.Contains("GATHERING_OPTION="))
                    m_TibrvMsgFormat.GATHERING_OPTION = temp.Replace("GATHERING_OPTION=", "");
                else if (temp.Contains("ALARM_OPTION="))
                    m_TibrvMsgFormat.ALARM_OPTION = temp.Replace("ALARM_OPTION=", "");
                else if (temp.Contains("SCAN_RATE="))
                    m_TibrvMsgFormat.SCAN_RATE = temp.Replace("SCAN_RATE=", "");
                else if (temp.Contains("SENSOR_LIST="))
                    m_TibrvMsgFormat.SENSOR_LIST = temp.Replace("SENSOR_LIST=", "");
                else if (temp.Contains("IP="))
                    m_TibrvMsgFormat.IP = temp.Replace("IP=", "");
                else if (temp.Contains("LOTID="))
                    m_TibrvMsgFormat.LOTID = temp.Replace("LOTID=", "");
                else if (temp.Contains("RECPID="))
                    m_TibrvMsgFormat.RECPID = temp.Replace("RECPID=", "");
                else if (temp.Contains("RESULT="))
                    m_TibrvMsgFormat.RESULT = temp.Replace("RESULT=", "");
                else if (temp.Contains("COMMENT="))
                    m_TibrvMsgFormat.COMMENT = temp.Replace("COMMENT=", "");
                else if (temp.Contains("ALCD="))
                    m_TibrvMsgFormat.ALCD = temp.Replace("ALCD=", "");
                else if (temp.Contains("ALID="))
                    m_TibrvMsgFormat.ALID = temp.Replace("ALID=", "");
                else if (temp.Contains("ALTX="))
                    m_TibrvMsgFormat.ALTX = temp.Replace("ALTX=", "");
            }
        }
        /// <summary>
        /// Holds parsed message fields as strings; parsingFieldValue never fills HDR_Destination,
        /// HDR_Source or HDR_option.
        /// </summary>
        public struct TibRvMsgFormat
        {
            public string COMMAND;
            public string HDR;
            public string HDR_Destination;
            public string HDR_Source;
            public string HDR_option;
            public string TIME_STAMP;
            public string EQPID;
            public string SENSORTYPE;
            public string GATHERING_OPTION;
            public string ALARM_OPTION;
            public string SCAN_RATE;
            public string SENSOR_LIST;
            public string IP;
            public string LOTID;
            public string RECPID;
            public string RESULT;
            public string COMMENT;
            public string ALCD;
            public string ALID;
            public string ALTX;
        }
        #endregion
    }
}
