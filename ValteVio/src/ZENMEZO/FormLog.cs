/*
 * Shows SECS-II and HSMS traffic from Secs4Net in a borderless, read-only rich text box, and can
 * also append it to hourly text files. The form builds its text box first and then creates a
 * SecsLogger, which it exposes through Logger. Each trace callback marshals onto the UI thread
 * with Invoke, clears the box past a line limit, formats a timestamped line, and appends it in a
 * colour chosen per direction or severity. Display is gated by the static flags on HSMSTOOL, and
 * file output by HSMSTOOL.LogSave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Secs4Net;

namespace ValteVio.ZENMEZO
{
    public class FormLog : Form
    {
        /// <summary>
        /// Hand this tracer to the Secs4Net connection; every trace line it receives ends up in
        /// richTextBox1.
        /// </summary>
        public readonly SecsTracer Logger;
        private RichTextBox richTextBox1;
        private IContainer components = null;

        public FormLog()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the SecsLogger constructor reads
            // richTextBox1.Font and the box is null until then.
            this.Logger = new SecsLogger(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Location = new Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(421, 271);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // FormLog
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(421, 271);
            this.ControlBox = false;
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormLog";
            this.Text = "FormLog";
            this.ResumeLayout(false);
        }


        /// <summary>
        /// All callbacks share the owning form's text box, so they run only through _form.Invoke.
        /// Invoke blocks the calling thread until the UI thread has appended the text.
        /// </summary>
        private class SecsLogger : SecsTracer
        {
            private readonly FormLog _form;
            internal SecsLogger(FormLog form)
            {
                this._form = form;
                // Keeps the existing font family but fixes the size at 8 points.
                _form.richTextBox1.Font = new Font(_form.richTextBox1.Font.FontFamily, 8, FontStyle.Regular);
            }

            /// <summary>
            /// Incoming SECS-II message shown in tomato; the line is written to file even when the
            /// display flag is off.
            /// </summary>
            public override void TraceMessageIn(SecsMessage msg, int systembyte)
            {
                _form.Invoke(new MethodInvoker(() =>
                {
                    CheckTextLineClear();

                    // The system byte is shown as eight hex digits, so 26 appears as 0x0000001A.
                    var strMsg = $"{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")} [SEC-II:IN] Message : [0x{systembyte:X8}] {msg.ToSML()}\n";

                    if (HSMSTOOL.viewMessageSECSII)
                    {
                        _form.richTextBox1.SelectionColor = Color.Tomato;
                        _form.richTextBox1.AppendText(strMsg);
                        // Moving the caret to the end and scrolling keeps the newest line in view.
                        _form.richTextBox1.SelectionStart = _form.richTextBox1.TextLength;
                        _form.richTextBox1.ScrollToCaret();
                    }

                    LogSave(strMsg);
                }));
            }

            public override void TraceMessageOut(SecsMessage msg, int systembyte)
            {
                _form.Invoke(new MethodInvoker(() =>
                {
                    CheckTextLineClear();

                    var strMsg = $"{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")} [SEC-II:OUT] Message : [0x{systembyte:X8}] {msg.ToSML()}\n";

                    if (HSMSTOOL.viewMessageSECSII)
                    {
                        _form.richTextBox1.SelectionColor = Color.Black;
                        _form.richTextBox1.AppendText(strMsg);
                        _form.richTextBox1.SelectionStart = _form.richTextBox1.TextLength;
                        _form.richTextBox1.ScrollToCaret();
                    }

                    LogSave(strMsg);
                }));
            }

            /// <summary>
            /// Decodes the HSMS header by fixed offsets after the length prefix is stripped, so the
            /// packet needs at least 10 bytes past that prefix or indexing throws.
            /// </summary>
            public override void TraceHSMSDataIn(IList<ArraySegment<byte>> buffer)
            {
                _form.Invoke(new MethodInvoker(() =>
                {
                    CheckTextLineClear();

                    var timeStamp = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

                    Byte[] temp = convertIListAtoByteA(buffer);

                    // Only the low byte of the two-byte session/device ID is taken.
                    var rdevid = temp[1];
                    byte[] sysByteData = new byte[4];
                    Buffer.BlockCopy(temp, 6, sysByteData, 0, 4);
                    // The top bit of header byte 2 is the W-bit and the low seven bits are the
                    // stream; 0x81 gives WBit 1 and S1.
                    byte wbit = (byte)(temp[2] >> 7);
                    byte reqS = (byte)((temp[2]) & 0x7f);
                    byte reqF = temp[3];

                    // The four system bytes become one unbroken hex string, such as 0000001A.
                    string sysByte = BitConverter.ToString(sysByteData).Replace("-", "");


                    var strMsg = $"{timeStamp} [HSMS:IN] S{reqS}F{reqF}, DeviceID = {rdevid}, WBit = {wbit}, SystemByte = {sysByte}\n";
                    string strMsg2 = $"{timeStamp} [HSMS:IN] Packet : {BitConverter.ToString(temp).Replace("-", " ")}\n";
                    {
                        // The header summary is appended whatever the flags say; only the raw
                        // packet dump below depends on viewMessageHSMS.
                        _form.richTextBox1.SelectionColor = Color.Tomato;
                        _form.richTextBox1.AppendText(strMsg);
     
                    }
                    if (HSMSTOOL.viewMessageHSMS)
                    {
                        _form.richTextBox1.SelectionColor = Color.Tomato;
                        _form.richTextBox1.AppendText(strMsg2);

                    }

                    _form.richTextBox1.SelectionStart = _form.richTextBox1.TextLength;
                    _form.richTextBox1.ScrollToCaret();
                    // The file gets both lines, including the packet dump even when it was hidden
                    // on screen.
                    LogSave(strMsg + strMsg2);
                }));
            }

            /// <summary>
            /// Outgoing HSMS packet, decoded the same way as TraceHSMSDataIn but shown in black.
            /// </summary>
            public override void TraceHSMSDataOut(IList<ArraySegment<byte>> buffer)
            {
                _form.Invoke(new MethodInvoker(() =>
                {
                    CheckTextLineClear();
                    var timeStamp = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    Byte[] temp = convertIListAtoByteA(buffer);
                    var rdevid = temp[1];
                    byte[] sysByteData = new byte[4];
                    Buffer.BlockCopy(temp, 6, sysByteData, 0, 4);
                    byte wbit = (byte)(temp[2] >> 7);
                    byte reqS = (byte)((temp[2]) & 0x7f);
                    byte reqF = temp[3];

                    string sysByte = BitConverter.ToString(sysByteData).Replace("-", "");

                    var strMsg = $"{timeStamp} [HSMS:OUT] S{reqS}F{reqF}, DeviceID = {rdevid}, WBit = {wbit}, SystemByte = {sysByte}\n";
                    string strMsg2 = $"{timeStamp} [HSMS:OUT] Packet : {BitConverter.ToString(temp).Replace("-", " ")}\n";

                    _form.richTextBox1.SelectionColor = Color.Black;
                    _form.richTextBox1.AppendText(strMsg);

                    if (HSMSTOOL.viewMessageHSMS)
                    {
                        _form.richTextBox1.AppendText(strMsg2);
                    }

                    _form.richTextBox1.SelectionStart = _form.richTextBox1.TextLength;
                    _form.richTextBox1.ScrollToCaret();
                }));
            }

            /// <summary>
            /// Info lines in blue, warnings in green, errors in red; all three use the same tag and
            /// layout.
            /// </summary>
            public override void TraceInfo(string msg)
            {
                _form.Invoke(new MethodInvoker(() =>
                {
                    CheckTextLineClear();
                    var strMsg = $"{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")} [TraceInfo]{msg}{Environment.NewLine}";
                    _form.richTextBox1.SelectionColor = Color.Blue;
                    _form.richTextBox1.AppendText(strMsg);
                    _form.richTextBox1.SelectionStart = _form.richTextBox1.TextLength;
                    _form.richTextBox1.ScrollToCaret();
                    LogSave(strMsg);
                }));
            }

            public override void TraceWarning(string msg)
            {
                _form.Invoke(new MethodInvoker(() =>
                {
                    CheckTextLineClear();
                    var strMsg = $"{DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")} [TraceInfo]{msg}{Environment.NewLine}";
                    _form.richTextBox1.SelectionColor = Color.Green;
                    _form.richTextBox1.AppendText(strMsg);
                    _form.richTextBox1.SelectionStart = _form.richTextBox1.TextLength;
                    _form.richTextBox1.ScrollToCaret();
                    LogSave(strMsg);
                }));
            }

            /// <summary>
            /// Any exception thrown from Invoke or from the appended work, such as a failure in
            /// LogSave, is swallowed here. An error trace therefore never propagates to the caller.
            /// </summary>
            public override void TraceError(string msg)
            {
                try
                {
                    _form.Invoke(new MethodInvoker(() =>
                    {
                        CheckTextLineClear();
                        var strMsg = $"{DateTime.Now.ToString("yyyyMMdd hh:mm:ss")} [TraceInfo]{msg}{Environment.NewLine}";
                        _form.richTextBox1.SelectionColor = Color.Red;
                        _form.richTextBox1.AppendText(strMsg);
                        _form.richTextBox1.SelectionStart = _form.richTextBox1.TextLength;
                        _form.richTextBox1.ScrollToCaret();
                        LogSave(strMsg);
                    }));
                }
                catch
                {

                }

            }

            /// <summary>
            /// Joins the segments in order into one array, then drops the first four bytes, which
            /// are the HSMS message-length prefix. The rest begins with the 10-byte header.
            /// </summary>
            public byte[] convertIListAtoByteA(IList<ArraySegment<byte>> buffer)
            {
                List<byte> bytes = new List<byte>();
                foreach (ArraySegment<byte> segment in buffer)
                {
                    bytes.AddRange(segment);
                }

                // Throws if the combined data is shorter than four bytes.
                bytes.RemoveRange(0, 4);

                return bytes.ToArray();
            }

            /// <summary>
            /// When the box holds more than 10000 lines, all of them are dropped before the next
            /// append, so the display restarts empty rather than trimming old lines.
            /// </summary>
            public void CheckTextLineClear()
            {
                if (_form.richTextBox1.Lines.Length > 10000) _form.richTextBox1.Clear();
            }

            public void LogSave(string strMsg)
            {
                if (HSMSTOOL.LogSave)
                {
                    // The file name comes from the date and hour, so each hour gets its own file;
                    // a call at hour 14 writes to a file ending in _14.txt under the RVLOG folder.
                    var logPath = MDIMainFrm.startupPath + @"\RVLOG\" + DateTime.Now.ToString("yyyyMMdd'_'HH") + ".txt";
                    // Opens, writes and closes on every call; the file is created if absent, but
                    // the RVLOG directory must already exist.
                    var fileWrite = File.AppendText(logPath);
                    fileWrite.Write(strMsg);
                    fileWrite.Close();
                }
            }
        }
    }
}
