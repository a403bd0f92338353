/*
 * Holds the state of the Data form and the controls it shows. Collections are created empty rather
 * than null, and window references start as null. Peak data sits in the growable list m_PEAKDATA
 * and in four fixed arrays of 1000 doubles each. CurrentCh and USBDevCh tie the form to one
 * instrument channel: Load copies USBDevCh into CurrentCh, then FormClosing and FormClosed use
 * CurrentCh for the off packet and for closing the driver. The constructor chooses which toolbar
 * items declared here are visible from SystemVer, RunSource and the device settings.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Data;
using System.Threading;
using ValteVio.popup;
using DevComponents.AdvTree;
using static ValteVio.DataSROES;

namespace ValteVio
{
    public partial class Data : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Null until a DataProcessing instance is assigned, so code using it must check for null
        /// first.
        /// </summary>
        public DataProcessing pDataProcessing = null;
        /// <summary>
        /// Declared without a value, so it is null until a method is assigned to it; invoking it
        /// before then throws NullReferenceException, so callers must check it first.
        /// </summary>
        public AddDataDelegate addDataDel;
        /// <summary>
        /// Created empty rather than null, so it can be enumerated or cleared before any peak is
        /// annotated.
        /// </summary>
        public List<XYPointAnnotation> lPeakAnnotation = new List<XYPointAnnotation>();
        /// <summary>
        /// The table starts with no columns, so columns must be defined before rows can hold
        /// values.
        /// </summary>
        public System.Data.DataTable TRResTable = new System.Data.DataTable();

        /// <summary>
        /// Unlike the list on the next field, this has no initializer and stays null until an
        /// instance is assigned, so none of its members may be read before then.
        /// </summary>
        public FindPeakList m_FindPeakList;
        /// <summary>
        /// Starts as an empty list, not null, so Count is 0 until peaks are added.
        /// </summary>
        public List<FindPeakList.PEAKDATA> m_PEAKDATA = new List<FindPeakList.PEAKDATA>();
        /// <summary>
        /// These window references start null. Null means no instance has been assigned yet, so
        /// callers must create or check one before use.
        /// </summary>
        private MATDlg m_MatDlg = null;
        private View3D m_view3D = null;
        private ViewPDST m_viewPDST = null;
        /// <summary>
        /// m_viewDark and m_viewRef are separate fields of the same ViewDarkRef type, so a dark
        /// view and a reference view can be held at the same time, and replacing one leaves the
        /// other untouched. Unlike the private window fields around them, both are public, so code
        /// outside the form can read or set them.
        /// </summary>
        public ViewDarkRef m_viewDark = null;
        public ViewDarkRef m_viewRef = null;
        private DetailGraph m_DetailGraph = null;
        /// <summary>
        /// Created once with the form and reused, so it is never null while the form exists.
        /// </summary>
        private DevExpress.XtraEditors.ColorPickEdit lColorPickEdit = new DevExpress.XtraEditors.ColorPickEdit();
        /// <summary>
        /// Created empty at construction. The Raman list on the next line is a separate List, so
        /// adding or removing a spectral legend entry leaves the Raman entries unchanged, and the
        /// reverse.
        /// </summary>
        private List<MDIMainFrm.LEGEND> LegendList = new List<MDIMainFrm.LEGEND>(); // Legend control을 위한 리스트
        private List<MDIMainFrm.LEGEND> RamanLegendList = new List<MDIMainFrm.LEGEND>(); // Raman Legend control을 위한 리스트
        private MDIMainFrm.CViewMode PreviousViewMode = MDIMainFrm.CViewMode.CViewModeS;                  // 이전 ViewMode 저장, 처음 시작시에는 SPECTRAL

        /// <summary>
        /// Public and null until assigned, so other classes can place or replace the advanced
        /// detail window through this field; check it for null before calling any of its members.
        /// </summary>
        public AdvancedDetail m_AdvancedDetailDlg = null;

        /// <summary>
        /// Load overwrites this with USBDevCh. FormClosing then indexes USB_Conn with it on
        /// REALUSB, and FormClosed passes it to IDCloseDriver on every version except VER4. It must
        /// therefore be a valid USB_Conn index from Load until the form closes; the 0 here applies
        /// only if those handlers run before Load.
        /// </summary>
        public int CurrentCh = 0; //usb200c

        /// <summary>
        /// Starts at channel 0, the same default as CurrentCh.
        /// </summary>
        public int USBDevCh = 0;

        // Y Axis range 선택에 의해
        public int YRangeMax = 0;
        /// <summary>
        /// Both bounds start at 0.0, so an unset X range has zero width. Any scaling that divides
        /// by XRangeMax - XRangeMin needs both set to different values first.
        /// </summary>
        public double XRangeMax = 0.0;
        public double XRangeMin = 0.0;
        //PeakList Data===============================
        public double[] intensityPeak = new double[1000];
        /// <summary>
        /// Like intensityPeak above, these arrays have a fixed 1000 slots and are never resized, so
        /// at most 1000 peaks fit. Index 1000 or higher throws IndexOutOfRangeException instead of
        /// growing the array.
        /// </summary>
        public double[] fFWHM = new double[1000];
        public double[] locationPeak = new double[1000];
        public double[] secondDerivativesPeak = new double[1000];

        /// <summary>
        /// Starts at 0, so nothing counts as imported until this is assigned.
        /// </summary>
        public int importLen;

        /// <summary>
        /// No array is assigned here, so this stays null until one is. Reading Length or indexing
        /// before that throws NullReferenceException.
        /// </summary>
        public ScatterPlot[] SpectralOverlayPlot;
        /// <summary>
        /// This timer is created here but not started. A WinForms Timer starts with Enabled false
        /// and a 100 ms Interval, so it fires only after code sets it up and starts it.
        /// </summary>
        private System.Windows.Forms.Timer TM_PlotAreaMouMoveCalc = new System.Windows.Forms.Timer();
        /// <summary>
        /// None means no mouse button is recorded yet for the spectrum graph.
        /// </summary>
        private MouseButtons bSpectraGraphClick = System.Windows.Forms.MouseButtons.None;
        /// <summary>
        /// Public and without an initializer, so it stays null until a Raman library window is
        /// assigned to it.
        /// </summary>
        public Data_RamanLib m_DlgRamanLib;//라만 라이브러리 검색 창
        /// <summary>
        /// Point is a value type, so both points start at (0,0) and are never null. A zero-size
        /// span is their state before any assignment.
        /// </summary>
        private System.Drawing.Point start_p, end_p;

        /// <summary>
        /// Starts at 0 before any processing time is recorded.
        /// </summary>
        public double processTtime = 0;

        /// <summary>
        /// The axes, tooltips, timers and controls from here on have no initializer, so each is
        /// null until assigned; the constructor calls InitializeComponent before it reads any of
        /// them.
        /// </summary>
        private XAxis xAxis2;
        private YAxis yAxis2;
        /// <summary>
        /// Three separate ToolTip components, so each can carry its own text and timing without
        /// affecting the other two.
        /// </summary>
        private System.Windows.Forms.ToolTip tooltipFactor;
        private System.Windows.Forms.ToolTip tooltipOrder;
        private System.Windows.Forms.ToolTip tooltipIteration;
        /// <summary>
        /// Unlike TM_PlotAreaMouMoveCalc, this timer has no initializer, so it is null until one is
        /// assigned.
        /// </summary>
        private System.Windows.Forms.Timer RMSCalc;
        /// <summary>
        /// Scope, Color, TR and Abs each have a tab panel and a tab item declared in pairs; the
        /// Raman pair is declared further down.
        /// </summary>
        private SuperTabControlPanel TabScopePanel;
        private SuperTabItem TabScope;
        private SuperTabControlPanel TabColorPanel;
        private SuperTabItem TabColor;
        private SuperTabControlPanel TabTRPanel;
        private SuperTabItem TabTR;
        private SuperTabControlPanel TabABSPanel;
        private SuperTabItem TabAbs;
        /// <summary>
        /// barDockControlTop, Bottom, Left and Right are the four edges of the form where
        /// barManager1 docks its bars.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// The constructor shows this setup button only when MainFrame.RunSource is STANDALONE and
        /// hides it for any other run source.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btSMSetup;
        public DevComponents.DotNetBar.Controls.WarningBox warningBox;
        /// <summary>
        /// Both are public and have no initializer, so a parent group or a TE balance window must
        /// be assigned from outside before either one is used.
        /// </summary>
        public GroupDataControl pParentGroup;
        public TEBalance pTEBalance;
        /// <summary>
        /// Unlike the public TRResTable, this table has no initializer, so it is null until one is
        /// assigned and cannot be filled or bound before then.
        /// </summary>
        private System.Data.DataTable dtRamanLib;
        private DevExpress.XtraBars.BarSubItem btMode;
        private DevExpress.XtraBars.BarButtonItem TS_Scope;
        private DevExpress.XtraBars.BarButtonItem TS_Color;
        private DevExpress.XtraBars.BarButtonItem TS_TR;
        private DevExpress.XtraBars.BarButtonItem TS_Abs;
        private DevExpress.XtraBars.BarButtonItem bMAT;
        private DevExpress.XtraBars.BarButtonItem b3DView;
        private DevExpress.XtraBars.BarSubItem bFilterWheel;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarStaticItem strSelModel;
        private DevExpress.XtraBars.BarEditItem barprogressRun;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.Bar DataStatus;
        private DevExpress.XtraBars.BarStaticItem strbarTime;
        public NationalInstruments.UI.XAxis xAxis1;
        public NationalInstruments.UI.YAxis yAxis1;
        public NationalInstruments.UI.ScatterPlot darkPlot;
        private DevExpress.XtraBars.BarStaticItem bardarkstatus;
        private ToolStripButton toolStripButton2;
        private NationalInstruments.UI.WindowsForms.Legend legend1;
        private LegendItem MainItem;
        public NationalInstruments.UI.WindowsForms.ScatterGraph SpectraGraph;
        /// <summary>
        /// The constructor hides this on VER2 and shows it on every other version; on VER2,
        /// strSimInfo is shown in its place.
        /// </summary>
        public SuperTabControl SelectModeTab;
        public DevExpress.XtraEditors.SplitContainerControl SplitContainerMainScope;
        public NationalInstruments.UI.ScatterPlot refPlot;
        public NationalInstruments.UI.ScatterPlot LoadPlot;
        /// <summary>
        /// Visible only on VER3, the same condition used for barDarkMenu, barRefMenu, FilterWheel
        /// and btBalance.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem bTEC;
        private DevExpress.XtraBars.BarButtonItem btnTEC;
        public NationalInstruments.UI.ScatterPlot trendPlot;
        public NationalInstruments.UI.YAxis TrendyAxis;
        private DevExpress.XtraBars.BarSubItem bTsmCF;
        /// <summary>
        /// The constructor hides these six items, through WellCapMenu, on every version; because
        /// they are public fields, their Visibility can still be changed after construction.
        /// </summary>
        public DevExpress.XtraBars.BarButtonItem btDarkScan;
        public DevExpress.XtraBars.BarButtonItem btREFScan;
        public DevExpress.XtraBars.BarButtonItem btFindPeak;
        public DevExpress.XtraBars.BarButtonItem bTimeline;
        public DevExpress.XtraBars.BarButtonItem bExport;
        private DevExpress.XtraBars.BarSubItem WellCapMenu;
        /// <summary>
        /// Visible only on VER3. btnBalance further down is hidden on VER3 and shown everywhere
        /// else, so exactly one of the two is visible on any version.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btBalance;
        private DevExpress.XtraBars.BarSubItem FilterWheel;
        /// <summary>
        /// Shown only on VER2, where the mode tabs are hidden and the main split container docks to
        /// the top.
        /// </summary>
        public DevExpress.XtraBars.BarStaticItem strSimInfo;
        public NationalInstruments.UI.XYCursor xySimCursor;
        private DevExpress.XtraBars.BarButtonItem btAutoScale;
        public NationalInstruments.UI.XAxis TrendxAxis;
        public DevExpress.XtraBars.BarButtonItem bRun;
        public DevExpress.XtraBars.BarButtonItem bPause;
        public DevExpress.XtraBars.BarButtonItem bNextRead;
        public DevExpress.XtraBars.BarButtonItem bRecord;
        public DevExpress.XtraBars.BarSubItem btnBalance;
        private System.Windows.Forms.ToolStripButton tsbTrendSave;
        private DevComponents.DotNetBar.SuperTabControl ColorTab;
        private DevComponents.DotNetBar.SuperTabControlPanel TabColorSpectraPanel;
        private DevComponents.DotNetBar.SuperTabItem TabColorSpectra;
        private DevComponents.DotNetBar.SuperTabControlPanel tabColorValuePanel;
        private DevComponents.DotNetBar.SuperTabItem tabColorValue;
        public DevExpress.XtraBars.Bar ControlBar;
        private System.Windows.Forms.Panel UserLegend;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarStaticItem PJTName;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem1;
        public System.Windows.Forms.ToolStripButton GraphDetail;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private System.Windows.Forms.Label DispX;
        private System.Windows.Forms.Label DispY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
        private DevExpress.XtraBars.BarEditItem EdMemo;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarSubItem barMultiViewMode;
        private DevExpress.XtraBars.BarButtonItem btnSplitScopeTR;
        private DevExpress.XtraBars.BarButtonItem btnSplitScopeAbs;
        private NationalInstruments.UI.YAxis yAxis3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        /// <summary>
        /// Visible only on VER4 when the device SnapSht is D_SNAPSHOT or D_RAPIDREADOUT; every
        /// other combination hides it.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnSnapShot;
        private DevExpress.XtraBars.BarButtonItem barDarkMenu;
        private DevExpress.XtraBars.PopupControlContainer DarkPopup;
        /// <summary>
        /// The constructor hides this list item on every version.
        /// </summary>
        private DevExpress.XtraBars.BarListItem CbSelCFValue;
        private DevExpress.XtraBars.BarListItem CBFWPos;
        public NationalInstruments.UI.WindowsForms.ScatterGraph TRAbsGraph;
        public NationalInstruments.UI.WindowsForms.ScatterGraph TrendGraph;
        public NationalInstruments.UI.ScatterPlot RawPlot;
        public NationalInstruments.UI.ScatterPlot TRAbsPlot;
        /// <summary>
        /// Load sets Tag to true, and if the switch is on it turns it off before sending the off
        /// command. FormClosing sets IsOn to false on every close before sending the same command.
        /// </summary>
        public DevExpress.XtraEditors.ToggleSwitch sbnShutter;
        private DevExpress.XtraEditors.SimpleButton btnDarkLoad;
        /// <summary>
        /// FormClosed sets Enabled to false as its last step, after the USB driver or the socket
        /// has already been closed.
        /// </summary>
        public System.Windows.Forms.Timer RunState;
        /// <summary>
        /// The constructor sets ItemIndex to 1 when BFWUse is positive and to 0 otherwise; for
        /// example, BFWUse 2 gives 1, while BFWUse 0 or -1 gives 0.
        /// </summary>
        public DevExpress.XtraBars.BarListItem WellCap;
        public NationalInstruments.UI.ScatterPlot RealPlot;
        /// <summary>
        /// Visible only on VER6, where btnBalance is shown as well, because that button is hidden
        /// only on VER3.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnBalanceV6;
        private DevExpress.XtraBars.PopupControlContainer SM301V6Popup;
        public DevExpress.XtraEditors.RadioGroup rdShutterGroup;
        private System.Windows.Forms.ToolStripButton tsClipBoard;
        private DevExpress.XtraBars.BarButtonItem bClipboard;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch2;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        /// <summary>
        /// Public and visible only on VER6; the detect mode itself is reset to 0 by Load on every
        /// open.
        /// </summary>
        public DevExpress.XtraBars.BarEditItem bDetMode;
        public DevExpress.XtraBars.BarButtonItem Reset;
        private System.Windows.Forms.Label DispTAbsY;
        public System.Windows.Forms.Label DispTAbsX;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private XAxis xAxis3;
        public DevExpress.XtraEditors.SplitContainerControl GraphSplitPanel;
        /// <summary>
        /// This item and btnFileImport below are visible only on VER4.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnSnapImport;
        public DevExpress.XtraBars.BarButtonItem btnFileImport;
        private DevExpress.XtraBars.BarButtonItem barbtnAdvanced;
        public DevExpress.XtraBars.PopupControlContainer SnapPopup;
        public DevExpress.XtraEditors.SimpleButton SnapImport;
        public DevComponents.AdvTree.AdvTree SnapShotTree;
        public DevComponents.AdvTree.Node node2;
        public DevComponents.AdvTree.NodeConnector nodeConnector2;
        public DevComponents.DotNetBar.ElementStyle elementStyle2;
        public DevExpress.XtraEditors.SimpleButton btnSnapCancle;
        public DevComponents.DotNetBar.ElementStyle elementStyle1;
        public DevComponents.DotNetBar.ElementStyle elementStyle3;
        public DevComponents.DotNetBar.ElementStyle elementStyle4;
        public DevComponents.DotNetBar.ElementStyle elementStyle5;
        public System.Windows.Forms.ToolStripButton toolStripTrendReset;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        public DevExpress.XtraEditors.ToggleSwitch toggleSwitch1;
        public DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraBars.BarButtonItem barStartMenu;
        /// <summary>
        /// Each change of this popup's edit value sets rdStartModeGroup to DBNull, so the radio
        /// group shows no selection afterwards.
        /// </summary>
        private DevExpress.XtraBars.PopupControlContainer StartPopup;
        public DevExpress.XtraEditors.RadioGroup rdStartModeGroup;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraBars.BarButtonItem btnRamCtl;
        /// <summary>
        /// Shown only on VER3, like barDarkMenu; the direct btREFScan button stays hidden on all
        /// versions.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barRefMenu;
        private DevExpress.XtraBars.PopupControlContainer RefPopup;
        private DevExpress.XtraEditors.SimpleButton btnRefLoad;
        public DevExpress.XtraEditors.RadioGroup RefGroup;
        private DevExpress.XtraBars.BarButtonItem barSetGainOffSet;
        public System.Windows.Forms.Label TestLable;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraBars.BarStaticItem barrefstatus;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        public DevExpress.XtraBars.BarStaticItem barIntTimeStatus;
        public DevExpress.XtraBars.BarStaticItem barTECStatus;
        public DevExpress.XtraBars.BarStaticItem barRMSStatus;
        public ToolStrip toolstriTrendGraphMenu;
        private DevExpress.XtraBars.BarButtonItem btRaman;
        /// <summary>
        /// The Raman tab's panel and item, declared apart from the four tab pairs above.
        /// </summary>
        private SuperTabControlPanel TabRamanPanel;
        private SuperTabItem TabRaman;
        private System.Windows.Forms.SplitContainer RamanSplitContainer;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkxCrop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numXendRS;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numXstartRS;
        public NationalInstruments.UI.WindowsForms.ScatterGraph RamanGraph;
        private ScatterPlot RamanPlot;
        private XAxis RmxAxis;
        private YAxis RmyAxis;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.SplitContainer RamanGraphsplitContainer;
        public NationalInstruments.UI.WindowsForms.ScatterGraph WaveNoGraph;
        private ScatterPlot WNPlot;
        private XAxis WNxAxis;
        private YAxis WNyAxis;
        private System.Windows.Forms.CheckBox chkyCrop;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numYendRS;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numYstartRS;
        private ScatterPlot blCorPlot;
        private System.Windows.Forms.Label lable11;
        private System.Windows.Forms.NumericUpDown numOrder;
        private System.Windows.Forms.NumericUpDown numFactor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numIteration;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnBLCalc;
        private System.Windows.Forms.ComboBox comboBLCorMethod;
        /// <summary>
        /// Public, unlike the other NumericUpDown fields declared above it, so code outside the
        /// form can read or set its value.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numRamanLaserWL;
        public XYCursor LaserCusor;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnRamanSet;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkRTFitting;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkShowFullGraph;
        private System.Windows.Forms.Button btnBLCorrection;
        private System.Windows.Forms.Panel RamanLegendPanel;
        private System.Windows.Forms.Label DispRamanY;
        private System.Windows.Forms.Label DispRamanX;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSetRaman;
        private System.Windows.Forms.TabPage tabLibRaman;
        private DevExpress.XtraGrid.GridControl gridCtrRamanLib;
        private DevExpress.XtraGrid.Views.Grid.GridView gridRamanLib;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.Windows.Forms.Button btn_OpenRamanLib;
        private System.Windows.Forms.Button btnRamanmatching;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.ProgressBarControl progressRamanMatching;
        private System.Windows.Forms.SplitContainer splitContanerMiniGraph;
        private System.Windows.Forms.CheckBox chkShowRamanTrend;
        /// <summary>
        /// Public like numRamanLaserWL, so other classes can read or change this count directly.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nmOverlayCount;
        /// <summary>
        /// Both cursors are public, so code outside the form can read or move them.
        /// </summary>
        public XYCursor xyCursor1;
        public XYCursor xyCursor2;
        private DevExpress.XtraBars.BarButtonItem tsbtnSetScale;
    }
}
