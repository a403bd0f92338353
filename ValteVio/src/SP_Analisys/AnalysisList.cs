/*
 * Shows the selected device's analysis items (wavelengths, regions, equations, advanced items,
 * sequence steps, and an SVID list that is never shown) as check lists, copied from the
 * strucAnalList passed to refreshList. When a wavelength, region, equation or sequence item is
 * ticked, its handler writes the change back into MDIMainFrm.m_deviceAnalList at the same index.
 * For the first three kinds it then toggles the matching item on a display object, chosen by
 * device type and application type. Every handler and the timer index the shared static tables
 * (m_properties, m_deviceAnalList, m_SpectraData and the others) with SelDevIndex. Because of
 * that, refreshList must have run for the current device before any item is ticked, or the indexes
 * will not line up. A 500 ms timer moves pending sequence status text into the log box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using static ValteVio.MDIMainFrm;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Side panel that mirrors the selected device's analysis settings in check lists, one tab per
    /// kind, plus a sequence status log polled by a timer.
    /// </summary>
    public class AnalysisList : UserControl
    {
        private System.Windows.Forms.ListView WLlistview;
        private System.Windows.Forms.ColumnHeader HdWLName;
        private System.Windows.Forms.ColumnHeader HdWLDescription;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ColumnHeader HdWLColor;
        private System.Windows.Forms.ListView RegionListView;
        private System.Windows.Forms.ColumnHeader HdRegionName;
        private System.Windows.Forms.ColumnHeader HdRegionColor;
        private System.Windows.Forms.ColumnHeader HdRegionsDescription;
        private System.Windows.Forms.ListView EqutionListView;
        private System.Windows.Forms.ColumnHeader HdEqutionName;
        private System.Windows.Forms.ColumnHeader HdEqutionColor;
        private System.Windows.Forms.ColumnHeader HdEquationDes;
        private System.Windows.Forms.ListView SequenceListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Public, so code outside this panel can write the sequence log directly as well as
        /// through refreshList and the timer.
        /// </summary>
        public  System.Windows.Forms.TextBox seqStateWin;
        /// <summary>
        /// Interval 500 ms, wired to timer1_Tick. Its owning container is disposed with the panel,
        /// which stops the polling.
        /// </summary>
        private System.Windows.Forms.Timer SeqStUpdatatimer;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        /// <summary>
        /// The caption holds the selected analysis file name and doubles as the lookup key in
        /// SelspvName_Click.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem SelspvName;
        /// <summary>
        /// Shows whether the sequence is enabled; refreshList sets both its caption and its glyph.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem labelSeqEnable;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Tab control holding one page per kind. The SVID page is removed from it in the
        /// constructor.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl AnalParamList;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage SVIDtab;
        private System.Windows.Forms.ListView SVIDListView;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ImageList SeqImgList;
        private DevExpress.XtraTab.XtraTabPage ADVTab;
        private System.Windows.Forms.ColumnHeader HdAdvancedName;
        private System.Windows.Forms.ColumnHeader HdAdvancedColor;
        private System.Windows.Forms.ColumnHeader HdAdvancedDesciption;
        /// <summary>
        /// Public list for advanced items, filled by refreshList. In this code no check handler is
        /// attached to it.
        /// </summary>
        public System.Windows.Forms.ListView AdvancedList;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The timer starts here and ticks every 500 ms. The SVID tab is built by the designer but
        /// taken off the tab control, so its list is still filled by refreshList yet never shown.
        /// </summary>
        public AnalysisList()
        {
            InitializeComponent();
            this.SeqStUpdatatimer.Enabled = true;
            // This sets the control's tab order position, not the selected page; the designer
            // already selects the Wavelength page.
            this.AnalParamList.TabIndex = 0;
            this.AnalParamList.TabPages.Remove(this.SVIDtab);        
        }

        /// <summary>
        /// Every list is cleared before anything else, so a call with no device selected leaves the
        /// panel empty. Items are cloned, so later edits to the panel do not touch the passed
        /// lists. Item order must match the source lists, because the check handlers write back by
        /// index.
        /// </summary>
        public void refreshList(strucAnalList AnalysisList)
        {
            int x = 0;

            WLlistview.Items.Clear();
            RegionListView.Items.Clear();
            EqutionListView.Items.Clear();
            AdvancedList.Items.Clear();
            SequenceListView.Items.Clear();
            SVIDListView.Items.Clear();

            if(SelDevIndex==-1) return;
            
            // The caption is the key that SelspvName_Click looks up in spvName, so it must stay
            // exactly the stored file name.
            SelspvName.Caption = m_properties[SelDevIndex].SelAnalFile?.ToString();
           
            // A null source list is skipped, so its tab stays empty after the clears above.
            if (AnalysisList.WLData != null)
            {
                foreach (ListViewItem itr in AnalysisList.WLData.Items)
                {
                    WLlistview.Items.Add((ListViewItem)itr.Clone());
                    // Without this, the item's own style would override the sub-item colours set
                    // below.
                    WLlistview.Items[x].UseItemStyleForSubItems = false;
                    // Sub-item 1 holds a signed ARGB integer as text, e.g. "-65536" gives
                    // 0xFFFF0000, opaque red. Non-numeric text makes int.Parse throw and stops the
                    // refresh. Back and fore colours are the same, so the cell shows only a
                    // swatch.
                    WLlistview.Items[x].SubItems[1].BackColor = Color.FromArgb(int.Parse(itr.SubItems[1].Text));
                    WLlistview.Items[x].SubItems[1].ForeColor = Color.FromArgb(int.Parse(itr.SubItems[1].Text));
                    x++;
                }
            }
            // x indexes the item just added in the current list, so it must restart at zero for
            // each list.
            x = 0;
           
            if (AnalysisList.RegionsData != null)
            {
                foreach (ListViewItem itr in AnalysisList.RegionsData.Items)
                {
                    RegionListView.Items.Add((ListViewItem)itr.Clone());
                    RegionListView.Items[x].UseItemStyleForSubItems = false;
                    RegionListView.Items[x].SubItems[1].BackColor = Color.FromArgb(int.Parse(itr.SubItems[1].Text));
                    RegionListView.Items[x].SubItems[1].ForeColor = Color.FromArgb(int.Parse(itr.SubItems[1].Text));
                    x++;
                }
            }
            x = 0;

            if (AnalysisList.EquationData != null)
            {
                foreach (ListViewItem itr in AnalysisList.EquationData.Items)
                {
                    EqutionListView.Items.Add((ListViewItem)itr.Clone());
                    EqutionListView.Items[x].UseItemStyleForSubItems = false;
                    EqutionListView.Items[x].SubItems[1].BackColor = Color.FromArgb(int.Parse(itr.SubItems[1].Text));
                    EqutionListView.Items[x].SubItems[1].ForeColor = Color.FromArgb(int.Parse(itr.SubItems[1].Text));
                    x++;
                }
            }
            x = 0;
            if (AnalysisList.ADVData != null)
            {
                foreach (ListViewItem itr in AnalysisList.ADVData.Items)
                {
                    AdvancedList.Items.Add((ListViewItem)itr.Clone());
                    AdvancedList.Items[x].UseItemStyleForSubItems = false;
                    AdvancedList.Items[x].SubItems[1].BackColor = Color.FromArgb(int.Parse(itr.SubItems[1].Text));
                    AdvancedList.Items[x].SubItems[1].ForeColor = Color.FromArgb(int.Parse(itr.SubItems[1].Text));
                    x++;
                }
            }
            x = 0;
            if (AnalysisList.SVIDData != null)
            {
                // The first three columns are fixed. Any source column from index 3 on is appended
                // by its header text. With fewer than three source columns, the count is negative
                // and the loop adds nothing.
                SVIDListView.Columns.Clear();
                SVIDListView.Columns.Add("SVID");
                SVIDListView.Columns.Add("SelParam");
                SVIDListView.Columns.Add("Description");

                int extraColumnCount = AnalysisList.SVIDData.Columns.Count-3;
                for(int i=0; i< extraColumnCount; i++)
                {
                  SVIDListView.Columns.Add(AnalysisList.SVIDData.Columns[3+i].Text);
                }

                // SVID items get no colour swatch, so no column text is parsed here and any
                // sub-item text is accepted.
                foreach (ListViewItem itr in AnalysisList.SVIDData.Items)
                {
                    SVIDListView.Items.Add((ListViewItem)itr.Clone());
                    SVIDListView.Items[x].UseItemStyleForSubItems = false;
                    x++;
                }
            }
            x = 0;
            if (AnalysisList.SequenceData != null)
            {
                foreach (ListViewItem itr in AnalysisList.SequenceData.Items)
                {
                    // Sequence items are cloned as they are; their icons come from SeqImgList
                    // through each item's own image index.
                    SequenceListView.Items.Add((ListViewItem)itr.Clone());
                    SequenceListView.Items[x].UseItemStyleForSubItems = false;
                    x++;
                }
            }

            // A SeqEnable of 0 means enabled. Any other value disables the list so its checks
            // cannot be changed, and shows the warning glyph.
            if (AnalysisList.SeqEnable == 0)
            {
                this.SequenceListView.Enabled = true;
                labelSeqEnable.Caption = "Sequence enable";
                labelSeqEnable.Glyph = ValteVio.Properties.Resources.active;
            }
            else
            {
                this.SequenceListView.Enabled = false;
                labelSeqEnable.Caption = "Sequence disable";


                labelSeqEnable.Glyph = ValteVio.Properties.Resources.exclamation;
            }

            // Unlike the timer, which appends, this replaces the whole log with the stored state
            // text. A null value leaves the box empty.
            this.seqStateWin.Text = AnalysisList.strSeqState;    
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            this.seqStateWin.Select(this.seqStateWin.Text.Length, 0);
            this.seqStateWin.ScrollToCaret();
        }

        /// <summary>
        /// Ticking a wavelength copies only the Checked flag back to the stored list, then toggles
        /// that trend cursor on the device's display.
        /// </summary>
        private void WLlistview_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
           Data m_ExTempData;

           // The device type string decides where the display object comes from. Only the exact
           // text "Group Dev" takes the group path.
           if (m_properties[SelDevIndex].strDeviceType != "Group Dev")
           {
               m_ExTempData = m_SpectraData[SelDevIndex];
           }
           else
           {
               // Group devices are looked up with SelDevIndex minus 32, e.g. 33 maps to slot 1. A
               // missing group form leaves m_ExTempData null, and the method returns below.
               m_ExTempData = m_GroupDataControl[SelDevIndex - 32]?.m_GroupDataForm;
           }


           // Bails out before any write-back when there is no display object or the device type is
           // unset, so the stored Checked flag is not updated in that case either.
           if (m_ExTempData == null || m_properties[SelDevIndex].strDeviceType == null) return;

           // The application type decides which object is toggled. Only SP_SPECTROMETER copies the
           // Checked flag back into m_deviceAnalList; the SPEA branch toggles the cursor without
           // storing the flag.
           if (m_properties[SelDevIndex].eAPPType == APPType.SP_SPECTROMETER)
           {
                if (m_ExTempData != null)
                {
                    // e.Item.Index is used for both lists, so the stored WLData must hold at least
                    // as many items as the panel list.
                    MDIMainFrm.m_deviceAnalList[SelDevIndex].WLData.Items[e.Item.Index].Checked = WLlistview.Items[e.Item.Index].Checked;
                    m_ExTempData.TrendCursorOnOff(e.Item.Index);
                }
           }
           else if (m_properties[SelDevIndex].eAPPType == APPType.SP_SPEA)
           {
                DataSROES m_pSROESData;
                // TCP/IP devices use SelDevIndex minus 20. Any other SPEA device always uses slot
                // 0.
                if (m_properties[SelDevIndex].strDeviceType == "TCP/IP") m_pSROESData = m_TCPSROESData[SelDevIndex - 20];
                else m_pSROESData = m_SROESData[0];
                // A null SROES slot simply skips the toggle.
                if (m_pSROESData != null)
                    m_pSROESData.TrendCursorOnOff(e.Item.Index);
           }
        }

        /// <summary>
        /// Unlike the wavelength handler, this replaces the whole stored item with a clone of the
        /// panel item, so name, colour and description are written back too.
        /// </summary>
        private void RegionListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            Data m_ExTempData;
            if (m_properties[SelDevIndex].strDeviceType != "Group Dev")
            {
                m_ExTempData = m_SpectraData[SelDevIndex];
            }
            else
            {
                // Same SelDevIndex minus 32 mapping as the wavelength handler, used to find the
                // group's display form.
                m_ExTempData = m_GroupDataControl[SelDevIndex - 32].m_GroupDataForm;
            }

            // The item is read back from the panel by the event's index, so its current Checked
            // state is included in the clone.
            ListViewItem item = RegionListView.Items[e.Item.Index];
            // The write-back happens before the application type is checked, so it happens for
            // every device type. This includes types that toggle nothing on a display.
            m_deviceAnalList[SelDevIndex].RegionsData.Items[e.Item.Index] = (ListViewItem)item.Clone();

            if (m_properties[SelDevIndex].eAPPType == APPType.SP_SPECTROMETER)
            {
                if (m_ExTempData != null)
                    m_ExTempData.RegionsOnOff(e.Item.Index);
            }
            else if (m_properties[SelDevIndex].eAPPType == APPType.SP_SPEA)
            {
                DataSROES m_pSROESData;
                // TCP/IP devices use SelDevIndex minus 20; every other SPEA device uses slot 0, as
                // in the wavelength handler.
                if (m_properties[SelDevIndex].strDeviceType == "TCP/IP") m_pSROESData = m_TCPSROESData[SelDevIndex - 20];
                else m_pSROESData = m_SROESData[0];

                if (m_pSROESData != null)
                    m_pSROESData.RegionsOnOff(e.Item.Index);
            }
        }

        /// <summary>
        /// Follows the same flow as the region handler. It clones the whole equation item into
        /// EquationData at the event's index, then calls EquationsOnOff on the spectrometer or
        /// group display, or on the SROES object chosen by device type.
        /// </summary>
        private void EqutionListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            Data m_ExTempData;
            if (m_properties[SelDevIndex].strDeviceType != "Group Dev")
            {
                m_ExTempData = m_SpectraData[SelDevIndex];
            }
            else
            {
                m_ExTempData = m_GroupDataControl[SelDevIndex - 32].m_GroupDataForm;
            }

            ListViewItem item = EqutionListView.Items[e.Item.Index];
            // The stored EquationData must already hold an item at this index; the index comes
            // from the panel list filled by refreshList.
            m_deviceAnalList[SelDevIndex].EquationData.Items[e.Item.Index] = (ListViewItem)item.Clone();

            if (m_properties[SelDevIndex].eAPPType == APPType.SP_SPECTROMETER)
            {
                if (m_ExTempData != null)
                {
                    m_ExTempData.EquationsOnOff(e.Item.Index);
                }
            }
            else if (m_properties[SelDevIndex].eAPPType == APPType.SP_SPEA)
            {
                DataSROES m_pSROESData;
                if (m_properties[SelDevIndex].strDeviceType == "TCP/IP") m_pSROESData = m_TCPSROESData[SelDevIndex - 20];
                else m_pSROESData = m_SROESData[0];

                if (m_pSROESData != null)
                    m_pSROESData.EquationsOnOff(e.Item.Index);
            }            
        }

        /// <summary>
        /// Sequence steps are only stored back; nothing on the display is toggled.
        /// </summary>
        private void SequenceListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem item = SequenceListView.Items[e.Item.Index];
            // Replaces the stored step at the same index. Both the step's checked state and its
            // text are carried back.
            m_deviceAnalList[SelDevIndex].SequenceData.Items[e.Item.Index] = (ListViewItem)item.Clone();            
        }

        /// <summary>
        /// Opens the analysis setup dialog on the position of the current file name in spvName. If
        /// the name is absent, nothing opens. An existing dialog that is still visible is kept
        /// rather than replaced.
        /// </summary>
        private void SelspvName_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // x counts the names passed before the match, so it ends as the match's position. For
            // example, a caption equal to the third entry gives 2.
            int x = 0;
            bool bExist = false;
            if (spvName == null) return;
            foreach (string itr in spvName)
            {
                // Plain string equality, so the caption must match the stored name exactly,
                // including case.
                if (SelspvName.Caption == itr)
                {
                    bExist = true;
                    break;
                }
                x++;
            }
            if (bExist)
            {
                // A dialog that exists but is hidden is replaced by a new instance. A visible one
                // is left as it is, and the click does nothing.
                if (MDIMainFrm.m_AnalExplorer.m_AnalCFGWin == null || MDIMainFrm.m_AnalExplorer.m_AnalCFGWin.Visible == false)
                {
                    // The position found in spvName is passed as the dialog's second argument.
                    MDIMainFrm.m_AnalExplorer.m_AnalCFGWin = new AnalCFGDlg(1, x);
                    // Show with an owner opens the dialog modeless, owned by this panel, so the
                    // main window stays usable.
                    MDIMainFrm.m_AnalExplorer.m_AnalCFGWin.Show(this);
                }

            }

        }

        /// <summary>
        /// Consumes the pending status text: it is appended once, then set to null so the next tick
        /// does not append it again. Text containing "Repeat :" clears the log first, so each
        /// repeat starts a fresh log.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // With no device selected the tick does nothing, not even the scroll below.
            if (SelDevIndex < 0) return;
            // The pending text lives on the selected device's entry, so text queued for another
            // device waits until that device is selected again.
            if(m_deviceAnalList[SelDevIndex].strSeqState!=null)
            {
                // For example, pending text containing "Repeat :" empties the box, and that text
                // alone becomes the new log.
                if (m_deviceAnalList[SelDevIndex].strSeqState.Contains("Repeat :"))
                    seqStateWin.Text = "";
                seqStateWin.Text += m_deviceAnalList[SelDevIndex].strSeqState;
                // Clearing to null marks the text as consumed; the null check above then skips
                // later ticks until new text is set.
                m_deviceAnalList[SelDevIndex].strSeqState = null;
            }            
            
            // This runs on every tick, even with no new text, so the log is pulled back to its
            // end.
            this.seqStateWin.Select(this.seqStateWin.Text.Length, 0);
            this.seqStateWin.ScrollToCaret();
        }

        /// <summary>
        /// Disposing components releases the image lists, the timer and the bar manager created
        /// with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisList));
            WLlistview = new System.Windows.Forms.ListView();
            HdWLName = new System.Windows.Forms.ColumnHeader();
            HdWLColor = new System.Windows.Forms.ColumnHeader();
            HdWLDescription = new System.Windows.Forms.ColumnHeader();
            imageList = new System.Windows.Forms.ImageList(components);
            RegionListView = new ListView();
            HdRegionName = new ColumnHeader();
            HdRegionColor = new ColumnHeader();
            HdRegionsDescription = new ColumnHeader();
            EqutionListView = new ListView();
            HdEqutionName = new ColumnHeader();
            HdEqutionColor = new ColumnHeader();
            HdEquationDes = new ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.SequenceListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SeqImgList = new System.Windows.Forms.ImageList(this.components);
            this.seqStateWin = new System.Windows.Forms.TextBox();
            this.SeqStUpdatatimer = new System.Windows.Forms.Timer(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.SelspvName = new DevExpress.XtraBars.BarButtonItem();
            this.labelSeqEnable = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.AnalParamList = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.ADVTab = new DevExpress.XtraTab.XtraTabPage();
            this.AdvancedList = new System.Windows.Forms.ListView();
            this.HdAdvancedName = new System.Windows.Forms.ColumnHeader();
            this.HdAdvancedColor = new System.Windows.Forms.ColumnHeader();
            this.HdAdvancedDesciption = new System.Windows.Forms.ColumnHeader();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.SVIDtab = new DevExpress.XtraTab.XtraTabPage();
            this.SVIDListView = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalParamList)).BeginInit();
            this.AnalParamList.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.ADVTab.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.SVIDtab.SuspendLayout();
            this.SuspendLayout();
            // 
            // WLlistview
            // 
            WLlistview.CheckBoxes = true;
            WLlistview.Columns.AddRange(new ColumnHeader[] { HdWLName, HdWLColor, HdWLDescription });
            WLlistview.Dock = DockStyle.Fill;
            WLlistview.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            WLlistview.HideSelection = false;
            WLlistview.Location = new Point(0, 0);
            WLlistview.Margin = new Padding(3, 4, 3, 4);
            WLlistview.MultiSelect = false;
            WLlistview.Name = "WLlistview";
            WLlistview.Size = new Size(263, 344);
            WLlistview.SmallImageList = imageList;
            WLlistview.TabIndex = 0;
            WLlistview.UseCompatibleStateImageBehavior = false;
            WLlistview.View = System.Windows.Forms.View.Details;
            WLlistview.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.WLlistview_ItemChecked);
            // 
            // HdWLName
            // 
            HdWLName.Text = "Name";
            HdWLName.Width = 100;
            // 
            // HdWLColor
            // 
            HdWLColor.Text = "C";
            HdWLColor.Width = 25;
            // 
            // HdWLDescription
            // 
            HdWLDescription.Text = "Description";
            HdWLDescription.Width = 300;
            // 
            // imageList
            // 
            imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream"));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, "WL.png");
            imageList.Images.SetKeyName(1, "Regions.png");
            imageList.Images.SetKeyName(2, "equations.png");
            imageList.Images.SetKeyName(3, "RegEq.png");
            imageList.Images.SetKeyName(4, "GenEq_add.png");
            imageList.Images.SetKeyName(5, "Sequence.png");
            imageList.Images.SetKeyName(6, "tibrv.ico");
            // 
            // Regions
            // 
            RegionListView.CheckBoxes = true;
            RegionListView.Columns.AddRange(new ColumnHeader[] { HdRegionName, HdRegionColor, HdRegionsDescription });
            RegionListView.Dock = DockStyle.Fill;
            RegionListView.HideSelection = false;
            RegionListView.Location = new Point(0, 0);
            RegionListView.Margin = new Padding(3, 4, 3, 4);
            RegionListView.Name = "RegionListView";
            RegionListView.Size = new Size(263, 344);
            RegionListView.SmallImageList = imageList;
            RegionListView.TabIndex = 0;
            RegionListView.UseCompatibleStateImageBehavior = false;
            RegionListView.View = System.Windows.Forms.View.Details;
            RegionListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.RegionListView_ItemChecked);
            // 
            // HdRegionName
            // 
            HdRegionName.Text = "Name";
            HdRegionName.Width = 100;
            // 
            // HdRegionColor
            // 
            HdRegionColor.Text = "C";
            HdRegionColor.Width = 25;
            // 
            // HdRegionsDescription
            // 
            HdRegionsDescription.Text = "Description";
            HdRegionsDescription.Width = 300;
            // 
            // EqutionListView
            // 
            EqutionListView.CheckBoxes = true;
            EqutionListView.Columns.AddRange(new ColumnHeader[] { HdEqutionName, HdEqutionColor, HdEquationDes });
            EqutionListView.Dock = DockStyle.Fill;
            EqutionListView.HideSelection = false;
            EqutionListView.LargeImageList = imageList;
            EqutionListView.Location = new Point(0, 0);
            EqutionListView.Margin = new Padding(3, 4, 3, 4);
            EqutionListView.Name = "EqutionListView";
            EqutionListView.Size = new Size(263, 344);
            EqutionListView.SmallImageList = imageList;
            EqutionListView.TabIndex = 0;
            EqutionListView.UseCompatibleStateImageBehavior = false;
            EqutionListView.View = System.Windows.Forms.View.Details;
            EqutionListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.EqutionListView_ItemChecked);
            // 
            // HdEqutionName
            // 
            HdEqutionName.Text = "Name";
            HdEqutionName.Width = 103;
            // 
            // HdEqutionColor
            // 
            HdEqutionColor.Text = "C";
            HdEqutionColor.TextAlign = HorizontalAlignment.Center;
            HdEqutionColor.Width = 25;
            // 
            // HdEquationDes
            // 
            HdEquationDes.Text = "Description";
            HdEquationDes.Width = 300;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.SequenceListView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.seqStateWin);
            this.splitContainer1.Size = new System.Drawing.Size(263, 344);
            this.splitContainer1.SplitterDistance = 229;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            // 
            // SequenceListView
            // 
            this.SequenceListView.CheckBoxes = true;
            this.SequenceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3});
            this.SequenceListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SequenceListView.HideSelection = false;
            this.SequenceListView.Location = new System.Drawing.Point(0, 0);
            this.SequenceListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SequenceListView.Name = "SequenceListView";
            this.SequenceListView.Size = new System.Drawing.Size(263, 229);
            this.SequenceListView.SmallImageList = this.SeqImgList;
            this.SequenceListView.TabIndex = 1;
            this.SequenceListView.UseCompatibleStateImageBehavior = false;
            this.SequenceListView.View = System.Windows.Forms.View.Details;
            this.SequenceListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.SequenceListView_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sequence";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Description";
            this.columnHeader3.Width = 300;
            // 
            // SeqImgList
            // 
            this.SeqImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SeqImgList.ImageStream")));
            this.SeqImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.SeqImgList.Images.SetKeyName(0, "time.png");
            this.SeqImgList.Images.SetKeyName(1, "Threshold.png");
            this.SeqImgList.Images.SetKeyName(2, "save.png");
            this.SeqImgList.Images.SetKeyName(3, "save_multi.png");
            this.SeqImgList.Images.SetKeyName(4, "S_stop.png");
            this.SeqImgList.Images.SetKeyName(5, "evnet.png");
            this.SeqImgList.Images.SetKeyName(6, "exclamation.png");
            this.SeqImgList.Images.SetKeyName(7, "usbDevice.png");
            this.SeqImgList.Images.SetKeyName(8, "balancing.png");
            this.SeqImgList.Images.SetKeyName(9, "dark16.png");
            this.SeqImgList.Images.SetKeyName(10, "MovePosition.png");
            this.SeqImgList.Images.SetKeyName(11, "PositionSq.png");
            this.SeqImgList.Images.SetKeyName(12, "pattern.png");
            this.SeqImgList.Images.SetKeyName(13, "shutterOpen_16.png");
            this.SeqImgList.Images.SetKeyName(14, "ShutterClose_16.png");
            this.SeqImgList.Images.SetKeyName(15, "goto.png");
            this.SeqImgList.Images.SetKeyName(16, "ref16.png");
            this.SeqImgList.Images.SetKeyName(17, "filterwhee.png");
            this.SeqImgList.Images.SetKeyName(18, "FSwitch.png");
            this.SeqImgList.Images.SetKeyName(19, "Timing_Source.png");
            this.SeqImgList.Images.SetKeyName(20, "TimeAvg.png");
            // 
            // seqStateWin
            // 
            this.seqStateWin.BackColor = System.Drawing.SystemColors.HotTrack;
            this.seqStateWin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seqStateWin.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.seqStateWin.Location = new System.Drawing.Point(0, 0);
            this.seqStateWin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.seqStateWin.Multiline = true;
            this.seqStateWin.Name = "seqStateWin";
            this.seqStateWin.ReadOnly = true;
            this.seqStateWin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.seqStateWin.Size = new System.Drawing.Size(263, 110);
            this.seqStateWin.TabIndex = 0;
            // 
            // SeqStUpdatatimer
            // 
            this.SeqStUpdatatimer.Interval = 500;
            this.SeqStUpdatatimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.SelspvName,
            this.labelSeqEnable});
            this.barManager1.MaxItemId = 2;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.SelspvName, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.labelSeqEnable, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // SelspvName
            // 
            this.SelspvName.Glyph = global::ValteVio.Properties.Resources.AnalCfg;
            this.SelspvName.Id = 0;
            this.SelspvName.Name = "SelspvName";
            this.SelspvName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SelspvName_Click);
            // 
            // labelSeqEnable
            // 
            this.labelSeqEnable.Caption = "Sequence Enable";
            this.labelSeqEnable.Glyph = global::ValteVio.Properties.Resources.active;
            this.labelSeqEnable.Id = 1;
            this.labelSeqEnable.Name = "labelSeqEnable";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(269, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 404);
            this.barDockControlBottom.Size = new System.Drawing.Size(269, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 373);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(269, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 373);
            // 
            // AnalParamList
            // 
            this.AnalParamList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AnalParamList.Location = new System.Drawing.Point(0, 31);
            this.AnalParamList.Name = "AnalParamList";
            this.AnalParamList.SelectedTabPage = this.xtraTabPage1;
            this.AnalParamList.Size = new System.Drawing.Size(269, 373);
            this.AnalParamList.TabIndex = 6;
            this.AnalParamList.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.ADVTab,
            this.xtraTabPage4,
            this.SVIDtab});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.WLlistview);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(263, 344);
            this.xtraTabPage1.Text = "Wavelength";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.RegionListView);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(263, 344);
            this.xtraTabPage2.Text = "Regions";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.EqutionListView);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(263, 344);
            this.xtraTabPage3.Text = "Equations";
            // 
            // ADVTab
            // 
            this.ADVTab.Controls.Add(this.AdvancedList);
            this.ADVTab.Name = "ADVTab";
            this.ADVTab.Size = new System.Drawing.Size(263, 344);
            this.ADVTab.Text = "Advanced";
            // 
            // AdvancedList
            // 
            this.AdvancedList.CheckBoxes = true;
            this.AdvancedList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.HdAdvancedName,
            this.HdAdvancedColor,
            this.HdAdvancedDesciption});
            this.AdvancedList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdvancedList.HideSelection = false;
            this.AdvancedList.Location = new System.Drawing.Point(0, 0);
            this.AdvancedList.Name = "AdvancedList";
            this.AdvancedList.Size = new System.Drawing.Size(263, 344);
            this.AdvancedList.TabIndex = 0;
            this.AdvancedList.UseCompatibleStateImageBehavior = false;
            this.AdvancedList.View = System.Windows.Forms.View.Details;
            // 
            // HdAdvancedName
            // 
            this.HdAdvancedName.Text = "Name";
            this.HdAdvancedName.Width = 103;
            // 
            // HdAdvancedColor
            // 
            this.HdAdvancedColor.Text = "C";
            this.HdAdvancedColor.Width = 25;
            // 
            // HdAdvancedDesciption
            // 
            this.HdAdvancedDesciption.Text = "Description";
            this.HdAdvancedDesciption.Width = 300;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.splitContainer1);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(263, 344);
            this.xtraTabPage4.Text = "Sequence";
            // 
            // SVIDtab
            // 
            this.SVIDtab.Controls.Add(this.SVIDListView);
            this.SVIDtab.Name = "SVIDtab";
            this.SVIDtab.Size = new System.Drawing.Size(263, 344);
            this.SVIDtab.Text = "RV SVID";
            // 
            // SVIDListView
            // 
            this.SVIDListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader5});
            this.SVIDListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SVIDListView.HideSelection = false;
            this.SVIDListView.LargeImageList = this.imageList;
            this.SVIDListView.Location = new System.Drawing.Point(0, 0);
            this.SVIDListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SVIDListView.Name = "SVIDListView";
            this.SVIDListView.Size = new System.Drawing.Size(263, 344);
            this.SVIDListView.SmallImageList = this.imageList;
            this.SVIDListView.TabIndex = 1;
            this.SVIDListView.UseCompatibleStateImageBehavior = false;
            this.SVIDListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "SVID";
            this.columnHeader2.Width = 103;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Description";
            this.columnHeader5.Width = 300;
            // 
            // AnalysisList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.AnalParamList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AnalysisList";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(269, 405);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalParamList)).EndInit();
            this.AnalParamList.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.ADVTab.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.SVIDtab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
