/*
 * Connects the RVTOOL form to TIBCO Rendezvous. A background thread builds the environment,
 * network transport, certified transport, queue and listener, dispatches incoming messages until
 * the dispatcher ends, then tears everything down and reconnects while m_bRun stays true.
 * parsingFieldValue turns each received message's text into the shared m_TibrvMsgFormat.
 * OnMessageReceived then acts on its command, updates the parent form's sensor setup and data rows
 * on the UI thread, and replies through Send on the TC subject. TibRVStart must come first, since
 * it copies the daemon and subjects from the form and starts the threads; TibRVStop runs at the
 * end of the dispatch thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TIBCO.Rendezvous;
using System.Threading;

namespace ValteVio.TibRV
{
    public class CSTibRv
    {
        #region Members

        /// <summary>
        /// Created in TibrvInit and destroyed in TibrvRelease; Send also publishes replies directly
        /// on this transport, not on the certified one.
        /// </summary>
        private NetTransport Nettransport;
        private CMTransport CMtransport;
        private CMListener CMlistener;
        public Dispatcher dispatcher;
        private Queue queue;
        #endregion
        public string strService = "";
        public string strNetwork = "";
        public string strDaemon = "";
        public string strSubject_Nonsecs = "";
        public string strSubject_TC = "";
        /// <summary>
        /// Keeps ThreadDispatchEvents reconnecting while true; TibRVStop waits for it to become
        /// false before closing.
        /// </summary>
        public bool m_bRun = false;
        /// <summary>
        /// Set once SETSENSORDIRECT has linked the sensor list and sent its reply; cleared by
        /// STOPTOOLIO and by TibRVStop.
        /// </summary>
        public bool m_bToolIO = false;
        public DateTime RefToolIOTime;
        public Thread m_ThreadDispatchEvent;
        int queueTimeout = 5;
        public ValteVio.RVTOOL pParrent;

        /// <summary>
        /// Holds the fields of one parsed message; members not present in the text stay null.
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
        
        public CSTibRv()
        {
            Nettransport = null;
            CMtransport = null;
            CMlistener = null;
            queue = null;
        }
        /// <summary>
        /// Copies the daemon and both subjects from the form before starting the dispatch thread,
        /// so TibrvInit sees them. m_bRun is set before Start so the dispatch loop's first test
        /// passes. Always returns true.
        /// </summary>
        public bool TibRVStart()
        {
            strDaemon = pParrent.DaemonEdit.Text;
            strSubject_Nonsecs = pParrent.NonSECSEdit.Text;
            strSubject_TC = pParrent.TCSEdit.Text;
            pParrent.btnRVON_OFF.Text = "TIBCO RV Stop";
            m_ThreadDispatchEvent = new Thread(ThreadDispatchEvents);
            pParrent.ThToolIO = new Thread(pParrent.TokenToolIO);
            m_bRun = true;
            m_ThreadDispatchEvent.Start();
            pParrent.ThToolIO.Start();
            return true;
        }

        public void TibRVStop()
        {
            try
            {
                // Called at the end of ThreadDispatchEvents, where the loop has already seen
                // m_bRun false, so this wait ends at once there.
                while (m_bRun == true)
                {
                    Thread.Sleep(1);
                }

                pParrent.RVClosing(false);

                // The button belongs to the UI thread, so the text change is marshalled with
                // Invoke when called from the dispatch thread.
                if (pParrent.InvokeRequired)
                {
                    try
                    {
                        pParrent.Invoke(new System.Windows.Forms.MethodInvoker(delegate { pParrent.btnRVON_OFF.Text = "TIBCO RV Start"; }));
                    }
                    catch { }
                }
                else pParrent.btnRVON_OFF.Text = "TIBCO RV Start";

                pParrent.AddLog("TIBCO Communication Close");
            }
            catch { }

            m_bToolIO = false;


        }
        /// <summary>
        /// Builds the Rendezvous objects in dependency order: environment, network transport,
        /// certified transport on it, queue, then a listener on the queue for the non-SECS subject.
        /// Returns false after a one-second pause on an environment, transport or listener failure,
        /// which throttles the retry loop in ThreadDispatchEvents.
        /// </summary>
        public bool TibrvInit()
        {
            try
            {
                TIBCO.Rendezvous.Environment.Open();
            }
            catch (System.Exception e)
            {
                pParrent.AddLog("Error initializing TIBCO Communication" + System.Environment.NewLine + "Error." + e.Message);
                Thread.Sleep(1000);
                return false;
            }
            try
            {
                Nettransport = new NetTransport(strService, strNetwork, strDaemon);
            }
            catch (System.Exception e)
            {
                pParrent.AddLog("Error initializing TIBCO Transport" + System.Environment.NewLine + "Error." + e.Message);
                Thread.Sleep(1000);
                return false;
            }

            // A failure here or in the queue step is only logged; setup goes on to the listener
            // step with whatever value the field holds.
            try
            {
                CMtransport = new CMTransport(Nettransport, strSubject_Nonsecs, true);

            }
            catch (System.Exception e)
            {
                pParrent.AddLog("Failed to create CMTransport" + System.Environment.NewLine + "Error." + e.Message);
            }
            try
            {
                queue = new Queue();
            }
            catch (RendezvousException e)
            {
                pParrent.AddLog("Failed to create Queue" + System.Environment.NewLine + "Error." + e.Message);
            }
            try
            {
                CMlistener = new CMListener(queue, CMtransport, strSubject_Nonsecs, null);
                // Messages arriving on the subject are placed on the queue and handled by
                // OnMessageReceived when the dispatcher dispatches them.
                CMlistener.MessageReceived += new MessageReceivedEventHandler(OnMessageReceived);
            }
            catch (System.Exception e)
            {
                pParrent.AddLog("Error initializing TIBCO Listener" + System.Environment.NewLine + "Error." + e.Message);
                Thread.Sleep(1000);
                return false;
            }
            pParrent.AddLog("Listening on :" + strSubject_Nonsecs);
            pParrent.bDaemonStatus.Value = true;

            return true;
        }
        /// <summary>
        /// Destroys objects in the reverse of creation order, each in its own try so one failure
        /// does not skip the rest, then nulls the fields so the next TibrvInit starts from nothing.
        /// </summary>
        private void TibrvRelease()
        {
            try { if (dispatcher != null) dispatcher.Destroy(); } catch { }
            try { if (CMlistener != null) CMlistener.Destroy(); } catch { }
            try { if (CMtransport != null) CMtransport.Destroy(); } catch { }
            try { if (queue != null) queue.Destroy(); } catch { }
            try { if (Nettransport != null) Nettransport.Destroy(); } catch { }
            try { TIBCO.Rendezvous.Environment.Close(); } catch { }
            dispatcher = null;
            CMlistener = null;
            CMtransport = null;
            queue = null;
            Nettransport = null;
        }
        /// <summary>
        /// Runs on m_ThreadDispatchEvent. Each outer pass connects, blocks in Dispatcher.Join while
        /// events are dispatched from the queue, then releases everything and clears the row links.
        /// The inner loop runs at most once per pass because every path sets Runtibco false. A
        /// failed TibrvInit simply goes round again.
        /// </summary>
        public void ThreadDispatchEvents()
        {
            bool Runtibco = false;
            int i;

            while (m_bRun == true)
            {
                pParrent.AddLog("TIBCO RV COM Connecting....");
                Runtibco = false;
                if (TibrvInit())
                {
                    Runtibco = true;
                }
                while (Runtibco == true)
                {
                    try
                    {
                        
                        dispatcher = new Dispatcher((IDispatchable)queue);
                        // Blocks this thread until the dispatcher stops or throws.
                        dispatcher.Join();
                        Runtibco = false;
                    }
                    catch (System.Exception e)
                    {
                        Runtibco = false;
                        try
                        {
                            pParrent.AddLog(e.Source);
                        }catch { }
                        
                    }
                    Thread.Sleep(1);
                }
                // Keeps the listener reachable up to the end of dispatching.
                GC.KeepAlive(CMlistener);
                TibrvRelease();
                // TC = -1 marks every data row as unlinked, the same reset SETSENSORDIRECT does
                // before linking, and ResetItem notifies bound controls of each change. It is run
                // through Invoke when off the UI thread.
                System.Windows.Forms.MethodInvoker resetRows = () => {
                i = 0;
                foreach (ValteVio.RV_SVIDData mRv in pParrent.OESDatacollection)
                {
                    mRv.TC = -1;
                    pParrent.OESDatacollection.ResetItem(i);
                    i++;
                }
                };
                if (pParrent.InvokeRequired) { try { pParrent.Invoke(resetRows); } catch { } }
                else resetRows();

            }

            TibRVStop();
        }
        /// <summary>
        /// Sends text in the DATA field of a plain message on the network transport, with the reply
        /// subject set to the non-SECS subject this program listens on. Returns 1 whether or not
        /// the send succeeded; failures are only logged.
        /// </summary>
        public int Send(string strSubject, string data)
        {
            string message_subject = System.Windows.Forms.Application.ExecutablePath;
            Nettransport.Description = message_subject;
            Message message = new Message();
            try
            {
                message.ReplySubject = strSubject_Nonsecs;
                message.SendSubject = strSubject;
            }
            catch (System.Exception e)
            {
                pParrent.AddLog("Error : could not set subject" + System.Environment.NewLine + "Error." + e.Message);

            }
            message.UpdateField("DATA", data);
            try
            {
                if (Nettransport != null)
                {
                    Nettransport.Send(message);
                    pParrent.AddLog("[Send]  " + message.ToString());
                }
                else
                {
                    pParrent.AddLog("Error  TIBCO send message" + System.Environment.NewLine + "Error.");
                }
            }
            catch (System.Exception e)
            {
                pParrent.AddLog("Error  TIBCO send message" + System.Environment.NewLine + "Error." + e.Message);
  
            }
            return 1;
        }

        TibRvMsgFormat m_TibrvMsgFormat;
        /// <summary>
        /// Normalises the message text by upper-casing it, removing braces and quotes and splitting
        /// on spaces. For example {DATA="SETSENSORDIRECT HDR=H1 EQPID=E1"} becomes the tokens
        /// DATA=SETSENSORDIRECT, HDR=H1 and EQPID=E1, so COMMAND is SETSENSORDIRECT. A value
        /// containing a space is cut at it, and keys are found with Contains, so the first matching
        /// branch in the chain wins.
        /// </summary>
        public void parsingFieldValue(string getMsg)
        {
            m_TibrvMsgFormat = new TibRvMsgFormat();
            string tempValue = getMsg.ToUpper();
            tempValue = tempValue.Replace("{", "");
            tempValue = tempValue.Replace("}", "");
            tempValue = tempValue.Replace("\"", "");
            string[] stacks = tempValue.Split(' ');

            if (stacks[0].Contains("COMMAND="))
                m_TibrvMsgFormat.COMMAND = stacks[0].Replace("COMMAND=", "");
            else if (stacks[0].Contains("DATA="))
                m_TibrvMsgFormat.COMMAND = stacks[0].Replace("DATA=", "");
            else
                m_TibrvMsgFormat.COMMAND = stacks[0];

            foreach (string stack in stacks)
            {
                if (stack.Contains("HDR="))
                    m_TibrvMsgFormat.HDR = stack.Replace("HDR=", "");
                else if (stack.Contains("TIME_STAMP="))
                    m_TibrvMsgFormat.TIME_STAMP = stack.Replace("TIME_STAMP=", "");
                else if (stack.Contains("EQPID="))
                {
                    // Incoming text is upper-cased, so this matches only an upper-case configured
                    // EQPID. On a mismatch the command becomes INVALIDEQPID and parsing stops,
                    // leaving later fields null.
                    if (stack.Replace("EQPID=", "") != pParrent.pParrent.m_GroupDevList.RVSetting.EQPID)
                    {
                        m_TibrvMsgFormat.COMMAND = "INVALIDEQPID"; 
                        break;
                    }
                    else
                        m_TibrvMsgFormat.EQPID = stack.Replace("EQPID=", "");
                }
                else if (stack.Contains("SENSORTYPE="))
                    m_TibrvMsgFormat.SENSORTYPE = stack.Replace("SENSORTYPE=", "");
                else if (stack.Contains("GATHERING_OPTION="))
                    m_TibrvMsgFormat.GATHERING_OPTION = stack.Replace("GATHERING_OPTION=", "");
                else if (stack.Contains("ALARM_OPTION="))
                    m_TibrvMsgFormat.ALARM_OPTION = stack.Replace("ALARM_OPTION=", "");
                else if (stack.Contains("SCAN_RATE="))
                    m_TibrvMsgFormat.SCAN_RATE = stack.Replace("SCAN_RATE=", "");
                else if (stack.Contains("SENSOR_LIST="))
                    m_TibrvMsgFormat.SENSOR_LIST = stack.Replace("SENSOR_LIST=", "");
                else if (stack.Contains("IP="))
                    m_TibrvMsgFormat.IP = stack.Replace("IP=", "");
                else if (stack.Contains("LOTID="))
                    m_TibrvMsgFormat.LOTID = stack.Replace("LOTID=", "");
                else if (stack.Contains("RECPID="))
                    m_TibrvMsgFormat.RECPID = stack.Replace("RECPID=", "");
                else if (stack.Contains("RESULT="))
                    m_TibrvMsgFormat.RESULT = stack.Replace("RESULT=", "");
                else if (stack.Contains("COMMENT="))
                    m_TibrvMsgFormat.COMMENT = stack.Replace("COMMENT=", "");
                else if (stack.Contains("ALCD="))
                    m_TibrvMsgFormat.ALCD = stack.Replace("ALCD=", "");
                else if (stack.Contains("ALID="))
                    m_TibrvMsgFormat.ALID = stack.Replace("ALID=", "");
                else if (stack.Contains("ALTX="))
                    m_TibrvMsgFormat.ALTX = stack.Replace("ALTX=", "");

            }
        }
        /// <summary>
        /// Runs on the dispatch thread for each listener message. It parses into m_TibrvMsgFormat,
        /// then branches on COMMAND. Any exception, such as a non-numeric SCAN_RATE or a missing
        /// SENSOR_LIST, is logged, so no reply is sent for that message.
        /// </summary>
        public void OnMessageReceived(object listener, MessageReceivedEventArgs messageReceivedEventArgs)
        {
           
            string str = messageReceivedEventArgs.Message.ToString();
            try
            {
                parsingFieldValue(str);
                if (m_TibrvMsgFormat.COMMAND == "SETSENSORDIRECT")
                {
                    pParrent.ToolIOscanCNT = 1;
                    this.RefToolIOTime = DateTime.Now;
                    pParrent.m_EESSensorInform = new RVTOOL.EESSensorInfomation();
                    // The scan rate is scaled by 1000: SCAN_RATE=5 gives 5000.
                    pParrent.m_EESSensorInform.SCAN_RATE = int.Parse(m_TibrvMsgFormat.SCAN_RATE) * 1000;
                    pParrent.m_EESSensorInform.EQPID = m_TibrvMsgFormat.EQPID;
                    pParrent.m_EESSensorInform.GATHERING_OPTION = m_TibrvMsgFormat.GATHERING_OPTION;
                    pParrent.m_EESSensorInform.ALARM_OPTION = m_TibrvMsgFormat.ALARM_OPTION;
                    // Any '=' is dropped and sensors are split on '^': T1^T2^T3 gives three
                    // entries, each starting unlinked with value 0.
                    string[] SensorList = (m_TibrvMsgFormat.SENSOR_LIST.Replace("=", "")).Split('^');
                    pParrent.m_EESSensorInform.SENSOR_LIST = new RVTOOL.SENSOR_DATA[SensorList.Length];
                    pParrent.m_EESSensorInform.SVIDCnt = SensorList.Length;
                    for (int i = 0; i < SensorList.Length; i++)
                    {
                        RVTOOL.SENSOR_DATA tempSV = new RVTOOL.SENSOR_DATA();
                        tempSV.SVID = SensorList[i] ;
                        tempSV.Value = 0.0;
                        tempSV.SVID_Connection = false;
                        pParrent.m_EESSensorInform.SENSOR_LIST[i].indexSVID = -1;
                        pParrent.m_EESSensorInform.SENSOR_LIST[i] = tempSV;
                    }

                    // Runs on the UI thread. It clears every row's TC and every sensor link, then
                    // links each sensor to rows whose upper-cased SVID matches, setting TC = 1 and
                    // indexSVID. If several rows match, indexSVID keeps the last.
                    System.Windows.Forms.MethodInvoker linkRows = () => {
                    for (int i = 0; i < pParrent.OESDatacollection.Count; i++)
                    {
                        pParrent.OESDatacollection[i].TC = -1;
                        pParrent.OESDatacollection.ResetItem(i);
                    }

                    for (int i = 0; i < SensorList.Length; i++)
                    {
                        pParrent.m_EESSensorInform.SENSOR_LIST[i].SVID_Connection = false;
                        pParrent.m_EESSensorInform.SENSOR_LIST[i].indexSVID = -1;
                    }
                    for (int i = 0; i < SensorList.Length; i++)
                    {
                        for (int j = 0; j < pParrent.OESDatacollection.Count; j++)
                        {
                            if (pParrent.m_EESSensorInform.SENSOR_LIST[i].SVID == pParrent.OESDatacollection[j].SVID.ToUpper())
                            {
                                pParrent.m_EESSensorInform.SENSOR_LIST[i].SVID_Connection = true;
                                pParrent.m_EESSensorInform.SENSOR_LIST[i].indexSVID = j;
                                pParrent.OESDatacollection[j].TC = 1;
                                pParrent.OESDatacollection.ResetItem(j);
                                
                            }
                        }
                        
                    }
                    };
                    if (pParrent.InvokeRequired) pParrent.Invoke(linkRows);
                    else linkRows();
                    if (pParrent.InvokeRequired)
                        pParrent.Invoke(new System.Windows.Forms.MethodInvoker(delegate { pParrent.ScanRateEdit.Text = pParrent.m_EESSensorInform.SCAN_RATE.ToString(); }));
                    else
                        pParrent.ScanRateEdit.Text = pParrent.m_EESSensorInform.SCAN_RATE.ToString();


                    pParrent.AddLog("[Recv]  " + str);
                    // Replies on the TC subject echoing HDR, TIME_STAMP and EQPID; m_bToolIO is
                    // set only after the list is linked and the reply sent.
                    string setmsg = string.Format("SETSENSORDIRECT_REP HDR={0} TIME_STAMP={1} EQPID={2} RESULT=PASS COMMENT=Command_successful", m_TibrvMsgFormat.HDR, m_TibrvMsgFormat.TIME_STAMP, m_TibrvMsgFormat.EQPID);
                    Send(strSubject_TC, setmsg);
                    m_bToolIO = true;
                }
                else if (m_TibrvMsgFormat.COMMAND == "STOPTOOLIO")
                {
                    m_bToolIO = false;
                    pParrent.AddLog("[Recv]  " + str);
                    string setmsg = string.Format("STOPTOOLIO_REP HDR={0} TIME_STAMP={1} EQPID={2} RESULT=PASS COMMENT=Command_successful", m_TibrvMsgFormat.HDR, m_TibrvMsgFormat.TIME_STAMP, m_TibrvMsgFormat.EQPID);
                    Send(strSubject_TC, setmsg);
                }
                else if (m_TibrvMsgFormat.COMMAND == "ESTABLISHCOMMUNICATION_REQ")
                {
                    pParrent.AddLog("[Recv]  " + str);
                    string setmsg = string.Format("ESTABLISHCOMMUNICATION_REP HDR={0} EQPID={1}", m_TibrvMsgFormat.HDR, m_TibrvMsgFormat.EQPID);
                    Send(strSubject_TC, setmsg);
                }
                else if (m_TibrvMsgFormat.COMMAND == "DATETIME_REQ")
                {
                    // Only logged; no reply is sent.
                    pParrent.AddLog("[Recv]  " + str);
                }
                else if (m_TibrvMsgFormat.COMMAND == "INVALIDEQPID")
                {
                    pParrent.AddLog("Error : invaild EQPID" + System.Environment.NewLine + str);
                    return;
                }
                else
                {
                    pParrent.AddLog("Error : invaild message" + System.Environment.NewLine + str);
                    return;
                }
            }
            catch (Exception e)
            {
                pParrent.AddLog(e.Message);
            }
        }


    }
}
