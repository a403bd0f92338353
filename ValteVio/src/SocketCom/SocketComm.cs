/*
 * Drives one spectrometer channel over a TCP connection to port 23, pairing each outgoing request
 * with the reply the device sends back. ClientConnection and DoInit start an asynchronous connect,
 * and ConnectCallBack then starts a receive loop and runs the setup, device-info and ROM requests
 * in that order before checking the device against the configured model and serial. The receive
 * loop collects bytes until a whole packet is there, and ResponsePacket and PerformCommand decode
 * it into shared fields such as TCPDataArray, sDevInfo, gRomData and sGainOffset. The request
 * methods hold AckNakLock, reset _waitHandle, send a header plus payload, and block until
 * PerformCommand sets the handle on the receive thread or the wait times out. Send and receive
 * errors clear SocketConnected and reconnect through DoInit (new socket) or BeginConnection (same
 * socket).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using ValteVio.Properties;

namespace ValteVio.SocketCom
{
	/// <summary>
	/// One instance serves one channel. All requests share a single reply slot: one wait handle and
	/// the reply fields. So a second exchange must not start while one is pending, and the request
	/// methods keep to this by holding AckNakLock for the whole send-and-wait.
	/// </summary>
	public class SocketComm
	{
		/// <summary>
		/// Created anew by each DoInit and used for sending. When a connect completes,
		/// SocketCallback points at the same object, and the receive loop uses it.
		/// </summary>
		public Socket SocketClient;
		private Socket SocketCallback;

		private IPAddress ClientIPAddress;
		private int PORT;
		private IPEndPoint ClientIPEndPoint;

		/// <summary>
		/// Manual-reset and created signalled. A request resets it before or around its send and
		/// then waits on it. PerformCommand sets it when a matching reply is stored, and the
		/// receive loop also sets it for the greeting.
		/// </summary>
		public EventWaitHandle _waitHandle = new ManualResetEvent(true);
		/// <summary>
		/// Set true after a completed exchange and false on a timeout or a lost connection. The
		/// methods only write it.
		/// </summary>
		public bool getDataFlag = false;
		/// <summary>
		/// Index of this channel into MDIMainFrm.m_properties, MDIMainFrm.m_SpectraData and the
		/// DeviceInit arrays. It is set once by ClientConnection.
		/// </summary>
		short DevIndex;
		long startTime;

		private bool bpacketLoss = false;
		/// <summary>
		/// Set when the connected device reports a model or serial other than the configured one.
		/// While it is true, DoInit returns before creating a socket, so the channel stops
		/// reconnecting.
		/// </summary>
		public bool incorrectDevce = false;

		/// <summary>
		/// Target of every BeginReceive, MAXSIZE bytes long. Each chunk received here is copied at
		/// once into the accumulator buffer before the next receive is started.
		/// </summary>
		private byte[] recvBuffer;

		/// <summary>
		/// True between sending a request and taking its reply. GetSROESData, GetTCPData and
		/// GetTCPSWTrgZENTETORData skip the send when it is already true and wait again. The other
		/// request methods return OES_DATA_TIMEOUT in that case.
		/// </summary>
		Boolean sendPacketFlag;

		/// <summary>
		/// Size of one receive chunk and the largest payload size ResponsePacket accepts, apart
		/// from the 65535 bulk marker.
		/// </summary>
		private const int MAXSIZE = 9000;

		public Boolean SocketConnected = false;

		// Made with a handle on the thread of the window that connects: the connect callback's boxes
		// and its changes to the window are invoked through it, also at start, before the window has
		// a handle of its own.
		private Control windowThread;

		/// <summary>
		/// The last spectrum decoded by PerformCommand. Each reply allocates a new array, and
		/// readers copy out of it only after _waitHandle has been set.
		/// </summary>
		public Double[] TCPDataArray;
		/// <summary>
		/// Created empty by the burst-start reply. Each burst-transfer reply with data adds one
		/// frame, and each bulk reply adds two.
		/// </summary>
		public List<double[]> TCPBurstDataList;
		/// <summary>
		/// Frame count and frame length from the burst-start reply. BurstDatalength sizes every
		/// later burst and bulk frame, whatever the later replies report.
		/// </summary>
		public UInt16 BurstDataCnt;
		public UInt16 BurstDatalength;
		/// <summary>
		/// Filled from the device-info reply. GetDEVInfo then overrides usWavelengthLength by
		/// model, and GetROMInfo and ConnectCallBack use that length to size their loops and
		/// copies.
		/// </summary>
		public Protocols.DEVINFO sDevInfo;
		public Protocols.GainOffset sGainOffset;
		/// <summary>
		/// ROM text from the ROM reply, always 1024 chars with '\0' padding after the payload.
		/// </summary>
		private string gRomData;
		private byte[] BulkdataArray;
		private bool bulkbustmode = false;
		private long Bulkbytesize = 0;
		/// <summary>
		/// Cleared by a trigger-signal reply carrying two pixels or fewer. GetTCPSWTrgZENTETORData
		/// sets it true before waiting, so any reply that leaves it alone counts as data.
		/// </summary>
		private Boolean AMATSWTrgState = false;
		/// <summary>
		/// Request codes and their replies. Values 0x7D and 0x7E appear twice: the burst-stop names
		/// equal the burst-start names, so any test against one also matches the other.
		/// OES_BULK_BURST_DATA_TRANSFER_RES is 0x0B, which is the 11 that ResponsePacket tests for.
		/// </summary>
		public enum COMMAND
		{
			OES_CYCLIC_SENSOR_DATA = 0x00,
			SROES_CYCLIC_SROES_SENSOR_DATA = 0x01,
			OES_SETUP_REQ = 0x6F,
			OES_SETUP_RES = 0x70,
			SROES_SETUP_REQ = 0x71,
			SROES_SETUP_RES = 0x72,
			OES_ACYCLIC_START_TRANSFER_REQ = 0x79,
			OES_ACYCLIC_START_TRANSFER_RES = 0x7A,
			OES_ACYCLIC_STOP_TRANSFER_REQ = 0x83,
			OES_ACYCLIC_STOP_TRANSFER_RES = 0x84,
			OES_ONCE_DATA_TRANSFER_REQ = 0x7B,
			OES_ONCE_DATA_TRANSFER_RES = 0x7C,
			OES_BURST_DATA_START_REQ = 0x7D,
			OES_BURST_DATA_START_RES = 0x7E,
			OES_BURST_DATA_TRANSFER_ARQ = 0x7F,
			OES_BURST_DATA_TRANSFER_ARS = 0x80,
			OES_BURST_DATA_STOP_REQ = 0x7D,
			OES_BURST_DATA_STOP_RES = 0x7E,
			OES_GET_STATUS_REQ = 0x8D,
			OES_GET_STATUS_RES = 0x8E,
			OES_GET_DEVINFO_REQ = 0x97,
			OES_GET_DEVINFO_RES = 0x98,
			OES_GET_ROMDATA_REQ = 0xA1,
			OES_GET_ROMDATA_RES = 0xA2,
			OES_SET_ROMDATA_REQ = 0xAB,
			OES_SET_ROMDATA_RES = 0xAC,
			OES_SET_TEC_CONTROL_REQ = 0xAD,
			OES_SET_TEC_CONTROL_RES = 0xAE,
			OES_GET_DARK_MEMChk_REQ = 0xB5,
			OES_GET_DARK_MEMChk_RES = 0xB6,
			OES_GET_DARK_MEMDATA_REQ = 0xB7,
			OES_GET_DARK_MEMDATA_RES = 0xB8,
			OES_SET_DARK_MEMDATA_REQ = 0xB9,
			OES_SET_DARK_MEMDATA_RES = 0xBA,
			OES_GET_REF_MEMChk_REQ = 0xBF,
			OES_GET_REF_MEMChk_RES = 0xC0,
			OES_GET_REF_MEMDATA_REQ = 0xC1,
			OES_GET_REF_MEMDATA_RES = 0xC2,
			OES_SET_REF_MEMDATA_REQ = 0xC3,
			OES_SET_REF_MEMDATA_RES = 0xC4,
			OES_SET_MEM_DELETE_REQ = 0xC5,
			OES_SET_MEM_DELETE_RES = 0xC6,
			OES_GET_GAIN_OFFSET_VAL_REQ = 0xC9,
			OES_GET_GAIN_OFFSET_VAL_RES = 0xCA,
			OES_SET_GAIN_OFFSET_VAL_REQ = 0xCB,
			OES_SET_GAIN_OFFSET_VAL_RES = 0xCC,
			OES_SET_SHUTTER_REQ = 0xCD,
			OES_SET_SHUTTER_RES = 0xCE,
			OES_SET_ZENTETOR_TRGSIG_REQ = 0xDF,
			OES_SET_ZENTETOR_TRGSIG_RES = 0xE0,
			OES_BULK_BURST_DATA_TRANSFER_REQ = 0x0A,
			OES_BULK_BURST_DATA_TRANSFER_RES = 0x0B,
			OES_SET_PIN_OUTTRG_REQ = 0xD1,
			OES_SET_PIN_OUTTRG_RES = 0xD2,
			OES_SET_OUT_TRIGGER_REQ= 0xE1,
			OES_SET_OUT_TRIGGER_RES= 0xE2,
		} //SR OES Command

		/// <summary>
		/// SetShutterPos sends these values as a single byte.
		/// </summary>
		public enum SHUTTER
		{
			SHUTTER_OPEN = 0,	 //0
			SHUTTER_CLOSE = 1,	//1
		}

		/// <summary>
		/// Request methods return 1 on success or one of these negatives. EXTSIGNAL_WAIT is
		/// returned when a wait times out while the channel is in external trigger mode.
		/// </summary>
		public enum ErrorCode
		{
			OES_NO_ERROR = 1,	 //NO ERROR
			EXTSIGNAL_WAIT = -99,
			TCPDATA_WAIT = -98,
			// Error from sending or receiving packet
			OES_DATA_TIMEOUT = -10005,	 // Timeout Occurrence from Data Responsepacket
			OES_CONNECTION_ERROR = -10001,	// Connection initialization Error (TCP)
			OES_PACKET_ERROR = -10002,	 // Abnormal packets
			OES_PACKET_SIZE_SMALL = -10003,	 // Packet size Less than Data set by packets
		}
		/// <summary>
		/// Serialized as the setup payload by each SetupOES call, so its fields must be set before
		/// the connect completes or before SetupOES is called again.
		/// </summary>
		public Protocols.SetupOESPayload sSetupOESPayload = new ValteVio.Protocols.SetupOESPayload();

		/// <summary>
		/// Serializes request/reply exchanges and ClientChk, because they all share _waitHandle,
		/// the reply fields and recvBuffer.
		/// </summary>
		private object AckNakLock = new object();

		/// <summary>
		/// Must run on the window's thread, because the Control made here takes the calling thread
		/// as the one its Invoke targets. The steps are: bind the GetTCPData delegate, record the
		/// channel, resolve the endpoint from the channel's configured IP on port 23, allocate
		/// recvBuffer, then start connecting through DoInit. It returns before the connection
		/// completes.
		/// </summary>
		public void ClientConnection(short sChannel)
		{
			// Callers can run GetTCPData asynchronously through this delegate.
			GetTCPDataDelegateInstance = new GetTCPDataDelegate(GetTCPData);

			DevIndex = sChannel;
			windowThread = new Control();
			windowThread.CreateControl();
			ClientIPAddress = IPAddress.Parse(MDIMainFrm.m_properties[sChannel].IPADDR.ToString());
			PORT = 23;
			recvBuffer = new byte[MAXSIZE];
			ClientIPEndPoint = new IPEndPoint(ClientIPAddress, PORT);

			DoInit();
		}

		/// <summary>
		/// Probes an address on a separate socket and returns true with the model and serial only
		/// if the device sends its greeting within 3 seconds. It reassigns ClientIPAddress,
		/// ClientIPEndPoint and recvBuffer, the same fields the channel's connection uses.
		/// </summary>
		public Boolean ClientChk(string IPADDR, out string Model, out string Serial)
		{
			Socket ChkSocket;

			string strTemp2 = "";
			string strTemp4 = "";

			lock (AckNakLock)
			{
				ClientIPAddress = IPAddress.Parse(IPADDR);
				PORT = 23;
				recvBuffer = new byte[MAXSIZE];
				ClientIPEndPoint = new IPEndPoint(ClientIPAddress, PORT);

				ChkSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

				try
				{
					int recvCnt = 0;
					bool forcestop = false;

					// Created signalled and reset at once, so WaitOne below blocks until the
					// reader thread calls Set.
					EventWaitHandle _waitchk = new ManualResetEvent(true);
					_waitchk.Reset();

					ChkSocket.Connect(ClientIPEndPoint);

					// The loop body returns on its first pass, so the thread reads exactly once.
					// It sets the handle only when Receive returns normally; if Receive throws, it
					// exits and the main thread times out.
					Thread th = new Thread(() =>
					{
						while (!forcestop)
						{
							try
							{
								recvCnt = ChkSocket.Receive(recvBuffer);
							}
							catch
							{
								return;
							}
							_waitchk.Set();
							return;
						}
					});

					th.Start();

					// On timeout, closing the socket makes the blocked Receive throw, which ends
					// the reader thread.
					if (!_waitchk.WaitOne(3000))
					{
						Model = "";
						Serial = "";
						forcestop = true;
						ChkSocket.Close();
						return false;
					}
					else
					{
						// The greeting is split at '-', for example "SM303N-0001" gives Model
						// "SM303N" and Serial "0001". A greeting without '-' makes strarray[1]
						// throw, and the catch below turns that into false.
						strTemp4 = System.Text.Encoding.Default.GetString(recvBuffer, 0, recvCnt);
						string[] strarray = strTemp4.Split('-');
						Model = strarray[0];
						Serial = strarray[1];
						ChkSocket.Close();
						return true;
					}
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
		/// Called on every reconnect that needs a fresh socket. It closes the old one first, so any
		/// receive still pending on it ends in the ObjectDisposedException or SocketException
		/// handlers.
		/// </summary>
		public void DoInit()
		{
			if (SocketClient != null)
				SocketClient.Close();

			if (incorrectDevce) return;

			SocketClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			// A SendTimeout of 0 means sends have no timeout.
			SocketClient.SendTimeout = 0;
			BeginConnection();
		}
		IAsyncResult result;
		/// <summary>
		/// Reuses SocketClient as it is. If BeginConnect throws at once, DoInit builds a new socket
		/// and calls back here, repeating with no delay for as long as BeginConnect keeps throwing.
		/// </summary>
		private void BeginConnection()
		{
			try
			{
				result = SocketClient.BeginConnect(ClientIPEndPoint, new AsyncCallback(ConnectCallBack), SocketClient);
			}
			catch (SocketException e)
			{
				SocketConnected = false;
				DoInit();
			}
			catch (Exception e1)
			{
				SocketConnected = false;
				DoInit();
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread when the connect finishes. UI work is marshalled through
		/// windowThread, and the setup requests run synchronously here under their own locks. Only
		/// a SocketException with NotConnected leads to another connect. Any other socket error
		/// leaves SocketConnected as it was and stops this sequence.
		/// </summary>
		private void ConnectCallBack(IAsyncResult IAR)
		{
			try
			{
				Socket s = (Socket)IAR.AsyncState;
				IPEndPoint obj = (IPEndPoint)s.RemoteEndPoint;
				// Reset before the first BeginReceive, so the greeting handled by
				// OnReceiveCallBack can only set the handle after this point.
				_waitHandle.Reset();

				s.EndConnect(IAR);
				SocketCallback = s;
				// Starts the single receive chain. Each completed receive re-arms itself through
				// Receive.
				IAsyncResult iar1 = SocketCallback.BeginReceive(recvBuffer, 0, recvBuffer.Length, SocketFlags.None, new AsyncCallback(OnReceiveCallBack), SocketCallback);
				SocketConnected = true;

				// Waits for the greeting. On timeout it starts another connect on the same socket,
				// but execution still continues to SetupOES below.
				if (!_waitHandle.WaitOne(3000))
				{
					SocketConnected = false;
					BeginConnection();
				}

				int ret = SetupOES(1);
				if (ret == 1)
				{
					string strModel = "";
					string strSerial = "";
					// 3680 slots, more than the largest length GetDEVInfo assigns (3648). That
					// leaves room for any model the code knows.
					double[] Wavelength = new double[3680];

					// Must come before GetROMInfo, which evaluates the wavelength polynomial over
					// sDevInfo.usWavelengthLength as set here.
					ret = GetDEVInfo(out strModel, out strSerial, Wavelength);
					if (ret > 0)
					{
						try
						{
							Application.DoEvents();
							// Contains, not equality, so the reported strings may carry extra
							// characters such as '\0' padding from the fixed-length fields. The
							// padding is removed only for the message shown below.
							if ((strModel.Contains(MDIMainFrm.m_properties[DevIndex].strModel.ToString())) && (strSerial.Contains(MDIMainFrm.m_properties[DevIndex].strSerial.ToString())))
							{
								string RomData;
								ret = GetROMInfo(out RomData, Wavelength);

								// Read before the copy below overwrites the table. The axis
								// refresh further down runs only when this first entry was 1.
								double OldMode = DeviceInit.m_CurrentData[DevIndex].WLTable[0];

								// BlockCopy counts bytes, 8 per double. For example, 2048 pixels
								// copy 16384 bytes.
								if (DeviceInit.CalMode[this.DevIndex] == 1)
									Buffer.BlockCopy(Wavelength, 0, DeviceInit.m_CurrentData[DevIndex].WLTable, 0, 8 * sDevInfo.usWavelengthLength);

								string MaxMin = DeviceInit.m_CurrentData[DevIndex].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[DevIndex].WLTable[sDevInfo.usWavelengthLength - 1].ToString("F0");

								if (MDIMainFrm.m_SpectraData[DevIndex] != null)
								{
									if (OldMode == 1)
									{
										// On the window's thread: the analysis list and the axes are controls.
										windowThread.Invoke((MethodInvoker)(() => { MDIMainFrm.m_SpectraData[DevIndex].SetTrendProperty_Call(); MDIMainFrm.m_SpectraData[DevIndex].changeXrange(DevIndex); }));

										// Each group that contains this channel and plots its
										// members overlapped gets its x range rebuilt as the union
										// of its members' axis ranges.
										for (int i = 0; i < MDIMainFrm.m_GroupDevList.Count; i++)
										{
											if (MDIMainFrm.m_GroupDataControl[i] == null) continue;

											MDIMainFrm.GroupDevList groupDev = MDIMainFrm.m_GroupDevList[i];

											int index = MDIMainFrm.m_GroupDevList[i].DevInfo.ToList().FindIndex(x => x.Channel == DevIndex);

											if (index >= 0)
											{
												if (groupDev.OverLapPlot)
												{
													// Sentinels, so any real axis minimum or maximum
													// replaces them. For example, members spanning
													// 200–800 and 300–1100 give 200–1100.
													MDIMainFrm.m_GroupDataControl[i].RangeMin = 100000;
													MDIMainFrm.m_GroupDataControl[i].RangeMax = 0;

													for (int j = 0; j < groupDev.DevCount; j++)
													{
														int ch = groupDev.DevInfo[j].Channel;

														if (MDIMainFrm.m_SpectraData[ch].xAxis1.Range.Minimum < MDIMainFrm.m_GroupDataControl[i].RangeMin)
															MDIMainFrm.m_GroupDataControl[i].RangeMin = MDIMainFrm.m_SpectraData[ch].xAxis1.Range.Minimum;
														if (MDIMainFrm.m_SpectraData[ch].xAxis1.Range.Maximum > MDIMainFrm.m_GroupDataControl[i].RangeMax)
															MDIMainFrm.m_GroupDataControl[i].RangeMax = MDIMainFrm.m_SpectraData[ch].xAxis1.Range.Maximum;
													}

													// A sentinel that no member replaced falls back to
													// the defaults 0 and 2048.
													MDIMainFrm.m_GroupDataControl[i].RangeMin = MDIMainFrm.m_GroupDataControl[i].RangeMin != 100000 ? MDIMainFrm.m_GroupDataControl[i].RangeMin : 0;
													MDIMainFrm.m_GroupDataControl[i].RangeMax = MDIMainFrm.m_GroupDataControl[i].RangeMax != 0 ? MDIMainFrm.m_GroupDataControl[i].RangeMax : 2048;

													MDIMainFrm.m_GroupDataControl[i].xAxis1.Range = new NationalInstruments.UI.Range(MDIMainFrm.m_GroupDataControl[i].RangeMin, MDIMainFrm.m_GroupDataControl[i].RangeMax);
												}
											}
										}
									}
								}

								SocketConnected = true;
								incorrectDevce = false;
							}
							else
							{
								// The disposed socket ends the receive chain, and the flag makes
								// later DoInit calls return without reconnecting.
								incorrectDevce = true;
								SocketClient.Dispose();

                                string msg = Resources.incorrectedDev + Environment.NewLine;
								msg += "Device information of ip address " + MDIMainFrm.m_properties[DevIndex].IPADDR.ToString() + Environment.NewLine;
								msg += "Model : " + strModel.Replace("\0", string.Empty) + Environment.NewLine;
								msg += "Serial : " + strSerial.Replace("\0", string.Empty);
								windowThread.Invoke((MethodInvoker)(() => MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error)));

								SocketConnected = false;
							}
						}
						catch
						{
							SocketConnected = false;
							windowThread.Invoke((MethodInvoker)(() => MessageBox.Show(Resources.incorrectedDev, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error)));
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
			catch (SocketException ex)
			{
				// Only NotConnected starts another connect. Other socket errors leave the channel
				// as it is without retrying.
				if (ex.SocketErrorCode == SocketError.NotConnected)
				{
					SocketConnected = false;
					BeginConnection();
				}
			}
			catch (ObjectDisposedException e)
			{ }
		}

		/// <summary>
		/// Number of bytes of the current packet held in buffer. BeginSend zeroes it before every
		/// send, so a reply is assembled from offset 0.
		/// </summary>
		int nReadSize = 0;
		/// <summary>
		/// Accumulator for one packet across several receives. At 10000 bytes it holds a full
		/// 28-byte header plus a MAXSIZE payload, so ResponsePacket's copies stay inside it.
		/// </summary>
		byte[] buffer = new byte[10000];

		/// <summary>
		/// Starts an asynchronous send and returns without waiting for it. It returns 1 when the
		/// send was started, the negated native error code on a SocketException (10054 becomes
		/// -10054), or -1 on a disposed socket; both failures also trigger DoInit. The parameter
		/// hides the field of the same name.
		/// </summary>
		public int BeginSend(byte[] buffer)
		{
			// Drops any partial packet still in the accumulator, so the reply to this request
			// starts clean.
			nReadSize = 0;
			try
			{
				SocketClient.BeginSend(buffer, 0, buffer.Length, SocketFlags.None, new AsyncCallback(SendCallBack), SocketClient);
			}
			catch (SocketException sex)
			{
				SocketConnected = false;
				Trace.WriteLine("\r\n" + "전송 에러 : " + sex.Message);
				DoInit();
				return -sex.NativeErrorCode;
			}
			catch (ObjectDisposedException ex)
			{
				SocketConnected = false;
				Trace.WriteLine("\r\n" + "전송 에러 : " + ex.Message);
				DoInit();
				return -1;
			}
			return 1;
		}

		/// <summary>
		/// Completes a send. Zero bytes sent or a connection reset start another connect on the
		/// same socket, and other socket errors are ignored.
		/// </summary>
		private void SendCallBack(IAsyncResult IAR)
		{
			try
			{
				Socket s = (Socket)IAR.AsyncState;
				Int32 sendLen = s.EndSend(IAR);
				if (sendLen < 1)
				{
					BeginConnection();
				}
			}
			catch (SocketException ex)
			{
				if (ex.SocketErrorCode == SocketError.ConnectionReset)
				{
					SocketConnected = false;
					BeginConnection();
				}
			}
			catch (ObjectDisposedException e)
			{
				SocketConnected = false;
				BeginConnection();
			}
		}

		/// <summary>
		/// Keeps exactly one receive pending: OnReceiveCallBack calls this after handling each
		/// chunk.
		/// </summary>
		public void Receive()
		{
			SocketCallback.BeginReceive(recvBuffer, 0, recvBuffer.Length, SocketFlags.None, new AsyncCallback(OnReceiveCallBack), SocketCallback);
		}

		/// <summary>
		/// Appends each chunk to buffer and decides what to do with it. At 28 bytes or more,
		/// ResponsePacket decides whether the packet is complete. A reply of 28 + 2056 bytes
		/// arriving as 1460 and 624 is first held (OES_PACKET_SIZE_SMALL), then dispatched once
		/// nReadSize reaches 2084. Below 28 bytes, only the greeting and single bytes are handled,
		/// and anything else is discarded.
		/// </summary>
		private void OnReceiveCallBack(IAsyncResult IAR)
		{
			try
			{
				Socket s = (Socket)IAR.AsyncState;
				Int32 recvLen = s.EndReceive(IAR);
				if (recvLen != 0)
				{
					// A chunk that would run past the accumulator, or a negative count, restarts
					// assembly at offset 0 and loses the bytes gathered so far.
					if (nReadSize < 0 || nReadSize + recvLen > buffer.Length)
						nReadSize = 0;

					Buffer.BlockCopy(recvBuffer, 0, buffer, nReadSize, recvLen);
					nReadSize += recvLen;

					if (nReadSize >= 28)
					{
						int nRetHandle = ResponsePacket(buffer, nReadSize);
						// Only OES_PACKET_SIZE_SMALL keeps the bytes for more to arrive. Success
						// and every other error clear the accumulator.
						if (nRetHandle == (int)SocketComm.ErrorCode.OES_PACKET_SIZE_SMALL)
						{
						}
						else
							nReadSize = 0;
					}
					else if (nReadSize < 28)
					{
						// The greeting: the model, "SM..." of a spectrometer or "SP..." of a SPEA head.
						if (buffer[0] == 0x53 && (buffer[1] == 0x4D || buffer[1] == 0x50))
						{
							_waitHandle.Set();
							nReadSize = 0;
						}
						else if (nReadSize == 1)
						{
							byte[] bEOT = new byte[1];
							bEOT[0] = 0xFF;////EOT packet for PGM application

							if (buffer[0] == bEOT[0])
							{
							}
							else
							{
								ResponsePacket(buffer, nReadSize);
								nReadSize = 0;
							}
						}
						else
							nReadSize = 0;
					}
				}
				else
				{
					// No bytes: the device closed the connection, and receiving again would return
					// at once forever. Connect anew as for an aborted connection.
					SocketConnected = false;
					DoInit();
					return;
				}

				// Re-armed only after handling, so chunks are processed strictly in order.
				Receive();
			}
			catch (SocketException ex)
			{
				// Every socket error clears SocketConnected. A reset reconnects on the same
				// socket, and an abort or timeout builds a new one through DoInit. Any other error
				// ends the receive chain without reconnecting.
				SocketConnected = false;
				if (ex.SocketErrorCode == SocketError.ConnectionReset)
				{
					BeginConnection();
				}
				else if (ex.SocketErrorCode == SocketError.ConnectionAborted)
				{
					DoInit();
				}
				else if (ex.SocketErrorCode == SocketError.TimedOut) // receive timeout
				{
					DoInit();
				}
			}
			catch (ObjectDisposedException e)
			{
			}
		}

		/// <summary>
		/// Closes the send and receive references, which can be the same object. SocketConnected is
		/// left unchanged. The sChannel argument is not read.
		/// </summary>
		public void SocketClose(short sChannel = 0)
		{
			if (SocketClient != null)
				SocketClient.Close();

			if (SocketCallback != null)
				SocketCallback.Close();
		}

		/// <summary>
		/// Marshals a sequential-layout struct into a new byte array of exactly Marshal.SizeOf
		/// bytes. The array is pinned with fixed for the copy, so this needs unsafe code enabled.
		/// fDeleteOld is false because the target is freshly allocated.
		/// </summary>
		public static byte[] StructureToByte(object obj)
		{
			int datasize = Marshal.SizeOf(obj);
			byte[] data = new byte[datasize];
			unsafe
			{
				fixed (byte* ptr = data)
				{
					Marshal.StructureToPtr(obj, (IntPtr)ptr, false);
				}
			}
			return data;
		}

		/// <summary>
		/// Payloads shorter than the struct are zero-padded first. A 40-byte payload for a 64-byte
		/// struct therefore yields zeros in the last 24 bytes instead of reading past the data. The
		/// unmanaged copy is freed once the struct has been built.
		/// </summary>
		public static object ByteToStructure(byte[] data, Type struct_type)
		{
			int structSize = Marshal.SizeOf(struct_type);
			if (data.Length < structSize)
			{
				byte[] padded = new byte[structSize];
				Buffer.BlockCopy(data, 0, padded, 0, data.Length);
				data = padded;
			}
			IntPtr buff = Marshal.AllocHGlobal(data.Length);
			Marshal.Copy(data, 0, buff, data.Length);
			object obj = Marshal.PtrToStructure(buff, struct_type);
			Marshal.FreeHGlobal(buff);

			return obj;
		}

		/// <summary>
		/// Clamps a requested sample count to the 16-bit samples actually present after offset.
		/// With a 1000-byte payload, offset 8 and count 2048, it gives (1000 − 8) / 2 = 496. An
		/// offset past the end gives 0.
		/// </summary>
		private static int PayloadPixelCount(byte[] payload, int offset, int count)
		{
			return Math.Max(0, Math.Min(count, (payload.Length - offset) / 2));
		}

		/// <summary>
		/// Returns a new array with a first and b after it; neither input is changed.
		/// </summary>
		private byte[] byteArrayCombine(byte[] a, byte[] b)
		{
			byte[] c = new byte[a.Length + b.Length];
			Buffer.BlockCopy(a, 0, c, 0, a.Length);
			Buffer.BlockCopy(b, 0, c, a.Length, b.Length);
			return c;
		}

		/// <summary>
		/// Builds the 28-byte header that precedes every request. The date is stored as the
		/// eight-digit number yyyyMMdd and the time as HHmmssfff, at most 235959999, so both fit
		/// UInt32. The payload size is whatever the caller passes; nothing here checks it against
		/// the bytes appended later.
		/// </summary>
		public byte[] getSendHeader(byte ucCommand, UInt16 payloadsize)
		{
			Protocols.PacketHeader sSendHeader = new Protocols.PacketHeader();
			//Set up Packet Header
			DateTime currentdTime = System.DateTime.Now;
			sSendHeader.ucCommand = ucCommand; //Setup OES command
			sSendHeader.usEqIndex = 0x0000;
			sSendHeader.ulDate = UInt32.Parse(currentdTime.ToString("yyyyMMdd"));
			sSendHeader.ulTime = UInt32.Parse(currentdTime.ToString("HHmmssfff"));
			sSendHeader.ulSequence = 0x00000000; //frame no
			sSendHeader.ucEncodeType = 0x00; //No Encoding OES
			sSendHeader.usPayloadSize = payloadsize;
			sSendHeader.usOption1 = 1;
			sSendHeader.ucSpectrometerStatus = 0x00; //SR -OES

			sSendHeader.ucActuatorStatus = 0x00; //OES
			sSendHeader.ucVisionStatus = 0x00; //OES
			sSendHeader.ucsensorNStatus = new byte[5]; //OES Status

			//Structure PacketStructure into byte array
			return SocketComm.StructureToByte(sSendHeader);
		}

		/// <summary>
		/// Sends the setup payload and waits for its reply. The timeout is 5000 ms when
		/// IntegrationTime is below 1000; otherwise it is ten times that value, so 2000 waits 20000
		/// ms.
		/// </summary>
		public int SetupOES(short channel)
		{
			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    getDataFlag = false;
                    sendPacketFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] payload;
				// The header declares 16 payload bytes, whatever size sSetupOESPayload marshals
				// to.
				Byte[] sendHeader = getSendHeader((Byte)COMMAND.OES_SETUP_REQ, 16);

				//Structure Payload into byte array
				if (MDIMainFrm.m_properties[DevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
					payload = SocketComm.StructureToByte(sSetupOESPayload);
				else
					payload = SocketComm.StructureToByte(sSetupOESPayload);

				Byte[] packet = byteArrayCombine(sendHeader, payload);
				_waitHandle.Reset();
				BeginSend(packet);

				int timeout = 0;

				if (MDIMainFrm.m_properties[DevIndex].IntegrationTime < 1000)
					timeout = 5000;
				else
					timeout = (int)MDIMainFrm.m_properties[DevIndex].IntegrationTime * 10;

				if (!_waitHandle.WaitOne(timeout))
				{
					getDataFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}

                // Unless the timing mode contains "S/W Trigger", it sleeps IntegrationTime ×
                // TimeAverage + 20 ms while still holding the lock. For example, 100 × 5 + 20 =
                // 520 ms, during which no other request can start.
                if (MDIMainFrm.m_properties[DevIndex].strIntTiming.Contains("S/W Trigger") == false)
                {
                    Thread.Sleep((int)MDIMainFrm.m_properties[DevIndex].IntegrationTime * MDIMainFrm.m_properties[DevIndex].TimeAverage + 20);
                }
				getDataFlag = true;
				sendPacketFlag = false;
			}
			return 1;
		}

		/// <summary>
		/// Sends a header-only request. PerformCommand fills sDevInfo from the reply, and the model
		/// string then decides usWavelengthLength. The pWavelength argument is not touched.
		/// </summary>
		public int GetDEVInfo(out string strModel, out string strSerial, double[] pWavelength)
		{

			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    strModel = "";
                    strSerial = "";
                    getDataFlag = false;
                    sendPacketFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				Byte[] sendHeader = getSendHeader((Byte)COMMAND.OES_GET_DEVINFO_REQ, 0);

				_waitHandle.Reset();
				BeginSend(sendHeader);

				if (!_waitHandle.WaitOne(3000))
				{
					strModel = "";
					strSerial = "";
					getDataFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}
				else
				{
					// Built from the fixed-length char arrays, so the strings keep any '\0'
					// padding.
					strModel = new string(sDevInfo.strModel);
					strSerial = new string(sDevInfo.strSerial);

					// The first match wins. The "SM24", "SM44", "SM64" and "MPS7" tests match
					// anywhere in the string, while the two SM303 names must match exactly, so
					// "SM442X" gets 3648. A model matching no test keeps the length the device
					// reported.
					if (strModel.ToString().Contains("SM24"))
					{
						sDevInfo.usWavelengthLength = 2048;
					}
					else if (strModel.ToString().Contains("SM44"))
					{
						sDevInfo.usWavelengthLength = 3648;
					}
					else if (strModel.ToString().Contains("SM64"))
					{
						sDevInfo.usWavelengthLength = 2048;
					}
					else if (strModel.ToString().ToString() == "SM303N")
					{
						sDevInfo.usWavelengthLength = 1024;
					}
					else if (strModel.ToString().ToString() == "SM303NP")
					{
						sDevInfo.usWavelengthLength = 2048;
					}
					else if (strModel.ToString().Contains("MPS7"))
					{
						sDevInfo.usWavelengthLength = 10;
					}
                }

				getDataFlag = true;
				sendPacketFlag = false;
				return 1;
			}
		}

		/// <summary>
		/// Requests the ROM text and, except for MPS sensors, parses the shutter flag and
		/// calibration points from it. It then fits a wavelength polynomial and fills the table. It
		/// relies on sDevInfo.usWavelengthLength, so GetDEVInfo must run first.
		/// </summary>
		public int GetROMInfo(out string RomData, double[] pWavelength)
		{
			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    RomData = "";
                    getDataFlag = false;
                    sendPacketFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				Byte[] sendHeader = getSendHeader((Byte)COMMAND.OES_GET_ROMDATA_REQ, 0);

				_waitHandle.Reset();
				BeginSend(sendHeader);

				if (!_waitHandle.WaitOne(3000))
				{
					RomData = "";
					getDataFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}
				else
				{
					RomData = gRomData;

					if (MDIMainFrm.m_properties[DevIndex].eCCDType != MDIMainFrm.CCDType.SP_CCD_MPS)
					{
						if (RomData.Contains("BuiltInShutter="))
						{
							String tmpStr1, tmpStr3;
							String[] tagStr2;
							// Takes the text after "BuiltInShutter=" up to the next CRLF as an
							// integer. A missing number makes Int32.Parse throw.
							tmpStr1 = RomData.Split(new string[] { "BuiltInShutter=" }, System.StringSplitOptions.None)[1];
							tagStr2 = tmpStr1.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
							MDIMainFrm.m_properties[DevIndex].InsShutter = Int32.Parse(tagStr2[0]);
						}

						if (RomData.Contains("PointCount="))
						{
							String tmpStr1, tmpStr2;
							String[] tagStr1, tagStr2, tagStr3;
							// Expects "PointCount=N" followed by N lines of the form
							// name=wavelength;pixel. A line "P1=4046;100" gives 404.6 (the value
							// is divided by 10) at pixel 100. Splitting at '\0' removes the ROM
							// padding after the last value.
							tmpStr1 = RomData.Split(new string[] { "PointCount=" }, System.StringSplitOptions.None)[1];
							tagStr1 = tmpStr1.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
							// The chained assignment writes the same value into both the ROM copy
							// and the current copy of the calibration.
							DeviceInit.m_E2pCalData[DevIndex].CalPointCnt[0] = DeviceInit.m_CurrentData[DevIndex].CalPointCnt[0] = Int32.Parse(tagStr1[0]);
							for (int i = 0; i < DeviceInit.m_E2pCalData[DevIndex].CalPointCnt[0]; i++)
							{
								tmpStr1 = tagStr1[1 + i];
								tagStr2 = tmpStr1.Split('=');
								tagStr3 = tagStr2[1].Split(';');
								DeviceInit.m_E2pCalData[DevIndex].CalWL[i] = DeviceInit.m_CurrentData[DevIndex].CalWL[i] = Double.Parse(tagStr3[0]) / 10.0;
								DeviceInit.m_E2pCalData[DevIndex].CalPixel[i] = DeviceInit.m_CurrentData[DevIndex].CalPixel[i] = Double.Parse(tagStr3[1].Split('\0')[0]);
							}
							Double[] coeff = new Double[4];
							// Fits pixel positions (x) against wavelengths (y) with order 3 into
							// the four coefficients, which are then stored in both calibration
							// copies.
							DeviceInit.m_KSPLibUSB.PolyFit(DeviceInit.m_E2pCalData[DevIndex].CalPixel, DeviceInit.m_E2pCalData[DevIndex].CalWL, (short)DeviceInit.m_E2pCalData[DevIndex].CalPointCnt[0], coeff, 3);

							for (int i = 0; i < 4; i++) DeviceInit.m_E2pCalData[DevIndex].Coeffs[i] = DeviceInit.m_CurrentData[DevIndex].Coeffs[i] = coeff[i];

							for (int i = 0; i < sDevInfo.usWavelengthLength; i++)
							{
								Double WavelengthPoint;
								// The polynomial is evaluated at pixels numbered from 1, so table
								// slot i holds the wavelength of pixel i + 1.
								DeviceInit.m_KSPLibUSB.PolyCalc(coeff, 3, i + 1, out WavelengthPoint);
								DeviceInit.m_E2pCalData[DevIndex].WLTable[i] = pWavelength[i] = (Double)(WavelengthPoint);
							}
						}
					}
					else
					{
						// For MPS sensors the table holds the pixel numbers 1, 2, 3 … instead of
						// wavelengths.
						for (int i = 0; i < sDevInfo.usWavelengthLength; i++) DeviceInit.m_E2pCalData[DevIndex].WLTable[i] = pWavelength[i] = (Double)(i + 1);
					}
				}

				getDataFlag = true;
				sendPacketFlag = false;
				return 1;
			}
		}

		/// <summary>
		/// Requests one spectrum with the distance as a little-endian 16-bit value, so 300 is sent
		/// as 0x2C 0x01. If a request is already pending, it only waits again. The wait is at least
		/// 20000 ms. length must not exceed the reply's pixel count, or the copy goes past
		/// TCPDataArray.
		/// </summary>
		public int GetSROESData(UInt16 Distance, double[] pArray, int length, int TimeOut)
        {
            lock (AckNakLock)
            {
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] sendHeader;
				byte[] data;
				byte[] packet;

				if (!sendPacketFlag)
				{
					data = new byte[2];
					sendHeader = getSendHeader((Byte)COMMAND.OES_ONCE_DATA_TRANSFER_REQ, 2);

					//Distance
					data[0] = (Byte)((Distance & 0x00FF));
					data[1] = (Byte)((Distance & 0xFF00) >> 8);
					packet = byteArrayCombine(sendHeader, data);
					BeginSend(packet);

					sendPacketFlag = true;
				}

				_waitHandle.Reset();
				startTime = DateTime.Now.Ticks;
				if (TimeOut < 20000) TimeOut = 20000;

				_waitHandle.Reset();
				if (!_waitHandle.WaitOne(TimeOut))
				{
					getDataFlag = false;
					sendPacketFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}
				else
				{
					for (int i = 0; i < length; i++)
						pArray[i] = TCPDataArray[i];
				}
				sendPacketFlag = false;
			}

			getDataFlag = true;

			return 1;
		}

		/// <summary>
		/// Matches GetTCPData so callers can run it asynchronously.
		/// </summary>
		public delegate int GetTCPDataDelegate(double[] pArray, int length, int TimeOut);

		public GetTCPDataDelegate GetTCPDataDelegateInstance = null;

		/// <summary>
		/// Requests one spectrum and copies length samples into pArray. The timeout is doubled with
		/// a 1000 ms floor, so 300 waits 1000 ms and 800 waits 1600 ms.
		/// </summary>
		public int GetTCPData(double[] pArray, int length, int TimeOut)
		{
			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] sendHeader;
				byte[] data;
				byte[] packet;

				if (!sendPacketFlag)
				{
					data = new byte[2] { 0x01, 0x01 };
					sendHeader = getSendHeader((Byte)COMMAND.OES_ONCE_DATA_TRANSFER_REQ, 2);

					packet = byteArrayCombine(sendHeader, data);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				TimeOut = TimeOut * 2;
				if (TimeOut < 1000) TimeOut = 1000;

				// On timeout sendPacketFlag is cleared, so the next call sends again. Internal
				// trigger returns a data timeout, and External returns EXTSIGNAL_WAIT. Any other
				// mode falls through and copies whatever TCPDataArray already holds.
				if (!_waitHandle.WaitOne(TimeOut))
				{
					sendPacketFlag = false;
					if (MDIMainFrm.m_SpectraData[DevIndex].pDataProcessing.CurrentTrgMode == MDIMainFrm.CTrgMode.Internal)
						return (int)ErrorCode.OES_DATA_TIMEOUT;
					else if (MDIMainFrm.m_SpectraData[DevIndex].pDataProcessing.CurrentTrgMode == MDIMainFrm.CTrgMode.External)
					{
						getDataFlag = true;
						return (int)ErrorCode.EXTSIGNAL_WAIT;
					}
					else
						getDataFlag = false;
				}

				double Offsetavg = 0;
				if (MDIMainFrm.m_properties[DevIndex].OffsetACorr)
				{
					// With offset correction on, the 17 samples at indexes 15–31 are averaged,
					// rounded and subtracted from every sample. An average of 1000.4 subtracts
					// 1000. This needs at least 32 samples in the reply.
					for (int i = 15; i < 32; i++) Offsetavg += (TCPDataArray[i] / 17);
					for (int i = 0; i < length; i++) pArray[i] = TCPDataArray[i] - (Math.Round(Offsetavg));
				}
				else Buffer.BlockCopy(TCPDataArray, 0, pArray, 0, length * sizeof(Double));

				sendPacketFlag = false;
				getDataFlag = true;
			}
			return 1;
		}

		/// <summary>
		/// Same exchange as GetTCPData, but AMATSWTrgState decides whether data arrived. A doubled
		/// timeout below 1000 becomes 5000, so 400 waits 5000 ms while 600 waits 1200 ms.
		/// </summary>
		public int GetTCPSWTrgZENTETORData(double[] pArray, int length, int TimeOut)
		{

			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] sendHeader;
				byte[] data;
				byte[] packet;

				if (!sendPacketFlag)
				{
					data = new byte[2] { 0x01, 0x01 };
					sendHeader = getSendHeader((Byte)COMMAND.OES_ONCE_DATA_TRANSFER_REQ, 2);
					packet = byteArrayCombine(sendHeader, data);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				TimeOut = TimeOut * 2;
				if (TimeOut < 1000) TimeOut = 5000;

				// Set before waiting. A plain data reply leaves it true, and only a trigger-signal
				// reply with two pixels or fewer clears it, which leads to EXTSIGNAL_WAIT below.
				AMATSWTrgState = true;

				if (!_waitHandle.WaitOne(TimeOut))
				{
					sendPacketFlag = false;
					if (MDIMainFrm.m_SpectraData[DevIndex].pDataProcessing.CurrentTrgMode == MDIMainFrm.CTrgMode.Internal)
						return (int)ErrorCode.OES_DATA_TIMEOUT;
					else if (MDIMainFrm.m_SpectraData[DevIndex].pDataProcessing.CurrentTrgMode == MDIMainFrm.CTrgMode.External)
					{
						getDataFlag = true;
						return (int)ErrorCode.EXTSIGNAL_WAIT;
					}
					else
						getDataFlag = false;
				}

				if (AMATSWTrgState)
				{

					double Offsetavg = 0;
					if (MDIMainFrm.m_properties[DevIndex].OffsetACorr)
					{
						for (int i = 15; i < 32; i++) Offsetavg += (TCPDataArray[i] / 17);
						for (int i = 0; i < length; i++) pArray[i] = TCPDataArray[i] - (Math.Round(Offsetavg));
					}
					else Buffer.BlockCopy(TCPDataArray, 0, pArray, 0, length * sizeof(Double));

					sendPacketFlag = false;
					getDataFlag = true;
				}
				else
				{
					sendPacketFlag = false;
					getDataFlag = true;
					return (int)ErrorCode.EXTSIGNAL_WAIT;
				}
			}
			return 1;
		}


		/// <summary>
		/// Sends the burst start with the count as little-endian 16 bits and the mode byte, so 500
		/// frames is 0xF4 0x01, and returns as soon as the send starts. The reply, handled later in
		/// PerformCommand, sets BurstDatalength and creates TCPBurstDataList, which the burst reads
		/// below need.
		/// </summary>
		public int startTCPBurstData(int mode, int Count, int TimeOut)
		{

			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] sendHeader;
				byte[] data = new byte[3] { 0x01, 0x01, 0x00 };
				byte[] packet;

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader((Byte)COMMAND.OES_BURST_DATA_START_REQ, 2);
					data[0] = (Byte)(Count & 0x00FF);
					data[1] = (Byte)((Count & 0xFF00) >> 8);
					data[2] = (Byte)(mode);
					packet = byteArrayCombine(sendHeader, data);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				getDataFlag = true;

				sendPacketFlag = false;
			}
			return 1;
		}

		/// <summary>
		/// Requests frames one at a time until TCPBurstDataList holds exactly Count of them.
		/// TimeOut applies to each request, not to the whole loop. A reply with two pixels or fewer
		/// adds no frame, so the loop just asks again.
		/// </summary>
		public int getTCPBurstData(double[][] dataList, int Count, int TimeOut)
		{
			int result = 1;
			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] sendHeader;
				byte[] data = new byte[3] { 0x01, 0x01, 0x00 };
				byte[] packet;

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader((Byte)COMMAND.OES_BURST_DATA_TRANSFER_ARQ, 2);
					packet = byteArrayCombine(sendHeader, data);

					int i = 0;
					while (true)
					{
						_waitHandle.Reset();
						BeginSend(packet);

						if (!_waitHandle.WaitOne(TimeOut))
						{
							getDataFlag = false;
							sendPacketFlag = false;
							result = (int)ErrorCode.OES_DATA_TIMEOUT;
							break;
						}

						// Equality ends the loop, and a timeout is the only other way out.
						if (Count == TCPBurstDataList.Count)
						{
							break;
						}
					}

					if (result < 0)
						return result;

					// Copies the frame references into dataList from index 0. dataList needs at
					// least as many slots as the list has frames, or CopyTo throws.
					TCPBurstDataList.CopyTo(dataList);
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				getDataFlag = true;

				sendPacketFlag = false;
			}
			return 1;
		}

		/// <summary>
		/// Same loop as getTCPBurstData, but each reply carries two frames back to back. With
		/// BurstDatalength 2048, the second frame starts at payload byte 8 + 4096.
		/// </summary>
		public int getTCPBulkBurstData(double[][] dataList, int Count, int TimeOut)
		{
			int result = 1;
			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] sendHeader;
				byte[] data = new byte[3] { 0x01, 0x01, 0x00 };
				byte[] packet;

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader((Byte)COMMAND.OES_BULK_BURST_DATA_TRANSFER_REQ, 2);
					packet = byteArrayCombine(sendHeader, data);

					int i = 0;
					while (true)
					{
						_waitHandle.Reset();
						BeginSend(packet);

						if (!_waitHandle.WaitOne(TimeOut))
						{
							getDataFlag = false;
							sendPacketFlag = false;
							result = (int)ErrorCode.OES_DATA_TIMEOUT;
							break;
						}

						if (Count == TCPBurstDataList.Count)
						{
							break;
						}
					}

					if (result < 0)
						return result;

					TCPBurstDataList.CopyTo(dataList);
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				getDataFlag = true;

				sendPacketFlag = false;
			}
			return 1;
		}

		/// <summary>
		/// Ten memory slots filled by the memory-check reply: a state byte and a 100-char name
		/// each.
		/// </summary>
		private short[] gDarkRefMemState = new short[10];
		private string[] gDarkRefMemName = new string[10];
		private List<double[]> gDarkMemData = new List<double[]>();

		/// <summary>
		/// DarkRef 1 queries reference memory; 0 or any other value queries dark memory.
		/// StateMemArr and NameMemArray need at least 10 elements. The names keep their '\0'
		/// padding.
		/// </summary>
		public int getDarkRefMemState(short DarkRef, short[] StateMemArr, string[] NameMemArray)
		{
			byte[] sendHeader;
			byte[] data;
			byte[] packet;
			byte command = (Byte)COMMAND.OES_GET_DARK_MEMChk_REQ;

			if (DarkRef == 0) command = (Byte)COMMAND.OES_GET_DARK_MEMChk_REQ;
			else if (DarkRef == 1) command = (Byte)COMMAND.OES_GET_REF_MEMChk_REQ;

			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				data = new byte[2] { 0x01, 0x01 };
				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader(command, 0);
					packet = byteArrayCombine(sendHeader, data);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				if (!_waitHandle.WaitOne(3000))
				{
					getDataFlag = false;
					sendPacketFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}
				else
				{
					for (int i = 0; i < 10; i++)
					{
						StateMemArr[i] = gDarkRefMemState[i];
						NameMemArray[i] = gDarkRefMemName[i];
					}
				}

				getDataFlag = true;

				sendPacketFlag = false;
			}
			return 1;
		}

		/// <summary>
		/// Builds the payload as the address byte, a 100-byte name field (truncated at 100 chars,
		/// zero-padded) and the samples as 16-bit values. 2048 samples make 101 + 4096 = 4197
		/// bytes. DarkRef 1 writes reference memory; anything else writes dark memory.
		/// </summary>
		public int SetDarkRefMemData(short DarkRef, byte Address, char[] Name, UInt16[] dataArray)
		{

			byte[] sendHeader;
			byte[] memdata;
			byte[] packet;
			byte[] data;
			byte command = (Byte)COMMAND.OES_SET_DARK_MEMDATA_REQ;

			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				if (DarkRef == 0) command = (Byte)COMMAND.OES_SET_DARK_MEMDATA_REQ;
				else if (DarkRef == 1) command = (Byte)COMMAND.OES_SET_REF_MEMDATA_REQ;

				memdata = new byte[101 + dataArray.Length * 2];
				memdata[0] = Address;//Address
				for (int i = 0; i < Name.Length && i < 100; i++) memdata[i + 1] = (Byte)Name[i];
				// BlockCopy copies the UInt16 values in machine byte order, which is little-endian
				// on x86 and x64.
				Buffer.BlockCopy(dataArray, 0, memdata, 101, (dataArray.Length) * 2);

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader(command, 0);
					packet = byteArrayCombine(sendHeader, memdata);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				if (!_waitHandle.WaitOne(3000))
				{
					getDataFlag = false;
					sendPacketFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}

				getDataFlag = true;

				sendPacketFlag = false;
			}
			return 1;
		}


		/// <summary>
		/// The reply is decoded like a spectrum into TCPDataArray, and the first 32 samples are
		/// skipped. A reply of 2080 samples fills dataArray[0..2047], so dataArray must hold at
		/// least pixel count − 32 elements.
		/// </summary>
		public int GetDarkRefMemData(short DarkRef, byte Address, Double[] dataArray)
		{

			byte[] sendHeader;
			byte[] memdata;
			byte[] packet;
			byte[] data;
			byte command = (Byte)COMMAND.OES_GET_DARK_MEMDATA_REQ;

			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    getDataFlag = false;
                    sendPacketFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				if (DarkRef == 0) command = (Byte)COMMAND.OES_GET_DARK_MEMDATA_REQ;
				else if (DarkRef == 1) command = (Byte)COMMAND.OES_GET_REF_MEMDATA_REQ;

				memdata = new byte[1];
				memdata[0] = Address;

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader(command, 0);
					packet = byteArrayCombine(sendHeader, memdata);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				if (!_waitHandle.WaitOne(3000))
				{
					getDataFlag = false;
					sendPacketFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}
				for (int i = 0; i < TCPDataArray.Length - 32; i++) dataArray[i] = (UInt32)TCPDataArray[i + 32];
			}

			getDataFlag = true;

			sendPacketFlag = false;

			return 1;
		}


		/// <summary>
		/// Shifts the address into a combined range: dark slot 3 is sent as 13 and reference slot 3
		/// as 23. Because the addition is on a byte, 250 + 10 wraps to 4.
		/// </summary>
		public int DeleteDarkMemData(short DarkRef, byte Address)
		{

			byte[] sendHeader;
			byte[] memdata;
			byte[] packet;
			byte command = (Byte)COMMAND.OES_SET_MEM_DELETE_REQ;

			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    getDataFlag = false;
                    sendPacketFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				if (DarkRef == 0) Address += 10;
				else if (DarkRef == 1) Address += 20;

				memdata = new byte[1];
				memdata[0] = Address;

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader(command, 0);
					packet = byteArrayCombine(sendHeader, memdata);

					_waitHandle.Reset();
					BeginSend(packet);

					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				if (!_waitHandle.WaitOne(3000))
				{
					getDataFlag = false;
					sendPacketFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}

				getDataFlag = true;

				sendPacketFlag = false;
			}
			return 1;
		}

		/// <summary>
		/// The reply lands in sGainOffset, where PerformCommand has already replaced any value
		/// outside 1–256 with 1.
		/// </summary>
		public int GetGainOffsetValue(out int GainValue, out int OffsetValue)
		{
			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    GainValue = 0;
                    OffsetValue = 0;
                    getDataFlag = false;
                    sendPacketFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				Byte[] sendHeader = getSendHeader((Byte)COMMAND.OES_GET_GAIN_OFFSET_VAL_REQ, 0);

				_waitHandle.Reset();
				BeginSend(sendHeader);

				if (!_waitHandle.WaitOne(3000))
				{
					GainValue = 0;
					OffsetValue = 0;
					getDataFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}
				else
				{
					GainValue = (int)sGainOffset.Gain;
					OffsetValue = (int)sGainOffset.Offset;
				}

				getDataFlag = true;
				sendPacketFlag = false;
			}
			return 1;
		}

		/// <summary>
		/// Sends gain and offset as little-endian 16-bit values, the NVREGSave flag and a zero
		/// byte. Gain 300 becomes 0x2C 0x01, and bits above 16 are dropped.
		/// </summary>
		public int SetGainOffsetValue(int Gain, int Offset, int NVREGSave)
		{

			byte[] sendHeader;
			byte[] gainoffset;
			byte[] packet;
			byte[] data;
			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				gainoffset = new byte[6] { 0x01, 0x01, 0x00, 0x00, 0x00, 0x00 };

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader((Byte)COMMAND.OES_SET_GAIN_OFFSET_VAL_REQ, 0x06);
					gainoffset[0] = (Byte)(Gain & 0x00FF);
					gainoffset[1] = (Byte)((Gain & 0xFF00) >> 8);
					gainoffset[2] = (Byte)(Offset & 0x00FF);
					gainoffset[3] = (Byte)((Offset & 0xFF00) >> 8);
					gainoffset[4] = (Byte)NVREGSave;
					packet = byteArrayCombine(sendHeader, gainoffset);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				if (!_waitHandle.WaitOne(3000))
				{
					getDataFlag = false;
					sendPacketFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}

				getDataFlag = true;

				sendPacketFlag = false;
			}
			return 1;
		}

		/// <summary>
		/// OpenClose is sent as one byte: 0 is SHUTTER_OPEN and 1 is SHUTTER_CLOSE.
		/// </summary>
		public int SetShutterPos(int OpenClose)
		{

			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] sendHeader;
				byte[] data = new byte[1] { 0x01 };
				byte[] packet;

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader((Byte)COMMAND.OES_SET_SHUTTER_REQ, 0x02);
					data[0] = (Byte)OpenClose;
					packet = byteArrayCombine(sendHeader, data);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				if (!_waitHandle.WaitOne(3000))
				{
					getDataFlag = false;
					sendPacketFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}

				getDataFlag = true;

				sendPacketFlag = false;
			}
			return 1;
		}

		/// <summary>
		/// Sends onoff as a single payload byte and waits up to 3 s for the acknowledgement.
		/// </summary>
		public int SetTECOnOff(Byte onoff)
		{

			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] sendHeader;
				byte[] data = new byte[1] { 0x01 };
				byte[] packet;

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader((Byte)COMMAND.OES_SET_TEC_CONTROL_REQ, 0x02);
					data[0] = onoff;
					packet = byteArrayCombine(sendHeader, data);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				if (!_waitHandle.WaitOne(3000))
				{
					getDataFlag = false;
					sendPacketFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}

				getDataFlag = true;

				sendPacketFlag = false;
			}
			return 1;
		}


		/// <summary>
		/// Same one-byte request-and-acknowledge exchange as SetTECOnOff, using the out-trigger
		/// command.
		/// </summary>
		public int SetOutTrigger(Byte onoff)
		{

			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] sendHeader;
				byte[] data = new byte[1] { 0x01 };
				byte[] packet;

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader((Byte)COMMAND.OES_SET_OUT_TRIGGER_REQ, 0x02);
					data[0] = onoff;
					packet = byteArrayCombine(sendHeader, data);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;

				if (!_waitHandle.WaitOne(3000))
				{
					getDataFlag = false;
					sendPacketFlag = false;
					return (int)ErrorCode.OES_DATA_TIMEOUT;
				}

				getDataFlag = true;

				sendPacketFlag = false;
			}
			return 1;
		}


		/// <summary>
		/// Sends the port byte and a little-endian 16-bit delay, then returns once the send starts
		/// without waiting. The reply, when it comes, only sets _waitHandle. TimeOut is not read.
		/// </summary>
		public int setOutTrgConfig(byte port, int TrgDelay, int TimeOut)
		{
			lock (AckNakLock)
			{
                if (!SocketConnected)
                {
                    sendPacketFlag = false;
                    getDataFlag = false;
                    return (int)ErrorCode.OES_CONNECTION_ERROR;
                }
                
				byte[] sendHeader;
				byte[] data = new byte[3] { 0x01, 0x01, 0x00 };
				byte[] packet;

				if (!sendPacketFlag)
				{
					sendHeader = getSendHeader((Byte)COMMAND.OES_SET_PIN_OUTTRG_REQ, 3);

					data[0] = port;
					data[1] = (Byte)(TrgDelay & 0x00FF);
					data[2] = (Byte)((TrgDelay & 0xFF00) >> 8);
					packet = byteArrayCombine(sendHeader, data);

					_waitHandle.Reset();
					BeginSend(packet);
					startTime = DateTime.Now.Ticks;
					sendPacketFlag = true;
				}
				else
					return (int)ErrorCode.OES_DATA_TIMEOUT;


				getDataFlag = true;
				sendPacketFlag = false;
			}
			return 1;
		}


		/// <summary>
		/// Called by the receive loop with the accumulator and its fill count. It reads the 28-byte
		/// header, decides whether the whole packet is present, and dispatches it. It returns
		/// OES_PACKET_SIZE_SMALL while bytes are still missing. An exact length is the only case
		/// that reaches PerformCommand.
		/// </summary>
		public int ResponsePacket(Byte[] packet, int length)
		{
			//This method is receive data packet and check packet header. Then Next step, This allocate byte structure data packet to payload.
			//1. Receive Packet Header
			Protocols.PacketHeader sReceiveHeader = new Protocols.PacketHeader();
			sReceiveHeader.ucsensorNStatus = new byte[5];
			int packetHeaderSize = 28;
			byte[] header = new byte[packetHeaderSize];
			Buffer.BlockCopy(packet, 0, header, 0, packetHeaderSize);

			//Structure byte array to headerpacket structure
			sReceiveHeader = (Protocols.PacketHeader)SocketComm.ByteToStructure(header, typeof(Protocols.PacketHeader));
			//2. Receive Packet payload
			int payloadsize = sReceiveHeader.usPayloadSize;
			byte[] payload = new byte[payloadsize];

			// A size above MAXSIZE is rejected unless it is 65535 on a bulk reply (command 11).
			// Only that case stores the bulk size and returns 1, which makes the caller clear the
			// accumulator.
			if (payloadsize > MAXSIZE)
			{
				if (payloadsize != 65535)
					return (int)ErrorCode.OES_PACKET_ERROR;

				if (sReceiveHeader.ucCommand == 11)
				{
					Buffer.BlockCopy(packet, packetHeaderSize, payload, 0, 10);
					bulkbustmode = true;
					// Bytes 6–7 give the sample count and bytes 8–9 the frame count, at 2 bytes
					// per sample. 2048 samples × 2 × 100 frames is 409600 bytes.
					Bulkbytesize = (long)(payload[6] + (payload[7] << 8)) * 2 * (payload[8] + (payload[9] << 8));
					BulkdataArray = new byte[Bulkbytesize];

					nReadSize = 0;
					return 1;
				}

				return (int)ErrorCode.OES_PACKET_ERROR;
			}

            // Header plus payload is at most 28 + 9000 bytes, inside the 10000-byte accumulator,
            // so this copy is in range even before all bytes have arrived.
            Buffer.BlockCopy(packet, packetHeaderSize, payload, 0, payloadsize);

			if (length == packetHeaderSize + payloadsize)
			{
				PerformCommand(sReceiveHeader, payload);
				bpacketLoss = false;
			}
			else if (length < packetHeaderSize + payloadsize)
			{
				return (int)ErrorCode.OES_PACKET_SIZE_SMALL;
			}
			return 1;
		}

		/// <summary>
		/// Runs on the receive thread. Each handled reply stores its data in the shared fields and
		/// then sets _waitHandle to release the waiting request. Codes with empty branches, or not
		/// listed at all, set nothing, so a request waiting for them times out.
		/// </summary>
		public int PerformCommand(Protocols.PacketHeader sReceiveHeader, byte[] bPayload)
		{
			if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_CYCLIC_SENSOR_DATA)
			{ //OES cyc

			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_ONCE_DATA_TRANSFER_RES)//Spectrometer Data
			{
				if (bPayload.Length < 8) return (int)ErrorCode.OES_PACKET_ERROR;
				// Fields are little-endian 16-bit values: bytes 0–3 hold two positions, bytes 6–7
				// the pixel count, and samples start at byte 8. Bytes 0x00 0x08 at offset 6 mean
				// 2048 pixels.
				UInt16 ADStartPos = (UInt16)(bPayload[0] + (bPayload[1] << 8));
				UInt16 ADendPos = (UInt16)(bPayload[2] + (bPayload[3] << 8));
				UInt16 pixellength = (UInt16)(bPayload[6] + (bPayload[7] << 8));

				// Sized by the reported count. Samples missing from a short payload stay 0.
				TCPDataArray = new double[pixellength];
				int available = PayloadPixelCount(bPayload, 8, pixellength);
				int cnt = 0;
				for (cnt = 0; cnt < available; cnt++)
				{
                    TCPDataArray[cnt] = (UInt16)(bPayload[8 + cnt * 2] + (bPayload[8 + cnt * 2 + 1] << 8));
				}

				_waitHandle.Set();
            }
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_BURST_DATA_START_RES)
			{
				if (bPayload.Length < 8) return (int)ErrorCode.OES_PACKET_ERROR;
				BurstDataCnt = (UInt16)(bPayload[0] + (bPayload[1] << 8));
				BurstDatalength = (UInt16)(bPayload[6] + (bPayload[7] << 8));

				// A new list discards frames left over from an earlier burst.
				TCPBurstDataList = new List<double[]>();
				_waitHandle.Set();
            }
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_BURST_DATA_TRANSFER_ARS)
			{
				if (bPayload.Length < 8) return (int)ErrorCode.OES_PACKET_ERROR;
				// Sized by BurstDatalength from the start reply. This reply's pixel count is only
				// tested against 2.
				TCPDataArray = new double[BurstDatalength];

				UInt16 pixellength = (UInt16)(bPayload[6] + (bPayload[7] << 8));

				if (pixellength > 2)
				{
					int available = PayloadPixelCount(bPayload, 8, BurstDatalength);
					for (int i = 0; i < available; i++)
					{
						TCPDataArray[i] = (UInt16)(bPayload[8 + i * 2] + (bPayload[8 + i * 2 + 1] << 8));
					}

					TCPBurstDataList.Add(TCPDataArray);
				}
				else
				{
					// No frame is added, but the handle is still set below, so getTCPBurstData
					// sends another request.
					MDIMainFrm.Delay(1);
				}
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_BULK_BURST_DATA_TRANSFER_RES)
			{
				if (bPayload.Length < 8) return (int)ErrorCode.OES_PACKET_ERROR;
				UInt16 pixellength = (UInt16)(bPayload[6] + (bPayload[7] << 8));

				if (pixellength > 2)
				{
					TCPDataArray = new double[BurstDatalength];

					int available = PayloadPixelCount(bPayload, 8, BurstDatalength);
					for (int i = 0; i < available; i++)
					{
						TCPDataArray[i] = (UInt16)(bPayload[8 + i * 2] + (bPayload[8 + i * 2 + 1] << 8));
					}

					TCPBurstDataList.Add(TCPDataArray);

					TCPDataArray = new double[BurstDatalength];

					available = PayloadPixelCount(bPayload, 8 + BurstDatalength * 2, BurstDatalength);
					for (int i = 0; i < available; i++)
					{
						TCPDataArray[i] = (UInt16)(bPayload[8 + BurstDatalength * 2 + i * 2] + (bPayload[8 + BurstDatalength * 2 + i * 2 + 1] << 8));
					}

					TCPBurstDataList.Add(TCPDataArray);
				}
				else
				{
					//Has some data delay time
					MDIMainFrm.Delay(1);
				}
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_SET_ZENTETOR_TRGSIG_RES)
			{
				if (bPayload.Length < 8) return (int)ErrorCode.OES_PACKET_ERROR;
				UInt16 pixellength = (UInt16)(bPayload[6] + (bPayload[7] << 8));

				TCPDataArray = new double[pixellength];
				UInt16 pixel = (UInt16)(bPayload[6] + (bPayload[7] << 8));

				if (pixel > 2)
				{
					int available = PayloadPixelCount(bPayload, 8, pixellength);
					for (int i = 0; i < available; i++)
					{
						TCPDataArray[i] = (UInt16)(bPayload[8 + i * 2] + (bPayload[8 + i * 2 + 1] << 8));
					}
					AMATSWTrgState = true;
				}
				else
				{
					AMATSWTrgState = false;
				}

				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_GET_DARK_MEMChk_RES || sReceiveHeader.ucCommand == (Byte)COMMAND.OES_GET_REF_MEMChk_RES)
			{
				// Ten records of 101 bytes, so at least 1010 payload bytes are required.
				if (bPayload.Length < 10 * 101) return (int)ErrorCode.OES_PACKET_ERROR;
				for (int i = 0; i < 10; i++)
				{
					char[] chararr = new char[100];
					gDarkRefMemState[i] = bPayload[i * 101];
					for (int j = 0; j < 100; j++) chararr[j] = (char)bPayload[i * 101 + 1 + j];
					gDarkRefMemName[i] = new string(chararr);
				}
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_GET_DARK_MEMDATA_RES || sReceiveHeader.ucCommand == (Byte)COMMAND.OES_GET_REF_MEMDATA_RES)
			{
				if (bPayload.Length < 8) return (int)ErrorCode.OES_PACKET_ERROR;
				UInt16 pixellength = (UInt16)(bPayload[6] + (bPayload[7] << 8));
				TCPDataArray = new double[pixellength];
				int available = PayloadPixelCount(bPayload, 8, pixellength);
				for (int i = 0; i < available; i++)
				{
					TCPDataArray[i] = (UInt16)(bPayload[8 + i * 2] + (bPayload[8 + i * 2 + 1] << 8));
				}
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_SET_DARK_MEMDATA_RES || sReceiveHeader.ucCommand == (Byte)COMMAND.OES_SET_REF_MEMDATA_RES)
			{
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_SET_MEM_DELETE_RES)
			{
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.SROES_CYCLIC_SROES_SENSOR_DATA)
			{ // SR OES cyc
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_SETUP_RES)//OES response
			{
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.SROES_SETUP_RES) //SR OES response
			{
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_GET_ROMDATA_RES)//ROM code response
			{
				// Each payload byte is widened to one char. A payload shorter than 1024 bytes
				// leaves '\0' in the remaining slots, so gRomData is always 1024 chars long.
				char[] arr = new char[1024];
				int romLength = Math.Min(1024, bPayload.Length);
				for (int i = 0; i < romLength; i++) arr[i] = (char)bPayload[i];
				gRomData = new string(arr);
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_ACYCLIC_START_TRANSFER_RES)
			{
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_ACYCLIC_STOP_TRANSFER_RES)
			{
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_GET_STATUS_RES)
			{
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_GET_DEVINFO_RES)
			{
				sDevInfo = new Protocols.DEVINFO();
                //Structure byte array to networkbyte structure
                sDevInfo = (Protocols.DEVINFO)ByteToStructure(bPayload, typeof(Protocols.DEVINFO));

				string model = new string(sDevInfo.strModel).Trim();
				string sn = new string(sDevInfo.strSerial).Trim();

                _waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_GET_GAIN_OFFSET_VAL_RES)
			{
				sGainOffset = new Protocols.GainOffset();
				sGainOffset = (Protocols.GainOffset)ByteToStructure(bPayload, typeof(Protocols.GainOffset));
				// Any gain or offset outside 1–256 is replaced by 1, so 0 and 300 both become 1.
				if (sGainOffset.Gain < 1 || sGainOffset.Gain > 256) sGainOffset.Gain = 1;
				if (sGainOffset.Offset < 1 || sGainOffset.Offset > 256) sGainOffset.Offset = 1;
				_waitHandle.Set();

			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_SET_GAIN_OFFSET_VAL_RES)
			{
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_SET_SHUTTER_RES)
			{
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_SET_TEC_CONTROL_RES)
			{
				_waitHandle.Set();
			}

			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_SET_OUT_TRIGGER_RES)
			{
				_waitHandle.Set();
			}
			else if (sReceiveHeader.ucCommand == (Byte)COMMAND.OES_SET_PIN_OUTTRG_RES)
			{
				_waitHandle.Set();
			}


			return 1;
		}

		/// <summary>
		/// Sends a one-byte packet under the lock and returns whether the send started. No reply is
		/// awaited. Like any BeginSend, it clears a partially assembled packet, and a failed send
		/// reconnects through DoInit.
		/// </summary>
		public Boolean SendHeartBeatPacket(short channel)
		{
			Boolean bRes = false;
			byte[] packet = new byte[1] { 0x30 };

			lock (AckNakLock)
			{
				if (BeginSend(packet) > 0) bRes = true;
				else bRes = false;
			}

			return bRes;
		}

		
	}
}
