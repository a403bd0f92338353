/*
 * Shows three trees: analysis configuration files (*.spv under StartupPath\AnalCFG), spectrum data
 * files (*.spd one folder below DataSourcePath) and in-memory snapshots. refreshTree parses every
 * configuration into MDIMainFrm.m_AnalspvFileLoad in directory order, and AnalDeviceMatch copies
 * the one a device slot names into m_deviceAnalList. A data file's load state is its node icon, 3
 * for not loaded and 4 for loaded. Every load or unload ends in useSimdataList, which rebuilds
 * MDIMainFrm.m_SimulData from those icons and resets simulation slot 31. A FileSystemWatcher
 * carries file creation, deletion and renaming into the data tree, and other handlers export CSV
 * and import CSV as .spd.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Threading;
using System.Xml;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using DevComponents.AdvTree;
using DevExpress.XtraSplashScreen;

using ValteVio.WaitForm;
using Node = DevComponents.AdvTree.Node;
using System.Reflection;
using ValteVio.Properties;

namespace ValteVio.SP_Analisys
{
    public partial class AnalysisExplorer : DevExpress.XtraEditors.XtraUserControl
    {
        #region "DEF"
        /// <summary>
        /// Event whose handlers receive a single object through the FormSendOpenChildForm delegate
        /// declared in the Variable region.
        /// </summary>
        public event FormSendOpenChildForm DataFormSendEvnet;
        #endregion

        #region "Variable"
        /// <summary>
        /// The one configuration dialog opened from this control. Both opening paths create a new
        /// AnalCFGDlg only when this is null or the previous dialog is no longer visible. A second
        /// request while a dialog is on screen is ignored rather than retargeting that dialog.
        /// </summary>
        public AnalCFGDlg m_AnalCFGWin;
        /// <summary>
        /// Root of the configuration tree, captured in DeviceListInit. refreshTree adds one child
        /// per .spv file in spvfiles order, so a child's Index is also its position in
        /// MDIMainFrm.m_AnalspvFileLoad and spvName. Because the field is static, every instance of
        /// this control shares it.
        /// </summary>
        public static TreeNode AnalCFG;
        /// <summary>
        /// Node last hit by a mouse-down in the configuration tree. CfgPropertiesModify works on
        /// this node, and refreshTree replaces it with a new empty node. Like AnalCFG it is static
        /// and so shared across instances.
        /// </summary>
        public static TreeNode tree;
        /// <summary>
        /// Working reference to the last data or snapshot node hit or selected. The double-click
        /// handler and both node mouse-down handlers overwrite it, so it only holds meaning inside
        /// the handler that just set it.
        /// </summary>
        DevComponents.AdvTree.Node dataTree;
        /// <summary>
        /// Root of the data tree. Its children are folder nodes (icon 2), and their children are
        /// file nodes (icon 3 or 4). These are the only two levels that the tree builder and the
        /// watcher handlers create.
        /// </summary>
        DevComponents.AdvTree.Node AnalData;
        /// <summary>
        /// Root of the snapshot tree. AddSnapShot regroups every snapshot beneath it, and
        /// BarButtonItem1_ItemClick empties it.
        /// </summary>
        public DevComponents.AdvTree.Node SnapShotData;
        /// <summary>
        /// Index of the clicked configuration node, passed to AnalCFGDlg as the file's position in
        /// the parsed configuration arrays. SnapShotTree_MouseDown also writes it when a snapshot
        /// node is right-clicked.
        /// </summary>
        public int spvIndex;
        /// <summary>
        /// Index of the clicked data or snapshot node within its parent. Each click sets it, and
        /// here it is only compared against zero before a menu is shown.
        /// </summary>
        public int dataSindex;
        public delegate void FormSendOpenChildForm(Object obj);
        /// <summary>
        /// Tooltip for the data-source caption. The constructor fills it, and btnSetPath_ItemClick
        /// clears and refills it so that it holds only the current path.
        /// </summary>
        DevExpress.Utils.SuperToolTip superToolTipDataSource = new DevExpress.Utils.SuperToolTip();
        #endregion        
        
        /// <summary>
        /// InitializeComponent runs first because the trees, their root nodes, the menus and
        /// fileSystemWatcher1 all come from the designer code, and DeviceListInit reads Nodes[0] of
        /// each tree.
        /// </summary>
        public AnalysisExplorer()
        {
            InitializeComponent();
            // The caption and its tooltip both show the shared MDIMainFrm.DataSourcePath, so they
            // reflect the path as it is when the control is built.
            tsmDataSourcePath.Caption = MDIMainFrm.DataSourcePath;
            superToolTipDataSource.Items.Add(MDIMainFrm.DataSourcePath);
            tsmDataSourcePath.SuperTip = superToolTipDataSource;
            // Both trees are filled from disk before the watcher gets its path. Files already
            // present are listed by the scan, and later changes arrive through the watcher events.
            DeviceListInit();
            // Mono: the watcher hands the path to the system as written, so it needs '/'.
            fileSystemWatcher1.Path = MDIMainFrm.DataSourcePath.Replace('\\', Path.DirectorySeparatorChar);
        }

        #region Ffunction
        /// <summary>
        /// Captures the three root nodes first, because refreshTree and refreshDataTree add their
        /// children through AnalCFG and AnalData. The configuration tree is then filled, followed
        /// by the data tree.
        /// </summary>
        private void DeviceListInit()
        {
            AnalCFG = this.AnalCfgTree.Nodes[0];
            AnalData = this.DataDevExTree.Nodes[0];
            SnapShotData = this.SnapShotTree.Nodes[0];
            refreshTree();
            refreshDataTree();
        }

        /// <summary>
        /// GetNodeAt returns null for a click on empty space, and that null is stored in both tree
        /// and SelectedNode, so a following double-click or Properties command does nothing. A
        /// right-click opens CFGMenu only over nodes with icon 1, which refreshTree gives every
        /// .spv file.
        /// </summary>
        private void DeviceTree_MouseDown(object sender, MouseEventArgs e)
        {
            tree = this.AnalCfgTree.GetNodeAt(e.X, e.Y);
            this.AnalCfgTree.SelectedNode = tree;
            if (tree != null)
            {
                if (e.Button == MouseButtons.Right)
                {
                    spvIndex = tree.Index;
                    if (spvIndex >= 0 && tree.ImageIndex == 1)
                        CFGMenu.Show(this, e.X, e.Y + 20);
                }
            }
        }

        /// <summary>
        /// Double-click and the Properties menu item share CfgPropertiesModify, which acts on the
        /// node stored by the preceding mouse-down.
        /// </summary>
        private void AnalCfgTree_DoubleClick(object sender, EventArgs e)
        {
            CfgPropertiesModify();
        }

        private void TsmProperties_Click(object sender, EventArgs e)
        {
            CfgPropertiesModify();
        }

        /// <summary>
        /// Opens the configuration dialog for the file node held in tree. Only nodes with icon 1
        /// are accepted, so the root or an empty click does nothing.
        /// </summary>
        private void CfgPropertiesModify()
        {
            // The chained assignment pushes tree into SelectedNode and leaves tree unchanged. The
            // node therefore comes from the last mouse-down and not from keyboard navigation.
            tree = this.AnalCfgTree.SelectedNode = tree;
            if (tree != null)
            {
                spvIndex = tree.Index;
                if (spvIndex >= 0 && tree.ImageIndex == 1)
                {
                    if (m_AnalCFGWin == null || !m_AnalCFGWin.Visible)
                    {
                        // The arguments (1, spvIndex) open an existing file by its index, while
                        // TsCfgCreat_Click passes (0, 0) for a new one. Show is non-modal, so the
                        // explorer stays usable while the dialog is open.
                        m_AnalCFGWin = new AnalCFGDlg(1, spvIndex);
                        m_AnalCFGWin.Show(this);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the same dialog type with (0, 0) to create a configuration, again only while no
        /// dialog from this control is visible.
        /// </summary>
        private void TsCfgCreat_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_AnalCFGWin == null || !m_AnalCFGWin.Visible)
            {
                m_AnalCFGWin = new AnalCFGDlg(0, 0);
                m_AnalCFGWin.Show(this);
            }
        }

        /// <summary>
        /// The toolbar delete and the context-menu delete both go through ConfigDelete, so they
        /// share the same in-use checks.
        /// </summary>
        private void TsCfgDelet_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ConfigDelete();
        }

        private void TsmDelete_Click(object sender, EventArgs e)
        {
            ConfigDelete();
        }

        /// <summary>
        /// Refuses to delete a config file while any device slot has it selected. Slots
        /// 0..USBDevNum-1 are USB, 15+ are PCI, 20+ are TCP, 30 is SM301 and 31 is simulation. One
        /// matching slot is enough to block the delete.
        /// </summary>
        private void ConfigDelete()
        {
            // Stays true while deletion is still allowed. Each later check runs only while it is
            // true, so at most one warning is shown even when several slots use the same file.
            bool ileopen = true;
            for (int i = 0; i < DeviceInit.USBDevNum; i++)
            {
                // The node text, a file name with extension, is compared as an exact,
                // case-sensitive string with each USB slot's SelAnalFile. For example, with
                // USBDevNum 2 the slots 0 and 1 are checked.
                if (AnalCfgTree.SelectedNode?.Text == MDIMainFrm.m_properties[i].SelAnalFile)
                {
                    MessageBox.Show("The file is being used. This can not be deleted.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ileopen = false;
                    break;
                }
            }

            // Non-short-circuit & is used, so both sides are always evaluated. The result is the
            // same as && here because neither side has side effects.
            if (DeviceInit.SM301USBDevNum == 1 & ileopen)//30 SM301
            {
                // Slot 30 is checked only when DeviceInit reports exactly one SM301 device. With
                // any other count that slot is not consulted.
                if (AnalCfgTree.SelectedNode?.Text == MDIMainFrm.m_properties[30].SelAnalFile)
                {
                    MessageBox.Show("The file is being used. This can not be deleted.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ileopen = false;
                }
            }

            if (ileopen)
            {
                for (int i = 0; i < DeviceInit.PCIloadNum; i++)
                {
                    // PCI slots start at 15, so PCIloadNum 2 checks slots 15 and 16.
                    if (AnalCfgTree.SelectedNode?.Text == MDIMainFrm.m_properties[i + 15].SelAnalFile)
                    {
                        MessageBox.Show("The file is being used. This can not be deleted.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ileopen = false;
                        break;
                    }
                }
            }
            if (ileopen)
            {
                for (int i = 0; i < DeviceInit.TCPDevNum; i++)
                {
                    // TCP slots start at 20, so TCPDevNum 3 checks slots 20, 21 and 22.
                    if (AnalCfgTree.SelectedNode?.Text == MDIMainFrm.m_properties[i + 20].SelAnalFile)
                    {
                        MessageBox.Show("The file is being used. This can not be deleted.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ileopen = false;
                        break;
                    }
                }
            }
            //31 Simulation
            if (AnalCfgTree.SelectedNode?.Text == MDIMainFrm.m_properties[31].SelAnalFile & ileopen)
            {
                MessageBox.Show("The file is being used. This can not be deleted.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ileopen = false;
            }

            // A null selection skips the prompt entirely. The file is resolved under
            // StartupPath\AnalCFG using the node text, which is the file name including its
            // extension.
            if (AnalCfgTree.SelectedNode != null & ileopen)
            {
                // The prompt names the file, and deletion happens only on OK. Cancel leaves both
                // the file and the tree as they are.
                if (DialogResult.OK == MessageBox.Show(AnalCfgTree.SelectedNode.Text.ToString() + ": " + "\nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    FileInfo fi1 = new FileInfo(MDIMainFrm.startupPath + "\\AnalCFG\\" + AnalCfgTree.SelectedNode.Text.ToString());
                    fi1.Delete();
                    // Parsing the folder again after the delete keeps the indices in spvfiles,
                    // spvName and m_AnalspvFileLoad aligned with the tree's children.
                    refreshTree();
                }
            }
        }
        /// <summary>
        /// Rescans the folder and parses every configuration file again, not only changed ones.
        /// </summary>
        private void TsRefresh_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            refreshTree();
        }
        /// <summary>
        /// Reloads every *.spv under StartupPath\AnalCFG into MDIMainFrm.m_AnalspvFileLoad, with
        /// the same index order as spvName and spvfiles, and lists them under the config root. A
        /// file that fails XmlDocument.Load throws out of this method. Each section below instead
        /// swallows its own errors, keeping whatever rows were parsed before the failure.
        /// </summary>
        public void refreshTree()
        {
            // The root is cleared first so that repeated refreshes do not add duplicate children.
            AnalCFG.Nodes.Clear();
            tree = new TreeNode();
            // Only the top level of AnalCFG is scanned. The order returned here fixes index k for
            // spvfiles, spvName, m_AnalspvFileLoad and the tree children alike, and
            // Directory.GetFiles does not promise a sorted order.
            MDIMainFrm.spvfiles = Directory.GetFiles((MDIMainFrm.startupPath + "\\AnalCFG\\"), "*.spv", SearchOption.TopDirectoryOnly);
            if (MDIMainFrm.spvfiles.Length == 0 || MDIMainFrm.spvfiles == null)
            {}
            else
            {
                // The arrays are rebuilt only when files exist. With zero files, the earlier
                // arrays and spvName keep their previous contents, although spvfiles is already
                // empty.
                MDIMainFrm.m_AnalspvFileLoad = new MDIMainFrm.strucAnalList[MDIMainFrm.spvfiles.Length];
                MDIMainFrm.spvName = new string[MDIMainFrm.spvfiles.Length];
                for (int k = 0; k < MDIMainFrm.spvfiles.Length; k++)
                {
                    // spvName[k] holds the bare file name with extension. That is the same text
                    // given to the tree node and compared against SelAnalFile by ConfigDelete and
                    // AnalDeviceMatch.
                    FileInfo fi1 = new FileInfo(MDIMainFrm.spvfiles[k]);
                    MDIMainFrm.spvName[k] = fi1.Name.ToString();
                    // Each section gets its own ListView, used as a row store. Every XML entry
                    // becomes one ListViewItem, with its columns as item and sub-item text and its
                    // enabled flag in Checked. The image index passed to each item tells the row
                    // kind.
                    MDIMainFrm.m_AnalspvFileLoad[k].WLData = new ListView();
                    MDIMainFrm.m_AnalspvFileLoad[k].RegionsData = new ListView();
                    MDIMainFrm.m_AnalspvFileLoad[k].EquationData = new ListView();
                    MDIMainFrm.m_AnalspvFileLoad[k].SVIDData = new ListView();
                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData = new ListView();
                    MDIMainFrm.m_AnalspvFileLoad[k].ADVData = new ListView();

                    XmlDocument doc = new XmlDocument();
                    // If Load throws, the arrays are already sized for every file, but only the
                    // files before this one have been parsed and added to the tree.
                    doc.Load(MDIMainFrm.spvfiles[k]);
                    XmlElement Root = doc.DocumentElement;
                    XmlNodeList xnList;
                    try
                    {
                        // Wavelength rows have five columns (Name, Color, Description, value and
                        // Source) and icon 0.
                        xnList = doc.GetElementsByTagName("Wavelength");
                        // Rows are taken as the siblings of the first matching element, by
                        // position i. This assumes the section's container holds only these
                        // elements, in order.
                        for (int i = 0; i < xnList.Count; i++)
                        {
                            XmlNode node = xnList.Item(0);
                            XmlElement element = (XmlElement)node.ParentNode.ChildNodes[i];
                            String[] arr = new string[5];
                            arr[0] = element.GetElementsByTagName("Name")[0].InnerXml.ToString();
                            arr[1] = element.GetElementsByTagName("Color")[0].InnerXml.ToString();
                            arr[2] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                            arr[3] = element.GetElementsByTagName("value")[0].InnerXml.ToString();
                            // Source is optional in older files and defaults to "0".
                            try
                            {
                                arr[4] = element.GetElementsByTagName("Source")[0].InnerXml.ToString();
                            }
                            catch
                            {
                                arr[4] = "0";
                            }

                            ListViewItem item1 = new ListViewItem(arr, 0);
                            // bool.Parse accepts only "True" or "False" in any letter case. Any
                            // other Checked text, or a missing Checked tag, throws and ends this
                            // section for the file, but the rows already added are kept.
                            item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                            MDIMainFrm.m_AnalspvFileLoad[k].WLData.Items.Add(item1);
                        }
                    }
                    catch
                    {}
                    try
                    {
                        // Region rows have five columns (Name, Color, Description, Start and End)
                        // and icon 1. They are read with the same sibling-by-position walk as the
                        // wavelength section.
                        xnList = doc.GetElementsByTagName("Regions");
                        for (int i = 0; i < xnList.Count; i++)
                        {
                            XmlNode node = xnList.Item(0);
                            XmlElement element = (XmlElement)node.ParentNode.ChildNodes[i];
                            String[] arr = new string[5];
                            arr[0] = element.GetElementsByTagName("Name")[0].InnerXml.ToString();
                            arr[1] = element.GetElementsByTagName("Color")[0].InnerXml.ToString();
                            arr[2] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                            arr[3] = element.GetElementsByTagName("Start")[0].InnerXml.ToString();
                            arr[4] = element.GetElementsByTagName("End")[0].InnerXml.ToString();

                            ListViewItem item1 = new ListViewItem(arr, 1);
                            item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                            MDIMainFrm.m_AnalspvFileLoad[k].RegionsData.Items.Add(item1);
                        }
                    }
                    catch
                    { }
                    try
                    {
                        // Both equation layouts share one grid, and the icon (3 or 4) tells them
                        // apart. A Region row carries the selected region, the operation and the
                        // source. A General row carries the MathParser text in their place.
                        xnList = doc.GetElementsByTagName("Equation");
                        for (int i = 0; i < xnList.Count; i++)
                        {
                            XmlNode node = xnList.Item(0);
                            XmlElement element = (XmlElement)node.ParentNode.ChildNodes[i];
                            // The first attribute selects the row layout: "Region" gives 7 columns
                            // and icon 3, and "General" gives 5 columns and icon 4. Any other
                            // value is skipped.
                            if (element.Attributes[0].Value.ToString() == "Region")
                            {
                                String[] arr = new string[7];
                                arr[0] = element.GetElementsByTagName("Name")[0].InnerXml.ToString();
                                arr[1] = element.GetElementsByTagName("Color")[0].InnerXml.ToString();
                                arr[2] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                arr[3] = element.GetElementsByTagName("SelEquation")[0].InnerXml.ToString();
                                arr[4] = element.GetElementsByTagName("SelectRegion")[0].InnerXml.ToString();
                                arr[5] = element.GetElementsByTagName("SelectOperation")[0].InnerXml.ToString();
                                arr[6] = element.GetElementsByTagName("Source")[0].InnerXml.ToString();

                                ListViewItem item1 = new ListViewItem(arr, 3);
                                item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                MDIMainFrm.m_AnalspvFileLoad[k].EquationData.Items.Add(item1);
                            }
                            else if (element.Attributes[0].Value.ToString() == "General")
                            {
                                String[] arr = new string[5];
                                arr[0] = element.GetElementsByTagName("Name")[0].InnerXml.ToString();
                                arr[1] = element.GetElementsByTagName("Color")[0].InnerXml.ToString();
                                arr[2] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                arr[3] = element.GetElementsByTagName("SelEquation")[0].InnerXml.ToString();
                                arr[4] = element.GetElementsByTagName("MathParser")[0].InnerXml.ToString();

                                ListViewItem item1 = new ListViewItem(arr, 4);
                                item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                MDIMainFrm.m_AnalspvFileLoad[k].EquationData.Items.Add(item1);
                            }
                        }
                    }
                    catch
                    {}
                    try
                    {
                        xnList = doc.GetElementsByTagName("PPID");
                        // The SVID grid gets one row per child of the first PPID. Each further
                        // PPID adds a column named by its Id attribute and appends its SelParam
                        // values to existing rows by position j. Later PPIDs must therefore not
                        // have more children than the first.
                        String[] row = { "SVID", "SelParam", "Description" };
                        System.Windows.Forms.ColumnHeader hh = new System.Windows.Forms.ColumnHeader();
                        // Worked example: for PPIDs whose Id attributes are A, B and C, the
                        // columns become SVID, SelParam, Description, B, C. The first PPID's Id
                        // never becomes a header, because its values fill the fixed SelParam
                        // column.
                        MDIMainFrm.m_AnalspvFileLoad[k].SVIDData.Columns.Add("SVID");
                        MDIMainFrm.m_AnalspvFileLoad[k].SVIDData.Columns.Add("SelParam");
                        MDIMainFrm.m_AnalspvFileLoad[k].SVIDData.Columns.Add("Description");

                        for (int i = 0; i < xnList.Count; i++)
                        {
                            XmlNodeList Info = xnList.Item(i).ChildNodes;
                            XmlElement element = null;
                            if (i > 0)
                            {
                                MDIMainFrm.m_AnalspvFileLoad[k].SVIDData.Columns.Add(xnList.Item(i).Attributes["Id"].Value.ToString());
                            }
                            for (int j = 0; j < Info.Count; j++)
                            {
                                // The element is reached as the j-th child of the i-th child of
                                // the PPIDs' shared parent. That is the PPID at xnList index i
                                // only while the parent holds nothing but PPID elements.
                                element = (XmlElement)((xnList.Item(i)).ParentNode).ChildNodes[i].ChildNodes[j];

                                if (i == 0)
                                {
                                    row[0] = element.GetElementsByTagName("SVID")[0].InnerXml.ToString();
                                    row[1] = element.GetElementsByTagName("SelParam")[0].InnerXml.ToString();
                                    row[2] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    // Rows from the first PPID use icon 6. The row array is
                                    // refilled for each child before a new ListViewItem is built
                                    // from it.
                                    ListViewItem itemrow = new ListViewItem(row, 6);
                                    itemrow.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SVIDData.Items.Add(itemrow);
                                }
                                else
                                {
                                    string itemrow;
                                    itemrow = element.GetElementsByTagName("SelParam")[0].InnerXml.ToString();
                                    MDIMainFrm.m_AnalspvFileLoad[k].SVIDData.Items[j].SubItems.Add(itemrow);
                                }
                            }
                        }
                    }
                    catch
                    { }
                    try
                    {
                        xnList = doc.GetElementsByTagName("Sequence");
                        // In the Sequence container, child 0 carries the enable flag and child 1
                        // the repeat count, each in its first attribute. Steps begin at child 2,
                        // so step i is read from ChildNodes[i + 2].
                        if (xnList.Count > 0)
                        {
                            XmlNode sqecont = xnList.Item(0);
                            XmlElement sq = (XmlElement)sqecont.ParentNode.ChildNodes[0];
                            // SeqEnable and SeqRepeateCnt come from the first attribute of the two
                            // header children and go through Convert.ToInt32. Non-numeric text
                            // throws here and skips every step of the sequence.
                            MDIMainFrm.m_AnalspvFileLoad[k].SeqEnable = Convert.ToInt32(sq.Attributes[0].Value.ToString());
                            XmlElement sqrep = (XmlElement)sqecont.ParentNode.ChildNodes[1];
                            MDIMainFrm.m_AnalspvFileLoad[k].SeqRepeateCnt = Convert.ToInt32(sqrep.Attributes[0].Value.ToString());

                            // The step loop runs once for each element named Sequence in the
                            // document. Column 0 of every step holds its type name. The icons are
                            // Delay 0, Threshold 1, Save 2, Record 3, Stop 4, Event 5, Balance 8,
                            // Dark 9, Move Position 10, Position Sequence 11, DeltaYDectection 12,
                            // Shutter Open 13, Shutter Close 14, GOTO 15, Ref 16, FilterWheel 17,
                            // FiberSwitch 18, IntTime 19 and TimeAverage 20.
                            for (int i = 0; i < xnList.Count; i++)
                            {
                                XmlElement element = (XmlElement)sqecont.ParentNode.ChildNodes[i + 2];
                                string[] arr;
                                // The first attribute names the step type. Each type has its own
                                // column set and icon index, and unknown types are skipped without
                                // adding a row.
                                if (element.Attributes[0].Value.ToString() == "Delay")   //Delay
                                {
                                    // Delay steps keep Description, Type and Value as text in
                                    // columns 1 to 3.
                                    arr = new string[4];
                                    arr[0] = "Delay";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("Type")[0].InnerXml.ToString();
                                    arr[3] = element.GetElementsByTagName("Value")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 0);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "Threshold") //Threshold
                                {
                                    // Threshold rows have 18 columns. Columns 1 to 6 are read by
                                    // tag name, and the loop below takes columns 7 to 17 from the
                                    // child at the same position. The element therefore needs at
                                    // least 18 children, or the sequence section stops at this
                                    // step.
                                    arr = new string[18];
                                    arr[0] = "Threshold";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("SelParam")[0].InnerXml.ToString();
                                    arr[3] = element.GetElementsByTagName("Type")[0].InnerXml.ToString();
                                    arr[4] = element.GetElementsByTagName("SatisfactionG")[0].InnerXml.ToString();
                                    arr[5] = element.GetElementsByTagName("SatisfactionUnit")[0].InnerXml.ToString();
                                    arr[6] = element.GetElementsByTagName("SatisfactionSecond")[0].InnerXml.ToString();
                                    // CfgSave writes column c as child c (child 0 is Checked), ExceptionCount
                                    // to OverEtch2 included, and reads every column back when saving.
                                    for (int c = 7; c < arr.Length; c++) arr[c] = element.ChildNodes[c].InnerXml;

                                    ListViewItem item1 = new ListViewItem(arr, 1);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "DeltaYDectection")
                                {
                                    // DeltaYDectection rows have 11 columns, each read by tag
                                    // name, so the order of the children inside the element does
                                    // not matter for this step type.
                                    arr = new string[11];
                                    arr[0] = "DeltaYDectection";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("SelParam")[0].InnerXml.ToString();
                                    arr[3] = element.GetElementsByTagName("Display")[0].InnerXml.ToString();
                                    arr[4] = element.GetElementsByTagName("DeltaYValue")[0].InnerXml.ToString();
                                    arr[5] = element.GetElementsByTagName("RefYUnit")[0].InnerXml.ToString();
                                    arr[6] = element.GetElementsByTagName("BeyondTh")[0].InnerXml.ToString();
                                    arr[7] = element.GetElementsByTagName("SatisfactionCNT")[0].InnerXml.ToString();
                                    arr[8] = element.GetElementsByTagName("TestCnt")[0].InnerXml.ToString();
                                    arr[9] = element.GetElementsByTagName("Second")[0].InnerXml.ToString();
                                    arr[10] = element.GetElementsByTagName("Continue")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 12);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "Event")    //Event
                                {
                                    // Event steps hold only a description and the EventID text.
                                    arr = new string[3];
                                    arr[0] = "Event";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("EventID")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 5);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "Save")   //Save
                                {
                                    // Save steps keep the target Path and FileName as separate
                                    // columns.
                                    arr = new string[4];
                                    arr[0] = "Save";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("Path")[0].InnerXml.ToString();
                                    arr[3] = element.GetElementsByTagName("FileName")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 2);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "Record")    //Record
                                {
                                    // Record steps have six columns: Description, Type, Path,
                                    // FileName and nSample after the type name.
                                    arr = new string[6];
                                    arr[0] = "Record";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("Type")[0].InnerXml.ToString();
                                    arr[3] = element.GetElementsByTagName("Path")[0].InnerXml.ToString();
                                    arr[4] = element.GetElementsByTagName("FileName")[0].InnerXml.ToString();
                                    arr[5] = element.GetElementsByTagName("nSample")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 3);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "Stop")  //Stop
                                {
                                    arr = new string[2];
                                    arr[0] = "Stop";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 4);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "IntTime")
                                {
                                    // IntTime rows take their columns from chkAutoIntTime,
                                    // IntTimeValue, SelParam, SetIntensityValue and LimitTime, in
                                    // that order after the description.
                                    arr = new string[7];
                                    arr[0] = "IntTime";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("chkAutoIntTime")[0].InnerXml.ToString();
                                    arr[3] = element.GetElementsByTagName("IntTimeValue")[0].InnerXml.ToString();
                                    arr[4] = element.GetElementsByTagName("SelParam")[0].InnerXml.ToString();
                                    arr[5] = element.GetElementsByTagName("SetIntensityValue")[0].InnerXml.ToString();
                                    arr[6] = element.GetElementsByTagName("LimitTime")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 19);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "TimeAverage")
                                {
                                    // TimeAverage rows take their columns from chkAutoAverage,
                                    // SampleCount, SelUnit, SetTimeValue and LimitCount, in that
                                    // order after the description.
                                    arr = new string[7];
                                    arr[0] = "TimeAverage";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("chkAutoAverage")[0].InnerXml.ToString();
                                    arr[3] = element.GetElementsByTagName("SampleCount")[0].InnerXml.ToString();
                                    arr[4] = element.GetElementsByTagName("SelUnit")[0].InnerXml.ToString();
                                    arr[5] = element.GetElementsByTagName("SetTimeValue")[0].InnerXml.ToString();
                                    arr[6] = element.GetElementsByTagName("LimitCount")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 20);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "Balance")
                                {
                                    // Balance, Dark, Ref and the two Shutter steps carry only a
                                    // description beside their type name, so each of them yields a
                                    // two-column row.
                                    arr = new string[2];
                                    arr[0] = "Balance";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 8);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "Dark")
                                {
                                    arr = new string[2];
                                    arr[0] = "Dark";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 9);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "Ref")
                                {
                                    arr = new string[2];
                                    arr[0] = "Ref";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 16);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }

                                else if (element.Attributes[0].Value.ToString() == "Shutter Open")
                                {
                                    arr = new string[2];
                                    arr[0] = "Shutter Open";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 13);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "Shutter Close")
                                {
                                    arr = new string[2];
                                    arr[0] = "Shutter Close";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 14);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "GOTO")    //GOTO
                                {
                                    // GOTO keeps Index and Repeat as text. They are not converted
                                    // to numbers while the file is loaded.
                                    arr = new string[4];
                                    arr[0] = "GOTO";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("Index")[0].InnerXml.ToString();
                                    arr[3] = element.GetElementsByTagName("Repeat")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 15);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "FilterWheel")    //Filter Wheel
                                {
                                    arr = new string[4];
                                    arr[0] = "FilterWheel";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("FilterNumber")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 17);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "FiberSwitch")
                                {
                                    // FiberSwitch rows take their columns from FiberNumber,
                                    // UseSave, Path and SaveName after the description.
                                    arr = new string[6];
                                    arr[0] = "FiberSwitch";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("FiberNumber")[0].InnerXml.ToString();
                                    arr[3] = element.GetElementsByTagName("UseSave")[0].InnerXml.ToString();
                                    arr[4] = element.GetElementsByTagName("Path")[0].InnerXml.ToString();
                                    arr[5] = element.GetElementsByTagName("SaveName")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 18);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }

                                else if (element.Attributes[0].Value.ToString() == "Move Position")    //Move Position
                                {
                                    // Move Position holds a single PosValue beside its
                                    // description.
                                    arr = new string[3];
                                    arr[0] = "Move Position";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("PosValue")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 10);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                                else if (element.Attributes[0].Value.ToString() == "Position Sequence")    //Position Sequence
                                {
                                    // Position Sequence rows take their columns from DistName,
                                    // Save, Path, FileName and PseudoName after the description.
                                    arr = new string[7];
                                    arr[0] = "Position Sequence";
                                    arr[1] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                                    arr[2] = element.GetElementsByTagName("DistName")[0].InnerXml.ToString();
                                    arr[3] = element.GetElementsByTagName("Save")[0].InnerXml.ToString();
                                    arr[4] = element.GetElementsByTagName("Path")[0].InnerXml.ToString();
                                    arr[5] = element.GetElementsByTagName("FileName")[0].InnerXml.ToString();
                                    arr[6] = element.GetElementsByTagName("PseudoName")[0].InnerXml.ToString();

                                    ListViewItem item1 = new ListViewItem(arr, 11);
                                    item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                                    MDIMainFrm.m_AnalspvFileLoad[k].SequenceData.Items.Add(item1);
                                }
                            }
                        }
                    }
                    catch
                    {}
                    try
                    {
                        // Advanced rows have eight columns (Name to SelectCal) and icon 0. They
                        // are read with the same sibling-by-position walk as the wavelength
                        // section.
                        xnList = doc.GetElementsByTagName("Advanced");
                        for (int i = 0; i < xnList.Count; i++)
                        {
                            XmlNode node = xnList.Item(0);
                            XmlElement element = (XmlElement)node.ParentNode.ChildNodes[i];
                            String[] arr = new string[8];
                            arr[0] = element.GetElementsByTagName("Name")[0].InnerXml.ToString();
                            arr[1] = element.GetElementsByTagName("Color")[0].InnerXml.ToString();
                            arr[2] = element.GetElementsByTagName("Description")[0].InnerXml.ToString();
                            arr[3] = element.GetElementsByTagName("Band")[0].InnerXml.ToString();
                            arr[4] = element.GetElementsByTagName("IGT")[0].InnerXml.ToString();
                            arr[5] = element.GetElementsByTagName("Background")[0].InnerXml.ToString();
                            arr[6] = element.GetElementsByTagName("Shift")[0].InnerXml.ToString();
                            arr[7] = element.GetElementsByTagName("SelectCal")[0].InnerXml.ToString();

                            ListViewItem item1 = new ListViewItem(arr, 0);
                            item1.Checked = bool.Parse(element.GetElementsByTagName("Checked")[0].InnerXml.ToString());
                            MDIMainFrm.m_AnalspvFileLoad[k].ADVData.Items.Add(item1);
                        }
                    }
                    catch { }
                    // A file is listed even if some of its sections failed to parse. The list
                    // index k still matches this node's position under the root.
                    AnalCFG.Nodes.Add(new TreeNode(fi1.Name, 1, 1));
                }
            }
            // The tree is expanded after all files are added, so every listed configuration is
            // visible under the root.
            this.AnalCfgTree.ExpandAll();
        }

        /// <summary>
        /// Rebuilds the data-source tree from every *.spd under DataSourcePath, recursively. Only
        /// paths exactly one folder deep (folder\file) get nodes. A file's icon is 4 if it is
        /// already in m_SimulData, otherwise 3.
        /// </summary>
        public void refreshDataTree()
        {
            // The root is cleared first so that a refresh does not duplicate folders or files.
            AnalData.Nodes.Clear();
            dataTree = new DevComponents.AdvTree.Node();
            // AllDirectories scans the whole subtree, but the depth filter below keeps only files
            // exactly one folder down.
            MDIMainFrm.dataSfiles = Directory.GetFiles(MDIMainFrm.DataSourcePath, "*.spd", SearchOption.AllDirectories);
            if (MDIMainFrm.dataSfiles.Length != 0 && MDIMainFrm.dataSfiles != null)
            {
                // dataSName is rebuilt only when at least one file exists. With none, it keeps its
                // previous contents.
                MDIMainFrm.dataSName = new string[MDIMainFrm.dataSfiles.Length];
                for (int k = 0; k < MDIMainFrm.dataSfiles.Length; k++)
                {
                    FileInfo fi1 = new FileInfo(MDIMainFrm.dataSfiles[k]);
                    // The name is relative to DataSourcePath, without the extension. This relies
                    // on DataSourcePath ending in "\" (btnSetPath appends one), so that
                    // "Run1\a.spd" gives "Run1\a".
                    // Mono gives FullName with '/', so both sides are compared with '\'.
                    MDIMainFrm.dataSName[k] = fi1.FullName.Replace('/', '\\').Replace(MDIMainFrm.DataSourcePath.Replace('/', '\\'), "").Replace(".spd", "");

                    // New nodes start as not loaded (icon 3). They switch to icon 4 when an
                    // m_SimulData entry has a loadDataName equal to this name.
                    int filetype = 3;

                    for (int i = 0; i < MDIMainFrm.m_SimulData.Count; i++)
                    {
                        if (MDIMainFrm.m_SimulData[i].loadDataName == MDIMainFrm.dataSName[k]) filetype = 4;
                    }

                    // Example: "Run1\a" splits into {"Run1", "a"} and is listed. A file directly
                    // in DataSourcePath gives one part and "Run1\sub\a" gives three, and both are
                    // skipped.
                    string[] vv = MDIMainFrm.dataSName[k].Split('\\');
                    if (vv.Length == 2)
                    {
                        DevComponents.AdvTree.Node tmpChild1 = new DevComponents.AdvTree.Node(vv[1]);
                        int fileindex = -1;
                        // The folder node is found by a linear, case-sensitive text search, so
                        // each folder appears once however many files it holds.
                        for (int i = 0; i < AnalData.Nodes.Count; i++)
                        {
                            if (AnalData.Nodes[i].Text == vv[0])
                            {
                                fileindex = i;
                                break;
                            }
                        }
                        // A folder met for the first time gets a new node with icon 2, with this
                        // file as its first child.
                        if (fileindex < 0)
                        {
                            DevComponents.AdvTree.Node tmpRoot1 = new DevComponents.AdvTree.Node(vv[0]);
                            DevComponents.AdvTree.Node tmpChild2 = new DevComponents.AdvTree.Node(vv[1]);
                            tmpRoot1.ImageIndex = 2;
                            tmpChild2.ImageIndex = filetype;
                            AnalData.Nodes.Add(tmpRoot1);
                            AnalData.Nodes[AnalData.Nodes.Count - 1].Nodes.Add(tmpChild2);
                        }
                        else
                        {
                            int fileindex1 = -1;
                            for (int i = 0; i < AnalData.Nodes[fileindex].Nodes.Count; i++)
                            {
                                if (AnalData.Nodes[fileindex].Nodes[i].Text == vv[1])
                                {
                                    fileindex1 = i;
                                    break;
                                }
                            }
                            // A file name that is already under this folder is not added again.
                            if (fileindex1 < 0)
                            {
                                DevComponents.AdvTree.Node tmpChild = new DevComponents.AdvTree.Node(vv[1]);
                                tmpChild.ImageIndex = filetype;
                                AnalData.Nodes[fileindex].Nodes.Add(tmpChild);
                            }
                            else
                            {
                                DevComponents.AdvTree.Node tmpChild = new DevComponents.AdvTree.Node(vv[2]);
                                tmpChild.ImageIndex = filetype;
                                AnalData.Nodes[fileindex].Nodes.Add(tmpChild);
                            }
                        }
                    }
                }
            }
            // Collapses the file level while leaving folder nodes in their current state.
            foreach (Node node in this.DataDevExTree.Nodes)
            {
                foreach (Node child in node.Nodes)
                    child.CollapseAll();
            }
        }

        /// <summary>
        /// Copies the parsed config whose file name equals the channel's SelAnalFile into
        /// m_deviceAnalList. DeepCopy is used so that editing the device list leaves the shared
        /// cache intact. If nothing matches, the channel's entry is unchanged.
        /// </summary>
        public void AnalDeviceMatch(int DevChannel)
        {
            // Walks spvfiles by index and reads spvName at the same index, so both arrays have to
            // come from the same refreshTree pass.
            for (int k = 0; k < MDIMainFrm.spvfiles.Length; k++)
            {
                if (MDIMainFrm.m_properties[DevChannel].SelAnalFile == MDIMainFrm.spvName[k])
                {
                    // Only the first matching name is copied, and the loop stops there.
                    MDIMainFrm.m_deviceAnalList[DevChannel] = MDIMainFrm.m_AnalspvFileLoad[k].DeepCopy();
                    break;
                }
            }
        }

        #endregion Function

        #region "Click & event"
        private void DataDevExTree_DoubleClick(object sender, EventArgs e)
        {
            // Works on the selected node rather than a hit-tested one, so it acts on whatever the
            // preceding click selected.
            dataTree = DataDevExTree.SelectedNode;
            if (dataTree != null)
            {
                dataSindex = dataTree.Index;
                // Double-click toggles a single file. It requires the simulation window (slot 31)
                // to exist and be visible, because load state is applied to that slot.
                if (MDIMainFrm.m_SpectraData[31] != null && MDIMainFrm.m_SpectraData[31].Visible)
                {
                    // Only file nodes qualify. Folders (icon 2) and the root are ignored here.
                    if (dataSindex >= 0 && (dataTree.ImageIndex == 3 || dataTree.ImageIndex == 4))
                    {
                        // Toggles a single node: the default arguments of DataLoadUnLoad let the
                        // node's current icon decide between load and unload.
                        DataLoadUnLoad(DataDevExTree.SelectedNode);
                        MDIMainFrm.m_SpectraData[31].pDataProcessing.stSimChanged = true;
                        // The wait form stays up while useSimdataList parses every loaded file
                        // again, and it is closed right afterwards.
                        if (SplashScreenManager.Default == null)
                        {
                            SplashScreenManager.ShowForm(typeof(WaitForm.wfMain));
                        }
                        useSimdataList();
                        SplashScreenManager.CloseForm();
                        // loadSimDataCnt is the sample total that useSimdataList has just
                        // computed. Zero means nothing is loaded, so the simulation flags are
                        // cleared instead of starting playback.
                        if (MDIMainFrm.loadSimDataCnt > 0)
                        {
                            MDIMainFrm.m_SpectraData[31].SetTrendProperty_Call();
                            MDIMainFrm.m_SpectraData[31].pDataProcessing.bSimLoad = true;
                            // Starts the slot through its Run button before showing the blocking
                            // progress dialog used for loading.
                            MDIMainFrm.m_SpectraData[31].bRun.PerformClick();
                            ThreadSimLoading();
                        }
                        else
                        {
                            MDIMainFrm.m_SpectraData[31].pDataProcessing.bSimLoad = false;
                            MDIMainFrm.m_SpectraData[31].pDataProcessing.bSimLoadData = false;
                        }
                    }
                }
                else
                    MessageBox.Show("Simulation window is not activation.", "Simulation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Applies a load, unload or unload-all request from the context menu to simulation slot
        /// 31. bLoadUnload matters only for a mixed selection, and UnloadAll ignores the selection
        /// and resets every file node.
        /// </summary>
        private void SimDataUpdate(bool bLoadUnload , bool UnloadAll = false)
        {
            if (MDIMainFrm.m_SpectraData[31] != null && MDIMainFrm.m_SpectraData[31].Visible)
            {
                // Both menu items are enabled only when the selection mixes loaded and unloaded
                // nodes. In that case the explicit load/unload argument decides, instead of each
                // node flipping its own state.
                bool mutiSelct = this.tsmuse.Enabled && this.tsmunuse.Enabled;
                // In the selection path each selected node goes through DataLoadUnLoad, and then
                // stSimChanged is set on slot 31's data processing.
                if (!UnloadAll)
                {
                    foreach (Node node in DataDevExTree.SelectedNodes)
                        DataLoadUnLoad(node, mutiSelct, bLoadUnload);
                    MDIMainFrm.m_SpectraData[31].pDataProcessing.stSimChanged = true;
                }
                else
                {
                    /* All unloading */
                    for (int i = 0; i < DataDevExTree.Nodes[0].Nodes.Count; i++)
                    {
                        for (int i1 = 0; i1 < DataDevExTree.Nodes[0].Nodes[i].Nodes.Count; i1++)
                        {
                            DataDevExTree.Nodes[0].Nodes[i].Nodes[i1].ImageIndex = 3;
                        }
                    }
                    MDIMainFrm.m_SimulData.Clear();
                }

                // The wait form is shown only if none is already open. ShowForm is not expected to
                // be called twice.
                if (SplashScreenManager.Default == null)
                {
                    SplashScreenManager.ShowForm(typeof(WaitForm.wfMain));
                }
                useSimdataList();
                SplashScreenManager.CloseForm();

                // Trend-graph cursors are removed before the reload, whether or not anything
                // remains loaded.
                MDIMainFrm.m_SpectraData[31].TrendGraph.Cursors.Clear();
                // After the list is rebuilt, a positive sample total starts playback. Zero clears
                // both simulation flags so the slot stops reading.
                if (MDIMainFrm.loadSimDataCnt > 0)
                {
                    MDIMainFrm.m_SpectraData[31].SetTrendProperty_Call();
                    MDIMainFrm.m_SpectraData[31].pDataProcessing.bSimLoad = true;
                    // This path starts the slot through SimInitRun, whereas the double-click path
                    // presses the Run button.
                    MDIMainFrm.m_SpectraData[31].SimInitRun();
                    ThreadSimLoading();
                }
                else
                {
                    MDIMainFrm.m_SpectraData[31].pDataProcessing.bSimLoad = false;
                    MDIMainFrm.m_SpectraData[31].pDataProcessing.bSimLoadData = false;
                }
            }
            else
                MessageBox.Show("Simulation window is not activation.", "Simulation", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Shows the SIMLOAD progress dialog modally. It is marshalled to the UI thread when called
        /// from another thread, and the call blocks until the dialog ends.
        /// </summary>
        private void ThreadSimLoading()
        {
            // A new dialog is created on each call and closed after ShowDialog returns.
            ProgressWf m_ProgressWF = new ProgressWf(ProgressWf.PROCMODE.SIMLOAD);
            // InvokeRequired routes the modal call to the thread that owns this control, so a
            // caller on another thread blocks until the dialog ends.
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(delegate () { m_ProgressWF.ShowDialog(this); }));
            else
                m_ProgressWF.ShowDialog(this);
            m_ProgressWF.Close();
        }

        /// <summary>
        /// In a mixed selection this forces every selected file to loaded.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimDataUpdate(true);
        }

        /// <summary>
        /// In a mixed selection this forces every selected file to unloaded.
        /// </summary>
        private void tsmunuse_Click(object sender, EventArgs e)
        {
            SimDataUpdate(false);
        }

        /// <summary>
        /// Unloads every file in the tree, whatever is selected.
        /// </summary>
        private void tsmunuseAll_Click(object sender, EventArgs e)
        {
            SimDataUpdate(false, true);
        }

        /// <summary>
        /// Toggles one data node between not loaded (image 3) and loaded (image 4). In
        /// single-selection mode the current image decides the direction. In multi-selection mode
        /// bLoadUnLoad decides it. Loading also switches the property window to simulation slot 31.
        /// Unloading clears m_SimulData, which useSimdataList then rebuilds from the remaining
        /// image-4 nodes.
        /// </summary>
        void DataLoadUnLoad(DevComponents.AdvTree.Node node, bool multiSelct = false, bool bLoadUnLoad = false)
        {
            // A node whose icon is neither 3 nor 4 leaves isLoad false in single-selection mode,
            // so the branch below sets that node to icon 3.
            bool isLoad = false;
            if (!multiSelct)
            {
                if (node.ImageIndex == 3) isLoad = true;
                else if (node.ImageIndex == 4) isLoad = false;
            }
            else
            {
                isLoad = bLoadUnLoad;
            }

            // The image check makes the call idempotent, so a node already in the requested state
            // is left untouched.
            if (isLoad && node.ImageIndex != 4)
            {
                // Loading first selects slot 31 and has the property window switch to it, and only
                // then marks the node as loaded.
                MDIMainFrm.SelDevIndex = 31;
                MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                node.ImageIndex = 4;
            }
            else if (!isLoad && node.ImageIndex != 3)
            {
                node.ImageIndex = 3;
                MDIMainFrm.m_SimulData.Clear();
            }
        }
        private void Tsmexport_Click(object sender, EventArgs e)
        {
            databaseExport();
        }
        /// <summary>
        /// Exports each selected data node to its own CSV. The node text is inserted before ".csv"
        /// in the chosen name, so "out.csv" with node "a" becomes "out_a.csv". The first row is
        /// Time followed by wavelengths (F6). Each later row is the relative time followed by
        /// intensities (F2).
        /// </summary>
        private void databaseExport()
        {
            string[] mulDataSelect;
            string[] dataSelected;

            // One XmlDocument is reused for all files, and each Load replaces the previous file's
            // content.
            XmlDocument xd = new XmlDocument();

            // Both arrays hold one entry per selected node, in SelectedNodes order, and they share
            // the index nodeCnt.
            mulDataSelect = new string[this.DataDevExTree.SelectedNodes.Count];
            dataSelected = new string[this.DataDevExTree.SelectedNodes.Count];

            int nodeCnt = 0;
            int SelectedCnt = 0;

            foreach (Node node in DataDevExTree.SelectedNodes)
            {
                // The source path is built from StartupPath plus the grandparent, parent and node
                // text. Nodes that are not two levels deep throw on Parent.Parent.
                mulDataSelect[nodeCnt] = MDIMainFrm.startupPath + "\\" + node.Parent.Parent.Text.ToString() + "\\" + node.Parent.Text.ToString() + "\\" + node.Text.ToString() + ".spd";
                dataSelected[nodeCnt] = node.Text.ToString();
                nodeCnt++;
            }
            SelectedCnt = nodeCnt;
            
            Stream myStream;

            SaveFileDialog sdl = new SaveFileDialog();
            string strSaveFile = "";
            string head;

            sdl.Title = "Save Spectra Data";
            sdl.Filter = "Excel Files(*.csv)|*.csv|All files(*.*)|*.*";
            // Cancelling the save dialog ends the export before any source file is read.
            if (sdl.ShowDialog() == DialogResult.OK)
            {
                ProgressWf m_ProgressWF = new ProgressWf(ProgressWf.PROCMODE.EXPORT);
                m_ProgressWF.label.Text = "Export data";
                m_ProgressWF.progressBar.Position = 0;
                // Show is used instead of ShowDialog, so the loop keeps running while the dialog
                // is on screen. The DoEvents calls let it repaint.
                m_ProgressWF.Show(this);
                nodeCnt = 0;
                foreach (var xmlPath in mulDataSelect)
                {
                    bool bdataLoadFail = false;
                    Application.DoEvents();
                    FileInfo fileSave = new FileInfo(xmlPath);
                    // A missing source file produces no CSV, but it still counts toward the
                    // progress below.
                    if (fileSave.Exists)
                    {
                        xd.Load(xmlPath);
                        int nPixel = 0;
                        int nData = 0;
                        double[] xdata;
                        string[] fTime;
                        string[] SplitStr;
                        DateTime FirstTime;
                        DateTime LastTime;
                        double[][] resultData;

                        XmlNodeList LocalList;

                        #region "xml load"
                        try
                        {
                            LocalList = xd.GetElementsByTagName("DataFormat");
                            // A DataFormat of "HEX" selects the packed per-sample
                            // <DataTime>/<Data>/<DataFit> layout. Anything else, or a missing tag,
                            // selects the numbered <TimeN>/<DataN> layout with comma-separated
                            // values.
                            if (LocalList[0].InnerText == "HEX") bdataLoadFail = true;
                        }
                        catch (Exception ex)
                        {
                            bdataLoadFail = false;
                            MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                        }
                        try
                        {
                            LocalList = xd.GetElementsByTagName("DataCount");
                            // nData comes from the DataCount tag in either layout and sets how
                            // many rows are read and written.
                            nData = Int32.Parse(LocalList[0].InnerXml);
                        }
                        catch { }
                        try
                        {
                            LocalList = xd.GetElementsByTagName("PixelNum");
                            nPixel = Int32.Parse(LocalList[0].InnerXml);
                        }
                        catch { }
                        // If the counts failed to parse, they stay 0 and the file gets a
                        // header-only CSV.
                        xdata = new double[nPixel];
                        fTime = new string[nData];
                        FirstTime = new DateTime();

                        // There is one row per sample, each pre-sized to nPixel zeros, so a sample
                        // that later fails to parse still writes zeros.
                        resultData = new double[nData][];
                        for (int t = 0; t < nData; t++)
                            resultData[t] = new double[nPixel];
                        try
                        {
                            LocalList = xd.GetElementsByTagName("Wavelength");
                            // A Wavelength list shorter than nPixel throws at the first missing
                            // value, which leaves the rest of xdata at zero.
                            SplitStr = LocalList[0].InnerXml.Split(',');
                            for (int i = 0; i < nPixel; i++)
                            {
                                xdata[i] = Double.Parse(SplitStr[i]);
                            }
                        }
                        catch { }
                        try
                        {
                            XmlNodeList xn_DataTime = null, xn_HData = null;
                            XmlNodeList LocalList1 = null;
                            if(bdataLoadFail)
                            {
                                xn_DataTime = xd.GetElementsByTagName("DataTime");
                                xn_HData = xd.GetElementsByTagName("Data");
                                LocalList1 = xd.GetElementsByTagName("DataFit");
                            }

                            // Both layouts fill fTime[i] with seconds since the first sample and
                            // resultData[i] with intensities.
                            for (int i = 0; i < nData; i++)
                            {
                                int j = 0;
                                if(bdataLoadFail)
                                {
                                    // DataFit is optional. When the file has no DataFit elements
                                    // the offset stays 0. When it has them, there must be one per
                                    // sample, because it is indexed by i.
                                    if (LocalList1.Count != 0)
                                        j = Int32.Parse(LocalList1[i].InnerXml);
                                    if (i == 0)
                                        FirstTime = DateTime.ParseExact(xn_DataTime[i].InnerXml, "yyyyMMdd'_'HH':'mm':'ss.FFF", null);
                                    DateTime LocalTime = DateTime.ParseExact(xn_DataTime[i].InnerXml, "yyyyMMdd'_'HH':'mm':'ss.FFF", null);
                                    // Stores the time as seconds since the first sample, with
                                    // three decimals. Ticks are 100 ns, so dividing by 10,000,000
                                    // gives seconds. Example: 1.25 s after the first sample yields
                                    // "1.250".
                                    fTime[i] = ((double)(LocalTime.Ticks - FirstTime.Ticks) / 10000000).ToString("F3");

                                    char[] hexData = xn_HData[i].InnerText.ToCharArray();
                                    // Same in-place conversion from ASCII to nibble as in
                                    // useSimdataList: '0' to '9' become 0 to 9, and 'A' becomes
                                    // 10.
                                    for (int c = 0; c < hexData.Length; c++)
                                    {
                                        hexData[c] = (char)(hexData[c] - '0' > 9 ? hexData[c] - '7' : hexData[c] - '0');
                                    }
                                    // Same four-digit grouping as the simulation loader:
                                    // (d2<<12)+(d3<<8)+(d0<<4)+d1 minus the DataFit offset j. This
                                    // keeps exported CSV values identical to what playback uses.
                                    for (int c = 0; c < hexData.Length / 4; c++)
                                    {
                                        resultData[i][c] = (hexData[c * 4 + 2] << 12) + (hexData[c * 4 + 3] << 8) + hexData[c * 4 + 1] + (hexData[c * 4] << 4) - j;
                                    }
                                }
                                else
                                {
                                    // The numbered layout names its tags by 1-based sample number,
                                    // so i = 0 reads Time1 and Data1.
                                    LocalList = xd.GetElementsByTagName("Time"+(i+1));
                                    LocalList1 = xd.GetElementsByTagName("Data"+(i+1));
                                    SplitStr = LocalList1[0].InnerXml.Split(',');
                                    if (i == 0)
                                        FirstTime = DateTime.ParseExact(LocalList[0].InnerXml, "yyyyMMdd'_'HH':'mm':'ss.FFF", null);
                                    DateTime LocalTime = DateTime.ParseExact(LocalList[0].InnerXml, "yyyyMMdd'_'HH':'mm':'ss.FFF", null);
                                    fTime[i] = ((double)(LocalTime.Ticks - FirstTime.Ticks) / 10000000).ToString("F3");
                                    // The row is replaced by an array sized from the number of
                                    // values in the tag, not from nPixel.
                                    resultData[i] = Array.ConvertAll(SplitStr, Double.Parse);
                                }
                            }
                        }
                        catch { }
                        strSaveFile = sdl.FileName.Replace(".csv", "_" + dataSelected[nodeCnt] + ".csv");
                        FileInfo fi1 = new FileInfo(strSaveFile);
                        // Create makes the target file or truncates an existing one, so an earlier
                        // export with the same name is overwritten.
                        var fi = fi1.Create();
                        myStream = fi;
                        if (myStream != null)
                        {
                            StreamWriter sw = new StreamWriter(myStream);
                            // Header example: two pixels at 400.1 and 400.6 give
                            // "Time,400.100000,400.600000".
                            head = "Time";

                            for (int i = 0; i < nPixel; i++)
                            {
                                head += "," + xdata[i].ToString("F6");
                            }
                            head += Environment.NewLine;
                            sw.Write(head);
                            sw.Close();
                        }

                        // The file is reopened for append once per row, so each row is flushed as
                        // soon as it is written.
                        for (int i = 0; i < nData; i++)
                        {
                            StreamWriter sw = File.AppendText(strSaveFile);
                            if (File.Exists(strSaveFile))
                            {
                                String strOutput;
                                strOutput = fTime[i];
                                for (int j = 0; j < nPixel; j++)
                                {
                                    // Example row: time "1.250" with intensities 12 and 3.456
                                    // gives "1.250,12.00,3.46".
                                    strOutput += "," + resultData[i][j].ToString("F2");
                                }
                                strOutput += Environment.NewLine;
                                sw.Write(strOutput);
                                sw.Close();
                            }
                        }
                        #endregion
                    }
                    // Incremented whether or not the file existed, so dataSelected[nodeCnt] stays
                    // aligned with the path being processed.
                    nodeCnt++;
                    // The progress value is a percentage of the selected nodes, so 3 of 4 gives
                    // 75.
                    Invoke(new MethodInvoker(delegate () { m_ProgressWF.progressBar.Position = (int)(100.0 * nodeCnt / SelectedCnt); }));
                    Invoke(new MethodInvoker(delegate () { m_ProgressWF.strDataCount.Text = nodeCnt.ToString()+ "/"+ SelectedCnt.ToString(); }));
                    Application.DoEvents();
                }
                // The final state stays on screen for one second before the dialog closes.
                Thread.Sleep(1000);
                m_ProgressWF.Close();
            }
        }

        /// <summary>
        /// Deletes the selected files only when none is loaded (image 4). The path is
        /// DataSourcePath\folder\name.spd. The watcher's Deleted event then removes the nodes.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A single loaded file (icon 4) anywhere in the selection blocks the whole delete, and
            // nothing is removed.
            bool isNotUse = true;
            foreach (Node node in DataDevExTree.SelectedNodes)
            {
                if (node.ImageIndex == 4) isNotUse = false;
            }
            if (isNotUse)
            {
                // The prompt does not list the files. OK deletes the file of every selected node.
                if (DialogResult.OK == MessageBox.Show(": " + "\nDo you want to delete file(s)?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    foreach (Node node in DataDevExTree.SelectedNodes)
                    {
                        // Example: with DataSourcePath ending in "\", folder "Run1" and node "a"
                        // give DataSourcePath + "Run1\a.spd".
                        FileInfo fi1 = new FileInfo(MDIMainFrm.DataSourcePath + node.Parent.Text.ToString() +
                            "\\" + node.Text.ToString() + ".spd");
                        fi1.Delete();
                    }
                }
            }
            else
            {
                MessageBox.Show("The file is being used. This can not be deleted.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Loads every node marked as loaded (image 4) into MDIMainFrm.m_SimulData for playback on
        /// simulation slot 31, and resets the slot's playback counters and graphs. Parse failures
        /// in one section are logged, and the rest of the file still loads.
        /// </summary>
        public void useSimdataList()
        {
            // Rebuilds the whole load list from the tree. Every node showing the "loaded" image
            // (index 4) becomes an entry, so the tree icons are the single source of truth for
            // what is loaded.
            MDIMainFrm.m_SimulData.Clear();
            // Clear is called on the old list first, so m_SimulData must not be null on entry. The
            // list is then dropped, and a full collection with pending finalizers runs before the
            // replacement is allocated.
            MDIMainFrm.m_SimulData = null;            
            GC.Collect();
            GC.WaitForPendingFinalizers();

            MDIMainFrm.m_SimulData = new List<MDIMainFrm.LoadSimulData>();
            // Only two levels are walked: folders under the root, and files under each folder.
            for (int i = 0; i < DataDevExTree.Nodes[0].Nodes.Count; i++)
            {
                for (int i1 = 0; i1 < DataDevExTree.Nodes[0].Nodes[i].Nodes.Count; i1++)
                {
                    if (DataDevExTree.Nodes[0].Nodes[i].Nodes[i1].ImageIndex == 4)
                    {
                        // The tree's PathSeparator is ";", so FullPath splits into root text,
                        // folder and file name. Index 1 is the folder and index 2 is the file name
                        // without extension.
                        string[] dBpackName = DataDevExTree.Nodes[0].Nodes[i].Nodes[i1].FullPath.ToString().Split(';');

                        // Example: folder "Run1" with file node "a" gives DataName "a" and
                        // loadDataName "Run1\a.spd".
                        MDIMainFrm.LoadSimulData newItem = default(MDIMainFrm.LoadSimulData);
                        newItem.DataName = dBpackName[2];
                        newItem.loadDataName = dBpackName[1] + "\\" + dBpackName[2] + ".spd";
                        MDIMainFrm.m_SimulData.Add(newItem);
                    }
                }
            }

            // Running sum of DataCount over all files, which becomes loadSimDataCnt at the end.
            int TotalDataCnt = 0;
            // One XmlDocument is reused across files. Each Load replaces its content.
            XmlDocument LoadData = new XmlDocument();

            for (int i = 0; i < MDIMainFrm.m_SimulData.Count; i++)
            {
                bool bDataLoadFail = false;
                // LoadSimulData is copied out of the list, filled in, and written back at the end
                // of the loop. Edits to this local variable have no effect until that assignment.
                MDIMainFrm.LoadSimulData list = MDIMainFrm.m_SimulData[i];               
                string sFile = MDIMainFrm.DataSourcePath + "\\" + list.loadDataName;
                string[] SplitStr;
                FileInfo finfo = new FileInfo(sFile);
                // A file that no longer exists keeps the entry built from the tree with no data
                // and DataCount 0, so it adds nothing to the total.
                if (finfo.Exists)
                {
                    // The shared weak reference is pointed at the reused document before each
                    // load.
                    MDIMainFrm.WeakLoadData = new WeakReference(LoadData);
                    try
                    {
                        // A failed load is only logged. The sections below still run, and their
                        // own catch blocks handle tags they cannot find.
                        LoadData.Load(sFile);
                    }
                    catch(Exception ex)
                    {
                        MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                    }

                    try
                    {
                        XmlNodeList LocalList = LoadData.GetElementsByTagName("DataFormat");
                        // Same HEX test as in databaseExport. Any other value, or a missing tag,
                        // selects the numbered TimeN/DataN layout.
                        if (LocalList[0].InnerText == "HEX") bDataLoadFail = true;
                    }
                    catch (Exception ex)
                    {
                        bDataLoadFail = false;
                    }
                    try
                    {
                        XmlNodeList LocalList = LoadData.GetElementsByTagName("Time");
                        // The file-level Time is the timestamp given to the base DarkData and
                        // RefData entries. If it is missing, fileTime keeps its default value, so
                        // those entries sort before every sample.
                        list.fileTime = DateTime.ParseExact(LocalList[0].InnerXml, "yyyyMMdd_HH:mm:ss.fff", null);
                    }
                    catch(Exception ex)
                    {}

                    try
                    {
                        XmlNodeList LocalList;
                        if (bDataLoadFail)
                        {
                            LocalList = LoadData.GetElementsByTagName("Data");
                            // In HEX files the sample count comes from counting <Data> elements,
                            // not from DataCount. Note that GetElementsByTagName matches exact
                            // names, so "DataTime" and "DataFit" elements are not included in this
                            // count.
                            list.DataCount = LocalList.Count;
                            TotalDataCnt += list.DataCount;
                        }
                        else
                        {
                           LocalList = LoadData.GetElementsByTagName("DataCount");
                            // DataCount is added to the total only when it parses. A missing tag
                            // leaves 0 for this file.
                            list.DataCount = Int32.Parse(LocalList[0].InnerXml);
                            TotalDataCnt += list.DataCount;

                        }
                    }
                    catch(Exception ex)
                    {
                        MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                    }

                    try
                    {
                        XmlNodeList LocalList = LoadData.GetElementsByTagName("PixelNum");
                        list.pixelNum = Int32.Parse(LocalList[0].InnerXml);
                    }
                    catch (Exception ex)
                    {
                        MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                    }
                    // These arrays are sized from DataCount and pixelNum read above. If either tag
                    // failed to parse, the size is 0 and the later loops simply do nothing for
                    // this file.
                    list.RawDataInfo = new MDIMainFrm.SimRawDataInfo[list.DataCount];
                    list.DarkDataInfo = new List<MDIMainFrm.SimDarkRefDataInfo>() ;
                    list.RefDataInfo = new List<MDIMainFrm.SimDarkRefDataInfo>();
                    // WaveLength and Irradiance start as zero arrays of pixelNum length. Each is
                    // replaced as a whole when its tag parses, and then takes the length of the
                    // parsed list.
                    list.WaveLength = new double[list.pixelNum];
                    list.Irradiance = new double[list.pixelNum];
                    try
                    {
                        XmlNodeList LocalList = LoadData.GetElementsByTagName("Wavelength");
                        SplitStr = LocalList[0].InnerXml.Split(',');
                        list.WaveLength = Array.ConvertAll(SplitStr, Double.Parse);
                        // Each sample's integer buffer is sized from the wavelength count rather
                        // than PixelNum. The HEX decoder writes into it in place, so it must exist
                        // before the data loop.
                        for (int i2 = 0; i2 < list.DataCount; i2++)
                            list.RawDataInfo[i2].DataArray = new int[SplitStr.Length];
                    }
                    catch (Exception ex)
                    {
                        MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                    }

                    try
                    {
                        XmlNodeList LocalList = LoadData.GetElementsByTagName("IrradianceCoeff");
                        SplitStr = LocalList[0].InnerXml.Split(',');
                        list.Irradiance = Array.ConvertAll(SplitStr, Double.Parse);
                    }
                    catch (Exception ex)
                    {
                        MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                    }
                    // Dark Data Load
                    try
                    {
                        XmlNodeList LocalList;
                        LocalList = LoadData.GetElementsByTagName("DarkData");
                        // The base dark spectrum is parsed as doubles and shares this file's
                        // WaveLength array.
                        SplitStr = LocalList[0].InnerXml.Split(',');
                        MDIMainFrm.SimDarkRefDataInfo newDarkDataInfo;
                        newDarkDataInfo.getTime = list.fileTime;
                        newDarkDataInfo.Wavelength = list.WaveLength;
                        newDarkDataInfo.DataArray = Array.ConvertAll(SplitStr, Double.Parse);
                        list.DarkDataInfo.Add(newDarkDataInfo);
                    }
                    catch (Exception ex)
                    {
                        MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                    }
                    // Ref Data Load
                    try
                    {
                        XmlNodeList LocalList;
                        LocalList = LoadData.GetElementsByTagName("RefData");
                        SplitStr = LocalList[0].InnerXml.Split(',');
                        MDIMainFrm.SimDarkRefDataInfo newRefDataInfo;
                        newRefDataInfo.getTime = list.fileTime;
                        newRefDataInfo.Wavelength = list.WaveLength;
                        newRefDataInfo.DataArray = Array.ConvertAll(SplitStr, Double.Parse);
                        list.RefDataInfo.Add(newRefDataInfo);
                    }
                    catch (Exception ex)
                    {
                        MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                    }
                    // Reset Dark Data Load
                    try
                    {
                        XmlNodeList LocalList = LoadData.GetElementsByTagName("ResetDarkTime");
                        XmlNodeList LocalList1 = LoadData.GetElementsByTagName("ResetDarkData");
                        // ResetDarkTime and ResetDarkData are paired by index. A time list shorter
                        // than the data list throws and drops the remaining resets. Entries are
                        // appended after the base dark in document order, and the time matching
                        // below expects getTime to rise along the list.
                        for (int i2 = 0; i2 < LocalList1.Count; i2++)
                        {
                            MDIMainFrm.SimDarkRefDataInfo newDarkDataInfo;
                            newDarkDataInfo.getTime = DateTime.ParseExact(LocalList[i2].InnerXml, "yyyyMMdd_HH:mm:ss.fff", null);
                            SplitStr = LocalList1[i2].InnerXml.Split(',');
                            newDarkDataInfo.Wavelength = list.WaveLength;
                            newDarkDataInfo.DataArray = Array.ConvertAll(SplitStr, Double.Parse);
                            list.DarkDataInfo.Add(newDarkDataInfo);
                        }                      
                    }
                    catch (Exception ex)
                    {
                        MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                    }
                    // Reset Ref Data Load
                    try
                    {
                        XmlNodeList LocalList = LoadData.GetElementsByTagName("ResetRefTime");
                        XmlNodeList LocalList1 = LoadData.GetElementsByTagName("ResetRefData");
                        // Reference resets follow the same pairing and append order as the dark
                        // resets.
                        for (int i2 = 0; i2 < LocalList1.Count; i2++)
                        {
                            MDIMainFrm.SimDarkRefDataInfo newRefDataInfo;
                            newRefDataInfo.getTime = DateTime.ParseExact(LocalList[i2].InnerXml, "yyyyMMdd_HH:mm:ss.fff", null);
                            SplitStr = LocalList1[i2].InnerXml.Split(',');
                            newRefDataInfo.Wavelength = list.WaveLength;
                            newRefDataInfo.DataArray = Array.ConvertAll(SplitStr, Double.Parse);
                            list.RefDataInfo.Add(newRefDataInfo);
                        }
                       
                    }
                    catch (Exception ex)
                    {
                        MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                    }
                    // Data Load

                    try
                    {
                        XmlNodeList xnList = null, xnList_Hex = null, xnList_Fit_Hex = null;
                        if (bDataLoadFail)
                        {
                            xnList = LoadData.GetElementsByTagName("DataTime");
                            xnList_Hex = LoadData.GetElementsByTagName("Data");
                            xnList_Fit_Hex = LoadData.GetElementsByTagName("DataFit");
                        }
                        // One pass per sample reads the timestamp, then the dark and reference
                        // indices, then the intensities. An exception in any sample ends the loop
                        // and leaves the later samples with default values.
                        for (int i2 = 0; i2 < list.DataCount; i2++)
                        {
                            int fit_hex_value = 0;
                            list.RawDataInfo[i2].RefIndex = -1;
                            list.RawDataInfo[i2].DarkIndex = -1;
                            if(bDataLoadFail)
                            {
                                // HEX files take each sample's time from the DataTime element at
                                // the same position.
                                list.RawDataInfo[i2].getTime = DateTime.ParseExact(xnList[i2].InnerXml, "yyyyMMdd_HH:mm:ss.fff", null);
                                if (xnList_Fit_Hex.Count != 0)
                                    fit_hex_value = Int32.Parse(xnList_Fit_Hex[i2].InnerXml);
                            }
                            else
                            {

                                xnList = LoadData.GetElementsByTagName("Time" + (i2+1).ToString());
                                // A 21-character stamp carries three fraction digits
                                // ("yyyyMMdd_HH:mm:ss.fff" is 8+1+8+1+3). Any other length is
                                // parsed as four fraction digits. Other fraction lengths throw and
                                // end the sample loop for this file through the catch below.
                                if (xnList[0].InnerXml.Length == 21)
                                    list.RawDataInfo[i2].getTime = DateTime.ParseExact(xnList[0].InnerXml, "yyyyMMdd_HH:mm:ss.fff", null);
                                else
                                    list.RawDataInfo[i2].getTime = DateTime.ParseExact(xnList[0].InnerXml, "yyyyMMdd_HH:mm:ss.ffff", null);
                            }
                            // With more than one dark entry, the sample is matched by time. With
                            // exactly one, every sample uses index 0. With none, DarkIndex keeps
                            // the -1 set above, so consumers must treat -1 as "no dark available".
                            if (list.DarkDataInfo.Count > 1)
                            {
                                // Example: dark times 10:00, 10:05 and 10:10. A sample at 10:07 is
                                // not in [10:00, 10:05) but is in [10:05, 10:10), so it gets index
                                // 1. A sample at 10:12 reaches the last entry and gets 2. A sample
                                // before 10:00 also gets 2, because no interval holds it.
                                for (int i3 = 0; i3 < list.DarkDataInfo.Count; i3++)
                                {
                                    if (i3 == list.DarkDataInfo.Count-1)
                                    {
                                        list.RawDataInfo[i2].DarkIndex = list.DarkDataInfo.Count - 1;
                                        break;
                                    }
                                    else if (list.RawDataInfo[i2].getTime >= list.DarkDataInfo[i3].getTime &&
                                        list.RawDataInfo[i2].getTime < list.DarkDataInfo[i3 + 1].getTime)
                                    {
                                        list.RawDataInfo[i2].DarkIndex = i3;
                                        break;
                                    }
                                }
                            }
                            else if(list.DarkDataInfo.Count == 1)
                                list.RawDataInfo[i2].DarkIndex = 0;


                            // Same interval rule as the dark match, applied to the reference
                            // spectra. RefIndex stays -1 when the file holds no reference data.
                            if (list.RefDataInfo.Count > 1)
                            {
                                for (int i3 = 0; i3 < list.RefDataInfo.Count; i3++)
                                {
                                    if (i3 == list.RefDataInfo.Count - 1)
                                    {
                                        list.RawDataInfo[i2].RefIndex = list.RefDataInfo.Count - 1;
                                        break;
                                    }
                                    else if (list.RawDataInfo[i2].getTime >= list.RefDataInfo[i3].getTime &&
                                        list.RawDataInfo[i2].getTime < list.RefDataInfo[i3 + 1].getTime)
                                    {
                                        list.RawDataInfo[i2].RefIndex = i3;
                                        break;
                                    }
                                }
                            }
                            else if (list.RefDataInfo.Count == 1)
                                list.RawDataInfo[i2].RefIndex = 0;

                            if(bDataLoadFail)
                            {
                                // HEX Data elements are indexed by sample, like DataTime, so
                                // element i2 belongs to sample i2.
                                char[] hexData = xnList_Hex[i2].InnerText.ToCharArray();
                                // Turns each ASCII hex digit into its nibble value in place.
                                // Digits give c-'0'. Letters above '9' give c-'7', so 'A' becomes
                                // 10. Only upper-case digits map correctly.
                                for (int i3 = 0; i3 < hexData.Length; i3++)
                                {
                                    hexData[i3] = (char)(hexData[i3] - '0' > 9 ? hexData[i3] - '7' : hexData[i3] - '0');
                                }
                                // Decodes each group of four hex digits d0 d1 d2 d3 as
                                // (d2<<12)+(d3<<8)+(d0<<4)+d1, then subtracts the DataFit offset.
                                // Example: the digits "0A12" give 0x1000+0x200+0x00+0xA = 4618
                                // before the offset. Any trailing characters beyond a multiple of
                                // four are ignored.
                                for (int i3 = 0; i3 < hexData.Length / 4; i3++)
                                {
                                    list.RawDataInfo[i2].DataArray[i3] = (hexData[i3 * 4 + 2] << 12) +
                                        (hexData[i3 * 4 + 3] << 8) + hexData[i3 * 4 + 1] + (hexData[i3 * 4] << 4) - fit_hex_value;
                                }
                            }
                            else
                            {                               
                                // In the numbered layout, sample i2 reads the tag Data(i2+1).
                                xnList_Hex = LoadData.GetElementsByTagName("Data" + (i2 + 1).ToString());
                                SplitStr = xnList_Hex[0].InnerText.Split(',');
                                // In the numbered layout the buffer is replaced wholesale. The
                                // values are parsed as double and then truncated to int.
                                list.RawDataInfo[i2].DataArray = Array.ConvertAll(SplitStr, s => (int)Double.Parse(s));
                            }
                            
                        }
                    }
                    catch (Exception ex)
                    {
                        MDIMainFrm.TRACELOG(ex.Message, ex.StackTrace, 0, true);
                    }

                }
                // Writes the filled copy back into the list, replacing the entry built from the
                // tree.
                MDIMainFrm.m_SimulData[i] = list;
            }
            // Playback read cursors restart at the first file. The data counter starts at 1, which
            // matches the 1-based TimeN/DataN element numbering.
            MDIMainFrm.m_SpectraData[31].pDataProcessing.CurSimReadFileCnt = 0;
            MDIMainFrm.m_SpectraData[31].pDataProcessing.CurSimReadDataCnt = 1;
            MDIMainFrm.m_SpectraData[31].pDataProcessing.CurSimReadPerTot = 0;
            // The total is the sum of the DataCount values of all loaded files. Callers use a
            // value of 0 to decide that nothing is loaded.
            MDIMainFrm.loadSimDataCnt = TotalDataCnt;
            // With files loaded, the trend graph is cleared and the simulation boundaries are set
            // up again. With none, the trend graph and RealPlot are both cleared.
            if (MDIMainFrm.m_SimulData.Count > 0)
            {
                (MDIMainFrm.m_SpectraData[31].TrendGraph as Graph).ClearData();
                MDIMainFrm.m_SpectraData[31].pDataProcessing.SimBoundaryInit();
            }
            else
            {
                (MDIMainFrm.m_SpectraData[31].TrendGraph as Graph).ClearData();
                (MDIMainFrm.m_SpectraData[31].RealPlot as Plot).ClearData();
            }

            int curcnt = MDIMainFrm.m_SpectraData[31].pDataProcessing.CurSimReadPerTot;
            // CurSimReadPerTot was just reset, so the caption reads "Data Count : 0 / " followed
            // by the total.
            MDIMainFrm.m_SpectraData[31].strSimInfo.Caption = "Data Count : " + curcnt.ToString() + " / " +    MDIMainFrm.loadSimDataCnt.ToString() + "\r\n";
        }

        /// <summary>
        /// Converts a hex string two characters at a time into bytes. An odd length throws on the
        /// last Substring.
        /// </summary>
        public static byte[] StringToByteArray(String hex)
        {
            // Takes every even start index and parses the two characters from there as base 16.
            // Example: "0A1F" yields {0x0A, 0x1F}, that is {10, 31}.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
        #endregion

        private void fileSystemWatcher1_Changed(object sender, FileSystemEventArgs e)
        {            
        }

        /// <summary>
        /// Adds a node for a newly created .spd file that is one folder deep, creating the folder
        /// node if needed. The SynchronizingObject set to this control keeps the handler on the UI
        /// thread.
        /// </summary>
        private void fileSystemWatcher1_Created(object sender, FileSystemEventArgs e)
        {
            // Mono gives the path with '/', so both sides are compared with '\'.
            string[] createData = e.FullPath.Replace('/', '\\').Replace(MDIMainFrm.DataSourcePath.Replace('/', '\\'), "").Replace(".spd", "").Split('\\');
            // Every new file starts as not loaded (icon 3).
            int filetype = 3;
            // Only files exactly one folder below DataSourcePath are added, the same depth
            // refreshDataTree lists.
            if (createData.Length == 2)
            {
                int fileindex = -1;
                for (int i = 0; i < AnalData.Nodes.Count; i++)
                {
                    if (AnalData.Nodes[i].Text == createData[0])
                    {
                        fileindex = i;
                        break;
                    }
                }
                if (fileindex < 0)
                {
                    DevComponents.AdvTree.Node tmpRoot1 = new DevComponents.AdvTree.Node(createData[0]);
                    DevComponents.AdvTree.Node tmpChild2 = new DevComponents.AdvTree.Node(createData[1]);
                    tmpRoot1.ImageIndex = 2;
                    tmpChild2.ImageIndex = filetype;
                    AnalData.Nodes.Add(tmpRoot1);
                    AnalData.Nodes[AnalData.Nodes.Count - 1].Nodes.Add(tmpChild2);
                    // The new file's folder is expanded so that the addition is visible.
                    tmpChild2.Parent.Expand();
                }
                else
                {
                    DevComponents.AdvTree.Node tmpChild = new DevComponents.AdvTree.Node(createData[1]);
                    tmpChild.ImageIndex = filetype;
                    AnalData.Nodes[fileindex].Nodes.Add(tmpChild);
                    tmpChild.Parent.Expand();
                }
            }
        }

        /// <summary>
        /// Removes the node for a deleted file, and its folder node once that folder is empty.
        /// Nothing happens if the folder is not in the tree.
        /// </summary>
        private void fileSystemWatcher1_Deleted(object sender, FileSystemEventArgs e)
        {
            // Mono gives the path with '/', so both sides are compared with '\'.
            string[] createData = e.FullPath.Replace('/', '\\').Replace(MDIMainFrm.DataSourcePath.Replace('/', '\\'), "").Replace(".spd", "").Split('\\');            
            int fileindex1 = -1;
            int fileindex2 = -1;
            for (int i = 0; i < AnalData.Nodes.Count; i++)
            {
                if (AnalData.Nodes[i].Text == createData[0])
                {
                    fileindex1 = i;
                    break;
                }
            }
            // A deleted file whose folder has no node is ignored.
            if (fileindex1 < 0)
                return;
            for (int i = 0; i < AnalData.Nodes[fileindex1].Nodes.Count; i++)
            {
                if (AnalData.Nodes[fileindex1].Nodes[i].Text == createData[1])
                {
                    fileindex2 = i;
                    break;
                }
            }
            // fileindex2 stays -1 when the file node is not found.
            AnalData.Nodes[fileindex1].Nodes.RemoveAt(fileindex2);
            // An emptied folder node is removed as well, so the tree only shows folders that hold
            // at least one file.
            if (AnalData.Nodes[fileindex1].Nodes.Count == 0)
            {
                AnalData.Nodes.RemoveAt(fileindex1);
            }
        }

        /// <summary>
        /// Re-creates a renamed file's node under its new name while keeping its load icon. If the
        /// old node is not found, nothing changes.
        /// </summary>
        private void fileSystemWatcher1_Renamed(object sender, RenamedEventArgs e)
        {
            // Example: an old path of DataSourcePath + "Run1\a.spd" gives {"Run1", "a"}. Only such
            // one-folder paths are handled.
            string[] createData = e.OldFullPath.Replace(MDIMainFrm.DataSourcePath, "").Replace(".spd", "").Split('\\');
            if (createData.Length == 2)
            {
                int fileindex1 = -1;
                int fileindex2 = -1;
                for (int i = 0; i < AnalData.Nodes.Count; i++)
                {
                    if (AnalData.Nodes[i].Text == createData[0])
                    {
                        fileindex1 = i;
                        break;
                    }
                }
                // fileindex1 is still -1 here if the folder was not found.
                for (int i = 0; i < AnalData.Nodes[fileindex1].Nodes.Count; i++)
                {
                    if (AnalData.Nodes[fileindex1].Nodes[i].Text == createData[1])
                    {
                        fileindex2 = i;
                        break;
                    }
                }
                int filetype = 3;
                if (fileindex1 != -1 && fileindex2 != -1)
                {
                    // The old node's icon is kept, so a loaded file stays marked as loaded after
                    // it is renamed.
                    filetype = AnalData.Nodes[fileindex1].Nodes[fileindex2].ImageIndex;

                    AnalData.Nodes[fileindex1].Nodes.RemoveAt(fileindex2);
                    if (AnalData.Nodes[fileindex1].Nodes.Count == 0)
                    {
                        AnalData.Nodes.RemoveAt(fileindex1);
                    }

                    // e.Name is relative to the watched path, so the new name splits into folder
                    // and file directly. A folder node removed above (its only file was renamed)
                    // is made again.
                    createData = e.Name.Replace(MDIMainFrm.DataSourcePath, "").Replace(".spd", "").Split('\\');
                    fileindex1 = -1;
                    for (int i = 0; i < AnalData.Nodes.Count; i++)
                    {
                        if (AnalData.Nodes[i].Text == createData[0])
                        {
                            fileindex1 = i;
                            break;
                        }
                    }
                    if (fileindex1 < 0)
                    {
                        DevComponents.AdvTree.Node tmpRoot = new DevComponents.AdvTree.Node(createData[0]);
                        tmpRoot.ImageIndex = 2;
                        AnalData.Nodes.Add(tmpRoot);
                        fileindex1 = AnalData.Nodes.Count - 1;
                    }
                    // The renamed file's node is added at the end of its folder's children.
                    DevComponents.AdvTree.Node tmpChild = new DevComponents.AdvTree.Node(createData[1]);
                    tmpChild.ImageIndex = filetype;
                    AnalData.Nodes[fileindex1].Nodes.Add(tmpChild);
                }
            }
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // Starts inline editing of the selected node. The file on disk is renamed in
            // DataDevExTree_AfterCellEdit when the edit ends.
            DataDevExTree.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Renames the .spd file on disk to match the edited node text. Events are paused around
        /// the move so the watcher does not also process the rename. An empty text or a failed move
        /// restores the old text.
        /// </summary>
        private void DataDevExTree_AfterCellEdit(object sender, CellEditEventArgs e)
        {
            try
            {
                // This is wired to both BeforeCellEdit and AfterCellEdit. Before editing, NewText
                // is expected to equal the current text, so the move is to the same name.
                string sDir = MDIMainFrm.DataSourcePath + DataDevExTree.SelectedNode.Parent.Text + "\\";
                // Events are off from before the move until after it, so the watcher's Renamed
                // handler does not remove and re-add a node that this edit has already renamed.
                fileSystemWatcher1.EnableRaisingEvents = false;
                if (e.NewText != "")
                {
                    try
                    {
                        // e.Cell.Text still holds the old name here and e.NewText the new one.
                        // Example: renaming "a" to "b" in "Run1" moves Run1\a.spd to Run1\b.spd.
                        File.Move(sDir + e.Cell.Text + ".spd", sDir + e.NewText + ".spd");
                    }
                    catch (Exception fileerr)
                    {
                        // Setting NewText back to the old text makes the node keep its old name
                        // when the move fails, for example when a file with the new name already
                        // exists.
                        e.NewText = e.Cell.Text;
                        MessageBox.Show(fileerr.Message);
                    }
                }
                else
                    e.NewText = e.Cell.Text;
                fileSystemWatcher1.EnableRaisingEvents = true;
            }
            catch { }
        }

        private void TsmSnapShotexport_Click(object sender, EventArgs e)
        {
            // Exports the selected snapshot to a CSV chosen by the user. The dialog's filter index
            // picks the separator in SnapToTextData.
            SaveFileDialog sfdExportText = new SaveFileDialog();
            sfdExportText.Title = "Save Spectra Data";
            sfdExportText.InitialDirectory = "C:\\Program Files\\RenneRa\\ValteVio\\Data";
            sfdExportText.Filter = "Text Files(*.csv)|*.csv|All files(*.*)|*.*";

            if (sfdExportText.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Opening with FileShare.None first detects a file locked by another program.
                    // That surfaces as IOException and the "in use" message.
                    FileStream fs = new FileStream(sfdExportText.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
                    // The probe stream is closed at once so that SaveData can create the file
                    // again.
                    fs.Dispose();
                    // An IOException thrown inside SaveData also lands in the catch below.
                    if (!SaveData(sfdExportText.FileName, sfdExportText.FilterIndex))
                        MessageBox.Show("You can not create the file", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (IOException io)
                {
                    MessageBox.Show(Properties.Resources.usingFile, sfdExportText.FileName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Creates or truncates FilePath and writes the text from SnapToTextData in one call. It
        /// returns false only on the null-stream branch, and other failures throw to the caller.
        /// </summary>
        public bool SaveData(string FilePath, int Mode)
        {
            FileInfo fileSave = new FileInfo(FilePath);
            var stream = fileSave.Create();
            Stream myStream = stream;
            if (stream != null)
            {
                StreamWriter sw = new StreamWriter(myStream);
                sw.Write(SnapToTextData(Mode));
                sw.Close();
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// The filter index chooses the separator: 1 for comma and 2 for tab, with comma for
        /// anything else. Rows are 1-based pixel number, wavelength (F6) and intensity.
        /// </summary>
        private string SnapToTextData(int separatorMode)
        {
            string textToSave = "";
            string separatorString = ",";
            if (separatorMode == 1)
                separatorString = ",";
            else if (separatorMode == 2)
                separatorString = "\t";
            // The node Tag holds the snapshot's index in m_Snapshot, as set by AddSnapShot.
            int xmlIndex = int.Parse(SnapShotTree.SelectedNode.Tag.ToString());
            double[] IntensityData = MDIMainFrm.m_Snapshot[xmlIndex].SnapShotData;
            double[] WLData = MDIMainFrm.m_Snapshot[xmlIndex].SnapShotWL;

            // Layout: an [Information] section with the measurement time, then a [Data] section
            // with a header row and one row per pixel.
            textToSave = textToSave + "[Information]" + Environment.NewLine;
            textToSave = textToSave + "Measurement Time : " +
                MDIMainFrm.m_Snapshot[xmlIndex].SnapShotDT.ToString("yyyy'/'MM'/'dd   HH':'mm':'ss.FFF") + Environment.NewLine;
            textToSave = textToSave + "[Data]" + Environment.NewLine;
            textToSave = textToSave + "Pixel" + separatorString + "Wavelength(nm)" + separatorString + "Intensity(Counts)";
            textToSave += Environment.NewLine;
            for (int value = 0; value < MDIMainFrm.m_Snapshot[xmlIndex].SnapShotData.Length; value++)
            {
                // Example in comma mode: pixel index 0, wavelength 400.12345678 and intensity 52
                // give "1,400.123457,52". Rounding to 7 places gives 400.1234568, and F6 then
                // shows 400.123457.
                textToSave = textToSave + (value + 1).ToString() + separatorString + Math.Round(WLData[value], 7).ToString("F6") + separatorString + IntensityData[value].ToString();
                textToSave += Environment.NewLine;
            }
            return textToSave;
        }

        private void SnapShotTree_NodeMouseDown(object sender, TreeNodeMouseEventArgs e)
        {
            // Hit-tests the snapshot tree. The menu appears only for snapshot leaves, which
            // AddSnapShot gives icon 6.
            dataTree = SnapShotTree.GetNodeAt(e.X, e.Y);
            // Context menus are suppressed while the simulation Pause button is enabled, that is,
            // while playback is running.
            if (dataTree != null && (MDIMainFrm.m_SpectraData[31] == null || !MDIMainFrm.m_SpectraData[31].bPause.Enabled))
            {
                if (e.Button == MouseButtons.Right)
                {
                    dataSindex = dataTree.Index;
                    if (dataSindex >= 0 && dataTree.ImageIndex == 6)
                    {
                        SnapShotMenu.Show(this, e.X + 10, e.Y);
                    }
                }
            }
        }

        private void DataDevExTree_NodeMouseDown(object sender, TreeNodeMouseEventArgs e)
        {

            // Same pause guard as for the snapshot tree: the menu is not offered while slot 31's
            // Pause button is enabled.
            dataTree = DataDevExTree.GetNodeAt(e.X, e.Y);
            if (dataTree != null && (MDIMainFrm.m_SpectraData[31] == null || !MDIMainFrm.m_SpectraData[31].bPause.Enabled))
            {
                if (e.Button == MouseButtons.Right)
                {
                    dataSindex = dataTree.Index;
                    // Only file nodes open the data menu. Folder nodes and the root do not.
                    if (dataSindex >= 0 && (dataTree.ImageIndex == 3 || dataTree.ImageIndex == 4))
                    {
                        // The enabled menu items reflect the selection. All unloaded allows only
                        // load, all loaded allows only unload, and a mix allows both. The "mix"
                        // case is what SimDataUpdate detects.
                        if(DataDevExTree.SelectedNodes.Count == 1)
                        {
                            // With one node selected, the clicked node's icon decides which items
                            // are enabled. With several, every selected node is checked.
                            if(dataTree.ImageIndex == 3)
                            {
                                tsmuse.Enabled = true;
                                tsmunuse.Enabled = false;
                                tsmunuseAll.Enabled = false;
                            }
                            else if (dataTree.ImageIndex == 4)
                            {
                                tsmuse.Enabled = false;
                                tsmunuse.Enabled = true;
                                tsmunuseAll.Enabled = true;
                            }
                        }
                        else
                        {
                            // loadAll stays true only if no selected node is unloaded, and
                            // unloadAll only if none is loaded. Example: two loaded nodes and one
                            // unloaded node clear both, so all three items are enabled.
                            bool loadAll = true;
                            bool unloadAll = true;
                            foreach (Node node in DataDevExTree.SelectedNodes)
                            {
                                if (node.ImageIndex == 4) unloadAll = false;
                                if (node.ImageIndex == 3) loadAll = false;
                            }
                            if (unloadAll)
                            {
                                tsmuse.Enabled = true;
                                tsmunuse.Enabled = false;
                                tsmunuseAll.Enabled = false;

                            }
                            else if(loadAll)
                            {
                                tsmuse.Enabled = false;
                                tsmunuse.Enabled = true;
                                tsmunuseAll.Enabled = true;

                            }
                            else
                            {
                                tsmuse.Enabled = true;
                                tsmunuse.Enabled = true;
                                tsmunuseAll.Enabled = true;
                            }
                        }
                        // The menu opens beside the cursor, offset 10 pixels to the right.
                        DataSMenu.Show(this, e.X + 10, e.Y);
                    }
                }
            }
        }

        private void SnapShotTree_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects whatever lies under the cursor, including null on empty space, before any
            // menu check.
            this.SnapShotTree.SelectedNode = this.SnapShotTree.GetNodeAt(e.X, e.Y);
            if (this.SnapShotTree.GetNodeAt(e.X, e.Y) != null)
            {
                if (e.Button == MouseButtons.Right)
                {
                    spvIndex = SnapShotTree.GetNodeAt(e.X, e.Y).Index;
                    // This handler offers the snapshot menu for icon-1 nodes, while
                    // SnapShotTree_NodeMouseDown offers it for icon-6 nodes.
                    if (spvIndex >= 0 && SnapShotTree.GetNodeAt(e.X, e.Y).ImageIndex == 1)
                        SnapShotMenu.Show(this, e.X, e.Y + 20);
                }
            }
        }

        #region export grid

        /// <summary>
        /// Regroups all snapshots by device text, with one child per snapshot labelled by its time
        /// to a tenth of a second. The Tag holds the snapshot index. The snapshot tab is selected
        /// so the user sees the new entry.
        /// </summary>
        public void AddSnapShot()
        {
            // Icon 6 marks snapshot leaves. SnapShotTree_NodeMouseDown tests for it, and
            // SnapToTextData reads those leaves' Tag.
            int snapshotIconNo = 6;
            // Puts the cached root back at position 0, so the tree shows the root this method
            // fills.
            SnapShotTree.Nodes[0] = SnapShotData;
            TabAnalExp.SelectedTabPageIndex = 2;
            // The tree is rebuilt from m_Snapshot in full on every call, so each snapshot appears
            // exactly once.
            SnapShotData.Nodes.Clear();
            foreach (var item in MDIMainFrm.m_Snapshot)
            {                
                int fileindex1 = -1;
                int fileindex2 = -1;
                for (int i = 0; i < SnapShotData.Nodes.Count; i++)
                {
                    // Snapshots are grouped by exact SnapShotDevInfo text, and the first snapshot
                    // of a device creates its group node.
                    if (SnapShotData.Nodes[i].Text == item.SnapShotDevInfo)
                    {
                        fileindex1 = i;
                        break;
                    }
                }
                if (fileindex1 < 0)
                {
                    DevComponents.AdvTree.Node tmpRoot1 = new DevComponents.AdvTree.Node(item.SnapShotDevInfo);
                    DevComponents.AdvTree.Node tmpChild2 = new DevComponents.AdvTree.Node(item.SnapShotDT.ToString("yyyyMMdd-HHmmss.f"));
                    tmpRoot1.Editable = false;
                    tmpChild2.Editable = false;
                    tmpRoot1.ImageIndex = 2;
                    tmpChild2.ImageIndex = snapshotIconNo;
                    // The index is stored as text and parsed back with int.Parse in
                    // SnapToTextData.
                    tmpChild2.Tag = item.index.ToString();
                    SnapShotData.Nodes.Add(tmpRoot1);
                    SnapShotData.Nodes[SnapShotData.Nodes.Count - 1].Nodes.Add(tmpChild2);
                }
                else
                {
                    DevComponents.AdvTree.Node tmpChild = new DevComponents.AdvTree.Node(item.SnapShotDT.ToString("yyyyMMdd-HHmmss.f"));
                    tmpChild.Editable = false;
                    tmpChild.ImageIndex = snapshotIconNo;
                    tmpChild.Tag = item.index.ToString();
                    SnapShotData.Nodes[fileindex1].Nodes.Add(tmpChild);
                }
            }
            SnapShotData.ExpandAll();
        }

        #endregion

        /// <summary>
        /// The path is stored with a trailing "\" because name building elsewhere concatenates
        /// directly onto DataSourcePath. The tree is rebuilt before the watcher moves to the new
        /// folder, and the configuration is saved.
        /// </summary>
        private void btnSetPath_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.OK)
            {
                MDIMainFrm.DataSourcePath = folder.SelectedPath + "\\";
                superToolTipDataSource.Items.Clear();
                tsmDataSourcePath.Caption = MDIMainFrm.DataSourcePath;
                superToolTipDataSource.Items.Add(MDIMainFrm.DataSourcePath);
                tsmDataSourcePath.SuperTip = superToolTipDataSource;
                // The data tree is rebuilt from the new folder, while m_SimulData is left as it
                // was.
                refreshDataTree();
                // Separators are changed to the platform's own, as in the constructor.
                fileSystemWatcher1.Path = MDIMainFrm.DataSourcePath.Replace('\\', Path.DirectorySeparatorChar);
                // The new path is persisted through DeviceInit's configuration save.
                DeviceInit.m_xmlProperty.SaveSMProMX_Configuration();
            }
        }

        private void tsmAnalFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            String path = MDIMainFrm.startupPath + "\\AnalCFG\\";
            // Process.Start with a folder path opens that folder in the shell's file browser.
            Process.Start(path);
        }

        private void tsmFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            String path = MDIMainFrm.DataSourcePath;
            // Opens the current data-source folder in the same way.
            Process.Start(path);
        }

        /// <summary>
        /// Converts CSV files into .spd files under DataSourcePath\Import. Leading non-numeric
        /// header cells are counted as label columns, and the remaining cells are wavelengths. Only
        /// 512, 1024, 2048 or 3648 wavelengths are accepted. Each data row needs a first column in
        /// yyyyMMdd_HH:mm:ss.fff format, otherwise the whole file is counted as failed and not
        /// saved.
        /// </summary>
        private void bImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            XmlDocument xd;
            Stream fileStream, fileStream1;
            FileStream fileSave1;
            StreamReader sr_csv;
            StreamWriter sw;

            OpenFileDialog importFile = new OpenFileDialog();
            importFile.DefaultExt = "csv";
            importFile.Filter = "Excel Files(*.csv)|*.csv";
            importFile.Multiselect = true;
            if (importFile.ShowDialog() == DialogResult.OK)
            {
                // SelectedIndex counts the files handled, SucessCnt the files written and FailCnt
                // the files rejected. All three feed the progress text.
                int fileCnt = importFile.FileNames.Length;
                int SelectedIndex = 0;
                int SucessCnt = 0;
                int FailCnt = 0;
                ProgressWf m_ProgressWF = new ProgressWf(ProgressWf.PROCMODE.IMPORT);
                m_ProgressWF.label.Text = "Export data";
                m_ProgressWF.progressBar.Position = 0;
                m_ProgressWF.Show(this);
                foreach (var file in importFile.FileNames)
                {
                    bool bFail = false;
                    try
                    {
                        // Opening with FileShare.None fails with IOException when another program
                        // holds the CSV, and that file is then skipped.
                        fileSave1 = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None);
                    }
                    catch (IOException)
                    {
                        fileSave1 = null;
                        bFail = true;
                    }
                    fileStream = fileSave1;
                    if (fileStream != null)
                    {
                        string head;
                        int headCnt = 0;
                        int dataCnt = 0;
                        int wlCnt = 0;
                        // Example: a source file ...\csv\run.csv becomes DataSourcePath +
                        // "Import\run.spd".
                        string xPath = file.Replace(".csv", ".spd");
                        string importFoler = MDIMainFrm.DataSourcePath + "Import\\";
                        // The output name is the CSV's file name with .csv replaced by .spd,
                        // placed in the Import folder.
                        xPath = importFoler + xPath.Substring(file.LastIndexOf("\\") + 1);
                        string[] SplitStr;

                        DirectoryInfo di = new DirectoryInfo(importFoler);
                        // The Import folder is created on first use.
                        if (!di.Exists) di.Create();
                        sr_csv = new StreamReader(fileStream);
                        head = sr_csv.ReadLine();
                        SplitStr = head.Split(',');
                        // Header cells count as labels until the first cell that parses as a
                        // number. Example: "Time" followed by 1024 wavelengths gives headCnt 1 and
                        // wlCnt 1025 - 1 = 1024, which is accepted. A header with no numeric cell
                        // gives wlCnt 0.
                        for (int i = 0; i < SplitStr.Length; i++)
                        {
                            double tData;
                            if (Double.TryParse(SplitStr[i], out tData))
                            {
                                break;
                            }
                            headCnt++;
                        }
                        wlCnt = SplitStr.Length - headCnt;

                        // Any other count closes the stream and marks the file as failed before
                        // any XML is built.
                        if (wlCnt != 512 && wlCnt != 2048 && wlCnt != 3648 && wlCnt != 1024)
                        {
                            fileStream.Close();
                            bFail = true;
                        }

                        bool bDateon = false;
                        if (!bFail)
                        {
                            xd = new XmlDocument();
                            // CreateNode with type "element" builds XmlElement nodes. The root
                            // DataSource holds Wavelength, DataCount and PixelNum, then
                            // TimeN/DataN pairs, and has no DataFormat tag. The readers in this
                            // control therefore take the numbered layout.
                            XmlNode dataSource = xd.CreateNode("element", "DataSource", "");
                            int cIndex = 0;
                            // Skips headCnt commas so that cIndex points at the first numeric
                            // column. With 1 label column, "Time,400,401" gives cIndex 5.
                            for (int i = 0; i < headCnt; i++)
                                cIndex = head.IndexOf(',', cIndex) + 1;
                            XmlNode wavelengthNode = xd.CreateNode("element", "Wavelength", "");
                            // The wavelength list is stored as the header's remaining CSV text,
                            // unchanged.
                            wavelengthNode.InnerText = head.Substring(cIndex);
                            XmlNode DataCnt = xd.CreateNode("element", "DataCount", "");
                            XmlNode PixelNum = xd.CreateNode("element", "PixelNum", "");
                            PixelNum.InnerText = wlCnt.ToString();
                            dataSource.AppendChild(wavelengthNode);
                            dataSource.AppendChild(DataCnt);
                            dataSource.AppendChild(PixelNum);

                            // Each remaining line is one sample. dataCnt numbers the samples from
                            // 1, matching Time1 and Data1.
                            while (!sr_csv.EndOfStream)
                            {
                                dataCnt++;
                                head = sr_csv.ReadLine();
                                cIndex = 0;
                                for (int i = 0; i < headCnt; i++)
                                    cIndex = head.IndexOf(',', cIndex) + 1;
                                XmlNode timeNode = xd.CreateNode("element", "Time" + dataCnt.ToString(), "");
                                // The time is the text before the first comma. A line with no
                                // comma gives an empty time, which fails ParseExact and rejects
                                // the file.
                                string sTime = head.Substring(0, Math.Max(0, head.IndexOf(',')));
                                timeNode.InnerText = sTime;
                                try
                                {
                                    var dd = CultureInfo.InvariantCulture;
                                    // Parsing here only checks the stamp's format. The stored text
                                    // is the string as read.
                                    DateTime dtime = DateTime.ParseExact(sTime, "yyyyMMdd_HH:mm:ss.fff", dd);
                                }
                                catch (FormatException ex)
                                {
                                    // The first bad stamp closes the stream and abandons the file,
                                    // and nothing is saved for it.
                                    fileStream.Close();
                                    bDateon = true;
                                    break;
                                }
                                XmlNode DataNode = xd.CreateNode("element", "Data" + dataCnt.ToString(), "");
                                // The values stay as the CSV text from cIndex onward,
                                // comma-separated, which the readers split on ','.
                                DataNode.InnerText = head.Substring(cIndex);
                                dataSource.AppendChild(timeNode);
                                dataSource.AppendChild(DataNode);
                            }
                            if (!bDateon)
                            {
                                // DataCount is filled in only after all rows are read, because the
                                // row count is not known in advance.
                                DataCnt.InnerText = dataCnt.ToString();
                                xd.AppendChild(dataSource);
                                // Save writes the document to the Import folder and overwrites an
                                // earlier import with the same name.
                                xd.Save(xPath);
                                fileStream.Close();
                                SucessCnt++;
                            }
                        }
                        if (bFail || bDateon)
                            FailCnt++;

                        SelectedIndex++;
                        // Progress is the share of selected files handled, so 2 of 8 gives 25.
                        Invoke(new MethodInvoker(delegate () { m_ProgressWF.progressBar.Position = (int)(100.0 * SelectedIndex / fileCnt); }));
                        Invoke(new MethodInvoker(delegate () { m_ProgressWF.strDataCount.Text = SelectedIndex.ToString()+ "/"+ fileCnt.ToString() + "    Success :"+ SucessCnt.ToString() + "  Fail : "+ FailCnt.ToString() ; }));
                        Application.DoEvents();
                    }
                }
                // The final counts stay on screen for one second before the dialog closes.
                Thread.Sleep(1000);
                m_ProgressWF.Close();
            }
        }

        private void BarButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The list and the tree are emptied together, because leaf Tags hold indices into
            // m_Snapshot.
            MDIMainFrm.m_Snapshot.Clear();
            SnapShotData.Nodes.Clear();
            SnapShotTree.Refresh();
        }
    }
}
