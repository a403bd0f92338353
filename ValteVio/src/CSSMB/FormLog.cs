/*
 * Shows timestamped trace lines in a read-only rich text box and, when SMBTOOL.LogSave is true,
 * appends each line to an hourly text file. Each Trace method runs its work on the form's UI
 * thread through Invoke, trims the box with CheckTextLineClear, appends a colored line, scrolls to
 * it and hands the same text to LogSave. RVLogPath and RVSysLogPath must be set before file
 * logging is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace ValteVio.CSSMB
{
    public partial class FormLog : Form
    {
         private System.ComponentModel.IContainer components = null;             
        /// <summary>
        /// Base folder for TraceData lines; LogSave joins it to the day folder by plain
        /// concatenation, so it needs a trailing separator.
        /// </summary>
        public String RVLogPath;
        /// <summary>
        /// Base folder for TraceInfo, TraceWarning and TraceError lines, under the same
        /// trailing-separator rule.
        /// </summary>
        public String RVSysLogPath;
        public FormLog()
        {
            
            InitializeComponent();
        }
        private System.Windows.Forms.RichTextBox richTextBox1;
             
        
        public void TraceData(String msg)
        {
            // Invoke blocks the caller until the UI thread has run the lambda, so worker threads
            // can call this, but the window handle must already exist.
            this.Invoke(
               (MethodInvoker)(() =>
               {
                   CheckTextLineClear();


                   string steTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [TraceData]" + msg + System.Environment.NewLine;                    
                   // Set before AppendText so the new entry is drawn in black.
                   richTextBox1.SelectionColor = Color.Black;
                   richTextBox1.AppendText(steTime);
                   // Moving the caret to the end lets ScrollToCaret keep the newest line in view.
                   richTextBox1.SelectionStart = richTextBox1.TextLength;
                   richTextBox1.ScrollToCaret();

                   // False sends the line to RVLogPath; the other three Trace methods pass true.
                   LogSave(steTime,false);
               }
            ));
        }

        public void TraceInfo(String msg)
        {
            this.Invoke(
                 (MethodInvoker)(() =>
                 {
                     CheckTextLineClear();
                     string steTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [TraceInfo]" + msg + System.Environment.NewLine;                        
                     richTextBox1.SelectionColor = Color.Blue;
                     richTextBox1.AppendText(steTime);
                     richTextBox1.SelectionStart = richTextBox1.TextLength;
                     richTextBox1.ScrollToCaret();

                     LogSave(steTime,true);
                 }
              ));
        }

        public void TraceWarning(String msg)
        {
            this.Invoke(
                 (MethodInvoker)(() =>
                 {
                     CheckTextLineClear();
                     string steTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [TraceWarning]" + msg + System.Environment.NewLine;
                     richTextBox1.SelectionColor = Color.Green;
                     richTextBox1.AppendText(steTime);
                     richTextBox1.SelectionStart = richTextBox1.TextLength;
                     richTextBox1.ScrollToCaret();

                     LogSave(steTime,true);
                 }
              ));
        }

                  
        public void TraceError(String msg)
        {
            // Exceptions here are swallowed, so reporting an error cannot throw back into the
            // caller.
            try
            {
                this.Invoke(
                     (MethodInvoker)(() =>
                     {
                         CheckTextLineClear();

                         string steTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [TraceError]" + msg + System.Environment.NewLine;
                         richTextBox1.SelectionColor = Color.Red;
                         richTextBox1.AppendText(steTime);
                         richTextBox1.SelectionStart = richTextBox1.TextLength;
                         richTextBox1.ScrollToCaret();

                         LogSave(steTime,true);
                     }
                  ));
            }
            catch { }
        }


        /// <summary>
        /// Throws if the segments hold fewer than 4 bytes in total, since the first 4 are removed.
        /// </summary>
        public byte[] convertIListAtoByteA(IList<ArraySegment<Byte>> buffer)
        {
            //トラップしたバイト列を受け取るリスト
            List<Byte> receiveList = new List<Byte>();

            //トラップしたバイト列を、リストに変換しながら集める
            foreach (ArraySegment<Byte> segment in buffer)
            {
                // Copies only the segment's window: Offset 2 and Count 3 take Array[2], [3] and
                // [4].
                for (int i = segment.Offset; i < segment.Offset + segment.Count; i++) receiveList.Add(segment.Array[i]);
            }

            //先頭行のトラップは捨てる
            receiveList.RemoveRange(0, 4);

            //トラップしたバイト列リストを、配列に変換する
            return receiveList.ToArray();
        }

        public void CheckTextLineClear()
        {
            // Past 10000 lines the whole text is cleared, not just the oldest lines.
            if(richTextBox1 != null)
            if (richTextBox1.Lines.Length > 10000) richTextBox1.Clear();
        }




        public void LogSave(string strMsg,bool isRVSYSLog)
        {

            if (SMBTOOL.LogSave)
            {
                StreamWriter sw;
                DateTime nowtime = DateTime.Now;

                // Each day gets its own subfolder, named in yyyyMMdd form, under the chosen base
                // path.
                string FilePath = (isRVSYSLog ? RVSysLogPath : RVLogPath) + nowtime.ToString("yyyyMMdd") + @"\";
                // Entries logged within the same hour share one file, named in yyyyMMdd_HH.txt
                // form.
                string FileName = nowtime.ToString("yyyyMMdd'_'HH") + ".txt";
                DirectoryInfo di = new DirectoryInfo(FilePath);


                if (!di.Exists) di.Create();

                // AppendText creates the file if absent; closing right after the write keeps the
                // file from staying open between calls.
                sw = File.AppendText(FilePath + FileName);
                sw.Write(strMsg);
                sw.Close();



            }
        }

    }
}
