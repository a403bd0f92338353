/*
 * Connects to a Rendezvous daemon, listens for text commands on one subject, and answers them on
 * another, on behalf of an owning RVTOOL form. TibRVStart starts a worker thread that runs
 * ThreadDispatchEvents while m_bRun is set. On each pass, TibrvInit builds the environment,
 * transports, queue and listener; a Dispatcher then drains the queue until it stops, and
 * TibrvRelease tears everything down before the next attempt. Each received message goes to
 * OnMessageReceived, which calls parsingFieldValue to fill m_TibrvMsgFormat and then answers
 * through Send. Form controls are changed through Invoke whenever the calling thread is not the
 * form's thread.
 */
namespace ValteVio.TibRV
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using TIBCO.Rendezvous;

    public class CSTibRv
    {
        /// <summary>
        /// Worker thread created by TibRVStart; it runs the connect, dispatch and reconnect loop in
        /// ThreadDispatchEvents.
        /// </summary>
        public System.Threading.Thread m_ThreadDispatchEvent;
        public RVTOOL pParrent;
        private CMListener CMlistener;
        private CMTransport CMtransport;
        /// <summary>
        /// Stamped with the current time each time a SETSENSORDIRECT command is handled.
        /// </summary>
        public System.DateTime RefToolIOTime;
        /// <summary>
        /// A new dispatcher is created over the queue for each connection; TibrvRelease destroys it
        /// and sets this to null.
        /// </summary>
        public Dispatcher dispatcher;
        /// <summary>
        /// Run flag: TibRVStart sets it before starting the worker, the worker's outer loop repeats
        /// while it is true, and TibRVStop spins until it is false.
        /// </summary>
        public bool m_bRun = false;
        /// <summary>
        /// Set true after a SETSENSORDIRECT command has been applied and answered; cleared by
        /// STOPTOOLIO and by TibRVStop.
        /// </summary>
        public bool m_bToolIO = false;
        /// <summary>
        /// Null whenever no connection is up, including after TibrvRelease; Send checks it before
        /// using it.
        /// </summary>
        private NetTransport Nettransport;
        private Queue queue;
        private int queueTimeout = 5;

        /// <summary>
        /// Result of the most recent parsingFieldValue call. It is replaced on every parse, so
        /// OnMessageReceived reads it straight after parsing on the same thread.
        /// </summary>
        private TibRvMsgFormat m_TibrvMsgFormat;
        /// <summary>
        /// Field values parsed from one message, all upper-cased; a key that is absent from the
        /// message leaves its field null.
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

        public string strDaemon = "";
        public string strNetwork = "";
        public string strService = "";
        /// <summary>
        /// Subject the CM transport and listener are built on; it is also set as the reply subject
        /// of every outgoing message.
        /// </summary>
        public string strSubject_Nonsecs = "";
        /// <summary>
        /// Subject that every reply from OnMessageReceived is sent to.
        /// </summary>
        public string strSubject_TC = "";
        public CSTibRv()
        {
            this.Nettransport = null;
            this.CMtransport = null;
            this.CMlistener = null;
            this.queue = null;
        }

        /// <summary>
        /// Copies the daemon and both subjects from the form's edit boxes, then starts the dispatch
        /// worker and the form's ThToolIO thread. m_bRun is set before either thread starts, so the
        /// worker's loop is entered. Always returns true.
        /// </summary>
        public bool TibRVStart()
        {
            this.strDaemon = this.pParrent.DaemonEdit.Text;
            this.strSubject_Nonsecs = this.pParrent.NonSECSEdit.Text;
            this.strSubject_TC = this.pParrent.TCSEdit.Text;
            this.pParrent.btnRVON_OFF.Text = "TIBCO RV Stop";
            this.m_ThreadDispatchEvent = new System.Threading.Thread(new System.Threading.ThreadStart(this.ThreadDispatchEvents));
            this.pParrent.ThToolIO = new System.Threading.Thread(new System.Threading.ThreadStart(this.pParrent.TokenToolIO));
            
            this.m_bRun = true;
            this.m_ThreadDispatchEvent.Start();
            this.pParrent.ThToolIO.Start();
            return true;

        }

        
        /// <summary>
        /// Called at the end of the worker thread. It waits until m_bRun is false, tells the form
        /// the channel has closed, restores the start label on the button and writes a log line.
        /// Exceptions are swallowed, and m_bToolIO is cleared in every case.
        /// </summary>
        public void TibRVStop()
        {
            try
            {
                while (this.m_bRun)
                {
                    Thread.Sleep(1);
                }
                this.pParrent.RVClosing(false);
                // From the worker thread the label change goes through Invoke; an exception from a
                // form that is already closing is ignored.
                if (this.pParrent.InvokeRequired)
                {
                    try
                    {
                        this.pParrent.Invoke(new MethodInvoker(() =>
                        {
                            this.pParrent.btnRVON_OFF.Text = "TIBCO RV Start";
                        }));
                    }
                    catch { }
                }
                else this.pParrent.btnRVON_OFF.Text = "TIBCO RV Start";
                this.pParrent.AddLog("TIBCO Communication Close");
            }
            catch
            {
            }
            this.m_bToolIO = false;
            
        }

        /// <summary>
        /// Builds the Rendezvous objects in dependency order: environment, network transport, CM
        /// transport named by the non-SECS subject, queue, then a listener on that subject that
        /// feeds the queue. A failure at the environment, network transport or listener step logs,
        /// sleeps one second and returns false, which spaces out the worker's retries. CM transport
        /// and queue failures are only logged. On success the form's daemon status indicator is
        /// switched on.
        /// </summary>
        public bool TibrvInit()
        {
            try
            {
                TIBCO.Rendezvous.Environment.Open();
            }
            catch (System.Exception e)
            {
                this.pParrent.AddLog("Error initializing TIBCO Communication" + System.Environment.NewLine + "Error." + e.Message);
                Thread.Sleep(1000);
                return false;
            }

            try
            {
                this.Nettransport = new NetTransport(this.strService, this.strNetwork, this.strDaemon);
            }
            catch (System.Exception e)
            {
                this.pParrent.AddLog("Error initializing TIBCO Transport" + System.Environment.NewLine + "Error." + e.Message);
                Thread.Sleep(1000);
                return false;
            }

            try
            {
                this.CMtransport = new CMTransport(this.Nettransport, this.strSubject_Nonsecs, true);
            }
            catch (System.Exception e)
            {
                this.pParrent.AddLog("Failed to create CMTransport" + System.Environment.NewLine + "Error." + e.Message);
            }

            try
            {
                this.queue = new Queue();
            }
            catch (RendezvousException exception3)
            {
                this.pParrent.AddLog("Failed to create Queue" + System.Environment.NewLine + "Error." + exception3.Message);
            }

            try
            {
                this.CMlistener = new CMListener(this.queue, this.CMtransport, this.strSubject_Nonsecs, null);
                // Messages reach OnMessageReceived only when a dispatcher pulls them from this
                // queue.
                this.CMlistener.MessageReceived += new MessageReceivedEventHandler(this.OnMessageReceived);
            }
            catch (System.Exception e)
            {
                this.pParrent.AddLog("Error initializing TIBCO Listener" + System.Environment.NewLine + "Error." + e.Message);
                Thread.Sleep(1000);
                return false;
            }
            this.pParrent.AddLog("Listening on :" + this.strSubject_Nonsecs);
            this.pParrent.bDaemonStatus.Value = true;
            return true;
        }


        /// <summary>
        /// Destroys the objects in reverse order of creation, dependents first, then closes the
        /// environment. Each call has its own try block, so one failure does not skip the rest. All
        /// fields are set to null afterwards, so Send sees no transport.
        /// </summary>
        private void TibrvRelease()
        {
            try { if (this.dispatcher != null) this.dispatcher.Destroy(); } catch { }
            try { if (this.CMlistener != null) this.CMlistener.Destroy(); } catch { }
            try { if (this.CMtransport != null) this.CMtransport.Destroy(); } catch { }
            try { if (this.queue != null) this.queue.Destroy(); } catch { }
            try { if (this.Nettransport != null) this.Nettransport.Destroy(); } catch { }
            try { TIBCO.Rendezvous.Environment.Close(); } catch { }
            this.dispatcher = null;
            this.CMlistener = null;
            this.CMtransport = null;
            this.queue = null;
            this.Nettransport = null;
        }

        /// <summary>
        /// Worker thread body; each pass of the outer loop is one connection attempt. If TibrvInit
        /// succeeds, a Dispatcher is created on the queue and Join blocks this thread until the
        /// dispatcher stops or throws; either way the inner loop runs only once. The connection is
        /// then released, every form row gets TC = -1, and the loop tries again while m_bRun holds.
        /// When the loop ends, TibRVStop finishes the shutdown.
        /// </summary>
        public void ThreadDispatchEvents()
        {
            bool bInit = false;

         
            while (m_bRun == true)
            {
                this.pParrent.AddLog("TIBCO RV COM Connecting....");
                bInit = false;
                if (TibrvInit() == true)
                {
                    bInit = true;
                }
                while (bInit == true)
                {
                    try
                    {
                        this.dispatcher = new Dispatcher(this.queue);
                        this.dispatcher.Join();
                        bInit = false;
                    }
                    catch (System.Exception e)
                    {
                        bInit = false;
                        try
                        {
                            this.pParrent.AddLog(e.Source);
                        }
                        catch
                        {
                        }
                    }
                    Thread.Sleep(1);
                }
                // Keeps the listener reachable until dispatching above has finished.
                GC.KeepAlive(this.CMlistener);
                TibrvRelease();
                // Clears every row's TC mark so that no sensor shows as linked while disconnected;
                // ResetItem refreshes each row by its index.
                MethodInvoker resetRows = () => {
                int nIndex = 0;
                foreach (RV_SVIDData m_SVID in this.pParrent.OESDatacollection)
                {
                    m_SVID.TC = -1;
                    this.pParrent.OESDatacollection.ResetItem(nIndex);
                    nIndex++;
                }
                };
                // Runs on the UI thread when called from the worker; errors from a closing form
                // are ignored.
                if (this.pParrent.InvokeRequired) { try { this.pParrent.Invoke(resetRows); } catch { } }
                else resetRows();
            }
            TibRVStop();
        }

        /// <summary>
        /// Puts the text in a DATA field addressed to strSubject, with the non-SECS subject as
        /// reply subject, and sends it over the network transport. If there is no transport, or
        /// sending throws, only a log line is written. The return value is 1 in every case.
        /// </summary>
        public int Send(string strSubject,string data)
        {
            string application = System.Windows.Forms.Application.ExecutablePath;
            if (this.Nettransport != null)
            {
                // Labels the transport with this program's executable path before each send.
                this.Nettransport.Description = application;
            }
            TIBCO.Rendezvous.Message message = new TIBCO.Rendezvous.Message();

            try
            {
                message.ReplySubject = this.strSubject_Nonsecs;
                message.SendSubject = strSubject;
            }
            catch (System.Exception e)
            {
                this.pParrent.AddLog("Error : could not set subject" + System.Environment.NewLine + "Error." + e.Message);
            }
            message.UpdateField("DATA", data);
       
            try
            {
                if (this.Nettransport != null)
                {

                    this.Nettransport.Send(message);
                    this.pParrent.AddLog("[Send]  " + message.ToString());
                }
                else
                {
                    this.pParrent.AddLog("Error  TIBCO send message" + System.Environment.NewLine + "Error.");
                }
            }
            catch (System.Exception e)
            {
                this.pParrent.AddLog("Error  TIBCO send message" + System.Environment.NewLine + "Error." + e.Message); 
            }
            return 1;
        }

        /// <summary>
        /// Splits a received message's text into fields. The text is upper-cased, braces and double
        /// quotes are removed, and it is split on single spaces, so a value containing a space
        /// keeps only its first word. The first token gives COMMAND, with a leading COMMAND= or
        /// DATA= removed. Example: {DATA="STOPTOOLIO HDR=X EQPID=E1"} yields the tokens
        /// DATA=STOPTOOLIO, HDR=X and EQPID=E1, so COMMAND is STOPTOOLIO.
        /// </summary>
        public void parsingFieldValue(string getMsg)
        {
            this.m_TibrvMsgFormat = new TibRvMsgFormat();

            string strParsingMsg = getMsg.ToUpper();
            strParsingMsg = strParsingMsg.Replace("{", "");
            strParsingMsg = strParsingMsg.Replace("}", "");
            strParsingMsg = strParsingMsg.Replace("\"", "");

            string[] strSplitMsg = strParsingMsg.Split(' ');


            //add command value
            if (strSplitMsg[0].Contains("COMMAND="))  this.m_TibrvMsgFormat.COMMAND = strSplitMsg[0].Replace("COMMAND=", "");
            else if (strSplitMsg[0].Contains("DATA="))  this.m_TibrvMsgFormat.COMMAND = strSplitMsg[0].Replace("DATA=", "");
            else this.m_TibrvMsgFormat.COMMAND = strSplitMsg[0];

            // Every token, including the first, is checked against the keys in this fixed order;
            // the first key it contains wins, and removing the key leaves the value.
            foreach (string each in strSplitMsg)
            {
                if (each.Contains("HDR="))  this.m_TibrvMsgFormat.HDR = each.Replace("HDR=", "");

                else if (each.Contains("TIME_STAMP=")) this.m_TibrvMsgFormat.TIME_STAMP = each.Replace("TIME_STAMP=", "");

                else if (each.Contains("EQPID="))
                {
                    // An EQPID that differs from the configured one replaces COMMAND with
                    // INVALIDEQPID and stops parsing, so later tokens stay unset.
                    if (each.Replace("EQPID=", "") != this.pParrent.pParrent.m_GroupDevList.RVSetting.EQPID)
                    {
                        this.m_TibrvMsgFormat.COMMAND = "INVALIDEQPID";
                        break;
                    }
                    else this.m_TibrvMsgFormat.EQPID = each.Replace("EQPID=", "");

                }

                else if (each.Contains("SENSORTYPE=")) this.m_TibrvMsgFormat.SENSORTYPE = each.Replace("SENSORTYPE=", "");

                else if (each.Contains("GATHERING_OPTION=")) this.m_TibrvMsgFormat.GATHERING_OPTION = each.Replace("GATHERING_OPTION=", "");

                else if (each.Contains("ALARM_OPTION=")) this.m_TibrvMsgFormat.ALARM_OPTION = each.Replace("ALARM_OPTION=", "");

                else if (each.Contains("SCAN_RATE="))  this.m_TibrvMsgFormat.SCAN_RATE = each.Replace("SCAN_RATE=", "");
                
                else if (each.Contains("SENSOR_LIST="))  this.m_TibrvMsgFormat.SENSOR_LIST = each.Replace("SENSOR_LIST=", "");
                
                else if (each.Contains("IP=")) this.m_TibrvMsgFormat.IP = each.Replace("IP=", "");

                else if (each.Contains("LOTID=")) this.m_TibrvMsgFormat.LOTID = each.Replace("LOTID=", "");

                else if (each.Contains("RECPID=")) this.m_TibrvMsgFormat.RECPID = each.Replace("RECPID=", "");

                else if (each.Contains("RESULT=")) this.m_TibrvMsgFormat.RESULT = each.Replace("RESULT=", "");

                else if (each.Contains("COMMENT=")) this.m_TibrvMsgFormat.COMMENT = each.Replace("COMMENT=", "");

                else if (each.Contains("ALCD=")) this.m_TibrvMsgFormat.ALCD = each.Replace("ALCD=", "");

                else if (each.Contains("ALID=")) this.m_TibrvMsgFormat.ALID = each.Replace("ALID=", "");

                else if (each.Contains("ALTX=")) this.m_TibrvMsgFormat.ALTX = each.Replace("ALTX=", "");

            }
            return;
        }


        /// <summary>
        /// Listener callback, run on the dispatcher thread. It parses the message, then acts on
        /// COMMAND: SETSENSORDIRECT loads a new sensor setup, links it to the form's rows and is
        /// answered; STOPTOOLIO clears m_bToolIO and is answered; ESTABLISHCOMMUNICATION_REQ is
        /// answered; DATETIME_REQ is only logged; anything else is logged as an error. Any
        /// exception, such as a missing or non-numeric SCAN_RATE, is logged and no reply is sent.
        /// </summary>
        public void OnMessageReceived(object listener, MessageReceivedEventArgs messageReceivedEventArgs)
        {
            string strRecvData = messageReceivedEventArgs.Message.ToString();

            try
            {
                this.parsingFieldValue(strRecvData);
                //Set Sensor Direct

                if (this.m_TibrvMsgFormat.COMMAND == "SETSENSORDIRECT")
                {
                    // Resets the form's scan count and stamps the command time before the new
                    // sensor setup replaces the old one.
                    this.pParrent.ToolIOscanCNT = 1;
                    this.RefToolIOTime = System.DateTime.Now;
                    
                    this.pParrent.m_EESSensorInform = new RVTOOL.EESSensorInfomation();
                    // SCAN_RATE is multiplied by 1000: SCAN_RATE=5 gives 5000, which is also the
                    // value shown in the scan-rate box.
                    this.pParrent.m_EESSensorInform.SCAN_RATE = (int.Parse(this.m_TibrvMsgFormat.SCAN_RATE) * 1000);

                    this.pParrent.m_EESSensorInform.EQPID = this.m_TibrvMsgFormat.EQPID;
                    this.pParrent.m_EESSensorInform.GATHERING_OPTION = this.m_TibrvMsgFormat.GATHERING_OPTION;
                    this.pParrent.m_EESSensorInform.ALARM_OPTION = this.m_TibrvMsgFormat.ALARM_OPTION;
                    // Sensor IDs are separated by '^', and '=' signs are dropped first. For
                    // example, A^B^C gives three entries, each starting unlinked with value 0.
                    string[] strSensorList = this.m_TibrvMsgFormat.SENSOR_LIST.Replace("=", "").Split('^');

                    this.pParrent.m_EESSensorInform.SENSOR_LIST = new RVTOOL.SENSOR_DATA[strSensorList.Length];
                    this.pParrent.m_EESSensorInform.SVIDCnt = strSensorList.Length;
                    
                    for (int m = 0; m < strSensorList.Length; m++)
                    {
                        RVTOOL.SENSOR_DATA SENSOR_Info;
                        SENSOR_Info = new RVTOOL.SENSOR_DATA();
                        SENSOR_Info.SVID = strSensorList[m];
                        SENSOR_Info.Value = 0;
                        SENSOR_Info.SVID_Connection = false;
                        this.pParrent.m_EESSensorInform.SENSOR_LIST[m].indexSVID = -1;
                        this.pParrent.m_EESSensorInform.SENSOR_LIST[m] = SENSOR_Info;
                        
                    }
                    // Runs on the UI thread. It clears TC on all rows and the link on each sensor,
                    // then links each sensor to every row whose upper-cased SVID equals it,
                    // setting TC = 1 and indexSVID. If several rows match, indexSVID ends at the
                    // last of them. A sensor with no matching row keeps indexSVID = -1.
                    MethodInvoker linkRows = () => {
                    for (int m = 0; m < this.pParrent.OESDatacollection.Count; m++)
                    {
                        this.pParrent.OESDatacollection[m].TC = -1;
                        this.pParrent.OESDatacollection.ResetItem(m);
                    }

                    for (int nScanSVIDCnt = 0; nScanSVIDCnt < strSensorList.Length; nScanSVIDCnt++)
                    {
                        this.pParrent.m_EESSensorInform.SENSOR_LIST[nScanSVIDCnt].SVID_Connection = false;
                        this.pParrent.m_EESSensorInform.SENSOR_LIST[nScanSVIDCnt].indexSVID = -1;
                    }

                    for (int nOESIndex = 0; nOESIndex < strSensorList.Length; nOESIndex++)
                    {
                        for (int nScanSVIDCnt = 0; nScanSVIDCnt < this.pParrent.OESDatacollection.Count; nScanSVIDCnt++)
                        {
                            //컨텍 처리

                            if (this.pParrent.m_EESSensorInform.SENSOR_LIST[nOESIndex].SVID == this.pParrent.OESDatacollection[nScanSVIDCnt].SVID.ToUpper())
                            {
                                this.pParrent.m_EESSensorInform.SENSOR_LIST[nOESIndex].SVID_Connection = true;
                                this.pParrent.m_EESSensorInform.SENSOR_LIST[nOESIndex].indexSVID = nScanSVIDCnt;

                                this.pParrent.OESDatacollection[nScanSVIDCnt].TC = 1;
                                this.pParrent.OESDatacollection.ResetItem(nScanSVIDCnt);

                            }

                        }
                    }

                    };
                    if (this.pParrent.InvokeRequired) this.pParrent.Invoke(linkRows);
                    else linkRows();

                    if (this.pParrent.InvokeRequired) this.pParrent.Invoke(new MethodInvoker(() => {
                        this.pParrent.ScanRateEdit.Text = this.pParrent.m_EESSensorInform.SCAN_RATE.ToString();
                    }));
                    else this.pParrent.ScanRateEdit.Text = this.pParrent.m_EESSensorInform.SCAN_RATE.ToString();
                    this.pParrent.AddLog("[Recv]  " + strRecvData);

                    // The reply echoes HDR, TIME_STAMP and EQPID from the request, reports PASS,
                    // and is sent before m_bToolIO is set.
                    string strSendVal = string.Format("SETSENSORDIRECT_REP HDR={0} TIME_STAMP={1} EQPID={2} RESULT=PASS COMMENT=Command_successful", this.m_TibrvMsgFormat.HDR, this.m_TibrvMsgFormat.TIME_STAMP, this.m_TibrvMsgFormat.EQPID);
                    this.Send(this.strSubject_TC,strSendVal);
                    // Reached only after the setup and reply steps finish; an exception earlier
                    // leaves the flag unchanged.
                    this.m_bToolIO = true;

                }


                else if (this.m_TibrvMsgFormat.COMMAND == "STOPTOOLIO")
                {

                    this.m_bToolIO = false;
                    this.pParrent.AddLog("[Recv]  " + strRecvData);
                    string strSendVal = string.Format("STOPTOOLIO_REP HDR={0} TIME_STAMP={1} EQPID={2} RESULT=PASS COMMENT=Command_successful", this.m_TibrvMsgFormat.HDR, this.m_TibrvMsgFormat.TIME_STAMP, this.m_TibrvMsgFormat.EQPID);
                    this.Send(this.strSubject_TC, strSendVal);


                }

                else if (this.m_TibrvMsgFormat.COMMAND == "ESTABLISHCOMMUNICATION_REQ")
                {
                    this.pParrent.AddLog("[Recv]  " + strRecvData);
                    // This reply carries only the request's HDR and EQPID.
                    string strSendVal = string.Format("ESTABLISHCOMMUNICATION_REP HDR={0} EQPID={1}", this.m_TibrvMsgFormat.HDR,this.m_TibrvMsgFormat.EQPID);
                    this.Send(this.strSubject_TC, strSendVal);
                }

                else if (this.m_TibrvMsgFormat.COMMAND == "DATETIME_REQ")
                {
                    this.pParrent.AddLog("[Recv]  " + strRecvData);
                }

                else
                {
                    // INVALIDEQPID comes from parsingFieldValue on an EQPID mismatch; it gets its
                    // own log text and no reply.
                    if (this.m_TibrvMsgFormat.COMMAND == "INVALIDEQPID")
                    {
                        this.pParrent.AddLog("Error : invaild EQPID" + System.Environment.NewLine + strRecvData);
                        return;
                    }
                    this.pParrent.AddLog("Error : invaild message" + System.Environment.NewLine + strRecvData);
                    return;
                }
            }
            catch(System.Exception e)
            {
                this.pParrent.AddLog(e.Message);
            }
            
           

        }

    }
}
