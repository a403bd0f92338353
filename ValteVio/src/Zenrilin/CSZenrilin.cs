/*
 * Runs a TCP server that takes one host connection, reads fixed 18-byte command headers (17-byte
 * timestamp plus a command byte) and answers each with a header carrying a reply code and an
 * optional body. TibRVStart reads the settings and calls SocketConnection, which resolves the
 * endpoint and calls DoInit; DoInit builds a listener and BeginConnection posts one accept.
 * Incoming bytes then flow through OnReceiveCallBack into ResponsePacket and PerformCommand, which
 * send replies through BeginSend. Any disconnect closes both sockets and calls DoInit again, so
 * the class keeps listening. SocketConnected, m_bToolIO and the parent's bDaemonStatus are kept in
 * step by every connect and disconnect path.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ValteVio.Zenrilin
{
    /// <summary>
    /// Server side of the equipment-host link: listens on one TCP endpoint, accepts a single host
    /// connection, answers 18-byte command headers and mirrors connection state into the owning
    /// ZenrilinTool UI.
    /// </summary>
    class CSZenrilin
    {
        #region Public Member Variable.
        /// <summary>
        /// Set to the current time each time a connection completes, in both AcceptCallBack and
        /// ConnectCallBack.
        /// </summary>
        public DateTime RefToolIOTime;
        #endregion

        #region Private Member Variable.
        
        private System.Threading.Thread m_ThreadDispatchEvent;
        /// <summary>
        /// Owning tool form; every UI update and log line goes through it, and pParrent.pParrent
        /// reaches the main form that holds the device list and the Start/Stop gathering calls.
        /// </summary>
        public ZenrilinTool pParrent;
        /// <summary>
        /// Rebuilt by every DoInit call, so after a disconnect the old instance is closed by
        /// SocketClose and replaced.
        /// </summary>
        public Socket SocketListener;
        /// <summary>
        /// The accepted host connection; every receive and every reply uses this socket, so only
        /// one host is served at a time.
        /// </summary>
        public Socket SocketCallback;
        private IPAddress SocketIPAddress;
        private int PORT;
        private IPEndPoint SocketIPEndPoint;
        
        /// <summary>
        /// One buffer shared by every receive posted on SocketCallback; it is safe only because the
        /// next receive is posted after the current packet has been copied out.
        /// </summary>
        private byte[] recvBuffer;
     
        /// <summary>
        /// Upper bound for one receive; a host message longer than this arrives over several
        /// callbacks, and each piece is parsed on its own.
        /// </summary>
        private const int MAXSIZE = 5000;
            
        #endregion

        /// <summary>
        /// True between a completed accept/connect and the next detected disconnect.
        /// </summary>
        public bool SocketConnected;
        public string strService = "";
        public string strNetwork = "";
        public string strDaemon = "";
        public string strSubject_Nonsecs = "";
        public string strSubject_TC = "";
        /// <summary>
        /// Set by TibRVStart and cleared only by SocketStop; the socket callbacks never read it.
        /// </summary>
        public bool m_bRun = false;
        public bool m_bToolIO = false;

        public CSZenrilin()
        {
        }
        /// <summary>
        /// Always returns true; a failure while opening the endpoint is handled inside by
        /// SocketStop. strDaemon takes the edit text before SocketConnection overwrites DaemonEdit
        /// with the configured address, so it holds the previous text.
        /// </summary>
        public bool TibRVStart()
        {   
            strDaemon           = pParrent.DaemonEdit.Text;
            strSubject_Nonsecs  = pParrent.NonSECSEdit.Text;
            strSubject_TC       = pParrent.TCSEdit.Text;
            
            pParrent.btnRVON_OFF.Text = "DISCONNECTION";

            m_bRun = true;
            try
            {
                // Any exception from endpoint parsing, DNS or socket creation falls into the catch
                // and resets the UI through SocketStop.
                SocketConnection();
            }
            catch
            {
                SocketStop();
            }
            
            return true;
        }
        /// <summary>
        /// Builds the listening endpoint from the configured address text, writes the final
        /// address:port back into DaemonEdit, allocates the receive buffer and starts listening.
        /// </summary>
        public void SocketConnection()
        {
            pParrent.DaemonEdit.Text = pParrent.pParrent.m_GroupDevList.RVSetting.SECIPAddress;

            IPAddress ipAddress;
            // With no configured address, the first address of the local host name is used with
            // port 8871, and the edit shows both joined by a colon.
            if (pParrent.DaemonEdit.Text == "")
            {
                IPHostEntry ipHostInfo = Dns.Resolve(Dns.GetHostName());
                ipAddress = ipHostInfo.AddressList[0];

                PORT = 8871;
                pParrent.DaemonEdit.Text = ipAddress.ToString() + ":" + PORT.ToString();

            }
            else
            {
                // The text must have the form address:port; without a colon parseValue[1] throws,
                // and with a non-numeric port int.Parse throws, both reaching TibRVStart's catch.
                String[] parseValue = pParrent.DaemonEdit.Text.Split(':');

                ipAddress = IPAddress.Parse(parseValue[0]);
                PORT = int.Parse(parseValue[1]);
            }

            SocketIPAddress     = ipAddress;
            // A fresh buffer per connection setup; callbacks still pending on an old socket keep
            // writing into the array they were given.
            recvBuffer          = new byte[MAXSIZE];
            SocketIPEndPoint    = new IPEndPoint(SocketIPAddress, PORT);
            
            DoInit();

        }
        /// <summary>
        /// Creates a new IPv4 TCP listener and starts accepting; called at start and after each
        /// disconnect, so every restart binds the same SocketIPEndPoint again.
        /// </summary>
        public void DoInit()
        {
            SocketListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // A SendTimeout of 0 means no send timeout.
            SocketListener.SendTimeout = 0;
            
            pParrent.AddLog("Wait Client Connection...(HOST = " + pParrent.DaemonEdit.Text + ")");

            BeginConnection();
        }
        /// <summary>
        /// Only one BeginAccept is posted, so once a host is accepted no further connections are
        /// taken until DoInit builds a new listener.
        /// </summary>
        private void BeginConnection()
        {
            try
            {
                SocketListener.Bind(SocketIPEndPoint);
                // Backlog of 100 pending connections, of which only the first is ever accepted by
                // this listener.
                SocketListener.Listen(100);
                SocketListener.BeginAccept(new AsyncCallback(AcceptCallBack), SocketListener);
            }
                
            catch (SocketException)
            {
                // A SocketException here, such as the port still being bound, marks the link down,
                // clears the TC values and stops the link through SocketStop, so it can be started
                // again from the button.
                SocketConnected = false;
                pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");
                m_bToolIO = false;
                this.pParrent.bDaemonStatus.Value = false;
                collectionNonActive();
                SocketStop();
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread when the accept completes; stores the host socket, posts
        /// the first receive, then marks the link up and refreshes the UI status.
        /// </summary>
        private void AcceptCallBack(IAsyncResult IAR)
        {
            try
            {
                Socket SerSocket = (Socket)IAR.AsyncState;
                Socket cSocket = SerSocket.EndAccept(IAR);

                SocketCallback          = cSocket;
                // The receive is posted before the flags are set, so a packet can reach
                // OnReceiveCallBack while SocketConnected is still false.
                SocketCallback.BeginReceive(recvBuffer, 0, recvBuffer.Length, SocketFlags.None, new AsyncCallback(OnReceiveCallBack), SocketCallback);
                // Start Check time

                RefToolIOTime           = DateTime.Now;
                SocketConnected         = true;
                m_bToolIO               = true;
                this.pParrent.bDaemonStatus.Value = true;
                // Reset of the parent's send parameters happens on every new connection, before
                // the first reply can be sent.
                pParrent.InitSendParam();

                pParrent.AddLog("Clinent Connection...OK!!!!!! (TCP/IP=" + cSocket.RemoteEndPoint.ToString() + ")");

                pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");
            }
            catch (SocketException snd)
            {
                // Only NotConnected restarts listening; any other SocketException leaves the
                // listener without a pending accept.
                if (snd.SocketErrorCode == SocketError.NotConnected)
                {
                    SocketConnected = false;
                    this.pParrent.bDaemonStatus.Value = false;
                    m_bToolIO = false;

                    pParrent.AddLog("Wait Client Connection...(HOST = " + pParrent.DaemonEdit.Text + ")");
                    pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");

                    DoInit();
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }
        #region Zenrilin Interface : TCP/IP Connect
        /// <summary>
        /// Completion handler for an outgoing connect whose socket is passed as the async state; it
        /// sets the same link-up state as AcceptCallBack but posts no receive.
        /// </summary>
        private void ConnectCallBack(IAsyncResult IAR)
        {
            try
            {                
                Socket cSocket = (Socket)IAR.AsyncState;
                IPEndPoint clientep = (IPEndPoint)cSocket.RemoteEndPoint;
                cSocket.EndConnect(IAR);

                RefToolIOTime   = DateTime.Now;
                SocketConnected = true;
                m_bToolIO       = true;

                this.pParrent.bDaemonStatus.Value = true;
                pParrent.InitSendParam();

                pParrent.AddLog("socket Connection...OK!!!!!! (TCP/IP=" + pParrent.DaemonEdit.Text);
                pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");
            }
            catch (SocketException snd)
            {
                if (snd.SocketErrorCode == SocketError.NotConnected)
                {
                    SocketConnected = false;
                    pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");
                    this.pParrent.bDaemonStatus.Value = false;
                    m_bToolIO = false;

                    pParrent.AddLog("Trying socket Connection...(TCP/IP=" + pParrent.DaemonEdit.Text + ")");

                    // On failure it falls back to the listening mode through DoInit rather than
                    // retrying the outgoing connect.
                    DoInit();
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }
        /// <summary>
        /// Starts an asynchronous send of the whole buffer and returns OES_NO_ERROR (1) once it is
        /// queued; errors that occur after queuing surface only in SendCallBack. A synchronous
        /// SocketException returns the native error code negated, so a result below 1 means
        /// failure.
        /// </summary>
        public int  BeginSend(byte[] buffer)
        {
            try
            {
                SocketCallback.BeginSend(buffer, 0, buffer.Length, SocketFlags.None, new AsyncCallback(SendCallBack), SocketCallback);

            }
            catch (SocketException se)
            {
                SocketConnected = false;
                pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");
                this.pParrent.bDaemonStatus.Value = false;
                m_bToolIO = false;

                // The link is torn down before relistening: TC values are reset, both sockets
                // closed, then a new listener opened.
                collectionNonActive();
                SocketClose();
                DoInit();
                
                return -1 * se.NativeErrorCode;
            }
            return OES_NO_ERROR;
        }

        /// <summary>
        /// A completed send of zero bytes, or a ConnectionReset, closes both sockets and restarts
        /// listening; other socket errors are ignored.
        /// </summary>
        private void SendCallBack(IAsyncResult IAR)
        {
            try
            {
                Socket StateSocket = (Socket)IAR.AsyncState;
                int sentBytes = StateSocket.EndSend(IAR);
                if (sentBytes < 1)
                {
                    SocketClose();
                    this.DoInit();
                }
            }
            catch (SocketException se1)
            {
                if (se1.SocketErrorCode == SocketError.ConnectionReset)
                {
                    SocketConnected = false;
                    pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");

                    SocketClose();
                    DoInit();
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }
        /// <summary>
        /// Posts the next receive on SocketCallback into recvBuffer from offset 0, overwriting the
        /// previous packet.
        /// </summary>
        public void Receive()
        {
            SocketCallback.BeginReceive(recvBuffer, 0, recvBuffer.Length, SocketFlags.None, new AsyncCallback(OnReceiveCallBack), SocketCallback);
        }
        /// <summary>
        /// Each completed receive posts the next one on the same buffer. Receiving zero bytes means
        /// the host closed the link, so both sockets are closed and a fresh listener is opened.
        /// </summary>
        private void OnReceiveCallBack(IAsyncResult IAR)
        {
            try
            {
                Socket Handler = (Socket)IAR.AsyncState;
                Socket ReceiveSocke = Handler;
                // EndReceive returns the byte count of this read only, not of a whole host
                // message.
                int UsrBytes = ReceiveSocke.EndReceive(IAR);

                if (UsrBytes == 0)
                {
                    SocketConnected = false;
                    pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");
                    SocketClose();

                    DoInit();
                    return;
                }

                /* Packet 수신 및 로그 기록 */
                if (UsrBytes != 0)
                {
                    /* Buffer to byte[] 변경 */
                    var packet = new ArraySegment<byte>(recvBuffer).Take(UsrBytes).ToArray();

                    // Logs the bytes as decimal values joined by dashes, then as text in the
                    // system default encoding with NUL padding trimmed from both ends.
                    pParrent.AddLog("[Receive] : Packet:" + String.Join("-", packet) + ", Encoding:" + Encoding.Default.GetString(packet).Trim('\0'));

                    // A 1-byte read is logged but not parsed; reads under 18 bytes are also
                    // dropped later by ResponsePacket.
                    if (UsrBytes > 1)
                        ResponsePacket(packet, UsrBytes);
                }
                
                //Again receive
                Receive();
            }
            catch (SocketException Ex)
            {

                // ConnectionReset and ConnectionAborted both close and relisten; any other socket
                // error ends the receive loop because Receive is not called again.
                if (Ex.SocketErrorCode == SocketError.ConnectionReset)
                {
                    SocketConnected = false;
                    pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");
                    SocketClose();

                    DoInit();
                }
                else if(Ex.SocketErrorCode == SocketError.ConnectionAborted)
                {
                    SocketConnected = false;
                    pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");
                    SocketClose();

                    DoInit();
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }
        /// <summary>
        /// Closes whichever sockets exist without setting them to null, so later calls close them
        /// again; pending callbacks on them then end in ObjectDisposedException.
        /// </summary>
        public void SocketClose()
        {
            if (SocketListener != null)     SocketListener.Close();
            if (SocketCallback != null)     SocketCallback.Close();
        }
        /// <summary>
        /// Manual stop: closes both sockets and does not call DoInit, so listening ends until
        /// TibRVStart runs again.
        /// </summary>
        public void SocketStop()
        {
            try
            {
                SocketClose();

                    pParrent.AddLog("Try TCP/IP DisConnecting...");
                    pParrent.ZenrilinUIGetMsg("Zenrilin_Status_Req");

                    // Invoke marshals the control changes to the UI thread when SocketStop runs
                    // from a socket callback thread; on the UI thread they are set directly.
                    if (pParrent.InvokeRequired)
                    {
                        try
                        {
                            pParrent.Invoke(new MethodInvoker(delegate() { pParrent.btnRVON_OFF.Text = "CONNECTION"; }));
                            pParrent.Invoke(new MethodInvoker(delegate() { pParrent.SettingGroup.Enabled = true; }));
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        pParrent.btnRVON_OFF.Text           = "CONNECTION";
                        pParrent.SettingGroup.Enabled       = true;
                    }
                    
                    this.pParrent.bDaemonStatus.Value = false;
                    m_bToolIO                       = false;
                    // Clearing m_bRun marks the link as stopped for the rest of the tool; the
                    // socket code here never checks it.
                    m_bRun                          = false;

                pParrent.AddLog("HOST DisConnecting...success");

                collectionNonActive();

            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Sets every row's TC to -1 and calls ResetItem at that row's position so the bound view
        /// repaints it; index must advance in step with the foreach order.
        /// </summary>
        private void collectionNonActive()
        {
            int index = 0;
            foreach (RV_SVIDData item in pParrent.OESDatacollection)
            {
                item.TC = -1d;
                pParrent.OESDatacollection.ResetItem(index);
                index++;
            }
        }

        #region data Create & ReceiveMessage

        public class StateObject
        {
            // Size of receive buffer.
            public const int BufferSize = 1024;
            // Receive buffer.
            public byte[] buffer = new byte[BufferSize];
            // Received data string.
            public StringBuilder sb = new StringBuilder();

            public Socket workSocket = null;
        }
        public int OES_NO_ERROR        = 1;
        public int OES_CONNECTION_ERROR = -10001;
        public int OES_DATA_TIMEOUT    = -10005;
        int queueTimeout = 5;
        
        bool bpacketLoss = false;
        /// <summary>
        /// Splits a received packet into the 18-byte header and any remaining bytes, marshals the
        /// header into PacketHeader and dispatches. Example: a 19-byte packet gives payloadSize 1,
        /// rcvData holding byte 18, and PerformCommand with that payload; an exact 18-byte packet
        /// dispatches with a null payload. Packets under 18 bytes are ignored, and every path
        /// returns OES_NO_ERROR.
        /// </summary>
        public int ResponsePacket(byte[] packet, int length)
        {
            Protocols.PacketHeader zsh = new Protocols.PacketHeader();

            // 17 timestamp bytes plus one command byte, matching the Pack = 1 PacketHeader layout.
            int headerSize = 18;
            if (length < headerSize || packet.Length < headerSize)
                return OES_NO_ERROR;

            int payloadSize = packet.Length - headerSize;
            byte[] rcvHeader = new byte[headerSize];
            byte[] rcvData = null;

            Buffer.BlockCopy(packet, 0, rcvHeader, 0, headerSize);
            
            if (payloadSize > 0)
            {
                rcvData = new byte[payloadSize];
                Buffer.BlockCopy(packet, headerSize, rcvData, 0, payloadSize);
            }

            // Header bytes 0 to 16 become ucDateTime and byte 17 becomes ucCommand.
            zsh = (Protocols.PacketHeader)ByteToStructure(rcvHeader, typeof(Protocols.PacketHeader));
            
            if (length == headerSize)
            {
                PerformCommand(zsh);

                bpacketLoss = false;
            }
            else if(length > headerSize)
            {
                bpacketLoss = true;
                PerformCommand(zsh, rcvData);
            }

            return OES_NO_ERROR;
        }
        /// <summary>
        /// Each reply is an 18-byte header from getSendHeader plus an optional body; requests 111
        /// to 115 are answered with codes 0xD1 to 0xD5, and 121 to 125 with 0xE1 to 0xE5. Commands
        /// 116 to 120 go to the parent's DataSendCommand with no reply sent here, and unknown
        /// commands are ignored. A header-only 121 or 124 leaves RecievePayload null, so indexing
        /// it throws into the catch, which shows a message box and sends nothing.
        /// </summary>
        public int PerformCommand(Protocols.PacketHeader sReceiveHeader, byte[] RecievePayload = null)
        {
            try
            {
                if (sReceiveHeader.ucCommand == 111)
                {
                    pParrent.pParrent.Start();
                    // 0xD3 - 2 gives 0xD1, the reply code for command 111, sent as a header with
                    // no body.
                    byte[] midhead = getSendHeader(0xD3 - 2);

                    BeginSend(midhead);
                    pParrent.AddLog("[Send] : COMMAND:Gathering_Start_Res, Packet:" + String.Join("-", midhead) + ", Encoding:" + Encoding.Default.GetString(midhead).Trim('\0'));

                    String zeusmsg = "DateTime = " + DateTime.Now.ToString("yyyyMMdd-HHmmss.f") + "|" + "ZenrilinCommand = Gathering_Start_Res";
                    pParrent.ZenrilinUISendMsg(zeusmsg);
                }
                else if(sReceiveHeader.ucCommand == 112)
                {
                    pParrent.pParrent.Stop();
                    byte[] midhead = getSendHeader(0xD2);

                    BeginSend(midhead);
                    pParrent.AddLog("[Send] : COMMAND:Gathering_Stop_Res, Packet:" + String.Join("-", midhead) + ", Encoding:" + Encoding.Default.GetString(midhead).Trim('\0'));

                    String zeusmsg = "DateTime = " + DateTime.Now.ToString("yyyyMMdd-HHmmss.f") + "|" + "ZenrilinCommand = Gathering_Stop_Res";
                    pParrent.ZenrilinUISendMsg(zeusmsg);
                }
                else if (sReceiveHeader.ucCommand == 113)
                {
                    byte read = 0x01;
                    byte[] midhead = getSendHeader(0xD3);
                    
                    // A one-byte body after the header gives a 19-byte reply.
                    byte[] arrLength  = byteCombine(midhead, read);

                    BeginSend(arrLength);
                    pParrent.AddLog("[Send] : COMMAND:Alarm_Clear_Res, Packet:" + String.Join("-", arrLength) + ", Encoding:" + Encoding.Default.GetString(arrLength).Trim('\0'));
                }
                else if (sReceiveHeader.ucCommand == 114)
                {
                    byte read = 0x01;
                    byte[] midhead = getSendHeader(0xD4);
                    
                    byte[] arrLength = byteCombine(midhead, read);

                    BeginSend(arrLength);
                    pParrent.AddLog("[Send] : COMMAND:Alarm_Status_Res, Packet:" + String.Join("-", arrLength) + ", Encoding:" + Encoding.Default.GetString(arrLength).Trim('\0'));
                }
                else if (sReceiveHeader.ucCommand == 115)
                {
                    Protocols.KSPStatus read = checkDeviceStatus();
                    byte[] midhead = getSendHeader(0xD5);

                    // KSPStatus marshals to 2 bytes, so the reply is 20 bytes.
                    byte[] readbuff = StructureToByte(read);
                    byte[] arrLength = byteArrayCombine(midhead, readbuff);

                    BeginSend(arrLength);
                    pParrent.AddLog("[Send] : COMMAND:KSP_Status_Res, Packet:" + String.Join("-", arrLength) + ", Encoding:" + Encoding.Default.GetString(arrLength).Trim('\0'));
                }
                else if (sReceiveHeader.ucCommand == 121)
                {
                    if (RecievePayload[0] == 1)
                    {
                    }
                    else
                    {

                    }


                    byte read = 0x00;
                    byte[] midhead = getSendHeader(0xE1);

                    byte[] arrLength = byteCombine(midhead, read);

                    BeginSend(arrLength);
                    pParrent.AddLog("[Send] : COMMAND:Lamp_OnOff_Res, Packet:" + String.Join("-", arrLength) + ", Encoding:" + Encoding.Default.GetString(arrLength).Trim('\0'));
                }
                else if (sReceiveHeader.ucCommand == 122)
                {
                    byte read = 0;

                    byte[] midhead = getSendHeader(0xE2);

                    byte[] arrLength = byteCombine(midhead, read);

                    BeginSend(arrLength);
                    pParrent.AddLog("[Send] : COMMAND:Lamp_Status_Res, Packet:" + String.Join("-", arrLength) + ", Encoding:" + Encoding.Default.GetString(arrLength).Trim('\0'));
                }
                else if (sReceiveHeader.ucCommand == 123)
                {
                    int read = 651654333;
                    // An int marshals to 4 bytes in native byte order, so this reply is 22 bytes.
                    byte[] readbuff = StructureToByte(read);
                    
                    byte[] midhead = getSendHeader(0xE3);

                    byte[] arrLength = byteArrayCombine(midhead, readbuff);


                    BeginSend(arrLength);
                    pParrent.AddLog("[Send] : COMMAND:Lamp_UseTime_Res, Packet:" + String.Join("-", arrLength) + ", Encoding:" + Encoding.Default.GetString(arrLength).Trim('\0'));
                }
                else if (sReceiveHeader.ucCommand == 124)
                {
                    byte read = 0x00;
                    if (RecievePayload[0] == 1)
                    {
                        read = 0x01;
                    }
                    else
                    {
                        read = 0x01;
                    }
                    
                    byte[] midhead = getSendHeader(0xE4);

                    byte[] arrLength = byteCombine(midhead, read);

                    BeginSend(arrLength);
                    pParrent.AddLog("[Send] : COMMAND:Mode_Change_Res, Packet:" + String.Join("-", arrLength) + ", Encoding:" + Encoding.Default.GetString(arrLength).Trim('\0'));
                }
                else if (sReceiveHeader.ucCommand == 125) //내부 제어모드 조회
                {
                    byte read = 0x01;
                    
                    byte[] midhead = getSendHeader(0xE5);

                    byte[] arrLength = byteCombine(midhead, read);

                    BeginSend(arrLength);
                    pParrent.AddLog("[Send] : COMMAND:Mode_Status_Res, Packet:" + String.Join("-", arrLength) + ", Encoding:" + Encoding.Default.GetString(arrLength).Trim('\0'));
                }
                else if (sReceiveHeader.ucCommand == 116 ||
                    sReceiveHeader.ucCommand == 117 ||
                    sReceiveHeader.ucCommand == 118 ||
                    sReceiveHeader.ucCommand == 119 ||
                    sReceiveHeader.ucCommand == 120)
                {
                    pParrent.DataSendCommand(sReceiveHeader.ucCommand);
                }

            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Socket Start Error");
            }

            return OES_NO_ERROR;
        }
        /// <summary>
        /// Starts with both status bytes at 1; the first device in DevInfo with Connected false
        /// sets both to 0 and stops the scan. An empty device list returns 1 and 1.
        /// </summary>
        public Protocols.KSPStatus checkDeviceStatus()
        {
            Protocols.KSPStatus GetHeader = new Protocols.KSPStatus();

            GetHeader.Device_Status = 1;
            GetHeader.Gathering_Status = 1;
            foreach (MDIMainFrm.GroupDevInfo StrDeviceInfo in pParrent.pParrent.m_GroupDevList.DevInfo)
            {
                if (StrDeviceInfo.Connected == false)
                {
                    GetHeader.Device_Status = 0;
                    GetHeader.Gathering_Status = 0;
                    break;
                }
                else
                {
                    // Checks ThreadData for null before IsBusy because a connected channel may not
                    // have a processing worker yet.
                    if (MDIMainFrm.m_SpectraData[StrDeviceInfo.Channel].pDataProcessing.ThreadData != null)
                        if (MDIMainFrm.m_SpectraData[StrDeviceInfo.Channel].pDataProcessing.ThreadData.IsBusy == true)
                            GetHeader.Gathering_Status = 1;
                }
            }

            return GetHeader;
        }
        /// <summary>
        /// The timestamp format yields exactly 17 ASCII characters (8 date digits, a dash, 6 time
        /// digits, a dot, one tenth-of-second digit), which UTF-8 encodes to the 17 bytes the
        /// SizeConst of ucDateTime requires for marshalling.
        /// </summary>
        public byte[] getSendHeader(byte ucCommand)
        {
            Protocols.PacketHeader getHeader = new Protocols.PacketHeader();
            DateTime dt = System.DateTime.Now;
            
            getHeader.ucCommand = ucCommand;
            getHeader.ucDateTime = System.Text.Encoding.UTF8.GetBytes(dt.ToString("yyyyMMdd-HHmmss.f"));

            return StructureToByte(getHeader);
        }
        
        #region write the structure in a Bytearray
        /// <summary>
        /// Copies the bytes into unmanaged memory, marshals a structure of the given type from it
        /// and frees the memory; data must be at least the marshalled size of type.
        /// </summary>
        public  object ByteToStructure(byte[] data, Type type)
        {
            IntPtr buff = System.Runtime.InteropServices.Marshal.AllocHGlobal(data.Length);
            System.Runtime.InteropServices.Marshal.Copy(data, 0, buff, data.Length);
            object obj = System.Runtime.InteropServices.Marshal.PtrToStructure(buff, type);

            System.Runtime.InteropServices.Marshal.FreeHGlobal(buff);

            return obj;
        }

        /// <summary>
        /// Pins the new array so StructureToPtr can write the marshalled form straight into it;
        /// fDeleteOld is false because the buffer is fresh and holds nothing to free.
        /// </summary>
        public unsafe byte[] StructureToByte(object obj)
        {
            // The array length comes from Marshal.SizeOf, so a 2-byte KSPStatus gives 2 bytes and
            // an 18-byte PacketHeader gives 18.
            int datasize = System.Runtime.InteropServices.Marshal.SizeOf(obj);
            byte[] data = new byte[datasize];

            fixed (byte* rPoint = data)
            {
                IntPtr pnt = (IntPtr)rPoint;
                System.Runtime.InteropServices.Marshal.StructureToPtr(obj, pnt, false);
            }
            return data;
        }

        /// <summary>
        /// Returns a new array with a followed by b, used to append a reply body to a header.
        /// </summary>
        public byte[] byteArrayCombine(byte[] a, byte[] b)
        {
            byte[] c = new byte[a.Length + b.Length];
            Buffer.BlockCopy(a, 0, c, 0, a.Length);
            Buffer.BlockCopy(b, 0, c, a.Length, b.Length);

            return c;
        }
        /// <summary>
        /// Returns a new array one longer than a with b as its last byte, used for single-byte
        /// reply bodies.
        /// </summary>
        private byte[] byteCombine(byte[] a, byte b)
        {
            byte[] result = new byte[a.Length + 1];

            Buffer.BlockCopy(a, 0, result, 0, a.Length);
            result[a.Length] = b;

            return result;
        }

            #endregion

        #endregion
    }
}
