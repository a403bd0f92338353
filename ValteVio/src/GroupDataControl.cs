using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace ValteVio
{
    /// <summary>
    /// The window of an equipment group: the group at GroupIndex in MDIMainFrm.m_GroupDevList,
    /// whose settings are device slot GroupIndex + 32. Its connected members keep their own data
    /// windows, hidden and linked here through Data.pParentGroup, and the group drives their
    /// acquisition: each cycle reads every member once, one after the other in SyncMode, else all
    /// at the same time.
    /// A merged group (OverLapPlot false) shows m_GroupDataForm, a Data window of interface
    /// Interface_GroupDev. Its spectrum joins the members' spectra at the wavelength regions of the
    /// group (DevInfo startWL to EndWL), and it runs, analyses and records like a device window:
    /// its Run, Stop, Dark and Reference come here as Start, Stop, Dark and REF. Before each of its
    /// cycles the joined, dark corrected spectrum of the members is put into its dDataArray.
    /// An overlap group (OverLapPlot true) has no m_GroupDataForm: its graph shows every member's
    /// spectrum in the member's line colour, over RangeMin to RangeMax, and its own tool bar runs
    /// it.
    /// </summary>
    public class GroupDataControl : DevExpress.XtraEditors.XtraForm
    {
        #region [ Windows Form Designer generated code ]
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolGroup;
        private ToolStripButton bRun;
        private ToolStripButton bStop;
        private ToolStripButton btDarkScan;
        private ToolStripButton btREFScan;
        private Panel panelGroup;
        private ScatterGraph OverlapGraph;
        public XAxis xAxis1;
        public YAxis yAxis1;
        #endregion

        public MDIMainFrm.GroupDevList m_GroupDevList;
        public Data m_GroupDataForm;
        /// <summary>
        /// Wavelength range of the overlap graph: the smallest start and the largest end of the
        /// members' ranges.
        /// </summary>
        public double RangeMin, RangeMax;

        /// <summary>
        /// A member's pixels First to First + Count - 1, put at Offset in the merged spectrum.
        /// </summary>
        private struct Segment
        {
            public Data Member;
            public int First;
            public int Count;
            public int Offset;
        }

        private int GroupIndex;
        private int DevIndex;
        private List<Data> m_Members = new List<Data>();
        private List<Segment> m_Segments = new List<Segment>();
        private Thread m_Worker;
        private volatile bool m_bRun;
        // 1 dark, 2 reference: a capture asked for while running, made by the worker between two
        // cycles.
        private int m_Capture;
        private readonly object m_CaptureLock = new object();

        public GroupDataControl(int GroupIndex)
        {
            InitializeComponent();
            this.GroupIndex = GroupIndex;
            DevIndex = GroupIndex + 32;
            m_GroupDevList = MDIMainFrm.m_GroupDevList[GroupIndex];
            Text = m_GroupDevList.Name;

            // Connected members with a slot; a SPEA head has no Data window and stays out.
            for (int i = 0; i < m_GroupDevList.DevInfo.Length; i++)
            {
                MDIMainFrm.GroupDevInfo info = m_GroupDevList.DevInfo[i];
                if (!info.Connected || info.Channel < 0 || info.Type == 1) continue;

                if (MDIMainFrm.m_SpectraData[info.Channel] == null)
                    MDIMainFrm.AddDataForm(info.Channel, info.Type == 2 ? MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX : info.Type == 3 ? MDIMainFrm.EInterfaceType.Interface_SM301 : MDIMainFrm.EInterfaceType.Interface_USB);
                Data member = MDIMainFrm.m_SpectraData[info.Channel];
                // The member's processing reports to its window through Invoke, which needs the
                // window's handle although the window stays hidden.
                _ = member.Handle;
                member.pParentGroup = this;
                MDIMainFrm.m_properties[info.Channel].eViewParent = MDIMainFrm.ViewParent.Group;
                m_Members.Add(member);

                if (!m_GroupDevList.OverLapPlot) m_Segments.Add(MemberSegment(member, info));
            }
            MDIMainFrm.m_properties[DevIndex].eViewParent = MDIMainFrm.ViewParent.Group;

            if (m_GroupDevList.OverLapPlot)
            {
                RangeMin = 100000;
                RangeMax = 0;
                foreach (Data member in m_Members)
                {
                    ScatterPlot plot = new ScatterPlot(xAxis1, yAxis1);
                    plot.LineColor = MDIMainFrm.m_properties[member.CurrentCh].linecolor;
                    plot.LineColorPrecedence = ColorPrecedence.UserDefinedColor;
                    OverlapGraph.Plots.Add(plot);
                    RangeMin = Math.Min(RangeMin, member.xAxis1.Range.Minimum);
                    RangeMax = Math.Max(RangeMax, member.xAxis1.Range.Maximum);
                }
                RangeMin = RangeMin != 100000 ? RangeMin : 0;
                RangeMax = RangeMax != 0 ? RangeMax : 2048;
                xAxis1.Range = new Range(RangeMin, RangeMax);
                panelGroup.Visible = false;
            }
            else
            {
                MergedTables();
                m_GroupDataForm = new Data(DevIndex, MDIMainFrm.EInterfaceType.Interface_GroupDev);
                m_GroupDataForm.pParentGroup = this;
                m_GroupDataForm.TopLevel = false;
                m_GroupDataForm.FormBorderStyle = FormBorderStyle.None;
                m_GroupDataForm.Dock = DockStyle.Fill;
                panelGroup.Controls.Add(m_GroupDataForm);
                m_GroupDataForm.Show();
                toolGroup.Visible = false;
                OverlapGraph.Visible = false;
            }
        }

        /// <summary>
        /// The member's pixels inside the region of the group; a member without a region (a group
        /// of one) gives all its pixels.
        /// </summary>
        private static Segment MemberSegment(Data member, MDIMainFrm.GroupDevInfo info)
        {
            double[] wl = DeviceInit.m_CurrentData[member.CurrentCh].WLTable;
            int pixels = Math.Min(member.pDataProcessing.RpixelNum, wl.Length);
            bool bAll = info.startWL == 0 && info.EndWL == 0;
            Segment seg = new Segment { Member = member, First = -1 };
            for (int k = 0; k < pixels; k++)
            {
                if (bAll || (wl[k] >= info.startWL && wl[k] <= info.EndWL))
                {
                    if (seg.First < 0) seg.First = k;
                    seg.Count = k - seg.First + 1;
                }
            }
            if (seg.First < 0) seg.First = 0;
            return seg;
        }

        /// <summary>
        /// Orders the segments by wavelength and gives the group slot the joined wavelength table
        /// and irradiance calibration, which its Data window takes as its pixels.
        /// </summary>
        private void MergedTables()
        {
            m_Segments = m_Segments.OrderBy(s => DeviceInit.m_CurrentData[s.Member.CurrentCh].WLTable[s.First]).ToList();
            int total = 0;
            for (int i = 0; i < m_Segments.Count; i++)
            {
                Segment seg = m_Segments[i];
                seg.Offset = total;
                m_Segments[i] = seg;
                total += seg.Count;
            }
            if (total == 0) return;

            double[] wl = new double[total];
            double[] irrad = new double[total];
            foreach (Segment seg in m_Segments)
            {
                CALDATA cal = DeviceInit.m_CurrentData[seg.Member.CurrentCh];
                for (int k = 0; k < seg.Count; k++)
                {
                    wl[seg.Offset + k] = cal.WLTable[seg.First + k];
                    irrad[seg.Offset + k] = (cal.IrradCal != null && seg.First + k < cal.IrradCal.Length) ? cal.IrradCal[seg.First + k] : 1.0;
                }
            }
            DeviceInit.PixelCnt[DevIndex] = total;
            DeviceInit.m_CurrentData[DevIndex].WLTable = wl;
            DeviceInit.m_CurrentData[DevIndex].IrradCal = irrad;
        }

        /// <summary>
        /// Puts value(member, pixel) of every segment into the merged spectrum Target.
        /// </summary>
        private void Compose(double[] Target, Func<Data, int, double> value)
        {
            int dummy = m_GroupDataForm.pDataProcessing.dummyPixel;
            foreach (Segment seg in m_Segments)
            {
                for (int k = 0; k < seg.Count && dummy + seg.Offset + k < Target.Length; k++)
                    Target[dummy + seg.Offset + k] = value(seg.Member, seg.First + k);
            }
        }

        private static double MemberData(Data member, int pixel)
        {
            DataProcessing dp = member.pDataProcessing;
            return dp.FinalDataArray[dp.dummyPixel + pixel];
        }

        #region Run
        /// <summary>
        /// Starts the group's acquisition, as the worker of a single device starts.
        /// </summary>
        public void Start()
        {
            if (m_bRun) return;
            long now = DateTime.Now.Ticks;
            foreach (Data member in m_Members)
            {
                member.pDataProcessing.StartTrendTime = now;
                member.pDataProcessing.stThGroup = true;
            }
            if (m_GroupDataForm != null)
            {
                DataProcessing gp = m_GroupDataForm.pDataProcessing;
                gp.stTh = true;
                gp.ExtAvgCount = 0;
                gp.StartTrendTime = now;
                gp.stThGroup = true;
            }
            m_bRun = true;
            m_Worker = new Thread(GroupThread);
            m_Worker.IsBackground = true;
            m_Worker.Start();
            SetRunState(true);
        }

        /// <summary>
        /// Ends the acquisition after the current cycle. Called from another thread (as the
        /// group's Data window does when it stops), it waits for the cycle to end.
        /// </summary>
        public void Stop()
        {
            m_bRun = false;
            Thread worker = m_Worker;
            if (worker != null && InvokeRequired && worker != Thread.CurrentThread) worker.Join(5000);
            foreach (Data member in m_Members) member.pDataProcessing.stThGroup = false;
            if (m_GroupDataForm != null) m_GroupDataForm.pDataProcessing.stThGroup = false;
            SetRunState(false);
        }

        private void GroupThread()
        {
            DataProcessing gp = m_GroupDataForm != null ? m_GroupDataForm.pDataProcessing : null;
            try
            {
                while (m_bRun && (gp == null || gp.stTh))
                {
                    TakeCapture();
                    ReadMembers();
                    if (gp != null)
                    {
                        Compose(gp.dDataArray, MemberData);
                        // Paced by the group's acquisition interval; held while a dark or a
                        // reference is being taken.
                        gp.ThreadDataProcessing();
                    }
                    else
                    {
                        BeginInvoke(new MethodInvoker(PlotOverlap));
                        Thread.Sleep(Math.Max(MDIMainFrm.m_properties[DevIndex].AcqInterval, 10));
                    }
                }
                TakeCapture();
            }
            catch (Exception ex)
            {
                // The windows may close while a cycle still reports to them.
                if (!IsDisposed) MDIMainFrm.TRACELOG("Group " + m_GroupDevList.Name + " : " + ex.Message, ex.StackTrace, DevIndex, true);
            }
        }

        private void ReadMembers()
        {
            if (m_GroupDevList.SyncMode)
            {
                foreach (Data member in m_Members) member.pDataProcessing.DataProcess();
            }
            else
                Parallel.ForEach(m_Members, member => member.pDataProcessing.DataProcess());
        }

        private void PlotOverlap()
        {
            for (int i = 0; i < m_Members.Count && i < OverlapGraph.Plots.Count; i++)
            {
                DataProcessing dp = m_Members[i].pDataProcessing;
                OverlapGraph.Plots[i].PlotXY(dp.plotXArray, dp.plotYArray, 0, dp.RpixelNum);
            }
        }

        private void SetRunState(bool bRunning)
        {
            if (IsDisposed) return;
            MethodInvoker update = delegate
            {
                bRun.Enabled = !bRunning;
                bStop.Enabled = bRunning;
            };
            if (InvokeRequired) BeginInvoke(update);
            else update();
        }
        #endregion

        #region Dark / Reference / Balance
        /// <summary>
        /// Every member takes a dark. A merged group then stores as its own dark the members'
        /// darks as they remain after the members' dark correction, that is zero where a member
        /// corrects its dark.
        /// </summary>
        public void Dark()
        {
            RequestCapture(1);
        }

        /// <summary>
        /// Every member takes a reference. A merged group then stores as its own reference the
        /// members' references, dark corrected where the member corrects its dark.
        /// </summary>
        public void REF()
        {
            RequestCapture(2);
        }

        /// <summary>
        /// Every member balances in its next cycle, as its Balance button asks while it measures.
        /// </summary>
        public void Balance()
        {
            foreach (Data member in m_Members) member.pDataProcessing.balanceOK = true;
        }

        private void RequestCapture(int Kind)
        {
            lock (m_CaptureLock)
            {
                if (m_bRun)
                {
                    m_Capture = Kind;
                    return;
                }
            }
            new Thread(() => Capture(Kind == 1)).Start();
        }

        private void TakeCapture()
        {
            int capture;
            lock (m_CaptureLock)
            {
                capture = m_Capture;
                m_Capture = 0;
            }
            if (capture != 0) Capture(capture == 1);
        }

        private void Capture(bool bDark)
        {
            foreach (Data member in m_Members)
            {
                if (bDark) member.pDataProcessing.DarkRead = true;
                else member.pDataProcessing.RefRead = true;
                member.GetDarkRefData();
            }
            if (m_GroupDataForm == null) return;

            if (bDark)
                Compose(m_GroupDataForm.pDataProcessing.dDataArray, (member, k) => MDIMainFrm.m_properties[member.CurrentCh].stdarkCorrection ? 0 : member.pDataProcessing.darkArray[member.pDataProcessing.dummyPixel + k]);
            else
                Compose(m_GroupDataForm.pDataProcessing.dDataArray, (member, k) => member.pDataProcessing.refArray[member.pDataProcessing.dummyPixel + k]
                    - (MDIMainFrm.m_properties[member.CurrentCh].stdarkCorrection ? member.pDataProcessing.darkArray[member.pDataProcessing.dummyPixel + k] : 0));
            m_GroupDataForm.GetDarkRefData();
        }

        private void bRun_Click(object sender, EventArgs e)
        {
            Start();
        }

        private void bStop_Click(object sender, EventArgs e)
        {
            Stop();
        }

        private void btDarkScan_Click(object sender, EventArgs e)
        {
            Dark();
        }

        private void btREFScan_Click(object sender, EventArgs e)
        {
            REF();
        }
        #endregion

        #region Form
        private void GroupDataControl_Activated(object sender, EventArgs e)
        {
            MDIMainFrm.SelDevIndex = DevIndex;
            MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
        }

        /// <summary>
        /// Closing ends the group: the acquisition stops and the members are released to be opened
        /// on their own again.
        /// </summary>
        private void GroupDataControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_GroupDataForm != null && m_GroupDataForm.pDataProcessing.stTh) m_GroupDataForm.pthstop();
            Stop();
            foreach (Data member in m_Members)
            {
                member.pParentGroup = null;
                MDIMainFrm.m_properties[member.CurrentCh].eViewParent = MDIMainFrm.ViewParent.None;
            }
            MDIMainFrm.m_properties[DevIndex].eViewParent = MDIMainFrm.ViewParent.None;
            MDIMainFrm.m_GroupDataControl[GroupIndex] = null;

            MDIMainFrm.m_SpectrometerExplorer.SPDeviceCheckList();
            MDIMainFrm.m_SpectrometerExplorer.GroupListCreate(true);
        }
        #endregion

        #region [ Source Code ]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolGroup = new System.Windows.Forms.ToolStrip();
            this.bRun = new System.Windows.Forms.ToolStripButton();
            this.bStop = new System.Windows.Forms.ToolStripButton();
            this.btDarkScan = new System.Windows.Forms.ToolStripButton();
            this.btREFScan = new System.Windows.Forms.ToolStripButton();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.OverlapGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.toolGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OverlapGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // toolGroup
            // 
            this.toolGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bRun,
            this.bStop,
            this.btDarkScan,
            this.btREFScan});
            this.toolGroup.Location = new System.Drawing.Point(0, 0);
            this.toolGroup.Name = "toolGroup";
            this.toolGroup.Size = new System.Drawing.Size(784, 25);
            this.toolGroup.TabIndex = 0;
            // 
            // bRun
            // 
            this.bRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bRun.Name = "bRun";
            this.bRun.Size = new System.Drawing.Size(32, 22);
            this.bRun.Text = "Run";
            this.bRun.Click += new System.EventHandler(this.bRun_Click);
            // 
            // bStop
            // 
            this.bStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bStop.Enabled = false;
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(35, 22);
            this.bStop.Text = "Stop";
            this.bStop.Click += new System.EventHandler(this.bStop_Click);
            // 
            // btDarkScan
            // 
            this.btDarkScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btDarkScan.Name = "btDarkScan";
            this.btDarkScan.Size = new System.Drawing.Size(35, 22);
            this.btDarkScan.Text = "Dark";
            this.btDarkScan.Click += new System.EventHandler(this.btDarkScan_Click);
            // 
            // btREFScan
            // 
            this.btREFScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btREFScan.Name = "btREFScan";
            this.btREFScan.Size = new System.Drawing.Size(63, 22);
            this.btREFScan.Text = "Reference";
            this.btREFScan.Click += new System.EventHandler(this.btREFScan_Click);
            // 
            // panelGroup
            // 
            this.panelGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGroup.Location = new System.Drawing.Point(0, 25);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(784, 536);
            this.panelGroup.TabIndex = 1;
            // 
            // OverlapGraph
            // 
            this.OverlapGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OverlapGraph.Location = new System.Drawing.Point(0, 25);
            this.OverlapGraph.Name = "OverlapGraph";
            this.OverlapGraph.PlotAreaBorder = NationalInstruments.UI.Border.Etched;
            this.OverlapGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.OverlapGraph.Size = new System.Drawing.Size(784, 536);
            this.OverlapGraph.TabIndex = 2;
            this.OverlapGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.OverlapGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "Wavelength(nm)";
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.Silver;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Intensity";
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.Silver;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
            // 
            // GroupDataControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.OverlapGraph);
            this.Controls.Add(this.panelGroup);
            this.Controls.Add(this.toolGroup);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "GroupDataControl";
            this.Text = "Group";
            this.Activated += new System.EventHandler(this.GroupDataControl_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupDataControl_FormClosing);
            this.toolGroup.ResumeLayout(false);
            this.toolGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OverlapGraph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
