/*
 * Talks to one device over UDP, sending to port 23 at the address configured for a channel and
 * listening on local port 23. ClientConnection derives DevIndex, builds the endpoints and binds
 * the socket. BeginConnection then starts an asynchronous receive loop and runs the setup
 * handshake, SetupSROES followed by GetDEVInfo, whose outcome sets SocketConnected. Each request
 * method holds AckNakLock, sends a header from getSendHeader plus a payload, and busy-waits until
 * OnReceiveCallBack, via ResponsePacket and PerformCommand on the receive thread, sets the
 * matching flag and stores TCPDataArray or sDevInfo. Socket errors mark the channel disconnected
 * and rebind the socket.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using ValteVio.Protocols;
using System.Runtime.InteropServices;

namespace ValteVio.SocketCom
{
    public class UDPComm
    {
        #region 変数

        /// <summary>
        /// BeginConnection rebuilds this client after closing the previous one; BeginSend and
        /// Receive use it.
        /// </summary>
        public UdpClient SocketClient;

        private IPAddress ClientIPAddress;

        private int PORT;

        private IPEndPoint RecieveIPEndPoint;
        private IPEndPoint SendIPEndPoint;
        
        private short DevIndex;

        /// <summary>
        /// Send time in ticks, used only by GetTCPData's timeout. The other request methods time
        /// out against a local variable of the same name.
        /// </summary>
        private long startTime = 0;

        /// <summary>
        /// SetParamInit sets this true once setup and device info succeed. Socket errors clear it,
        /// which makes any waiting request return OES_CONNECTION_ERROR.
        /// </summary>
        public bool SocketConnected;

        /// <summary>
        /// Handshake flags: each request clears or waits on one of them, and PerformCommand sets it
        /// from the receive callback thread when the matching response arrives.
        /// </summary>
        public bool sendPacketFlag = false;
        public bool getDataFlag = false;
        public bool getDevInfoFlag = false;
        public bool getSetupFlag = false;

        //ジターバッファリング
        byte[] recvBuffer;
        const int MAXSIZE = 5000;

        bool bpacketLoss = false;
        //コマンドID
        public byte OES_CYCLIC_SENSOR_DATA = 0;
        public byte SROES_CYCLIC_SROES_SENSOR_DATA = 1;
        public byte OES_SETUP_REQ = 111;
        public byte OES_SETUP_RES = 112;
        public byte SROES_SETUP_REQ = 113;
        public byte SROES_SETUP_RES = 114;
        public byte OES_ACYCLIC_START_TRANSFER_REQ = 121;
        public byte OES_ACYCLIC_START_TRANSFER_RES = 122;
        public byte OES_ACYCLIC_STOP_TRANSFER_REQ = 131;
        public byte OES_ACYCLIC_STOP_TRANSFER_RES = 132;
        public byte OES_ONCE_DATA_TRANSFER_REQ = 123;
        public byte OES_ONCE_DATA_TRANSFER_RES = 124;
        public byte OES_GET_STATUS_REQ = 141;
        public byte OES_GET_STATUS_RES = 142;
        public byte OES_GET_DEVINFO_REQ = 151;
        public byte OES_GET_DEVINFO_RES = 152;

        public double[] TCPDataArray;

        public DEVINFO sDevInfo;
        #endregion


        /// <summary>
        /// Signature of GetTCPData; ClientConnection binds the instance below to it.
        /// </summary>
        public delegate int GetTCPDataDelegate(double[] pArray, int length, int TimeOut);

        public GetTCPDataDelegate GetTCPDataDelegateInstance = null;


        /// <summary>
        /// Held for a whole request and its wait, so SetupSROES, GetDEVInfo, GetSROESData and
        /// GetTCPData never overlap on this object.
        /// </summary>
        object AckNakLock = new object();

        /// <summary>
        /// sChannel indexes MDIMainFrm.m_properties. DevIndex is sChannel-20, so channel 21 gives
        /// DevIndex 1, and DevIndex+20 indexes the per-channel tables used below.
        /// </summary>
        public void ClientConnection(short sChannel)
        {
            this.GetTCPDataDelegateInstance = new GetTCPDataDelegate(this.GetTCPData);

            DevIndex = (short)(sChannel - (short)20);

            //Set IP, Port
            ClientIPAddress = IPAddress.Parse(MDIMainFrm.m_properties[sChannel].IPADDR.ToString());
            // The same port serves as the device endpoint and as the local bind on any address, so
            // replies must arrive at port 23 here.
            PORT = 23;
            recvBuffer = new byte[MAXSIZE];
            SendIPEndPoint = new IPEndPoint(ClientIPAddress, PORT);
            RecieveIPEndPoint = new IPEndPoint(IPAddress.Any, PORT);
            DoInit();
        }

        public void DoInit()
        {
            BeginConnection();
        }

        private void BeginConnection()
        {
            try
            {
                //close the pre socket
                if (SocketClient != null) SocketClient.Close();

                // The receive loop is armed before SetParamInit because the setup methods wait for
                // flags that only the receive callback sets.
                SocketClient = new UdpClient(RecieveIPEndPoint);
                st = new UdpState();
                st.e = RecieveIPEndPoint;
                st.u = SocketClient;
                result = SocketClient.BeginReceive(new AsyncCallback(OnReceiveCallBack), st);

                SetParamInit();
            }
            catch (SocketException)
            {
                // A failure leaves the channel unconnected; SocketConnected tells the caller.
                SocketConnected = false;
            }
            catch (Exception)
            {
                SocketConnected = false;
            }
        }

        /// <summary>
        /// Passed as the async state so the callback can recover the client and endpoint for
        /// EndReceive.
        /// </summary>
        public struct UdpState
        {
            public UdpClient u;
            public IPEndPoint e;
        };
        private UdpState st;
        private IAsyncResult result;

        //SpectraW_40用初始化設定
        private void SetParamInit()
        {
            // SetupSROES and GetDEVInfo return 1 (OES_NO_ERROR) on success and negative codes
            // otherwise, hence the ==1 and >0 tests.
            int SetupRet = SetupSROES();
            if (SetupRet == 1)
            {
                string temp = "";
                string msg = "";
                double[] ss = new double[3680];

                SetupRet = GetDEVInfo(out temp, out msg, ss);
                if (SetupRet > 0)
                {
                    try
                    {
                        Application.DoEvents();
                        // Copies usWavelengthLength doubles, 8 bytes each, from ss into the
                        // device's wavelength table. If the length does not fit either array the
                        // copy throws, and the catch turns that into a disconnected channel and an
                        // error box.
                        Buffer.BlockCopy(ss, 0, DeviceInit.m_CurrentData[DevIndex + 20].WLTable, 0, 8 * sDevInfo.usWavelengthLength);
                        string textTemp = ss[0].ToString("F0") + "-" + ss[sDevInfo.usWavelengthLength - 1].ToString("F0");
                        SocketConnected = true;
                    }
                    catch
                    {
                        SocketConnected = false;
                        MessageBox.Show(ValteVio.Properties.Resources.incorrectedDev, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    SocketConnected = false;
                }
            }
            else
                SocketConnected = false;
        }

        //Socket Send
        public int BeginSend(byte[] buffer)
        {
            // Synchronous send. On a socket error the client is rebuilt through DoInit, which
            // reruns the whole setup handshake. The native error code is returned negated so it
            // cannot be confused with OES_NO_ERROR (1).
            try
            {
                SocketClient.Send(buffer, buffer.Length, SendIPEndPoint);
            }
            catch (SocketException err)
            {
                SocketConnected = false;
                DoInit();
                return -err.NativeErrorCode;
            }
            return (int)ErrorCode.OES_NO_ERROR;
        }

        /// <summary>
        /// Expects a Socket as the async state. Zero bytes sent, or a reset connection, rebuilds
        /// the client.
        /// </summary>
        private void SendCallBack(IAsyncResult IAR)
        {
            try
            {
                Socket SocketClient = (Socket)IAR.AsyncState;
                int byteSend = SocketClient.EndSend(IAR);
                if (byteSend < 1)
                {
                    BeginConnection();
                }
            }
            catch (SocketException err)
            {
                if (err.SocketErrorCode == SocketError.ConnectionReset)
                {
                    SocketConnected = false;
                    BeginConnection();
                }
            }
        }

        /// <summary>
        /// Re-arms the receive with the same state object; the callback calls it after each handled
        /// datagram so the next one is caught.
        /// </summary>
        public void Receive()
        {
            SocketClient.BeginReceive(new AsyncCallback(OnReceiveCallBack), st);
        }

        //コールバック設定
        //データを受信したとき呼び出される
        private void OnReceiveCallBack(IAsyncResult IAR)
        {
            try
            {
                UdpClient u = ((UdpState)(IAR.AsyncState)).u;
                IPEndPoint e = ((UdpState)(IAR.AsyncState)).e;
                // EndReceive updates e with the sender's address.
                byte[] receiveBytes = u.EndReceive(IAR, ref e);

                int bytes = receiveBytes.Length;

                if (bytes == 0)
                {
                }
                else
                {
                    // Only datagrams shorter than 100 bytes, or between 4001 and 4196 bytes, are
                    // parsed; all others are dropped.
                    if ((bytes < 100) || (bytes > 4000 && bytes <= 4196))
                    {
                        ResponsePacket(receiveBytes, bytes);
                    }
                    else if((bytes == 1))
                    {
                        if (receiveBytes[0] != 0xFF)
                            ResponsePacket(receiveBytes, bytes);
                    }
                }

                //When you were starting for the next capture
                Receive();

            }
            catch (SocketException err)
            {
                // A reset rebuilds the socket through BeginConnection, and an abort through
                // DoInit.
                if (err.SocketErrorCode == SocketError.ConnectionReset)
                {
                    SocketConnected = false;
                    BeginConnection();
                }
                else if (err.SocketErrorCode == SocketError.ConnectionAborted)
                {
                    SocketConnected = false;
                    DoInit();
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        //Close SocketClient
        public void SocketClose()
        {
            if (SocketClient != null) SocketClient.Close();
            if (SocketClient != null) SocketClient.Close();
        }

        /// <summary>
        /// Copies a marshalable struct into a new byte array of Marshal.SizeOf bytes by pinning the
        /// array and marshaling into it; this needs an unsafe build.
        /// </summary>
        public static unsafe byte[] StructureToByte(object obj)
        {
            int size = Marshal.SizeOf(obj);
            byte[] bytes = new byte[size];
            fixed (byte* p = bytes)
            {
                Marshal.StructureToPtr(obj, new IntPtr(p), false);
            }
            return bytes;
        }

        /// <summary>
        /// Marshals bytes back into a boxed instance of type, going through unmanaged memory. Any
        /// exception yields null.
        /// </summary>
        public static object ByteToStructure(byte[] data, Type type)
        {
            object obj = null;
            try
            {
                int size = data.Length;
                IntPtr buffer = Marshal.AllocHGlobal(size);
                Marshal.Copy(data, 0, buffer, size);
                obj = Marshal.PtrToStructure(buffer, type);
                Marshal.FreeHGlobal(buffer);
            }
            catch (Exception)
            {

            }
            return obj;
        }

        private byte[] byteArrayCombine(byte[] a, byte[] b)
        {
            byte[] combineByte = new byte[a.Length + b.Length];
            Buffer.BlockCopy(a, 0, combineByte, 0, a.Length);
            Buffer.BlockCopy(b, 0, combineByte, a.Length, b.Length);
            return combineByte;
        }

        /// <summary>
        /// Builds the marshaled request header. It holds the command ID, the payload size, and the
        /// current local date and time as decimal digits: yyyyMMdd and HHmmssfff parsed to
        /// integers, the latter at most 235959999. Every other field is zero except usOption1=1.
        /// </summary>
        public byte[] getSendHeader(byte ucCommand, ushort payloadsize)
        {
            PacketHeader SendHeader;
            DateTime dt = System.DateTime.Now;
            SendHeader.ucCommand = ucCommand;								// Command
            SendHeader.usEqIndex = 0;									// Equipment Index
            SendHeader.ulDate = uint.Parse(dt.ToString("yyyyMMdd"));					// get current date
            SendHeader.ulTime = uint.Parse(dt.ToString("HHmmssfff"));					// get current time
            SendHeader.ulSequence = 0;									// transfer sequence
            SendHeader.ucEncodeType = 0;								// Flow and Security Type
            SendHeader.usPayloadSize = payloadsize;
            SendHeader.usOption1 = 1;
            SendHeader.ucSpectrometerStatus = 0;
            SendHeader.ucActuatorStatus = 0;
            SendHeader.ucVisionStatus = 0;
            SendHeader.ucsensorNStatus = new byte[5];

            byte[] mbytes = StructureToByte(SendHeader);

            return mbytes;
        }

        // data payload 구조체를 byte 치환 후 send
        // send 명령어 ID 받음

        //SpectraW_40 통신용 함수

        public int SetupSROES()
        {
            lock (AckNakLock)
            {
                // The header announces an 18-byte payload. For SP_SPECTROMETER channels the
                // payload struct comes from the spectrometer table, otherwise from m_TCPSROESData.
                byte[] a = getSendHeader(OES_SETUP_REQ, 18);
                byte[] b;   //SW40
                if (MDIMainFrm.m_properties[DevIndex + 20].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                    b = StructureToByte(MDIMainFrm.m_SpectraData[DevIndex + 20].pDataProcessing.TCPToolBoxDev.sSetupOESPayload);
                else
                    b = StructureToByte(MDIMainFrm.m_TCPSROESData[DevIndex].pDataProcessing.TCPToolBoxDev.sSetupOESPayload);
                byte[] c = byteArrayCombine(a, b);
                BeginSend(c);

                // Ticks are 100 ns, so ticks/10000 is milliseconds. The wait gives up after 5000
                // ms, or as soon as SocketConnected goes false.
                long startTime = DateTime.Now.Ticks;

                while (!getSetupFlag)
                {
                    long diffTime = DateTime.Now.Ticks - startTime;
                    if (!SocketConnected)
                    {
                        getSetupFlag = false;
                        return (int)ErrorCode.OES_CONNECTION_ERROR;
                    }
                    if (diffTime / 10000 > 5000)
                    {
                        getSetupFlag = false;
                        return (int)ErrorCode.OES_DATA_TIMEOUT;
                    }
                    Thread.Sleep(1);
                }
            }
            return (int)ErrorCode.OES_NO_ERROR;
        }

        public int GetDEVInfo(out string strModel, out string strSerial, double[] pWavelength)
        {
            lock (AckNakLock)
            {
                // Cleared before sending so that a response left over from an earlier request does
                // not end the wait.
                getDevInfoFlag = false;

                byte[] a = getSendHeader(OES_GET_DEVINFO_REQ, 0);
                BeginSend(a);

                long startTime = DateTime.Now.Ticks;

                while (!getDevInfoFlag)
                {
                    long diffTime = DateTime.Now.Ticks - startTime;
                    if (!SocketConnected)
                    {
                        getDevInfoFlag = false;
                        strModel = "";
                        strSerial = "";
                        return (int)ErrorCode.OES_CONNECTION_ERROR;
                    }
                    // The device-info reply is given up to 20000 ms.
                    if (diffTime / 10000 > 20000)
                    {
                        getDevInfoFlag = false;
                        strModel = "";
                        strSerial = "";
                        return (int)ErrorCode.OES_DATA_TIMEOUT;
                    }
                    Thread.Sleep(1);
                }

                // PerformCommand stored sDevInfo before it set the flag.
                strModel = new string(sDevInfo.strModel);
                strSerial = new string(sDevInfo.strSerial);

                getDevInfoFlag = false;
            }
            return (int)ErrorCode.OES_NO_ERROR;
        }
        //step 단위 측정 반환 함수
        public int GetSROESData(ushort Distance, double[] pArray, int length, int TimeOut)
        {
            lock (AckNakLock)
            {
                byte[] a;

                byte[] b = new byte[2];

                a = getSendHeader(OES_ONCE_DATA_TRANSFER_REQ, 2);
                // Distance is sent little-endian: 0x1234 goes out as 0x34, 0x12.
                b[0] = (byte)(Distance & 0xFF);
                b[1] = (byte)((Distance & 0xFF00) >> 8);


                byte[] c = byteArrayCombine(a, b);
                BeginSend(c);
                long startTime = DateTime.Now.Ticks;

                // Timeouts below 20000 ms are raised to 20000.
                if (TimeOut < 20000) TimeOut = 20000;
                while (!getDataFlag)
                {
                    long diffTime = DateTime.Now.Ticks - startTime;
                    if (!SocketConnected)
                    {
                        getDataFlag = false;
                        return (int)ErrorCode.OES_CONNECTION_ERROR;
                    }
                    if (diffTime / 10000 > TimeOut)
                    {
                        getDataFlag = false;
                        return (int)ErrorCode.OES_DATA_TIMEOUT;
                    }
                    Thread.Sleep(1);
                }
                // Copies length values out of TCPDataArray, which holds as many samples as the
                // response carried.
                for (int i = 0; i < length; i++)
                    pArray[i] = TCPDataArray[i];

                getDataFlag = false;
            }
            return (int)ErrorCode.OES_NO_ERROR;
        }

        //일반 tcp 데이터 반환
        public int GetTCPData(double[] pArray, int length, int TimeOut)
        {
            lock (AckNakLock)
            {
                // SocketConnected가 false면 예외 처리
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }

                // 명령 보내는 부분은 처음 한 번만 처리하도록 sendPacketFag로 제어 해줍니다.
                if (!sendPacketFlag)
                {
                    byte[] a;
                    byte[] b = new byte[2];

                    a = getSendHeader(OES_ONCE_DATA_TRANSFER_REQ, 2);
                    b[0] = (byte)(1);             // AverageCount, MDIMainFrm.m_properties[sChannel].TimeAverage는 사용하지 않고 임의 의 값을 할당해줌..
                    b[1] = (byte)(1);                   // Storeflag

                    byte[] c = byteArrayCombine(a, b);
                    BeginSend(c);

                    // 현재 시간을 기록해서 Timeout 여부를 체크하도록 함..
                    startTime = DateTime.Now.Ticks;

                    // 명령은 한 번만 보내도록 제어함.
                    sendPacketFlag = true;
                }

                // Waits are capped at 60000 ms.
                if (TimeOut > 60000)
                    TimeOut = 60000;

                // 패킷을 받기위해 계속 대기 해야하지만 지금은 최대 TimeOut만큼 대기함.
                while (!getDataFlag)
                {
                    long diffTime = ((long)((DateTime.Now.Ticks - startTime) / 10000.0));
                    if (diffTime > TimeOut)
                    {
                        sendPacketFlag = false;
                        getDataFlag = false;
                        return (int)ErrorCode.OES_DATA_TIMEOUT;
                    }
                }

                for (int i = 0; i < length; i++)
                {
                    pArray[i] = TCPDataArray[i];
                }

                // 패킷 받았으면 다시 다음 응답을 받기위해 Flag 초기화해줌..
                sendPacketFlag = false;
                getDataFlag = false;
            }
            return (int)ErrorCode.OES_NO_ERROR;
        }

        //데이터 수신 핸들러
        public int ResponsePacket(byte[] packet, int length)
        {
            PacketHeader RecvHeader = new PacketHeader();
            RecvHeader.ucsensorNStatus = new byte[5];

            // board To UI
            //receive data from TCP
            int HeaderSize = 28;
            // The first 28 bytes are read as the header, and anything shorter is rejected before
            // parsing.
            if (length < HeaderSize) return (int)ErrorCode.OES_PACKET_ERROR;
            byte[] HeaderByte = new byte[HeaderSize];
            Buffer.BlockCopy(packet, 0, HeaderByte, 0, HeaderSize);
            RecvHeader = (PacketHeader)ByteToStructure(HeaderByte, typeof(PacketHeader));
            int packetSize = RecvHeader.usPayloadSize;
            byte[] bPayload = new byte[packetSize];

            // Payloads larger than 4196 bytes are rejected.
            if (packetSize > 4196) return (int)ErrorCode.OES_PACKET_ERROR;

            // Copies as much payload as arrived, so a truncated datagram leaves the tail of
            // bPayload at zero.
            Buffer.BlockCopy(packet, HeaderSize, bPayload, 0, Math.Min(packetSize, length - HeaderSize));

            // A datagram of exact length is dispatched normally. A short one is still dispatched
            // but flagged in bpacketLoss. One longer than header plus payload is not dispatched.
            if (length == HeaderSize + packetSize)
            {
                PerformCommand(RecvHeader, bPayload);
                bpacketLoss = false;
            }
            else if (length < HeaderSize + packetSize)
            {
                bpacketLoss = true;
                PerformCommand(RecvHeader, bPayload);
            }
            return (int)ErrorCode.OES_NO_ERROR;
        }

        /// <summary>
        /// Success is the positive value 1 and every failure is negative, which matches BeginSend's
        /// negated native codes.
        /// </summary>
        public enum ErrorCode
        {
            OES_NO_ERROR = 1,
            EXTSIGNAL_WAIT = -99,
            TCPDATA_WAIT = -98,
            OES_DATA_TIMEOUT = -10005,
            OES_CONNECTION_ERROR = -10001,
            OES_PACKET_ERROR = -10002
        }

        //명령어가 있는 패킷 수신시 호출
        public int PerformCommand(PacketHeader sReceiveHeader, byte[] bPayload)
        {
            if (sReceiveHeader.ucCommand == OES_CYCLIC_SENSOR_DATA)
            {
                // 이거는 사용하지 않습니다.
            }

            else if (sReceiveHeader.ucCommand == OES_ONCE_DATA_TRANSFER_RES)
            {
                // Payload layout, all little-endian: status in bytes 0-1, sequence in 2-3, sample
                // count in 6-7, then that many 16-bit samples from byte 8. 2048 samples need
                // 8+4096=4104 bytes.
                if (bPayload == null || bPayload.Length < 8) return (int)ErrorCode.OES_PACKET_ERROR;
                ushort Status = (ushort)(bPayload[0] + (ushort)(bPayload[1] << 8));
                ushort Sequence = (ushort)(bPayload[2] + (ushort)(bPayload[3] << 8));
                ushort adcDataCount = (ushort)(bPayload[6] + (ushort)(bPayload[7] << 8));
                if (8 + adcDataCount * 2 > bPayload.Length) return (int)ErrorCode.OES_PACKET_ERROR;
                TCPDataArray = new double[adcDataCount];
                for (int i = 0; i < adcDataCount; i++)
                {
                    TCPDataArray[i] = (ushort)(bPayload[8 + i * 2] + (ushort)(bPayload[9 + i * 2] << 8));
                }
                // The flag is set after TCPDataArray is replaced because the waiting request
                // copies the array as soon as it sees the flag.
                getDataFlag = true;
            }

            else if (sReceiveHeader.ucCommand == SROES_CYCLIC_SROES_SENSOR_DATA)
            {
            }

            else if (sReceiveHeader.ucCommand == OES_SETUP_RES)
            {
                // Either setup response ends SetupSROES's wait.
                getSetupFlag = true;
            }
            else if (sReceiveHeader.ucCommand == SROES_SETUP_RES)
            {
                getSetupFlag = true;
            }
            else if (sReceiveHeader.ucCommand == OES_ACYCLIC_START_TRANSFER_RES)
            {
            }
            else if (sReceiveHeader.ucCommand == OES_ACYCLIC_STOP_TRANSFER_RES)
            {
            }
            else if (sReceiveHeader.ucCommand == OES_GET_STATUS_RES)
            {
            }
            else if (sReceiveHeader.ucCommand == OES_GET_DEVINFO_RES)
            {
                sDevInfo = new DEVINFO();
                // The whole payload is marshaled into DEVINFO; the waiting GetDEVInfo reads the
                // model and serial from it once the flag is set.
                sDevInfo = (DEVINFO)ByteToStructure(bPayload, typeof(DEVINFO));

                String strWavelength = new String(sDevInfo.strModel).Trim();

                String strCommand = new String(sDevInfo.strSerial).Trim();

                getDevInfoFlag = true;
            }

            return (int)ErrorCode.OES_NO_ERROR;
        }
        //Heart Beat 패킷 생성하여 호출
        public int SendHeartBeatPacket()
        {
            int DevNo = 1;

            byte[] TempData = new byte[1];
            TempData[0] = 0xFF;

            return DevNo;
        }


    }
}
