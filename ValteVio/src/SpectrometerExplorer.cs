/*
 * Builds and drives a two-tab explorer: a device tree of spectrometers, detectors, a fiber switch
 * or filter wheel and a simulation entry, and a group tree of device groups. Every device is
 * addressed by a slot in MDIMainFrm.m_properties: USB from 0, sCCD from 10, PCI from 15, network
 * from 20, detector from 25, the NIR USB device at 30, simulation at 31 and groups from 32. Each
 * tree node's Name stores the offset that the mouse handlers add back to that base. Mouse-down
 * handlers record the clicked node in spTree or GroupTree and set DevIndex and
 * MDIMainFrm.SelDevIndex, and the context-menu handlers that follow read those fields, open data
 * forms through MDIMainFrm and raise the send events. A five-second timer polls each network
 * device and updates its Online/Offline row and the connection flags of matching group members.
 */
#region Using Directive

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using System.Threading;
using System.Xml.Serialization;
using ValteVio.popup;


#endregion


namespace ValteVio
{
    /// <summary>
    /// Summary description for SpectrometerExplorer.
    /// </summary>
    public class SpectrometerExplorer : UserControl
    {
        /// <summary>
        /// Signature shared by the four send events. The argument is the slot number, or the group
        /// index for GroupFormSendEvent, passed as object.
        /// </summary>
        public delegate void FormSendOpenChildForm(object obj);

        /// <summary>
        /// Raised with the slot number after MDIMainFrm.AddDataForm returns true. It is used by
        /// USB, NIR, sCCD, PCI, network, detector and simulation activations.
        /// </summary>
        public event FormSendOpenChildForm DataFormSendEvnet;
        /// <summary>
        /// Raised with the slot after AddSROESDataForm returns true for a device under the SPEA
        /// branch.
        /// </summary>
        public event FormSendOpenChildForm SROESDataFormSendEvnet;
        /// <summary>
        /// Raised with the slot after AddTCPSROESDataForm returns true for a networked SPEA400A.
        /// </summary>
        public event FormSendOpenChildForm TCPSROESDataFormSendEvnet;
        /// <summary>
        /// Raised with the group's index after GroupActivation_Click has created the group form
        /// through AddGroupForm.
        /// </summary>
        public event FormSendOpenChildForm GroupFormSendEvent;

        #region constructor
        /// <summary>
        /// Fills the group pseudo-device slots, then builds both trees. The device tree is built
        /// here with bInit true because that pass creates the static PCI, network and sCCD branch
        /// nodes that later calls only clear and refill, and it opens the stored network and
        /// detector data forms.
        /// </summary>
        public SpectrometerExplorer()
        {
            InitializeComponent();

            // Loads the group definitions into MDIMainFrm.m_GroupDevList before the loop below
            // reads its Count.
            DeviceInit.m_xmlProperty.GroupDeviceInfoLoad();
            // Group i gets the pseudo-device slot i + 32, so the properties window and analysis
            // dialogs can address a group like a device; with two groups, slots 32 and 33 are
            // filled.
            for (int i = 0; i < MDIMainFrm.m_GroupDevList.Count; i++)
            {
                 // The model text is fixed and the serial carries the group name, so a group slot
                 // reads "Group Device" with the group's own name as serial.
                 MDIMainFrm.m_properties[i+32].strModel = new StringBuilder("Group Device");
                 MDIMainFrm.m_properties[i + 32].strSerial = new StringBuilder(MDIMainFrm.m_GroupDevList[i].Name);
                 MDIMainFrm.m_properties[i + 32].eCCDType = MDIMainFrm.CCDType.SP_HYBRID;
                 // The device type text and the SP_HYBRID CCD type set above mark the slot as a
                 // group entry for code that reads these fields.
                 MDIMainFrm.m_properties[i + 32].strDeviceType = "Group Dev";
                
                // Irradiance calibration and then stored properties are loaded for the same group
                // slot, after its identity fields are set.
                DeviceInit.m_xmlProperty.LoadIrradCal(i + 32);
                DeviceInit.m_xmlProperty.LoadProperty(i + 32);
            }

            // The Device List tab is shown first.
            DeviceTabView.SelectedTabPageIndex = 0;
            // First build: bInit true creates the branch nodes, posts start-form progress and
            // opens data forms; isUSBAttach false clears and refills every branch.
            SPDeviceListCreate(true, false);
            // The default modify = false makes GroupListCreate post its progress line on the start
            // form.
            GroupListCreate();
        }
        #endregion

        #region [변수정의]
        //연결들에 대한 창
        private popup.PCICreat m_PciProperties;
        /// <summary>
        /// Dialog of the last network-device creation; it is disposed after an OK result in
        /// CreatMenuTsm_Click.
        /// </summary>
        private popup.TCPCreate m_TcpProperties;
        /// <summary>
        /// Dialog of the last detector creation, disposed after an OK result.
        /// </summary>
        private popup.DetectorCreate m_DetectorProperties;
        /// <summary>
        /// Analysis-config dialog, recreated on each use with the slot it edits.
        /// </summary>
        private popup.SelAnalCfg m_SelAnalCfg;
        /// <summary>
        /// Merge-device selection dialog, recreated by deviceAddDelTSM_Click.
        /// </summary>
        private popup.SelMCDevice m_SelMCDevice;
        ///////////////////////////////////////////////////

        public static Node node_PCI, node_TCP, node_sCCD;
        /// <summary>
        /// Node under the pointer at the last device-tree mouse-down, null if the click hit empty
        /// space. The device-menu handlers read it after the menu opens.
        /// </summary>
        private Node spTree;
        /// <summary>
        /// Slot of the device last right-clicked in the device tree, or 15 or 20 when the PCI or
        /// network branch header was clicked. Menu handlers use it as the m_properties and
        /// data-form index.
        /// </summary>
        public int DevIndex;

        /// <summary>
        /// Node under the pointer at the last group-tree mouse-down. GroupAutoStart also sets it
        /// before calling the activation handler.
        /// </summary>
        private Node GroupTree;
        /// <summary>
        /// Browser dialog for the Device Information item, recreated on every click.
        /// </summary>
        private ValteVio.popup.DevDiscriptionBrowser m_viewDeviceInfo;

        #endregion

        #region [Designer controls]
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip DeviceMenu;
        private System.Windows.Forms.ToolStripMenuItem btnActivation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator DelDevSep;
        private System.Windows.Forms.ToolStripMenuItem delDev;
        private System.Windows.Forms.ToolStripMenuItem TsmSelectAnalCfg;
        private System.Windows.Forms.ContextMenuStrip CreateMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CreatMenuTsm;
        private DevComponents.DotNetBar.SuperTooltip SMinfotooltip;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        /// <summary>
        /// Display root of the device tree; the mouse-down handler ignores clicks on it.
        /// </summary>
        private DevComponents.AdvTree.Node node_DEVICE;
        private DevComponents.AdvTree.Node node_Spectrometer;
        private DevComponents.AdvTree.Node node_USB;
        private DevComponents.AdvTree.Node node_SPEA;
        private DevComponents.AdvTree.Node node_SIM;
        private DevComponents.AdvTree.Node node_MergeCtr;
        private System.Windows.Forms.ContextMenuStrip MergeCtrMenuStip;
        private System.Windows.Forms.ToolStripMenuItem activationTSM;
        private System.Windows.Forms.ToolStripMenuItem playTSM;
        private System.Windows.Forms.ToolStripMenuItem stopTSM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem deviceAddDelTSM;
        /// <summary>
        /// Device tree on the Device List tab; its root is node_DEVICE.
        /// </summary>
        public DevComponents.AdvTree.AdvTree SPDeviceTree;
        /// <summary>
        /// Tab control holding the device list page and the group list page.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl DeviceTabView;
        private DevExpress.XtraTab.XtraTabPage TabListView;
        private DevExpress.XtraTab.XtraTabPage TabGroupView;
        /// <summary>
        /// Group tree on the group tab; its root is nodeGroupList.
        /// </summary>
        public DevComponents.AdvTree.AdvTree SPGroupTree;
        /// <summary>
        /// Root of the group tree. Its children are group nodes, whose children are member rows
        /// with one sensor row under each.
        /// </summary>
        private DevComponents.AdvTree.Node nodeGroupList;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private System.Windows.Forms.ContextMenuStrip GroupMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem GroupActivation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem TsmGroupproperties;
        /// <summary>
        /// Ticks every 5000 ms once enabled; SPDeviceListCreate and SPDeviceCheckList switch it on
        /// at their ends.
        /// </summary>
        public System.Windows.Forms.Timer TCPConnectionTimer;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem Group_Create;
        private DevExpress.XtraBars.BarButtonItem GroupDelete;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private System.Windows.Forms.ToolStripMenuItem GroupSelAnalConfig;
        private DevComponents.AdvTree.Node node_FW;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.MicroChartItem microChartItem1;
        /// <summary>
        /// Detector branch; its children are detector nodes whose Name is the offset from slot 25.
        /// </summary>
        public DevComponents.AdvTree.Node node_Detector;
        private System.Windows.Forms.ToolStripMenuItem tsmDeviceInfo;
        #endregion

