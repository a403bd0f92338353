/*
 * Drives a fiber switch over a serial port with text commands ending in CRLF. fsOpen tries every
 * port name at 57600 baud 8N1 and keeps the first port whose reply to "type?" starts with mol or
 * eol, reading the channel count from that reply. Each query clears the shared reply state, writes
 * its command and polls until sPort_DataReceived has built a line ending in LF. That handler runs
 * either from the port's event or from a direct call in the polling loop. The other methods rely
 * on sPort and iTotPosCnt, so fsOpen must succeed first.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace ValteVio
{
    public class FiberSwitchControl
    {
        private SerialPort sPort = null;
        private string strType;

        /// <summary>
        /// Shared with the handler, which may run on a serial-port thread; each command clears it
        /// before writing.
        /// </summary>
        private bool bReceived = false;

        public bool bCheckConnect = false;

        public string strCmoPort;

        private string strRecData = "";

        /// <summary>
        /// Stays 0 until a device is found, so fsSetPosition rejects every position before that.
        /// </summary>
        public int iTotPosCnt = 0;
        public enum ErrorCode{ NO_ERROR = 0, OPEN_ERROR = -1, SEND_ERROR = -2, RECEIVED_ERROR = -3, GETTYPE_ERROR = -4, INCORRECT_POSITION_ERROR = -5 };
        /// <summary>
        /// Waits about 110 ms for the reply: each pass sleeps 10 ms, and the loop gives up on the
        /// pass where i has reached 10, after 11 sleeps.
        /// </summary>
        private bool CheckConnect()
        {
            try
            {
                bReceived = false; strRecData = "";
                sPort.Write("type?\r\n");
            }
            catch { return false; }
            
            int i = 0;
            while(true)
            {
                // Mono's SerialPort raises no DataReceived, so waiting bytes are read here.
                if (!bReceived && sPort.BytesToRead > 0) sPort_DataReceived(sPort, EventArgs.Empty);
                if (bReceived)
                {
                    break;
                }
                Thread.Sleep(10);
                if (i == 10) return false;
                i++;
            }

            string[] strArr = strRecData.Split(' ');//return devicetype mol 
            if (strArr[0] == "mol" || strArr[0] == "eol")//return devicetype mol 
            {
                strCmoPort = sPort.PortName;
                strType = strRecData.Replace("\r\n", "");
                bCheckConnect = true;

                // For a reply "mol 1x8\r\n", strArr[1] is "1x8\r\n" and the split yields "8\r\n".
                // int.Parse accepts trailing CR and LF as white space, so iTotPosCnt becomes 8. A
                // reply without a space or an 'x' throws here, and fsOpen's outer catch then
                // returns OPEN_ERROR, ending the scan.
                string[] strpos = strArr[1].Split('x');
                iTotPosCnt = int.Parse(strpos[1]);
            }
            else
                bCheckConnect = false;
            return bCheckConnect;
        }

        /// <summary>
        /// Each attempt builds a fresh SerialPort with the handler attached. On success, the loop
        /// breaks with sPort still open on the matching port.
        /// </summary>
        public short fsOpen()
        {
            try
            {
                string[] name = SerialPort.GetPortNames();

                if (sPort != null)	// if it's already created, close the port
                    fsClose();
                bCheckConnect = false;

                for (int i = 0; i < name.Count<string>(); i++)
                {
                    bReceived = false;
                    sPort = new SerialPort();
                    sPort.DataReceived += new SerialDataReceivedEventHandler(sPort_DataReceived);

                    sPort.BaudRate = 57600;
                    sPort.DataBits = 8;		// 데이터비트는 8비트
                    sPort.Parity = Parity.None;		// 패리티비트는 없음
                    sPort.StopBits = StopBits.One;		// 스탑비트는 1비트
                    sPort.ReadTimeout = 500;
                    sPort.WriteTimeout = 500;

                    sPort.PortName = name[i];            
                    try { sPort.Open(); }    // 시리얼포트 열기
                    catch { continue; }

                    if (sPort.IsOpen)		// 시리얼포트 열림 체크
                    {
                        if (CheckConnect())
                        {
                            break;
                        }

                        // A port that opens but fails the type check is closed before the next
                        // name is tried.
                        fsClose();
                    }
                }
                // If no port answered, this returns OPEN_ERROR. A port that fails to open is
                // skipped and the search goes on.
                if (!bCheckConnect)
                    return (short)ErrorCode.OPEN_ERROR;
            }
            catch
            { return (short)ErrorCode.OPEN_ERROR; }

            return (short)ErrorCode.NO_ERROR;
        }

        /// <summary>
        /// Returns the type cached by the last successful CheckConnect, without talking to the
        /// device; before that it is null.
        /// </summary>
        public short fsGetType(ref string strGetType)
        {
            strGetType = strType;

            return (short)ErrorCode.NO_ERROR;
        }

        /// <summary>
        /// Runs on a serial-port worker thread. Chunks are joined in strRecData until the reply
        /// ends with LF, and only then is bReceived set.
        /// </summary>
        private void sPort_DataReceived(object sender, EventArgs s)	// 이벤트 핸들러: 시리얼포트 수신 이벤트 처리
        {
            int Len = sPort.BytesToRead;	// 길이
            // A finished reply is dropped so the new chunk starts the next one, while a partial
            // reply keeps growing.
            if (strRecData.EndsWith("\n")) strRecData = "";		// 리턴 문자열

            if (Len != 0)				// 수신 받은 문자열이 있다면
            {

                byte[] Buf = new byte[Len];
                sPort.Read(Buf, 0, Len);	// 버퍼로 읽기

                for (int i = 0; i < Len; i++)
                {
                    strRecData += Convert.ToChar(Buf[i]).ToString();
                }
                bReceived = strRecData.EndsWith("\n");
            }
        }

        /// <summary>
        /// Accepts 1 through iTotPosCnt, so with 8 channels both 0 and 9 are rejected. It waits a
        /// fixed 30 ms and reads no reply.
        /// </summary>
        public short fsSetPosition(int iPos)
        {            
            if (iPos > iTotPosCnt || iPos <= 0)
                return (short)ErrorCode.INCORRECT_POSITION_ERROR;
            try
              {
                sPort.Write("ch" + iPos.ToString()+"\r\n");
              }
            catch 
            { return (short)ErrorCode.SEND_ERROR; }
            
            Thread.Sleep(30);

            return (short)ErrorCode.NO_ERROR;
        }

        /// <summary>
        /// iTimeOut is in milliseconds. The loop spins without sleeping, and a timeout returns
        /// SEND_ERROR.
        /// </summary>
        public short fsGetPosition(ref int iPos, int iTimeOut)
        { 
            try
            {   bReceived = false; strRecData = "";
                sPort.Write("ch?\r\n");
            }
            catch { return (short)ErrorCode.SEND_ERROR; }
        
            DateTime t1 = DateTime.Now;

            while(true)
            {
                // Mono's SerialPort raises no DataReceived, so waiting bytes are read here.
                if (!bReceived && sPort.BytesToRead > 0) sPort_DataReceived(sPort, EventArgs.Empty);
                if (bReceived)
                {
                    break;
                }            
                DateTime t2 = DateTime.Now;
                if ((t2 - t1).TotalMilliseconds > iTimeOut) return (short)ErrorCode.SEND_ERROR;
            }                       
            // int.Parse ignores the trailing CRLF but throws on any other text, and this method
            // does not catch it.
            iPos = int.Parse(strRecData);        

            return (short)ErrorCode.NO_ERROR;
        }

        public short fsFirmwareVer(ref string strFirmVer, int iTimeOut)
        {           
            try
            {
                bReceived = false; strRecData = "";
                sPort.Write("firmware?\r\n");
            }
            catch { return (short)ErrorCode.SEND_ERROR; }

            DateTime t1 = DateTime.Now;

            while (true)
            {
                // Mono's SerialPort raises no DataReceived, so waiting bytes are read here.
                if (!bReceived && sPort.BytesToRead > 0) sPort_DataReceived(sPort, EventArgs.Empty);
                if (bReceived)
                {
                    break;
                }
                DateTime t2 = DateTime.Now;
                if ((t2 - t1).TotalMilliseconds > iTimeOut) return (short)ErrorCode.SEND_ERROR;
                
            }
            strFirmVer = strRecData.Replace("\r\n", "");

            return (short)ErrorCode.NO_ERROR;
        }

        /// <summary>
        /// Nulls sPort only if it is open, leaving an unopened port in place, and always returns
        /// NO_ERROR.
        /// </summary>
        public short fsClose()
        {
            if (sPort != null)
            {
                if (sPort.IsOpen)
                {
                    sPort.Close();
                    sPort = null;
                }
            }

            return (short)ErrorCode.NO_ERROR;
        }
    }
}
