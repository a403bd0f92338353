/*
 * Connects one channel's Ethernet spectrometer through a native library, configures it, and builds
 * its pixel-to-wavelength table from calibration points stored in its EEPROM. ClientConnection
 * opens a library handle from the channel's IP address and stores it as EthDevHandle in
 * MDIMainFrm.m_properties. It then applies trigger and timing settings through SetupOES, picks a
 * point count from the reported model, and calls GetROMInfo to compute the table. ClientChk
 * bypasses the library: it opens its own socket on port 23 and expects a dash-separated model and
 * serial reply within one second. GetROMInfo depends on DevIndex and sDevInfo.usWavelengthLength,
 * which ClientConnection sets first. KSPLIB_EthDev gives each SPdbEthm.dll export a public method
 * named without the sp prefix.
 */
using System;
using ValteVio.Protocols;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using ValteVio.SocketCom;

namespace ValteVio.SocketCom
{
    /// <summary>
    /// Holds one channel's connection state. DevIndex, sDevInfo and the flags belong to the
    /// instance, while the device handle and the calibration and wavelength tables live in
    /// DeviceInit and MDIMainFrm arrays indexed by channel.
    /// </summary>
    public class SocketComm2
    {
        /// <summary>
        /// Each request is paired with a response one higher. The later groups are offsets from
        /// OES_ACYCLIC_START_TRANSFER_REQ or OES_ACYCLIC_STOP_TRANSFER_REQ, so changing a base
        /// shifts every code derived from it; for example OES_GET_STATUS_REQ is 0x83 + 0x0a = 0x8D.
        /// </summary>
        public enum COMMAND : int
        {
            OES_CYCLIC_SENSOR_DATA = 0x00,
            SROES_CYCLIC_SROES_SENSOR_DATA = 0x01,

            OES_SETUP_REQ = 0x6F,                                         //   0x6F = 111
            OES_SETUP_RES = (OES_SETUP_REQ + 0x01),                        //   0x70 = 112
            SROES_SETUP_REQ = (OES_SETUP_REQ + 0x02),                       //   0x71 = 113
            SROES_SETUP_RES = (OES_SETUP_REQ + 0x03),                       //   0x72 = 114

            OES_ACYCLIC_START_TRANSFER_REQ = 0x79,                     //   0x79 = 121
            OES_ACYCLIC_START_TRANSFER_RES = (OES_ACYCLIC_START_TRANSFER_REQ + 0x01),    //   0x7A = 122
            OES_ACYCLIC_STOP_TRANSFER_REQ = 0x83,                      //   0x83 = 131
            OES_ACYCLIC_STOP_TRANSFER_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x01),     //   0x84 = 132

            OES_ONCE_DATA_TRANSFER_REQ = (OES_ACYCLIC_START_TRANSFER_REQ + 0x02),        //   0x7B = 123
            OES_ONCE_DATA_TRANSFER_RES = (OES_ACYCLIC_START_TRANSFER_REQ + 0x03),        //   0x7C = 124
            OES_BURST_DATA_START_REQ = (OES_ACYCLIC_START_TRANSFER_REQ + 0x04),         //   0x7D = 125          
            OES_BURST_DATA_START_RES = (OES_ACYCLIC_START_TRANSFER_REQ + 0x05),         //   0x7E = 126
            OES_BURST_DATA_TRANSFER_ARQ = (OES_ACYCLIC_START_TRANSFER_REQ + 0x06),       //   0x7F = 127
            OES_BURST_DATA_TRANSFER_ARS = (OES_ACYCLIC_START_TRANSFER_REQ + 0x07),       //   0x80 = 128
            OES_BURST_DATA_STOP_REQ = (OES_ACYCLIC_START_TRANSFER_REQ + 0x04),        //   0x7D = 125
            OES_BURST_DATA_STOP_RES = (OES_ACYCLIC_START_TRANSFER_REQ + 0x05),        //   0x7E = 126

