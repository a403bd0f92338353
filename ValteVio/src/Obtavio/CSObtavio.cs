/*
 * Runs a TCP client link to a host given as "address:port" in the group settings and answers
 * request commands on it. TibRVStart reads the parent form's fields and calls SocketConnection,
 * which builds the endpoint and calls DoInit; DoInit makes a socket and starts an asynchronous
 * connect whose callback stores the connected socket in SocketCallback and starts a receive loop.
 * Each read goes to ResponsePacket, which splits off an 18-byte header, and PerformCommand replies
 * through BeginSend. Resets seen in the callbacks close both sockets and rerun DoInit, while
 * SocketStop ends the link and restores the parent's controls. pParrent must be set before
 * TibRVStart.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Runtime.ConstrainedExecution;
using Newtonsoft.Json;
using Thorlabs.TSI.TLCameraInterfaces;
using Thorlabs.TSI.TLCamera;

namespace ValteVio.Obtavio
{
    class CSObtavio
    {       
        // Socket와 관련된 변수
        public DateTime RefToolIOTime;
        private Thread m_ThreadDispatchEvent;
        /// <summary>
        /// Owning tool form; the methods read its edits, log, status flag and data collection, so
        /// it must be assigned before TibRVStart.
        /// </summary>
        public ObtavioTool pParrent;
        public Socket SocketClient = null;
        /// <summary>
        /// Socket used for every send and receive once connected; after an active connect it is the
        /// same object as SocketClient.
        /// </summary>
        public Socket SocketCallback = null;
        private IPAddress SocketIPAddress = null;
        private int PORT;
        private IPEndPoint SocketIPEndPoint = null;
        /// <summary>
        /// One buffer shared by every receive; it is allocated in SocketConnection and overwritten
        /// by each read, so a read is copied out before the next receive is posted.
        /// </summary>
        private byte[] recvBuffer = null;
        /// <summary>
        /// Largest number of bytes one read can return.
        /// </summary>
        private const int MAXSIZE = 5000;
        public bool SocketConnected = false;

        public string strService = "";
        public string strNetwork = "";
        public string strDaemon = "";
        public string strSubject_Nonsecs = "";
        public string strSubject_TC = "";

        public bool m_bRun = false;

        /// <summary>
        /// Set with SocketConnected on a successful connect and cleared on failure or stop.
        /// </summary>
        public bool m_bToolIO = false;
        private int queueTimeout = 5;
        
        /// <summary>
        /// True when the last parsed read carried bytes after the 18-byte header, false when it was
        /// a bare header.
        /// </summary>
        private bool bpacketLoss = false;

        /// <summary>
        /// Return codes; BeginSend returns OES_NO_ERROR (1) on a posted send.
        /// </summary>
        public int OES_NO_ERROR = 1;
        public int OES_CONNECTION_ERROR = -10001;
        public int OES_DATA_TIMEOUT = -10005;


        public CSObtavio()
        {

        }


        /// <summary>
        /// strDaemon takes the edit text before SocketConnection overwrites that edit from the
        /// settings. Any exception while building the endpoint or starting the connect, such as a
        /// malformed port, is routed to SocketStop, and the method returns true either way, so the
        /// result says nothing about the connection.
        /// </summary>
        public bool TibRVStart()
        {

            strDaemon = pParrent.DaemonEdit.Text;  // daemon
            strSubject_Nonsecs = pParrent.NonSECSEdit.Text; // Nonsecs Subject
            strSubject_TC = pParrent.TCSEdit.Text; // TCS Subject

            pParrent.btnRVON_OFF.Text = "DISCONNECTION";
            try
            {
                SocketConnection();
            }
            catch
            {
                SocketStop();
            }
            
            return true;
        }

        /// <summary>
        /// 소캣통신을 연결합니다.
        /// </summary>
        public void SocketConnection()
        {
            // The settings value replaces whatever the edit held, so the stored setting, not the
            // typed text, decides the target.
            pParrent.DaemonEdit.Text = pParrent.pParrent.m_GroupDevList.RVSetting.SECIPAddress;
            IPAddress ipAddress;
            
            if (pParrent.DaemonEdit.Text == "")
            {
                // With no address set, the first address resolved for the local host name is used
                // with port 8000, and the edit shows it as "address:8000".
                IPHostEntry localHost = Dns.Resolve(Dns.GetHostName());
                ipAddress = localHost.AddressList[0];
                PORT = 8000;
                pParrent.DaemonEdit.Text = ipAddress.ToString() + ":" + PORT.ToString();
            }
            else
            {
                string[] ipHostPORT = pParrent.DaemonEdit.Text.Split(':');
                ipAddress = IPAddress.Parse(ipHostPORT[0]);
                PORT = int.Parse(ipHostPORT[1]);
            }

            SocketIPAddress = ipAddress;
            recvBuffer = new byte[MAXSIZE];
            SocketIPEndPoint = new IPEndPoint(SocketIPAddress, PORT);
            DoInit();
        }

        /// <summary>
        /// Socket Connection을 Wait하도록 세팅합니다.
        /// </summary>
        public void DoInit()
        {
            // A new IPv4 TCP socket is made on each call because DoInit is also the reconnect path
            // after SocketClose, and a closed socket cannot connect again. A SendTimeout of 0
            // means sends never time out.
            SocketClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            SocketClient.SendTimeout = 0;
            pParrent.AddLog("Wait Client Connection...(HOST = " + pParrent.DaemonEdit.Text + ")");
            BeginConnection();
        }

        /// <summary>
        /// 소켓 연결을 대기합니다.
        /// </summary>
        private void BeginConnection()
        {
            try
            {
                // The socket itself is passed as the state object so ConnectCallBack can finish
                // the connect on the same instance.
                SocketClient.BeginConnect(SocketIPEndPoint, new AsyncCallback(ConnectCallBack), SocketClient);
            }
            catch (SocketException e)
            {
                // Connect failures raised before the callback clear the link flags and set TC to
                // -1 on every collected item.
                SocketConnected = false;
                m_bToolIO = false;
                pParrent.bDaemonStatus.Value = false;
                collectionNonActive();

                // A synchronous connect failure stops the link, and the user can connect again.
                SocketStop();
            }
        }

        /// <summary>
        /// (Passive Type) 소켓 연결이 성공하면 PC로부터 Accpet한다.
        /// </summary>
        /// <param name="IAR"></param>
        private void AcceptCallBack(IAsyncResult IAR)
        {
            try
            {
                // Accept-side counterpart of ConnectCallBack: the socket returned by EndAccept
                // becomes SocketCallback and the same receive loop and status setup follow.
                Socket socket = (Socket)IAR.AsyncState;
                Socket clientSocket = socket.EndAccept(IAR);
                SocketCallback = clientSocket;
                SocketCallback.BeginReceive(recvBuffer, 0, recvBuffer.Length, SocketFlags.None, new AsyncCallback(OnReceiveCallBack), SocketCallback);
                RefToolIOTime = DateTime.Now;
                SocketConnected = true;
                m_bToolIO = true;
                pParrent.bDaemonStatus.Value = true;

                pParrent.InitSendParam();

                pParrent.AddLog("Clinent Connection...OK!!!!!! (TCP/IP=" + clientSocket.RemoteEndPoint.ToString() + ")");


            }
            catch (SocketException e)
            {
                // Only NotConnected restarts DoInit; other socket errors end the attempt with
                // nothing pending.
                if (e.SocketErrorCode == SocketError.NotConnected)
                {
                    SocketConnected = false;
                    pParrent.bDaemonStatus.Value = false;
                    m_bToolIO = false;
                    pParrent.AddLog("Wait Client Connection...(HOST = " + pParrent.DaemonEdit.Text + ")");
                    DoInit();
                }
            }
            catch (ObjectDisposedException e)
            {
                //socket에 접속할수없을떄 이렇게 처리함
            }
        }

        /// <summary>
        /// (Active Type) 소켓 연결이 성공하면 Callback 합니다.
        /// </summary>
        /// <param name="IAR"></param>
        private void ConnectCallBack(IAsyncResult IAR)
        {
            try
            {
                Socket socket = (Socket)IAR.AsyncState;
                IPEndPoint RemoteEndpoint = (IPEndPoint)socket.RemoteEndPoint;
                // EndConnect throws when the connect failed; only NotConnected leads to another
                // DoInit, so other errors such as a refused connection leave no connect or receive
                // pending.
                socket.EndConnect(IAR);
                SocketCallback = socket;
                // The first receive is posted before the flags are set and InitSendParam runs, so
                // the loop is already armed when the parent starts sending.
                SocketCallback.BeginReceive(recvBuffer, 0, recvBuffer.Length, SocketFlags.None, new AsyncCallback(OnReceiveCallBack), SocketCallback);
                RefToolIOTime = DateTime.Now;
                SocketConnected = true;
                m_bToolIO = true;
                pParrent.bDaemonStatus.Value = true;

                pParrent.InitSendParam();

                pParrent.AddLog("socket Connection...OK!!!!!! (TCP/IP=" + pParrent.DaemonEdit.Text);
            }
            catch (SocketException e)
            {
                if (e.SocketErrorCode == SocketError.NotConnected)
                {
                    SocketConnected = false;
                    pParrent.bDaemonStatus.Value = false;
                    m_bToolIO = false;

                    pParrent.AddLog("Trying socket Connection...(TCP/IP=" + pParrent.DaemonEdit.Text + ")");
                    DoInit();
                }
            }
            catch (ObjectDisposedException e)
            {
                //socket에 접속할수없을떄 이렇게 처리함
            }
        }

        /// <summary>
        /// 소켓에 Begin Send 합니다
        /// </summary>
        /// <param name="buffer"></param>
        public int BeginSend(byte[] buffer)
        {
            try
            {
                // Needs SocketCallback to be set by a completed connect. OES_NO_ERROR only means
                // the send was queued; SendCallBack checks how it ended.
                SocketCallback.BeginSend(buffer, 0, buffer.Length, SocketFlags.None, new AsyncCallback(SendCallBack), SocketCallback);
            }
            catch (SocketException e)
            {
                SocketConnected = false;
                pParrent.bDaemonStatus.Value = false;
                m_bToolIO = false;

                // A synchronous send failure clears the collection's TC values, closes both
                // sockets and starts a new connect, returning the native error negated, e.g. 10054
                // becomes -10054.
                collectionNonActive();
                SocketClose();
                DoInit();
                return -1 * e.NativeErrorCode;
            }
            return OES_NO_ERROR;
        }

        /// <summary>
        /// Socket의 Send Callback을 RaiseEvent합니다.
        /// </summary>
        /// <param name="IAR"></param>
        private void SendCallBack(IAsyncResult IAR)
        {
            try
            {
                Socket socket = (Socket)IAR.AsyncState;
                int sent = socket.EndSend(IAR);
                // EndSend reporting fewer than one byte is treated as a dead link and triggers a
                // reconnect.
                if (sent < 1)
                {
                    SocketClose();
                    DoInit();
                }
            }
            catch (SocketException e)
            {
                // Only ConnectionReset reconnects here; other send errors are dropped.
                if (e.SocketErrorCode == SocketError.ConnectionReset)
                {
                    SocketConnected = false;
                    SocketClose();
                    DoInit();
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }


        /// <summary>
        /// Socket에 Begin Receive 합니다.
        /// </summary>
        public void Receive()
        {
            // Reposts a read into the shared recvBuffer; it is called only from OnReceiveCallBack
            // after the previous read was copied out.
            SocketCallback.BeginReceive(recvBuffer, 0, recvBuffer.Length, SocketFlags.None, new AsyncCallback(OnReceiveCallBack), SocketCallback);
        }


        /// <summary>
        /// Socket의 Receive Callback을 RaiseEvent합니다.
        /// </summary>
        /// <param name="IAR"></param>
        private void OnReceiveCallBack(IAsyncResult IAR)
        {
            try
            {
                Socket socket = (Socket)IAR.AsyncState;
                Socket remoteSocket = socket;
                // Socket that came in as the state object; EndReceive gives the count of bytes
                // placed in recvBuffer.
                int received = remoteSocket.EndReceive(IAR);
                // A zero-byte read means the peer closed the connection, so the link is closed and
                // rebuilt. Single-byte reads are logged but never parsed.
                if (received == 0)
                {
                    SocketConnected = false;
                    SocketClose();
                    DoInit();
                    return;
                }
                if (received != 0)
                {
                    // The read is copied out of the shared buffer, and the log shows its bytes as
                    // decimals joined by '-', e.g. {1, 2} as "1-2".
                    byte[] packet = recvBuffer.Take(received).ToArray();
                    pParrent.AddLog("[Receive] : Packet:" + string.Join("-", packet) + ", Encoding:" + System.Text.Encoding.Default.GetString(packet).Trim('\0'));
                    // ResponsePacket takes each read as one whole message and passes its length as
                    // both the array size and the count.
                    if (received > 1)  ResponsePacket(packet, received);                    
                }
                // The next read is posted only after parsing and replying, so the buffer isn't
                // refilled while a packet is handled.
                Receive();
            }
            catch (SocketException e)
            {
                // Reset and aborted connections both close and reconnect; other error codes leave
                // no receive pending.
                if (e.SocketErrorCode == SocketError.ConnectionReset)
                {
                    SocketConnected = false;
                    SocketClose();
                    DoInit();
                }
                else if (e.SocketErrorCode == SocketError.ConnectionAborted)
                {
                    SocketConnected = false;
                    SocketClose();
                    DoInit();
                }   //Connection Close
            }
            catch (ObjectDisposedException e)
            {

            }
        }

        /// <summary>
        /// 소켓을 Close 합니다
        /// </summary>
        public void SocketClose()
        {            
            // Both sockets are closed; after an active connect they are the same object, and
            // pending callbacks then end in their ObjectDisposedException handlers.
            if (SocketClient != null)
                SocketClient.Close();
            if (SocketCallback != null)
                SocketCallback.Close();
        }

        /// <summary>
        /// Receive 관련 스레드 종료 함수
        /// </summary>
        public void SocketStop()
        {
            try
            {
                SocketClose();
                pParrent.AddLog("Try TCP/IP DisConnecting...");


                // SocketStop can run on socket callback threads, so the button and settings group
                // are changed through Invoke on the UI thread, and Invoke failures are ignored.
                if (pParrent.InvokeRequired)
                {
                    try
                    {
                        pParrent.Invoke(new MethodInvoker(() => {
                            pParrent.btnRVON_OFF.Text = "CONNECTION";
                        }));

                        pParrent.Invoke(new MethodInvoker(() => {
                            pParrent.SettingGroup.Enabled = true;
                        }));
                    }
                    catch { }
                }
                else
                {
                    pParrent.btnRVON_OFF.Text = "CONNECTION";
                    pParrent.SettingGroup.Enabled = true;
                }

                pParrent.bDaemonStatus.Value = false;

                // Clearing these flags and the collection's TC values marks the link as down for
                // the parent.
                m_bToolIO = false;
                m_bRun = false;
                pParrent.AddLog("HOST DisConnecting...success");

                collectionNonActive();

            }
            catch
            { /* 스레드 종료 처리가 되지 않으면 예외처리... */ }
        }
        
        /// <summary>
        /// Sets TC to -1 on every collected item and calls ResetItem with an index kept in step
        /// with the loop order so the views bound to the list refresh.
        /// </summary>
        private void collectionNonActive()
        {
            int index = 0;
            foreach (RV_SVIDData data in pParrent.OESDatacollection)
            {
                data.TC = -1;
                pParrent.OESDatacollection.ResetItem(index);
                index++;
            }
        }

        /// <summary>
        /// Socket에서 Receive된 Packet을 해석
        /// </summary>
        /// <param name="packet"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public int ResponsePacket(byte[] packet, int length)
        {
            // Reads under 18 bytes are ignored with success. An 18-byte read runs PerformCommand
            // with the header alone; a longer one, e.g. 25 bytes, passes the remaining 7 bytes as
            // payload.
            Protocols.PacketHeader PrimaryHeader = new Protocols.PacketHeader();
            int headerSize = 18; // Header Size
            if (packet.Length < headerSize) return OES_NO_ERROR;
            int RemainSize = packet.Length - headerSize; //나머지사이즈
            Byte[] HeaderPacket = new byte[headerSize];
            Byte[] IdaqDevPacket = null;

            Buffer.BlockCopy(packet, 0, HeaderPacket, 0, headerSize);
            if (RemainSize > 0)
            {
                IdaqDevPacket = new byte[RemainSize];
                Buffer.BlockCopy(packet, headerSize, IdaqDevPacket, 0, RemainSize);
            }


            // Marshals the first 18 bytes into PacketHeader: 17 timestamp bytes, then the command
            // byte at offset 17.
            PrimaryHeader = (Protocols.PacketHeader)ByteToStructure(HeaderPacket, typeof(Protocols.PacketHeader));


            if(length == headerSize)
            {
                PerformCommand(PrimaryHeader);
                bpacketLoss = false;
            }
            else if(length > headerSize)
            {
                bpacketLoss = true;
                PerformCommand(PrimaryHeader, IdaqDevPacket);
            }

            return OES_NO_ERROR;
        }



        /// <summary>
        /// Each request code is answered with the code plus 100, e.g. 113 with 213. Codes 111 and
        /// 112 reply with a single 0x01 byte, and 112 also clears m_bRun; 113 sends the 2-byte
        /// status, 114 the 4-byte count, and 115 and 116 leave the reply to the parent. Other codes
        /// get no reply, any exception is swallowed, and the result is always OES_NO_ERROR.
        /// </summary>
        public int PerformCommand(Protocols.PacketHeader sReceiveHeader, Byte[] RecievePayload = null)
        {
            try
            {
                if (sReceiveHeader.ucCommand == 111)   //Gathring 시작
                {
                    byte[] header = getSendHeader(211);
                    byte[] payload = new byte[1];
                    payload[0] = 0x01;


                    byte[] packet = byteArrayCombine(header, payload);

                    BeginSend(packet);

                    // Only the 18 header bytes are logged here, not the 0x01 payload that was
                    // sent.
                    pParrent.AddLog("[Send] : COMMAND:Gathering_Start_Res, Packet:" + string.Join("-", header) + ", Encoding:" + System.Text.Encoding.Default.GetString(header).Trim('\0'));

                }
                else if (sReceiveHeader.ucCommand == 112)   //Gathering 정지
                {
                    m_bRun = false;
                    byte[] header = getSendHeader(212);
                    byte[] payload = new byte[1];
                    payload[0] = 0x01;
                    byte[] packet = byteArrayCombine(header, payload);

                    BeginSend(packet);

                    pParrent.AddLog("[Send] : COMMAND:Gathering_Stop_Res, Packet:" + string.Join("-", header) + ", Encoding:" + System.Text.Encoding.Default.GetString(header).Trim('\0'));
                }
                else if (sReceiveHeader.ucCommand == 113)   //KSP Status 조회
                {
                    Protocols.KSPStatus cStatus =  checkDeviceStatus();
                    byte[] header = getSendHeader(213);
                    // KSPStatus marshals to two bytes, so the reply packet is 20 bytes long.
                    byte[] payload = StructureToByte(cStatus);

                    byte[] packet = byteArrayCombine(header, payload);

                    BeginSend(packet);

                    pParrent.AddLog("[Send] : COMMAND:KSP_Status_Res, Packet:" + string.Join("-", packet) + ", Encoding:" + System.Text.Encoding.Default.GetString(packet).Trim('\0'));


                }
                else if (sReceiveHeader.ucCommand == 114)   //SVID COUNT 조회
                {
                    byte[] header = getSendHeader(214);
                    Protocols.VIDCount cCnt = new Protocols.VIDCount();
                    // The count is written as a 4-byte int in the machine's byte order, making a
                    // 22-byte packet.
                    cCnt.nVIDCount = pParrent.m_EESSensorInform.SVIDCnt;
                    byte[] payload = StructureToByte(cCnt);
                    byte[] packet = byteArrayCombine(header, payload);

                    BeginSend(packet);

                    pParrent.AddLog("[Send] : COMMAND:KSP_Status_Res, Packet:" + string.Join("-", packet) + ", Encoding:" + System.Text.Encoding.Default.GetString(packet).Trim('\0'));
                }
                else if (sReceiveHeader.ucCommand == 115)   //VID 리스트 보낼 예정
                {
                    pParrent.VIDSendCommand(215);
                }
                else if (sReceiveHeader.ucCommand == 116)   //Data 리스트 보낼 예정
                {
                    pParrent.DataSendCommand(216);
                }
            }
            catch { }
            return OES_NO_ERROR;
        }

        /// <summary>
        /// Device_Status starts at 1 and Gathering_Status at 0; any busy data thread of a checked
        /// device sets gathering to 1, and the first disconnected device forces both to 0 and ends
        /// the loop. Example: a connected busy device followed by a disconnected one gives 0,0; an
        /// empty device list gives 1,0.
        /// </summary>
        public Protocols.KSPStatus checkDeviceStatus()
        {
            Protocols.KSPStatus cStatus = new Protocols.KSPStatus();
            cStatus.Device_Status = 1;
            cStatus.Gathering_Status = 0;

            foreach (MDIMainFrm.GroupDevInfo cDev in pParrent.pParrent.m_GroupDevList.DevInfo)
            {
                if(!cDev.Connected)
                {
                    cStatus.Device_Status = 0;
                    cStatus.Gathering_Status = 0;
                    break;
                }

                if(MDIMainFrm.m_SpectraData[cDev.Channel].pDataProcessing.ThreadData != null)
                {
                    if (MDIMainFrm.m_SpectraData[cDev.Channel].pDataProcessing.ThreadData.IsBusy)  cStatus.Gathering_Status = 1;
                }

            }
            return cStatus;

        }


        /// <summary>
        /// Send Header 해더부분 REQ RES의 경우 HEADER 만 선언하고 보냄
        /// </summary>
        /// <param name="ucCommand"></param>
        /// <returns></returns>
        public byte[] getSendHeader(byte ucCommand)
        {
            // Builds an 18-byte header with the command byte and the current time as text.
            Protocols.PacketHeader sHeader = new Protocols.PacketHeader();
            // 패킷 헤더 정리
            DateTime dt = DateTime.Now;

            sHeader.ucCommand = ucCommand;
            // The format "yyyyMMdd-HHmmss.f" yields 8+1+6+1+1 = 17 ASCII characters, matching the
            // 17-byte ucDateTime field.
            sHeader.ucDateTime = Encoding.UTF8.GetBytes(dt.ToString("yyyyMMdd-HHmmss.f"));

            return StructureToByte(sHeader);
        }
        /// <summary>
        /// Copies the bytes into unmanaged memory, reads the structure from there and frees the
        /// memory; data must hold at least the structure's marshalled size.
        /// </summary>
        public object ByteToStructure(byte[] data, System.Type type)
        {
            System.IntPtr buff = System.Runtime.InteropServices.Marshal.AllocHGlobal(data.Length);
            System.Runtime.InteropServices.Marshal.Copy(data, 0, buff, data.Length);
            object obj = System.Runtime.InteropServices.Marshal.PtrToStructure(buff, type);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(buff);
            return obj;
        }

        /// <summary>
        /// Size comes from Marshal.SizeOf, e.g. 18 for PacketHeader, 2 for KSPStatus and 4 for
        /// VIDCount; the array is pinned while the structure is written into it, and the class must
        /// be compiled with unsafe code allowed.
        /// </summary>
        public byte[] StructureToByte(object obj)
        {
            unsafe
            {
                int size = System.Runtime.InteropServices.Marshal.SizeOf(obj);
                byte[] datas = new byte[size];
                fixed (byte* p = datas)
                {
                    System.Runtime.InteropServices.Marshal.StructureToPtr(obj, (System.IntPtr)p, false);
                }

                return datas;
            }
        }

        public byte[] byteArrayCombine(byte[] a, byte[] b) // 둘 이상의 byte 배열을 하나로 합침
        {
            // E.g. an 18-byte header and a 1-byte payload give a 19-byte packet with the payload
            // at offset 18.
            byte[] c = new byte[a.Length + b.Length]; // 첫 번째와 두 번째 byte 배열의 크기를 합한 새로운 배열 선언
            Buffer.BlockCopy(a, 0, c, 0, a.Length); // 첫 번째 byte 배열 어디서부터 어디까지 복사할 것인지
            Buffer.BlockCopy(b, 0, c, a.Length, b.Length); // 두 번째 byte 배열 어디에서부터 어디까지 복사할 것인지
            return c;
        }
        /// <summary>
        /// Appends one byte to a copy of the array.
        /// </summary>
        private byte[] byteCombine(byte[] a, byte b)
        {
            byte[] c = new byte[a.Length + 1];
            Buffer.BlockCopy(a, 0, c, 0, a.Length);
            c[a.Length] = b;
            return c;
        }
        /// <summary>
        /// Pairs a socket with a 1024-byte buffer and a text builder for one receive.
        /// </summary>
        public class StateObject
        {
            public const int BufferSize = 1024;

            public Socket workSocket = null;

            public byte[] buffer = new byte[BufferSize];

            public StringBuilder sb = new StringBuilder();

        }
    }

    /// <summary>
    /// Wire layouts sent or read as raw bytes; Pack = 1 removes padding, so field sizes add up
    /// exactly.
    /// </summary>
    public class Protocols
    {

        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct KSPStatus
        {
            public byte Device_Status;
            public byte Gathering_Status;
        }

        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct VIDCount
        {
            public int nVIDCount;
        }

        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct DataList
        {
            public Double[] dValueList;
        }

        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct VIDList
        {
            public int[] iVIDList;
        }
      

        [Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct PacketHeader
        {            
            /// <summary>
            /// Fixed at 17 bytes so the command byte lands at offset 17 and the header totals 18
            /// bytes.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 17)]
            public byte[] ucDateTime;
            public byte ucCommand;
        }
    }
}