        #region [Device 및 group 관리 함수]
        /// <summary>
        /// Rebuilds the device tree from DeviceInit counts and m_properties. bInit creates the
        /// branch nodes, posts start-form progress and opens network and detector data forms.
        /// isUSBAttach rebuilds only the USB and SPEA branches and returns before the sCCD, switch,
        /// PCI, network and detector parts.
        /// </summary>
        public void SPDeviceListCreate(bool bInit, bool isUSBAttach)
        {
            //Initialize tree list
            if (bInit)
            {
                // Progress messages go to MDIMainFrm.m_startform, so a bInit call needs that form
                // to exist.
                MDIMainFrm.m_startform.ShowMessage("Create Device tree list..............", 6);
                
                // New branch nodes are made each time bInit is true; the static fields then point
                // to them, and they are added under node_Spectrometer below.
                node_TCP = new Node();
                node_PCI = new Node();
                node_sCCD = new Node();

                // The PCI branch uses image 2 from the image list and starts expanded.
                node_PCI.Expanded = true;
                node_PCI.ImageIndex = 2;
                node_PCI.Name = "node_PCI";
                node_PCI.Text = "PCI";

                node_TCP.Expanded = true;
                node_TCP.Name = "node_TCP";
                // The network branch shows only its Ethernet image and no text.
                node_TCP.Text = "";
                node_TCP.Image = Properties.Resources.EthernetSymbol;

                node_sCCD.Expanded = true;
                node_sCCD.ImageIndex = 18;
                node_sCCD.Name = "node_sCCD";
                node_sCCD.Text = "Scientific CCD";

                // node_Detector comes from the designer; here it gets its text and icon and is
                // added under the spectrometer node as well.
                node_Detector.Expanded = true;
                node_Detector.ImageIndex = 18;
                node_Detector.Name = "node_Detector";
                node_Detector.Text = "Detector";

                // Order of these Add calls sets the order of the branches under the spectrometer
                // node: sCCD, PCI, network, detector.
                node_Spectrometer.Nodes.Add(node_sCCD); //
                node_Spectrometer.Nodes.Add(node_PCI); //
                node_Spectrometer.Nodes.Add(node_TCP); //
                node_Spectrometer.Nodes.Add(node_Detector); //

                // The sCCD branch starts hidden and is shown at the end only if it got children.
                // This method only ever hides the PCI branch.
                node_sCCD.Visible = false;
                node_PCI.Visible = false;
                node_TCP.Visible = true;

            }
            // usbNum counts USB spectrometer nodes added so far, and is also the position of the
            // node being filled; sCCDNum does the same for the sCCD branch.
            int usbNum = 0, sCCDNum = 0, speaNum = 0;

            // On a USB attach only the USB and SPEA children are cleared, since only those are
            // rebuilt before the early return below.
            if (isUSBAttach)
            {
                node_USB.Nodes.Clear();
                node_SPEA.Nodes.Clear();
            }
            else
            {
                // On a full rebuild every branch is emptied, including the merge and switch
                // branches, before anything is added again.
                node_USB.Nodes.Clear();
                node_SPEA.Nodes.Clear();
                node_FW.Nodes.Clear();
                node_MergeCtr.Nodes.Clear();
                node_sCCD.Nodes.Clear();
                node_PCI.Nodes.Clear();
                node_TCP.Nodes.Clear();
                node_Detector.Nodes.Clear();
            }

            if(bInit)
            MDIMainFrm.m_startform.ShowMessage("Load SM Series USB interface Device ..............", 7);
            //Load USB device list 
            if (DeviceInit.USBDevNum > 0)
            {
                // USB devices occupy slots 0 to USBDevNum - 1; with three devices, slots 0, 1 and
                // 2 are read.
                for (int i = 0; i < DeviceInit.USBDevNum; i++)
                {
                    Node NUSB, NSN, NSpectra, NRange, NPixel;
                    // Properties of the slot this node will stand for.
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[i];

                    // An empty model falls to the Unknown Device branch, SPEA models go to the
                    // SPEA branch, and any other model is drawn as a USB spectrometer.
                    if (p.strModel.ToString() != "" && p.strModel.ToString() != "SPEA400A" && p.strModel.ToString() != "SPEA400M") //&& bInit
                    {
                        // Connected devices get a blue bold title in DotNetBar text markup; a
                        // disconnected one is drawn grey with a red Disconnection line.
                        if (p.bUSBConnection) { NUSB = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");  }
                        else
                        {
                            NUSB = new Node("<b><font size=\"9\" color=\"#a8a8a8\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font>" +
                                "<br></br><font size=\"9\" color=\"#ff5151\">Disconnection</font></b>");
                        }

                        // The picture is chosen by exact model text; a model not listed here gets
                        // no Image, only the ImageIndex set next.
                        if (p.strModel.ToString() == "SM240") { NUSB.Image = Properties.Resources.NewSM240; }
                        else if (p.strModel.ToString() == "SM245" || p.strModel.ToString() == "SM540") { NUSB.Image = Properties.Resources.SM245; }
                        else if (p.strModel.ToString() == "SM241") { NUSB.Image = Properties.Resources.NewSM241; }
                        else if (p.strModel.ToString() == "SM440") { NUSB.Image = Properties.Resources.NewSM440; }
                        else if (p.strModel.ToString() == "SM442") { NUSB.Image = Properties.Resources.NewSM445; }
                        else if (p.strModel.ToString() == "SM445") { NUSB.Image = Properties.Resources.NewSM445; }
                        else if (p.strModel.ToString() == "SM642") { NUSB.Image = Properties.Resources.NewSM642; }
                        else if (p.strModel.ToString() == "SM303") { NUSB.Image = Properties.Resources.NewSM303; }
                        else if (p.strModel.ToString() == "SM6000") { NUSB.Image = Properties.Resources.sm303; }
                        else if (p.strModel.ToString() == "SM301") { NUSB.Image = Properties.Resources.NewSM301; }
                        else if (p.strModel.ToString() == "SM304") { NUSB.Image = Properties.Resources.NewSM304; }

                        // Image index 4 is the usbDevice entry of the image list.
                        NUSB.ImageIndex = 4;
                        node_USB.Nodes.Add(NUSB);

                        // A device held by a group view (ViewParent.Group) is disabled here, but
                        // the connection test below sets Enabled again on the same node, so for
                        // USB spectrometers the connection state is what remains.
                        if (p.eViewParent == MDIMainFrm.ViewParent.Group) NUSB.Enabled = false;
                        else NUSB.Enabled = true;

                        // Name holds the slot number itself, since USB slots start at 0; the mouse
                        // handler reads it back with no offset.
                        node_USB.Nodes[usbNum].Name = i.ToString();


                        // Children are added in a fixed order: serial, CCD type, range, pixel
                        // count. A blank serial shows as Unknown Serial.
                        if (p.strSerial.ToString() != "") NSN = new Node("Serial  : " + p.strSerial.ToString());
                        else NSN = new Node("Serial  : Unknown Serial");
                        NSN.ImageIndex = 6;
                        node_USB.Nodes[usbNum].Nodes.Add(NSN);

                        // The CCD type row names the sensor from the eCCDType enum value; any
                        // other value shows Unknown CCD.
                        if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_SONY) NSpectra = new Node("CCD Type  : SONY ILX511");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_TOSHIBA) NSpectra = new Node("CCD Type  : TOSHIBA TCD1304");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S7031) NSpectra = new Node("CCD Type  : HAMAMATSU S7031");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S10141) NSpectra = new Node("CCD Type  : HAMAMATSU S10141");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S10420) NSpectra = new Node("CCD Type  : HAMAMATSU S10420");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_PBS) NSpectra = new Node("CCD Type  : Pbse"); // ssi
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_G9212) NSpectra = new Node("CCD Type  : HAMAMATSU G92XX");
                        else NSpectra = new Node("CCD Type  : Unknown CCD");
                        // Image 11 is the ccd entry; 7 and 8 below are range and pixel.
                        NSpectra.ImageIndex = 11;
                        node_USB.Nodes[usbNum].Nodes.Add(NSpectra);

                        //Add Detector Nodes 
                        string sRange = DeviceInit.m_CurrentData[i].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[i].WLTable[DeviceInit.m_CurrentData[i].WLTable.Length - 1].ToString("F0");
                        // The range text is the first and last WLTable wavelengths rounded to
                        // whole numbers with F0; a table from 339.6 to 1020.4 gives Range :
                        // 340-1020nm.
                        NRange = new Node("Range : " + sRange + "nm");
                        NRange.ImageIndex = 7;
                        node_USB.Nodes[usbNum].Nodes.Add(NRange);

                        //Add Pixel Nodes
                        NPixel = new Node("Number of Pixel : " + DeviceInit.PixelCnt[i].ToString());
                        NPixel.ImageIndex = 8;
                        node_USB.Nodes[usbNum].Nodes.Add(NPixel);
                        // Each device node starts collapsed, so only its title is seen.
                        node_USB.Nodes[usbNum].Collapse();
                        // iNodeIndex records the node's position under node_USB.
                        p.iNodeIndex = usbNum;

                        // Final Enabled comes from bUSBConnection, so disconnected devices cannot
                        // be right-clicked for the device menu.
                        if (p.bUSBConnection) node_USB.Nodes[usbNum].Enabled = true;
                        else node_USB.Nodes[usbNum].Enabled = false;

                        // Advanced only when a spectrometer node was added, which keeps
                        // node_USB.Nodes[usbNum] pointed at the next new node.
                        usbNum++;
                    }
                    else if (p.strModel.ToString() == "SPEA400A" || p.strModel.ToString() == "SPEA400M")
                    {
                        // The SPEA title is always drawn in the connected style; there is no
                        // disconnected variant here.
                        NUSB = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");

                        if (p.strModel.ToString() == "SPEA400A") NUSB.Image = Properties.Resources.SPEA400A;
                        else if (p.strModel.ToString() == "SPEA400M") NUSB.Image = Properties.Resources.SPEA400M;
                        NUSB.ImageIndex = 4;
                        // SPEA devices go under node_SPEA even though their slot is a USB slot.
                        node_SPEA.Nodes.Add(NUSB);

                        if (p.eViewParent == MDIMainFrm.ViewParent.Group) NUSB.Enabled = false;
                        else NUSB.Enabled = true;

                        // All SPEA code here addresses node_SPEA.Nodes[0], the first SPEA node,
                        // and the node's Name is the USB slot number.
                        node_SPEA.Nodes[0].Name = i.ToString();

                        if (p.strSerial.ToString() != "") NSN = new Node("Serial  : " + p.strSerial.ToString());
                        else NSN = new Node("Serial  : Unknown Serial");
                        NSN.ImageIndex = 6;
                        node_SPEA.Nodes[0].Nodes.Add(NSN);

                        // Same CCD-type naming as the spectrometer branch.
                        if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_SONY) NSpectra = new Node("CCD Type  : SONY ILX511");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_TOSHIBA) NSpectra = new Node("CCD Type  : TOSHIBA TCD1304");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S7031) NSpectra = new Node("CCD Type  : HAMAMATSU S7031");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S10141) NSpectra = new Node("CCD Type  : HAMAMATSU S10141");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S10420) NSpectra = new Node("CCD Type  : HAMAMATSU S10420");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_PBS) NSpectra = new Node("CCD Type  : Pbse"); // ssi
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_G9212) NSpectra = new Node("CCD Type  : HAMAMATSU G92XX");
                        else NSpectra = new Node("CCD Type  : Unknown CCD");
                        NSpectra.ImageIndex = 11;
                        node_SPEA.Nodes[0].Nodes.Add(NSpectra);

                        // Range from the first and last WLTable entries of the same USB slot.
                        string sRange = DeviceInit.m_CurrentData[i].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[i].WLTable[DeviceInit.m_CurrentData[i].WLTable.Length - 1].ToString("F0");
                        NRange = new Node("Range : " + sRange + "nm");
                        NRange.ImageIndex = 7;
                        node_SPEA.Nodes[0].Nodes.Add(NRange);

                        //Add Pixel Nodes
                        NPixel = new Node("Number of Pixel : " + DeviceInit.PixelCnt[i].ToString());
                        NPixel.ImageIndex = 8;
                        node_SPEA.Nodes[0].Nodes.Add(NPixel);
                        // iNodeIndex is set to 0, the position of the first SPEA node.
                        p.iNodeIndex = 0;
                        speaNum++;
                    }
                    else
                    {
                        // A blank model still adds a placeholder row under node_USB, with no Name
                        // and no children.
                        NUSB = new Node("MODEL : Unknown Device");
                        NUSB.ImageIndex = 4;
                        node_USB.Nodes.Add(NUSB);
                    }
                }
            }

            if(bInit)
            MDIMainFrm.m_startform.ShowMessage("Load NIR USB Device ..............", 8);
            // NIR USB devices share slot 30; every pass of this loop reads slot 30 whatever i is.
            if (DeviceInit.SM301USBDevNum > 0)
            {
                for (int i = 0; i < DeviceInit.SM301USBDevNum; i++)
                {
                    // Properties come from slot 30, not from i.
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[30];
                    Node NUSB, NSN, NSpectra, NRange, NPixel;

                    // This node gets no Name; the mouse and activation handlers recognise it by
                    // its MODEL : SM301 text and map it to slot 30.
                    NUSB = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");
                    NUSB.ImageIndex = 4;
                    node_USB.Nodes.Add(NUSB);

                    if (p.eViewParent == MDIMainFrm.ViewParent.Group) NUSB.Enabled = false;
                    else NUSB.Enabled = true;
                    // The picture is fixed for this branch.
                    NUSB.Image = Properties.Resources.NewSM301;

                    NSN = new Node("Serial  : " + p.strSerial.ToString());
                    NSN.ImageIndex = 6;
                    // node_USB.Nodes[usbNum] addresses the node added just above as long as each
                    // earlier row advanced usbNum.
                    node_USB.Nodes[usbNum].Nodes.Add(NSN);

                    // The CCD type is fixed text here, not read from eCCDType.
                    NSpectra = new Node("CCD Type  : Calsensor Pbse");
                    NSpectra.ImageIndex = 11;
                    node_USB.Nodes[usbNum].Nodes.Add(NSpectra);

                    //Add Detector Nodes 
                    string sRange = DeviceInit.m_CurrentData[30].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[30].WLTable[DeviceInit.m_CurrentData[30].WLTable.Length - 1].ToString("F0");
                    NRange = new Node("Range : " + sRange + "nm");
                    NRange.ImageIndex = 7;
                    node_USB.Nodes[usbNum].Nodes.Add(NRange);

                    //Add Pixel Nodes
                    NPixel = new Node("Number of Pixel : " + DeviceInit.PixelCnt[30].ToString());
                    // Pixel count comes from PixelCnt[30].
                    NPixel.ImageIndex = 8;
                    node_USB.Nodes[usbNum].Nodes.Add(NPixel);

                    // iNodeIndex of slot 30 is the position used for the NIR node.
                    p.iNodeIndex = usbNum;
                }
            }


            // A USB attach ends here: the other branches keep their nodes, the timer is not
            // touched and SPEA and sCCD visibility is not recomputed.
            if (isUSBAttach) return;

            //Load sCCD device list 
            if (DeviceInit.sCCDDevNum > 0)
            {
                // sCCD devices use slots from 10; Name holds i and the mouse handler adds 10 back,
                // so the second sCCD (i = 1) is slot 11.
                for (int i = 0; i < DeviceInit.sCCDDevNum; i++)
                {
                    Node NsCCD, NSN, NSpectra, NRange, NPixel;
                    // Slot i + 10 holds this sCCD device's properties.
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[i + 10];

                    // Same three-way split as the USB loop: normal model, SPEA model, or blank.
                    if (p.strModel.ToString() != "" && p.strModel.ToString() != "SPEA400A" && p.strModel.ToString() != "SPEA400M") //&& bInit
                    {
                        if (p.bUSBConnection)
                        {
                            NsCCD = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");
                        }
                        else
                        {
                            NsCCD = new Node("<b><font size=\"9\" color=\"#a8a8a8\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font>" +
                                "<br></br><font size=\"9\" color=\"#ff5151\">Disconnection</font></b>");
                        }

                        // Only SM1501 gets a picture on this branch.
                        if (p.strModel.ToString() == "SM1501") NsCCD.Image = Properties.Resources.sccd;

                        NsCCD.ImageIndex = 4;
                        node_sCCD.Nodes.Add(NsCCD);

                        if (p.eViewParent == MDIMainFrm.ViewParent.Group) NsCCD.Enabled = false;
                        else NsCCD.Enabled = true;

                        // node_sCCD.Nodes[sCCDNum] is the node just added, named with i.
                        node_sCCD.Nodes[sCCDNum].Name = i.ToString();

                        if (p.strSerial.ToString() != "") NSN = new Node("Serial  : " + p.strSerial.ToString());
                        else NSN = new Node("Serial  : Unknown Serial");
                        NSN.ImageIndex = 6;
                        node_sCCD.Nodes[sCCDNum].Nodes.Add(NSN);

                        // Only SP_sCCD is named; any other type shows Unknown CCD.
                        if (p.eCCDType == MDIMainFrm.CCDType.SP_sCCD) NSpectra = new Node("CCD Type  : Thorlabs sCCD");
                        else NSpectra = new Node("CCD Type  : Unknown CCD");
                        NSpectra.ImageIndex = 11;
                        node_sCCD.Nodes[sCCDNum].Nodes.Add(NSpectra);

                        //Add Detector Nodes 
                        string sRange = DeviceInit.m_CurrentData[i + 10].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[i + 10].WLTable[DeviceInit.m_CurrentData[i + 10].WLTable.Length - 1].ToString("F0");
                        NRange = new Node("Range : " + sRange + "nm");
                        NRange.ImageIndex = 7;
                        node_sCCD.Nodes[sCCDNum].Nodes.Add(NRange);


                        //Add Pixel Nodes
                        NPixel = new Node("Number of Pixel : " + DeviceInit.PixelCnt[i + 10].ToString());
                        NPixel.ImageIndex = 8;
                        node_sCCD.Nodes[sCCDNum].Nodes.Add(NPixel);
                        // Each sCCD node starts collapsed.
                        node_sCCD.Nodes[sCCDNum].Collapse();
                        p.iNodeIndex = sCCDNum;

                        // Final Enabled follows bUSBConnection, as on the USB branch.
                        if (p.bUSBConnection) node_sCCD.Nodes[sCCDNum].Enabled = true;
                        else node_sCCD.Nodes[sCCDNum].Enabled = false;

                        sCCDNum++;
                    }
                    else if (p.strModel.ToString() == "SPEA400A" || p.strModel.ToString() == "SPEA400M")
                    {
                        NsCCD = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");

                        if (p.strModel.ToString() == "SPEA400A") NsCCD.Image = Properties.Resources.SPEA400A;
                        else if (p.strModel.ToString() == "SPEA400M") NsCCD.Image = Properties.Resources.SPEA400M;
                        NsCCD.ImageIndex = 4;
                        // A SPEA model in an sCCD slot is placed on the SPEA branch, again at
                        // Nodes[0].
                        node_SPEA.Nodes.Add(NsCCD);

                        if (p.eViewParent == MDIMainFrm.ViewParent.Group) NsCCD.Enabled = false;
                        else NsCCD.Enabled = true;

                        node_SPEA.Nodes[0].Name = i.ToString();

                        if (p.strSerial.ToString() != "") NSN = new Node("Serial  : " + p.strSerial.ToString());
                        else NSN = new Node("Serial  : Unknown Serial");
                        NSN.ImageIndex = 6;
                        node_SPEA.Nodes[0].Nodes.Add(NSN);

                        if (p.eCCDType == MDIMainFrm.CCDType.SP_sCCD) NSpectra = new Node("CCD Type  : Thorlabs sCCD");
                        else NSpectra = new Node("CCD Type  : Unknown CCD");
                        NSpectra.ImageIndex = 11;
                        node_SPEA.Nodes[0].Nodes.Add(NSpectra);

                        // Range and pixel count come from slot i + 10.
                        string sRange = DeviceInit.m_CurrentData[i + 10].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[i + 10].WLTable[DeviceInit.m_CurrentData[i + 10].WLTable.Length - 1].ToString("F0");
                        NRange = new Node("Range : " + sRange + "nm");
                        NRange.ImageIndex = 7;
                        node_SPEA.Nodes[0].Nodes.Add(NRange);

                        //Add Pixel Nodes
                        NPixel = new Node("Number of Pixel : " + DeviceInit.PixelCnt[i + 10].ToString());
                        NPixel.ImageIndex = 8;
                        node_SPEA.Nodes[0].Nodes.Add(NPixel);
                        p.iNodeIndex = 0;
                        speaNum++;
                    }
                    else
                    {
                        // A blank sCCD model adds a placeholder row with no Name or children.
                        NsCCD = new Node("MODEL : Unknown Device");
                        NsCCD.ImageIndex = 4;
                        node_sCCD.Nodes.Add(NsCCD);
                    }
                }

            }

            // Add FiberSwitch or Filter Information on Tree
            if (MDIMainFrm.m_FiberSwitchControl != null && MDIMainFrm.m_FiberSwitchControl.bCheckConnect)
            {
                // A connected fiber switch is listed in preference to a filter wheel; the branch
                // is hidden only when neither is connected.
                string modelName = "";
                string firmwareVersion = "";

                // Model name and firmware version are read from the switch into these strings by
                // reference.
                MDIMainFrm.m_FiberSwitchControl.fsGetType(ref modelName);
                MDIMainFrm.m_FiberSwitchControl.fsFirmwareVer(ref firmwareVersion, 100);
                // iTotPosCnt is the number of switch positions and becomes the number of combo
                // entries.
                int posCnt = MDIMainFrm.m_FiberSwitchControl.iTotPosCnt;

                // AB is placed before the model text read from the switch.
                Node NFWS = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : AB" + modelName + "<br></br>Firmware : " + firmwareVersion + "</font></font></b>");
                node_FW.Nodes.Add(NFWS);
                // The switch title node gets the FSwitch picture.
                NFWS.Image = Properties.Resources.FSwitch;

                // The fiber row hosts a panel with a label and a combo box instead of plain text.
                Node numFib = new Node("Fiber No. : " + posCnt.ToString());
                Panel hostPanel = new Panel();
                ComboBox cbSelPosSw = new ComboBox();
                Label labelFib = new Label();

                // Combo items are the positions 1 to posCnt as text; with posCnt 4 the items are
                // 1, 2, 3 and 4.
                for (int i = 0; i < posCnt; i++)
                    cbSelPosSw.Items.Add((i + 1).ToString());

                labelFib.Text = "Fiber No. :";
                // The combo starts on the last position. The change handler is attached only
                // afterwards, so this initial selection does not move the switch.
                cbSelPosSw.SelectedIndex = posCnt - 1;
                cbSelPosSw.SelectedIndexChanged += new System.EventHandler(FiberSwitch_Changed);

                // The node shows the panel through HostedControl; label and combo are placed in
                // that panel.
                numFib.HostedControl = hostPanel;
                numFib.HostedControl.Controls.Add(labelFib);
                numFib.HostedControl.Controls.Add(cbSelPosSw);

                cbSelPosSw.Size = new Size(50, 20);
                // The combo sits 75 pixels right of its label inside a 120 by 25 panel.
                cbSelPosSw.Location = new Point(cbSelPosSw.Location.X + 75, cbSelPosSw.Location.Y);
                labelFib.AutoSize = true;
                hostPanel.Size = new Size(120, 25);
                // The fiber row goes under the switch title node, node_FW.Nodes[0].
                node_FW.Nodes[0].Nodes.Add(numFib);

                // The title node is expanded so the fiber row is visible.
                node_FW.Nodes[0].Expand();
            }

            else if (MDIMainFrm.m_FilterWheel != null && MDIMainFrm.m_FilterWheel.ab300Connected)
            {
                // The model number is byte 0 times 256 plus byte 1; bytes 2 and 5 give 517.
                string strModelNum = (Convert.ToInt32(MDIMainFrm.m_FilterWheel.sEepromB[0] * 256 + MDIMainFrm.m_FilterWheel.sEepromB[1])).ToString(); //1 = Model Number Low Byte;0 = Model Number High Byte
                string strVer = MDIMainFrm.m_FilterWheel.sQueryB[6].ToString() + "." + MDIMainFrm.m_FilterWheel.sQueryB[7].ToString(); //B6=Major Version H5=04, B7=Minor Version H5=07, B8=Build Version H5=00, B9=Revision H5=07
                short curpos = MDIMainFrm.m_FilterWheel.sQueryB[1]; //1 = Byte7, 2 = Byte8;Stores current position details of the Filter Wheel 
                // AB is placed before the model number in the title.
                Node NAB = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : AB" + strModelNum + "<br></br>Firmware : " + strVer + "</font></font></b>");
                node_FW.Nodes.Add(NAB);
                NAB.Image = Properties.Resources.FW5;

                // The row text shows the filter position read at build time.
                Node numFil = new Node("Filter No. : " + curpos.ToString());
                Panel hostPanel = new Panel();
                ComboBox cbSelPosFW = new ComboBox();
                Label labelFil = new Label();

                // Six fixed positions. SelectedIndex is curpos - 1, so position 3 selects item 3,
                // and the handler is attached after that so building the row sends no move.
                cbSelPosFW.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6" });
                labelFil.Text = "Filter No. :";
                cbSelPosFW.SelectedIndex = curpos - 1;
                cbSelPosFW.SelectedIndexChanged += new System.EventHandler(Filter_Changed);

                numFil.HostedControl = hostPanel;
                numFil.HostedControl.Controls.Add(labelFil);
                numFil.HostedControl.Controls.Add(cbSelPosFW);

                cbSelPosFW.Size = new Size(50, 20);
                // The filter combo sits 65 pixels right of its label.
                cbSelPosFW.Location = new Point(cbSelPosFW.Location.X + 65, cbSelPosFW.Location.Y);
                labelFil.AutoSize = true;
                hostPanel.Size = new Size(120, 25);
                node_FW.Nodes[0].Nodes.Add(numFil);

                node_FW.Nodes[0].Expand();
                // Unlike the fiber-switch case, the Filter Wheel branch itself is also expanded.
                node_FW.Expand();
            }

            else
            {
                // Neither a connected fiber switch nor a connected filter wheel: the branch is
                // hidden.
                node_FW.Visible = false;
            }

            if(bInit)
            MDIMainFrm.m_startform.ShowMessage("Load PCI Interface Device ..............", 9);
            //Load PCI device list
            if (DeviceInit.TotPCICardNum > 0)
            {
                // TotPCICardNum only gates the loop; PCIloadNum is the number of configured PCI
                // entries walked, in slots 15 and up.
                for (int i = 0; i < DeviceInit.PCIloadNum; i++)
                {
                    // Slot i + 15 holds this PCI entry's properties.
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[i + 15];
                    // dev_name_chk becomes true when the stored card name matches an installed DAQ
                    // card or, failing that, an NI card. Entries with no matching card get no
                    // node.
                    bool dev_name_chk = false;

                    for (int k = 0; k < DeviceInit.DAQPCICardNum; k++)
                    {
                        // Card names are compared as whole strings.
                        if (p.strPCICardName.ToString() == DeviceInit.nDAQdeviceList[k].ToString()) dev_name_chk = true;
                    }

                    if (!dev_name_chk)
                    {
                        for (int k = 0; k < DeviceInit.NIPCICardNum; k++)
                        {
                            // NI cards are searched only when no DAQ card matched.
                            if (p.strPCICardName.ToString() == DeviceInit.nNIdeviceList[k].ToString()) dev_name_chk = true;
                        }
                    }
                    if (dev_name_chk)
                    {
                        // A PCI device's slot is i + 15. Name uses i, and the mouse handler adds
                        // 15 back; the node's position skips devices whose card is missing.
                        Node NPCI = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");

                        if (p.strModel.ToString() == "SM240") NPCI.Image = Properties.Resources.NewSM240;
                        else if (p.strModel.ToString() == "SM245") NPCI.Image = Properties.Resources.NewSM245;
                        else if (p.strModel.ToString() == "440") NPCI.Image = Properties.Resources.NewSM440;
                        else if (p.strModel.ToString() == "SM642") NPCI.Image = Properties.Resources.NewSM642;
                        else if (p.strModel.ToString() == "SM303") NPCI.Image = Properties.Resources.NewSM303;
                        else if (p.strModel.ToString() == "SM6000") NPCI.Image = Properties.Resources.sm303;
                        else if (p.strModel.ToString() == "SM301") NPCI.Image = Properties.Resources.NewSM301;

                        NPCI.ImageIndex = 4;
                        // Added at the end of the PCI branch.
                        node_PCI.Nodes.Add(NPCI);

                        // A device held by a group view is disabled.
                        if (p.eViewParent == MDIMainFrm.ViewParent.Group) NPCI.Enabled = false;
                        else NPCI.Enabled = true;

                        NPCI.Name = i.ToString();

                        Node NSN;
                        if (p.strSerial.ToString() != "") NSN = new Node("Serial  : " + p.strSerial.ToString());
                        else NSN = new Node("Serial  : Unknown Serial");
                        NSN.ImageIndex = 6;
                        NPCI.Nodes.Add(NSN);

                        Node NSpectra;
                        if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_SONY) NSpectra = new Node("CCD Type  : SONY ILX511");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_TOSHIBA) NSpectra = new Node("CCD Type  : TOSHIBA TCD1304");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S7031) NSpectra = new Node("CCD Type  : HAMAMATSU S7031");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S10141) NSpectra = new Node("CCD Type  : HAMAMATSU S10141");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S10420) NSpectra = new Node("CCD Type  : HAMAMATSU S10420");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_PBS) NSpectra = new Node("CCD Type  : Pbse"); // ssi
                        else NSpectra = new Node("CCD Type  : Unknown CCD");
                        NSpectra.ImageIndex = 11;
                        NPCI.Nodes.Add(NSpectra);

                        //Add Detector Nodes 
                        Node NRange, NPixel;
                        // Range from the first and last WLTable entries of slot i + 15.
                        string sRange = DeviceInit.m_CurrentData[i + 15].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[i + 15].WLTable[DeviceInit.m_CurrentData[i + 15].WLTable.Length - 1].ToString("F0");
                        NRange = new Node("Range : " + sRange + "nm");
                        NRange.ImageIndex = 7;
                        NPCI.Nodes.Add(NRange);

                        //Add Pixel Nodes
                        NPixel = new Node("Number of Pixel : " + DeviceInit.PixelCnt[i + 15].ToString());
                        NPixel.ImageIndex = 8;
                        NPCI.Nodes.Add(NPixel);

                        // iNodeIndex is the position just taken under node_PCI, which can be lower
                        // than i when earlier entries were skipped; if entry 0 is skipped, entry 1
                        // gets iNodeIndex 0.
                        p.iNodeIndex = node_PCI.Nodes.Count - 1;
                    }
                }
            }
            //Load TCP device list
            if(bInit)
            MDIMainFrm.m_startform.ShowMessage("Load TCP Interface Device ..............", 10);

            // Network devices use slots 20 and up.
            if (DeviceInit.TCPDevNum > 0)
            {
                for (int i = 0; i < DeviceInit.TCPDevNum; i++)
                {
                    // Slot i + 20 holds this network device's properties.
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[i + 20];

                    // On the first build each network device gets its data form here, so the timer
                    // has a DataProcessing to poll.
                    if (bInit)
                    {
                        MDIMainFrm.m_startform.ShowMessage("Try to client connection : device" + (i + 1).ToString() + "..............", 10);
                        if (p.strModel.ToString() != "SPEA400A")
                        {
                            // Every model other than SPEA400A uses the standard data form with the
                            // TCP interface.
                            MDIMainFrm.AddDataForm((short)(i + 20), MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX);
                        }
                        else if (p.strModel.ToString() == "SPEA400A")
                        {
                            // SPEA400A uses the SROES form type instead.
                            MDIMainFrm.AddTCPSROESDataForm((short)(i + 20), MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX);
                        }
                    }

                    Node NTCP, NSN, NSpectra, NRange, NPixel, NIP, NCON;
                    // Both branches add the same six children in the same order: serial 0, CCD
                    // type 1, range 2, pixels 3, IP 4, connection 5. TCPWLRangeModify writes child
                    // 2 and the timer writes child 5, so the order must not change.
                    if (p.strModel.ToString() != "" && p.strModel.ToString() != "SPEA400A")
                    {
                        NTCP = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");

                        // The picture is picked by strDetectorType, not by the model text.
                        if (p.strDetectorType.ToString() == "SM240") NTCP.Image = Properties.Resources.NewSM240;
                        else if (p.strDetectorType.ToString() == "SM245N") NTCP.Image = Properties.Resources.SM245_445N;
                        else if (p.strDetectorType.ToString() == "SM445N") NTCP.Image = Properties.Resources.SM245_445N;
                        else if (p.strDetectorType.ToString() == "SM440") NTCP.Image = Properties.Resources.NewSM440;
                        else if (p.strDetectorType.ToString() == "SM442") NTCP.Image = Properties.Resources.SM445;
                        else if (p.strDetectorType.ToString() == "SM445") NTCP.Image = Properties.Resources.SM445;
                        else if (p.strDetectorType.ToString() == "SM642") NTCP.Image = Properties.Resources.NewSM642;
                        else if (p.strDetectorType.ToString() == "SM642N") NTCP.Image = Properties.Resources.NewSM642;
                        else if (p.strDetectorType.ToString() == "SM645N") NTCP.Image = Properties.Resources.NewSM642;
                        else if (p.strDetectorType.ToString() == "SM303") NTCP.Image = Properties.Resources.NewSM303;
                        else if (p.strDetectorType.ToString() == "SM303N") NTCP.Image = Properties.Resources.sm303;
                        else if (p.strDetectorType.ToString() == "SM303NP") NTCP.Image = Properties.Resources.sm303;
                        else if (p.strDetectorType.ToString() == "SM6000") NTCP.Image = Properties.Resources.sm303;
                        else if (p.strDetectorType.ToString() == "SM301") NTCP.Image = Properties.Resources.SM301;
                        else if (p.strDetectorType.ToString() == "SM304") NTCP.Image = Properties.Resources.SM304;
                        else if (p.strDetectorType.ToString() == "MPS7") NTCP.Image = Properties.Resources.SM245_445N;
                        
                        // Added at the end of the network branch.
                        node_TCP.Nodes.Add(NTCP);

                        // A device held by a group view starts disabled; the timer later sets
                        // Enabled from the connection state.
                        if (p.eViewParent == MDIMainFrm.ViewParent.Group) NTCP.Enabled = false;
                        else NTCP.Enabled = true;

                        // node_TCP.Nodes[i] is the node just added when every earlier i added one;
                        // Name keeps i, the offset from slot 20.
                        node_TCP.Nodes[i].Name = i.ToString();

                        if (p.strSerial.ToString() != "") NSN = new Node("Serial  : " + p.strSerial.ToString());
                        else NSN = new Node("Serial  : Unknown Serial");
                        NSN.ImageIndex = 6;
                        node_TCP.Nodes[i].Nodes.Add(NSN);

                        if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_SONY) NSpectra = new Node("CCD Type  : SONY ILX511");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_TOSHIBA) NSpectra = new Node("CCD Type  : TOSHIBA TCD1304");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S7031) NSpectra = new Node("CCD Type  : HAMAMATSU S7031");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S10141) NSpectra = new Node("CCD Type  : HAMAMATSU S10141");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S10420) NSpectra = new Node("CCD Type  : HAMAMATSU S10420");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_PBS) NSpectra = new Node("CCD Type  : Pbse");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_MPS) NSpectra = new Node("CCD Type  : Spectral PD Array");
                        else NSpectra = new Node("CCD Type  : Unknown CCD");
                        NSpectra.ImageIndex = 11;
                        node_TCP.Nodes[i].Nodes.Add(NSpectra);

                        //Add Detector Nodes 
                        string sRange = DeviceInit.m_CurrentData[i + 20].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[i + 20].WLTable[DeviceInit.m_CurrentData[i + 20].WLTable.Length - 1].ToString("F0");
                        NRange = new Node("Range : " + sRange + "nm");
                        NRange.ImageIndex = 7;
                        node_TCP.Nodes[i].Nodes.Add(NRange);

                        //Add Pixel Nodes
                        NPixel = new Node("Number of Pixel : " + DeviceInit.PixelCnt[i + 20].ToString());
                        NPixel.ImageIndex = 8;
                        node_TCP.Nodes[i].Nodes.Add(NPixel);

                        //Add IP Address Nodes
                        NIP = new Node("IPADDR : " + p.IPADDR.ToString());
                        // Image 10 marks the IP address row.
                        NIP.ImageIndex = 10;
                        node_TCP.Nodes[i].Nodes.Add(NIP);

                        // The connection row starts Offline in red with image 15; the timer
                        // switches it to Online.
                        NCON = new Node("<b><font color=\"#ED1C24\">Connection : Offline</font></b>");
                        NCON.ImageIndex = 15;
                        node_TCP.Nodes[i].Nodes.Add(NCON);
                    }
                    else if (p.strModel.ToString() == "SPEA400A" || p.strModel.ToString() == "SPEA400M")
                    {
                        // Reached only for SPEA400A, since SPEA400M passes the first test and is
                        // drawn as a spectrometer.
                        NTCP = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");

                        // SPEA400A gets its network-disconnected picture.
                        if (p.strModel.ToString() == "SPEA400A") NTCP.Image = Properties.Resources.SPEA400A_TCPDIS;
                        NTCP.ImageIndex = 4;
                        node_TCP.Nodes.Add(NTCP);

                        if (p.eViewParent == MDIMainFrm.ViewParent.Group) NTCP.Enabled = false;
                        else NTCP.Enabled = true;

                        node_TCP.Nodes[i].Name = i.ToString();

                        if (p.strSerial.ToString() != "") NSN = new Node("Serial  : " + p.strSerial.ToString());
                        else NSN = new Node("Serial  : Unknown Serial");
                        NSN.ImageIndex = 6;
                        node_TCP.Nodes[i].Nodes.Add(NSN);

                        if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_SONY) NSpectra = new Node("CCD Type  : SONY ILX511");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_TOSHIBA) NSpectra = new Node("CCD Type  : TOSHIBA TCD1304");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S7031) NSpectra = new Node("CCD Type  : HAMAMATSU S7031");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S10141) NSpectra = new Node("CCD Type  : HAMAMATSU S10141");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_S10420) NSpectra = new Node("CCD Type  : HAMAMATSU S10420");
                        else if (p.eCCDType == MDIMainFrm.CCDType.SP_CCD_PBS) NSpectra = new Node("CCD Type  : Pbse"); // ssi
                        else NSpectra = new Node("CCD Type  : Unknown CCD");
                        NSpectra.ImageIndex = 11;
                        node_TCP.Nodes[i].Nodes.Add(NSpectra);

                        // Range from slot i + 20, as for the spectrometer branch.
                        string sRange = DeviceInit.m_CurrentData[i + 20].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[i + 20].WLTable[DeviceInit.m_CurrentData[i + 20].WLTable.Length - 1].ToString("F0");
                        NRange = new Node("Range : " + sRange + "nm");
                        NRange.ImageIndex = 7;
                        node_TCP.Nodes[i].Nodes.Add(NRange);

                        //Add Pixel Nodes
                        NPixel = new Node("Number of Pixel : " + DeviceInit.PixelCnt[i + 20].ToString());
                        NPixel.ImageIndex = 8;
                        node_TCP.Nodes[i].Nodes.Add(NPixel);

                        //Add IP Address Nodes
                        NIP = new Node("IPADDR : " + p.IPADDR.ToString());
                        NIP.ImageIndex = 10;
                        node_TCP.Nodes[i].Nodes.Add(NIP);

                        NCON = new Node("<b><font color=\"#ED1C24\">Connection : Offline</font></b>");
                        NCON.ImageIndex = 15;
                        node_TCP.Nodes[i].Nodes.Add(NCON);
                    }
                    // Each network slot's iNodeIndex is set to i.
                    MDIMainFrm.m_properties[i+20].iNodeIndex = i;
                }
            }
            // Detectors of DETDev.config (slot i + 25), drawn and given their data form as
            // DetectorCreate does for a new one; Activation then finds the form.
            for (int i = 0; i < DeviceInit.DETECTORDevNum; i++)
            {
                // Slot i + 25 holds this detector's properties.
                MDIMainFrm.Properties p = MDIMainFrm.m_properties[i + 25];
                // On the first build the detector's data form is created with the Detector
                // interface.
                if (bInit) MDIMainFrm.AddDataForm((short)(i + 25), MDIMainFrm.EInterfaceType.Interface_Detector);
                // The node comes from popup.TCPCreate.DeviceNode for slot i + 25, and the
                // monochromator port row is appended to it.
                Node NDET = popup.TCPCreate.DeviceNode(p, i + 25);
                // DETMonoCOM 3 reads Monochromator : COM3.
                Node NCOM = new Node("Monochromator : COM" + p.DETMonoCOM.ToString());
                NCOM.ImageIndex = 10;
                NDET.Nodes.Add(NCOM);
                // Name keeps i, the offset from slot 25.
                NDET.Name = i.ToString();
                node_Detector.Nodes.Add(NDET);
                p.iNodeIndex = i;
            }
            // Polling starts only after the network nodes exist, since the tick indexes
            // node_TCP.Nodes.
            TCPConnectionTimer.Enabled = true;

            // The SPEA and sCCD branches are shown only when they hold children.
            if (node_SPEA.Nodes.Count == 0)  node_SPEA.Visible = false;
            else node_SPEA.Visible = true;

            if (node_sCCD.Nodes.Count == 0) node_sCCD.Visible = false;
            else node_sCCD.Visible = true;
        }

        /// <summary>
        /// Refreshes the title text and Enabled of USB, SPEA and sCCD nodes already built by
        /// SPDeviceListCreate, without adding or removing any. Positions are recounted with the
        /// same rules, so it needs the same devices in the same slots as that build.
        /// </summary>
        public void SPDeviceCheckList()
        {
            // Counters recount node positions exactly as the builder did.
            int usbNum = 0, sCCDNum = 0, speaNum = 0;

            //Load USB device list 
            if (DeviceInit.USBDevNum > 0)
            {
                // Walks the USB slots again in the same order.
                for (int i = 0; i < DeviceInit.USBDevNum; i++)
                {
                    Node NUSB;
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[i];

                    if (p.strModel.ToString() != "" && p.strModel.ToString() != "SPEA400A" && p.strModel.ToString() != "SPEA400M")
                    {
                        // A throwaway Node computes the title markup; only its Text, and for SPEA
                        // its Enabled, are copied to the tree node.
                        if (p.bUSBConnection) { NUSB = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>"); }
                        else
                        {
                            NUSB = new Node("<b><font size=\"9\" color=\"#a8a8a8\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font>" +
                                "<br></br><font size=\"9\" color=\"#ff5151\">Disconnection</font></b>");
                        }


                        if (p.eViewParent == MDIMainFrm.ViewParent.Group) NUSB.Enabled = false;
                        else NUSB.Enabled = true;

                        // Only the title text is copied; for USB spectrometers the final Enabled
                        // comes from bUSBConnection below, not from the ViewParent test above.
                        node_USB.Nodes[usbNum].Text = NUSB.Text;

                        if (p.bUSBConnection) node_USB.Nodes[usbNum].Enabled = true;
                        else node_USB.Nodes[usbNum].Enabled = false;

                        usbNum++;
                    }
                    else if (p.strModel.ToString() == "SPEA400A" || p.strModel.ToString() == "SPEA400M")
                    {
                        // SPEA title in the connected style, as the builder draws it.
                        NUSB = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");

                        if (p.eViewParent == MDIMainFrm.ViewParent.Group) NUSB.Enabled = false;
                        else NUSB.Enabled = true;

                        // The SPEA refresh writes the first SPEA node and copies the
                        // ViewParent-based Enabled.
                        node_SPEA.Nodes[0].Text = NUSB.Text;
                        node_SPEA.Nodes[0].Enabled = NUSB.Enabled;

                        p.iNodeIndex = 0;
                        speaNum++;
                    }
                }
            }

            //Load sCCD device list 
            if (DeviceInit.sCCDDevNum > 0)
            {
                for (int i = 0; i < DeviceInit.sCCDDevNum; i++)
                {
                    Node NsCCD;
                    MDIMainFrm.Properties p = MDIMainFrm.m_properties[i + 10];

                    // Only normal sCCD models are refreshed; SPEA and blank entries in sCCD slots
                    // are left alone.
                    if (p.strModel.ToString() != "" && p.strModel.ToString() != "SPEA400A" && p.strModel.ToString() != "SPEA400M")
                    {
                        if (p.bUSBConnection)
                        {
                            NsCCD = new Node("<b><font size=\"10\"><font color=\"#388194\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font></font></b>");
                        }
                        else
                        {
                            NsCCD = new Node("<b><font size=\"9\" color=\"#a8a8a8\">MODEL : " + p.strModel.ToString() + "<br></br>Serial : " + p.strSerial.ToString() + "</font>" +
                                "<br></br><font size=\"9\" color=\"#ff5151\">Disconnection</font></b>");
                        }

                        if (p.eViewParent == MDIMainFrm.ViewParent.Group) NsCCD.Enabled = false;
                        else NsCCD.Enabled = true;

                        // Title text of the existing node at sCCDNum is replaced.
                        node_sCCD.Nodes[sCCDNum].Text = NsCCD.Text;

                        p.iNodeIndex = sCCDNum;

                        // Enabled follows bUSBConnection, as in the builder.
                        if (p.bUSBConnection) node_sCCD.Nodes[sCCDNum].Enabled = true;
                        else node_sCCD.Nodes[sCCDNum].Enabled = false;

                        sCCDNum++;
                    }
                }

            }

            // Add FiberSwitch or Filter Information on Tree
            if (MDIMainFrm.m_FiberSwitchControl != null && MDIMainFrm.m_FiberSwitchControl.bCheckConnect)
            {
            }

            else if (MDIMainFrm.m_FilterWheel != null && MDIMainFrm.m_FilterWheel.ab300Connected)
            {

            }

            else
            {
                // Switch and wheel states are not re-read here; the branch is only hidden when
                // neither is connected.
                node_FW.Visible = false;
            }

            // Re-enables the polling timer.
            TCPConnectionTimer.Enabled = true;


            if (node_SPEA.Nodes.Count == 0) node_SPEA.Visible = false;
            else node_SPEA.Visible = true;

            if (node_sCCD.Nodes.Count == 0) node_sCCD.Visible = false;
            else node_sCCD.Visible = true;
        }

        /// <summary>
        /// Rebuilds the group tree from MDIMainFrm.m_GroupDevList. modify true skips the start-form
        /// progress message, and every call after startup passes true.
        /// </summary>
        public void GroupListCreate(bool modify = false)
        {
            // The whole tree is rebuilt, so group node i always matches m_GroupDevList[i]; the
            // handlers rely on that through Node.Index.
            nodeGroupList.Nodes.Clear();
            int GroupNum = 0;
            GroupNum = MDIMainFrm.m_GroupDevList.Count;
            if (!modify)
            MDIMainFrm.m_startform.ShowMessage("Load Group device list  ..............", 11);
            for (int i = 0; i < GroupNum; i++)
            {
                Node NGroup;
                // Group title in bold blue markup at size 13.
                NGroup = new Node("<b><font size=\"13\"><font color=\"#388194\">" + MDIMainFrm.m_GroupDevList[i].Name + "</font></font></b>");

                // TagString keeps the plain group name for matching against group form Text. Name
                // GroupName marks group nodes, which handlers detect by testing a member row's
                // Parent.Name.
                NGroup.TagString = MDIMainFrm.m_GroupDevList[i].Name;
                NGroup.Image = Properties.Resources.Group;
                NGroup.Name = "GroupName";
                // Group starts enabled; the member loop below may disable it.
                nodeGroupList.Nodes.Add(NGroup);
                NGroup.Enabled = true;
                // Counts connected members of this group.
                int model_data_num = 0;

                for (int j = 0; j < MDIMainFrm.m_GroupDevList[i].DevCount; j++)
                {
                    Node NGroupModelData;
                    // Channel is the member's slot; a negative channel means the member is not
                    // registered and shows NULL Device!.
                    int channel = MDIMainFrm.m_GroupDevList[i].DevInfo[j].Channel;
                    string sAnal = channel >= 0 ? MDIMainFrm.m_properties[channel].SelAnalFile : "NULL Device!";
                    // Row text is the part of DevName before the first colon plus the analysis
                    // file of that slot; SM240-A1:Ch1 with file x.cfg shows SM240-A1 : x.cfg.
                    NGroupModelData = new Node(MDIMainFrm.m_GroupDevList[i].DevInfo[j].DevName.Split(':')[0] + " : " + sAnal);
                    NGroupModelData.ImageIndex = 14;


                    // Connected rows get image 13, others 14. A connected member shown in a
                    // single-device view disables the group.
                    if (MDIMainFrm.m_GroupDevList[i].DevInfo[j].Connected)
                    {
                        NGroupModelData.ImageIndex = 13;
                        if (MDIMainFrm.m_properties[channel].eViewParent == MDIMainFrm.ViewParent.Single) NGroup.Enabled = false;
                        model_data_num++;
                    }
                    // Enabled is only ever set false inside this loop; once the count is 0 after
                    // any member, the group node stays disabled for this build.
                    if (model_data_num == 0) NGroup.Enabled = false;
                    NGroup.Nodes.Add(NGroupModelData);

                    Node SensorInfo;
                    // The part after ':' names the sensor; a device added without a channel ID
                    // has no ':' and shows its whole name.
                    SensorInfo = new Node("SensorInfo :" + MDIMainFrm.m_GroupDevList[i].DevInfo[j].DevName.Split(':').Last());
                    // Image 6 is the serial/barcode icon.
                    SensorInfo.ImageIndex = 6;
                    NGroupModelData.Nodes.Add(SensorInfo);
                    NGroupModelData.CollapseAll();
                }
            }
            // ExpandAll, then each member row is collapsed, so groups show their member rows but
            // not the sensor rows.
            nodeGroupList.ExpandAll();

            foreach (Node n in nodeGroupList.Nodes)
            {
                foreach (Node subnode in n.Nodes)
                    subnode.CollapseAll();
            }
        }
        #endregion

        #region [Device tree 마우스 다운함수]
        /// <summary>
        /// Selects the node under the pointer and stores it in spTree. Right-click sets DevIndex
        /// and SelDevIndex and opens a context menu; left-click sets SelDevIndex and loads that
        /// device's properties and analysis list.
        /// </summary>
        private void SPDeviceTree_MouseDown(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null over empty space, which the check below skips.
            spTree = SPDeviceTree.GetNodeAt(e.X, e.Y);
            SPDeviceTree.SelectedNode = spTree;
     

            // The DEVICE root is excluded before Parent.Name is read.
            if (spTree != null && spTree.Name != "node_DEVICE")
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Menu items are reset on each right-click: Activation on and Device
                    // Information hidden, then shown or hidden per branch.
                    btnActivation.Enabled = true;
                    tsmDeviceInfo.Visible = false;
                    //로딩된 리스이면
                    if (spTree.Parent.Name == "node_USB" || spTree.Parent.Name == "node_SPEA" || spTree.Name == "node_SIM")
                    {
                        // Delete Device is offered only for PCI and network devices; USB, SPEA and
                        // simulation entries hide it. Other nodes keep whatever visibility the
                        // last click left.
                        DelDevSep.Visible = false;
                        delDev.Visible = false;
                    }
                    else if (spTree.Parent.Name == "node_PCI" || spTree.Parent.Name == "node_TCP")
                    {
                        DelDevSep.Visible = true;
                        delDev.Visible = true;
                        // Device Information, the device's web page, is offered only for network
                        // devices.
                        if (spTree.Parent.Name == "node_TCP") tsmDeviceInfo.Visible = true;
                    }

                    // Disabled USB or SPEA nodes get no menu. DevIndex is the slot from Name, or
                    // 30 for the NIR node, which has no Name.
                    if ((spTree.Parent.Name == "node_USB" || spTree.Parent.Name == "node_SPEA") && spTree.Enabled)
                    {
                        if (!spTree.Text.Contains("MODEL : SM301"))
                        {
                            DevIndex = Convert.ToInt32(spTree.Name);
                        }
                        else DevIndex = 30;

                        MDIMainFrm.SelDevIndex = DevIndex;
                        // The device menu opens at the click position inside the tree.
                        DeviceMenu.Show(SPDeviceTree, e.X, e.Y);
                    }

                    else if (spTree.Parent.Name == "node_sCCD" && spTree.Enabled)
                    {
                        // Name + 10 turns the sCCD offset into its slot.
                        DevIndex = Convert.ToInt32(spTree.Name) + 10;
                        MDIMainFrm.SelDevIndex = DevIndex;
                        DeviceMenu.Show(SPDeviceTree, e.X, e.Y);
                    }
                    else if (spTree.Parent.Name == "node_PCI" && spTree.Enabled)
                    {
                        // Name + 15 turns the PCI offset into its slot.
                        DevIndex = Convert.ToInt32(spTree.Name) + 15;
                        MDIMainFrm.SelDevIndex = DevIndex;
                        DeviceMenu.Show(SPDeviceTree, e.X, e.Y);
                    }
                    else if (spTree.Parent.Name == "node_TCP")
                    {
                        // Network devices get the menu even when offline (disabled); Activation is
                        // then greyed, while the other items stay usable.
                        if (!spTree.Enabled)
                        {
                            btnActivation.Enabled = false;
                        }
                        // Name + 20 turns the network offset into its slot; the second network
                        // device is slot 21.
                        DevIndex = Convert.ToInt32(spTree.Name) + 20;
                        MDIMainFrm.SelDevIndex = DevIndex;
                        DeviceMenu.Show(SPDeviceTree, e.X, e.Y);
                    }
                    else if (spTree.Parent.Name == "node_Detector" && spTree.Enabled)
                    {
                        // Name + 25 turns the detector offset into its slot.
                        DevIndex = Convert.ToInt32(spTree.Name) + 25;
                        MDIMainFrm.SelDevIndex = DevIndex;
                        DeviceMenu.Show(SPDeviceTree, e.X, e.Y);
                    }
                    else if (spTree.Name == "node_SIM")
                    {
                        // The simulation entry is slot 31.
                        DevIndex = 31;
                        MDIMainFrm.SelDevIndex = 31;
                        DeviceMenu.Show(SPDeviceTree, e.X, e.Y);
                    }

                    // Branch headers open the Create menu. PCI and network set DevIndex to their
                    // base slot; the detector branch opens it only while it has no detector.
                    if (spTree.Name == "node_PCI")
                    {
                        DevIndex = 15;
                        CreateMenuStrip.Show(SPDeviceTree, e.X, e.Y);
                    }
                    else if (spTree.Name == "node_TCP")
                    {
                        DevIndex = 20;
                        CreateMenuStrip.Show(SPDeviceTree, e.X, e.Y);
                    }
                    else if (spTree.Name == "node_Detector" && node_Detector.Nodes.Count == 0)
                    {
                        CreateMenuStrip.Show(SPDeviceTree, e.X, e.Y);
                    }
                }
                //디바이스트리 왼쪽버튼 
                else if (e.Button == MouseButtons.Left)
                {
                    // Left-click on a device node selects its slot and reloads the properties
                    // window. Clicks on child rows (serial, range and so on) match none of these,
                    // because their parent is a device node.
                    if (spTree.Parent != null)
                    {
                        if (spTree.Parent.Name == "node_USB" || spTree.Parent.Name == "node_SPEA")
                        {
                            if (!spTree.Text.Contains("MODEL : SM301"))
                            {
                                // The USB slot is the node Name itself.
                                MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name);
                                MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                            }
                            else
                            {
                                MDIMainFrm.SelDevIndex = 30;
                                MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                            }
                        }

                        else if (spTree.Parent.Name == "node_sCCD")
                        {
                            // sCCD slot is Name + 10.
                            MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name) + 10;
                            MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                        }
                        else if (spTree.Parent.Name == "node_PCI")
                        {
                            MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name) + 15;
                            MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                        }
                        else if (spTree.Parent.Name == "node_TCP")
                        {
                            MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name) + 20;
                            MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                        }
                        else if (spTree.Parent.Name == "node_Detector")
                        {
                            MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name) + 25;
                            MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                        }
                    }
                    // The simulation node sits directly under the root, so it is tested by its own
                    // Name.
                    if (spTree.Name == "node_SIM")
                    {
                        MDIMainFrm.SelDevIndex = 31;
                        MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                    }
                }

            }
        }

        /// <summary>
        /// Opens the data form for the device in spTree, raising the matching send event when
        /// MDIMainFrm returns true, and makes it the selected device. It relies on DevIndex set by
        /// the right-click that opened the menu.
        /// </summary>
        private void activateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Branches test spTree's parent, except simulation, which is tested by its own name.
            if (spTree.Parent.Name == "node_USB")
            {
                if (SPDeviceTree.SelectedNode.ToString().Contains("MODEL : SM301"))
                {
                    MDIMainFrm.SelDevIndex = 30;
                    MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                    // The NIR device always uses slot 30 and the SM301 interface. Its form title
                    // becomes SM301 : serial whether or not AddDataForm returned true.
                    if (MDIMainFrm.AddDataForm(30, MDIMainFrm.EInterfaceType.Interface_SM301)) DataFormSendEvnet(30);
                    MDIMainFrm.m_SpectraData[30].Text = "SM301 : " + MDIMainFrm.m_properties[30].strSerial.ToString();
                }
                else
                {
                    // The event fires only when AddDataForm returns true for the USB slot.
                    if(MDIMainFrm.AddDataForm((short)DevIndex, MDIMainFrm.EInterfaceType.Interface_USB)) DataFormSendEvnet((short)DevIndex);
                    // SelDevIndex comes from the node Name, which for USB is the slot itself and
                    // equals DevIndex.
                    MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name);
                    MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                }
            }

            else if (spTree.Parent.Name == "node_sCCD")
            {
                // sCCD uses the sCCD interface with DevIndex, the Name + 10 slot.
                if (MDIMainFrm.AddDataForm((short)DevIndex, MDIMainFrm.EInterfaceType.Interface_sCCD)) DataFormSendEvnet((short)DevIndex);
                MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name) + 10;
                MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
            }

            else if (spTree.Parent.Name == "node_SPEA")
            {
                // SPEA devices open an SROES form at the slot from the node Name.
                if (MDIMainFrm.AddSROESDataForm((short)DevIndex, MDIMainFrm.EInterfaceType.Interface_USB)) SROESDataFormSendEvnet((short)DevIndex);
                MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name);
                MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
            }

            else if (spTree.Name == "node_SIM")
            {
                // Simulation uses slot 31 and also switches the analysis explorer to its second
                // tab (index 1).
                if (MDIMainFrm.AddDataForm(31, MDIMainFrm.EInterfaceType.Interface_Simulation)) DataFormSendEvnet((short)31);
                MDIMainFrm.SelDevIndex = 31;
                MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                MDIMainFrm.m_AnalExplorer.TabAnalExp.SelectedTabPageIndex = 1;
            }

            else if (spTree.Parent.Name == "node_PCI")
            {
                // Card type DAQ-PCI selects the DAQ interface; any other card type uses the NI
                // interface.
                if (MDIMainFrm.m_properties[DevIndex].strPCICardType.ToString() == "DAQ-PCI")
                {
                    if (MDIMainFrm.AddDataForm((short)DevIndex, MDIMainFrm.EInterfaceType.Interface_DAQPCI)) DataFormSendEvnet((short)DevIndex);
                }
                else
                {
                    if (MDIMainFrm.AddDataForm((short)DevIndex, MDIMainFrm.EInterfaceType.Interface_NIPCI)) DataFormSendEvnet((short)DevIndex);
                }
                // The PCI form title is set to model : serial after the form call.
                MDIMainFrm.m_SpectraData[DevIndex].Text = MDIMainFrm.m_properties[DevIndex].strModel.ToString() + " : " + MDIMainFrm.m_properties[DevIndex].strSerial.ToString();
                MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name) + 15;
                MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
            }
            else if (spTree.Parent.Name == "node_TCP")
            {
                // Every model other than SPEA400A opens the standard form with the TCP interface.
                if (MDIMainFrm.m_properties[DevIndex].strModel.ToString() != "SPEA400A")
                {
                    if (MDIMainFrm.AddDataForm((short)DevIndex, MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)) DataFormSendEvnet((short)DevIndex);
                    MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name) + 20;
                    MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                }
                else if (MDIMainFrm.m_properties[DevIndex].strModel.ToString() == "SPEA400A")
                {
                    // For SPEA400A the X range of m_TCPSROESData[DevIndex - 20] is updated before
                    // its form is opened; that array is indexed by the offset, so slot 22 is entry
                    // 2.
                    MDIMainFrm.m_TCPSROESData[DevIndex - 20].changeXrange(DevIndex);
                    if (MDIMainFrm.AddTCPSROESDataForm((short)DevIndex, MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX)) TCPSROESDataFormSendEvnet((short)DevIndex);
                    MDIMainFrm.SelDevIndex = Convert.ToInt32(spTree.Name) + 20;
                    MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                }
            }
            else if (spTree.Parent.Name == "node_Detector")
            {
                // The detector's data form was made by SPDeviceListCreate or CreatMenuTsm, so its
                // X range is refreshed before AddDataForm. No selection change is made on this
                // branch.
                MDIMainFrm.m_SpectraData[DevIndex].changeXrange(DevIndex);
                if (MDIMainFrm.AddDataForm((short)DevIndex, MDIMainFrm.EInterfaceType.Interface_Detector)) DataFormSendEvnet((short)DevIndex);

            }
        }

        #endregion

        #region [group tree 마우스 다운함수]

        /// <summary>
        /// Analysis-config item of the group menu. On a group node it edits slot index + 32 unless
        /// the group plots in overlap mode; on a member row it edits that member's slot. Either way
        /// the dialog is refused while the matching acquisition runs.
        /// </summary>
        private void TsmGroupSelAnalCfg_Clic(object sender, EventArgs e)
        {
            if (GroupTree.Parent.Name == "nodeGroupList")
            {
                // The group node's position equals its m_GroupDevList index, since GroupListCreate
                // adds them in list order.
                int index = GroupTree.Index;

                if (MDIMainFrm.m_GroupDevList[index].OverLapPlot)
                {
                    // 오버랩 모드일때는 선택된 분석이 없이 DAQDataForm에서 분석이 진행 됨.
                }
                else
                {
                    // m_GroupDataControl is indexed by the group index here. With no control the
                    // dialog opens and nothing is refreshed afterwards.
                    if(MDIMainFrm.m_GroupDataControl[index] == null)
                    {
                        m_SelAnalCfg = new SelAnalCfg(index + 32);
                        m_SelAnalCfg.ShowDialog(this);
                    }
                    else
                    {
                        // stThGroup true means the group acquisition is running; the dialog is
                        // then refused with StopNRun.
                        if(!MDIMainFrm.m_GroupDataControl[index].m_GroupDataForm.pDataProcessing.stThGroup)
                        {
                            m_SelAnalCfg = new SelAnalCfg(index + 32);
                            // On OK the open group form re-reads its trend settings.
                            if (System.Windows.Forms.DialogResult.OK == m_SelAnalCfg.ShowDialog(this)) MDIMainFrm.m_GroupDataControl[index].m_GroupDataForm.SetTrendProperty_Call();
                        }
                        else MessageBox.Show(Properties.Resources.StopNRun, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else if (GroupTree.Parent.Name == "GroupName")
            {
                int index = GroupTree.Parent.Index;
                // The member row's position in the group gives its DevInfo entry and slot.
                int device_index = MDIMainFrm.m_GroupDevList[index].DevInfo[GroupTree.Index].Channel;

                // Unregistered members have a negative channel and are refused.
                if (device_index < 0)
                {
                    MessageBox.Show("This device is not registered. \rPlease register your device.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (!MDIMainFrm.m_SpectraData.ContainsKey(device_index))
                {
                    // No data form for that slot yet: the dialog opens and nothing is refreshed.
                    m_SelAnalCfg = new SelAnalCfg(device_index);
                    m_SelAnalCfg.ShowDialog(this);
                }
                else
                {
                    // ThreadData null means the form exists but no acquisition is running.
                    if(MDIMainFrm.m_SpectraData[device_index].pDataProcessing.ThreadData == null)
                    {
                        m_SelAnalCfg = new SelAnalCfg(device_index);
                        if (System.Windows.Forms.DialogResult.OK == m_SelAnalCfg.ShowDialog(this))
                        {
                            MDIMainFrm.m_SpectraData[device_index].SetTrendProperty_Call();
                            // The group list is rebuilt so the member row shows the new analysis
                            // file name.
                            GroupListCreate(true);
                        }
                    }
                    else MessageBox.Show(Properties.Resources.StopNRun, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Device-menu analysis config for the slot in DevIndex. The same three cases apply on each
        /// branch: no form (dialog only), stopped form (dialog, then trend refresh on OK) and
        /// running form (refused).
        /// </summary>
        private void TsmSelectAnalCfg_Click(object sender, EventArgs e)
        {
            // USB, sCCD, PCI and detector devices share the m_SpectraData lookup by slot.
            if (spTree.Parent.Name == "node_USB" || spTree.Parent.Name == "node_sCCD" || spTree.Parent.Name == "node_PCI" || spTree.Parent.Name =="node_Detector")
            {
                //처음 실행할 경우
                if (!MDIMainFrm.m_SpectraData.ContainsKey(DevIndex))
                {
                    m_SelAnalCfg = new SelAnalCfg(DevIndex);
                    m_SelAnalCfg.ShowDialog(this);
                }
                //처음 실행하는 것이 아닌경우 (스레드가 있는 여부로 파악)
                else
                {
                    // The form exists; only a stopped form may be reconfigured.
                    if(MDIMainFrm.m_SpectraData[DevIndex].pDataProcessing.ThreadData == null) //스레드가 없다 End 나 Start 라는 뜻
                    {
                        m_SelAnalCfg = new SelAnalCfg(DevIndex);
                        if (System.Windows.Forms.DialogResult.OK == m_SelAnalCfg.ShowDialog(this)) MDIMainFrm.m_SpectraData[DevIndex].SetTrendProperty_Call();
                    }
                    else MessageBox.Show(Properties.Resources.StopNRun, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (spTree.Name == "node_SIM")
            {
                // Simulation is checked by m_SpectraData[31] being null rather than by a missing
                // key.
                if (MDIMainFrm.m_SpectraData[31] == null)
                {
                    m_SelAnalCfg = new SelAnalCfg(31);
                    m_SelAnalCfg.ShowDialog(this);
                }
                else
                {
                    if (MDIMainFrm.m_SpectraData[31].pDataProcessing.ThreadData == null)
                    {
                        m_SelAnalCfg = new SelAnalCfg(31);
                        if (System.Windows.Forms.DialogResult.OK == m_SelAnalCfg.ShowDialog(this)) MDIMainFrm.m_SpectraData[31].SetTrendProperty_Call();
                    }
                    else MessageBox.Show(Properties.Resources.StopNRun, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (spTree.Parent.Name == "node_TCP")
            {
                // Network spectrometers use m_SpectraData like the branch above.
                if (MDIMainFrm.m_properties[DevIndex].strModel.ToString() != "SPEA400A")
                {
                    if (!MDIMainFrm.m_SpectraData.ContainsKey(DevIndex))
                    {
                        m_SelAnalCfg = new SelAnalCfg(DevIndex);
                        m_SelAnalCfg.ShowDialog(this);
                    }
                    else
                    {
                        if (MDIMainFrm.m_SpectraData[DevIndex].pDataProcessing.ThreadData == null)
                        {
                            m_SelAnalCfg = new SelAnalCfg(DevIndex);
                            if (System.Windows.Forms.DialogResult.OK == m_SelAnalCfg.ShowDialog(this)) MDIMainFrm.m_SpectraData[DevIndex].SetTrendProperty_Call();
                        }
                        else MessageBox.Show(Properties.Resources.StopNRun, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (MDIMainFrm.m_properties[DevIndex].strModel.ToString() == "SPEA400A")
                {
                    // Networked SPEA400A forms live in m_TCPSROESData at DevIndex - 20.
                    if (MDIMainFrm.m_TCPSROESData[DevIndex - 20] == null)
                    {
                        m_SelAnalCfg = new SelAnalCfg(DevIndex);
                        m_SelAnalCfg.ShowDialog(this);
                    }
                    else
                    {
                        if (MDIMainFrm.m_TCPSROESData[DevIndex - 20].pDataProcessing.ThreadData == null)
                        {
                            m_SelAnalCfg = new SelAnalCfg(DevIndex);
                            if (System.Windows.Forms.DialogResult.OK == m_SelAnalCfg.ShowDialog(this)) MDIMainFrm.m_TCPSROESData[DevIndex - 20].SetTrendProperty_Call();
                        }
                        else MessageBox.Show("Run 상태일때는 실행할 수 없습니다. 중지 후 실행하여 주시기 바랍니다.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            // A separate test after the chain above. SPEA devices use m_SROESData[0], entry 0, as
            // the builder addresses the first SPEA node.
            if (spTree.Parent.Name == "node_SPEA")
            {
                if (MDIMainFrm.m_SROESData[0] == null)
                {
                    m_SelAnalCfg = new SelAnalCfg(DevIndex);
                    m_SelAnalCfg.ShowDialog(this);
                }
                else
                {
                    if (MDIMainFrm.m_SROESData[0].pDataProcessing.ThreadData == null)
                    {
                        m_SelAnalCfg = new SelAnalCfg(DevIndex);
                        if (System.Windows.Forms.DialogResult.OK == m_SelAnalCfg.ShowDialog(this)) MDIMainFrm.m_SROESData[0].SetTrendProperty_Call();
                    }
                    else MessageBox.Show(Properties.Resources.StopNRun, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }


        /// <summary>
        /// Sets the selected slot from DevIndex and puts the property item matching the device's
        /// branch into the properties grid DevProperties_bb.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDIMainFrm.SelDevIndex = DevIndex;
            //로딩된 리스이면
            if (spTree.Parent.Name == "node_USB")
            {
                // USB devices use the spectrometer item.
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
            }
            else if (spTree.Name == "node_SIM")
            {
                // The simulation branch sets 31 again, the value DevIndex already has after a
                // right-click on it.
                MDIMainFrm.SelDevIndex = 31;
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
            }

            else if (spTree.Parent.Name == "node_sCCD")
            {
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_sCCDPropertiesItem;
            }

            else if (spTree.Parent.Name == "node_PCI")
            {
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
            }
            else if (spTree.Parent.Name == "node_TCP")
            {
                // Network devices use the spectrometer item when eAPPType is SP_SPECTROMETER and
                // the SPEA item otherwise.
                if (MDIMainFrm.m_properties[DevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER) MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
                else MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SPEAPropertiesItem;
            }
            else if (spTree.Parent.Name == "node_Detector")
            {
                // Detectors have their own property item.
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_DETPropertiesItem;
            }
            else if (spTree.Parent.Name == "node_SPEA")
            {
                MDIMainFrm.SelDevIndex = DevIndex;
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SPEAPropertiesItem;
            }
        }

        /// <summary>
        /// Group-menu properties. Group nodes show the group item for slot index + 32; member rows
        /// show the item for that member's CCD type, and unregistered rows are refused.
        /// </summary>
        private void TsmGroupproperties_Click(object sender, EventArgs e)
        {
            if (GroupTree.Parent.Name == "nodeGroupList")
            {
                int index = GroupTree.Index;
                
                // The group's pseudo-device slot becomes the selected device.
                MDIMainFrm.SelDevIndex = index + 32;
                // The group item is made on first use, as ChangeDevPropertiesNAnalList makes it.
                MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_GROUPPropertiesItem ?? (MDIMainFrm.m_PropertiesWindow.m_GROUPPropertiesItem = new PropertiesClass.GROUPPropertiesClass());
            }
            else if (GroupTree.Parent.Name == "GroupName")
            {
                int parent_index = GroupTree.Parent.Index;
                // SelectedNode is the node GroupTree points to, since the mouse-down set both.
                int device_index = MDIMainFrm.m_GroupDevList[parent_index].DevInfo[SPGroupTree.SelectedNode.Index].Channel;
                if (device_index < 0)
                {
                    MessageBox.Show("This device is not registered. \rPlease register your device.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MDIMainFrm.SelDevIndex = device_index;
                
                // sCCD and single-detector types have their own items; every other type uses the
                // spectrometer item.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eCCDType == MDIMainFrm.CCDType.SP_sCCD)
                {
                    MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_sCCDPropertiesItem;
                } 
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eCCDType == MDIMainFrm.CCDType.SP_SINGLE_DET)
                {
                    MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_DETPropertiesItem;
                }
                else
                {
                    MDIMainFrm.m_PropertiesWindow.DevProperties_bb.SelectedObject = MDIMainFrm.m_PropertiesWindow.m_SMPropertiesItem;
                }
            }
        }
        #endregion

        #region [리스트 Delete 함수]
        /// <summary>
        /// Removes the PCI or network device in spTree from the tree and from the DeviceInit
        /// counts, saves the remaining list, then rechecks group connections and rebuilds the group
        /// tree. A local DevIndex shadows the field and holds the offset read from the node's Name.
        /// </summary>
        private void delDev_Click(object sender, EventArgs e)
        {
            int DevIndex = -1;
            // index is the node's position under its branch, which is also how its Name is
            // fetched.
            int index = spTree.Index;

            if (spTree.Parent.Name == "node_PCI")
            {
                // Name holds the offset from slot 15; it is read before the node goes. The
                // remaining list is written out, as for network devices below.
                DevIndex = int.Parse(node_PCI.Nodes[index].Name);
                node_PCI.Nodes[index].Remove();
                // PCIloadNum drops by one, so the next build walks one entry fewer.
                DeviceInit.PCIloadNum--;
                DeviceInit.m_xmlProperty.PCIDevSave();
            }
            
            else if (spTree.Parent.Name == "node_TCP")
            {
                // The network Name is the offset from slot 20.
                DevIndex = int.Parse(node_TCP.Nodes[index].Name);

                // A running acquisition (ThreadData set) blocks deletion with the TcpDelDev
                // message, and nothing is changed.
                if(MDIMainFrm.m_SpectraData[DevIndex + 20] != null)
                {
                    if(MDIMainFrm.m_SpectraData[DevIndex + 20].pDataProcessing != null && MDIMainFrm.m_SpectraData[DevIndex + 20].pDataProcessing.ThreadData != null)
                    {
                        MessageBox.Show(Properties.Resources.TcpDelDev, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The socket is closed and the form disposed before its entry is removed, so
                    // no form is left for the freed slot.
                    if (MDIMainFrm.m_SpectraData[DevIndex + 20].pDataProcessing != null) MDIMainFrm.m_SpectraData[DevIndex + 20].pDataProcessing.TCPToolBoxDev.SocketClose(0);
                    MDIMainFrm.m_SpectraData[DevIndex + 20].Dispose();
                    MDIMainFrm.m_SpectraData[DevIndex + 20] = null;
                    MDIMainFrm.m_SpectraData.Remove(DevIndex + 20);
                        
                }

                node_TCP.Nodes[index].Remove();
                
                // Slot fields are cleared so the slot reads as empty; iNodeIndex -1 marks no node.
                MDIMainFrm.m_properties[DevIndex + 20].eViewParent = MDIMainFrm.ViewParent.None;
                MDIMainFrm.m_properties[DevIndex + 20].strModel = null;
                MDIMainFrm.m_properties[DevIndex + 20].strSerial = null;
                MDIMainFrm.m_properties[DevIndex + 20].IPADDR = null;
                MDIMainFrm.m_properties[DevIndex + 20].iNodeIndex = -1;
                // TCPDevNum must equal the node count, because the timer and
                // GroupDevConnectionCheck walk node_TCP.Nodes up to TCPDevNum.
                DeviceInit.TCPDevNum--;

                // Nodes after the removed one moved up a place, so their slots' iNodeIndex drops
                // by one; with three nodes and index 1 removed, the node now at 1 goes from 2 to
                // 1.
                for (int i = 0; i < node_TCP.Nodes.Count - index; i++)
                {
                    int realDevIndex = int.Parse(node_TCP.Nodes[index + i].Name) + 20;
                    MDIMainFrm.m_properties[realDevIndex].iNodeIndex -=1;
                }

                DeviceInit.m_xmlProperty.TCPDevSave();
            }
            // Group connection flags are recomputed against the remaining devices before the group
            // tree is redrawn from them.
            GroupDevConnectionCheck();
            GroupListCreate(true);
        }
        #endregion

        #region [create device menu handler]

        /// <summary>
        /// Create item of a branch header. PCI opens its dialog modeless when any PCI card exists;
        /// network and detector open their dialogs modally and finish the new devices on OK.
        /// </summary>
        private void CreatMenuTsm_Click(object sender, EventArgs e)
        {
            if (spTree.Name == "node_PCI")
            {
                // A new PCI dialog is made on each click.
                m_PciProperties = new PCICreat();
                if (DeviceInit.TotPCICardNum > 0)
                {
                    m_PciProperties.Show(this);
                }
                else MessageBox.Show("Find not PCI Device");
            }
            else if (spTree.Name == "node_TCP")
            {
                m_TcpProperties = new TCPCreate();
                // TCPDevNum before the dialog; the difference afterwards is the number of devices
                // it added.
                int count = DeviceInit.TCPDevNum;
                DialogResult result = m_TcpProperties.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // OK with no new device does nothing more.
                    if (count == DeviceInit.TCPDevNum) return;
                    int realDevIndex;
                    int realDevInterval = DeviceInit.TCPDevNum - count;
                    // New nodes are read from position count on; with count 2 and TCPDevNum 3,
                    // node_TCP.Nodes[2] is the one new device and its Name gives the slot offset.
                    for (int i = 0; i < realDevInterval; i++)
                    {
                        realDevIndex = Convert.ToInt32(node_TCP.Nodes[count + i].Name);
                        MDIMainFrm.m_properties[realDevIndex + 20].iNodeIndex = count + i;
                        if (MDIMainFrm.m_properties[realDevIndex + 20].strModel.ToString() != "SPEA400A")
                        {
                            // Data forms are created for the new devices, as the first build does
                            // for stored ones, so the timer can poll them.
                            MDIMainFrm.AddDataForm((short)(realDevIndex + 20), MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX);
                        }
                        else
                        {
                            MDIMainFrm.AddTCPSROESDataForm((short)(realDevIndex + 20), MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX);
                            // m_TCPSROESData is indexed by the offset, not the slot.
                            MDIMainFrm.m_TCPSROESData[realDevIndex].Text = MDIMainFrm.m_properties[realDevIndex + 20].strModel.ToString() + " : " + MDIMainFrm.m_properties[realDevIndex + 20].strSerial.ToString();
                        }
                        
                    }
                    // Group connections are rechecked and the group tree rebuilt before the dialog
                    // is disposed and the network list saved.
                    GroupDevConnectionCheck();
                    GroupListCreate(true);
                    m_TcpProperties.Dispose();
                    DeviceInit.m_xmlProperty.TCPDevSave();
                }
            }
            else if (spTree.Name == "node_Detector" && node_Detector.Nodes.Count == 0)
            {
                m_DetectorProperties = new DetectorCreate();
                DialogResult result = m_DetectorProperties.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // The new detector is read at DETECTORDevNum - 1; this branch runs only while
                    // the branch was empty, so the dialog is expected to have appended node 0 and
                    // raised the count.
                    int realDevIndex = Convert.ToInt32(node_Detector.Nodes[DeviceInit.DETECTORDevNum - 1].Name);
                    MDIMainFrm.m_properties[realDevIndex + 25].iNodeIndex = DeviceInit.DETECTORDevNum - 1;
                    MDIMainFrm.AddDataForm((short)(realDevIndex + 25), MDIMainFrm.EInterfaceType.Interface_Detector);
                    m_DetectorProperties.Dispose();
                    // The detector list is written out after its data form exists.
                    DeviceInit.m_xmlProperty.DETDevSave();
                }
            }
        }
        #endregion 

        #region [Merge module]

        /// <summary>
        /// After the merge-device dialog returns OK, reloads the group information and redraws the
        /// merge list.
        /// </summary>
        private void deviceAddDelTSM_Click(object sender, EventArgs e)
        {
            m_SelMCDevice = new SelMCDevice();
            DialogResult result = m_SelMCDevice.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                node_MergeCtr.Nodes.Clear();
                // Group information is reloaded from storage before the merge devices are read.
                DeviceInit.m_xmlProperty.GroupDeviceInfoLoad();
                int mergeCtrDevNum = MDIMainFrm.m_MergeCtrDev.Length;
                for (int i = 0; i < mergeCtrDevNum; i++)
                {
                    Node node = new Node(MDIMainFrm.m_MergeCtrDev[i].Serial);
                    node.ImageIndex = 14;
                    // A merge serial gets image 13 when a USB slot carries the same serial,
                    // otherwise it keeps 14.
                    for (int j = 0; j < DeviceInit.USBDevNum; j++)
                    {
                        if (MDIMainFrm.m_MergeCtrDev[i].Serial == MDIMainFrm.m_properties[j].strSerial.ToString())
                        {
                            node.ImageIndex = 13;
                            break;
                        }
                    }
                    node_MergeCtr.Nodes.Add(node);
                }
            }
        }
        #endregion

        #region [TCP/IP 함수 파트]
        /// <summary>
        /// Updates the range row of a network spectrometer's node from its wavelength table; SPEA
        /// devices are skipped. Channel is the offset from slot 20.
        /// </summary>
        public void TCPWLRangeModify(int Channel)
        {
            if (MDIMainFrm.m_properties[Channel + 20].eAPPType != MDIMainFrm.APPType.SP_SPEA)
            {
                // The last wavelength is taken at RpixelNum - 1, the current pixel count, instead
                // of the table end; 1024 pixels reads entry 1023.
                int pixelnum = MDIMainFrm.m_SpectraData[Channel + 20].pDataProcessing.RpixelNum;
                // iNodeIndex locates the node, so it must stay in step with deletions and
                // additions.
                int nodeIndex = MDIMainFrm.m_properties[Channel + 20].iNodeIndex;
                string sRange = DeviceInit.m_CurrentData[Channel + 20].WLTable[0].ToString("F0") + "-" + DeviceInit.m_CurrentData[Channel + 20].WLTable[pixelnum - 1].ToString();
                // Child 2 is the range row in the order the builder adds children.
                node_TCP.Nodes[nodeIndex].Nodes[2].Text = "Range : " + sRange + "nm";
            }
        }

        /// <summary>
        /// TCP/IP 연결 관리하는 타이머 이벤트 
        /// </summary>
        private void TCPConnectionTimer_Tick(object sender, EventArgs e)
        {
            // The whole pass sits in a try with an empty catch: an exception ends this tick's
            // pass, and the next tick, 5000 ms later, starts again at the first device.
            try
            {
                bool connectstate;//연결 상태 저장 변수
                int realDevIndex;//디바이스 인덱스 저장 변수

                //TCP 연결 device의 개수만큼 반복하여 각 device에 대한 연결상태를 파악한다.
                for (int k = 0; k < DeviceInit.TCPDevNum; k++)
                {
                    // connectstate starts false for every device; on the socket-only path it stays
                    // false unless a reconnect is seen.
                    connectstate = false;

                    //device 리스트의 node 중 Name(인덱스역할) 을 관리하여 16비트 디바이스 특성값 관리 (현재 Name은 int형으로 변환하여 사용)
                    realDevIndex = int.Parse(node_TCP.Nodes[k].Name);


                    // Spectrometers are polled through their m_SpectraData form, other types
                    // through m_TCPSROESData at the offset.
                    DataProcessing pTPCToolBoxDev;
                    if (MDIMainFrm.m_properties[realDevIndex + 20].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                    {
                        pTPCToolBoxDev = MDIMainFrm.m_SpectraData[realDevIndex + 20].pDataProcessing;
                    }
                    else
                    {
                        pTPCToolBoxDev = MDIMainFrm.m_TCPSROESData[realDevIndex].pDataProcessing;
                    }

                    // With a form and a nonzero WorkState the link is tested by heartbeat or data
                    // flag; otherwise only the socket state is read.
                    if (pTPCToolBoxDev != null && pTPCToolBoxDev.WorkState != 0)
                    {
                        // No acquisition thread: a heartbeat packet is sent and its result is the
                        // connection state. With acquisition running, getDataFlag stands in for it
                        // and no heartbeat is sent.
                        if (pTPCToolBoxDev.ThreadData == null)
                        {
                            connectstate = pTPCToolBoxDev.TCPToolBoxDev.SendHeartBeatPacket((short)(realDevIndex + 20));
                            if (connectstate)
                            {
                                node_TCP.Nodes[k].Enabled = true;
                                node_TCP.Nodes[k].Nodes[5].Text = "<b><font color=\"#22B14C\">Connection : Online</font></b>";
                                node_TCP.Nodes[k].Nodes[5].ImageIndex = 16;
                                // On a good heartbeat the range row is refreshed from the device's
                                // wavelength table as well.
                                TCPWLRangeModify(realDevIndex);
                            }

                            else
                            {
                                node_TCP.Nodes[k].Enabled = false;
                                // Offline nodes are disabled but kept Selectable.
                                node_TCP.Nodes[k].Selectable = true;
                                node_TCP.Nodes[k].Nodes[5].Text = "<b><font color=\"#ED1C24\">Connection : Offline</font></b>";
                                node_TCP.Nodes[k].Nodes[5].ImageIndex = 15;
                            }
                        }
                        else
                        {
                            // While acquiring, getDataFlag decides Online or Offline.
                            if (pTPCToolBoxDev.TCPToolBoxDev.getDataFlag)
                            {
                                connectstate = true;
                                node_TCP.Nodes[k].Enabled = true;
                                node_TCP.Nodes[k].Nodes[5].Text = "<b><font color=\"#22B14C\">Connection : Online</font></b>";
                                node_TCP.Nodes[k].Nodes[5].ImageIndex = 16;
                            }
                            else
                            {
                                connectstate = false;
                                node_TCP.Nodes[k].Enabled = false;
                                node_TCP.Nodes[k].Selectable = true;
                                node_TCP.Nodes[k].Nodes[5].Text = "<b><font color=\"#ED1C24\">Connection : Offline</font></b>";
                                node_TCP.Nodes[k].Nodes[5].ImageIndex = 15;
                            }
                        }

                        // Each group is then updated: the member whose DevName contains both this
                        // device's model name and serial takes connectstate and its icon, and the
                        // group node is enabled while at least one registered member is connected
                        // and none is in a single-device view.
                        for(int p =0; p<MDIMainFrm.m_GroupDevList.Count; p++)
                        {
                            MDIMainFrm.GroupDevList gl = MDIMainFrm.m_GroupDevList[p];
                            string astrModelName = pTPCToolBoxDev.GetModelName;
                            string astrDevSerial = pTPCToolBoxDev.GetSerial;
                            Node gNode = nodeGroupList.Nodes[p];
                            // FindIndex gives the first matching member, -1 when none; model SM245
                            // with serial A7 matches a name SM245-A7:Ch1.
                            int nDevIndex = gl.DevInfo.ToList().FindIndex(x => x.DevName.Contains(astrModelName) && x.DevName.Contains(astrDevSerial));
                            if (nDevIndex >= 0)
                            {
                                gl.DevInfo[nDevIndex].Connected = connectstate;
                                if (connectstate) gNode.Nodes[nDevIndex].ImageIndex = 13;
                                else gNode.Nodes[nDevIndex].ImageIndex = 14;
                            }

                            // The enable test stops at the first registered member in a single
                            // view; members with negative channels are skipped.
                            int count = 0;
                            for (int q=0; q < gl.DevCount; q++)
                            {
                                if (gl.DevInfo[q].Channel < 0) continue;
                                if (MDIMainFrm.m_properties[gl.DevInfo[q].Channel].eViewParent == MDIMainFrm.ViewParent.Single)
                                {
                                    gNode.Enabled = false;
                                    break;
                                }
                                else
                                {
                                    if (gl.DevInfo[q].Connected) count++;
                                    // Enabled is updated after each member, so its final value is
                                    // the one after the last member checked.
                                    if (count > 0) gNode.Enabled = true;
                                    else gNode.Enabled = false;
                                }
                            }

                        }

                    }
                    else
                    {
                        // Socket-only path: a closed socket marks the device Offline. An open
                        // socket turns a row still showing Offline to Online, and an Online row is
                        // left as it is.
                        if (pTPCToolBoxDev.TCPToolBoxDev.SocketConnected == false)
                        {
                            connectstate = false;

                            node_TCP.Nodes[k].Enabled = false;
                            node_TCP.Nodes[k].Selectable = true;
                            node_TCP.Nodes[k].Nodes[5].Text = "<b><font color=\"#ED1C24\">Connection : Offline</font></b>";
                            node_TCP.Nodes[k].Nodes[5].ImageIndex = 15;
                        }
                        else
                        {
                            // Online text is written only when the row still says Offline, so an
                            // online row is not rewritten each tick.
                            if (node_TCP.Nodes[k].Nodes[5].Text.Contains("Offline") == true)
                            {
                                connectstate = true;
                                node_TCP.Nodes[k].Enabled = true;
                                node_TCP.Nodes[k].Nodes[5].Text = "<b><font color=\"#22B14C\">Connection : Online</font></b>";
                                node_TCP.Nodes[k].Nodes[5].ImageIndex = 16;
                            }
                        }
                        // Group flags on this path come straight from SocketConnected, and every
                        // member checked has its icon redrawn from its flag.
                        for (int p = 0; p < MDIMainFrm.m_GroupDevList.Count; p++)
                        {
                            MDIMainFrm.GroupDevList gl = MDIMainFrm.m_GroupDevList[p];
                            string astrModelName = pTPCToolBoxDev.GetModelName;
                            string astrDevSerial = pTPCToolBoxDev.GetSerial;
                            Node gNode = nodeGroupList.Nodes[p];
                            int nDevIndex = gl.DevInfo.ToList().FindIndex(x => x.DevName.Contains(astrModelName) && x.DevName.Contains(astrDevSerial));
                            // The matched member's flag is set from the socket state, not from
                            // connectstate.
                            if (nDevIndex >= 0) gl.DevInfo[nDevIndex].Connected = pTPCToolBoxDev.TCPToolBoxDev.SocketConnected;

                            int count = 0;
                            for (int q = 0; q < gl.DevCount; q++)
                            {
                                if (gl.DevInfo[q].Channel < 0) continue;
                                if (MDIMainFrm.m_properties[gl.DevInfo[q].Channel].eViewParent == MDIMainFrm.ViewParent.Single)
                                {
                                    gNode.Enabled = false;
                                    break;
                                }
                                else
                                {
                                    if (gl.DevInfo[q].Connected)
                                    {
                                        count++;
                                        gNode.Nodes[q].ImageIndex = 13;
                                    }
                                    else gNode.Nodes[q].ImageIndex = 14;
                                    if (count > 0) gNode.Enabled = true;
                                    else gNode.Enabled = false;
                                }

                               
                            }
                            
                        }
                    }
                }
            }
            catch
            {

            }

        }
        #endregion

        #region [Group device Popup menu]

        /// <summary>
        /// Opens the group wizard for a new group, with false as its argument, and rebuilds the
        /// group tree on OK.
        /// </summary>
        private void Group_Create_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popup.wizardGroup wizardGroup = new popup.wizardGroup(false);
            if(DialogResult.OK == wizardGroup.ShowDialog(this))
            {
                GroupListCreate(true);
            }
        }

        #endregion

        #region [Group tree Eventhandler]
        /// <summary>
        /// Stores the clicked node in GroupTree and selects it. Right-click on an enabled group, or
        /// on a member row of an overlap group, opens the group menu with matching items;
        /// left-click loads the properties of the member's slot, or of the group (slot index + 32)
        /// or its only member.
        /// </summary>
        private void SPGroupTree_MouseDown(object sender, MouseEventArgs e)
        {
            GroupTree = SPGroupTree.GetNodeAt(e.X, e.Y);
            SPGroupTree.SelectedNode = GroupTree;
           
            // Clicks on empty space or on the root node do nothing.
            if (GroupTree != null && GroupTree.Parent != null )
            {
                if (e.Button == MouseButtons.Right && GroupTree.Enabled)
                {
                    if (GroupTree.Parent.Name == "nodeGroupList")
                    {
                        // Normal groups offer Activation and analysis config. Overlap groups offer
                        // only Activation, and their analysis config is reached from member rows.
                        if (!MDIMainFrm.m_GroupDevList[GroupTree.Index].OverLapPlot)
                        {
                            GroupActivation.Visible = true;
                            GroupSelAnalConfig.Visible = true;
                        }
                        else
                        {
                            GroupActivation.Visible = true;
                            GroupSelAnalConfig.Visible = false;
                        }
                        // A one-member group with a registered member points SelDevIndex at that
                        // member's slot; other groups use slot index + 32.
                        int index = MDIMainFrm.m_GroupDevList[GroupTree.Index].DevInfo[0].Channel;
                        if (MDIMainFrm.m_GroupDevList[GroupTree.Index].DevCount == 1 && index >= 0) MDIMainFrm.SelDevIndex = index;
                        else MDIMainFrm.SelDevIndex = GroupTree.Index + 32;
                        GroupMenuStrip.Show(SPGroupTree, e.X, e.Y);
                    }
                    //currentDevice index 를 수정하지 않고 사용할 수 있도록 변경.
                    else if (GroupTree.Parent.Name == "GroupName")
                    {
                        // Member rows open the menu only in overlap mode, with Activation hidden
                        // and analysis config shown.
                        if (MDIMainFrm.m_GroupDevList[GroupTree.Parent.Index].OverLapPlot)
                        {
                            GroupActivation.Visible = false;
                            GroupSelAnalConfig.Visible = true;
                            GroupMenuStrip.Show(SPGroupTree, e.X, e.Y);
                        }
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    if (GroupTree != null && GroupTree.Parent != null)
                    {
                        if (GroupTree.Parent.Name == "GroupName")
                        {
                            int index = MDIMainFrm.m_GroupDevList[GroupTree.Parent.Index].DevInfo[GroupTree.Index].Channel;
                            // Unregistered members (negative channel) do nothing.
                            if (index < 0) return;
                            MDIMainFrm.SelDevIndex = MDIMainFrm.m_GroupDevList[GroupTree.Parent.Index].DevInfo[GroupTree.Index].Channel;
                            MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                        }
                        else if (GroupTree.Parent.Name == "nodeGroupList")
                        {
                            // A one-member group takes that member's slot and loads it only if the
                            // member is connected; larger groups always load slot index + 32.
                            bool deviceConnected = true;
                            if (MDIMainFrm.m_GroupDevList[SPGroupTree.SelectedNode.Index].DevCount == 1)
                            {
                                MDIMainFrm.SelDevIndex = MDIMainFrm.m_GroupDevList[SPGroupTree.SelectedNode.Index].DevInfo[0].Channel;
                                deviceConnected = MDIMainFrm.m_GroupDevList[SPGroupTree.SelectedNode.Index].DevInfo[0].Connected;
                            }

                            else
                            {
                                MDIMainFrm.SelDevIndex = SPGroupTree.SelectedNode.Index + 32;
                            }

                            if(deviceConnected) MDIMainFrm.m_PropertiesWindow.ChangeDevPropertiesNAnalList(MDIMainFrm.SelDevIndex);
                        }
                    }
                    
                }
            }
        }
        
        /// <summary>
        /// Opens the form of the group in GroupTree after checks: the group must not be open
        /// already, at least one member must be connected, and no connected USB spectrometer or
        /// network member may be in a single-device view. A wait form reports each member while
        /// network members get time to connect.
        /// </summary>
        private void GroupActivation_Click(object sender, EventArgs e)
        {
            // Only group nodes can be activated; member rows return at once.
            if (GroupTree.Parent.Name != "nodeGroupList") return;
            int Index = GroupTree.Index;
            int nDevType, realDevIndex;
            bool connected = false;
            bool type_chk = true;
            int chkdevnum = 0;
            // A group form whose Text equals the group's TagString means the group is already
            // open.
            int user_control_index = MDIMainFrm.m_GroupDataControl.ToList().FindIndex(o => o?.Text == GroupTree.TagString);
            if (user_control_index >=0)
            {
                type_chk = false;
                MessageBox.Show(Properties.Resources.GroupRunning, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Types come from GroupDevConnectionCheck: 0 USB spectrometer, 1 USB SPEA, 2 network,
            // 3 NIR. Only 0 and 2 are checked for a single view, and type 0 only when its data
            // form exists.
            for (int i=0; i < MDIMainFrm.m_GroupDevList[Index].DevCount; i++)
            {
                nDevType = MDIMainFrm.m_GroupDevList[Index].DevInfo[i].Type;
                realDevIndex = MDIMainFrm.m_GroupDevList[Index].DevInfo[i].Channel;
                connected = MDIMainFrm.m_GroupDevList[Index].DevInfo[i].Connected;
                if (connected)
                {
                    chkdevnum++;
                    if (nDevType == 0)
                    {
                        if (MDIMainFrm.m_SpectraData[realDevIndex] != null && MDIMainFrm.m_properties[realDevIndex].eViewParent == MDIMainFrm.ViewParent.Single)
                        {
                            type_chk = false;
                            break;
                        }
                    }
                    else if(nDevType == 2)
                    {
                        if (MDIMainFrm.m_properties[realDevIndex].eViewParent == MDIMainFrm.ViewParent.Single)
                        {
                            type_chk = false;
                            break;
                        }
                    }
                }
            }
            // Device titles and Enabled are refreshed before the connected count is judged.
            SPDeviceCheckList();
            if(chkdevnum == 0)
            {
                MessageBox.Show(Properties.Resources.noDev, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (type_chk)
            {
                // The wait form is shown unless one is already up, then captioned with the group
                // name.
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default == null)
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this.ParentForm, typeof(WaitForm.wfMain));
                }
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption(MDIMainFrm.m_GroupDevList[Index].Name + " Group Load");
                // waitIteration 6 times 10 polls of 100 ms gives up after 60 polls, about six
                // seconds per unconnected network member; each reported member also adds a 500 ms
                // pause.
                int waitIteration = 6;
                int waitTime = 500;
                for (int i=0; i < MDIMainFrm.m_GroupDevList[Index].DevInfo.Length; i++)
                {
                    realDevIndex = MDIMainFrm.m_GroupDevList[Index].DevInfo[i].Channel;
                    // The member's display name is the DevName part before the first colon.
                    string DevName = MDIMainFrm.m_GroupDevList[Index].DevInfo[i].DevName.Split(':')[0];
                    // Unregistered members are reported as Null Registration and skipped.
                    if (realDevIndex < 0)
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(DevName + " : Null Registration...");
                        Thread.Sleep(waitTime);
                        continue;
                    }

                    // Only a network member whose socket is not yet connected is polled; any other
                    // member is reported OK straight away.
                    if (MDIMainFrm.m_SpectraData[realDevIndex] != null && MDIMainFrm.m_SpectraData[realDevIndex].pDataProcessing.m_InterfaceType == MDIMainFrm.EInterfaceType.Interface_TCPTOOLBOX && !MDIMainFrm.m_SpectraData[realDevIndex].pDataProcessing.TCPToolBoxDev.SocketConnected)
                    {
                        
                        //연결상태 확인후 연결이 되어있는지 여부 확인 2초간 확인하고 실패시 끊어버림.
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(DevName + " : Connection Check...");
                        int Iteration = 0;
                        // The sleeps run on the thread handling the click, so the control does not
                        // respond while a member is awaited.
                        while (true)
                        {
                            Iteration++;
                            if (MDIMainFrm.m_SpectraData[realDevIndex].pDataProcessing.TCPToolBoxDev.SocketConnected)
                            {
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(DevName + " : Connection OK!");
                                Thread.Sleep(waitTime);
                                break;
                            }
                            Thread.Sleep(100);
                            // Gives up when Iteration reaches 60; the group form is still opened
                            // after a failure.
                            if(Iteration == waitIteration * 10)
                            {
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(DevName + " : Connection Fail!!!");
                                Thread.Sleep(waitTime);
                                break;
                            }

                        }
                    }
                    else
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(DevName + " : Connection OK!");
                        Thread.Sleep(waitTime);
                    }
                }
                // The group form is created for the group index and announced through
                // GroupFormSendEvent, then the wait form is closed with a 500 ms argument.
                MDIMainFrm.AddGroupForm((short)(Index));
                GroupFormSendEvent(Index);
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false, 500, this.ParentForm);
            }
            else
            {
                // Reached when a connected member is in a single-device view.
                MessageBox.Show(Properties.Resources.GroupotherMode, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// Activates each group whose AutoStart is set, through its Activation menu's handler.
        /// </summary>
        public void GroupAutoStart()
        {
            // GroupTree is set to each auto-start group's node first, because
            // GroupActivation_Click reads the group from it; node i matches m_GroupDevList[i].
            for (int i = 0; i < MDIMainFrm.m_GroupDevList.Count; i++)
            {
                if (!MDIMainFrm.m_GroupDevList[i].AutoStart) continue;
                GroupTree = nodeGroupList.Nodes[i];
                GroupActivation_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Deletes the group in GroupTree after confirmation, unless one of the first ten group
        /// forms shows that group.
        /// </summary>
        private void GroupDelete_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // With no node clicked, or the root clicked, GroupTree or its Parent is null and
                // the access throws, which lands in the catch and shows GroupNotSelected.
                if (GroupTree.Parent.Name != "nodeGroupList") return;
                int Index = GroupTree.Index;

                bool GroupExistenceBool = true;

                // Only entries 0 to 9 of m_GroupDataControl are searched; a match by Text means
                // the group is open and deletion is refused.
                for(int i =0; i<10; i++)
                {
                    if (MDIMainFrm.m_GroupDataControl[i] != null && GroupTree.TagString == MDIMainFrm.m_GroupDataControl[i].Text)
                    {
                        GroupExistenceBool = false;
                        break;
                    }
                }

                if (!GroupExistenceBool) MessageBox.Show(Properties.Resources.GroupDelete, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    // The group is removed only when the confirmation returns OK.
                    if (DialogResult.OK == MessageBox.Show(MDIMainFrm.m_GroupDevList[Index].Name + " :\nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        // Only the list entry is removed; the tree is rebuilt from the list right
                        // after, and the frame writes the list to SMProMX_Group.config when it closes.
                        MDIMainFrm.m_GroupDevList.RemoveAt(Index);
                        // Rebuilt so node positions again match the shortened list.
                        GroupListCreate(true);
                    }
                }
            }
            catch
            {
                MessageBox.Show(Properties.Resources.GroupNotSelected, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            
            
        }

        /// <summary>
        /// Recomputes Connected and Type for every member of every group from the devices present
        /// now. Each flag is cleared first and then set by a match: USB slots by substring
        /// model-serial (Type 0 or 1), network slots by the whole name (Type 2), slot 30 by the
        /// whole name (Type 3). Later matches overwrite earlier ones.
        /// </summary>
        private void GroupDevConnectionCheck()
        {
            int GroupNum = MDIMainFrm.m_GroupDevList.Count;
            for (int i = 0; i < GroupNum; i++)
            {
                int DevNum = MDIMainFrm.m_GroupDevList[i].DevCount;
                for (int j=0; j < DevNum; j++)
                {
                    string DevName = MDIMainFrm.m_GroupDevList[i].DevInfo[j].DevName;
                    // Cleared first, so a member with no match ends disconnected.
                    MDIMainFrm.m_GroupDevList[i].DevInfo[j].Connected = false;
                    for (int k=0; k < DeviceInit.USBDevNum; k++)
                    {
                        // Substring match: a DevName SM240-A1:Ch1 matches a USB slot with model
                        // SM240 and serial A1.
                        if (DevName.Contains(MDIMainFrm.m_properties[k].strModel.ToString() + "-" + MDIMainFrm.m_properties[k].strSerial.ToString()))
                        {
                            MDIMainFrm.m_GroupDevList[i].DevInfo[j].Connected = true;
                            // USB Type is 0 for spectrometers and 1 for SPEA; other application
                            // types leave Type unchanged.
                            if (MDIMainFrm.m_properties[k].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER) MDIMainFrm.m_GroupDevList[i].DevInfo[j].Type = 0;
                            else if (MDIMainFrm.m_properties[k].eAPPType == MDIMainFrm.APPType.SP_SPEA) MDIMainFrm.m_GroupDevList[i].DevInfo[j].Type = 1;
                        }
                    }

                    for (int l = 0; l < DeviceInit.TCPDevNum; l++)
                    {
                        // Network slots are found through the node Names, so node_TCP must hold
                        // TCPDevNum nodes.
                        int realindex = int.Parse(node_TCP.Nodes[l].Name) + 20;

                        // Exact match, so a network member's DevName must be just model-serial.
                        if (DevName == MDIMainFrm.m_properties[realindex].strModel.ToString() + "-" + MDIMainFrm.m_properties[realindex].strSerial.ToString())
                        {
                            MDIMainFrm.m_GroupDevList[i].DevInfo[j].Connected = true;
                            MDIMainFrm.m_GroupDevList[i].DevInfo[j].Type = 2;
                        }
                    }

                    // Slot 30 is compared only while a NIR USB device is present.
                    if (DeviceInit.SM301USBDevNum > 0)
                    {
                        if (DevName == MDIMainFrm.m_properties[30].strModel.ToString() + "-" + MDIMainFrm.m_properties[30].strSerial.ToString())
                        {
                            MDIMainFrm.m_GroupDevList[i].DevInfo[j].Connected = true;
                            MDIMainFrm.m_GroupDevList[i].DevInfo[j].Type = 3;
                        }
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// Opens a browser dialog at the selected device's IPADDR text; the menu item is shown only
        /// for network devices.
        /// </summary>
        private void tsmDeviceInfo_Click(object sender, EventArgs e)
        {
            m_viewDeviceInfo = new DevDiscriptionBrowser();
            m_viewDeviceInfo.webBrowser1.Navigate(MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IPADDR.ToString());
            m_viewDeviceInfo.ShowDialog();
        }

        //Hyebrid Spectrometer의 FiberSwitch나 Filter Control 의해 Position을 수정시키도록 함.
        private void FiberSwitch_Changed(object sender, EventArgs e)
        {
            // Combo items start at 1, so SelectedIndex 0 is position 1.
            ComboBox FSwitch = (ComboBox)sender;

            // 전역에서 실시간 입력
            if (MDIMainFrm.m_FiberSwitchControl != null && MDIMainFrm.m_FiberSwitchControl.bCheckConnect)
            {
                // Selecting item 3 sends position 3 to the switch.
                MDIMainFrm.m_FiberSwitchControl.fsSetPosition(FSwitch.SelectedIndex+1);
            }

            else
            {
                // Shown when the switch is not connected at the time of the change.
                MessageBox.Show("The FiberSwitch is turned off. Please turn on the FiberSwitch Series and try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The filter position is SelectedIndex + 1 as a short, so item 4 moves to position 4. Only
        /// ab300PowerOn is checked here; the combo exists only when the wheel was connected at
        /// build time.
        /// </summary>
        private void Filter_Changed(object sender, EventArgs e)
        {
            ComboBox FilterCom = (ComboBox)sender;
            // 전역에서 실시간 입력
            if (MDIMainFrm.m_FilterWheel.ab300PowerOn)
            {
                MDIMainFrm.m_FilterWheel.FilterGoto((short)(FilterCom.SelectedIndex + 1));
            }
            else
            {
                // Shown when the wheel reports power off.
                MessageBox.Show("The AB300 Series is turned off. Please turn on the AB300 Series and try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns the image list, context menus, timer and bar
        /// manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: two tabs, the device tree with its fixed branch nodes under
        /// node_DEVICE, and the group tree with a Create/Del bar. Image list positions used by
        /// code: 4 device, 6 serial, 7 range, 8 pixels, 10 IP and simulation, 11 CCD, 13 and 14
        /// member connected and not, 15 and 16 offline and online, 17 switch branch, 18 detector.
        /// The timer is set to 5000 ms but is left off until a list build enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpectrometerExplorer));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SPDeviceTree = new DevComponents.AdvTree.AdvTree();
            this.node_DEVICE = new DevComponents.AdvTree.Node();
            this.node_Spectrometer = new DevComponents.AdvTree.Node();
            this.node_USB = new DevComponents.AdvTree.Node();
            this.node_Detector = new DevComponents.AdvTree.Node();
            this.node_SPEA = new DevComponents.AdvTree.Node();
            this.node_FW = new DevComponents.AdvTree.Node();
            this.node_MergeCtr = new DevComponents.AdvTree.Node();
            this.node_SIM = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.DeviceMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnActivation = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmSelectAnalCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeviceInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.DelDevSep = new System.Windows.Forms.ToolStripSeparator();
            this.delDev = new System.Windows.Forms.ToolStripMenuItem();
            this.CreateMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CreatMenuTsm = new System.Windows.Forms.ToolStripMenuItem();
            this.SMinfotooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.MergeCtrMenuStip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.activationTSM = new System.Windows.Forms.ToolStripMenuItem();
            this.playTSM = new System.Windows.Forms.ToolStripMenuItem();
            this.stopTSM = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deviceAddDelTSM = new System.Windows.Forms.ToolStripMenuItem();
            this.TCPConnectionTimer = new System.Windows.Forms.Timer(this.components);
            this.DeviceTabView = new DevExpress.XtraTab.XtraTabControl();
            this.TabListView = new DevExpress.XtraTab.XtraTabPage();
            this.TabGroupView = new DevExpress.XtraTab.XtraTabPage();
            this.SPGroupTree = new DevComponents.AdvTree.AdvTree();
            this.nodeGroupList = new DevComponents.AdvTree.Node();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.GroupMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GroupActivation = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupSelAnalConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TsmGroupproperties = new System.Windows.Forms.ToolStripMenuItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.Group_Create = new DevExpress.XtraBars.BarButtonItem();
            this.GroupDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.microChartItem1 = new DevComponents.DotNetBar.MicroChartItem();
            ((System.ComponentModel.ISupportInitialize)(this.SPDeviceTree)).BeginInit();
            this.DeviceMenu.SuspendLayout();
            this.CreateMenuStrip.SuspendLayout();
            this.MergeCtrMenuStip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceTabView)).BeginInit();
            this.DeviceTabView.SuspendLayout();
            this.TabListView.SuspendLayout();
            this.TabGroupView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPGroupTree)).BeginInit();
            this.GroupMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "device.png");
            this.imageList1.Images.SetKeyName(1, "USB.png");
            this.imageList1.Images.SetKeyName(2, "PCI.png");
            this.imageList1.Images.SetKeyName(3, "TCP_IP_16x16.png");
            this.imageList1.Images.SetKeyName(4, "usbDevice.png");
            this.imageList1.Images.SetKeyName(5, "PCIDevice.png");
            this.imageList1.Images.SetKeyName(6, "barcode_24.png");
            this.imageList1.Images.SetKeyName(7, "range.png");
            this.imageList1.Images.SetKeyName(8, "pixel2.png");
            this.imageList1.Images.SetKeyName(9, "SP2.png");
            this.imageList1.Images.SetKeyName(10, "Simulation.png");
            this.imageList1.Images.SetKeyName(11, "ccd.png");
            this.imageList1.Images.SetKeyName(12, "MergeModule.png");
            this.imageList1.Images.SetKeyName(13, "barcode_24_ok.png");
            this.imageList1.Images.SetKeyName(14, "barcode_24_error.png");
            this.imageList1.Images.SetKeyName(15, "Offline.png");
            this.imageList1.Images.SetKeyName(16, "Online.png");
            this.imageList1.Images.SetKeyName(17, "cd.png");
            this.imageList1.Images.SetKeyName(18, "detector.png");
            this.imageList1.Images.SetKeyName(19, "science.png");
            // 
            // SPDeviceTree
            // 
            this.SPDeviceTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.SPDeviceTree.AllowDrop = true;
            this.SPDeviceTree.BackColor = System.Drawing.SystemColors.Window;
            this.SPDeviceTree.BackgroundStyle.Class = "TreeBorderKey";
            this.SPDeviceTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SPDeviceTree.ColumnsVisible = false;
            this.SPDeviceTree.DisplayRootNode = this.node_DEVICE;
            this.SPDeviceTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPDeviceTree.DragDropEnabled = false;
            this.SPDeviceTree.DragDropNodeCopyEnabled = false;
            this.SPDeviceTree.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SPDeviceTree.GridColumnLines = false;
            this.SPDeviceTree.HotTracking = true;
            this.SPDeviceTree.ImageList = this.imageList1;
            this.SPDeviceTree.Location = new System.Drawing.Point(0, 0);
            this.SPDeviceTree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SPDeviceTree.Name = "SPDeviceTree";
            this.SPDeviceTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node_DEVICE});
            this.SPDeviceTree.NodesConnector = this.nodeConnector1;
            this.SPDeviceTree.NodeStyle = this.elementStyle1;
            this.SPDeviceTree.PathSeparator = ";";
            this.SPDeviceTree.Size = new System.Drawing.Size(329, 458);
            this.SPDeviceTree.Styles.Add(this.elementStyle1);
            this.SPDeviceTree.TabIndex = 1;
            this.SPDeviceTree.Text = "advTree1";
            this.SPDeviceTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SPDeviceTree_MouseDown);
            // 
            // node_DEVICE
            // 
            this.node_DEVICE.Expanded = true;
            this.node_DEVICE.ImageIndex = 0;
            this.node_DEVICE.Name = "node_DEVICE";
            this.node_DEVICE.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node_Spectrometer,
            this.node_Detector,
            this.node_SPEA,
            this.node_FW,
            this.node_MergeCtr,
            this.node_SIM});
            this.node_DEVICE.Text = "<b>DEVICE</b>";
            // 
            // node_Spectrometer
            // 
            this.node_Spectrometer.Expanded = true;
            this.node_Spectrometer.ImageIndex = 0;
            this.node_Spectrometer.Name = "node_Spectrometer";
            this.node_Spectrometer.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node_USB});
            this.node_Spectrometer.Text = "<b>SPECTROMETER</b>";
            // 
            // node_USB
            // 
            this.node_USB.Expanded = true;
            this.node_USB.ExpandVisibility = DevComponents.AdvTree.eNodeExpandVisibility.Visible;
            this.node_USB.Image = Properties.Resources.USBSymbol;
            this.node_USB.ImageIndex = 1;
            this.node_USB.Name = "node_USB";
            // 
            // node_Detector
            // 
            this.node_Detector.Name = "node_Detector";
            this.node_Detector.Text = "<b>DETECTOR</b>";
            // 
            // node_SPEA
            // 
            this.node_SPEA.Expanded = true;
            this.node_SPEA.ImageIndex = 0;
            this.node_SPEA.Name = "node_SPEA";
            // 
            // node_FW
            // 
            this.node_FW.Expanded = true;
            this.node_FW.ImageIndex = 17;
            this.node_FW.Name = "node_FW";
            this.node_FW.Text = "<b>Filter Wheel</b>";
            // 
            // node_MergeCtr
            // 
            this.node_MergeCtr.Expanded = true;
            this.node_MergeCtr.ImageIndex = 12;
            this.node_MergeCtr.Name = "node_MergeCtr";
            this.node_MergeCtr.Text = "Merge Control";
            this.node_MergeCtr.Visible = false;
            // 
            // node_SIM
            // 
            this.node_SIM.Expanded = true;
            this.node_SIM.ImageIndex = 10;
            this.node_SIM.Name = "node_SIM";
            this.node_SIM.Text = "<b>Simulation</b>";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Class = "";
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // DeviceMenu
            // 
            this.DeviceMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnActivation,
            this.TsmSelectAnalCfg,
            this.toolStripSeparator1,
            this.propertiesToolStripMenuItem,
            this.tsmDeviceInfo,
            this.DelDevSep,
            this.delDev});
            this.DeviceMenu.Name = "DeviceMenu";
            this.DeviceMenu.Size = new System.Drawing.Size(194, 126);
            // 
            // btnActivation
            // 
            this.btnActivation.Name = "btnActivation";
            this.btnActivation.Size = new System.Drawing.Size(193, 22);
            this.btnActivation.Text = "Activation";
            this.btnActivation.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
            // 
            // TsmSelectAnalCfg
            // 
            this.TsmSelectAnalCfg.Name = "TsmSelectAnalCfg";
            this.TsmSelectAnalCfg.Size = new System.Drawing.Size(193, 22);
            this.TsmSelectAnalCfg.Text = "Select Analysis Config";
            this.TsmSelectAnalCfg.Click += new System.EventHandler(this.TsmSelectAnalCfg_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // tsmDeviceInfo
            // 
            this.tsmDeviceInfo.Name = "tsmDeviceInfo";
            this.tsmDeviceInfo.Size = new System.Drawing.Size(193, 22);
            this.tsmDeviceInfo.Text = "Device Information";
            this.tsmDeviceInfo.Visible = false;
            this.tsmDeviceInfo.Click += new System.EventHandler(this.tsmDeviceInfo_Click);
            // 
            // DelDevSep
            // 
            this.DelDevSep.Name = "DelDevSep";
            this.DelDevSep.Size = new System.Drawing.Size(190, 6);
            // 
            // delDev
            // 
            this.delDev.Name = "delDev";
            this.delDev.Size = new System.Drawing.Size(193, 22);
            this.delDev.Text = "Delete Device";
            this.delDev.Visible = false;
            this.delDev.Click += new System.EventHandler(this.delDev_Click);
            // 
            // CreateMenuStrip
            // 
            this.CreateMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CreatMenuTsm});
            this.CreateMenuStrip.Name = "PCIMenuStrip";
            this.CreateMenuStrip.Size = new System.Drawing.Size(109, 26);
            // 
            // CreatMenuTsm
            // 
            this.CreatMenuTsm.Name = "CreatMenuTsm";
            this.CreatMenuTsm.Size = new System.Drawing.Size(108, 22);
            this.CreatMenuTsm.Text = "Create";
            this.CreatMenuTsm.Click += new System.EventHandler(this.CreatMenuTsm_Click);
            // 
            // SMinfotooltip
            // 
            this.SMinfotooltip.ShowTooltipImmediately = true;
            // 
            // MergeCtrMenuStip
            // 
            this.MergeCtrMenuStip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activationTSM,
            this.playTSM,
            this.stopTSM,
            this.toolStripSeparator2,
            this.deviceAddDelTSM});
            this.MergeCtrMenuStip.Name = "MergeModuleMenuStip";
            this.MergeCtrMenuStip.Size = new System.Drawing.Size(176, 98);
            // 
            // activationTSM
            // 
            this.activationTSM.Name = "activationTSM";
            this.activationTSM.Size = new System.Drawing.Size(175, 22);
            this.activationTSM.Text = "Activation";
            // 
            // playTSM
            // 
            this.playTSM.Name = "playTSM";
            this.playTSM.Size = new System.Drawing.Size(175, 22);
            this.playTSM.Text = "Play";
            // 
            // stopTSM
            // 
            this.stopTSM.Name = "stopTSM";
            this.stopTSM.Size = new System.Drawing.Size(175, 22);
            this.stopTSM.Text = "Stop";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(172, 6);
            // 
            // deviceAddDelTSM
            // 
            this.deviceAddDelTSM.Name = "deviceAddDelTSM";
            this.deviceAddDelTSM.Size = new System.Drawing.Size(175, 22);
            this.deviceAddDelTSM.Text = "Device Add/Delete";
            this.deviceAddDelTSM.Click += new System.EventHandler(this.deviceAddDelTSM_Click);
            // 
            // TCPConnectionTimer
            // 
            this.TCPConnectionTimer.Interval = 5000;
            this.TCPConnectionTimer.Tick += new System.EventHandler(this.TCPConnectionTimer_Tick);
            // 
            // DeviceTabView
            // 
            this.DeviceTabView.AppearancePage.Header.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.DeviceTabView.AppearancePage.Header.Options.UseFont = true;
            this.DeviceTabView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceTabView.Location = new System.Drawing.Point(0, 0);
            this.DeviceTabView.Name = "DeviceTabView";
            this.DeviceTabView.SelectedTabPage = this.TabListView;
            this.DeviceTabView.Size = new System.Drawing.Size(335, 488);
            this.DeviceTabView.TabIndex = 2;
            this.DeviceTabView.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabListView,
            this.TabGroupView});
            // 
            // TabListView
            // 
            this.TabListView.Controls.Add(this.SPDeviceTree);
            this.TabListView.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TabListView.Name = "TabListView";
            this.TabListView.Size = new System.Drawing.Size(329, 458);
            this.TabListView.Text = "Device List";
            // 
            // TabGroupView
            // 
            this.TabGroupView.Controls.Add(this.SPGroupTree);
            this.TabGroupView.Controls.Add(this.barDockControlLeft);
            this.TabGroupView.Controls.Add(this.barDockControlRight);
            this.TabGroupView.Controls.Add(this.barDockControlBottom);
            this.TabGroupView.Controls.Add(this.barDockControlTop);
            this.TabGroupView.Name = "TabGroupView";
            this.TabGroupView.Size = new System.Drawing.Size(329, 458);
            this.TabGroupView.Text = "Equipment Group List";
            // 
            // SPGroupTree
            // 
            this.SPGroupTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.SPGroupTree.AllowDrop = true;
            this.SPGroupTree.BackColor = System.Drawing.SystemColors.Window;
            this.SPGroupTree.BackgroundStyle.Class = "TreeBorderKey";
            this.SPGroupTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SPGroupTree.ColumnsVisible = false;
            this.SPGroupTree.DisplayRootNode = this.nodeGroupList;
            this.SPGroupTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPGroupTree.DragDropEnabled = false;
            this.SPGroupTree.DragDropNodeCopyEnabled = false;
            this.SPGroupTree.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.SPGroupTree.GridColumnLines = false;
            this.SPGroupTree.GridLinesColor = System.Drawing.Color.White;
            this.SPGroupTree.HotTracking = true;
            this.SPGroupTree.ImageList = this.imageList1;
            this.SPGroupTree.Location = new System.Drawing.Point(0, 31);
            this.SPGroupTree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SPGroupTree.Name = "SPGroupTree";
            this.SPGroupTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeGroupList});
            this.SPGroupTree.NodesConnector = this.nodeConnector2;
            this.SPGroupTree.NodeStyle = this.elementStyle2;
            this.SPGroupTree.PathSeparator = ";";
            this.SPGroupTree.Size = new System.Drawing.Size(329, 427);
            this.SPGroupTree.Styles.Add(this.elementStyle2);
            this.SPGroupTree.TabIndex = 2;
            this.SPGroupTree.Text = "advTree1";
            this.SPGroupTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SPGroupTree_MouseDown);
            // 
            // nodeGroupList
            // 
            this.nodeGroupList.Expanded = true;
            this.nodeGroupList.ImageIndex = 12;
            this.nodeGroupList.Name = "nodeGroupList";
            this.nodeGroupList.Text = "<b>Group List</b>";
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.Class = "";
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 427);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(329, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 427);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 458);
            this.barDockControlBottom.Size = new System.Drawing.Size(329, 0);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(329, 31);
            // 
            // GroupMenuStrip
            // 
            this.GroupMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GroupActivation,
            this.GroupSelAnalConfig,
            this.toolStripSeparator4,
            this.TsmGroupproperties});
            this.GroupMenuStrip.Name = "MergeModuleMenuStip";
            this.GroupMenuStrip.Size = new System.Drawing.Size(194, 76);
            // 
            // GroupActivation
            // 
            this.GroupActivation.Name = "GroupActivation";
            this.GroupActivation.Size = new System.Drawing.Size(193, 22);
            this.GroupActivation.Text = "Activation";
            this.GroupActivation.Click += new System.EventHandler(this.GroupActivation_Click);
            // 
            // GroupSelAnalConfig
            // 
            this.GroupSelAnalConfig.Name = "GroupSelAnalConfig";
            this.GroupSelAnalConfig.Size = new System.Drawing.Size(193, 22);
            this.GroupSelAnalConfig.Text = "Selcet Analysis Config";
            this.GroupSelAnalConfig.Click += new System.EventHandler(this.TsmGroupSelAnalCfg_Clic);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(190, 6);
            // 
            // TsmGroupproperties
            // 
            this.TsmGroupproperties.Name = "TsmGroupproperties";
            this.TsmGroupproperties.Size = new System.Drawing.Size(193, 22);
            this.TsmGroupproperties.Text = "Properties";
            this.TsmGroupproperties.Click += new System.EventHandler(this.TsmGroupproperties_Click);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this.TabGroupView;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.Group_Create,
            this.GroupDelete});
            this.barManager1.MaxItemId = 2;
            // 
            // bar3
            // 
            this.bar3.BarName = "Custom 2";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.Group_Create, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.GroupDelete, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DisableClose = true;
            this.bar3.OptionsBar.DisableCustomization = true;
            this.bar3.OptionsBar.MultiLine = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Custom 2";
            // 
            // Group_Create
            // 
            this.Group_Create.Caption = "Create";
            this.Group_Create.Glyph = Properties.Resources.add;
            this.Group_Create.Id = 0;
            this.Group_Create.Name = "Group_Create";
            this.Group_Create.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Group_Create_ItemClick);
            // 
            // GroupDelete
            // 
            this.GroupDelete.Caption = "Del";
            this.GroupDelete.Glyph = Properties.Resources.delete;
            this.GroupDelete.Id = 1;
            this.GroupDelete.Name = "GroupDelete";
            this.GroupDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GroupDelete_Click);
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Custom 2";
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // microChartItem1
            // 
            this.microChartItem1.Name = "microChartItem1";
            this.microChartItem1.Text = "microChartItem1";
            // 
            // SpectrometerExplorer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.DeviceTabView);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SpectrometerExplorer";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Size = new System.Drawing.Size(335, 489);
            ((System.ComponentModel.ISupportInitialize)(this.SPDeviceTree)).EndInit();
            this.DeviceMenu.ResumeLayout(false);
            this.CreateMenuStrip.ResumeLayout(false);
            this.MergeCtrMenuStip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DeviceTabView)).EndInit();
            this.DeviceTabView.ResumeLayout(false);
            this.TabListView.ResumeLayout(false);
            this.TabGroupView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPGroupTree)).EndInit();
            this.GroupMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