            OES_GET_STATUS_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x0a),                   //   8D = 141
            OES_GET_STATUS_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x0b),                   //   8E = 142
            OES_GET_DEVINFO_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x14),               //   97 = 151
            OES_GET_DEVINFO_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x15),               //   98 = 152

            OES_GET_ROMDATA_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x1e),                  //   A1 = 161
            OES_GET_ROMDATA_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x1f),                  //   A2 = 162
            OES_SET_ROMDATA_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x28),                  //   AB = 171
            OES_SET_ROMDATA_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x29),                  //   AC = 172

            OES_GET_DARK_MEMChk_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x32),               //   B5 = 181
            OES_GET_DARK_MEMChk_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x33),               //   B6 = 182
            OES_GET_DARK_MEMDATA_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x34),              //   B7 = 183
            OES_GET_DARK_MEMDATA_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x35),              //   B8 = 184
            OES_SET_DARK_MEMDATA_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x36),              //   B9 = 185
            OES_SET_DARK_MEMDATA_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x37),              //   BA = 186                                               
            OES_GET_REF_MEMChk_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x3c),               //   BF = 191 
            OES_GET_REF_MEMChk_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x3d),               //   C0 = 192
            OES_GET_REF_MEMDATA_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x3e),              //   C1 = 193
            OES_GET_REF_MEMDATA_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x3f),              //   C2 = 194
            OES_SET_REF_MEMDATA_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x40),              //   C3 = 195
            OES_SET_REF_MEMDATA_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x41),              //   C4 = 196 
            OES_SET_MEM_DELETE_REQ = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x42),               //   C5 = 197
            OES_SET_MEM_DELETE_RES = (OES_ACYCLIC_STOP_TRANSFER_REQ + 0x43),               //   C6 = 198
        }

        /// <summary>
        /// Success is the positive value 1 and every other member is negative, so a result below
        /// one means waiting or failure.
        /// </summary>
        public enum ErrorCode : int
        {
            OES_NO_ERROR = 1,

            /// <summary> 
            /// 추가 외부신호 대기상태
            /// </summary>
            EXTSIGNAL_WAIT = -99,

            /// <summary>
            ///  TCP/IP Data 대기 중
            /// </summary>
            TCPDATA_WAIT = -98,

            /// <summary>
            /// 수신된 Data timeout
            /// </summary>
            OES_DATA_TIMEOUT = -10005,

            /// <summary>
            /// Connection Error
            /// </summary>
            OES_CONNECTION_ERROR = -10001,

            /// <summary>
            /// Packet ID Error -
            /// </summary>
            OES_PACKET_ERROR = -10002,

            /// <summary>
            /// Receive Packet Size For Small | Wrong Receive Packet Size
            /// </summary>
            OES_PACKET_SIZE_SMALL = -10003
        }
        public delegate int GetTCPDataDelegate(double[] pArray, int length, int TimeOut);

        /// <summary>
        /// ClientConnection parses this from the channel's IPADDR and ClientChk from its argument;
        /// both overwrite the same field.
        /// </summary>
        private IPAddress ClientIPAddress;
        /// <summary>
        /// Both ClientConnection and ClientChk set this to 23, but only ClientChk builds an
        /// endpoint from it; the library path receives just the IP string.
        /// </summary>
        private int PORT;
        private IPEndPoint ClientIPEndPoint;
        /// <summary>
        /// ClientConnection saves the channel index here. GetROMInfo indexes
        /// DeviceInit.m_E2pCalData by this field rather than by its own sChannel argument, so it
        /// must be set before that call.
        /// </summary>
        private short DevIndex;

        long startTime = 0;         //Timeout check

        /// <summary>
        /// Receive buffer of MAXSIZE bytes, reallocated on every ClientConnection and ClientChk
        /// call; ClientChk's reader thread writes into it.
        /// </summary>
        byte[] recvBuffer;
        bool sendPacketFlag = false;
        /// <summary>
        /// Starts signalled because the ManualResetEvent is constructed with true.
        /// </summary>
        public System.Threading.EventWaitHandle _waitHandle = new System.Threading.ManualResetEvent(true);
        /// <summary>
        /// GetROMInfo sets this to true on every return that does not throw.
        /// </summary>
        public bool getDataFlag = false;


        /// <summary>
        /// Length of recvBuffer, so a single Receive in ClientChk reads at most 5000 bytes.
        /// </summary>
        private const int MAXSIZE = 5000;

        private bool bpacketLoss = false;

        /// <summary>
        /// Set true as soon as NConnect returns a handle, and back to false if the wavelength table
        /// cannot be copied or read; SocketClose acts only while it is true.
        /// </summary>
        public bool SocketConnected = false;  //Connect check

        public GetTCPDataDelegate GetTCPDataDelegateInstance = null;

        public double[] TCPDataArray;
        public List<double[]> TCPBurstDataList = new List<double[]>();
        public ushort BurstDataCnt;
        public ushort BurstDatalength;

        private short[] gDarkRefMemState = new short[10];
        private string[] gDarkRefMemName = new string[10];

        /// <summary>
        /// ClientConnection sets usWavelengthLength from the model string; it decides how many
        /// wavelength entries GetROMInfo computes and how many bytes are copied into WLTable.
        /// </summary>
        public Protocols.DEVINFO sDevInfo;

        private List<double[]> gDarkMemData = new List<double[]>();
        int nReadSize = 0;
        string gRomData = "";

        private IAsyncResult result;

        /// <summary>
        /// Opens the library connection for one channel and prepares its wavelength table. A
        /// non-negative NConnect result is a handle; a negative one only leads to a one-second
        /// sleep. The order is fixed: the handle must be stored before SetupOES and NDevInfo read
        /// it, and usWavelengthLength must be set before GetROMInfo loops over it.
        /// </summary>
        public void ClientConnection(short sChannel)
        {
            short sRetVal = 0; ;
            DevIndex = sChannel;
            ClientIPAddress = System.Net.IPAddress.Parse(MDIMainFrm.m_properties[sChannel].IPADDR.ToString());
            PORT = 23;

            // The first argument, 1, is emInterfaceType.SP_INTERFACE_ETHERNET.
            sRetVal = DeviceInit.m_KSPLib_EthDev.NConnect(1, ClientIPAddress.ToString());

            if (sRetVal >= 0)
            {
                // Storing the handle in the shared properties is what lets SetupOES, GetROMInfo,
                // SocketClose and SendHeartBeatPacket reach this device by channel number.
                MDIMainFrm.m_properties[sChannel].EthDevHandle = sRetVal;
                SocketConnected = true;

                if (DeviceInit.m_KSPLib_EthDev.NCheckConnection((short)MDIMainFrm.m_properties[sChannel].EthDevHandle))
                {
                    // Sends trigger mode, integration time and averaging for the channel before
                    // device information is read.
                    sRetVal = SetupOES(sChannel);

                    string RomData;
                    // 3680 doubles covers the largest point count chosen below, 3648, because
                    // GetROMInfo writes usWavelengthLength entries into this array.
                    double[] _WL = new double[3680];

                    // The capacity of 50 sets the size of the buffers the native NDevInfo fills
                    // with model and serial text.
                    StringBuilder pcModel = new StringBuilder(50);
                    StringBuilder pcSerial = new StringBuilder(50);
                    short pssInterfaceType = 0;
                    sRetVal = DeviceInit.m_KSPLib_EthDev.NDevInfo(pcModel, pcSerial, ref pssInterfaceType, (short)MDIMainFrm.m_properties[sChannel].EthDevHandle);
                    // One-element array that receives the native _DevInformation structure for
                    // this handle.
                    KSPLIB_EthDev._DevInformation[] stDevInfo = new KSPLIB_EthDev._DevInformation[1];
                    DeviceInit.m_KSPLib_EthDev.NGetDevParam(stDevInfo, (short)MDIMainFrm.m_properties[sChannel].EthDevHandle);
                    // Only a positive NDevInfo result updates the length; otherwise
                    // usWavelengthLength keeps whatever value it already had.
                    if (sRetVal > 0)
                    {
                        // Checks run in order and the first match wins: a model containing SM24 or
                        // SM64 gets 2048 points, SM44 gets 3648, and any other model leaves the
                        // length unchanged.
                        if (pcModel.ToString().Contains("SM24"))
                            sDevInfo.usWavelengthLength = 2048;
                        else if (pcModel.ToString().Contains("SM44"))
                            sDevInfo.usWavelengthLength = 3648;
                        else if (pcModel.ToString().Contains("SM64"))
                            sDevInfo.usWavelengthLength = 2048;
                    }

                    // An exception thrown while parsing EEPROM text is not caught here, so it
                    // leaves ClientConnection before recvBuffer is allocated.
                    sRetVal = (short)GetROMInfo(out RomData, _WL, sChannel);
                    if (sRetVal > 0)
                    {
                        try
                        {
                            // The EEPROM-derived table replaces the current WLTable only in
                            // calibration mode 1. BlockCopy counts bytes, so 2048 points copy 8 ×
                            // 2048 = 16384 bytes.
                            if (DeviceInit.CalMode[(int)DevIndex] == 1)
                                Buffer.BlockCopy(_WL, 0, DeviceInit.m_CurrentData[(int)DevIndex].WLTable, 0, (sizeof(double) * sDevInfo.usWavelengthLength));
                            // Reading the first and last entries throws if WLTable is null or
                            // holds fewer than usWavelengthLength values, which sends control to
                            // the catch below.
                            string strWavelengthRange = DeviceInit.m_CurrentData[(int)DevIndex].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[(int)DevIndex].WLTable[(sDevInfo.usWavelengthLength) - 1].ToString("F0");
                        }
                        catch
                        {
                            // A failed copy or read marks the device as not connected and shows an
                            // error, while the library handle opened above stays open.
                            SocketConnected = false;
                            MessageBox.Show(Properties.Resources.incorrectedDev, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            else
            {
                // After a failed connect the method waits one second before returning.
                Thread.Sleep(1000);
            }
            // Allocated on both the success and failure paths, so the buffer exists whatever
            // NConnect returned.
            recvBuffer = new byte[MAXSIZE];
        }
        #region KsLib_FucCall
        /// <summary>
        /// Maps the channel's timing text to a trigger mode and applies it together with
        /// integration time and averaging in a single NSetDevice call, returning the library's
        /// code. The text checks run in order and the first match wins; text matching none keeps
        /// FREERUN_PREV. External mode on the channel's data processing overrides the text, so 'S/W
        /// Trigger' combined with CTrgMode.External sends SP_TRIGGER_EXTERNAL (4).
        /// </summary>
        public short SetupOES(short sChannel)
        {
            short sTrigger = (short)KSPLIB_EthDev.emTriggerMode.SP_TRIGGER_FREERUN_PREV;

            if (MDIMainFrm.m_properties[sChannel].strIntTiming.Contains("S/W Trigger"))
                sTrigger = (short)KSPLIB_EthDev.emTriggerMode.SP_TRIGGER_SOFTWARE;
            else if (MDIMainFrm.m_properties[sChannel].strIntTiming.Contains("Free Run_Prev"))
                sTrigger = (short)KSPLIB_EthDev.emTriggerMode.SP_TRIGGER_FREERUN_PREV;
            else if (MDIMainFrm.m_properties[sChannel].strIntTiming.Contains("Free Run_Next"))
                sTrigger = (short)KSPLIB_EthDev.emTriggerMode.SP_TRIGGER_FREERUN_NEXT;
            if (MDIMainFrm.m_SpectraData[sChannel].pDataProcessing.CurrentTrgMode == MDIMainFrm.CTrgMode.External)
            {
                sTrigger = ((short)KSPLIB_EthDev.emTriggerMode.SP_TRIGGER_EXTERNAL);
            }
            // Integration time and average are cast to int; these values and the handle all come
            // from the shared per-channel properties.
            return DeviceInit.m_KSPLib_EthDev.NSetDevice(
                                                            (int)MDIMainFrm.m_properties[sChannel].IntegrationTime, (int)MDIMainFrm.m_properties[sChannel].TimeAverage,
                                                            sTrigger, (short)MDIMainFrm.m_properties[sChannel].EthDevHandle);
        }
        /// <summary>
        /// Closes the library handle only if this instance connected; SocketConnected is left
        /// unchanged.
        /// </summary>
        public void SocketClose(short sChannel)
        {
            if (SocketConnected)
                DeviceInit.m_KSPLib_EthDev.NDevClose((short)MDIMainFrm.m_properties[sChannel].EthDevHandle);
        }
        /// <summary>
        /// Builds the pixel-to-wavelength table from calibration points in the EEPROM text. The
        /// EEPROM is read through the handle of sChannel, but the points are stored at DevIndex, so
        /// both must refer to the same device. pWavelength must hold at least usWavelengthLength
        /// values. The method returns 1 whenever it does not throw, whether or not calibration data
        /// were found.
        /// </summary>
        public int GetROMInfo(out string RomData, double[] pWavelength, short sChannel)
        {
            // The capacity of 1024 limits how much EEPROM text the native call can return.
            StringBuilder pcEEPData = new StringBuilder(1024);
            DeviceInit.m_KSPLib_EthDev.NGetEEPROM(pcEEPData, (short)MDIMainFrm.m_properties[sChannel].EthDevHandle);
            RomData = pcEEPData.ToString();

            // Without a PointCount entry the tables stay unchanged and only the flags below are
            // set.
            if (RomData.Contains("PointCount="))
            {
                // Takes the text after the first PointCount=. Its first CRLF-separated line is the
                // point count and each following line is one calibration point.
                string CalInfo = RomData.Split(new string[] { "PointCount=" }, StringSplitOptions.None)[1];
                string[] Calibinfo = CalInfo.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                DeviceInit.m_E2pCalData[(int)DevIndex].CalPointCnt[0] = int.Parse(Calibinfo[0]);
                double[] _pwLCorrCoff;

                for (int i = 0; i < DeviceInit.m_E2pCalData[(int)DevIndex].CalPointCnt[0]; i++)
                {
                    // Uses the part of the line after its first '=' and splits it on ';'. For a
                    // line such as P1=5461;1024 the wavelength is 5461 / 10 = 546.1 and the pixel
                    // is 1024; anything after a NUL in the pixel field is dropped. A count larger
                    // than the lines present, or a missing field, throws.
                    string[] line = Calibinfo[1 + i].Split(new char[] { '=' })[1].Split(new char[] { ';' });
                    DeviceInit.m_E2pCalData[(int)DevIndex].CalWL[i] = double.Parse(line[0]) / 10;
                    DeviceInit.m_E2pCalData[(int)DevIndex].CalPixel[i] = double.Parse(line[1].Split(new char[] { '\0' })[0]);

                }
                _pwLCorrCoff = new double[4];

                // Fits coefficients that map pixel to wavelength from the calibration points,
                // passing 3 as the order and a four-element array to receive the coefficients.
                DeviceInit.m_KSPLibUSB.PolyFit(DeviceInit.m_E2pCalData[(int)DevIndex].CalPixel, DeviceInit.m_E2pCalData[(int)DevIndex].CalWL, (short)DeviceInit.m_E2pCalData[(int)DevIndex].CalPointCnt[0], _pwLCorrCoff, 3);

                // Evaluates the fit at pixel numbers 1 through usWavelengthLength, so entry i
                // holds the wavelength of pixel i + 1; with 2048 points, the last entry, index
                // 2047, is pixel 2048.
                for (int i = 0; i < (int)sDevInfo.usWavelengthLength; i++)
                {
                    double wl;
                    DeviceInit.m_KSPLibUSB.PolyCalc(_pwLCorrCoff, 3, i + 1, out wl);
                    // Each value goes both to the shared calibration table and to the caller's
                    // array.
                    DeviceInit.m_E2pCalData[(int)DevIndex].WLTable[i] = pWavelength[i] = wl;
                }
            }

            getDataFlag = true;
            sendPacketFlag = false;
            return 1;
        }
        /// <summary>
        /// Probes a device directly over TCP port 23, without the library, and reads its
        /// identification reply. A reader thread blocks in Receive and signals _waitchk on the
        /// first non-empty read, while the caller waits up to 1000 ms. The reply is split on '-',
        /// giving Model from the first part and Serial from the second, so ABC-123 gives ABC and
        /// 123. A connect failure, a timeout or a reply without a dash returns false with empty
        /// strings.
        /// </summary>
        public bool ClientChk(string IPADDR, out string Model, out string Serial)
        {
            Socket ChkSocket;
            string CurrModel = "";
            string CurrSerial = "";
            // While this lock is held, no other ClientChk or heartbeat check on this instance can
            // run and reuse recvBuffer and the address fields.
            lock (AckNakLock)
            {
                ClientIPAddress = System.Net.IPAddress.Parse(IPADDR);
                PORT = 23;
                recvBuffer = new byte[MAXSIZE];
                ClientIPEndPoint = new IPEndPoint(ClientIPAddress, PORT);
                ChkSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                try
                {
                    int recvCnt = 0;
                    bool forcestop = false;
                    // Created signalled and reset at once, so WaitOne below blocks until the
                    // reader thread sees data.
                    EventWaitHandle _waitchk = new ManualResetEvent(true);
                    _waitchk.Reset();

                    ChkSocket.Connect(ClientIPEndPoint);

                    // The thread shares recvCnt and forcestop with this method through closure
                    // capture. A Receive exception ends the thread quietly, and a zero-byte read
                    // sleeps 1 ms and tries again until forcestop is set.
                    new Thread(new ThreadStart(delegate
                    {
                        while (!forcestop)
                        {
                            try { recvCnt = ChkSocket.Receive(recvBuffer); }
                            catch { return; }
                            if (recvCnt > 0)
                            {
                                _waitchk.Set();
                                break;
                            }
                            else
                                Thread.Sleep(1);
                        }
                    })).Start();

                    // After a timeout the socket is closed, which ends the pending Receive.
                    if (!_waitchk.WaitOne(1000))
                    {
                        Model = "";
                        Serial = "";
                        forcestop = true;
                        ChkSocket.Close();
                        return false;
                    }

                    // Decodes only the recvCnt bytes actually received, using the system's default
                    // code page.
                    String recvData = System.Text.Encoding.Default.GetString(recvBuffer, 0, recvCnt);
                    string[] modelstr = recvData.Split(new char[] { '-' });

                    // A reply with no '-' leaves modelstr with one element, so modelstr[1] throws
                    // into the catch, which returns false.
                    Model = modelstr[0];
                    Serial = modelstr[1];

                    ChkSocket.Close();

                    return true;
                }
                catch
                {
                    ChkSocket.Close();
                    Model = "";
                    Serial = "";
                    return false;
                }
            }
        }
        /// <summary>
        /// Returns the library's connection check for the channel's stored handle. The check runs
        /// under AckNakLock, so it cannot overlap a ClientChk probe on the same instance.
        /// </summary>
        public bool SendHeartBeatPacket(int sChannel)
        {
            int retVal = 1;
            bool bRet;
            byte[] bmessage = new byte[1];
            bmessage[0] = 0xFF;

            lock (AckNakLock)
            {
                bRet = DeviceInit.m_KSPLib_EthDev.NCheckConnection((short)MDIMainFrm.m_properties[sChannel].EthDevHandle);
            }
            return bRet;
        }
        #endregion

        /// <summary>
        /// Instance field, so it serializes ClientChk and SendHeartBeatPacket only within one
        /// SocketComm2 object.
        /// </summary>
        private object AckNakLock = new object();
    }
    /// <summary>
    /// Each public method calls the matching sp export of SPdbEthm.dll and returns its result
    /// unchanged.
    /// </summary>
    public class KSPLIB_EthDev
    {

        /// <summary>
        /// Sequential layout with ANSI strings, so the fields line up with the native structure in
        /// order. Each ByValTStr string occupies a fixed 100-byte inline buffer: at most 99
        /// characters plus the terminator.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        [Serializable]
        public struct _DevInformation
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string strCOM;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string strModel;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string strSerial;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string strIPAddr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string strStaticIPAddr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string strMACAddr;
            /// <summary>
            /// The wavelength table is an inline array of 3648 doubles, the
            /// SP_CCD_PIXEL_TOSHIBA_REAL count, so the struct's size depends on that enum value.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)emCCDPixelNumber.SP_CCD_PIXEL_TOSHIBA_REAL)]
            public double[] dWLTable;
            public int iInttime;
            public int idummypixel;
            public int iTimeavg;
            public short sTrgMode;
            public short sInterfaceType;
            public short sNetMode;
            public short sChannel;
            public int iTotPixel;
            public int iRealPixel;
            public short sCCDType;
            /// <summary>
            /// Marshalled as a single byte rather than the default four-byte Win32 BOOL.
            /// </summary>
            [MarshalAs(UnmanagedType.I1)]
            public bool bcheckConnection;
        };

        /// <summary>
        /// 1 means success and failures are negative, grouped by hundreds: general errors are -1xx,
        /// serial-port errors -2xx and Ethernet errors -3xx.
        /// </summary>
        public enum emErrorCode : int
        {
            SP_NO_ERROR = 1,
            SP_ERROR_DEVICE_IO_CTRL = -101,
            SP_ERROR_OPEN_DRIVER = -102,
            SP_ERROR_OPEN_FILE = -103 ,
            SP_ERROR_EEPROM_READ = -104,
            SP_ERROR_MEMORY_ALLOC = -105,
            SP_ERROR_AUTODARK = -106,
            SP_ERROR_NOTSUPORT_DEV = -107,
            SP_ERROR_INVALIDHANDLE = -108,
            SP_ERROR_INPUT_PARAM = -109,
            SP_ERROE_SHUTTER_VALUE = -110,
            SP_ERROE_FW_POSITION = -111,
            SP_EEPROM_READ_ERROR = -112,
            SP_ERROR_EEPROM_EMPTY = -113,
            SP_ERROR_DATA_LACK = -114,
            SP_ERROR_NOTFINDDEVICE = -115,
            SP_ERROR_ALREAYDOPENOTHERINF = -116,
            SP_ERROR_WAIT_TIMEOUT = -117,
            SP_ERROR_SCANNUM_RANGE = -118,
            SP_ERROR_SMOOTH_RANGE = -119,
            SP_ERROR_INVALIDVALUE = -120,
            SP_ERROR_INVALID_INPUTCHANNEL = -121,
            SP_ERROR_CHECKINTRERFACE = -122,

            // RS232
            SP_ERROR_COM_SETTING = -201,     // Setting used to Comport
            SP_ERROR_COM_READ = -202,        // Read Data From Comport
            SP_ERROR_COM_WRITE = -203,       // Write Data To Comport
            SP_ERROR_COM_OPERATING = -204,   // Event Mask
            SP_ERROR_COM_NOTMATCHDEV = -205, // Serial Number is not same
            SP_ERROR_COM_NOTCONNECTION = -206, // Device is Not Connected

            // ETHERNET
            SP_ERROR_ETH_IPSCAN = -301,        // Scan Device 실패
            SP_ERROR_ETH_NOTMATCHDEV = -302,
            SP_ERROR_ETH_SOCKETCREATE = -303,
            SP_ERROR_ETH_SOCKETCONNECT = -304,
            SP_ERROR_ETH_TIMEOUT = -305,
            SP_ERROR_ETH_RECEIVE = -306,
            SP_ERROR_ETH_RECVBUFFER = -307,
            SP_EEROR_ETH_DISCONNECT = -308,  // Socket 연결이 끊어짐.
            SP_ERROR_ETH_SENDPACKET = -309   // Eth Pakcet Send Error 
        };

        /// <summary>
        /// Values passed as the trigger-mode argument of spNSetDevice and spNSetTrgMode; SetupOES
        /// casts them to short.
        /// </summary>
        public enum emTriggerMode : int
        {
            SP_TRIGGER_FREERUN_PREV = 1,
            SP_TRIGGER_FREERUN_NEXT = 2,
            SP_TRIGGER_SOFTWARE = 3,
            SP_TRIGGER_EXTERNAL = 4,
        };

        /// <summary>
        /// Values for NConnect's first argument; ClientConnection passes 1, the Ethernet value.
        /// </summary>
        public enum emInterfaceType : int
        {
            SP_INTERFACE_USB = 0,
            SP_INTERFACE_ETHERNET = 1,
        };

        public enum emCCDType : int
        {
            SP_CCD_SONY = 0,
            SP_CCD_TOSHIBA = 1,
            SP_CCD_PDA = 2,
            SP_CCD_G9212 = 3,
            SP_CCD_S10420 = 4,
            SP_CCD_G92XX_256 = 5,
            SP_CCD_S10141 = 6,
            SP_CCD_TCD1304AP = 7,
        };
        /// <summary>
        /// Each sensor has a total count and a _REAL count of usable pixels, for example 2080 total
        /// and 2048 real. Several names share one value, so converting a value back to a name
        /// cannot tell which sensor was meant.
        /// </summary>
        public enum emCCDPixelNumber : int
        {
            SP_CCD_PIXEL_G92XX_256 = 256,
            SP_CCD_PIXEL_G92XX_256_REAL = 256,
            SP_CCD_PIXEL_G9212 = 512,
            SP_CCD_PIXEL_G9212_REAL = 512,
            SP_CCD_PIXEL_PDA = 1056,
            SP_CCD_PIXEL_PDA_REAL = 1024,
            SP_CCD_PIXEL_SONY = 2080,
            SP_CCD_PIXEL_SONY_REAL = 2048,
            SP_CCD_PIXEL_TOSHIBA = 3680,
            SP_CCD_PIXEL_TOSHIBA_REAL = 3648,
            SP_CCD_PIXEL_S10420 = 2080,
            SP_CCD_PIXEL_S10420_REAL = 2048,
            SP_CCD_PIXEL_S10141 = 2080,
            SP_CCD_PIXEL_S10141_REAL = 2048,
            SP_CCD_PIXEL_TCD1304AP = 3680,
            SP_CCD_PIXEL_TCD1304AP_REAL = 3648,
        };


        public enum SHOWMODE
        {
            SP_SCAN_ALLDEVICE = 0,
            SP_SCAN_CANNECTABLE = 1,
        };

        public enum emNETMode : int
        {
            SP_NETMODE_DHCP = 0,
            SP_NETMODE_STATIC = 1
        };

        /// <summary>
        /// Same sequential ANSI layout as _DevInformation, with the interface type first and four
        /// fixed 100-byte strings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        [Serializable]
        public struct _DeviceList
        {
            public short sInterfaceType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string strCOM;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string strModel;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string strSerial;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string strIPAddr;
        };


        #region KSPLIB_EthDev DLL
        /// <summary>
        /// Every import uses stdcall and ANSI strings. The runtime loads the DLL from this
        /// Libraries path on the first call to any of these methods, not at startup.
        /// </summary>
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNTestAllChannel();
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNScanDevice(short viewmode);
        /// <summary>
        /// The address is passed as a null-terminated ANSI string; ClientConnection treats a
        /// non-negative result as the device handle.
        /// </summary>
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNConnect(short sInterFace, [In, MarshalAs(UnmanagedType.LPStr)] string serial);
        /// <summary>
        /// With [Out], nothing is copied in; the caller must pass an array large enough for the
        /// native side to fill.
        /// </summary>
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNGetDeviceList([Out] _DeviceList[] DeviceStruct);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNGetDevParam([Out] _DevInformation[] stDevInfo, short sChannel);
        /// <summary>
        /// The caller sizes the StringBuilders that receive the text, and their capacity sets the
        /// buffer size handed to native code.
        /// </summary>
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNDevInfo([Out] StringBuilder Model, [Out] StringBuilder Serial, ref short sInterfaceType, short Channel);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNGetCCDType(ref short sCCDType, short Channel);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNGetEEPROM([Out] StringBuilder pcEEPData, short Channel);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNSetIntTime(long lIntTime, short Channel);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNSetTimeAvg(short sAvgTime, short Channel);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNSetTrgMode(short sTrgMode, short Channel);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNSetDevice(int lIntTime, int sAverage, short sTrgMode, short Channel);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNGetWLTable(double[] WLTable, short Channel);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNReadDataEx(int[] lpArray, short Channel);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNGetNETInfo([Out] StringBuilder pcIPAddr, [Out] StringBuilder pcMACAddr, ref short sNetMode, short Channel);
        /// <summary>
        /// The native bool result is read as a single byte.
        /// </summary>
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool spNCheckConnection(short Channel);
        [DllImport("Libraries\\SPdbEthm.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern short spNDevClose(short Channel);
        #endregion

        #region KSPLIB_EthDev Function
        public short NTestAllChannel()
        {
            return spNTestAllChannel();
        }
        public short NScanDevice(short showmode = 0)
        {
            return spNScanDevice(showmode);
        }
        public short NGetDeviceList([Out] _DeviceList[] DeviceStruct, short viewmode = 0)
        {
            return spNGetDeviceList(DeviceStruct);
        }
        public short NGetDevParam([Out] _DevInformation[] stDevInfo, short sChannel)
        {
            return spNGetDevParam(stDevInfo, sChannel);
        }
        public short NConnect(short sInterFaceType, string strConnectAddr)
        {
            return spNConnect(sInterFaceType, strConnectAddr);
        }
        public short NDevInfo(StringBuilder Model, StringBuilder Serial, ref short sInterfaceType, short Channel)
        {
            return spNDevInfo(Model, Serial, ref sInterfaceType, Channel);
        }
        public short NGetCCDType(ref short sCCDType, short Channel)
        {
            return spNGetCCDType(ref sCCDType, Channel);
        }
        public short NGetEEPROM(StringBuilder pcEEPData, short Channel)
        {
            return spNGetEEPROM(pcEEPData, Channel);
        }
        public short NSetIntTime(long lIntTime, short Channel)
        {
            return spNSetIntTime(lIntTime, Channel);
        }
        public short NSetTimeAvg(short sAvgTime, short Channel)
        {
            return spNSetTimeAvg(sAvgTime, Channel);
        }
        public short NSetTrgMode(short sTrgMode, short Channel)
        {
            return spNSetTrgMode(sTrgMode, Channel);
        }
        public short NSetDevice(int lIntTime, int sAverage, short sTrgMode, short Channel)
        {
            return spNSetDevice(lIntTime, sAverage, sTrgMode, Channel);
        }
        public short NGetWLTable(double[] WLTable, short Channel)
        {
            return spNGetWLTable(WLTable, Channel);
        }
        public short NReadDataEx(int[] lpArray, short Channel)
        {
            return spNReadDataEx(lpArray, Channel);
        }
        public short NGetNETInfo(StringBuilder pcIPAddr, StringBuilder pcMACAddr, ref short sNetMode, short Channel)
        {
            return spNGetNETInfo(pcIPAddr, pcMACAddr, ref sNetMode, Channel);
        }
        /// <summary>
        /// ClientConnection and SendHeartBeatPacket call this with the EthDevHandle stored for the
        /// channel.
        /// </summary>
        public bool NCheckConnection(short Channel)
        {
            return spNCheckConnection(Channel);
        }
        public short NDevClose(short Channel)
        {
            return spNDevClose(Channel);
        }
        #endregion
    };
}
