/*
 * Assembles a group of devices through a wizard and saves it into the shared group list. The
 * constructor fills the left list with model-serial names of devices that are in no saved group
 * yet, and the user moves names into listGroupDev. Entering the region page rebuilds nGroupDevList
 * from listGroupDev, draws each device's wavelength span as a bar, and places DevCount-1 separator
 * cursors between the bars. In merge mode each listRegion row carries a region number, and the
 * cursors bounding that region set the device's start and end wavelengths when Finish is pressed.
 * The region page must be visited before Finish, because only that step creates nGroupDevList's
 * DevInfo and SepaCursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using NationalInstruments.UI;
using System.Runtime.ExceptionServices;

namespace ValteVio.popup
{
    public partial class wizardGroup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Row and cell last clicked in listRegion, set by listRegion_MouseUp. lvSubItem is only
        /// reassigned when the click lands on a row, so a click on empty space keeps the previous
        /// cell.
        /// </summary>
        private System.Windows.Forms.ListViewItem lvItem;
        private System.Windows.Forms.ListViewItem.ListViewSubItem lvSubItem;
        /// <summary>
        /// Separator cursors, one fewer than the device count. Cursor k is the boundary between
        /// region k+1 and region k+2 (1-based), and its Tag holds k as a string for
        /// SepaCursor_AfterMoveCursor.
        /// </summary>
        private NationalInstruments.UI.XYCursor[] SepaCursor;
        /// <summary>
        /// Colors are picked by row position: entry i colors both listRegion row i and plot i.
        /// </summary>
        private Color[] linecolor = { Color.Red, Color.Blue, Color.Green,Color.Purple,Color.Yellow,Color.Brown,
                                      Color.Orange,Color.Pink,Color.Violet,Color.Tan};
        /// <summary>
        /// Group under construction. CreateGroupParam replaces it with a new instance on each visit
        /// to the region page. After DialogResult.OK, the caller can read it through this public
        /// field.
        /// </summary>
        public MDIMainFrm.GroupDevList nGroupDevList = new MDIMainFrm.GroupDevList();
        /// <summary>
        /// When modify is true, listGroupDev is preloaded from the shared merge-control device list
        /// before the user edits it.
        /// </summary>
        public wizardGroup(bool modify = false)
        {
            InitializeComponent();

            InitDeviceList();
            if (modify) InitMergeCtrDevList();
            // The combo box acts as an in-place editor for a Region cell and stays hidden until
            // listRegion_MouseUp places it over a clicked cell.
            CbforList.Visible = false;
            CbforList.KeyPress += new KeyPressEventHandler(listCombo_KeyPress);
            CbforList.SelectedValueChanged += new System.EventHandler(listCombo_SelectedValueChanged);

            // The three protocol settings pages are hidden, so only the group, device, region and
            // completion pages are shown.
            TibcoRvPage.Visible = false;
            SEC_HSMS_Page.Visible = false;
            SEC_SMB_Page.Visible = false;
        }
        /// <summary>
        /// Collects candidate devices from three slot ranges of MDIMainFrm.m_properties: USB
        /// devices at 0..USBDevNum-1, one device at slot 30 when SM301USBDevNum is above zero, and
        /// TCP devices starting at slot 20. A device is left out when any member name of any saved
        /// group contains its "model-serial" text. Because the test is a substring match, a stored
        /// member named "CH#1 : A-123" still excludes device "A-123".
        /// </summary>
        private void InitDeviceList()
        {
            int devCount = DeviceInit.USBDevNum;
            string deviceName;
            bool Sameflag = false;
            for (int i = 0; i < devCount; i++)
            {
                Sameflag = false;
                deviceName = MDIMainFrm.m_properties[i].strModel.ToString() + "-" + MDIMainFrm.m_properties[i].strSerial.ToString();
                for (int j = 0; j < MDIMainFrm.m_GroupDevList.Count; j++) //그룹에 중복체크
                {
                    for (int k = 0; k < MDIMainFrm.m_GroupDevList[j].DevCount; k++)
                    {
                        if (MDIMainFrm.m_GroupDevList[j].DevInfo[k].DevName.Contains(deviceName))
                        {
                            Sameflag = true;
                            break;
                        }
                    }
                    if (Sameflag) break;
                }
                if (!Sameflag)
                {
                    // Image index 0 is the first image in ImageList, which marks a device that has
                    // not been added yet.
                    ListViewItem item = new ListViewItem(new string[] { deviceName }, 0);
                    item.UseItemStyleForSubItems = false;
                    ListDevice.Items.Add(item);
                }

            }
            int dev301num = 0;
            if (DeviceInit.SM301USBDevNum > 0)
            {
                dev301num = 1;
                Sameflag = false;
                deviceName = MDIMainFrm.m_properties[30].strModel.ToString() + "-" + MDIMainFrm.m_properties[30].strSerial.ToString();
                for (int i = 0; i < MDIMainFrm.m_GroupDevList.Count; i++) //그룹에 중복체크
                {
                    for (int j = 0; j < MDIMainFrm.m_GroupDevList[i].DevCount; j++)
                    {
                        if (MDIMainFrm.m_GroupDevList[i].DevInfo[j].DevName.Contains(deviceName))
                        {
                            // Only in this branch does a match also write channel 30 back into the
                            // existing group member.
                            MDIMainFrm.m_GroupDevList[i].DevInfo[j].Channel = 30;
                            Sameflag = true;
                            break;
                        }
                    }
                    if (Sameflag) break;
                }
                if (!Sameflag)
                {
                    ListViewItem item = new ListViewItem(new string[] { deviceName }, 0);
                    item.UseItemStyleForSubItems = false;
                    ListDevice.Items.Add(item);
                }
            }
            int tcpCount = DeviceInit.TCPDevNum;
            for (int i = 0; i < tcpCount; i++)
            {
                Sameflag = false;
                // TCP devices occupy property slots from 20 upward, so i = 0 reads slot 20 and i =
                // 2 reads slot 22.
                int ch = i + 20;
                deviceName = MDIMainFrm.m_properties[ch].strModel.ToString() + "-" + MDIMainFrm.m_properties[ch].strSerial.ToString();
                for (int j = 0; j < MDIMainFrm.m_GroupDevList.Count; j++) //그룹에 중복체크
                {
                    for (int k = 0; k < MDIMainFrm.m_GroupDevList[j].DevCount; k++)
                    {
                        if (MDIMainFrm.m_GroupDevList[j].DevInfo[k].DevName.Contains(deviceName))
                        {
                            Sameflag = true;
                            break;
                        }
                    }
                    if (Sameflag) break;
                }
                if (!Sameflag)
                {
                    ListViewItem item = new ListViewItem(new string[] { deviceName }, 0);
                    item.UseItemStyleForSubItems = false;
                    ListDevice.Items.Add(item);
                }

            }
        }

        /// <summary>
        /// Lists each merge-control device by serial. Connected devices get image 1 and the others
        /// get image 2.
        /// </summary>
        private void InitMergeCtrDevList()
        {
            foreach(MDIMainFrm.MergeCtrDev dev in MDIMainFrm.m_MergeCtrDev)
            {
                int Imgidx = 0;
                if (dev.Connected) Imgidx = 1;
                else Imgidx = 2;
                ListViewItem item = new ListViewItem(new string[] { dev.Serial },Imgidx);
                item.UseItemStyleForSubItems = false;
                listGroupDev.Items.Add(item);

            }
        }

        /// <summary>
        /// Copies each selected device name into the group list unless a row with exactly the same
        /// text is already there. New rows use image 1.
        /// </summary>
        private void btndevAdd_Click(object sender, EventArgs e)
        {
            if (ListDevice.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in ListDevice.SelectedItems)
                {
                    bool OverLapchk = true;
                    for (int i = 0; i < listGroupDev.Items.Count; i++)
                    {
                        if (item.Text == listGroupDev.Items[i].Text)
                        {
                            OverLapchk= false;
                            break;
                        }
                    }
                    if (OverLapchk)
                    {
                        ListViewItem lvitem = new ListViewItem(new string[] { item.Text },1);
                        lvitem.UseItemStyleForSubItems = false;
                        listGroupDev.Items.Add(lvitem);
                    }

                }
            }
            else
                System.Windows.Forms.MessageBox.Show("Threre is no selected item", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Runs after both branches, so Next on the device page is enabled exactly when the
            // group list holds at least one row.
            SeldevicePage.AllowNext = listGroupDev.Items.Count > 0 ? true : false;
        }

        /// <summary>
        /// Removes the selected rows from the group list, then recomputes Next so that an empty
        /// list blocks the wizard.
        /// </summary>
        private void btnDevDel_Click(object sender, EventArgs e)
        {
            if (listGroupDev.SelectedItems.Count > 0)
            {

                foreach (ListViewItem item in listGroupDev.SelectedItems)
                {
                    item.Remove();
                }

            }
            else
                System.Windows.Forms.MessageBox.Show("Threre is no selected item", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            SeldevicePage.AllowNext = listGroupDev.Items.Count > 0 ? true : false;
        }
        /// <summary>
        /// Turns the cursor positions into per-device wavelength bounds, fills a property slot for
        /// the group, appends the group and saves it. Merge mode with fewer than two devices shows
        /// a message and returns before anything is stored.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
        {

            bool chk=false;
            if(!rbOverlap.Checked && !(nGroupDevList.DevCount > 1))
            {
                MessageBox.Show("Merge Device Count is greater than 1");
                return;
            }

            #region 영역 설정
            int devIdx;
            for (int i = 0; i < nGroupDevList.DevCount; i++)
            {
                // CreateGroupParam stores TCP channels relative to slot 20. Here they become
                // absolute slot indexes and are written back, so the saved group keeps, for
                // example, 21 for the second TCP device. The fixed-slot type maps to 30.
                devIdx = nGroupDevList.DevInfo[i].Channel;
                if (nGroupDevList.DevInfo[i].Type == 2) devIdx += 20;
                else if (nGroupDevList.DevInfo[i].Type == 3) devIdx = 30;

                nGroupDevList.DevInfo[i].Channel = devIdx;
                double SplitPoint = 0, SplitPoint1 = 0;

                // Row i of listRegion and DevInfo[i] are both built from listGroupDev in the same
                // order. The row's region number minus one gives the 0-based region, which selects
                // the bounding cursors.
                int count = int.Parse(listRegion.Items[i].SubItems[1].Text) - 1;
                // A single device keeps its wavelength bounds unchanged.
                if (nGroupDevList.DevCount == 1)
                {

                }
                else if (!rbOverlap.Checked)
                {
                    // For the first region, the start is the smallest table wavelength and the end
                    // is the entry just before the first one at or above cursor 0. With a table of
                    // 200, 201, … and cursor 0 at 350.4, the first entry at or above the cursor is
                    // 351, so EndWL becomes 350.
                    if (count == 0)//첫번째
                    {
                        SplitPoint = SepaCursor[count].XPosition;
                        nGroupDevList.DevInfo[i].startWL = DeviceInit.m_CurrentData[devIdx].WLTable.Min();
                        for (int u = 0; u < DeviceInit.m_CurrentData[devIdx].WLTable.Length; u++)
                        {
                            if (DeviceInit.m_CurrentData[devIdx].WLTable[u] >= SplitPoint)
                            {
                                nGroupDevList.DevInfo[i].EndWL = DeviceInit.m_CurrentData[devIdx].WLTable[u - 1];
                                break;
                            }
                        }

                    }
                    else if (count == nGroupDevList.DevCount - 1)//마지막
                    {
                        // For the last region, only the left boundary applies. startWL is the
                        // first table entry at or above cursor count-1, and EndWL is the table
                        // maximum.
                        SplitPoint = SepaCursor[count - 1].XPosition;
                        nGroupDevList.DevInfo[i].EndWL = DeviceInit.m_CurrentData[devIdx].WLTable.Max();
                        for (int u = 0; u < DeviceInit.m_CurrentData[devIdx].WLTable.Length; u++)
                        {
                            if (DeviceInit.m_CurrentData[devIdx].WLTable[u] >= SplitPoint)
                            {
                                nGroupDevList.DevInfo[i].startWL = DeviceInit.m_CurrentData[devIdx].WLTable[u];
                                break;
                            }
                        }

                    }
                    else//중간
                    {
                        // For a middle region, cursor count is the right boundary and cursor
                        // count-1 is the left boundary.
                        SplitPoint = SepaCursor[count].XPosition;
                        SplitPoint1 = SepaCursor[count - 1].XPosition;

                        // A boundary that lies outside this device's wavelength span falls back to
                        // the table maximum (for the end) or minimum (for the start). Unlike the
                        // first region, the end takes entry u itself, not u-1.
                        if (SplitPoint > DeviceInit.m_CurrentData[devIdx].WLTable.Min() && SplitPoint < DeviceInit.m_CurrentData[devIdx].WLTable.Max())
                        {
                            for (int u = 0; u < DeviceInit.m_CurrentData[devIdx].WLTable.Length; u++)
                            {
                                if (DeviceInit.m_CurrentData[devIdx].WLTable[u] >= SplitPoint)
                                {
                                    nGroupDevList.DevInfo[i].EndWL = DeviceInit.m_CurrentData[devIdx].WLTable[u];
                                    break;
                                }
                            }
                        }
                        else
                        {
                            nGroupDevList.DevInfo[i].EndWL = DeviceInit.m_CurrentData[devIdx].WLTable.Max();

                        }
                        if (SplitPoint1 > DeviceInit.m_CurrentData[devIdx].WLTable.Min() && SplitPoint1 < DeviceInit.m_CurrentData[devIdx].WLTable.Max())
                        {
                            for (int u = 0; u < DeviceInit.m_CurrentData[devIdx].WLTable.Length; u++)
                            {
                                if (DeviceInit.m_CurrentData[devIdx].WLTable[u] >= SplitPoint1)
                                {
                                    nGroupDevList.DevInfo[i].startWL = DeviceInit.m_CurrentData[devIdx].WLTable[u];
                                    break;
                                }

                            }
                        }
                        else
                        {
                            nGroupDevList.DevInfo[i].startWL = DeviceInit.m_CurrentData[devIdx].WLTable.Min();
                        }
                    }

                }
                
                
            }
            #endregion
            // The mode choices from the region page and the completion page are stored on the
            // group.
            nGroupDevList.OverLapPlot = rbOverlap.Checked;
            nGroupDevList.SyncMode = rbSync.Checked;
            nGroupDevList.AutoDark = cAutoDark.Checked;
            // Group property slots start at 32 and are indexed by the current group count. This
            // runs before the Add below, so the first group uses slot 32 and the second uses slot
            // 33. The group name becomes the slot's serial.
            MDIMainFrm.m_properties[MDIMainFrm.m_GroupDevList.Count + 32].strModel = new StringBuilder("Group Device");
            MDIMainFrm.m_properties[MDIMainFrm.m_GroupDevList.Count + 32].strSerial = new StringBuilder(nGroupDevList.Name);
            MDIMainFrm.m_properties[MDIMainFrm.m_GroupDevList.Count + 32].eCCDType = MDIMainFrm.CCDType.SP_HYBRID;
            MDIMainFrm.m_properties[MDIMainFrm.m_GroupDevList.Count + 32].strDeviceType = "Group Dev";
            DeviceInit.m_xmlProperty.LoadProperty(MDIMainFrm.m_GroupDevList.Count + 32);

            // The group is appended only after its property slot is filled, and the save runs
            // after the append, so the saved data includes this group.
            MDIMainFrm.m_GroupDevList.Add(nGroupDevList);

            DeviceInit.m_xmlProperty.GroupDeviceInfoSave();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }



        /// <summary>
        /// Builds a fresh group from the name, the auto-start box and the rows of listGroupDev,
        /// matching each row text against the device slots by substring. USB matches get type 1 for
        /// one specific model and type 0 otherwise, with their slot as the channel. Names
        /// containing the fixed model marker get type 3 and channel 30. TCP matches get type 2 with
        /// a channel relative to slot 20. None of the loops break, so a later match overwrites an
        /// earlier one. Every member starts with Connected true and state false.
        /// </summary>
        private void CreateGroupParam()
        {
            int devChIdx;
            nGroupDevList=new MDIMainFrm.GroupDevList();
            nGroupDevList.Name = strGroupName.Text;
            nGroupDevList.AutoStart=bAutoStart.Checked;
            nGroupDevList.DevCount = listGroupDev.Items.Count;
            nGroupDevList.DevInfo = new MDIMainFrm.GroupDevInfo[listGroupDev.Items.Count];
            for (int i = 0; i < listGroupDev.Items.Count; i++)
            {
                nGroupDevList.DevInfo[i].DevName = listGroupDev.Items[i].Text;
                nGroupDevList.DevInfo[i].Connected = true;
                for (int j = 0; j < DeviceInit.USBDevNum; j++)
                {
                    if (nGroupDevList.DevInfo[i].DevName.Contains(MDIMainFrm.m_properties[j].strModel.ToString() + "-" + MDIMainFrm.m_properties[j].strSerial.ToString()))
                    {
                        if (MDIMainFrm.m_properties[j].strModel.ToString() == "SPEA400A")  
                            nGroupDevList.DevInfo[i].Type = 1;
                        else
                            nGroupDevList.DevInfo[i].Type = 0;
                        devChIdx = j;

                        nGroupDevList.DevInfo[i].Channel = devChIdx;
                        nGroupDevList.DevInfo[i].state = false;
                    }
                }
                if (nGroupDevList.DevInfo[i].DevName.Contains("SM301"))
                {
                    nGroupDevList.DevInfo[i].Type = 3;
                    nGroupDevList.DevInfo[i].Channel = 30;
                    nGroupDevList.DevInfo[i].state = false;
                }
                for (int j = 0; j < DeviceInit.TCPDevNum; j++)
                {
                    if (nGroupDevList.DevInfo[i].DevName.Contains(MDIMainFrm.m_properties[j + 20].strModel.ToString() + "-" + MDIMainFrm.m_properties[j + 20].strSerial.ToString()))
                    {
                        nGroupDevList.DevInfo[i].Type = 2;
                        devChIdx = j;

                        nGroupDevList.DevInfo[i].Channel = devChIdx;
                        nGroupDevList.DevInfo[i].state =false;
                    }
                }
                
           }

        }

        
        private void RV_SPV_Create(MDIMainFrm.GroupDevList groupDevList)
        {
            int DevCount = groupDevList.DevCount;
            for (int i = 0; i < DevCount; i++)
            {

            }

        }


        /// <summary>
        /// Next on the first page requires a non-empty name that differs, exact and case-sensitive,
        /// from every saved group name. The error box is shown again on each keystroke while the
        /// text still matches a saved name.
        /// </summary>
        private void strGroupName_TextChanged(object sender, EventArgs e)
        {
            RegistrationDevGroup.AllowNext = strGroupName.Text != string.Empty;
            for (int i = 0; i < MDIMainFrm.m_GroupDevList.Count; i++)
            {
                if (strGroupName.Text == MDIMainFrm.m_GroupDevList[i].Name)
                {
                    RegistrationDevGroup.AllowNext = false;
                    MessageBox.Show(strGroupName.Text + " :Group name already exists", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                }
            }
            return;
        }

        /// <summary>
        /// Adds each selected device with a channel prefix, and does nothing while the channel ID
        /// is empty. With ID "3" and device "A-123", the row text is "CH#3 : A-123". The duplicate
        /// test uses Contains, so a device already listed with or without a prefix is not added
        /// twice.
        /// </summary>
        private void bChAssignment_Click(object sender, EventArgs e)
        {
            if (strChID.Text != string.Empty)
            {
                foreach (ListViewItem item in ListDevice.SelectedItems)
                {
                    bool OverLapchk = true;
                    for (int i = 0; i < listGroupDev.Items.Count; i++)
                    {
                        if (listGroupDev.Items[i].Text.Contains(item.Text))
                        {
                            OverLapchk = false;
                            break;
                        }
                    }
                    if (OverLapchk)
                    {
                        ListViewItem item1 = new ListViewItem(new string[] { "CH#" + strChID.Text + " : " + item.Text }, 1);
                        item1.UseItemStyleForSubItems = false;
                        listGroupDev.Items.Add(item1);
                    }

                }
                DevChannelPan.Visible = false;
                SeldevicePage.AllowNext = listGroupDev.Items.Count == 0 ? false : true;
            }
        }

        /// <summary>
        /// Accepts only letters, digits and backspace (character 8) in the channel ID.
        /// </summary>
        private void strChID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsLetter(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;//위치 변경시 키 값이 바로 보여짐
            }
        }

        private void strChID_Leave(object sender, EventArgs e)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[a-zA-Z0-9]");
            bool isMatch = regex.IsMatch(strChID.Text);

        }

        /// <summary>
        /// Pressing Enter in the channel ID runs the same path as clicking Assignment.
        /// </summary>
        private void strChID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)//enter 키를 입력하면 SelectButton을 클릭
            {
                bChAssignment.PerformClick();
            }
        }

        /// <summary>
        /// Entering the region page rebuilds everything on it. Overlap mode allows Next and Finish
        /// at once, while merge mode blocks them until CheckRegionMatching passes.
        /// </summary>
        private void GroupWizardpage_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            if (e.Page.Name == "RegionSetPage")
            {
                if (rbOverlap.Checked == true)
                {
                    RegionSetPage.AllowNext = true;
                    completionPage.AllowFinish = true;
                }
                else
                {
                    RegionSetPage.AllowNext = false;
                    completionPage.AllowFinish = false;
                }

                int i = 0;
                // Must run before the rows and the plot are built, because both read
                // nGroupDevList.
                CreateGroupParam();
                CbforList.Items.Clear();
                listRegion.Items.Clear();
                foreach (ListViewItem item in listGroupDev.Items)
                {
                    // Rows get region numbers 1..n in group-list order. The "Region" tag marks the
                    // second cell as the one listRegion_MouseUp may edit.
                    ListViewItem item1 = new ListViewItem(item.Text, 1);
                    item1.SubItems.Add((i + 1).ToString());
                    item1.SubItems[1].Tag = "Region";
                    item1.ForeColor = linecolor[i];
                    listRegion.Items.Add(item1);
                    CbforList.Items.Add((i + 1).ToString());
                    i++;
                }
                CbforList.Tag = "1";
                // PlotWLRegion creates SepaCursor, and CheckRegionMatching reads it, so this order
                // is required.
                PlotWLRegion();
                if(!rbOverlap.Checked)
                    CheckRegionMatching();
            }
        }

        /// <summary>
        /// Checks, row by row, that a cursor bounding the device's region lies strictly inside that
        /// device's wavelength span. The first region tests cursor 0, the last tests cursor
        /// count-1, and a middle region passes when either of its two cursors does. The loop stops
        /// at the first failing device, and the result gates Next and Finish. For example, a device
        /// covering 200–400 assigned region 1 fails when cursor 0 sits at 450. A single device
        /// always passes.
        /// </summary>
        private bool CheckRegionMatching()
        {
            bool chk = false;
            int devIdx;
            for (int i = 0; i < nGroupDevList.DevCount; i++)
            {
                if (nGroupDevList.DevCount == 1)
                {
                    chk = true;
                    break;
                }
                devIdx = nGroupDevList.DevInfo[i].Channel;
                if (nGroupDevList.DevInfo[i].Type == 2) devIdx += 20;
                else if (nGroupDevList.DevInfo[i].Type == 3) devIdx = 30;

                double SplitPoint = 0, SplitPoint1 = 0;
                int count = int.Parse(listRegion.Items[i].SubItems[1].Text) - 1;
                if (count == 0)//첫번째
                {
                    SplitPoint = SepaCursor[count].XPosition;
                    if (SplitPoint > DeviceInit.m_CurrentData[devIdx].WLTable.Min() && SplitPoint < DeviceInit.m_CurrentData[devIdx].WLTable.Max())
                        chk = true;
                    else
                    {
                        chk = false;
                        break;
                    }
                }
                else if (count == nGroupDevList.DevCount - 1)//마지막
                {
                    SplitPoint = SepaCursor[count - 1].XPosition;
                    if (SplitPoint > DeviceInit.m_CurrentData[devIdx].WLTable.Min() && SplitPoint < DeviceInit.m_CurrentData[devIdx].WLTable.Max())
                        chk = true;
                    else
                    {
                        chk = false;
                        break;
                    }

                }
                else//중간
                {
                    SplitPoint = SepaCursor[count].XPosition;
                    SplitPoint1 = SepaCursor[count - 1].XPosition;
                    if ((SplitPoint > DeviceInit.m_CurrentData[devIdx].WLTable.Min() && SplitPoint < DeviceInit.m_CurrentData[devIdx].WLTable.Max())
                            || (SplitPoint1 > DeviceInit.m_CurrentData[devIdx].WLTable.Min() && SplitPoint1 < DeviceInit.m_CurrentData[devIdx].WLTable.Max()))
                    {
                        chk = true;
                    }
                    else
                    {
                        chk = false;
                        break;
                    }

                }
            }

            RegionSetPage.AllowNext = chk;
            completionPage.AllowFinish = chk;
            return chk;
        }
        /// <summary>
        /// Draws each device as a thick horizontal bar at height i across its wavelength table. The
        /// y range of -1..DevCount keeps bars 0..n-1 inside the plot. The x range spans the lowest
        /// minimum to the highest maximum over all devices.
        /// </summary>
        private void PlotWLRegion()
        {
            int devIdx, devType;
            ScatterPlot[] linearPlot = new ScatterPlot[nGroupDevList.DevCount];
            LegendItem[] legItem = new LegendItem[nGroupDevList.DevCount];

            yAxis1.Range = new Range(-1, nGroupDevList.DevCount);
            int[] count = new int[nGroupDevList.DevCount];
            double[] WLMin = new double[nGroupDevList.DevCount];
            double[] WLMax = new double[nGroupDevList.DevCount];
            boundaryGraph.Plots.Clear();
            for (int i = 0; i < nGroupDevList.DevCount; i++)
            {
                linearPlot[i] = new ScatterPlot(xAxis1, yAxis1);

                legItem[i] = new LegendItem();
                legItem[i].Source = linearPlot[i];
                legItem[i].Text = nGroupDevList.DevInfo[i].DevName;
                devType = nGroupDevList.DevInfo[i].Type;
                devIdx = nGroupDevList.DevInfo[i].Channel;
                if (nGroupDevList.DevInfo[i].Type == 2) devIdx += 20;
                else if (nGroupDevList.DevInfo[i].Type == 3) devIdx = 30;

                // Pixel count sets how many y values are made, each equal to the row index i, so
                // the bar is flat.
                count[i] = DeviceInit.PixelCnt[devIdx];
                double[] temp = new double[count[i]];
                for (int j = 0; j < count[i]; j++)  temp[j] = i;
                linearPlot[i].PlotXY(DeviceInit.m_CurrentData[devIdx].WLTable, temp);
                WLMin[i] = DeviceInit.m_CurrentData[devIdx].WLTable.Min();
                WLMax[i] = DeviceInit.m_CurrentData[devIdx].WLTable.Max();
                linearPlot[i].LineWidth = 20;
                linearPlot[i].LineColor = linecolor[i];
                boundaryGraph.Plots.Add(linearPlot[i]);
            }
            xAxis1.Range = new Range(WLMin.Min(), WLMax.Max());
            boundaryGraph.Cursors.Clear();
            // Recreated on every visit to the region page. The cursors are cleared from the graph
            // first, so old handlers do not stay on displayed cursors.
            SepaCursor = new XYCursor[nGroupDevList.DevCount-1];
            for (int i = 0; i < nGroupDevList.DevCount-1; i++)
            {
                SepaCursor[i] = new XYCursor();
                SepaCursor[i].Tag = i.ToString();
                SepaCursor[i].Color = Color.Black;
                SepaCursor[i].SnapMode = CursorSnapMode.ToPlot;
                SepaCursor[i].HorizontalCrosshairMode = CursorCrosshairMode.None;
                SepaCursor[i].PointStyle = NationalInstruments.UI.PointStyle.None;
                SepaCursor[i].PointSize = new Size(0, 0);
                SepaCursor[i].LabelDisplay = XYCursorLabelDisplay.ShowXValue;
                SepaCursor[i].LabelXFormat = new FormatString(FormatStringMode.Numeric, "0.#");
                SepaCursor[i].LabelBackColor = Color.Transparent;
                SepaCursor[i].LabelForeColor = Color.Black;
                SepaCursor[i].LabelVisible = true;
                boundaryGraph.Cursors.Add(SepaCursor[i]);
                // Spaces the cursors evenly across the x range. With min 200, max 800 and 3
                // devices, the cursors start at 400 and 600.
                SepaCursor[i].XPosition = (WLMax.Max() - WLMin.Min()) / nGroupDevList.DevCount * (i + 1) + WLMin.Min();
                SepaCursor[i].YPosition = (double)nGroupDevList.DevCount;
                
                SepaCursor[i].AfterMove += new AfterMoveXYCursorEventHandler(SepaCursor_AfterMoveCursor);
                SepaCursor[i].AfterDraw += SepaCursor_AfterDraw;
            }
        }

        /// <summary>
        /// After a cursor is drawn, draws a colored strip and an "R&lt;n&gt;" label along the top
        /// of the plot area for each row. Each strip runs from the left edge or the previous
        /// cursor's pixel X to the next cursor or the right edge. In merge mode it also re-runs
        /// CheckRegionMatching, so moving a cursor updates Next and Finish.
        /// </summary>
        private void SepaCursor_AfterDraw(object sender, AfterDrawXYCursorEventArgs e)
        {
            Rectangle srect = boundaryGraph.PlotAreaBounds;
            Font labelfont = new Font("맑은 고딕", 10, FontStyle.Regular, GraphicsUnit.Point, (byte)129, true);
            SolidBrush brush = new SolidBrush(Color.Black);
            for (int i = 0; i < nGroupDevList.DevCount; i++)
            {
                int count = int.Parse(listRegion.Items[i].SubItems[1].Text) - 1;
                if (count == 0)//첫번째
                {
                    Point sP = new Point(srect.X, srect.Y + 3);
                    Point eP = new Point(SepaCursor[0].GetBounds().X, srect.Y + 3);
                    e.Graphics.DrawLine(new Pen(linecolor[i], 5), sP, eP);
                    // The label is centered on the strip, then shifted 5 pixels left.
                    e.Graphics.DrawString("R" + (count + 1).ToString(), labelfont, brush, sP.X + (eP.X - sP.X) / 2- 5, sP.Y);
                }
                else if (count == nGroupDevList.DevCount - 1)//마지막
                {
                    Point sP = new Point(SepaCursor[count - 1].GetBounds().X, srect.Y + 3);
                    Point eP = new Point(srect.Right, srect.Y + 3);
                    e.Graphics.DrawLine(new Pen(linecolor[i], 5), sP, eP);
                    e.Graphics.DrawString("R" + (count + 1).ToString(), labelfont, brush, sP.X + (eP.X - sP.X) / 2- 5, sP.Y);
                }
                else
                {
                    Point sP = new Point(SepaCursor[count-1].GetBounds().X, srect.Y + 3);
                    Point eP = new Point(SepaCursor[count].GetBounds().X, srect.Y + 3);
                    e.Graphics.DrawLine(new Pen(linecolor[i], 5), sP, eP);
                    e.Graphics.DrawString("R" + (count + 1).ToString(), labelfont, brush, sP.X + (eP.X - sP.X) / 2- 5, sP.Y);
                }
                if(!rbOverlap.Checked)
                CheckRegionMatching();
            }
        }

        /// <summary>
        /// Keeps each cursor apart from its neighbors and the axis edges, using a gap of one tenth
        /// of the axis span. The proximity test uses 100 wavelength units, but the cursor snaps to
        /// the gap. With range 200–800 the gap is 60, so cursor 1 dropped at 430 while cursor 0
        /// sits at 400 is moved to 460.
        /// </summary>
        private void SepaCursor_AfterMoveCursor(object sender, AfterMoveXYCursorEventArgs e)
        {
            double gap = (xAxis1.Range.Maximum - xAxis1.Range.Minimum) / 10;
            int prepoint = int.Parse(e.Cursor.Tag.ToString())-1;
            int nextpoint = int.Parse(e.Cursor.Tag.ToString())+1;
            if (prepoint >= 0 && e.Cursor.XPosition < SepaCursor[prepoint].XPosition + 100)
                e.Cursor.XPosition = SepaCursor[prepoint].XPosition + gap;
            else if (e.Cursor.XPosition < xAxis1.Range.Minimum + gap)
                e.Cursor.XPosition = xAxis1.Range.Minimum + gap;
            // The right-hand neighbor exists only while nextpoint is below DevCount-1. The last
            // cursor is held off the axis maximum instead.
            if (nextpoint < nGroupDevList.DevCount-1 && e.Cursor.XPosition > SepaCursor[nextpoint].XPosition - 100)
                e.Cursor.XPosition = SepaCursor[nextpoint].XPosition - gap;
            else if (e.Cursor.XPosition > xAxis1.Range.Maximum - gap)
                e.Cursor.XPosition = xAxis1.Range.Maximum - gap;
        }
        /// <summary>
        /// Moves the combo box over the clicked Region cell. Both controls sit in the same group
        /// box, so the list's Top and Left are added to turn cell bounds into group-box
        /// coordinates. The combo's Tag keeps the value from before the edit for Escape and for the
        /// swap.
        /// </summary>
        private void listRegion_MouseUp(object sender, MouseEventArgs e)
        {
            CbforList.Visible = false;
            lvItem = listRegion.GetItemAt(e.X, e.Y);
            if (lvItem != null) lvSubItem = lvItem.GetSubItemAt(e.X, e.Y);//선택한 값을 알아냄, 선택한 아이템의 값을 가져옴

            if (lvSubItem != null && lvSubItem.Tag == "Region")
            {
                Rectangle rect = lvSubItem.Bounds;
                rect.Width = listRegion.Columns[1].Width;
                rect.Y += listRegion.Top;
                rect.X += listRegion.Left;
                CbforList.Bounds = rect;
                CbforList.Text = lvSubItem.Text;
                CbforList.Tag = lvSubItem.Text;
                CbforList.Visible = true;
                CbforList.BringToFront();
                CbforList.Focus();
            }
        }
        private void listCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter keeps the chosen value, while Escape restores the pre-edit value and hides the
            // editor.
            switch (e.KeyChar)
            {
                // Tag holds the cell's value from before the edit.
                case (char)(Keys.Escape):
                    CbforList.Text = CbforList.Tag.ToString();
                    CbforList.Visible = false;
                    return;
                case (char)(Keys.Enter):
                    CbforList.Visible = false;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Swaps region numbers so every row keeps a unique number. The row already holding the
        /// chosen number takes the old one, then the edited cell takes the new one. With rows 1, 2,
        /// 3, changing the first row to 3 gives 3, 2, 1. The refresh redraws the graph, which runs
        /// SepaCursor_AfterDraw.
        /// </summary>
        private void listCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listRegion.Items)
            {
                if (CbforList.Text == item.SubItems[1].Text)
                {
                    item.SubItems[1].Text = CbforList.Tag.ToString();
                    break;
                }
            }
            lvSubItem.Text = CbforList.Text;
            CbforList.Visible = false;
            boundaryGraph.Refresh();
        }
        /// <summary>
        /// Merge mode enables the region list and the graph, but Next and Finish stay as they were
        /// until CheckRegionMatching runs.
        /// </summary>
        private void rbPartition_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPartition.Checked)
            {
                groublistRegion.Enabled = true;
                listRegion.Enabled = true;
                boundaryGraph.Enabled = true;
            }
        }

        /// <summary>
        /// Overlap mode needs no region assignment, so the region controls are disabled and Next
        /// and Finish are allowed at once.
        /// </summary>
        private void rbOverlap_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOverlap.Checked)
            {
                groublistRegion.Enabled = false;
                listRegion.Enabled = false;
                boundaryGraph.Enabled = false;
                RegionSetPage.AllowNext = true;
                completionPage.AllowFinish = true;
            }
        }

        /// <summary>
        /// Shared KeyPress handler for all eight T fields on the HSMS page. It accepts only digits
        /// and backspace.
        /// </summary>
        private void tEditT1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;//위치 변경시 키 값이 바로 보여짐
            }
        }
    }
}
