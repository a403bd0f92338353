/*
 * Runs a multi-page wizard that builds a named group of devices and saves it to the shared group
 * list. The user names the group, picks devices that no saved group already holds, then chooses
 * how their wavelength tables are combined. Overlap mode needs no setup. Split mode divides the
 * combined span with draggable cursors, one region per device. When the region page opens,
 * CreateGroupParam rebuilds nGroupDevList from listGroupDev; PlotWLRegion then draws one bar per
 * device and creates SepaCursor, and CheckRegionMatching gates Next and Finish. On Finish,
 * wavelength limits come from the cursors, the group gets a property slot from 32 upward, and it
 * is appended and saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ValteVio.Properties;
using DevComponents.AdvTree;
using NationalInstruments.UI;

namespace ValteVio.popup
{
    /// <summary>
    /// Finish sets DialogResult to OK just before closing, so a caller can tell a saved group from
    /// any other way the form was closed.
    /// </summary>
    public class wizardGroup : DevExpress.XtraEditors.XtraForm
    {
        #region Initialize variables

        /// <summary>
        /// Indexed by device row. The plot bars, region list text and region bands all use the same
        /// index.
        /// </summary>
        private Color[] linecolor = new Color[10]
        {
            Color.Red,Color.Blue,Color.Green,Color.Purple,Color.Yellow,Color.Brown,Color.Orange,Color.Pink,Color.Violet,Color.Tan
        };
        /// <summary>
        /// lvItem and lvSubItem hold the cell currently being edited through CbforList.
        /// </summary>
        private ListViewItem lvItem;
        private ListViewItem.ListViewSubItem lvSubItem;
        /// <summary>
        /// Replaced with a fresh object by CreateGroupParam each time the region page is entered.
        /// Finish updates this object and appends it to MDIMainFrm.m_GroupDevList. It is public, so
        /// the caller can read the group after the dialog returns.
        /// </summary>
        public MDIMainFrm.GroupDevList nGroupDevList;
        /// <summary>
        /// Boundary cursors, one fewer than the devices in the group.
        /// </summary>
        private XYCursor[] SepaCursor;
        /// <summary>
        /// The node last right-clicked in SMBHostTree; tsmMoveHOST_Click reads it.
        /// </summary>
        Node selectionNode = null;
        #endregion

        #region Designer controls

        /// <summary>
        /// Holds the components that take it as a constructor argument, here ImageList and
        /// MenuMoveHost, so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Pages run in the order name, devices, TIBCO, HSMS, SMB, region, completion.
        /// SelectedPageChanged tells them apart by their Name strings.
        /// </summary>
        private DevExpress.XtraWizard.WizardControl GroupWizardpage;
        private DevExpress.XtraWizard.WelcomeWizardPage RegistrationDevGroup;
        private DevExpress.XtraWizard.CompletionWizardPage completionPage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit strGroupName;
        /// <summary>
        /// Image indexes used in code: 0 for a listed device, 1 for a group member or a connected
        /// merge device, 2 for a disconnected one.
        /// </summary>
        private System.Windows.Forms.ImageList ImageList;
        private DevExpress.XtraWizard.WizardPage TibcoRvPage;
        private DevExpress.XtraEditors.GroupControl SettingGroup;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit IPAddrEdit;
        private DevExpress.XtraEditors.TextEdit SenTypeEdit;
        public DevExpress.XtraEditors.TextEdit TCSEdit;
        public DevExpress.XtraEditors.TextEdit NonSECSEdit;
        private DevExpress.XtraEditors.TextEdit EQPIDEdit;
        public DevExpress.XtraEditors.TextEdit DaemonEdit;
        private DevExpress.XtraEditors.TextEdit NetworkEdit;
        private DevExpress.XtraEditors.TextEdit ServiceEdit;
        private System.Windows.Forms.CheckBox bAutoStart;
        private DevExpress.XtraWizard.WizardPage SeldevicePage;
        /// <summary>
        /// Holds the channel ID editor and its Assignment button; bChAssignment_Click hides it once
        /// devices are added.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl DevChannelPan;
        private System.Windows.Forms.Button bChAssignment;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit strChID;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.ListView listGroupDev;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.ListView ListDevice;
        private DevExpress.XtraEditors.SimpleButton btnDevDel;
        private DevExpress.XtraEditors.SimpleButton btndevAdd;
        private DevExpress.XtraWizard.WizardPage RegionSetPage;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Labelled "Merge Plot". When it is checked, rbOverlap is unchecked, which is the split
        /// mode that the region code tests for.
        /// </summary>
        public System.Windows.Forms.RadioButton rbPartition;
        public NationalInstruments.UI.WindowsForms.ScatterGraph boundaryGraph;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        public NationalInstruments.UI.XAxis xAxis1;
        public NationalInstruments.UI.YAxis yAxis1;
        private DevExpress.XtraEditors.GroupControl groublistRegion;
        /// <summary>
        /// Column 0 shows the device name and column 1 its one-based region number. Row order
        /// follows DevInfo order.
        /// </summary>
        private System.Windows.Forms.ListView listRegion;
        private System.Windows.Forms.ColumnHeader Header_Device;
        private System.Windows.Forms.ColumnHeader Header_Region;
        /// <summary>
        /// A combo box placed by code over a region cell. Its Tag keeps the number that was there
        /// before the edit, and listCombo_SelectedValueChanged reads it back.
        /// </summary>
        private System.Windows.Forms.ComboBox CbforList;
        /// <summary>
        /// Checked by default in the designer, so a new group starts in overlap mode with the
        /// region list and graph disabled.
        /// </summary>
        private System.Windows.Forms.RadioButton rbOverlap;
        /// <summary>
        /// Copied into nGroupDevList.AutoDark at Finish.
        /// </summary>
        private System.Windows.Forms.CheckBox cAutoDark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbAsync;
        /// <summary>
        /// Only this button is read at Finish; SyncMode is true only when it is checked.
        /// </summary>
        public System.Windows.Forms.RadioButton rbSync;
        private DevExpress.XtraWizard.WizardPage SEC_HSMS_Page;
        private DevExpress.XtraEditors.GroupControl HSMSSettingGroup;
        public System.Windows.Forms.NumericUpDown nDeviceID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rdPassive;
        private System.Windows.Forms.RadioButton rdActive;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit tEditT7;
        private DevExpress.XtraEditors.TextEdit tEditT8;
        private DevExpress.XtraEditors.TextEdit tEditT5;
        private DevExpress.XtraEditors.TextEdit tEditT6;
        private DevExpress.XtraEditors.TextEdit tEditT3;
        private DevExpress.XtraEditors.TextEdit tEditT4;
        private DevExpress.XtraEditors.TextEdit tEditT1;
        private DevExpress.XtraEditors.TextEdit tEditT2;
        private DevExpress.XtraEditors.TextEdit SecsSensorTypeEdit;
        public DevExpress.XtraEditors.TextEdit EditIPAddress;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit SecsEQPIDEdit;
        private DevExpress.XtraWizard.WizardPage SEC_SMB_Page;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private System.Windows.Forms.NumericUpDown iDataSampling;
        public System.Windows.Forms.NumericUpDown SVIDCount;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox chkHost1Active;
        public DevExpress.XtraEditors.TextEdit SMBIPAddress1;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        public DevExpress.XtraEditors.TextEdit SMBPath1;
        public DevExpress.XtraEditors.TextEdit TrgFileName1;
        public DevExpress.XtraEditors.TextEdit Password1;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        public DevExpress.XtraEditors.TextEdit LoginID1;
        public DevExpress.XtraEditors.TextEdit DataFileName1;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox chkHost2Active;
        public DevExpress.XtraEditors.TextEdit SMBIPAddress2;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        public DevExpress.XtraEditors.TextEdit SMBPath2;
        public DevExpress.XtraEditors.TextEdit TrgFileName2;
        public DevExpress.XtraEditors.TextEdit Password2;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        public DevExpress.XtraEditors.TextEdit LoginID2;
        public DevExpress.XtraEditors.TextEdit DataFileName2;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        /// <summary>
        /// Its root holds HOST1 and HOST2 nodes. SelectedPageChanged refills them with one child
        /// per group device.
        /// </summary>
        public DevComponents.AdvTree.AdvTree SMBHostTree;
        private DevComponents.AdvTree.Node node_SelHost;
        private DevComponents.AdvTree.Node Host1_node;
        private DevComponents.AdvTree.Node Host2_node;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        /// <summary>
        /// Shown by SMBHostTree_MouseDown with only the item for the other host visible.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip MenuMoveHost;
        private System.Windows.Forms.ToolStripMenuItem tsmMoveHOST1;
        private System.Windows.Forms.ToolStripMenuItem tsmMoveHOST2;
        #endregion

        #region Create Control

        /// <summary>
        /// With modify set, the merge-controller devices are preloaded into the group list.
        /// </summary>
        public wizardGroup(Boolean modify = false)
        {
            // Must run first, because every later step touches controls that it creates.
            InitializeComponent();

            //150123 HSMS SMB Setting Tree
            nGroupDevList.RVSetting.SMBHostSetting = new MDIMainFrm.SMBHOSTSET[2];

            // Fills ListDevice with the attached devices that are still free.
            InitDeviceList();
            // The preloaded entries go into listGroupDev, but SeldevicePage.AllowNext stays false
            // until Add, Del or Assignment recomputes it.
            if (modify)
                InitMergeCtrDevList();

            // The combo editor stays hidden until a region cell is clicked.
            CbforList.Visible = false;
            // These two handlers are wired here rather than in InitializeComponent.
            CbforList.KeyPress += listCombo_KeyPress;
            CbforList.SelectedValueChanged += listCombo_SelectedValueChanged;

            // Hidden pages are skipped, so the flow runs name, devices, regions, completion.
            TibcoRvPage.Visible = false;
            SEC_HSMS_Page.Visible = false;
            SEC_SMB_Page.Visible = false;
        }
        #endregion

        #region Initialize function

        /// <summary>
        /// Get Device list USB/TCP/Group
        /// </summary>
        private void InitDeviceList()
        {
            // Lists each attached device that no saved group already uses. Property slots are: USB
            // devices from 0, TCP devices from 20, the SM301 at 30. The "Model-Serial" string is
            // the key used throughout the wizard.
            int nUsbDev = DeviceInit.USBDevNum;
            // Reused for each device and built as "Model-Serial" from the property slot.
            string m_strDevName;
            // True means the device was found in a saved group. Only a false value adds it to
            // ListDevice.
            bool bAddDevice;
            for (int i = 0; i < nUsbDev; i++)
            {
                // Reset for each device, so a match on one device does not hide the next.
                bAddDevice = false;
                m_strDevName = MDIMainFrm.m_properties[i].strModel + "-" + MDIMainFrm.m_properties[i].strSerial;
                // Scans every entry of every saved group. Both loops stop at the first match.
                for (int j = 0; j < MDIMainFrm.m_GroupDevList.Count; j++)
                {
                    for (int k = 0; k < MDIMainFrm.m_GroupDevList[j].DevCount; k++)
                    {
                        // Uses Contains rather than equality, so group entries stored with a
                        // "CH#... : " prefix still count as used.
                        if (MDIMainFrm.m_GroupDevList[j].DevInfo[k].DevName.Contains(m_strDevName))
                        {
                            bAddDevice = true;
                            break;
                        }
                    }
                    // Leaves the group loop as well, since one match is enough.
                    if (bAddDevice)
                        break;
                }
                if (bAddDevice == false)
                {
                    // Icon 0 marks a device that is available but not yet in the group.
                    ListViewItem newItem = new ListViewItem(new[] { m_strDevName }, 0);
                    // Lets subitems keep their own style instead of copying the item's.
                    newItem.UseItemStyleForSubItems = false;
                    ListDevice.Items.Add(newItem);
                }
            }
            // At most one SM301 entry is offered, taken from slot 30, however many are attached.
            int iB17Cnt = (DeviceInit.SM301USBDevNum > 0) ? 1 : 0;
            if (iB17Cnt > 0)
            {
                bAddDevice = false;
                // The SM301 name always comes from slot 30, whatever DeviceInit.SM301USBDevNum is.
                m_strDevName = MDIMainFrm.m_properties[30].strModel + "-" + MDIMainFrm.m_properties[30].strSerial;
                for (int j = 0; j < MDIMainFrm.m_GroupDevList.Count; j++)
                {
                    for (int k = 0; k < MDIMainFrm.m_GroupDevList[j].DevCount; k++)
                    {
                        if (MDIMainFrm.m_GroupDevList[j].DevInfo[k].DevName.Contains(m_strDevName))
                        {
                            // A group that already holds the SM301 has its channel reset to 30.
                            MDIMainFrm.m_GroupDevList[j].DevInfo[k].Channel = 30;
                            bAddDevice = true;
                            break;
                        }
                    }
                    if (bAddDevice)
                        break;
                }
                if (bAddDevice == false)
                {
                    ListViewItem newItem = new ListViewItem(new[] { m_strDevName }, 0);
                    newItem.UseItemStyleForSubItems = false;
                    ListDevice.Items.Add(newItem);
                }
            }
            // TCP devices are numbered from 0 but stored in slots from 20 upward.
            int nEthernetDev = DeviceInit.TCPDevNum;
            for (int i = 0; i < nEthernetDev; i++)
            {
                bAddDevice = false;
                // For example, the third TCP device (i = 2) reads slot 22.
                int ch = i + 20;
                m_strDevName = MDIMainFrm.m_properties[ch].strModel + "-" + MDIMainFrm.m_properties[ch].strSerial;
                for (int j = 0; j < MDIMainFrm.m_GroupDevList.Count; j++)
                {
                    for (int k = 0; k < MDIMainFrm.m_GroupDevList[j].DevCount; k++)
                    {
                        if (MDIMainFrm.m_GroupDevList[j].DevInfo[k].DevName.Contains(m_strDevName))
                        {
                            bAddDevice = true;
                            break;
                        }
                    }
                    if (bAddDevice)
                        break;
                }
                if (bAddDevice == false)
                {
                    ListViewItem newItem = new ListViewItem(new[] { m_strDevName }, 0);
                    newItem.UseItemStyleForSubItems = false;
                    ListDevice.Items.Add(newItem);
                }

            }
        }

        /// <summary>
        /// Shows the merge-controller devices with icon 1 when connected and icon 2 when not,
        /// matching the ImageList entries.
        /// </summary>
        private void InitMergeCtrDevList()
        {
            // The merge-controller entries go straight into the group list, not into ListDevice.
            foreach (var worker in MDIMainFrm.m_MergeCtrDev)
            {
                var img = 0;
                if (worker.Connected)
                    img = 1;
                else
                    img = 2;

                // The entry text is the serial alone, without the "Model-" part used elsewhere.
                ListViewItem newItem = new ListViewItem(new[] { worker.Serial }, img);
                newItem.UseItemStyleForSubItems = false;
                listGroupDev.Items.Add(newItem);
            }
        }

        #endregion

        #region Select device events

        /// <summary>
        /// Adds each selected device once, by exact text match. Next is allowed only while the
        /// group holds at least one device.
        /// </summary>
        private void btndevAdd_Click(object sender, EventArgs e)
        {
            // With nothing selected, only the warning shows; AllowNext is still recomputed below.
            if (ListDevice.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in ListDevice.SelectedItems)
                {
                    bool bAdd = true;
                    // An exact text match is used here. bChAssignment_Click instead uses Contains,
                    // which also catches prefixed entries.
                    for (int i = 0; i < listGroupDev.Items.Count; i++)
                    {
                        if (item.Text == listGroupDev.Items[i].Text)
                        {
                            bAdd = false;
                            break;
                        }
                    }
                    if (bAdd)
                    {
                        // Icon 1 marks a group member.
                        ListViewItem newItem = new ListViewItem(new[] { item.Text }, 1);
                        newItem.UseItemStyleForSubItems = false;
                        listGroupDev.Items.Add(newItem);
                    }
                }
            }
            else MessageBox.Show("Threre is no selected item", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Also recomputed when the list did not change, so the button state always matches the
            // current count.
            SeldevicePage.AllowNext = listGroupDev.Items.Count > 0;//button next visible
        }
        private void btnDevDel_Click(object sender, EventArgs e)
        {
            if (listGroupDev.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in listGroupDev.SelectedItems)
                {
                    // Removes from listGroupDev only. The device stays in ListDevice and can be
                    // added again.
                    item.Remove();
                }
            }
            else MessageBox.Show("Threre is no selected item", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Deleting the last entry blocks Next again.
            SeldevicePage.AllowNext = (listGroupDev.Items.Count > 0);//button next visible
        }
        #endregion

        #region registration wizard group events
        /// <summary>
        /// Runs only when the completion page allows Finish, which requires overlap mode or a
        /// passing CheckRegionMatching.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            // Split mode needs at least two devices, otherwise there is no boundary cursor at all.
            if (rbOverlap.Checked == false && nGroupDevList.DevCount <= 1)
            {
                // Returns before anything is computed or saved.
                MessageBox.Show("Merge Device Count is greater than 1");
                return;
            }

            int channel;

            #region Region Seperate for multi-beam

            // DevInfo index i, listRegion row i and linecolor index i all refer to the same
            // device.
            for (int i = 0; i < nGroupDevList.DevCount; i++)
            {
                // Raw value from CreateGroupParam: a property slot for USB, a zero-based index for
                // TCP, 30 for SM301.
                channel = nGroupDevList.DevInfo[i].Channel;
                // CreateGroupParam stores TCP devices by their zero-based TCP index. Here that
                // becomes the absolute slot (20 + index), and SM301 becomes 30, the same mapping
                // PlotWLRegion and CheckRegionMatching apply on the fly. From here on, Channel
                // holds the slot itself.
                if (nGroupDevList.DevInfo[i].Type == 2) channel = channel + 20;
                else if (nGroupDevList.DevInfo[i].Type == 3) channel = 30;
                // Written back, so a later read sees the absolute slot rather than the TCP index.
                nGroupDevList.DevInfo[i].Channel = channel;

                // Cursor positions read for the region. In the middle case, Start_WL is the upper
                // boundary and End_WL the lower one.
                double Start_WL = 0;
                double End_WL = 0;
                // listRegion rows are built in the same order as DevInfo, so row i belongs to
                // device i. Its second column holds the one-based region number; nn is the
                // zero-based region index.
                int nn = Int32.Parse(listRegion.Items[i].SubItems[1].Text) - 1;

                // A single device keeps no wavelength limits, and in overlap mode no device gets
                // any. startWL and EndWL are set only when regions split the spectrum.
                if (nGroupDevList.DevCount == 1)
                {
                }
                else
                {
                    // In overlap mode nothing runs here, so startWL and EndWL keep whatever the
                    // new DevInfo entries hold.
                    if (rbOverlap.Checked == false)// sperate
                    {
                        // The first region runs from the table minimum up to the last pixel below
                        // cursor 0. The pixel at or past the cursor belongs to the next region.
                        // CheckRegionMatching keeps the cursor above the minimum, so on an
                        // ascending table j is at least 1 here.
                        if (nn == 0)
                        {
                            // Cursor 0 is the upper boundary of region 0.
                            Start_WL = SepaCursor[nn].XPosition;
                            // The lower limit is the smallest value in the table.
                            nGroupDevList.DevInfo[i].startWL = DeviceInit.m_CurrentData[channel].WLTable.Min();
                            for (int j = 0; j < DeviceInit.m_CurrentData[channel].WLTable.Length; j++)
                            {
                                if (DeviceInit.m_CurrentData[channel].WLTable[j] >= Start_WL)
                                {
                                    // For example, with a table of 400, 401, 402 and so on and the
                                    // cursor at 450.3, j stops at 451, so EndWL is 450.
                                    nGroupDevList.DevInfo[i].EndWL = DeviceInit.m_CurrentData[channel].WLTable[j - 1];
                                    break;
                                }
                            }
                        }
                        else if (nn == nGroupDevList.DevCount - 1)
                        {
                            // The last region starts at the first pixel at or past the last cursor
                            // and runs to the table maximum.
                            Start_WL = SepaCursor[nn - 1].XPosition;
                            // The upper limit is the largest value in the table.
                            nGroupDevList.DevInfo[i].EndWL = DeviceInit.m_CurrentData[channel].WLTable.Max();
                            for (int j = 0; j < DeviceInit.m_CurrentData[channel].WLTable.Length; j++)
                            {
                                if (DeviceInit.m_CurrentData[channel].WLTable[j] >= Start_WL)
                                {
                                    // With the same table and the last cursor at 700.2, startWL
                                    // becomes 701, the first value at or past the cursor.
                                    nGroupDevList.DevInfo[i].startWL = DeviceInit.m_CurrentData[channel].WLTable[j];
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // For a middle region, cursor nn is the upper boundary and cursor nn-1
                            // the lower one, so Start_WL feeds EndWL and End_WL feeds startWL. A
                            // boundary outside this device's table falls back to the table maximum
                            // or minimum.
                            Start_WL = SepaCursor[nn].XPosition;
                            // Cursor nn-1 is the lower boundary of the middle region.
                            End_WL = SepaCursor[nn - 1].XPosition;

                            // The search runs only when the boundary lies strictly inside the
                            // table. Otherwise the fallback below applies.
                            if (Start_WL > DeviceInit.m_CurrentData[channel].WLTable.Min()
                                && Start_WL < DeviceInit.m_CurrentData[channel].WLTable.Max())
                            {
                                for (int j = 0; j < DeviceInit.m_CurrentData[channel].WLTable.Length; j++)
                                {
                                    if (DeviceInit.m_CurrentData[channel].WLTable[j] >= Start_WL)
                                    {
                                        // Unlike the first region, the middle region's upper limit
                                        // takes the pixel at or past the cursor, not the one
                                        // before it.
                                        nGroupDevList.DevInfo[i].EndWL = DeviceInit.m_CurrentData[channel].WLTable[j];
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A boundary outside the table leaves the whole upper end of this
                                // device in its region.
                                nGroupDevList.DevInfo[i].EndWL = DeviceInit.m_CurrentData[channel].WLTable.Max();
                            }
                            if (End_WL > DeviceInit.m_CurrentData[channel].WLTable.Min()
                                && End_WL < DeviceInit.m_CurrentData[channel].WLTable.Max())
                            {
                                for (int j = 0; j < DeviceInit.m_CurrentData[channel].WLTable.Length; j++)
                                {
                                    if (DeviceInit.m_CurrentData[channel].WLTable[j] >= End_WL)
                                    {
                                        nGroupDevList.DevInfo[i].startWL = DeviceInit.m_CurrentData[channel].WLTable[j];
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A lower boundary outside the table leaves the whole lower end of
                                // this device in its region.
                                nGroupDevList.DevInfo[i].startWL = DeviceInit.m_CurrentData[channel].WLTable.Min();
                            }
                        }
                    }
                }
            }
            // These three flags are stored whatever the mode, after all limits are computed.
            nGroupDevList.OverLapPlot = rbOverlap.Checked;
            nGroupDevList.SyncMode = rbSync.Checked;
            nGroupDevList.AutoDark = cAutoDark.Checked;
            #endregion

            #region Save group device

            // Group devices take property slots from 32 upward, one per entry of m_GroupDevList.
            // The slot index must be computed before the Add below raises Count. With two groups
            // already saved, the new one goes to slot 34.
            MDIMainFrm.m_properties[MDIMainFrm.m_GroupDevList.Count + 32].strModel = new StringBuilder("Group Device");
            // Slot 32 plus the current count; the strings are kept as StringBuilder, like the
            // device properties read in InitDeviceList.
            MDIMainFrm.m_properties[MDIMainFrm.m_GroupDevList.Count + 32].strSerial = new StringBuilder(nGroupDevList.Name);
            MDIMainFrm.m_properties[MDIMainFrm.m_GroupDevList.Count + 32].eCCDType = MDIMainFrm.CCDType.SP_HYBRID;
            MDIMainFrm.m_properties[MDIMainFrm.m_GroupDevList.Count + 32].strDeviceType = "Group Dev";
            //loadpropery
            DeviceInit.m_xmlProperty.LoadProperty(MDIMainFrm.m_GroupDevList.Count + 32);

            // The group is added only after its property slot is filled and loaded, and before
            // GroupDeviceInfoSave, so the saved configuration includes it.
            MDIMainFrm.m_GroupDevList.Add(nGroupDevList);

            // Persists the group list, which now includes the new group.
            DeviceInit.m_xmlProperty.GroupDeviceInfoSave();
            #endregion
            // OK is set before Close, so the caller sees a successful result.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Rebuilds the group from listGroupDev. Entries are matched by a "Model-Serial" substring,
        /// so names with a "CH#" prefix match too. Type is 0 for USB, 1 for a USB device of model
        /// SPEA400A, 2 for TCP and 3 for SM301. Later matches overwrite earlier ones, in the order
        /// USB, SM301, TCP.
        /// </summary>
        private void CreateGroupParam()
        {
            // Starts from a new object each time, so nothing left from an earlier visit to the
            // region page survives.
            nGroupDevList = new MDIMainFrm.GroupDevList();

            nGroupDevList.Name = strGroupName.Text;
            nGroupDevList.AutoStart = bAutoStart.Checked;
            // DevCount and the DevInfo length both equal the list count, and the loops elsewhere
            // depend on that.
            nGroupDevList.DevCount = listGroupDev.Items.Count;
            nGroupDevList.DevInfo = new MDIMainFrm.GroupDevInfo[listGroupDev.Items.Count];

            for (int i = 0; i < listGroupDev.Items.Count; i++)
            {
                // The full list text is kept, including any "CH#... : " prefix.
                nGroupDevList.DevInfo[i].DevName = listGroupDev.Items[i].Text;

                // Every device starts out marked connected.
                nGroupDevList.DevInfo[i].Connected = true;
                // USB devices map directly: slot j is both the property index and the channel.
                for (int j = 0; j < DeviceInit.USBDevNum; j++)
                {
                    // Each match overwrites the last, so when several USB names are contained in
                    // the text, the highest slot wins.
                    if (nGroupDevList.DevInfo[i].DevName.Contains(MDIMainFrm.m_properties[j].strModel + "-" + MDIMainFrm.m_properties[j].strSerial))
                    {
                        // The comparison is exact and case-sensitive against the model string.
                        if (MDIMainFrm.m_properties[j].strModel.ToString() == "SPEA400A") nGroupDevList.DevInfo[i].Type = 1;
                        else nGroupDevList.DevInfo[i].Type = 0;

                        nGroupDevList.DevInfo[i].Channel = j;
                        // Set false for every matched device type.
                        nGroupDevList.DevInfo[i].state = false;
                    }
                }
                // SM301 is recognised by name alone and always mapped to slot 30.
                if (nGroupDevList.DevInfo[i].DevName.Contains("SM301"))
                {
                    // Overrides any USB match made above for the same entry.
                    nGroupDevList.DevInfo[i].Type = 3;
                    nGroupDevList.DevInfo[i].Channel = 30;
                    nGroupDevList.DevInfo[i].state = false;
                }
                // Checked last, so a TCP match overrides both USB and SM301.
                for (int j = 0; j < DeviceInit.TCPDevNum; j++)
                {
                    // The name is read from slot j + 20, but only the index j is stored.
                    if (nGroupDevList.DevInfo[i].DevName.Contains(MDIMainFrm.m_properties[j + 20].strModel + "-" + MDIMainFrm.m_properties[j + 20].strSerial))
                    {
                        nGroupDevList.DevInfo[i].Type = 2;
                        // TCP channels are stored zero-based here; the offset of 20 is added at
                        // Finish.
                        nGroupDevList.DevInfo[i].Channel = j;
                        // An entry that matches nothing keeps the default values of a new DevInfo
                        // element.
                        nGroupDevList.DevInfo[i].state = false;
                    }
                }
            }
        }

        private void RV_SPV_Create(MDIMainFrm.GroupDevList groupDevList)
        {
            int DevCnt = groupDevList.DevCount;

            for (int i = 0; i < DevCnt; i++)
            {
            }
        }
        #endregion       

        #region registration wizard group server events

        /// <summary>
        /// Next requires a non-empty name that matches no saved group exactly (case-sensitive). The
        /// message repeats on every keystroke while it matches.
        /// </summary>
        private void strGroupName_TextChanged(object sender, EventArgs e)
        {
            // An empty name always blocks Next.
            RegistrationDevGroup.AllowNext = (strGroupName.Text != string.Empty) ? true : false;

            // Every saved group is checked, so a duplicate name blocks Next even after the empty
            // check passed.
            for (int i = 0; i < MDIMainFrm.m_GroupDevList.Count; i++)
            {
                if (strGroupName.Text == MDIMainFrm.m_GroupDevList[i].Name)
                {
                    RegistrationDevGroup.AllowNext = false;
                    MessageBox.Show(strGroupName.Text + " :Group name already exists", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Adds the selected devices with a "CH#&lt;id&gt; : " prefix. A device already present in
        /// any form is skipped, because the check uses Contains on the listed text.
        /// </summary>
        private void bChAssignment_Click(object sender, EventArgs e)
        {
            // With an empty channel ID nothing happens, and the panel stays visible.
            if (strChID.Text != string.Empty)
            {
                // Only devices selected in ListDevice are assigned.
                foreach (ListViewItem item in ListDevice.SelectedItems)
                {
                    bool bAdd = true;
                    for (int i = 0; i < listGroupDev.Items.Count; i++)
                    {
                        // A device already in the list, prefixed or not, is not added a second
                        // time.
                        if (listGroupDev.Items[i].Text.Contains(item.Text))
                        {
                            bAdd = false;
                            break;
                        }
                    }
                    if (bAdd)
                    {
                        // For example, channel ID "A1" and device "M-123" give the entry "CH#A1 :
                        // M-123".
                        ListViewItem newItem = new ListViewItem(new[] { "CH#" + strChID.Text + " : " + item.Text }, 1);
                        newItem.UseItemStyleForSubItems = false;
                        listGroupDev.Items.Add(newItem);
                    }
                }
                // The panel is hidden only after a non-empty ID has been processed.
                DevChannelPan.Visible = false;
                // Recomputed after the additions, the same way Add and Del do it.
                SeldevicePage.AllowNext = (listGroupDev.Items.Count == 0) ? false : true;
            }
        }

        private void strChID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters, digits and backspace (8) reach the channel ID.
            if (!(char.IsLetter(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && e.KeyChar != 8)
            {
                // Setting Handled drops the key before it reaches the editor.
                e.Handled = true;
            }
        }

        private void strChID_Leave(object sender, EventArgs e)
        {
            Regex reMyEx = new Regex("[a-zA-Z0-9]");

            bool bolMyTest = reMyEx.IsMatch(strChID.Text);
        }

        /// <summary>
        /// Enter acts as the Assignment button.
        /// </summary>
        private void strChID_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp is used, so the click happens after Enter is released.
            if (e.KeyCode == Keys.Return)
            {
                // PerformClick runs bChAssignment_Click, including its empty-ID check.
                bChAssignment.PerformClick();
            }
        }
        #endregion

        #region Select bundle device page

        #region Wizard page change events

        /// <summary>
        /// Page Name strings must match the designer Name properties. Entering the region page
        /// rebuilds the group from the current device list. Changes made after going back are
        /// picked up, and earlier region choices are discarded.
        /// </summary>
        private void GroupWizardpage_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            // The name must match the designer's Name property exactly, or this branch never runs.
            if (e.Page.Name == "RegionSetPage")
            {
                // Overlap needs no boundaries, so it may finish at once. Split mode stays blocked
                // until CheckRegionMatching accepts the cursors.
                if (rbOverlap.Checked)
                {
                    // Overlap needs no boundary check, so both buttons are enabled at once.
                    RegionSetPage.AllowNext = true;
                    completionPage.AllowFinish = true;
                }
                else
                {
                    // Blocked first; CheckRegionMatching below decides the final state.
                    RegionSetPage.AllowNext = false;
                    completionPage.AllowFinish = false;
                }
                // Serves as the row index, the colour index and the initial region number minus
                // one.
                int i = 0;
                // Must run before the loops below, since PlotWLRegion and CheckRegionMatching read
                // nGroupDevList.
                CreateGroupParam();
                // Both lists are cleared, so a revisit does not add duplicate rows or choices.
                CbforList.Items.Clear();
                listRegion.Items.Clear();

                foreach (ListViewItem item in listGroupDev.Items)
                {
                    // Icon 1 matches the group list icon.
                    ListViewItem newItem = new ListViewItem(item.Text, 1);
                    // Rows start with regions 1, 2, 3 and so on in list order, so the first layout
                    // maps row i to region i.
                    newItem.SubItems.Add((i + 1).ToString());
                    // Marks the region column as the only cell that opens the combo editor.
                    newItem.SubItems[1].Tag = "Region";
                    // Uses the same colour index as the device's bar and band, so the list, plot
                    // and bands correspond.
                    newItem.ForeColor = linecolor[i];
                    listRegion.Items.Add(newItem);
                    // The combo offers exactly the numbers 1 to N, so an edit can only pick an
                    // existing region number.
                    CbforList.Items.Add((i + 1).ToString());
                    i++;
                }

                // Tag holds the region number shown before an edit; listCombo_SelectedValueChanged
                // uses it for the swap.
                CbforList.Tag = "1";
                // PlotWLRegion creates SepaCursor, which CheckRegionMatching reads, so this order
                // must hold.
                PlotWLRegion();
                // In overlap mode the cursors still exist, but they are not checked.
                if (!rbOverlap.Checked)
                    CheckRegionMatching();
            }
            else if (e.Page.Name == "SEC_SMB_Page")
            {
                //150123 HSMS SMB HOST Tree

                Host1_node.Nodes.Clear();
                // Every visit puts all devices back under HOST1 and empties HOST2, so moves
                // between hosts last only until the page is entered again.
                Host2_node.Nodes.Clear();
                // One node per group device, in list order.
                foreach (ListViewItem item in listGroupDev.Items)
                {
                    // add nodes
                    var CreateNode1 = new Node(item.Text);
                    // A node carries only the device text; no other data is attached.
                    Host1_node.Nodes.Add(CreateNode1);
                }

                // Expands the host nodes so the devices are visible at once.
                SMBHostTree.ExpandAll();
            }
        }

        /// <summary>
        /// Accepts split mode only if every device's boundary cursor lies strictly inside its own
        /// wavelength table. For a middle region, one of its two boundaries is enough. The first
        /// failing device stops the check, and the result gates Next and Finish.
        /// </summary>
        private bool CheckRegionMatching()
        {
            // With zero devices the loop never runs and flag stays false, so Next and Finish stay
            // blocked.
            bool flag = false;
            Int32 channel;
            // Device order follows listRegion rows, since nn is read from row i.
            for (int i = 0; i < nGroupDevList.DevCount; i++)
            {
                // A single device has no boundaries and always passes.
                if (nGroupDevList.DevCount == 1)
                {
                    // The loop stops at once, so no cursor is read when none exists.
                    flag = true;
                    break;
                }
                // Same channel mapping as in Finish, but not written back.
                channel = nGroupDevList.DevInfo[i].Channel;
                if (nGroupDevList.DevInfo[i].Type == 2)
                    channel = channel + 20;
                else if (nGroupDevList.DevInfo[i].Type == 3)
                    channel = 30;

                double Start_WL = 0;
                double End_WL = 0;
                // A region number from the list, minus one, selects the bounding cursors.
                int nn = Int32.Parse(listRegion.Items[i].SubItems[1].Text) - 1;

                if (nn == 0)
                {
                    // For example, with a table from 300 to 800, a cursor at 450 passes, while one
                    // at 850 fails and blocks Finish.
                    Start_WL = SepaCursor[nn].XPosition;

                    if (Start_WL > DeviceInit.m_CurrentData[channel].WLTable.Min()
                        && Start_WL < DeviceInit.m_CurrentData[channel].WLTable.Max())
                        flag = true;
                    else
                    {
                        // The break keeps flag false, whatever earlier devices returned.
                        flag = false;
                        break;
                    }
                }
                else if (nn == nGroupDevList.DevCount - 1)
                {
                    // The last region is bounded only by the last cursor.
                    Start_WL = SepaCursor[nn - 1].XPosition;
                    if (Start_WL > DeviceInit.m_CurrentData[channel].WLTable.Min()
                        && Start_WL < DeviceInit.m_CurrentData[channel].WLTable.Max())
                        flag = true;
                    else
                    {
                        flag = false;
                        break;
                    }
                }
                else
                {
                    Start_WL = SepaCursor[nn].XPosition;
                    End_WL = SepaCursor[nn - 1].XPosition;

                    // Either boundary inside the table is enough for a middle region.
                    if ((Start_WL > DeviceInit.m_CurrentData[channel].WLTable.Min()
                        && Start_WL < DeviceInit.m_CurrentData[channel].WLTable.Max())
                        || (End_WL > DeviceInit.m_CurrentData[channel].WLTable.Min()
                        && End_WL < DeviceInit.m_CurrentData[channel].WLTable.Max()))
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                        break;
                    }
                }
            }
            // Both buttons follow the same result.
            RegionSetPage.AllowNext = flag;
            completionPage.AllowFinish = flag;
            // The result is returned, but the callers here do not use it.
            return flag;
        }
        #endregion
        #region Wavelength region
        /// <summary>
        /// Draw Setpara Matching WL Region
        /// </summary>
        private void PlotWLRegion()
        {
            // channel is remapped for each device as in Finish.
            Int32 i, channel;
            // Local arrays; the plots themselves live on in boundaryGraph.Plots.
            ScatterPlot[] line = new ScatterPlot[nGroupDevList.DevCount];
            LegendItem[] LItem = new LegendItem[nGroupDevList.DevCount];
            // Each device is a bar at y equal to its row index. The extra unit at each end keeps
            // the thick bars inside the plot area.
            yAxis1.Range = new Range(-1, nGroupDevList.DevCount);

            //min max use
            double[] minValue = new double[nGroupDevList.DevCount];
            // Each device's table limits, used below for the x range and the cursor spacing.
            double[] maxValue = new double[nGroupDevList.DevCount];
            // Also removes the designer's scatterPlot1 and any bars from an earlier visit.
            boundaryGraph.Plots.Clear();

            #region Draw plot
            for (i = 0; i < nGroupDevList.DevCount; i++)
            {
                // Each bar shares xAxis1 and yAxis1, so all devices use one scale.
                line[i] = new ScatterPlot(xAxis1, yAxis1);
                LItem[i] = new LegendItem();
                LItem[i].Source = line[i];
                LItem[i].Text = nGroupDevList.DevInfo[i].DevName;

                channel = nGroupDevList.DevInfo[i].Channel;
                if (nGroupDevList.DevInfo[i].Type == 2)
                    channel = channel + 20;
                else if (nGroupDevList.DevInfo[i].Type == 3)
                    channel = 30;

                // line_y needs one entry per WLTable point; PixelCnt for the channel is taken as
                // that length.
                int PointCount = DeviceInit.PixelCnt[channel];
                double[] line_y = new double[PointCount];
                for (int j = 0; j < PointCount; j++)//Plotting time
                    line_y[j] = i;

                // x is the wavelength table and y is the constant i, so each device appears as a
                // horizontal bar over its own span.
                line[i].PlotXY(DeviceInit.m_CurrentData[channel].WLTable, line_y);

                // The table limits are taken again here for the axis and cursor layout.
                minValue[i] = DeviceInit.m_CurrentData[channel].WLTable.Min();
                maxValue[i] = DeviceInit.m_CurrentData[channel].WLTable.Max();
                // The width of 20 makes the bar thick enough to read as a band.
                line[i].LineWidth = 20;
                line[i].LineColor = linecolor[i];
                // Bars are added in DevInfo order, matching listRegion rows.
                boundaryGraph.Plots.Add(line[i]);
            }
            #endregion

            // The x range spans all devices, from the smallest table minimum to the largest
            // maximum.
            xAxis1.Range = new Range(minValue.Min(), maxValue.Max());

            // Removes the cursors of an earlier visit before new ones are created.
            boundaryGraph.Cursors.Clear();
            // There is one cursor between each pair of adjacent regions: cursor k separates
            // zero-based regions k and k+1. With one device the array is empty and no cursor event
            // fires.
            SepaCursor = new XYCursor[nGroupDevList.DevCount - 1];

            #region 커서 생성;

            // Runs DevCount - 1 times, so one device creates no cursor at all.
            for (i = 0; i < nGroupDevList.DevCount - 1; i++)
            {
                SepaCursor[i] = new XYCursor();
                // AfterMove reads this index to find the neighbouring cursors.
                SepaCursor[i].Tag = i.ToString();
                SepaCursor[i].Color = Color.Black;
                // Snapping is left to the graph library's nearest-point mode.
                SepaCursor[i].SnapMode = CursorSnapMode.NearestPoint;
                SepaCursor[i].HorizontalCrosshairMode = CursorCrosshairMode.None;
                SepaCursor[i].PointStyle = PointStyle.None;
                SepaCursor[i].PointSize = new Size(0, 0);
                SepaCursor[i].LabelDisplay = default(XYCursorLabelDisplay);
                // The x label shows at most one decimal place.
                SepaCursor[i].LabelXFormat = new FormatString(FormatStringMode.Numeric, "0.#");
                SepaCursor[i].LabelBackColor = Color.Transparent;
                SepaCursor[i].LabelForeColor = Color.Black;
                SepaCursor[i].LabelVisible = true;

                // The cursor is added to the graph before its position is set.
                boundaryGraph.Cursors.Add(SepaCursor[i]);

                // Cursors start evenly spaced over the combined range. With a minimum of 200, a
                // maximum of 1000 and three devices, they sit at about 466.7 and 733.3.
                SepaCursor[i].XPosition = (maxValue.Max() - minValue.Min()) / nGroupDevList.DevCount * (i + 1) + minValue.Min();
                // Only the vertical line is shown, so the cursor is parked at the end of the y
                // range.
                SepaCursor[i].YPosition = nGroupDevList.DevCount;//Cursor Position
                // Each cursor gets both handlers, so a drag of any cursor is clamped and redraws
                // the bands.
                SepaCursor[i].AfterMove += new AfterMoveXYCursorEventHandler(SepaCursor_AfterMoveCursor);
                SepaCursor[i].AfterDraw += new AfterDrawXYCursorEventHandler(SepaCursor_AfterDraw);
            }

            #endregion
        }
        #endregion

        #region Graph event cursor and AfterMove
        /// <summary>
        /// Draws a band above the plot for each device's region, between its bounding cursors. Each
        /// band is coloured like the device's bar and labelled R1, R2 and so on. Pixel positions
        /// come from the cursors' current bounds, so the bands follow a drag.
        /// </summary>
        private void SepaCursor_AfterDraw(object sender, AfterDrawXYCursorEventArgs e)
        {
            // Bands are drawn just inside the top edge of the plot area.
            Rectangle PlotBound = boundaryGraph.PlotAreaBounds;
            // A new font and brush are created on every draw.
            Font font1 = new Font("맑은 고딕", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)), true);
            SolidBrush sb = new SolidBrush(Color.Black);
            Point start;
            Point end;
            // Each cursor's AfterDraw runs this loop, so all bands are drawn again for each
            // cursor.
            for (int i = 0; i < nGroupDevList.DevCount; i++)
            {
                // The region number, not the row, picks the bounding cursors, so a swapped row
                // moves its band.
                int nn = Int32.Parse(listRegion.Items[i].SubItems[1].Text) - 1;
                // The handler is attached only to existing cursors, so with at least two devices
                // SepaCursor[0] always exists here.
                if (nn == 0)
                {
                    // The first region starts at the left edge of the plot.
                    start = new Point(PlotBound.X, PlotBound.Y + 3);
                    end = new Point(SepaCursor[0].GetBounds().X, PlotBound.Y + 3);
                }
                else if (nn == nGroupDevList.DevCount - 1)
                {
                    // The last region ends at the right edge of the plot.
                    start = new Point(SepaCursor[nn - 1].GetBounds().X, PlotBound.Y + 3);
                    end = new Point(PlotBound.Right, PlotBound.Y + 3);

                }
                else
                {
                    // A middle region runs between the two cursors around it.
                    start = new Point(SepaCursor[nn - 1].GetBounds().X, PlotBound.Y + 3);
                    end = new Point(SepaCursor[nn].GetBounds().X, PlotBound.Y + 3);
                }
                // The colour follows row i, so the band matches that device's bar and list text.
                e.Graphics.DrawLine(new Pen(linecolor[i], 5), start, end);
                // The label is centred roughly: with start at 100 and end at 200, it is drawn at x
                // = 145.
                e.Graphics.DrawString("R" + (nn + 1).ToString(), font1, sb, start.X + (end.X - start.X) / 2 - 5, start.Y);
                // Rechecked on every redraw, so Next and Finish follow the cursors while they are
                // dragged in split mode.
                if (!rbOverlap.Checked)
                    CheckRegionMatching();
            }
        }

        /// <summary>
        /// Keeps the cursors in order, with a gap, so each region stays non-empty. plotMoveStep is
        /// a tenth of the x range. For an axis of 200..1000 it is 80, and a cursor dropped at 450
        /// with its left neighbour at 400 (closer than 100) is pushed to 480. Without a neighbour,
        /// the cursor is held at least one step inside the axis ends.
        /// </summary>
        private void SepaCursor_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            // The step follows the current axis range, set by PlotWLRegion.
            double plotMoveStep = (xAxis1.Range.Maximum - xAxis1.Range.Minimum) / 10;
            // The cursor Tag holds its index, set in PlotWLRegion; its neighbours are the cursors
            // at index -1 and +1.
            int PrevRoi = Int32.Parse(e.Cursor.Tag.ToString()) - 1;
            // NextRoi equals DevCount - 1 when this is the last cursor, which the check below
            // treats as having no next neighbour.
            int NextRoi = Int32.Parse(e.Cursor.Tag.ToString()) + 1;

            // The closeness threshold is a fixed 100 in axis units, while the push distance is
            // plotMoveStep.
            if (PrevRoi >= 0 && e.Cursor.XPosition < SepaCursor[PrevRoi].XPosition + 100)
                e.Cursor.XPosition = SepaCursor[PrevRoi].XPosition + plotMoveStep;
            else if (e.Cursor.XPosition < xAxis1.Range.Minimum + plotMoveStep)
                e.Cursor.XPosition = xAxis1.Range.Minimum + plotMoveStep;

            // The right-side clamp runs after the left one, so it can move the cursor back.
            if (NextRoi < nGroupDevList.DevCount - 1 && e.Cursor.XPosition > SepaCursor[NextRoi].XPosition - 100)
                e.Cursor.XPosition = SepaCursor[NextRoi].XPosition - plotMoveStep;
            else if (e.Cursor.XPosition > xAxis1.Range.Maximum - plotMoveStep)
                e.Cursor.XPosition = xAxis1.Range.Maximum - plotMoveStep;
        }


        #endregion

        #region Listview Events Cell selection
        /// <summary>
        /// Places the combo over the clicked region cell. Subitem bounds are relative to
        /// listRegion, and the combo shares its parent, so the list's offset is added.
        /// </summary>
        private void listRegion_MouseUp(object sender, MouseEventArgs e)
        {
            // Hidden on every click, so clicking another cell or a blank area closes an open
            // editor.
            CbforList.Visible = false;
            // Null when the click misses every row.
            lvItem = listRegion.GetItemAt(e.X, e.Y);
            // Picks the cell under the pointer in the clicked row.
            if (lvItem != null) lvSubItem = lvItem.GetSubItemAt(e.X, e.Y);

            // Tag is an object, so == compares references. It matches because both sides are the
            // same string literal, which the runtime interns. Any other way of setting this tag
            // must keep that.
            if (lvSubItem != null && lvSubItem.Tag == "Region")
            {
                // Only the position is taken from the subitem; the width comes from the column.
                Rectangle r = lvSubItem.Bounds;
                // Uses the Region column width, 52 in the designer.
                r.Width = listRegion.Columns[1].Width;
                r.Y = r.Y + listRegion.Top;
                r.X = r.X + listRegion.Left;
                // Places the combo exactly over the clicked cell.
                CbforList.Bounds = r;

                CbforList.Text = lvSubItem.Text;
                // Keeps the current number, so Escape can restore it and a change can be swapped.
                CbforList.Tag = lvSubItem.Text;
                CbforList.Visible = true;
                CbforList.BringToFront();
                // Focus lets the keyboard handler receive Escape and Enter at once.
                CbforList.Focus();
            }
        }
        /// <summary>
        /// Escape or Enter closes the editor; other keys go on to the combo.
        /// </summary>
        private void listCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is Escape and 13 is Enter.
            switch (e.KeyChar)
            {
                // Escape puts back the number saved in Tag and closes the editor.
                case (char)27:
                    CbforList.Text = CbforList.Tag.ToString();
                    CbforList.Visible = false;
                    return;
                // Enter falls through to the line that hides the editor.
                case (char)13:
                    break;
                // Other keys return without hiding, so typing goes on.
                default:
                    return;
            }
            // Hides the editor on Enter without any other change.
            CbforList.Visible = false;
        }
        /// <summary>
        /// Region numbers are swapped, not overwritten: the row that already had the chosen number
        /// gets the previous number kept in Tag. This keeps the column a permutation of 1..N, which
        /// the region code relies on to give each span exactly one device. Example with rows 1, 2,
        /// 3: setting row 3 to 1 turns row 1 into 3.
        /// </summary>
        private void listCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Finds the row that already holds the chosen number.
            foreach (ListViewItem item in listRegion.Items)
            {
                // If the chosen number equals the old one, the row found is the edited row itself,
                // and writing Tag back changes nothing.
                if (CbforList.Text == item.SubItems[1].Text)
                {
                    item.SubItems[1].Text = CbforList.Tag.ToString();
                    break;
                }
            }
            // The edited cell gets the new number after the other row has taken the old one.
            lvSubItem.Text = CbforList.Text;
            CbforList.Visible = false;
            // Refresh triggers AfterDraw, which redraws the bands and rechecks the regions.
            boundaryGraph.Refresh();
        }
        #endregion

        #region Checkbox Events
        /// <summary>
        /// Only enables the controls. The buttons are left as they are until CheckRegionMatching
        /// next runs.
        /// </summary>
        private void rbPartition_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPartition.Checked)
            {
                // The group box, list and graph are all enabled together.
                groublistRegion.Enabled = true;
                listRegion.Enabled = true;
                boundaryGraph.Enabled = true;
            }
        }

        /// <summary>
        /// Unchecking is handled by rbPartition_CheckedChanged.
        /// </summary>
        private void rbOverlap_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOverlap.Checked)
            {
                // Disabling the list and graph stops region edits and cursor drags.
                groublistRegion.Enabled = false;
                listRegion.Enabled = false;
                boundaryGraph.Enabled = false;
                // Overlap needs no region check, so both buttons open at once.
                RegionSetPage.AllowNext = true;
                completionPage.AllowFinish = true;
            }
        }
        #endregion

        #endregion

        #region user env event

        /// <summary>
        /// Shared by all T1 to T8 editors: digits and backspace only.
        /// </summary>
        private void tEditT1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Back converts to character 8, the backspace key.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                // Setting Handled drops every other key before the editor sees it.
                e.Handled = true;
            }
        }
        #endregion

        //150123 HSMS SMB setting Tree 
        private void SMBHostTree_MouseDown(object sender, MouseEventArgs e)
        {
            // Only device nodes under HOST1 or HOST2 open the menu; the root and host nodes have
            // no such parent. The menu offers only the other host.
            if (e.Button == MouseButtons.Right)
            {
                // Stored for tsmMoveHOST_Click, which runs after the menu closes.
                selectionNode = SMBHostTree.GetNodeAt(e.X, e.Y);
                // The root has no parent and is rejected here. A host node has the root as its
                // parent, so no name check below matches it.
                if (selectionNode == null || selectionNode.Parent == null)
                    return;
                // The names compared are the designer Name values of the two host nodes.
                if (selectionNode.Parent.Name == "Host1_node")
                {
                    tsmMoveHOST1.Visible = false;
                    tsmMoveHOST2.Visible = true;
                    // The menu opens at the click point, relative to the tree.
                    MenuMoveHost.Show(SMBHostTree, e.X, e.Y);
                }
                else if (selectionNode.Parent.Name == "Host2_node")
                {
                    tsmMoveHOST1.Visible = true;
                    tsmMoveHOST2.Visible = false;
                    MenuMoveHost.Show(SMBHostTree, e.X, e.Y);
                }
            }
        }
        /// <summary>
        /// Dispatches on the menu item text, so renaming an item stops it from acting. A copy is
        /// added to the target, and the original is removed by index from the source host.
        /// </summary>
        private void tsmMoveHOST_Click(object sender, EventArgs e)
        {
            // The sender is the clicked menu item; its Text selects the target host.
            string strDest = ((ToolStripMenuItem)sender).Text;
            if (strDest == "Move HOST1")
            {
                // Only the text is copied, so the new node starts with default settings.
                var CreateNode = new Node(selectionNode.Text);
                Host1_node.Nodes.Add(CreateNode);
                // selectionNode.Index is its position among its own siblings, so the removal hits
                // the selected node in the source host.
                Host2_node.Nodes.RemoveAt(selectionNode.Index);
            }
            else if (strDest == "Move HOST2")
            {
                var CreateNode = new Node(selectionNode.Text);
                Host2_node.Nodes.Add(CreateNode);
                // The target node is added before the source node is removed.
                Host1_node.Nodes.RemoveAt(selectionNode.Index);
            }
        }

        #region Designer

        /// <summary>
        /// Releases the components container along with the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a call with disposing set touches managed objects.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call always runs, also when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, lays out each page and wires most event handlers. It also sets
        /// the starting state: the name, device and completion pages block Next or Finish, overlap
        /// mode is checked, and the region list and graph are disabled.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wizardGroup));
            GroupWizardpage = new DevExpress.XtraWizard.WizardControl();
            RegistrationDevGroup = new DevExpress.XtraWizard.WelcomeWizardPage();
            bAutoStart = new System.Windows.Forms.CheckBox();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            strGroupName = new DevExpress.XtraEditors.TextEdit();
            completionPage = new DevExpress.XtraWizard.CompletionWizardPage();
            cAutoDark = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            rbAsync = new System.Windows.Forms.RadioButton();
            rbSync = new System.Windows.Forms.RadioButton();
            TibcoRvPage = new DevExpress.XtraWizard.WizardPage();
            SettingGroup = new DevExpress.XtraEditors.GroupControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            IPAddrEdit = new DevExpress.XtraEditors.TextEdit();
            SenTypeEdit = new DevExpress.XtraEditors.TextEdit();
            TCSEdit = new DevExpress.XtraEditors.TextEdit();
            NonSECSEdit = new DevExpress.XtraEditors.TextEdit();
            EQPIDEdit = new DevExpress.XtraEditors.TextEdit();
            DaemonEdit = new DevExpress.XtraEditors.TextEdit();
            NetworkEdit = new DevExpress.XtraEditors.TextEdit();
            ServiceEdit = new DevExpress.XtraEditors.TextEdit();
            SeldevicePage = new DevExpress.XtraWizard.WizardPage();
            DevChannelPan = new DevExpress.XtraEditors.PopupContainerControl();
            bChAssignment = new System.Windows.Forms.Button();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            strChID = new DevExpress.XtraEditors.TextEdit();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            listGroupDev = new System.Windows.Forms.ListView();
            ImageList = new System.Windows.Forms.ImageList(components);
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ListDevice = new System.Windows.Forms.ListView();
            btnDevDel = new DevExpress.XtraEditors.SimpleButton();
            btndevAdd = new DevExpress.XtraEditors.SimpleButton();
            RegionSetPage = new DevExpress.XtraWizard.WizardPage();
            groublistRegion = new DevExpress.XtraEditors.GroupControl();
            CbforList = new System.Windows.Forms.ComboBox();
            listRegion = new System.Windows.Forms.ListView();
            Header_Device = new System.Windows.Forms.ColumnHeader();
            Header_Region = new System.Windows.Forms.ColumnHeader();
            groupBox1 = new System.Windows.Forms.GroupBox();
            rbOverlap = new System.Windows.Forms.RadioButton();
            rbPartition = new System.Windows.Forms.RadioButton();
            boundaryGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            xAxis1 = new NationalInstruments.UI.XAxis();
            yAxis1 = new NationalInstruments.UI.YAxis();
            SEC_HSMS_Page = new DevExpress.XtraWizard.WizardPage();
            HSMSSettingGroup = new DevExpress.XtraEditors.GroupControl();
            labelControl22 = new DevExpress.XtraEditors.LabelControl();
            SecsEQPIDEdit = new DevExpress.XtraEditors.TextEdit();
            nDeviceID = new System.Windows.Forms.NumericUpDown();
            label4 = new System.Windows.Forms.Label();
            rdPassive = new System.Windows.Forms.RadioButton();
            rdActive = new System.Windows.Forms.RadioButton();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            labelControl19 = new DevExpress.XtraEditors.LabelControl();
            labelControl20 = new DevExpress.XtraEditors.LabelControl();
            labelControl21 = new DevExpress.XtraEditors.LabelControl();
            tEditT7 = new DevExpress.XtraEditors.TextEdit();
            tEditT8 = new DevExpress.XtraEditors.TextEdit();
            tEditT5 = new DevExpress.XtraEditors.TextEdit();
            tEditT6 = new DevExpress.XtraEditors.TextEdit();
            tEditT3 = new DevExpress.XtraEditors.TextEdit();
            tEditT4 = new DevExpress.XtraEditors.TextEdit();
            tEditT1 = new DevExpress.XtraEditors.TextEdit();
            tEditT2 = new DevExpress.XtraEditors.TextEdit();
            SecsSensorTypeEdit = new DevExpress.XtraEditors.TextEdit();
            EditIPAddress = new DevExpress.XtraEditors.TextEdit();
            SEC_SMB_Page = new DevExpress.XtraWizard.WizardPage();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            SMBHostTree = new DevComponents.AdvTree.AdvTree();
            node_SelHost = new DevComponents.AdvTree.Node();
            Host1_node = new DevComponents.AdvTree.Node();
            Host2_node = new DevComponents.AdvTree.Node();
            nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            chkHost1Active = new System.Windows.Forms.CheckBox();
            SMBIPAddress1 = new DevExpress.XtraEditors.TextEdit();
            labelControl32 = new DevExpress.XtraEditors.LabelControl();
            labelControl33 = new DevExpress.XtraEditors.LabelControl();
            labelControl35 = new DevExpress.XtraEditors.LabelControl();
            labelControl36 = new DevExpress.XtraEditors.LabelControl();
            SMBPath1 = new DevExpress.XtraEditors.TextEdit();
            TrgFileName1 = new DevExpress.XtraEditors.TextEdit();
            Password1 = new DevExpress.XtraEditors.TextEdit();
            labelControl37 = new DevExpress.XtraEditors.LabelControl();
            LoginID1 = new DevExpress.XtraEditors.TextEdit();
            DataFileName1 = new DevExpress.XtraEditors.TextEdit();
            labelControl38 = new DevExpress.XtraEditors.LabelControl();
            tabPage2 = new System.Windows.Forms.TabPage();
            chkHost2Active = new System.Windows.Forms.CheckBox();
            SMBIPAddress2 = new DevExpress.XtraEditors.TextEdit();
            labelControl39 = new DevExpress.XtraEditors.LabelControl();
            labelControl40 = new DevExpress.XtraEditors.LabelControl();
            labelControl41 = new DevExpress.XtraEditors.LabelControl();
            labelControl42 = new DevExpress.XtraEditors.LabelControl();
            SMBPath2 = new DevExpress.XtraEditors.TextEdit();
            TrgFileName2 = new DevExpress.XtraEditors.TextEdit();
            Password2 = new DevExpress.XtraEditors.TextEdit();
            labelControl43 = new DevExpress.XtraEditors.LabelControl();
            LoginID2 = new DevExpress.XtraEditors.TextEdit();
            DataFileName2 = new DevExpress.XtraEditors.TextEdit();
            labelControl44 = new DevExpress.XtraEditors.LabelControl();
            SVIDCount = new System.Windows.Forms.NumericUpDown();
            labelControl29 = new DevExpress.XtraEditors.LabelControl();
            iDataSampling = new System.Windows.Forms.NumericUpDown();
            labelControl25 = new DevExpress.XtraEditors.LabelControl();
            MenuMoveHost = new System.Windows.Forms.ContextMenuStrip(components);
            tsmMoveHOST1 = new System.Windows.Forms.ToolStripMenuItem();
            tsmMoveHOST2 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(GroupWizardpage)).BeginInit();
            GroupWizardpage.SuspendLayout();
            RegistrationDevGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(strGroupName.Properties)).BeginInit();
            completionPage.SuspendLayout();
            groupBox2.SuspendLayout();
            TibcoRvPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(SettingGroup)).BeginInit();
            SettingGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(IPAddrEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SenTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TCSEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(NonSECSEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EQPIDEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DaemonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(NetworkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ServiceEdit.Properties)).BeginInit();
            SeldevicePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DevChannelPan)).BeginInit();
            DevChannelPan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(strChID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            RegionSetPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groublistRegion)).BeginInit();
            groublistRegion.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(boundaryGraph)).BeginInit();
            SEC_HSMS_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(HSMSSettingGroup)).BeginInit();
            HSMSSettingGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(SecsEQPIDEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nDeviceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SecsSensorTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EditIPAddress.Properties)).BeginInit();
            SEC_SMB_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(SMBHostTree)).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(SMBIPAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SMBPath1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TrgFileName1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Password1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LoginID1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DataFileName1.Properties)).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(SMBIPAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SMBPath2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TrgFileName2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Password2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LoginID2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DataFileName2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SVIDCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(iDataSampling)).BeginInit();
            MenuMoveHost.SuspendLayout();
            SuspendLayout();
            // 
            // GroupWizardpage
            // 
            GroupWizardpage.Controls.Add(RegistrationDevGroup);
            GroupWizardpage.Controls.Add(completionPage);
            GroupWizardpage.Controls.Add(TibcoRvPage);
            GroupWizardpage.Controls.Add(SeldevicePage);
            GroupWizardpage.Controls.Add(RegionSetPage);
            GroupWizardpage.Controls.Add(SEC_HSMS_Page);
            GroupWizardpage.Controls.Add(SEC_SMB_Page);
            GroupWizardpage.Dock = System.Windows.Forms.DockStyle.Fill;
            GroupWizardpage.Location = new System.Drawing.Point(0, 0);
            GroupWizardpage.Name = "GroupWizardpage";
            GroupWizardpage.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            RegistrationDevGroup,
            SeldevicePage,
            TibcoRvPage,
            SEC_HSMS_Page,
            SEC_SMB_Page,
            RegionSetPage,
            completionPage});
            GroupWizardpage.Size = new System.Drawing.Size(581, 443);
            GroupWizardpage.Text = "Equipment Group";
            GroupWizardpage.UseAcceptButton = false;
            GroupWizardpage.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            GroupWizardpage.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(GroupWizardpage_SelectedPageChanged);
            GroupWizardpage.FinishClick += new System.ComponentModel.CancelEventHandler(wizardControl1_FinishClick);
            // 
            // RegistrationDevGroup
            // 
            RegistrationDevGroup.AllowNext = false;
            RegistrationDevGroup.Controls.Add(bAutoStart);
            RegistrationDevGroup.Controls.Add(labelControl1);
            RegistrationDevGroup.Controls.Add(strGroupName);
            RegistrationDevGroup.Name = "RegistrationDevGroup";
            RegistrationDevGroup.Size = new System.Drawing.Size(521, 281);
            RegistrationDevGroup.Text = "Registration Equipment Group";
            // 
            // bAutoStart
            // 
            bAutoStart.AutoSize = true;
            bAutoStart.Checked = true;
            bAutoStart.CheckState = System.Windows.Forms.CheckState.Checked;
            bAutoStart.Location = new System.Drawing.Point(229, 146);
            bAutoStart.Name = "bAutoStart";
            bAutoStart.Size = new System.Drawing.Size(193, 18);
            bAutoStart.TabIndex = 2;
            bAutoStart.Text = "Activation when program start";
            bAutoStart.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelControl1.Location = new System.Drawing.Point(65, 101);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(84, 25);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "Group ID";
            // 
            // strGroupName
            // 
            strGroupName.EnterMoveNextControl = true;
            strGroupName.Location = new System.Drawing.Point(170, 97);
            strGroupName.Name = "strGroupName";
            strGroupName.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            strGroupName.Properties.Appearance.Options.UseFont = true;
            strGroupName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            strGroupName.Size = new System.Drawing.Size(252, 32);
            strGroupName.TabIndex = 0;
            strGroupName.TextChanged += new System.EventHandler(strGroupName_TextChanged);
            // 
            // completionPage
            // 
            completionPage.AllowFinish = false;
            completionPage.AllowNext = false;
            completionPage.Controls.Add(cAutoDark);
            completionPage.Controls.Add(label1);
            completionPage.Controls.Add(groupBox2);
            completionPage.Name = "completionPage";
            completionPage.Size = new System.Drawing.Size(521, 281);
            completionPage.Text = "Complete Registration";
            // 
            // cAutoDark
            // 
            cAutoDark.AutoSize = true;
            cAutoDark.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cAutoDark.Location = new System.Drawing.Point(175, 169);
            cAutoDark.Name = "cAutoDark";
            cAutoDark.Size = new System.Drawing.Size(188, 25);
            cAutoDark.TabIndex = 12;
            cAutoDark.Text = "Auto Dark Correction";
            cAutoDark.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(166, 48);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(181, 21);
            label1.TabIndex = 11;
            label1.Text = "Data Gethering Setting";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(rbAsync);
            groupBox2.Controls.Add(rbSync);
            groupBox2.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBox2.Location = new System.Drawing.Point(164, 69);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(214, 87);
            groupBox2.TabIndex = 10;
            groupBox2.TabStop = false;
            // 
            // rbAsync
            // 
            rbAsync.AutoSize = true;
            rbAsync.Checked = true;
            rbAsync.Location = new System.Drawing.Point(15, 17);
            rbAsync.Name = "rbAsync";
            rbAsync.Size = new System.Drawing.Size(121, 25);
            rbAsync.TabIndex = 7;
            rbAsync.TabStop = true;
            rbAsync.Text = "Async Mode";
            rbAsync.UseVisualStyleBackColor = true;
            // 
            // rbSync
            // 
            rbSync.AutoSize = true;
            rbSync.Location = new System.Drawing.Point(15, 50);
            rbSync.Name = "rbSync";
            rbSync.Size = new System.Drawing.Size(112, 25);
            rbSync.TabIndex = 7;
            rbSync.Text = "Sync Mode";
            rbSync.UseVisualStyleBackColor = true;
            // 
            // TibcoRvPage
            // 
            TibcoRvPage.Controls.Add(SettingGroup);
            TibcoRvPage.Name = "TibcoRvPage";
            TibcoRvPage.Size = new System.Drawing.Size(521, 281);
            TibcoRvPage.Text = "TIBCO RV SETTING";
            // 
            // SettingGroup
            // 
            SettingGroup.Controls.Add(labelControl8);
            SettingGroup.Controls.Add(labelControl7);
            SettingGroup.Controls.Add(labelControl6);
            SettingGroup.Controls.Add(labelControl5);
            SettingGroup.Controls.Add(labelControl4);
            SettingGroup.Controls.Add(labelControl3);
            SettingGroup.Controls.Add(labelControl9);
            SettingGroup.Controls.Add(labelControl10);
            SettingGroup.Controls.Add(IPAddrEdit);
            SettingGroup.Controls.Add(SenTypeEdit);
            SettingGroup.Controls.Add(TCSEdit);
            SettingGroup.Controls.Add(NonSECSEdit);
            SettingGroup.Controls.Add(EQPIDEdit);
            SettingGroup.Controls.Add(DaemonEdit);
            SettingGroup.Controls.Add(NetworkEdit);
            SettingGroup.Controls.Add(ServiceEdit);
            SettingGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            SettingGroup.Location = new System.Drawing.Point(0, 0);
            SettingGroup.Name = "SettingGroup";
            SettingGroup.Size = new System.Drawing.Size(521, 281);
            SettingGroup.TabIndex = 5;
            SettingGroup.Text = "TIBCO RV Setting";
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(285, 162);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(41, 14);
            labelControl8.TabIndex = 4;
            labelControl8.Text = "IP Addr";
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(7, 162);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(69, 14);
            labelControl7.TabIndex = 4;
            labelControl7.Text = "Sensor Type";
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(286, 112);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(40, 14);
            labelControl6.TabIndex = 4;
            labelControl6.Text = "TC Sub";
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(258, 78);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(68, 14);
            labelControl5.TabIndex = 4;
            labelControl5.Text = "NonSEC Sub";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(290, 45);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(35, 14);
            labelControl4.TabIndex = 4;
            labelControl4.Text = "EQPID";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(29, 112);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(45, 14);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "Daemon";
            // 
            // labelControl9
            // 
            labelControl9.Location = new System.Drawing.Point(25, 78);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(48, 14);
            labelControl9.TabIndex = 4;
            labelControl9.Text = "Network";
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(32, 45);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(39, 14);
            labelControl10.TabIndex = 4;
            labelControl10.Text = "Service";
            // 
            // IPAddrEdit
            // 
            IPAddrEdit.EditValue = "";
            IPAddrEdit.Location = new System.Drawing.Point(333, 159);
            IPAddrEdit.Name = "IPAddrEdit";
            IPAddrEdit.Size = new System.Drawing.Size(165, 20);
            IPAddrEdit.TabIndex = 3;
            // 
            // SenTypeEdit
            // 
            SenTypeEdit.EditValue = "KSPOES";
            SenTypeEdit.Location = new System.Drawing.Point(82, 159);
            SenTypeEdit.Name = "SenTypeEdit";
            SenTypeEdit.Size = new System.Drawing.Size(165, 20);
            SenTypeEdit.TabIndex = 3;
            // 
            // TCSEdit
            // 
            TCSEdit.EditValue = "LOCAL.TC.EQPID";
            TCSEdit.Location = new System.Drawing.Point(333, 109);
            TCSEdit.Name = "TCSEdit";
            TCSEdit.Size = new System.Drawing.Size(165, 20);
            TCSEdit.TabIndex = 3;
            // 
            // NonSECSEdit
            // 
            NonSECSEdit.EditValue = "LOCAL.KSPOES.EQPID";
            NonSECSEdit.Location = new System.Drawing.Point(333, 75);
            NonSECSEdit.Name = "NonSECSEdit";
            NonSECSEdit.Size = new System.Drawing.Size(165, 20);
            NonSECSEdit.TabIndex = 3;
            // 
            // EQPIDEdit
            // 
            EQPIDEdit.EditValue = "EQPID";
            EQPIDEdit.Location = new System.Drawing.Point(333, 43);
            EQPIDEdit.Name = "EQPIDEdit";
            EQPIDEdit.Size = new System.Drawing.Size(165, 20);
            EQPIDEdit.TabIndex = 3;
            // 
            // DaemonEdit
            // 
            DaemonEdit.EditValue = "203.0.113.24:7500";
            DaemonEdit.Location = new System.Drawing.Point(82, 109);
            DaemonEdit.Name = "DaemonEdit";
            DaemonEdit.Size = new System.Drawing.Size(165, 20);
            DaemonEdit.TabIndex = 3;
            // 
            // NetworkEdit
            // 
            NetworkEdit.Location = new System.Drawing.Point(82, 75);
            NetworkEdit.Name = "NetworkEdit";
            NetworkEdit.Size = new System.Drawing.Size(165, 20);
            NetworkEdit.TabIndex = 3;
            // 
            // ServiceEdit
            // 
            ServiceEdit.Location = new System.Drawing.Point(82, 43);
            ServiceEdit.Name = "ServiceEdit";
            ServiceEdit.Size = new System.Drawing.Size(165, 20);
            ServiceEdit.TabIndex = 3;
            // 
            // SeldevicePage
            // 
            SeldevicePage.AllowFinish = false;
            SeldevicePage.AllowNext = false;
            SeldevicePage.Controls.Add(DevChannelPan);
            SeldevicePage.Controls.Add(groupControl3);
            SeldevicePage.Controls.Add(groupControl1);
            SeldevicePage.Controls.Add(btnDevDel);
            SeldevicePage.Controls.Add(btndevAdd);
            SeldevicePage.Name = "SeldevicePage";
            SeldevicePage.Size = new System.Drawing.Size(521, 281);
            SeldevicePage.Text = "Select Device";
            // 
            // DevChannelPan
            // 
            DevChannelPan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            DevChannelPan.Controls.Add(bChAssignment);
            DevChannelPan.Controls.Add(labelControl2);
            DevChannelPan.Controls.Add(strChID);
            DevChannelPan.Location = new System.Drawing.Point(174, 63);
            DevChannelPan.Name = "DevChannelPan";
            DevChannelPan.Size = new System.Drawing.Size(176, 110);
            DevChannelPan.TabIndex = 9;
            // 
            // bChAssignment
            // 
            bChAssignment.Location = new System.Drawing.Point(23, 66);
            bChAssignment.Name = "bChAssignment";
            bChAssignment.Size = new System.Drawing.Size(134, 29);
            bChAssignment.TabIndex = 3;
            bChAssignment.Text = "Assignment";
            bChAssignment.UseVisualStyleBackColor = true;
            bChAssignment.Click += new System.EventHandler(bChAssignment_Click);
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            labelControl2.Location = new System.Drawing.Point(32, 9);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(79, 21);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "Channel ID";
            // 
            // strChID
            // 
            strChID.Location = new System.Drawing.Point(23, 36);
            strChID.Name = "strChID";
            strChID.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            strChID.Properties.Appearance.Options.UseFont = true;
            strChID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            strChID.Size = new System.Drawing.Size(135, 24);
            strChID.TabIndex = 0;
            // 
            // groupControl3
            // 
            groupControl3.Controls.Add(listGroupDev);
            groupControl3.Location = new System.Drawing.Point(306, 3);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(212, 244);
            groupControl3.TabIndex = 7;
            groupControl3.Text = "Group control Device";
            // 
            // listGroupDev
            // 
            listGroupDev.Dock = System.Windows.Forms.DockStyle.Fill;
            listGroupDev.HideSelection = false;
            listGroupDev.Location = new System.Drawing.Point(2, 22);
            listGroupDev.Name = "listGroupDev";
            listGroupDev.Size = new System.Drawing.Size(208, 220);
            listGroupDev.SmallImageList = ImageList;
            listGroupDev.TabIndex = 0;
            listGroupDev.UseCompatibleStateImageBehavior = false;
            listGroupDev.View = System.Windows.Forms.View.List;
            // 
            // ImageList
            // 
            ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            ImageList.TransparentColor = System.Drawing.Color.Transparent;
            ImageList.Images.SetKeyName(0, "barcode_24.png");
            ImageList.Images.SetKeyName(1, "barcode_24_ok.png");
            ImageList.Images.SetKeyName(2, "barcode_24_error.png");
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(ListDevice);
            groupControl1.Location = new System.Drawing.Point(2, 3);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(212, 246);
            groupControl1.TabIndex = 8;
            groupControl1.Text = "Device List";
            // 
            // ListDevice
            // 
            ListDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            ListDevice.HideSelection = false;
            ListDevice.Location = new System.Drawing.Point(2, 22);
            ListDevice.Name = "ListDevice";
            ListDevice.Size = new System.Drawing.Size(208, 222);
            ListDevice.SmallImageList = ImageList;
            ListDevice.TabIndex = 0;
            ListDevice.UseCompatibleStateImageBehavior = false;
            ListDevice.View = System.Windows.Forms.View.List;
            // 
            // btnDevDel
            // 
            btnDevDel.Image = Resources.arrow_r_24;
            btnDevDel.Location = new System.Drawing.Point(226, 108);
            btnDevDel.Name = "btnDevDel";
            btnDevDel.Size = new System.Drawing.Size(69, 30);
            btnDevDel.TabIndex = 10;
            btnDevDel.Text = "Del";
            btnDevDel.Click += new System.EventHandler(btnDevDel_Click);
            // 
            // btndevAdd
            // 
            btndevAdd.Image = Resources.arrow_24;
            btndevAdd.Location = new System.Drawing.Point(226, 72);
            btndevAdd.Name = "btndevAdd";
            btndevAdd.Size = new System.Drawing.Size(69, 30);
            btndevAdd.TabIndex = 11;
            btndevAdd.Text = "Add";
            btndevAdd.Click += new System.EventHandler(btndevAdd_Click);
            // 
            // RegionSetPage
            // 
            RegionSetPage.Controls.Add(groublistRegion);
            RegionSetPage.Controls.Add(groupBox1);
            RegionSetPage.Controls.Add(boundaryGraph);
            RegionSetPage.Name = "RegionSetPage";
            RegionSetPage.Size = new System.Drawing.Size(521, 281);
            RegionSetPage.Text = "Spectrum Plot Setting";
            // 
            // groublistRegion
            // 
            groublistRegion.Controls.Add(CbforList);
            groublistRegion.Controls.Add(listRegion);
            groublistRegion.Enabled = false;
            groublistRegion.Location = new System.Drawing.Point(4, 34);
            groublistRegion.Name = "groublistRegion";
            groublistRegion.Size = new System.Drawing.Size(228, 215);
            groublistRegion.TabIndex = 11;
            groublistRegion.Text = "Set Region ";
            // 
            // CbforList
            // 
            CbforList.FormattingEnabled = true;
            CbforList.Location = new System.Drawing.Point(130, 1);
            CbforList.Name = "CbforList";
            CbforList.Size = new System.Drawing.Size(74, 22);
            CbforList.TabIndex = 11;
            // 
            // listRegion
            // 
            listRegion.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            Header_Device,
            Header_Region});
            listRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            listRegion.Enabled = false;
            listRegion.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            listRegion.ForeColor = System.Drawing.SystemColors.WindowText;
            listRegion.FullRowSelect = true;
            listRegion.HideSelection = false;
            listRegion.Location = new System.Drawing.Point(2, 22);
            listRegion.Name = "listRegion";
            listRegion.Size = new System.Drawing.Size(224, 191);
            listRegion.SmallImageList = ImageList;
            listRegion.TabIndex = 0;
            listRegion.UseCompatibleStateImageBehavior = false;
            listRegion.View = System.Windows.Forms.View.Details;
            listRegion.MouseUp += new System.Windows.Forms.MouseEventHandler(listRegion_MouseUp);
            // 
            // Header_Device
            // 
            Header_Device.Text = "Device";
            Header_Device.Width = 168;
            // 
            // Header_Region
            // 
            Header_Region.Text = "Region";
            Header_Region.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            Header_Region.Width = 52;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rbOverlap);
            groupBox1.Controls.Add(rbPartition);
            groupBox1.Location = new System.Drawing.Point(5, -5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(227, 33);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            // 
            // rbOverlap
            // 
            rbOverlap.AutoSize = true;
            rbOverlap.Checked = true;
            rbOverlap.Location = new System.Drawing.Point(14, 12);
            rbOverlap.Name = "rbOverlap";
            rbOverlap.Size = new System.Drawing.Size(91, 18);
            rbOverlap.TabIndex = 7;
            rbOverlap.TabStop = true;
            rbOverlap.Text = "Overlap Plot";
            rbOverlap.UseVisualStyleBackColor = true;
            rbOverlap.CheckedChanged += new System.EventHandler(rbOverlap_CheckedChanged);
            // 
            // rbPartition
            // 
            rbPartition.AutoSize = true;
            rbPartition.Location = new System.Drawing.Point(116, 12);
            rbPartition.Name = "rbPartition";
            rbPartition.Size = new System.Drawing.Size(84, 18);
            rbPartition.TabIndex = 7;
            rbPartition.Text = "Merge Plot";
            rbPartition.UseVisualStyleBackColor = true;
            rbPartition.CheckedChanged += new System.EventHandler(rbPartition_CheckedChanged);
            // 
            // boundaryGraph
            // 
            boundaryGraph.BackColor = System.Drawing.Color.Transparent;
            boundaryGraph.Border = NationalInstruments.UI.Border.None;
            boundaryGraph.CaptionBackColor = System.Drawing.Color.Transparent;
            boundaryGraph.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            boundaryGraph.CaptionForeColor = System.Drawing.Color.DimGray;
            boundaryGraph.CaptionVisible = false;
            boundaryGraph.Enabled = false;
            boundaryGraph.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            boundaryGraph.HoverInterval = System.TimeSpan.Parse("00:00:00.1000000");
            boundaryGraph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.DragCursor;
            boundaryGraph.InteractionMouseCursors.ZoomXY = System.Windows.Forms.Cursors.Cross;
            boundaryGraph.Location = new System.Drawing.Point(236, 4);
            boundaryGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            boundaryGraph.MinimumSize = new System.Drawing.Size(20, 7);
            boundaryGraph.Name = "boundaryGraph";
            boundaryGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            boundaryGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            boundaryGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            scatterPlot1});
            boundaryGraph.SelectionColor = System.Drawing.Color.LightSteelBlue;
            boundaryGraph.Size = new System.Drawing.Size(282, 245);
            boundaryGraph.TabIndex = 10;
            boundaryGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            xAxis1});
            boundaryGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            yAxis1});
            boundaryGraph.ZoomAnimation = false;
            // 
            // scatterPlot1
            // 
            scatterPlot1.CanScaleYAxis = true;
            scatterPlot1.Visible = false;
            scatterPlot1.XAxis = xAxis1;
            scatterPlot1.YAxis = yAxis1;
            // 
            // xAxis1
            // 
            xAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            xAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F1");
            xAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            xAxis1.MajorDivisions.GridVisible = true;
            xAxis1.Range = NationalInstruments.UI.Range.Parse("0, 2048");
            // 
            // yAxis1
            // 
            yAxis1.CaptionFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            yAxis1.CaptionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            yAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("E4");
            yAxis1.Inverted = true;
            yAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            yAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.None;
            yAxis1.MajorDivisions.Interval = 1D;
            yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F0");
            yAxis1.MajorDivisions.LabelVisible = false;
            yAxis1.MajorDivisions.TickColor = System.Drawing.Color.DarkGray;
            yAxis1.MajorDivisions.TickVisible = false;
            yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // 
            // SEC_HSMS_Page
            // 
            SEC_HSMS_Page.Controls.Add(HSMSSettingGroup);
            SEC_HSMS_Page.DescriptionText = "SEC HSMS Setting";
            SEC_HSMS_Page.Name = "SEC_HSMS_Page";
            SEC_HSMS_Page.Size = new System.Drawing.Size(521, 281);
            SEC_HSMS_Page.Text = "SECS HSMS Setting";
            // 
            // HSMSSettingGroup
            // 
            HSMSSettingGroup.Controls.Add(labelControl22);
            HSMSSettingGroup.Controls.Add(SecsEQPIDEdit);
            HSMSSettingGroup.Controls.Add(nDeviceID);
            HSMSSettingGroup.Controls.Add(label4);
            HSMSSettingGroup.Controls.Add(rdPassive);
            HSMSSettingGroup.Controls.Add(rdActive);
            HSMSSettingGroup.Controls.Add(labelControl11);
            HSMSSettingGroup.Controls.Add(labelControl15);
            HSMSSettingGroup.Controls.Add(labelControl13);
            HSMSSettingGroup.Controls.Add(labelControl12);
            HSMSSettingGroup.Controls.Add(labelControl14);
            HSMSSettingGroup.Controls.Add(labelControl16);
            HSMSSettingGroup.Controls.Add(labelControl17);
            HSMSSettingGroup.Controls.Add(labelControl18);
            HSMSSettingGroup.Controls.Add(labelControl19);
            HSMSSettingGroup.Controls.Add(labelControl20);
            HSMSSettingGroup.Controls.Add(labelControl21);
            HSMSSettingGroup.Controls.Add(tEditT7);
            HSMSSettingGroup.Controls.Add(tEditT8);
            HSMSSettingGroup.Controls.Add(tEditT5);
            HSMSSettingGroup.Controls.Add(tEditT6);
            HSMSSettingGroup.Controls.Add(tEditT3);
            HSMSSettingGroup.Controls.Add(tEditT4);
            HSMSSettingGroup.Controls.Add(tEditT1);
            HSMSSettingGroup.Controls.Add(tEditT2);
            HSMSSettingGroup.Controls.Add(SecsSensorTypeEdit);
            HSMSSettingGroup.Controls.Add(EditIPAddress);
            HSMSSettingGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            HSMSSettingGroup.Location = new System.Drawing.Point(0, 0);
            HSMSSettingGroup.Name = "HSMSSettingGroup";
            HSMSSettingGroup.Size = new System.Drawing.Size(521, 281);
            HSMSSettingGroup.TabIndex = 6;
            HSMSSettingGroup.Text = "SECS HSMS Setting";
            // 
            // labelControl22
            // 
            labelControl22.Location = new System.Drawing.Point(47, 107);
            labelControl22.Name = "labelControl22";
            labelControl22.Size = new System.Drawing.Size(35, 14);
            labelControl22.TabIndex = 40;
            labelControl22.Text = "EQPID";
            // 
            // SecsEQPIDEdit
            // 
            SecsEQPIDEdit.EditValue = "EQPID";
            SecsEQPIDEdit.Location = new System.Drawing.Point(90, 105);
            SecsEQPIDEdit.Name = "SecsEQPIDEdit";
            SecsEQPIDEdit.Size = new System.Drawing.Size(165, 20);
            SecsEQPIDEdit.TabIndex = 39;
            // 
            // nDeviceID
            // 
            nDeviceID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            nDeviceID.Location = new System.Drawing.Point(92, 174);
            nDeviceID.Name = "nDeviceID";
            nDeviceID.Size = new System.Drawing.Size(38, 22);
            nDeviceID.TabIndex = 38;
            nDeviceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nDeviceID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(28, 176);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(59, 14);
            label4.TabIndex = 37;
            label4.Text = "Device ID";
            // 
            // rdPassive
            // 
            rdPassive.AutoSize = true;
            rdPassive.Checked = true;
            rdPassive.Location = new System.Drawing.Point(177, 36);
            rdPassive.Name = "rdPassive";
            rdPassive.Size = new System.Drawing.Size(63, 18);
            rdPassive.TabIndex = 36;
            rdPassive.TabStop = true;
            rdPassive.Text = "Passive";
            rdPassive.UseVisualStyleBackColor = true;
            // 
            // rdActive
            // 
            rdActive.AutoSize = true;
            rdActive.Location = new System.Drawing.Point(106, 36);
            rdActive.Name = "rdActive";
            rdActive.Size = new System.Drawing.Size(59, 18);
            rdActive.TabIndex = 35;
            rdActive.Text = "Active";
            rdActive.UseVisualStyleBackColor = true;
            // 
            // labelControl11
            // 
            labelControl11.Location = new System.Drawing.Point(15, 142);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(69, 14);
            labelControl11.TabIndex = 17;
            labelControl11.Text = "Sensor Type";
            // 
            // labelControl15
            // 
            labelControl15.Location = new System.Drawing.Point(417, 166);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(15, 14);
            labelControl15.TabIndex = 19;
            labelControl15.Text = "T8";
            // 
            // labelControl13
            // 
            labelControl13.Location = new System.Drawing.Point(417, 132);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(15, 14);
            labelControl13.TabIndex = 20;
            labelControl13.Text = "T6";
            // 
            // labelControl12
            // 
            labelControl12.Location = new System.Drawing.Point(417, 97);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(15, 14);
            labelControl12.TabIndex = 21;
            labelControl12.Text = "T4";
            // 
            // labelControl14
            // 
            labelControl14.Location = new System.Drawing.Point(417, 63);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(15, 14);
            labelControl14.TabIndex = 22;
            labelControl14.Text = "T2";
            // 
            // labelControl16
            // 
            labelControl16.Location = new System.Drawing.Point(328, 166);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(15, 14);
            labelControl16.TabIndex = 23;
            labelControl16.Text = "T7";
            // 
            // labelControl17
            // 
            labelControl17.Location = new System.Drawing.Point(328, 132);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(15, 14);
            labelControl17.TabIndex = 18;
            labelControl17.Text = "T5";
            // 
            // labelControl18
            // 
            labelControl18.Location = new System.Drawing.Point(328, 97);
            labelControl18.Name = "labelControl18";
            labelControl18.Size = new System.Drawing.Size(15, 14);
            labelControl18.TabIndex = 13;
            labelControl18.Text = "T3";
            // 
            // labelControl19
            // 
            labelControl19.Location = new System.Drawing.Point(328, 63);
            labelControl19.Name = "labelControl19";
            labelControl19.Size = new System.Drawing.Size(15, 14);
            labelControl19.TabIndex = 16;
            labelControl19.Text = "T1";
            // 
            // labelControl20
            // 
            labelControl20.Location = new System.Drawing.Point(54, 36);
            labelControl20.Name = "labelControl20";
            labelControl20.Size = new System.Drawing.Size(30, 14);
            labelControl20.TabIndex = 15;
            labelControl20.Text = "Mode";
            // 
            // labelControl21
            // 
            labelControl21.Location = new System.Drawing.Point(37, 73);
            labelControl21.Name = "labelControl21";
            labelControl21.Size = new System.Drawing.Size(47, 14);
            labelControl21.TabIndex = 14;
            labelControl21.Text = "IPAdress";
            // 
            // tEditT7
            // 
            tEditT7.EditValue = "5";
            tEditT7.Location = new System.Drawing.Point(352, 163);
            tEditT7.Name = "tEditT7";
            tEditT7.Size = new System.Drawing.Size(49, 20);
            tEditT7.TabIndex = 26;
            tEditT7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tEditT1_KeyPress);
            // 
            // tEditT8
            // 
            tEditT8.EditValue = "6";
            tEditT8.Location = new System.Drawing.Point(437, 163);
            tEditT8.Name = "tEditT8";
            tEditT8.Size = new System.Drawing.Size(49, 20);
            tEditT8.TabIndex = 27;
            tEditT8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tEditT1_KeyPress);
            // 
            // tEditT5
            // 
            tEditT5.EditValue = "5";
            tEditT5.Location = new System.Drawing.Point(352, 129);
            tEditT5.Name = "tEditT5";
            tEditT5.Size = new System.Drawing.Size(49, 20);
            tEditT5.TabIndex = 28;
            tEditT5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tEditT1_KeyPress);
            // 
            // tEditT6
            // 
            tEditT6.EditValue = "20";
            tEditT6.Location = new System.Drawing.Point(437, 129);
            tEditT6.Name = "tEditT6";
            tEditT6.Size = new System.Drawing.Size(49, 20);
            tEditT6.TabIndex = 29;
            tEditT6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tEditT1_KeyPress);
            // 
            // tEditT3
            // 
            tEditT3.EditValue = "45";
            tEditT3.Location = new System.Drawing.Point(352, 94);
            tEditT3.Name = "tEditT3";
            tEditT3.Size = new System.Drawing.Size(49, 20);
            tEditT3.TabIndex = 30;
            tEditT3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tEditT1_KeyPress);
            // 
            // tEditT4
            // 
            tEditT4.EditValue = "10";
            tEditT4.Enabled = false;
            tEditT4.Location = new System.Drawing.Point(437, 94);
            tEditT4.Name = "tEditT4";
            tEditT4.Size = new System.Drawing.Size(49, 20);
            tEditT4.TabIndex = 31;
            tEditT4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tEditT1_KeyPress);
            // 
            // tEditT1
            // 
            tEditT1.EditValue = "1";
            tEditT1.Enabled = false;
            tEditT1.Location = new System.Drawing.Point(352, 60);
            tEditT1.Name = "tEditT1";
            tEditT1.Size = new System.Drawing.Size(49, 20);
            tEditT1.TabIndex = 32;
            tEditT1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tEditT1_KeyPress);
            // 
            // tEditT2
            // 
            tEditT2.EditValue = "10";
            tEditT2.Enabled = false;
            tEditT2.Location = new System.Drawing.Point(437, 60);
            tEditT2.Name = "tEditT2";
            tEditT2.Size = new System.Drawing.Size(49, 20);
            tEditT2.TabIndex = 33;
            tEditT2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tEditT1_KeyPress);
            // 
            // SecsSensorTypeEdit
            // 
            SecsSensorTypeEdit.EditValue = "KSPOES";
            SecsSensorTypeEdit.Location = new System.Drawing.Point(90, 139);
            SecsSensorTypeEdit.Name = "SecsSensorTypeEdit";
            SecsSensorTypeEdit.Size = new System.Drawing.Size(165, 20);
            SecsSensorTypeEdit.TabIndex = 25;
            // 
            // EditIPAddress
            // 
            EditIPAddress.EditValue = "127.0.0.1:7000";
            EditIPAddress.Location = new System.Drawing.Point(90, 70);
            EditIPAddress.Name = "EditIPAddress";
            EditIPAddress.Size = new System.Drawing.Size(165, 20);
            EditIPAddress.TabIndex = 24;
            // 
            // SEC_SMB_Page
            // 
            SEC_SMB_Page.Controls.Add(groupControl2);
            SEC_SMB_Page.Name = "SEC_SMB_Page";
            SEC_SMB_Page.Size = new System.Drawing.Size(521, 281);
            SEC_SMB_Page.Text = "OES SMB Setting";
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(SMBHostTree);
            groupControl2.Controls.Add(tabControl1);
            groupControl2.Controls.Add(SVIDCount);
            groupControl2.Controls.Add(labelControl29);
            groupControl2.Controls.Add(iDataSampling);
            groupControl2.Controls.Add(labelControl25);
            groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl2.Location = new System.Drawing.Point(0, 0);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(521, 281);
            groupControl2.TabIndex = 7;
            groupControl2.Text = "OES SMB Setting";
            // 
            // SMBHostTree
            // 
            SMBHostTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            SMBHostTree.AllowDrop = true;
            SMBHostTree.BackColor = System.Drawing.SystemColors.Window;
            SMBHostTree.BackgroundStyle.Class = "TreeBorderKey";
            SMBHostTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            SMBHostTree.ColumnsVisible = false;
            SMBHostTree.DisplayRootNode = node_SelHost;
            SMBHostTree.DragDropEnabled = false;
            SMBHostTree.DragDropNodeCopyEnabled = false;
            SMBHostTree.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            SMBHostTree.GridColumnLines = false;
            SMBHostTree.HotTracking = true;
            SMBHostTree.Location = new System.Drawing.Point(272, 49);
            SMBHostTree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            SMBHostTree.Name = "SMBHostTree";
            SMBHostTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            node_SelHost});
            SMBHostTree.NodesConnector = nodeConnector1;
            SMBHostTree.NodeStyle = elementStyle1;
            SMBHostTree.NodeStyleExpanded = elementStyle1;
            SMBHostTree.PathSeparator = ";";
            SMBHostTree.Size = new System.Drawing.Size(240, 196);
            SMBHostTree.Styles.Add(elementStyle1);
            SMBHostTree.Styles.Add(elementStyle2);
            SMBHostTree.Styles.Add(elementStyle3);
            SMBHostTree.Styles.Add(elementStyle4);
            SMBHostTree.TabIndex = 55;
            SMBHostTree.Text = "advTree1";
            SMBHostTree.MouseDown += new System.Windows.Forms.MouseEventHandler(SMBHostTree_MouseDown);
            // 
            // node_SelHost
            // 
            node_SelHost.Expanded = true;
            node_SelHost.ImageIndex = 0;
            node_SelHost.Name = "node_SelHost";
            node_SelHost.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            Host1_node,
            Host2_node});
            node_SelHost.Text = "<b>Selection HOST</b>";
            // 
            // Host1_node
            // 
            Host1_node.Name = "Host1_node";
            Host1_node.Text = "<b>HOST1</b>";
            // 
            // Host2_node
            // 
            Host2_node.Name = "Host2_node";
            Host2_node.Text = "<b>HOST2</b>";
            // 
            // elementStyle1
            // 
            elementStyle1.Class = "";
            elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle1.Name = "elementStyle1";
            elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            elementStyle2.BackColorGradientAngle = 90;
            elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle2.BorderBottomWidth = 1;
            elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle2.BorderLeftWidth = 1;
            elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle2.BorderRightWidth = 1;
            elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle2.BorderTopWidth = 1;
            elementStyle2.Class = "";
            elementStyle2.CornerDiameter = 4;
            elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle2.Description = "Blue";
            elementStyle2.Name = "elementStyle2";
            elementStyle2.PaddingBottom = 1;
            elementStyle2.PaddingLeft = 1;
            elementStyle2.PaddingRight = 1;
            elementStyle2.PaddingTop = 1;
            elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle3
            // 
            elementStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(108)))), ((int)(((byte)(152)))));
            elementStyle3.BackColor2 = System.Drawing.Color.Navy;
            elementStyle3.BackColorGradientAngle = 90;
            elementStyle3.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle3.BorderBottomWidth = 1;
            elementStyle3.BorderColor = System.Drawing.Color.Navy;
            elementStyle3.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle3.BorderLeftWidth = 1;
            elementStyle3.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle3.BorderRightWidth = 1;
            elementStyle3.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle3.BorderTopWidth = 1;
            elementStyle3.Class = "";
            elementStyle3.CornerDiameter = 4;
            elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle3.Description = "BlueNight";
            elementStyle3.Name = "elementStyle3";
            elementStyle3.PaddingBottom = 1;
            elementStyle3.PaddingLeft = 1;
            elementStyle3.PaddingRight = 1;
            elementStyle3.PaddingTop = 1;
            elementStyle3.TextColor = System.Drawing.Color.White;
            // 
            // elementStyle4
            // 
            elementStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            elementStyle4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            elementStyle4.BackColorGradientAngle = 90;
            elementStyle4.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle4.BorderBottomWidth = 1;
            elementStyle4.BorderColor = System.Drawing.Color.DarkGray;
            elementStyle4.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle4.BorderLeftWidth = 1;
            elementStyle4.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle4.BorderRightWidth = 1;
            elementStyle4.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle4.BorderTopWidth = 1;
            elementStyle4.Class = "";
            elementStyle4.CornerDiameter = 4;
            elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle4.Description = "Blue";
            elementStyle4.Name = "elementStyle4";
            elementStyle4.PaddingBottom = 1;
            elementStyle4.PaddingLeft = 1;
            elementStyle4.PaddingRight = 1;
            elementStyle4.PaddingTop = 1;
            elementStyle4.TextColor = System.Drawing.Color.Black;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tabControl1.ItemSize = new System.Drawing.Size(60, 20);
            tabControl1.Location = new System.Drawing.Point(5, 25);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(263, 224);
            tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            tabControl1.TabIndex = 54;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.Gainsboro;
            tabPage1.Controls.Add(chkHost1Active);
            tabPage1.Controls.Add(SMBIPAddress1);
            tabPage1.Controls.Add(labelControl32);
            tabPage1.Controls.Add(labelControl33);
            tabPage1.Controls.Add(labelControl35);
            tabPage1.Controls.Add(labelControl36);
            tabPage1.Controls.Add(SMBPath1);
            tabPage1.Controls.Add(TrgFileName1);
            tabPage1.Controls.Add(Password1);
            tabPage1.Controls.Add(labelControl37);
            tabPage1.Controls.Add(LoginID1);
            tabPage1.Controls.Add(DataFileName1);
            tabPage1.Controls.Add(labelControl38);
            tabPage1.Location = new System.Drawing.Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(255, 196);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "HOST1";
            // 
            // chkHost1Active
            // 
            chkHost1Active.AutoSize = true;
            chkHost1Active.Checked = true;
            chkHost1Active.CheckState = System.Windows.Forms.CheckState.Checked;
            chkHost1Active.Location = new System.Drawing.Point(108, 12);
            chkHost1Active.Name = "chkHost1Active";
            chkHost1Active.Size = new System.Drawing.Size(80, 19);
            chkHost1Active.TabIndex = 9;
            chkHost1Active.Text = "Activation";
            chkHost1Active.UseVisualStyleBackColor = true;
            // 
            // SMBIPAddress1
            // 
            SMBIPAddress1.EditValue = "203.0.113.2";
            SMBIPAddress1.Location = new System.Drawing.Point(108, 37);
            SMBIPAddress1.Name = "SMBIPAddress1";
            SMBIPAddress1.Size = new System.Drawing.Size(131, 20);
            SMBIPAddress1.TabIndex = 5;
            // 
            // labelControl32
            // 
            labelControl32.Location = new System.Drawing.Point(58, 147);
            labelControl32.Name = "labelControl32";
            labelControl32.Size = new System.Drawing.Size(45, 14);
            labelControl32.TabIndex = 4;
            labelControl32.Text = "Login ID";
            // 
            // labelControl33
            // 
            labelControl33.Location = new System.Drawing.Point(48, 40);
            labelControl33.Name = "labelControl33";
            labelControl33.Size = new System.Drawing.Size(54, 14);
            labelControl33.TabIndex = 4;
            labelControl33.Text = "IPAdress1";
            // 
            // labelControl35
            // 
            labelControl35.Location = new System.Drawing.Point(7, 95);
            labelControl35.Name = "labelControl35";
            labelControl35.Size = new System.Drawing.Size(95, 14);
            labelControl35.TabIndex = 4;
            labelControl35.Text = "Trigger File Name";
            // 
            // labelControl36
            // 
            labelControl36.Location = new System.Drawing.Point(52, 173);
            labelControl36.Name = "labelControl36";
            labelControl36.Size = new System.Drawing.Size(51, 14);
            labelControl36.TabIndex = 4;
            labelControl36.Text = "Password";
            // 
            // SMBPath1
            // 
            SMBPath1.EditValue = "EPD";
            SMBPath1.Location = new System.Drawing.Point(108, 63);
            SMBPath1.Name = "SMBPath1";
            SMBPath1.Size = new System.Drawing.Size(131, 20);
            SMBPath1.TabIndex = 8;
            // 
            // TrgFileName1
            // 
            TrgFileName1.EditValue = "CLNStatusCheck_*.txt";
            TrgFileName1.Location = new System.Drawing.Point(108, 92);
            TrgFileName1.Name = "TrgFileName1";
            TrgFileName1.Size = new System.Drawing.Size(131, 20);
            TrgFileName1.TabIndex = 8;
            // 
            // Password1
            // 
            Password1.EditValue = "<password>";
            Password1.Location = new System.Drawing.Point(108, 170);
            Password1.Name = "Password1";
            Password1.Properties.PasswordChar = '*';
            Password1.Size = new System.Drawing.Size(131, 20);
            Password1.TabIndex = 8;
            // 
            // labelControl37
            // 
            labelControl37.Location = new System.Drawing.Point(22, 121);
            labelControl37.Name = "labelControl37";
            labelControl37.Size = new System.Drawing.Size(81, 14);
            labelControl37.TabIndex = 4;
            labelControl37.Text = "Data File Name";
            // 
            // LoginID1
            // 
            LoginID1.EditValue = "admin";
            LoginID1.Location = new System.Drawing.Point(108, 144);
            LoginID1.Name = "LoginID1";
            LoginID1.Size = new System.Drawing.Size(131, 20);
            LoginID1.TabIndex = 8;
            // 
            // DataFileName1
            // 
            DataFileName1.EditValue = "EPD_RESULT\\EPD_RESULT.txt";
            DataFileName1.Location = new System.Drawing.Point(108, 118);
            DataFileName1.Name = "DataFileName1";
            DataFileName1.Size = new System.Drawing.Size(131, 20);
            DataFileName1.TabIndex = 8;
            // 
            // labelControl38
            // 
            labelControl38.Location = new System.Drawing.Point(54, 66);
            labelControl38.Name = "labelControl38";
            labelControl38.Size = new System.Drawing.Size(48, 14);
            labelControl38.TabIndex = 4;
            labelControl38.Text = "SMBPath";
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.Color.Gainsboro;
            tabPage2.Controls.Add(chkHost2Active);
            tabPage2.Controls.Add(SMBIPAddress2);
            tabPage2.Controls.Add(labelControl39);
            tabPage2.Controls.Add(labelControl40);
            tabPage2.Controls.Add(labelControl41);
            tabPage2.Controls.Add(labelControl42);
            tabPage2.Controls.Add(SMBPath2);
            tabPage2.Controls.Add(TrgFileName2);
            tabPage2.Controls.Add(Password2);
            tabPage2.Controls.Add(labelControl43);
            tabPage2.Controls.Add(LoginID2);
            tabPage2.Controls.Add(DataFileName2);
            tabPage2.Controls.Add(labelControl44);
            tabPage2.Location = new System.Drawing.Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(255, 196);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "HOST2";
            // 
            // chkHost2Active
            // 
            chkHost2Active.AutoSize = true;
            chkHost2Active.Location = new System.Drawing.Point(108, 12);
            chkHost2Active.Name = "chkHost2Active";
            chkHost2Active.Size = new System.Drawing.Size(80, 19);
            chkHost2Active.TabIndex = 10;
            chkHost2Active.Text = "Activation";
            chkHost2Active.UseVisualStyleBackColor = true;
            // 
            // SMBIPAddress2
            // 
            SMBIPAddress2.EditValue = "203.0.113.3";
            SMBIPAddress2.Location = new System.Drawing.Point(108, 37);
            SMBIPAddress2.Name = "SMBIPAddress2";
            SMBIPAddress2.Size = new System.Drawing.Size(131, 20);
            SMBIPAddress2.TabIndex = 5;
            // 
            // labelControl39
            // 
            labelControl39.Location = new System.Drawing.Point(58, 147);
            labelControl39.Name = "labelControl39";
            labelControl39.Size = new System.Drawing.Size(45, 14);
            labelControl39.TabIndex = 4;
            labelControl39.Text = "Login ID";
            // 
            // labelControl40
            // 
            labelControl40.Location = new System.Drawing.Point(48, 40);
            labelControl40.Name = "labelControl40";
            labelControl40.Size = new System.Drawing.Size(54, 14);
            labelControl40.TabIndex = 4;
            labelControl40.Text = "IPAdress2";
            // 
            // labelControl41
            // 
            labelControl41.Location = new System.Drawing.Point(7, 95);
            labelControl41.Name = "labelControl41";
            labelControl41.Size = new System.Drawing.Size(95, 14);
            labelControl41.TabIndex = 4;
            labelControl41.Text = "Trigger File Name";
            // 
            // labelControl42
            // 
            labelControl42.Location = new System.Drawing.Point(52, 173);
            labelControl42.Name = "labelControl42";
            labelControl42.Size = new System.Drawing.Size(51, 14);
            labelControl42.TabIndex = 4;
            labelControl42.Text = "Password";
            // 
            // SMBPath2
            // 
            SMBPath2.EditValue = "EPD";
            SMBPath2.Location = new System.Drawing.Point(108, 63);
            SMBPath2.Name = "SMBPath2";
            SMBPath2.Size = new System.Drawing.Size(131, 20);
            SMBPath2.TabIndex = 8;
            // 
            // TrgFileName2
            // 
            TrgFileName2.EditValue = "CLNStatusCheck_*.txt";
            TrgFileName2.Location = new System.Drawing.Point(108, 92);
            TrgFileName2.Name = "TrgFileName2";
            TrgFileName2.Size = new System.Drawing.Size(131, 20);
            TrgFileName2.TabIndex = 8;
            // 
            // Password2
            // 
            Password2.EditValue = "<password>";
            Password2.Location = new System.Drawing.Point(108, 170);
            Password2.Name = "Password2";
            Password2.Properties.PasswordChar = '*';
            Password2.Size = new System.Drawing.Size(131, 20);
            Password2.TabIndex = 8;
            // 
            // labelControl43
            // 
            labelControl43.Location = new System.Drawing.Point(22, 121);
            labelControl43.Name = "labelControl43";
            labelControl43.Size = new System.Drawing.Size(81, 14);
            labelControl43.TabIndex = 4;
            labelControl43.Text = "Data File Name";
            // 
            // LoginID2
            // 
            LoginID2.EditValue = "admin";
            LoginID2.Location = new System.Drawing.Point(108, 144);
            LoginID2.Name = "LoginID2";
            LoginID2.Size = new System.Drawing.Size(131, 20);
            LoginID2.TabIndex = 8;
            // 
            // DataFileName2
            // 
            DataFileName2.EditValue = "EPD_RESULT\\EPD_RESULT.txt";
            DataFileName2.Location = new System.Drawing.Point(108, 118);
            DataFileName2.Name = "DataFileName2";
            DataFileName2.Size = new System.Drawing.Size(131, 20);
            DataFileName2.TabIndex = 8;
            // 
            // labelControl44
            // 
            labelControl44.Location = new System.Drawing.Point(54, 66);
            labelControl44.Name = "labelControl44";
            labelControl44.Size = new System.Drawing.Size(48, 14);
            labelControl44.TabIndex = 4;
            labelControl44.Text = "SMBPath";
            // 
            // SVIDCount
            // 
            SVIDCount.Location = new System.Drawing.Point(362, 254);
            SVIDCount.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            SVIDCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            SVIDCount.Name = "SVIDCount";
            SVIDCount.Size = new System.Drawing.Size(138, 22);
            SVIDCount.TabIndex = 28;
            SVIDCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // labelControl29
            // 
            labelControl29.Location = new System.Drawing.Point(294, 256);
            labelControl29.Name = "labelControl29";
            labelControl29.Size = new System.Drawing.Size(64, 14);
            labelControl29.TabIndex = 51;
            labelControl29.Text = "SVID Count";
            // 
            // iDataSampling
            // 
            iDataSampling.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            iDataSampling.Location = new System.Drawing.Point(126, 254);
            iDataSampling.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            iDataSampling.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            iDataSampling.Name = "iDataSampling";
            iDataSampling.Size = new System.Drawing.Size(138, 22);
            iDataSampling.TabIndex = 27;
            iDataSampling.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // labelControl25
            // 
            labelControl25.Location = new System.Drawing.Point(22, 256);
            labelControl25.Name = "labelControl25";
            labelControl25.Size = new System.Drawing.Size(98, 14);
            labelControl25.TabIndex = 41;
            labelControl25.Text = "DataSampling(ms)";
            // 
            // MenuMoveHost
            // 
            MenuMoveHost.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsmMoveHOST1,
            tsmMoveHOST2});
            MenuMoveHost.Name = "MenuMoveHost";
            MenuMoveHost.Size = new System.Drawing.Size(181, 70);
            // 
            // tsmMoveHOST1
            // 
            tsmMoveHOST1.Name = "tsmMoveHOST1";
            tsmMoveHOST1.Size = new System.Drawing.Size(180, 22);
            tsmMoveHOST1.Text = "Move HOST1";
            tsmMoveHOST1.Click += new System.EventHandler(tsmMoveHOST_Click);
            // 
            // tsmMoveHOST2
            // 
            tsmMoveHOST2.Name = "tsmMoveHOST2";
            tsmMoveHOST2.Size = new System.Drawing.Size(180, 22);
            tsmMoveHOST2.Text = "Move HOST2";
            tsmMoveHOST2.Click += new System.EventHandler(tsmMoveHOST_Click);
            // 
            // wizardGroup
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(581, 443);
            Controls.Add(GroupWizardpage);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "wizardGroup";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Create Group Device Wizard";
            ((System.ComponentModel.ISupportInitialize)(GroupWizardpage)).EndInit();
            GroupWizardpage.ResumeLayout(false);
            RegistrationDevGroup.ResumeLayout(false);
            RegistrationDevGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(strGroupName.Properties)).EndInit();
            completionPage.ResumeLayout(false);
            completionPage.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            TibcoRvPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(SettingGroup)).EndInit();
            SettingGroup.ResumeLayout(false);
            SettingGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(IPAddrEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SenTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TCSEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(NonSECSEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(EQPIDEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DaemonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(NetworkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ServiceEdit.Properties)).EndInit();
            SeldevicePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(DevChannelPan)).EndInit();
            DevChannelPan.ResumeLayout(false);
            DevChannelPan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(strChID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).EndInit();
            groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            RegionSetPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groublistRegion)).EndInit();
            groublistRegion.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(boundaryGraph)).EndInit();
            SEC_HSMS_Page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(HSMSSettingGroup)).EndInit();
            HSMSSettingGroup.ResumeLayout(false);
            HSMSSettingGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(SecsEQPIDEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nDeviceID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tEditT2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SecsSensorTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(EditIPAddress.Properties)).EndInit();
            SEC_SMB_Page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(SMBHostTree)).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(SMBIPAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SMBPath1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TrgFileName1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Password1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LoginID1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DataFileName1.Properties)).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(SMBIPAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SMBPath2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TrgFileName2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Password2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LoginID2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DataFileName2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SVIDCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(iDataSampling)).EndInit();
            MenuMoveHost.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
