/*
 * Edits one analysis configuration as six ListViews whose rows carry their settings as positional
 * string subitems: wavelengths, regions, equations, gas-temperature entries, sequence steps and
 * SVID/PPID rows. Add handlers open a modal sub-dialog with -1 and append a row built from its
 * controls when it returns OK. The shared right-click Edit rebuilds the row at the selected index,
 * and deleting a wavelength, region or equation first asks ContainParam whether another row still
 * names it. In edit mode the constructor fills the lists from the static
 * MDIMainFrm.m_AnalspvFileLoad data before any handler runs. OK calls validValueSearch, passes
 * every list to DeviceInit.m_xmlProperty.CfgSave, refreshes the explorer and, in edit mode, each
 * device slot whose selected analysis file matches the edited one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
  /// <summary>
  /// Dialog that builds or edits one .spv analysis file. It covers wavelengths, regions, equations,
  /// gas-temperature entries, sequence steps and SVID/PPID mappings. Every list is edited in memory
  /// and written only by OK.
  /// </summary>
  public class AnalCFGDlg : XtraForm
  {
    //팝업등록
    AnalWLDlg m_AnalWLDlg;
    /// <summary>
    /// The popup fields here hold whichever sub-dialog the latest add or edit click created. Each
    /// handler builds a new instance, shows it modally and disposes it afterwards, so a field never
    /// carries an open dialog from one click to the next. Only the reference stays behind until the
    /// next click replaces it.
    /// </summary>
    AnalRegionDlg m_AnalRegionDlg;
    /// <summary>
    /// Serves both adding and editing region equations. The add path passes -1 and the edit path
    /// passes the selected row index. After OK the row is rebuilt from its name, colour,
    /// description, region and operation controls.
    /// </summary>
    AnalRegEquationDlg m_AnalRegEquationDlg;
    /// <summary>
    /// General-equation dialog. Its strMathParser text becomes subitem 4 of the row, the formula
    /// that ContainParam splits into tokens when a wavelength, region or equation is deleted.
    /// </summary>
    AnalGenEquationDlg m_AnalGenEquationDlg;
    /// <summary>
    /// Opened by btnAddSVID_Click with -1 and by the SVID branch of TsEdit_Click with a row index.
    /// Both read strSVID, cbParamList and strDescription from it after OK.
    /// </summary>
    TIBCOSVIDDlg m_TIBCOSVIDDDlg = null;    // TIBCO 설정 팝업
    //
    SeqDelayDlg m_SeqDelayDlg;
    SeqGoToDlg m_SeqGoToDlg;
    SeqThresholdDlg m_SeqThresholdDlg;
    SeqDeltaYDlg m_SeqDeltaYDlg;
    /// <summary>
    /// Used only by endPointToolStripMenuItem_Click, which turns its strEventName text into an
    /// "Event" step.
    /// </summary>
    SeqEvent m_SeqEvent;
    SeqSaveDlg m_SeqSaveDlg;
    SeqRecordDlg m_SeqRecordDlg;
    SeqMoveAPos m_SeqMovePosDlg;
    SeqPosSeqDlg m_SeqPosSeqDlg;
    SeqIntTimeDlg m_SeqIntTimeDlg;
    SeqTimeAvgDlg m_SeqTimeAvgDlg;
    /// <summary>
    /// Shared by the filter-wheel and fiber-switch handlers. The fiber-switch handlers change its
    /// window title and label text before showing it.
    /// </summary>
    SeqFilterWheelDlg m_FilterWheelDlg;
    /// <summary>
    /// Its m_overEtch string is stored as subitem 2 of an OverEtch step, both when the step is
    /// added and when it is edited.
    /// </summary>
    SeqOverEtch m_SeqOverEtch;
    
    /// <summary>
    /// Gas-temperature dialog for the Advanced tab. It is built with the four parameter lists, a
    /// row index or -1, and ispvIndexl as the last argument.
    /// </summary>
    AnalTGCalDlg m_AnalADVDlg;

    /// <summary>
    /// Passed to every AnalTGCalDlg. Nothing in this class assigns it, so it stays 0 unless the
    /// creator sets it.
    /// </summary>
    public  int ispvIndexl;

    PictureBox pictureBox1;
    /// <summary>
    /// The SelectedIndex of this tab control, not the list that was clicked, decides which list the
    /// shared context-menu Edit and Delete commands work on.
    /// </summary>
    TabControl TabAnal;
    TabPage tabWL;
    TabPage tabRegions;
    TabPage tabEquations;
    /// <summary>
    /// Hosts SeqList, its toolbar and iRepeat. Once the constructor has removed the SECS RV page
    /// this tab sits at index 4.
    /// </summary>
    TabPage tabSequence;
    /// <summary>
    /// Shared by the tab headers and by the wavelength, region, equation and SVID lists. The image
    /// index given to each new row on those lists refers to this list.
    /// </summary>
    ImageList CfgImgList;
    ToolStrip TsSequence;
    /// <summary>
    /// The text in this first column is each step's type name, such as "Delay", "Threshold" or
    /// "GOTO". TsEdit_Click, ContainParam and the mouse-down handlers compare it by exact,
    /// case-sensitive string.
    /// </summary>
    ColumnHeader HdSquence;
    ToolStripButton TsSeqDel;          // 시퀀스 삭제
    ToolStripButton TsUp;
    ToolStripButton tsDown;
    ColumnHeader HdDetails;
    SimpleButton btAnalCfgCancel;
    /// <summary>
    /// Runs bAnalCfgOK_Click. It has no DialogResult set in the designer, so the handler alone
    /// decides when the form closes.
    /// </summary>
    SimpleButton bAnalCfgOK;
    ToolStrip WL_ToolStrip;
    ToolStrip Regi_ToolStrip;
    ToolStrip Equ_ToolStrip;
    ToolStripButton TsWLDel;     // 웨이브렝스 삭제
    ToolStripButton TsRegiDel;   // 레지온 삭제          
    ToolStripButton TsEquDel;    // 이퀘이션 삭제
    ColumnHeader WL;
    ColumnHeader WLDescript;
    ListView RegionList;
    ColumnHeader HdRegions;
    ColumnHeader HdRegiDescript;
    /// <summary>
    /// Only name, colour and description have headers. The kind flag and operands in later subitems
    /// stay on each row and reach CfgSave, but they are not shown as columns.
    /// </summary>
    ListView EquationList;
    ColumnHeader HdEquation;
    ColumnHeader HdEquDescript;
    /// <summary>
    /// Row order here is the order handed to CfgSave. New steps are appended at the end, and
    /// TsUp_Click and tsDown_Click move the selected step by one place.
    /// </summary>
    ListView SeqList;
    ListView WLList;
    ColumnHeader WLColor;
    ColumnHeader HdRegionsColor;
    /// <summary>
    /// One context menu serves every list. Its Edit and Delete items are not tied to the list that
    /// opened them and act on the selected tab's list instead.
    /// </summary>
    ContextMenuStrip RmouseClickMenu;
    ToolStripMenuItem TsEdit;
    ToolStripSeparator toolStripSeparator1;
    ToolStripMenuItem TsDelete;
    ColumnHeader HdEquColor;
    /// <summary>
    /// Drop-down whose items add a region or a general equation. The button itself has no click
    /// handler, so only its menu items add rows.
    /// </summary>
    ToolStripDropDownButton TsEquAdd;  // 이퀘이션 등록
    ToolStripButton TsWLAdd;           // 웨이브렝스 등록
    ToolStripButton TsRegiAdd;         // 레지온 등록

    ToolStripMenuItem regionEquationToolStripMenuItem;
    ToolStripMenuItem generalEquationToolStripMenuItem;

    /// <summary>
    /// Split button whose drop-down holds every step type. The button itself has no click handler
    /// wired, so steps are added only through its menu items.
    /// </summary>
    ToolStripSplitButton TsSeqAdd;

    ToolStripMenuItem tsmDelay;
    ToolStripMenuItem tmsEvent;

    ToolStripMenuItem patternDetectionToolStripMenuItem;
    ToolStripMenuItem tsmThreshold;
    ToolStripMenuItem deltaYDetectionToolStripMenuItem;
    ToolStripMenuItem overEtchToolStripMenuItem;
    ToolStripMenuItem endPointToolStripMenuItem;
    ToolStripMenuItem tsmStop;
    ToolStripMenuItem dataToolStripMenuItem;
    ToolStripMenuItem tsmSave;
    ToolStripMenuItem tsmRecord;
    ToolStripSeparator toolStripSeparator4;
    /// <summary>
    /// Image list for SeqList. The image index given to each new step refers to this list, not to
    /// CfgImgList, so index 0 here is the time icon while index 0 in CfgImgList is the wavelength
    /// icon.
    /// </summary>
    ImageList SeqImgList;
    ToolStripSeparator toolStripSeparator5;
    /// <summary>
    /// Public, so code outside the dialog can reach it. The constructor and ModifyConfig set its
    /// SelectedIndex, and OK passes that index to CfgSave.
    /// </summary>
    public ToolStripComboBox cbSeqEnable;
    /// <summary>
    /// Its Value is passed unchanged to CfgSave as a decimal repeat count.
    /// </summary>
    NumericUpDown iRepeat;

    ToolStripMenuItem deviceToolStripMenuItem;
    ToolStripMenuItem tsintegrationTime;
    ToolStripMenuItem tsbalanceSM301;
    ToolStripSeparator toolStripSeparator2;
    ToolStripMenuItem darkScanToolStripMenuItem;
    ToolStripMenuItem sPEAToolStripMenuItem;
    ToolStripSeparator toolStripSeparator3;
    ToolStripMenuItem movePositionTSM;
    ToolStripMenuItem positionSequenceTSM;
    ToolStripLabel toolStripLabel1;
    ToolStripLabel toolStripLabel2;
    ToolStripSeparator toolStripSeparator6;
    ToolStripSeparator toolStripSeparator7;
    ToolStripSeparator toolStripSeparator8;
    ToolStripSeparator toolStripSeparator9;
    ToolStripSeparator toolStripSeparator10;
    ToolStripLabel toolStripLabel3;
    ToolStripLabel toolStripLabel4;
    ToolStripSeparator toolStripSeparator11;
    LabelControl labelControl1;
    /// <summary>
    /// Holds the file name without the .spv extension. validValueSearch builds the full path from
    /// it, and CfgSave receives the same text.
    /// </summary>
    TextEdit CfgSaveName;

    /// <summary>
    /// It also decides whether validValueSearch asks before overwriting and which refresh branch
    /// bAnalCfgOK_Click takes after saving.
    /// </summary>
    int m_DlgMode = 0;     // 0 : Confing file create, 1 :spv config file edit
    /// <summary>
    /// Created by the designer with the SVID list inside, then removed from TabAnal in the
    /// constructor. SVIDList still exists, is filled by ModifyConfig and is passed to CfgSave.
    /// </summary>
    TabPage TabTIBCORVpage;
    /// <summary>
    /// Columns 0 to 2 are SVID, parameter and description. Any later column is a PPID column whose
    /// header is the PPID name and whose cells start as "Default".
    /// </summary>
    ListViewWithComboBox SVIDList;
    ColumnHeader headerSVID;
    ColumnHeader headerParam;
    ColumnHeader headerDesciption;
    ToolStrip RVSVIDts;
    ToolStripButton btnAddSVID;
    ToolStripSeparator toolStripSeparator12;
    ToolStripButton btnDelSVID;
    ToolStripMenuItem logicToolStripMenuItem;
    ToolStripMenuItem gOTOToolStripMenuItem;
    ToolStripMenuItem toolStripMenuItem1;
    ToolStripMenuItem shutterOpenToolStripMenuItem;
    ToolStripMenuItem shutterCloseToolStripMenuItem;
    ToolStripMenuItem referenceScanToolStripMenuItem;
    ToolStripMenuItem tsbfilterWheelAB300;
    ToolStripMenuItem fiberSwitchToolStripMenuItem;
    ToolStripMenuItem tsTimeAverage;
    TabPage tabAdvanced;
    ToolStrip AD_ToolStrip;
    ToolStripDropDownButton tsAdvAdd;
    ToolStripButton tsAdvDel;
    ToolStripSeparator toolStripSeparator13;
    /// <summary>
    /// Holds gas-temperature entries whose last subitem is the tag "TG". Its colour swatch sits in
    /// subitem 1, as in the wavelength, region and equation lists.
    /// </summary>
    ListView ADVList;
    ColumnHeader Advancedvar;
    ColumnHeader C;
    ColumnHeader Discription;
    ToolStripMenuItem gasTemperatureToolStripMenuItem;
    ToolStripMenuItem electricTemperatureToolStripMenuItem;
    Panel panel1;
    ToolStripLabel toolStripLabel5;
    ToolStripSeparator toolStripSeparator14;
    ToolStripLabel toolStripLabel6;
    /// <summary>
    /// PPID columns are added and removed through tsbPPIDAdd and tsbPPDIDel. SVID rows have their
    /// own buttons, btnAddSVID and btnDelSVID.
    /// </summary>
    ToolStripButton tsbPPIDAdd;
    ToolStripButton tsbPPDIDel;

    /// <summary>
    /// DlgMode 0 starts a new, empty configuration. DlgMode 1 loads the file at spvIndex in
    /// MDIMainFrm.spvName and its parsed data in m_AnalspvFileLoad.
    /// </summary>
    public AnalCFGDlg(int DlgMode ,int spvIndex)
    {
      // Must run before anything else here, because every control the following lines touch is
      // created inside it.
      InitializeComponent();
      // With the SECS RV page taken out of TabAnal, the tab indices become 0 Wavelength, 1
      // Regions, 2 Equations, 3 Advanced, 4 Sequence. TsEdit_Click and TsDelete_Click pick their
      // list by these numbers, so adding, removing or reordering a tab has to be matched there.
      TabAnal.Controls.Remove(TabTIBCORVpage);
      // Hides the SPEA submenu, so Move Position and Position Sequence steps cannot be added from
      // the menu. Rows of those types loaded from a file still have edit branches in TsEdit_Click.
      sPEAToolStripMenuItem.Visible = false;

      // Stored before ModifyConfig runs, so the OK path sees the mode. Nothing else in the class
      // changes it.
      m_DlgMode = DlgMode;
      // Index 1 is "Disable", so a new configuration starts with its sequence inactive. Edit mode
      // then overwrites this with the stored value.
      cbSeqEnable.SelectedIndex = 1;
      // The label beside iRepeat reads 0 as continuous, so a new configuration starts with a
      // single run.
      iRepeat.Value = 1;
      // Only 1 loads a file. Any other value starts empty, although bAnalCfgOK_Click treats every
      // value of 1 or more as edit mode.
      if (DlgMode == 1)   // 수정
      {
        // Only the part before ".spv" is kept as the editable name. For example, "Etch01.spv"
        // gives "Etch01". The save path adds the extension again.
        string[] SplitItem = { ".spv" };
            string[] Temp = MDIMainFrm.spvName[spvIndex].Split(SplitItem, StringSplitOptions.RemoveEmptyEntries);
            // If the stored name is exactly ".spv", the split leaves no entries and Temp[0] throws
            // IndexOutOfRangeException.
            CfgSaveName.Text = Temp[0];
        // The name is locked in edit mode, so OK always overwrites the file that was opened.
        // validValueSearch does not ask before replacing in this mode.
        CfgSaveName.Enabled = false;
        // Filling the lists last means the cbSeqEnable and iRepeat defaults set above are replaced
        // by the values stored in the file.
        ModifyConfig(spvIndex);
      }
    }
    
    /// <summary>
    /// Copies every list of the loaded file into this dialog's lists and restores the sequence
    /// enable flag and repeat count. spvIndex must be a valid index into both spvName and
    /// m_AnalspvFileLoad.
    /// </summary>
    void ModifyConfig(int spvIndex)
    {
      // i is the index of the row just appended. Each target list starts with no items from the
      // designer, so after Items.Add the new row's index equals the number of rows copied so far.
      int i = 0;
      // The explorer's spvIndex is what bAnalCfgOK_Click later uses to match this file against
      // each device's selected analysis file.
      MDIMainFrm.m_AnalExplorer.spvIndex = spvIndex;
      foreach(ListViewItem lv in MDIMainFrm.m_AnalspvFileLoad[spvIndex].WLData.Items)
      {
        // Clones are added, so edits in this dialog do not touch the loaded file data. Cancel
        // leaves that data as it was, and only OK writes a new file.
        WLList.Items.Add((ListViewItem)lv.Clone());
        // Per-subitem colours take effect only while UseItemStyleForSubItems is false. Every list
        // that shows a colour swatch sets this before colouring column 1.
        WLList.Items[i].UseItemStyleForSubItems = false;
            // Column 1 stores the line colour as a decimal ARGB integer. For example, opaque red
            // is stored as "-65536". Setting the same colour for back and fore paints a solid
            // swatch and hides the number. Int32.Parse throws if the text is not an integer, so
            // the file must keep this format.
            WLList.Items[i].SubItems[1].BackColor = Color.FromArgb(Int32.Parse(lv.SubItems[1].Text.ToString()));
            WLList.Items[i].SubItems[1].ForeColor = Color.FromArgb(Int32.Parse(lv.SubItems[1].Text.ToString()));
        i++;
      }
      // Reset for each list because each loop indexes a different ListView from 0.
      i = 0;
      foreach (ListViewItem lv in MDIMainFrm.m_AnalspvFileLoad[spvIndex].RegionsData.Items)
      {
        // Region rows go through the same clone-and-swatch steps as the wavelength rows, with the
        // colour read from their own subitem 1.
        RegionList.Items.Add((ListViewItem)lv.Clone());
        RegionList.Items[i].UseItemStyleForSubItems = false;
            RegionList.Items[i].SubItems[1].BackColor = Color.FromArgb(Int32.Parse(lv.SubItems[1].Text.ToString()));
            RegionList.Items[i].SubItems[1].ForeColor = Color.FromArgb(Int32.Parse(lv.SubItems[1].Text.ToString()));
        i++;
      }
      i = 0;
      // Equation rows of both kinds are copied with all their subitems, so the "0"/"1" kind flag
      // and the operands survive for later edits and for ContainParam.
      foreach (ListViewItem lv in MDIMainFrm.m_AnalspvFileLoad[spvIndex].EquationData.Items)
      {
        EquationList.Items.Add((ListViewItem)lv.Clone());
        EquationList.Items[i].UseItemStyleForSubItems = false;
            EquationList.Items[i].SubItems[1].BackColor = Color.FromArgb(Int32.Parse(lv.SubItems[1].Text.ToString()));
            EquationList.Items[i].SubItems[1].ForeColor = Color.FromArgb(Int32.Parse(lv.SubItems[1].Text.ToString()));
        i++;
      }
      i = 0;
      // The designer headers are cleared and re-added so that the PPID columns from the file
      // always follow the three fixed ones.
      SVIDList.Columns.Clear();
      SVIDList.Columns.Add(headerSVID);
      SVIDList.Columns.Add(headerParam);
      SVIDList.Columns.Add(headerDesciption);
      // The first three SVID columns are the fixed SVID, Parameter and Description headers. Each
      // column after them is a PPID column copied by its header text. A file with 5 columns yields
      // 2 PPID columns. With 3 or fewer columns the count is zero or negative and nothing is
      // added.
      int cnt = MDIMainFrm.m_AnalspvFileLoad[spvIndex].SVIDData.Columns.Count - 3;
      for (int iIdx = 0; iIdx < cnt; iIdx++)
      {
        // Only the header text is copied. Columns added this way take the ListView default width
        // and alignment.
        SVIDList.Columns.Add(MDIMainFrm.m_AnalspvFileLoad[spvIndex].SVIDData.Columns[3 + iIdx].Text);
      }
      // Rows are cloned after the columns exist. Each keeps the number of subitems the file
      // stored, and nothing here pads it to the column count.
      foreach (ListViewItem lv in MDIMainFrm.m_AnalspvFileLoad[spvIndex].SVIDData.Items)
      {
        SVIDList.Items.Add((ListViewItem)lv.Clone());
        SVIDList.Items[i].UseItemStyleForSubItems = false;
        i++;
      }
      i = 0;
      // Sequence rows are copied without colour handling because SeqList shows no swatch. Their
      // positional fields stay as the add handlers wrote them, which TsEdit_Click and ContainParam
      // rely on.
      foreach (ListViewItem lv in MDIMainFrm.m_AnalspvFileLoad[spvIndex].SequenceData.Items)
      {
        SeqList.Items.Add((ListViewItem)lv.Clone());
        SeqList.Items[i].UseItemStyleForSubItems = false;
        i++;
      }
      i = 0;
      // Gas-temperature rows carry a colour in subitem 1 and get the same swatch treatment as the
      // first three lists.
      foreach (ListViewItem lv in MDIMainFrm.m_AnalspvFileLoad[spvIndex].ADVData.Items)
      {
        ADVList.Items.Add((ListViewItem)lv.Clone());
        ADVList.Items[i].UseItemStyleForSubItems = false;
        ADVList.Items[i].SubItems[1].BackColor = Color.FromArgb(Int32.Parse(lv.SubItems[1].Text.ToString()));
        ADVList.Items[i].SubItems[1].ForeColor = Color.FromArgb(Int32.Parse(lv.SubItems[1].Text.ToString()));
        i++;
      }
      // Index 0 is Enable and 1 is Disable, in the order of cbSeqEnable's items.
      cbSeqEnable.SelectedIndex = MDIMainFrm.m_AnalspvFileLoad[spvIndex].SeqEnable;

      // NumericUpDown throws ArgumentOutOfRangeException for values outside 0..100000, so a stored
      // repeat count must lie in that range.
      iRepeat.Value = (decimal)MDIMainFrm.m_AnalspvFileLoad[spvIndex].SeqRepeateCnt;
    }
    #region Wavelength
    /// <summary>
    /// The dialog receives all four parameter lists and -1 for a new entry. A row is appended only
    /// when it returns OK, and Cancel leaves WLList unchanged.
    /// </summary>
    private void TsWLAdd_Click(object sender, EventArgs e)
    {
      m_AnalWLDlg = new AnalWLDlg(WLList, RegionList, EquationList, ADVList, -1);
      DialogResult dret = m_AnalWLDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        // The subitem order is name, colour ARGB, description, wavelength value, source index.
        // Image 0 is the wavelength icon in CfgImgList.
        ListViewItem viewitem = new ListViewItem(new string[] { m_AnalWLDlg.strWLName.Text.ToString(), m_AnalWLDlg.m_WLlineColor.SelectedColor.ToArgb().ToString(), m_AnalWLDlg.strDescription.Text.ToString(), m_AnalWLDlg.WLValue.Value.ToString(), m_AnalWLDlg.SelSource.SelectedIndex.ToString() }, 0);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        viewitem.SubItems[1].BackColor = m_AnalWLDlg.m_WLlineColor.SelectedColor;
        viewitem.SubItems[1].ForeColor = m_AnalWLDlg.m_WLlineColor.SelectedColor;
        WLList.Items.Add(viewitem);
      }
      // Disposed on both the OK and the Cancel path. The field keeps the disposed reference until
      // the next click replaces it.
      m_AnalWLDlg.Dispose();
    }
    
    /// <summary>
    /// MultiSelect is off in the designer, so SelectedItems[0] is the only selected row. Nothing
    /// happens when no row is selected.
    /// </summary>
    private void TsWLDel_Click(object sender, EventArgs e)
    {
      bool retvalue = true;
      if (WLList.SelectedItems.Count > 0)
      {
        // Deletion is blocked while an equation, sequence step or SVID row still uses this name.
        retvalue = ContainParam(WLList.SelectedItems[0].Text);
        // When ContainParam returns false it has already shown its own warning, so no second
        // message is needed here.
        if (retvalue == true)
        {
          if (DialogResult.OK == MessageBox.Show(WLList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            WLList.SelectedItems[0].Remove();
        }
      }
    }
    #endregion
    #region Regions
    /// <summary>
    /// Mirrors TsWLAdd_Click, but reads a start and an end value from the dialog instead of a
    /// single wavelength value.
    /// </summary>
    private void TsRegiAdd_Click(object sender, EventArgs e)
    {
      m_AnalRegionDlg = new AnalRegionDlg(WLList, RegionList, EquationList, ADVList, -1);
      DialogResult dret = m_AnalRegionDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        // The subitem order is name, colour ARGB, description, start, end. Image 1 is the region
        // icon.
        ListViewItem viewitem = new ListViewItem(new string[] { m_AnalRegionDlg.strRegionName.Text.ToString(), m_AnalRegionDlg.m_RegionlineColor.SelectedColor.ToArgb().ToString(), m_AnalRegionDlg.strDescription.Text.ToString(), m_AnalRegionDlg.StartValue.Value.ToString(), m_AnalRegionDlg.EndValue.Value.ToString() }, 1);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;   // Checked
        viewitem.SubItems[1].BackColor = m_AnalRegionDlg.m_RegionlineColor.SelectedColor;
        viewitem.SubItems[1].ForeColor = m_AnalRegionDlg.m_RegionlineColor.SelectedColor;
        RegionList.Items.Add(viewitem);
      }
      m_AnalRegionDlg.Dispose();
    }

    /// <summary>
    /// A region equation that chose this region holds its name in subitem 4, so ContainParam stops
    /// the delete while such an equation exists.
    /// </summary>
    private void TsRegiDel_Click(object sender, EventArgs e)
    {
      bool retvalue =true;
      if (RegionList.SelectedItems.Count > 0)
      {
        retvalue = ContainParam(RegionList.SelectedItems[0].Text);
        if (retvalue == true)
        {
          if (DialogResult.OK == MessageBox.Show(RegionList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            RegionList.SelectedItems[0].Remove();
        }
      }
    }
    #endregion
    #region Equations
    private void regionEquationToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // A region equation must name an existing region, so one has to exist first.
      if (RegionList.Items.Count == 0)
      {
        MessageBox.Show("There is no region parameters. Please create a region parameter", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        // Passes -1 like the other add paths. The selected region text and operation text are read
        // back from the dialog after OK.
        m_AnalRegEquationDlg = new AnalRegEquationDlg(WLList, RegionList, EquationList, ADVList, -1);
        DialogResult dret = m_AnalRegEquationDlg.ShowDialog();
        if (dret == DialogResult.OK)
        {
          // "0" at index 3 marks a region equation. Index 4 is the selected region, which
          // ContainParam tokenizes. Image 3 is the region-equation icon.
          ListViewItem viewitem = new ListViewItem(new string[] { m_AnalRegEquationDlg.strRegEqName.Text.ToString(), m_AnalRegEquationDlg.m_RegEqlineColor.SelectedColor.ToArgb().ToString(), m_AnalRegEquationDlg.strDescription.Text.ToString(), "0", m_AnalRegEquationDlg.cbSelRegionList.Text.ToString(), m_AnalRegEquationDlg.cbSelOperation.Text.ToString(), m_AnalRegEquationDlg.SelSource.SelectedIndex.ToString() },3);
          viewitem.UseItemStyleForSubItems = false;
          viewitem.Checked = true;    // Checked
          viewitem.SubItems[1].BackColor = m_AnalRegEquationDlg.m_RegEqlineColor.SelectedColor;
          viewitem.SubItems[1].ForeColor = m_AnalRegEquationDlg.m_RegEqlineColor.SelectedColor;
          EquationList.Items.Add(viewitem);
        }
        m_AnalRegEquationDlg.Dispose();
      }
    }

    /// <summary>
    /// Unlike the region-equation handler, this one checks no list before opening its dialog.
    /// </summary>
    private void generalEquationToolStripMenuItem_Click(object sender, EventArgs e)
    {
      m_AnalGenEquationDlg = new AnalGenEquationDlg(WLList, RegionList, EquationList, ADVList, -1);
      DialogResult dret = m_AnalGenEquationDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        // "1" at index 3 marks a general equation. Index 4 is the formula text, which ContainParam
        // scans for parameter names. Image 4 is the general-equation icon.
        ListViewItem viewitem = new ListViewItem(new string[] { m_AnalGenEquationDlg.strGenEqName.Text, m_AnalGenEquationDlg.m_GenEqlineColor.SelectedColor.ToArgb().ToString(), m_AnalGenEquationDlg.strDescription.Text, "1", m_AnalGenEquationDlg.strMathParser.Text }, 4);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        viewitem.SubItems[1].BackColor = m_AnalGenEquationDlg.m_GenEqlineColor.SelectedColor;
        viewitem.SubItems[1].ForeColor = m_AnalGenEquationDlg.m_GenEqlineColor.SelectedColor;
        EquationList.Items.Add(viewitem);
      }
      m_AnalGenEquationDlg.Dispose();
    }
    
    /// <summary>
    /// Equations go through ContainParam too, since another general equation's formula or a
    /// sequence step can name this equation.
    /// </summary>
    private void TsEquDel_Click(object sender, EventArgs e)
    {
      bool retvalue = true;
      if (EquationList.SelectedItems.Count > 0)
      {
        retvalue = ContainParam(EquationList.SelectedItems[0].Text);
        if (retvalue == true)
        {
          if (DialogResult.OK == MessageBox.Show(EquationList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            EquationList.SelectedItems[0].Remove();
        }
      }
    }
    #endregion

    /// <summary>
    /// Gets WLList, SVIDList and EquationList, not the region and advanced lists that the other add
    /// dialogs receive.
    /// </summary>
    private void btnAddSVID_Click(object sender, EventArgs e)
    {
        // Passing -1 instead of a row index, as every add handler here does, opens the dialog for
        // a new entry.
        m_TIBCOSVIDDDlg = new TIBCOSVIDDlg(WLList, SVIDList, EquationList, -1);
        DialogResult dret = m_TIBCOSVIDDDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        // Image 6 in CfgImgList is the SVID icon. Subitem 1, the chosen parameter, is what
        // ContainParam compares when a wavelength or equation is deleted.
        ListViewItem viewitem = new ListViewItem(new string[] { m_TIBCOSVIDDDlg.strSVID.Text, m_TIBCOSVIDDDlg.cbParamList.Text, m_TIBCOSVIDDDlg.strDescription.Text}, 6);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        // New rows get a "Default" value for each PPID column that already exists, so a row's
        // subitem count matches the column count. For example, with 5 columns a row gets 3 texts
        // plus 2 "Default" entries.
        for (int iIdx = 3; iIdx < SVIDList.Columns.Count; iIdx++)
        {
          viewitem.SubItems.Add("Default");
        }
        SVIDList.Items.Add(viewitem);
      }
      m_TIBCOSVIDDDlg.Dispose();
    }

    /// <summary>
    /// SVID rows are removed after the confirmation alone. ContainParam is not called for them.
    /// </summary>
    private void btnDelSVID_Click(object sender, EventArgs e)
    {
      bool retvalue = true;
      if (SVIDList.SelectedItems.Count > 0)
      {
        if (retvalue == true)
        {
          if (DialogResult.OK == MessageBox.Show(SVIDList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            SVIDList.SelectedItems[0].Remove();
        }
      }
    }

    /// <summary>
    /// The second constructor argument is false here and true in tsbPPDIDel_Click. This handler
    /// reads only strPPID from the dialog after OK.
    /// </summary>
    private void tsbPPIDAdd_Click(object sender, EventArgs e)
    {
      SVIDPPIDDDlg dlg = new SVIDPPIDDDlg(SVIDList, false);
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        // A ColumnHeader with only its Text set takes the default width and alignment when it is
        // added.
        ColumnHeader Header = new ColumnHeader();
        Header.Text = dlg.strPPID.Text;
        SVIDList.Columns.Add(Header);
        // A new PPID column gets "Default" in every existing row, which keeps the rows aligned
        // with the columns.
        for (int iIdx = 0; iIdx < SVIDList.Items.Count; iIdx++)
        {
          SVIDList.Items[iIdx].SubItems.Add("Default");
        }
      }
    }

    private void tsbPPDIDel_Click(object sender, EventArgs e)
    {
      // Columns 0 to 2 are fixed, so there is no PPID column to remove unless there are more than
      // three.
      if (SVIDList.Columns.Count <= 3) return;
      // After OK only cbPPIDList's text is read. It is compared with the header texts by exact
      // string.
      SVIDPPIDDDlg dlg = new SVIDPPIDDDlg(SVIDList, true);
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        // Only the first PPID column whose header matches the chosen name is removed. The fixed
        // columns are never searched.
        for (int iIdx = 3; iIdx < SVIDList.Columns.Count; iIdx++)
        {
          if (SVIDList.Columns[iIdx].Text == dlg.cbPPIDList.Text)
          {
            SVIDList.Columns.RemoveAt(iIdx);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Order matters here: validate, then write the file, then refresh the views. The refresh steps
    /// read the file that has just been saved.
    /// </summary>
    private void bAnalCfgOK_Click(object sender, EventArgs e)
    {
      // When validation fails or the user declines to replace a file, nothing is written and the
      // dialog stays open for further edits.
      if (validValueSearch() == true)
      {
          // The lists are passed as they stand, so the subitem order built by each add and edit
          // handler is what reaches the file.
          DeviceInit.m_xmlProperty.CfgSave(CfgSaveName.Text.ToString(), WLList, RegionList, EquationList, SeqList, SVIDList, ADVList, cbSeqEnable.SelectedIndex, iRepeat.Value);

        // Creation refreshes only the explorer tree and shows a message. No device view is
        // refreshed, even when the chosen name replaced an existing file.
        if (m_DlgMode == 0)   // 설정 추가 
        {
          MDIMainFrm.m_AnalExplorer.refreshTree();
          MessageBox.Show("Analysis config file was created", "spv create");
        }
        else if (m_DlgMode >= 1)
        {
          // The refresh, the device updates and the confirmation below run only in edit mode
          // (m_DlgMode 1 or more). Device updates and the message also require a selected device
          // (SelDevIndex not -1).
          MDIMainFrm.m_AnalExplorer.refreshTree();

          // Properties의 AnalList 갱신
          if (MDIMainFrm.SelDevIndex != -1)
          {
            // Rebuilds the analysis list in the properties view from the selected device's own
            // entry in m_deviceAnalList.
            MDIMainFrm.m_AnalList.refreshList(MDIMainFrm.m_deviceAnalList[MDIMainFrm.SelDevIndex]);

            // Current Status 갱신
            if (MDIMainFrm.spvName[MDIMainFrm.m_AnalExplorer.spvIndex] == MDIMainFrm.m_properties[31].SelAnalFile)                             // Simulation
            {
              MDIMainFrm.m_SpectraData[31].SetTrendProperty_Call();
            }

            // USB devices occupy slots 0 to USBDevNum-1. A spectrometer refreshes its own
            // m_SpectraData entry. A USB SPEA always refreshes m_SROESData[0], whatever its slot.
            for (int i = 0; i < DeviceInit.USBDevNum; i++)
            {
              // Every comparison uses the name at the explorer's spvIndex, which ModifyConfig set
              // to the edited file. For example, with USBDevNum 2 only slots 0 and 1 are checked.
              if (MDIMainFrm.spvName[MDIMainFrm.m_AnalExplorer.spvIndex] == MDIMainFrm.m_properties[i].SelAnalFile)      // USB
              {
                // Only spectrometer and SPEA application types are refreshed. A slot with a
                // matching file but another type is left alone.
                if(MDIMainFrm.m_properties[i].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                  // m_SpectraData is keyed by slot, so ContainsKey avoids an exception for a USB
                  // slot that has no data window.
                  if (MDIMainFrm.m_SpectraData.ContainsKey(i)) MDIMainFrm.m_SpectraData[i].SetTrendProperty_Call();
                }
                else if(MDIMainFrm.m_properties[i].eAPPType == MDIMainFrm.APPType.SP_SPEA && MDIMainFrm.m_properties[i].strDeviceType == "USB")
                {
                  if(MDIMainFrm.m_SROESData[0] != null)MDIMainFrm.m_SROESData[0].SetTrendProperty_Call();
                }
              }
            }
            // TCP devices sit at slots 20 and up. For example, the third TCP device (i = 2) is
            // slot 22, while its SPEA data lives at m_TCPSROESData[2], which is indexed from 0.
            for (int i = 0; i < DeviceInit.TCPDevNum; i++)
            {
              if (MDIMainFrm.spvName[MDIMainFrm.m_AnalExplorer.spvIndex] == MDIMainFrm.m_properties[i+20].SelAnalFile)      // TCP
              {
                if(MDIMainFrm.m_properties[i+20].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                  if (MDIMainFrm.m_SpectraData[i+20] != null) MDIMainFrm.m_SpectraData[i+20].SetTrendProperty_Call();
                }
                else if(MDIMainFrm.m_properties[i+20].eAPPType == MDIMainFrm.APPType.SP_SPEA && MDIMainFrm.m_properties[i+20].strDeviceType == "TCP/IP")
                {
                  if(MDIMainFrm.m_TCPSROESData[i] != null)MDIMainFrm.m_TCPSROESData[i].SetTrendProperty_Call();
                }
              }
            }
            // Group devices start at slot 32. Only non-overlapped spectrometer groups that have a
            // data form are refreshed.
            for (int i = 0; i < MDIMainFrm.m_GroupDevList.Count; i++)
            {
              // Group i pairs m_properties[i + 32] with m_GroupDataControl[i], so group 0 uses
              // m_GroupDataControl[0].
              if (MDIMainFrm.spvName[MDIMainFrm.m_AnalExplorer.spvIndex] == MDIMainFrm.m_properties[i + 32].SelAnalFile) // group
              {
                // Overlapped group plots are skipped whatever their application type. Only
                // non-overlapped groups with a matching file can refresh.
                if (MDIMainFrm.m_GroupDevList[i].OverLapPlot == false)
                {
                  if (MDIMainFrm.m_properties[i + 32].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                  {
                    if (MDIMainFrm.m_GroupDataControl[i].m_GroupDataForm != null) MDIMainFrm.m_GroupDataControl[i].m_GroupDataForm.SetTrendProperty_Call();
                  }
                }
              }
            }
            // Shown only when a device is selected. With no selected device the file is still
            // saved and the tree still refreshed, but no message appears.
            MessageBox.Show("Analysis config file has been modified", "spv modify");
          }
        }
        
        // The OK button has no DialogResult set in the designer, so after Close a ShowDialog
        // caller gets DialogResult.Cancel, the same value the Cancel button returns.
        Close();
      }
    }

    /// <summary>
    /// Returns true when OK may save. The checks run in order: empty name, path construction, then
    /// the overwrite prompt, which is asked only in create mode.
    /// </summary>
    private bool validValueSearch()
    {
      // An empty name is rejected before any path is built.
      if (CfgSaveName.Text.Length == 0)
      {
        MessageBox.Show("The file name is empty", "ERROR", MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
        return false;
      }
      else
      {
        // Declared outside the try so that the existence test after it can use the result.
        FileInfo fileInfo;
        try
        {
            // FileInfo throws on names with invalid path characters or ones too long for a path.
            // Any such exception is reported as an incorrect name. For example, "Etch01" maps to
            // startupPath + "\AnalCFG\Etch01.spv".
            fileInfo = new FileInfo(MDIMainFrm.startupPath + "\\AnalCFG\\" + CfgSaveName.Text.ToString() + ".spv");
        }
        catch
        {
          MessageBox.Show("The file name is incorrect.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return false;
        }
        
        // An existing file needs confirmation only when creating (mode 0). In edit mode the
        // existing file is expected and is overwritten.
        if (fileInfo.Exists == true)
        {
          if (m_DlgMode == 0)
          {
            if (DialogResult.OK == MessageBox.Show(fileInfo.Name + " :\nFile already exists. Replace the file?", "Replace", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
              return true;
            else
              return false;
          }
        }
        // Reached for a name with no file yet, or for any existing file in edit mode.
        return true;
      }
    }

    private void WLList_MouseDown(object sender, MouseEventArgs e)
    {
      // The context menu opens only over an item. The offsets are added because the point is
      // relative to the list, while the menu is placed relative to the form.
      ListViewItem item = WLList.GetItemAt(e.X, e.Y);
      if (item != null)
      {
        // For example, a right-click at (10, 5) inside the list opens the menu at (30, 135) on the
        // form.
        if (e.Button == MouseButtons.Right)
          RmouseClickMenu.Show(this, e.X + 20, e.Y + 130);
      }
    }

    /// <summary>
    /// Same rule as WLList_MouseDown: the menu opens only for a right-click over a row.
    /// </summary>
    private void RegionList_MouseDown(object sender, MouseEventArgs e)
    {
      ListViewItem item = RegionList.GetItemAt(e.X, e.Y);
      if (item != null)
      {
        if (e.Button == MouseButtons.Right)
          RmouseClickMenu.Show(this, e.X + 20, e.Y + 130);
      }
    }

    /// <summary>
    /// Same rule for equations. Left clicks need no handling here because the ListView selects the
    /// row itself.
    /// </summary>
    private void EquationList_MouseDown(object sender, MouseEventArgs e)
    {
      ListViewItem item = EquationList.GetItemAt(e.X, e.Y);
      if (item != null)
      {
        if (e.Button == MouseButtons.Right)
          RmouseClickMenu.Show(this, e.X + 20, e.Y + 130); 
      }
    }

    /// <summary>
    /// Other step types, including those without settings such as Dark or Shutter Open, still get
    /// the menu, so Delete can remove them from here.
    /// </summary>
    private void SeqList_MouseDown(object sender, MouseEventArgs e)
    {
      ListViewItem item = SeqList.GetItemAt(e.X, e.Y);
      if (item != null)
      {
        if (e.Button == MouseButtons.Right)
        {
          // A Stop step has no settings, so no Edit or Delete menu is offered for it.
          if (item.SubItems[0].Text != "Stop")
            RmouseClickMenu.Show(this, e.X + 20, e.Y + 130);
        }
      }
    }

    /// <summary>
    /// Unlike the other mouse-down handlers, this one locates the cell from Control.MousePosition
    /// instead of from e, because it needs the subitem and not only the row.
    /// </summary>
    private void SVIDList_MouseDown(object sender, MouseEventArgs e)
    {
      // The hit test uses the current cursor position converted to list coordinates. A click
      // outside any cell leaves SubItem null and is ignored.
      Point point = SVIDList.PointToClient(Control.MousePosition);
      ListViewHitTestInfo hit = SVIDList.HitTest(point);
      if (hit.SubItem == null) return;
      // IndexOf gives the column position of the clicked cell. A click in the Parameter cell
      // yields 1, and a click in the first PPID column yields 3.
      int columnIndex = hit.Item.SubItems.IndexOf(hit.SubItem);

      if (columnIndex >= 0)
      {
          // The right-click branch places the menu from e, like the other lists, not from the
          // converted point.
          if (e.Button == MouseButtons.Right)
          {
              string TestValue = hit.Item.SubItems[0].Text;
              // Rows with these first-column texts get no context menu.
              if ((TestValue != "Stop") && (TestValue != "Dark") && (TestValue != "Shutter Open") && (TestValue != "Shutter Close"))
                  RmouseClickMenu.Show(this, e.X + 20, e.Y + 130);
          }
          else
          {
              // A left click selects the row and opens a combo editor on the clicked cell. The
              // parameter choices are reloaded first, so wavelengths and equations added since the
              // last click appear.
              hit.Item.Selected = true;
              SVIDList.Select();
              // The wavelength and equation lists are passed again on each left click, then the
              // combo editor opens on the clicked column.
              SVIDList.SetParamList(WLList,EquationList);
              SVIDList.showComboBox(columnIndex);
          }
      }
    }

    /// <summary>
    /// Edit assumes the right-click menu was opened over a selected item. With nothing selected,
    /// SelectedItems[0] throws. Each branch builds a new item and puts it in place of the old one
    /// at the same index, carrying the old Checked state over.
    /// </summary>
    private void TsEdit_Click(object sender, EventArgs e)
    {
      // Each branch passes the selected row's index where the add handlers pass -1, then rebuilds
      // the row from the dialog after OK.
      if (TabAnal.SelectedIndex == 0) // WL
      {
        m_AnalWLDlg = new AnalWLDlg(WLList, RegionList, EquationList, ADVList, WLList.SelectedItems[0].Index);
        DialogResult dret = m_AnalWLDlg.ShowDialog();
        if (dret == DialogResult.OK)
        {
          ListViewItem viewitem = new ListViewItem(new string[] { m_AnalWLDlg.strWLName.Text.ToString(), m_AnalWLDlg.m_WLlineColor.SelectedColor.ToArgb().ToString(), m_AnalWLDlg.strDescription.Text.ToString(), m_AnalWLDlg.WLValue.Value.ToString(), m_AnalWLDlg.SelSource.SelectedIndex.ToString() }, 0);
          viewitem.Checked = WLList.SelectedItems[0].Checked;    // Checked
          viewitem.UseItemStyleForSubItems = false;
          viewitem.SubItems[1].BackColor = m_AnalWLDlg.m_WLlineColor.SelectedColor;
          viewitem.SubItems[1].ForeColor = m_AnalWLDlg.m_WLlineColor.SelectedColor;
          // Assigning through the Items indexer replaces the row in place, so its position in the
          // list is kept.
          WLList.Items[WLList.SelectedItems[0].Index] = viewitem;
        }
        m_AnalWLDlg.Dispose();
      }
      else if (TabAnal.SelectedIndex == 1)  // Region
      {
        m_AnalRegionDlg = new AnalRegionDlg(WLList, RegionList, EquationList, ADVList, RegionList.SelectedItems[0].Index);
        DialogResult dret = m_AnalRegionDlg.ShowDialog();
        if (dret == DialogResult.OK)
        {
          ListViewItem viewitem = new ListViewItem(new string[] { m_AnalRegionDlg.strRegionName.Text.ToString(), m_AnalRegionDlg.m_RegionlineColor.SelectedColor.ToArgb().ToString(), m_AnalRegionDlg.strDescription.Text.ToString(), m_AnalRegionDlg.StartValue.Value.ToString(), m_AnalRegionDlg.EndValue.Value.ToString() },1);
          viewitem.Checked = RegionList.SelectedItems[0].Checked;    // Checked
          viewitem.UseItemStyleForSubItems = false;
          viewitem.SubItems[1].BackColor = m_AnalRegionDlg.m_RegionlineColor.SelectedColor;
          viewitem.SubItems[1].ForeColor = m_AnalRegionDlg.m_RegionlineColor.SelectedColor;
          RegionList.Items[RegionList.SelectedItems[0].Index] = viewitem;
        }
        m_AnalRegionDlg.Dispose();
      }
      else if (TabAnal.SelectedIndex == 2) // Equation
      {
        // Subitem 3 marks the equation kind: "0" is a region equation and "1" is a general
        // equation. Both add handlers write this flag.
        if (EquationList.SelectedItems[0].SubItems[3].Text == "0")    // Region Equation
        {
          // The rebuilt row keeps "0" at subitem 3, so it stays a region equation for the next
          // edit and for ContainParam.
          m_AnalRegEquationDlg = new AnalRegEquationDlg(WLList, RegionList, EquationList, ADVList, EquationList.SelectedItems[0].Index);
          DialogResult dret = m_AnalRegEquationDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            ListViewItem viewitem = new ListViewItem(new string[] { m_AnalRegEquationDlg.strRegEqName.Text.ToString(), m_AnalRegEquationDlg.m_RegEqlineColor.SelectedColor.ToArgb().ToString(), m_AnalRegEquationDlg.strDescription.Text.ToString(), "0", m_AnalRegEquationDlg.cbSelRegionList.Text.ToString(), m_AnalRegEquationDlg.cbSelOperation.Text.ToString(), m_AnalRegEquationDlg.SelSource.SelectedIndex.ToString() },3);
            viewitem.Checked = EquationList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;
            viewitem.SubItems[1].BackColor = m_AnalRegEquationDlg.m_RegEqlineColor.SelectedColor;
            viewitem.SubItems[1].ForeColor = m_AnalRegEquationDlg.m_RegEqlineColor.SelectedColor;
            EquationList.Items[EquationList.SelectedItems[0].Index] = viewitem;
          }
          m_AnalRegEquationDlg.Dispose();
        }
        else if (EquationList.SelectedItems[0].SubItems[3].Text == "1")  // General Equation
        {
          // Rebuilt with "1" at subitem 3 and the formula at subitem 4, the same layout
          // generalEquationToolStripMenuItem_Click writes.
          m_AnalGenEquationDlg = new AnalGenEquationDlg(WLList, RegionList, EquationList, ADVList, EquationList.SelectedItems[0].Index);
          DialogResult dret = m_AnalGenEquationDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            ListViewItem viewitem = new ListViewItem(new string[] { m_AnalGenEquationDlg.strGenEqName.Text.ToString(), m_AnalGenEquationDlg.m_GenEqlineColor.SelectedColor.ToArgb().ToString(), m_AnalGenEquationDlg.strDescription.Text.ToString(),"1", m_AnalGenEquationDlg.strMathParser.Text.ToString() },4);
            viewitem.Checked = EquationList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;
            viewitem.SubItems[1].BackColor = m_AnalGenEquationDlg.m_GenEqlineColor.SelectedColor;
            viewitem.SubItems[1].ForeColor = m_AnalGenEquationDlg.m_GenEqlineColor.SelectedColor;
            EquationList.Items[EquationList.SelectedItems[0].Index] = viewitem;
          }
          m_AnalGenEquationDlg.Dispose();
        }
      }
      // This is a separate if, not part of the chain above. Sequence steps are told apart by the
      // type name in subitem 0, which must match the text written by the matching add handler.
      if (TabAnal.SelectedIndex == 4)
      {
        // SeqList.Items[SeqList.SelectedItems[0].Index] is the selected row itself. Its subitem 0
        // picks the branch below.
        if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "Delay")
        {
          m_SeqDelayDlg = new SeqDelayDlg(SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqDelayDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            // Same layout as tsmDelay_Click: type, detail text, delay-type index, amount.
            ListViewItem viewitem = new ListViewItem(new string[] { "Delay", m_SeqDelayDlg.cbDelayType.Text + " : " + m_SeqDelayDlg.iDelayValue.Value.ToString(), m_SeqDelayDlg.cbDelayType.SelectedIndex.ToString(), m_SeqDelayDlg.iDelayValue.Value.ToString()}, 0);
            viewitem.Checked = SeqList.SelectedItems[0].Checked;
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqDelayDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "OverEtch")
        {
          m_SeqOverEtch = new SeqOverEtch(SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqOverEtch.ShowDialog();
          if (dret == DialogResult.OK)
          {
            ListViewItem viewitem = new ListViewItem(new string[] { "OverEtch", m_SeqOverEtch.cbDelayType.Text + " : " + m_SeqOverEtch.iDelayValue.Value.ToString(), m_SeqOverEtch.m_overEtch}, 0);
            viewitem.Checked = SeqList.SelectedItems[0].Checked;
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqOverEtch.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "Threshold")
        {
          // The same guard as when adding a threshold: at least one of the wavelength, equation or
          // sequence lists must have items.
          if (WLList.Items.Count + EquationList.Items.Count + SeqList.Items.Count == 0)
          {
            MessageBox.Show("There is no parameter. Please create a parameter", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          // Gets WLList, EquationList and SeqList plus the row index. After OK the detail text is
          // rebuilt from scratch from the dialog's controls.
          m_SeqThresholdDlg = new SeqThresholdDlg(WLList, EquationList, SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqThresholdDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            string strDesc = m_SeqThresholdDlg.cbParamList.Text;
            // The full-width ＞ and ＜ show the direction of the condition. For example, "WL1＞100,5
            // second(s) and 2 Exception count, Absolute".
            if (m_SeqThresholdDlg.rdSatisfaction_G.Checked == true)
                strDesc += String.Format("＞{0},{1} second(s) and {2} Exception count", m_SeqThresholdDlg.iSatisfacetion_Unit.Value.ToString(), m_SeqThresholdDlg.iSatisfacetion_Second.Value.ToString(), m_SeqThresholdDlg.iExceptionCount.Value);
            else
                strDesc += String.Format("＜{0},{1} second(s) and {2} Exception count", m_SeqThresholdDlg.iSatisfacetion_Unit.Value.ToString(), m_SeqThresholdDlg.iSatisfacetion_Second.Value.ToString(), m_SeqThresholdDlg.iExceptionCount.Value);
            
            if (m_SeqThresholdDlg.rdType_Abs.Checked == true)
              strDesc += ", Absolute";
            else
              strDesc += ", Relative Change";

            // Index 2 is the first parameter name, which ContainParam checks. The later entries
            // are the dialog settings in a fixed order, including a second condition joined by AND
            // or OR.
            ListViewItem viewitem = new ListViewItem(new string[] { "Threshold", strDesc, m_SeqThresholdDlg.cbParamList.Text, 
                                                                    m_SeqThresholdDlg.rdType_Abs.Checked.ToString(),
                                                                    m_SeqThresholdDlg.rdSatisfaction_G.Checked.ToString(),
                                                                    m_SeqThresholdDlg.iSatisfacetion_Unit.Value.ToString(),
                                                                    m_SeqThresholdDlg.iSatisfacetion_Second.Value.ToString(),
                                                                    m_SeqThresholdDlg.iExceptionCount.Value.ToString(),
                                                                    
                                                                    m_SeqThresholdDlg.chktype.Checked.ToString(),
                                                                    m_SeqThresholdDlg.rdType_AND.Checked.ToString(),
                                                                    m_SeqThresholdDlg.cbParamList2.Text,
                                                                    m_SeqThresholdDlg.rdType_Abs2.Checked.ToString(),
                                                                    m_SeqThresholdDlg.rdSatisfaction_G2.Checked.ToString(),
                                                                    m_SeqThresholdDlg.iSatisfacetion_Unit2.Value.ToString(),
                                                                    m_SeqThresholdDlg.iSatisfacetion_Second2.Value.ToString(),
                                                                    m_SeqThresholdDlg.iExceptionCount2.Value.ToString(),
                                                                    m_SeqThresholdDlg.chkOverEtch.Checked.ToString(),
                                                                    m_SeqThresholdDlg.chkOverEtch2.Checked.ToString()}, 1);
            viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqThresholdDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "DeltaYDectection")
        {
          if (WLList.Items.Count + EquationList.Items.Count + SeqList.Items.Count == 0)
          {
            MessageBox.Show("There is no parameter. Please create a parameter", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          m_SeqDeltaYDlg = new SeqDeltaYDlg(WLList, EquationList, SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqDeltaYDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            // For example: "WL1,5", then the rdRefYUnit or rdRefpercentY label, then
            // ",beyond,3,10sec,Continue".
            string strDesc = m_SeqDeltaYDlg.cbParamList.Text + "," +
                             m_SeqDeltaYDlg.ThresholdDeltaY.Value.ToString() +
                             (m_SeqDeltaYDlg.rdRefYUnit.Checked ? m_SeqDeltaYDlg.rdRefYUnit.Text : m_SeqDeltaYDlg.rdRefpercentY.Text) + "," +
                             (m_SeqDeltaYDlg.RdBeyondTh.Checked ? "beyond" : "Within") + "," +
                             m_SeqDeltaYDlg.SatisfactionCnt.Value.ToString() + "," +
                             m_SeqDeltaYDlg.TimeOptionTestCnt.Value.ToString() +
                             (m_SeqDeltaYDlg.RdTimeOptionSec.Checked ? "sec" : "cnt") + "," +
                             (m_SeqDeltaYDlg.RdTimeOptionContinue.Checked ? "Continue" : "Expire");

            // Image 12 in SeqImgList is keyed "pattern.png". Subitems 3 to 10 keep every dialog
            // setting in a fixed order after the parameter name at index 2.
            ListViewItem viewitem = new ListViewItem(new string[] { "DeltaYDectection", strDesc, m_SeqDeltaYDlg.cbParamList.Text,
                                                                    m_SeqDeltaYDlg.checkDspProgress.Checked.ToString(),
                                                                    m_SeqDeltaYDlg.ThresholdDeltaY.Value.ToString(),
                                                                    m_SeqDeltaYDlg.rdRefYUnit.Checked.ToString(),
                                                                    m_SeqDeltaYDlg.RdBeyondTh.Checked.ToString(),
                                                                    m_SeqDeltaYDlg.SatisfactionCnt.Value.ToString(),
                                                                    m_SeqDeltaYDlg.TimeOptionTestCnt.Value.ToString(),
                                                                    m_SeqDeltaYDlg.RdTimeOptionSec.Checked.ToString(),
                                                                    m_SeqDeltaYDlg.RdTimeOptionContinue.Checked.ToString() }, 12);
              viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
              viewitem.UseItemStyleForSubItems = false;

              SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqDeltaYDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "Event")
        {
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "Save")
        {
          m_SeqSaveDlg = new SeqSaveDlg(SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqSaveDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            // The detail text is fixed, and subitems 2 and 3 are the chosen path and file name.
            ListViewItem viewitem = new ListViewItem(new string[] { "Save", "Current Data Save", m_SeqSaveDlg.strpath.Text, m_SeqSaveDlg.strFileName.Text }, 2);

            viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;
            
            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqSaveDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "Record")
        {
          m_SeqRecordDlg = new SeqRecordDlg(SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqRecordDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            string strTemp = "";
            if (m_SeqRecordDlg.rbDatabase.Checked == true) strTemp = "Type : Database";
            else strTemp = "Type : Excel formet";
            // The detail text is rebuilt from rbDatabase, and the database flag, path, file name
            // and sample count follow it.
            ListViewItem viewitem = new ListViewItem(new string[] { "Record", strTemp, m_SeqRecordDlg.rbDatabase.Checked.ToString(), m_SeqRecordDlg.strpath.Text, m_SeqRecordDlg.strFileName.Text, m_SeqRecordDlg.nSample.Value.ToString() }, 3);
            viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqRecordDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "IntTime")
        {
          m_SeqIntTimeDlg = new SeqIntTimeDlg(WLList, EquationList, SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqIntTimeDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            // The conditional covers the whole second string. The result is either "Auto
            // Integration Time " or, for example, "Set Integration Time : 100ms".
            string strDesc = m_SeqIntTimeDlg.chkAutoIntTime.Checked ? "Auto Integration Time " : "Set Integration Time : " + m_SeqIntTimeDlg.iIntTimeValue.Value.ToString() + "ms";
            // Matches tsintegrationTime_Click field for field. Image 19 in SeqImgList is keyed
            // "Timing_Source.png".
            ListViewItem viewitem = new ListViewItem(new string[] { "IntTime", strDesc, m_SeqIntTimeDlg.chkAutoIntTime.Checked.ToString(), m_SeqIntTimeDlg.iIntTimeValue.Value.ToString(), m_SeqIntTimeDlg.cbSelParam.Text, m_SeqIntTimeDlg.iSetIntensity.Value.ToString(), m_SeqIntTimeDlg.LimitIntTime.Value.ToString()}, 19);

            viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqIntTimeDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "TimeAverage")
        {
          m_SeqTimeAvgDlg = new SeqTimeAvgDlg(SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqTimeAvgDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            // For example, "Set Time Average : 10" when auto averaging is off.
            string strDesc = m_SeqTimeAvgDlg.chkAutoAvg.Checked ? "Auto Time Average " : "Set Time Average : " + m_SeqTimeAvgDlg.iSampleCount.Value.ToString();
            // Subitems 2 to 6 hold the auto flag, sample count, unit text, set time and limit
            // count.
            ListViewItem viewitem = new ListViewItem(new string[] { "TimeAverage", strDesc, m_SeqTimeAvgDlg.chkAutoAvg.Checked.ToString(), m_SeqTimeAvgDlg.iSampleCount.Value.ToString(), m_SeqTimeAvgDlg.cbSetUnit.Text, m_SeqTimeAvgDlg.iSetTime.Value.ToString(), m_SeqTimeAvgDlg.LimitCount.Value.ToString()}, 20);

            viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqTimeAvgDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "Move Position")
        {
          m_SeqMovePosDlg = new SeqMoveAPos(SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqMovePosDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            // Index 2 packs distance and angle as "distance:angle". For example, "10:90".
            ListViewItem viewitem = new ListViewItem(new string[] { "Move Position", "Position : " + m_SeqMovePosDlg.DistanceValue + ":Angle : " + m_SeqMovePosDlg.AngleVaule, m_SeqMovePosDlg.DistanceValue + ":" + m_SeqMovePosDlg.AngleVaule }, 10);
            viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqMovePosDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "Position Sequence")
        {
          m_SeqPosSeqDlg = new SeqPosSeqDlg(SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqPosSeqDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            // The distance set's Name is stored twice, as detail text and at index 2, so
            // ContainParam also compares that name with parameters being deleted.
            ListViewItem viewitem = new ListViewItem(new string[] { "Position Sequence", m_SeqPosSeqDlg.seqDistanceName.Name, m_SeqPosSeqDlg.seqDistanceName.Name,m_SeqPosSeqDlg.checkSave.Checked.ToString(), m_SeqPosSeqDlg.strpath.Text, m_SeqPosSeqDlg.strName.Text, m_SeqPosSeqDlg.seqPseudoName.m_PseudoAData.Name }, 11);
            viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqPosSeqDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "GOTO")
        {
          m_SeqGoToDlg = new SeqGoToDlg(SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_SeqGoToDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            // For example, "Go to index : 2, Repeate :3". The target index and repeat count are
            // also stored on their own at 2 and 3.
            ListViewItem viewitem = new ListViewItem(new string[] { "GOTO", "Go to index : " + m_SeqGoToDlg.iGotoIndex.Value.ToString() + ", Repeate :" + m_SeqGoToDlg.iGoToRepeat.Value.ToString(), m_SeqGoToDlg.iGotoIndex.Value.ToString(), m_SeqGoToDlg.iGoToRepeat.Value.ToString() }, 15);
            viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_SeqGoToDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "FiberSwitch")
        {
          // A fiber switch reuses the filter-wheel dialog with a new title and label. Only the
          // type name "FiberSwitch" and the extra save flag, path and file name set it apart from
          // "FilterWheel".
          m_FilterWheelDlg = new SeqFilterWheelDlg(SeqList, SeqList.SelectedItems[0].Index);
          m_FilterWheelDlg.Text = "Fiber Switch";
          m_FilterWheelDlg.label1.Text = "Fiber Number";
          DialogResult dret = m_FilterWheelDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            // Subitems 3 to 5 hold the save flag, path and file name that only the fiber-switch
            // variant stores.
            ListViewItem viewitem = new ListViewItem(new string[] { "FiberSwitch", "Fiber Number : " + m_FilterWheelDlg.FilterNumber.ToString(), m_FilterWheelDlg.FilterNumber.ToString(), m_FilterWheelDlg.chkSave.Checked.ToString(), m_FilterWheelDlg.strpath.Text, m_FilterWheelDlg.strFileName.Text }, 18);
            viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_FilterWheelDlg.Dispose();
        }
        else if (SeqList.Items[SeqList.SelectedItems[0].Index].SubItems[0].Text == "FilterWheel")
        {
          m_FilterWheelDlg = new SeqFilterWheelDlg(SeqList, SeqList.SelectedItems[0].Index);
          DialogResult dret = m_FilterWheelDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            // A filter-wheel row stores only the number, at index 2 and inside the detail text.
            ListViewItem viewitem = new ListViewItem(new string[] { "FilterWheel", "Filter Number : " + m_FilterWheelDlg.FilterNumber.ToString(), m_FilterWheelDlg.FilterNumber.ToString()  }, 17);
            viewitem.Checked = SeqList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;

            SeqList.Items[SeqList.SelectedItems[0].Index] = viewitem;
          }
          m_FilterWheelDlg.Dispose();
        }
        else if (TabAnal.SelectedIndex == 4 && SVIDList.SelectedItems.Count > 0)     // TIBCO Setting
        {
            m_TIBCOSVIDDDlg = new TIBCOSVIDDlg(WLList, SVIDList, EquationList, SVIDList.SelectedItems[0].Index);
          DialogResult dret = m_TIBCOSVIDDDlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            ListViewItem viewitem = new ListViewItem(new string[] { m_TIBCOSVIDDDlg.strSVID.Text, m_TIBCOSVIDDDlg.cbParamList.Text, m_TIBCOSVIDDDlg.strDescription.Text}, 6);
            viewitem.Checked = SVIDList.SelectedItems[0].Checked;    // Checked
            viewitem.UseItemStyleForSubItems = false;

            SVIDList.Items[SVIDList.SelectedItems[0].Index] = viewitem;
          }
          m_TIBCOSVIDDDlg.Dispose();
        }
      }
      else if (TabAnal.SelectedIndex == 3)     // Advanced
      {
        // This branch is the else of the sequence test, so it runs when tab 3 is selected.
        m_AnalADVDlg = new AnalTGCalDlg(WLList, RegionList, EquationList, ADVList, ADVList.SelectedItems[0].Index, ispvIndexl);

        DialogResult dret = m_AnalADVDlg.ShowDialog();
        if (dret == DialogResult.OK)
        {
          // Rebuilt with the same fields and trailing "TG" tag as
          // gasTemperatureToolStripMenuItem_Click.
          ListViewItem viewitem = new ListViewItem(new string[] { m_AnalADVDlg.strTGCalName.Text.ToString(), m_AnalADVDlg.m_AdvancedlineColor.SelectedColor.ToArgb().ToString(), m_AnalADVDlg.strDescription, m_AnalADVDlg.cbBandSelect.SelectedIndex.ToString(), m_AnalADVDlg.nmIGTValue.Value.ToString(), m_AnalADVDlg.nmBackgroundValue.Value.ToString(), m_AnalADVDlg.nmWLShiftValue.Value.ToString(), "TG" }, 0);
          viewitem.UseItemStyleForSubItems = false;
          viewitem.Checked = true;    // Checked
          viewitem.SubItems[1].BackColor = m_AnalADVDlg.m_AdvancedlineColor.SelectedColor;
          viewitem.SubItems[1].ForeColor = m_AnalADVDlg.m_AdvancedlineColor.SelectedColor;

          ADVList.Items[ADVList.SelectedItems[0].Index] = viewitem;
        }
        m_AnalADVDlg.Dispose();
      }
    }

    private void TsDelete_Click(object sender, EventArgs e)
    {
      bool retvalue = true;
      // Tabs 0 to 2 repeat the toolbar delete handlers, ContainParam first and then a
      // confirmation, reached from the context menu instead of the toolbar.
      if (TabAnal.SelectedIndex == 0)
      {
        if (WLList.SelectedItems.Count > 0)
        {
          retvalue = ContainParam(WLList.SelectedItems[0].Text);
          if (retvalue == true)
          {
            if (DialogResult.OK == MessageBox.Show(WLList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
              WLList.SelectedItems[0].Remove();
          }
        }
      }
      else if(TabAnal.SelectedIndex == 1)
      {
        if (RegionList.SelectedItems.Count > 0)
        {
          retvalue = ContainParam(RegionList.SelectedItems[0].Text);
          if (retvalue == true)
          {
            if (DialogResult.OK == MessageBox.Show(RegionList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
              RegionList.SelectedItems[0].Remove();
          }
        }
      }
      else if (TabAnal.SelectedIndex == 2)
      {
        if (EquationList.SelectedItems.Count > 0)
        {
          retvalue = ContainParam(EquationList.SelectedItems[0].Text);
          if (retvalue == true)
          {
            if (DialogResult.OK == MessageBox.Show(EquationList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
              EquationList.SelectedItems[0].Remove();
          }
        }
      }
      else if (TabAnal.SelectedIndex == 3)
      {
        // Advanced and sequence entries are deleted without a reference check.
        if (ADVList.SelectedItems.Count > 0)
        {
          if (DialogResult.OK == MessageBox.Show(ADVList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            ADVList.SelectedItems[0].Remove();
        }
      }
      else if (TabAnal.SelectedIndex == 4)
      {
        if (SeqList.SelectedItems.Count > 0)
        {
          if (DialogResult.OK == MessageBox.Show(SeqList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            SeqList.SelectedItems[0].Remove();
        }
      }
      else if (TabAnal.SelectedIndex == 5)
      {
        if (SVIDList.SelectedItems.Count > 0)
        {
          if (DialogResult.OK == MessageBox.Show(SVIDList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            SVIDList.SelectedItems[0].Remove();
        }
      }
    }
    /// <summary>
    /// Returns false, after listing every user in one warning, when ParamName is still referenced
    /// by an equation, a sequence step or an SVID row. The delete handlers for wavelengths, regions
    /// and equations remove an item only when this returns true. Names are compared exactly and
    /// case-sensitively.
    /// </summary>
    private bool ContainParam(string ParamName)
    {
      // bRet only ever turns false, so a single match in any of the three lists is enough to block
      // the delete.
      bool bRet = true;
      // Gathers one quoted line per referring row for the single warning at the end.
      string strDescription = "";
      foreach (ListViewItem item in EquationList.Items)
      {
        // SubItems[4] holds the region name for a region equation and the formula text for a
        // general equation. Splitting on operators, brackets, quotes and whitespace leaves the
        // bare names. For example, "WL1*2+(R3)" gives "WL1", "2", "", "R3" and "". The empty
        // tokens never match a real name.
        string[] strValue = item.SubItems[4].Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());
        foreach (string strTok in strValue)
        {
          if (strTok == ParamName)
          {
            bRet = false;
            // The warning lists the equation's own name from subitem 0, not the token that
            // matched.
            strDescription += "\n'" + item.SubItems[0].Text + "'";
            // One match is enough to flag this equation, so the rest of its tokens are skipped and
            // it is listed only once.
            break;
          }
        }
      }
      foreach (ListViewItem item in SeqList.Items)
      {
        // Stop, Balance, Dark, Ref and the shutter steps have only two subitems and name no
        // parameter. Without this skip, SubItems[2] would throw on them.
        if (item.SubItems.Count < 3) continue;
        // Most sequence editors that read a parameter store its name at index 2. IntTime keeps
        // it at index 4, used with auto integration time ([2]), and Threshold keeps its second
        // parameter at index 10, used when the second condition ([8]) is on.
        if (item.SubItems[2].Text == ParamName
            || (item.SubItems[0].Text == "IntTime" && item.SubItems.Count > 4 && item.SubItems[2].Text == bool.TrueString && item.SubItems[4].Text == ParamName)
            || (item.SubItems[0].Text == "Threshold" && item.SubItems.Count > 10 && item.SubItems[8].Text == bool.TrueString && item.SubItems[10].Text == ParamName))
        {
          bRet = false;
          // Each matching step adds its type name, so two Threshold steps using the same parameter
          // list "Threshold" twice.
          strDescription += "\n'" + item.SubItems[0].Text + "'";
        }
      }
      foreach (ListViewItem item in SVIDList.Items)
      {
        // SVID rows keep the mapped parameter name in column 1.
        if (item.SubItems[1].Text == ParamName)
        {
          // SVID rows are labelled with their SVID so the user can tell them from equations and
          // steps.
          bRet = false;
          strDescription += "\n'SVID : " + item.SubItems[0].Text + "'";
        }
      }
      // For example, deleting "WL1" used by equation "E1" and SVID row "100" shows 'WL1'can not be
      // deleted.Used in Parameter, followed by 'E1' and 'SVID : 100' on their own lines.
      if (bRet == false)
      {
        MessageBox.Show("'" + ParamName + "'can not be deleted.Used in Parameter " + strDescription + ".", "Delete",
                  MessageBoxButtons.OK, MessageBoxIcon.Warning);

        return bRet;
      }else strDescription = "";
      // Reached with true when no row in any list named ParamName.
      return bRet;
    }

    /// <summary>
    /// Delay needs no parameter lists, so its dialog is built from -1 alone.
    /// </summary>
    private void tsmDelay_Click(object sender, EventArgs e)
    {
      m_SeqDelayDlg = new SeqDelayDlg(-1);
      DialogResult dret = m_SeqDelayDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        // Index 2 stores the delay type as its combo index, and index 3 stores the amount. For
        // example, "<type> : 5".
        ListViewItem viewitem = new ListViewItem(new string[] { "Delay", m_SeqDelayDlg.cbDelayType.Text + " : " + m_SeqDelayDlg.iDelayValue.Value.ToString(), m_SeqDelayDlg.cbDelayType.SelectedIndex.ToString(), m_SeqDelayDlg.iDelayValue.Value.ToString()}, 0);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_SeqDelayDlg.Dispose();
    }

    private void tsmThreshold_Click(object sender, EventArgs e)
    {
      // The threshold dialog lists parameters from these lists, so at least one of them must have
      // items.
      if (WLList.Items.Count + EquationList.Items.Count + SeqList.Items.Count == 0)
      {
        MessageBox.Show("There is no parameter. Please create a parameter", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        // The new step is appended at the end of the sequence. TsUp_Click and tsDown_Click move it
        // afterwards.
        m_SeqThresholdDlg = new SeqThresholdDlg(WLList, EquationList, SeqList, -1);
        DialogResult dret = m_SeqThresholdDlg.ShowDialog();
        if (dret == DialogResult.OK)
        {
          string strDesc = m_SeqThresholdDlg.cbParamList.Text;
          if (m_SeqThresholdDlg.rdSatisfaction_G.Checked == true)
              strDesc += String.Format("＞{0},{1} second(s) and {2} Exception count", m_SeqThresholdDlg.iSatisfacetion_Unit.Value.ToString(), m_SeqThresholdDlg.iSatisfacetion_Second.Value.ToString(), m_SeqThresholdDlg.iExceptionCount.Value);
          else
              strDesc += String.Format("＜{0},{1} second(s) and {2} Exception count", m_SeqThresholdDlg.iSatisfacetion_Unit.Value.ToString(), m_SeqThresholdDlg.iSatisfacetion_Second.Value.ToString(), m_SeqThresholdDlg.iExceptionCount.Value);

          if (m_SeqThresholdDlg.rdType_Abs.Checked == true)
            strDesc += ", Absolute";
          else
            strDesc += ", Relative Change";

          // This layout has to stay identical to the one in TsEdit_Click, since both produce rows
          // that CfgSave and ContainParam read by position.
          ListViewItem viewitem = new ListViewItem(new string[] { "Threshold", strDesc, m_SeqThresholdDlg.cbParamList.Text,
                                                                      m_SeqThresholdDlg.rdType_Abs.Checked.ToString(),
                                                                      m_SeqThresholdDlg.rdSatisfaction_G.Checked.ToString(),
                                                                      m_SeqThresholdDlg.iSatisfacetion_Unit.Value.ToString(),
                                                                      m_SeqThresholdDlg.iSatisfacetion_Second.Value.ToString(),
                                                                      m_SeqThresholdDlg.iExceptionCount.Value.ToString(),

                                                                      m_SeqThresholdDlg.chktype.Checked.ToString(),
                                                                      m_SeqThresholdDlg.rdType_AND.Checked.ToString(),
                                                                      m_SeqThresholdDlg.cbParamList2.Text,
                                                                      m_SeqThresholdDlg.rdType_Abs2.Checked.ToString(),
                                                                      m_SeqThresholdDlg.rdSatisfaction_G2.Checked.ToString(),
                                                                      m_SeqThresholdDlg.iSatisfacetion_Unit2.Value.ToString(),
                                                                      m_SeqThresholdDlg.iSatisfacetion_Second2.Value.ToString(),
                                                                      m_SeqThresholdDlg.iExceptionCount2.Value.ToString(),
                                                                      m_SeqThresholdDlg.chkOverEtch.Checked.ToString(),
                                                                      m_SeqThresholdDlg.chkOverEtch2.Checked.ToString()}, 1);
          viewitem.UseItemStyleForSubItems = false;
          viewitem.Checked = true;    // Checked
          SeqList.Items.Add(viewitem);
        }
        m_SeqThresholdDlg.Dispose();
      }
    }

    private void deltaYDetectionToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (WLList.Items.Count + EquationList.Items.Count + SeqList.Items.Count == 0)
      {
        MessageBox.Show("There is no parameter. Please create a parameter", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        // Delta-Y takes the same three lists as the threshold dialog, behind the same guard above.
        m_SeqDeltaYDlg = new SeqDeltaYDlg(WLList, EquationList, SeqList, -1);
        DialogResult dret = m_SeqDeltaYDlg.ShowDialog();
        if (dret == DialogResult.OK)
        {
          string strDesc = m_SeqDeltaYDlg.cbParamList.Text + "," +
                           m_SeqDeltaYDlg.ThresholdDeltaY.Value.ToString() +
                           (m_SeqDeltaYDlg.rdRefYUnit.Checked ? m_SeqDeltaYDlg.rdRefYUnit.Text : m_SeqDeltaYDlg.rdRefpercentY.Text) + "," +
                           (m_SeqDeltaYDlg.RdBeyondTh.Checked ? "beyond" : "Within") + "," +
                           m_SeqDeltaYDlg.SatisfactionCnt.Value.ToString() + "," +
                           m_SeqDeltaYDlg.TimeOptionTestCnt.Value.ToString() +
                           (m_SeqDeltaYDlg.RdTimeOptionSec.Checked ? "sec" : "cnt") + "," +
                           (m_SeqDeltaYDlg.RdTimeOptionContinue.Checked ? "Continue" : "Expire");

          // Same rule for delta-Y rows: the add and edit layouts must match field for field.
          ListViewItem viewitem = new ListViewItem(new string[] { "DeltaYDectection", strDesc, m_SeqDeltaYDlg.cbParamList.Text,
                                                                  m_SeqDeltaYDlg.checkDspProgress.Checked.ToString(),
                                                                  m_SeqDeltaYDlg.ThresholdDeltaY.Value.ToString(),
                                                                  m_SeqDeltaYDlg.rdRefYUnit.Checked.ToString(),
                                                                  m_SeqDeltaYDlg.RdBeyondTh.Checked.ToString(),
                                                                  m_SeqDeltaYDlg.SatisfactionCnt.Value.ToString(),
                                                                  m_SeqDeltaYDlg.TimeOptionTestCnt.Value.ToString(),
                                                                  m_SeqDeltaYDlg.RdTimeOptionSec.Checked.ToString(),
                                                                  m_SeqDeltaYDlg.RdTimeOptionContinue.Checked.ToString() }, 12);
          viewitem.UseItemStyleForSubItems = false;
          viewitem.Checked = true;    // Checked
          SeqList.Items.Add(viewitem);
        }
        m_SeqDeltaYDlg.Dispose();
      }
    }

    private void tsmSave_Click(object sender, EventArgs e)
    {
      m_SeqSaveDlg = new SeqSaveDlg(-1);
      DialogResult dret = m_SeqSaveDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        // A Save row stores its path at index 2, so ContainParam also compares the path with names
        // being deleted.
        ListViewItem viewitem = new ListViewItem(new string[] { "Save", "Current Data Save", m_SeqSaveDlg.strpath.Text, m_SeqSaveDlg.strFileName.Text }, 2);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_SeqSaveDlg.Dispose();
    }

    private void tsmRecord_Click(object sender, EventArgs e)
    {
      m_SeqRecordDlg = new SeqRecordDlg(-1);
      DialogResult dret = m_SeqRecordDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        string strTemp = "";
        if (m_SeqRecordDlg.rbDatabase.Checked == true) strTemp = "format:Database";
        else strTemp = "format:Excel, nSample:" + m_SeqRecordDlg.nSample.Value.ToString();
        // Subitem 2 is "True" or "False" from rbDatabase, followed by path, file name and sample
        // count.
        ListViewItem viewitem = new ListViewItem(new string[] { "Record", strTemp, m_SeqRecordDlg.rbDatabase.Checked.ToString(), m_SeqRecordDlg.strpath.Text, m_SeqRecordDlg.strFileName.Text, m_SeqRecordDlg.nSample.Value.ToString()}, 3);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_SeqRecordDlg.Dispose();
    }

    private void tsintegrationTime_Click(object sender, EventArgs e)
    {
      m_SeqIntTimeDlg = new SeqIntTimeDlg(WLList, EquationList, SeqList, -1);
      DialogResult dret = m_SeqIntTimeDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        // With auto off and 50 in iIntTimeValue the text is "Set Integration Time : 50ms". With
        // auto on the value is left out of the text but still stored at index 3.
        string strDesc = m_SeqIntTimeDlg.chkAutoIntTime.Checked ? "Auto Integration Time " : "Set Integration Time : " + m_SeqIntTimeDlg.iIntTimeValue.Value.ToString() + "ms";
        ListViewItem viewitem = new ListViewItem(new string[] { "IntTime", strDesc, m_SeqIntTimeDlg.chkAutoIntTime.Checked.ToString(), m_SeqIntTimeDlg.iIntTimeValue.Value.ToString(), m_SeqIntTimeDlg.cbSelParam.Text, m_SeqIntTimeDlg.iSetIntensity.Value.ToString(), m_SeqIntTimeDlg.LimitIntTime.Value.ToString() }, 19);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_SeqIntTimeDlg.Dispose();
    }

    private void tsTimeAverage_Click(object sender, EventArgs e)
    {
      m_SeqTimeAvgDlg = new SeqTimeAvgDlg(-1);
      DialogResult dret = m_SeqTimeAvgDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        // With auto on the detail text carries no count, though index 3 still stores it.
        string strDesc = m_SeqTimeAvgDlg.chkAutoAvg.Checked ? "Auto Time Average " : "Set Time Average : " + m_SeqTimeAvgDlg.iSampleCount.Value.ToString();
        ListViewItem viewitem = new ListViewItem(new string[] { "TimeAverage", strDesc, m_SeqTimeAvgDlg.chkAutoAvg.Checked.ToString(), m_SeqTimeAvgDlg.iSampleCount.Value.ToString(), m_SeqTimeAvgDlg.cbSetUnit.Text, m_SeqTimeAvgDlg.iSetTime.Value.ToString(), m_SeqTimeAvgDlg.LimitCount.Value.ToString() }, 20);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_SeqTimeAvgDlg.Dispose();
    }

    private void tsmStop_Click(object sender, EventArgs e)
    {
      // Stop has only a type and a detail text. The three-subitem check in ContainParam and the
      // Stop test in SeqList_MouseDown depend on that.
      ListViewItem viewitem = new ListViewItem(new string[] { "Stop", "Stop" }, 4);
      viewitem.UseItemStyleForSubItems = false;
      viewitem.Checked = true;    // Checked
      SeqList.Items.Add(viewitem);
    }

    /// <summary>
    /// Like Stop, Balance has only a type and a detail text, so ContainParam skips it and no dialog
    /// is needed.
    /// </summary>
    private void tsbalanceSM301_Click(object sender, EventArgs e)
    {
      ListViewItem viewitem = new ListViewItem(new string[] { "Balance", "Balancing For SM301 USB"}, 8);
      viewitem.UseItemStyleForSubItems = false;
      viewitem.Checked = true;    // Checked
      SeqList.Items.Add(viewitem);
    }

    /// <summary>
    /// Its menu item sits under the SPEA submenu that the constructor hides.
    /// </summary>
    private void movePositionTSM_Click(object sender, EventArgs e)
    {
      m_SeqMovePosDlg = new SeqMoveAPos(-1);
      DialogResult dret = m_SeqMovePosDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        ListViewItem viewitem = new ListViewItem(new string[] { "Move Position", "Position : " + m_SeqMovePosDlg.DistanceValue + ":Angle : " + m_SeqMovePosDlg.AngleVaule, m_SeqMovePosDlg.DistanceValue + ":" + m_SeqMovePosDlg.AngleVaule }, 10);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_SeqMovePosDlg.Dispose();
    }

    private void positionSequenceTSM_Click(object sender, EventArgs e)
    {
      m_SeqPosSeqDlg = new SeqPosSeqDlg(-1);
      DialogResult dret = m_SeqPosSeqDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        ListViewItem viewitem = new ListViewItem(new string[] { "Position Sequence", m_SeqPosSeqDlg.seqDistanceName.Name, m_SeqPosSeqDlg.seqDistanceName.Name, m_SeqPosSeqDlg.checkSave.Checked.ToString(), m_SeqPosSeqDlg.strpath.Text, m_SeqPosSeqDlg.strName.Text, m_SeqPosSeqDlg.seqPseudoName.m_PseudoAData.Name }, 11);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
        m_SeqPosSeqDlg.Dispose();
      }
      m_SeqPosSeqDlg.Dispose();
    }

    /// <summary>
    /// Removing a step shifts every later step up one place, which changes the positions that
    /// stored GOTO target indexes refer to.
    /// </summary>
    private void TsSeqDel_Click(object sender, EventArgs e)
    {
      if (SeqList.SelectedItems.Count > 0)
      {
        if (DialogResult.OK == MessageBox.Show(SeqList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
          SeqList.SelectedItems[0].Remove();
      }
    }

    /// <summary>
    /// GOTO steps store a numeric target index, so moving steps changes which step a GOTO points
    /// at.
    /// </summary>
    private void TsUp_Click(object sender, EventArgs e)
    {
      if (SeqList.SelectedItems.Count == 0) return;
      int i = SeqList.SelectedItems[0].Index;
      if (SeqList.SelectedItems.Count > 0)
      {
        // The first item cannot move up. The same ListViewItem object is reinserted, so its
        // Checked state and subitems go with it.
        if (i > 0)
        {
          // The row is kept in lvi before Remove, because once it leaves the list SelectedItems no
          // longer contains it.
          ListViewItem lvi = SeqList.SelectedItems[0];
          SeqList.SelectedItems[0].Remove();
          // For example, index 2 moves to 1: removal leaves the old index-1 row at 1, and
          // inserting there puts the moved row before it.
          SeqList.Items.Insert(i - 1, lvi);
        }
      }
    }

    private void tsDown_Click(object sender, EventArgs e)
    {
      if (SeqList.SelectedItems.Count == 0) return;
      int i = SeqList.SelectedItems[0].Index;
      if (SeqList.SelectedItems.Count > 0)
      {
        // After Remove the list is one shorter, so i + 1 is still a valid insert position. For
        // example, with 3 items and index 1 selected, removal leaves 2 items and the insert at 2
        // puts the item last. The last item cannot move down.
        if (i < SeqList.Items.Count - 1)
        {
          ListViewItem lvi = SeqList.SelectedItems[0];
          SeqList.SelectedItems[0].Remove();
          SeqList.Items.Insert(i + 1, lvi);
        }
      }
    }

    private void darkScanToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Dark, Ref and the shutter steps need no settings. They store only type and detail text and
      // use SeqImgList images 9, 16, 13 and 14.
      ListViewItem viewitem = new ListViewItem(new string[] { "Dark", "Dark Scan and Correction" }, 9);
      viewitem.UseItemStyleForSubItems = false;
      viewitem.Checked = true;    // Checked
      SeqList.Items.Add(viewitem);
    }

    private void referenceScanToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ListViewItem viewitem = new ListViewItem(new string[] { "Ref", "Reference Scan" }, 16);
      viewitem.UseItemStyleForSubItems = false;
      viewitem.Checked = true;    // Checked
      SeqList.Items.Add(viewitem);
    }

    private void shutterOpenToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ListViewItem viewitem = new ListViewItem(new string[] { "Shutter Open", "Shutter Open" }, 13);
      viewitem.UseItemStyleForSubItems = false;
      viewitem.Checked = true;    // Checked
      SeqList.Items.Add(viewitem);
    }

    private void shutterCloseToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ListViewItem viewitem = new ListViewItem(new string[] { "Shutter Close", "Shutter Close" }, 14);
      viewitem.UseItemStyleForSubItems = false;
      viewitem.Checked = true;    // Checked
      SeqList.Items.Add(viewitem);
    }

    /// <summary>
    /// GOTO keeps its target index at subitem 2, so ContainParam also compares that number with
    /// names being deleted.
    /// </summary>
    private void gOTOToolStripMenuItem_Click(object sender, EventArgs e)
    {
      m_SeqGoToDlg = new SeqGoToDlg(-1);
      DialogResult dret = m_SeqGoToDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        ListViewItem viewitem = new ListViewItem(new string[] { "GOTO", "Go to index : " + m_SeqGoToDlg.iGotoIndex.Value.ToString() + ", Repeate :" + m_SeqGoToDlg.iGoToRepeat.Value.ToString(), m_SeqGoToDlg.iGotoIndex.Value.ToString(), m_SeqGoToDlg.iGoToRepeat.Value.ToString() }, 15);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_SeqGoToDlg.Dispose();
    }

    private void tsbFiberSwitch_Click(object sender, EventArgs e)
    {
      m_FilterWheelDlg = new SeqFilterWheelDlg(-1);
      // Title and label are changed before ShowDialog, so they are already in place when the
      // dialog opens.
      m_FilterWheelDlg.Text = "Fiber Switch";
      m_FilterWheelDlg.label1.Text = "Fiber Number";
      DialogResult dret = m_FilterWheelDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        ListViewItem viewitem = new ListViewItem(new string[] { "FiberSwitch", "Fiber Number : " + m_FilterWheelDlg.FilterNumber.ToString(), m_FilterWheelDlg.FilterNumber.ToString(), m_FilterWheelDlg.chkSave.Checked.ToString(), m_FilterWheelDlg.strpath.Text, m_FilterWheelDlg.strFileName.Text }, 18);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_FilterWheelDlg.Dispose();
    }

    private void tsbfilterWheelAB300_Click(object sender, EventArgs e)
    {
      m_FilterWheelDlg = new SeqFilterWheelDlg(-1);
      DialogResult dret = m_FilterWheelDlg.ShowDialog();
      if (dret == DialogResult.OK)
      {
        ListViewItem viewitem = new ListViewItem(new string[] { "FilterWheel", "Filter Number : " + m_FilterWheelDlg.FilterNumber.ToString(), m_FilterWheelDlg.FilterNumber.ToString() }, 17);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_FilterWheelDlg.Dispose();
    }

    /// <summary>
    /// Closing without saving discards every change, because the lists hold copies of the loaded
    /// data.
    /// </summary>
    private void btAnalCfgCancel_Click(object sender, EventArgs e)
    {
      // Writes nothing. btAnalCfgCancel also has DialogResult.Cancel set in the designer.
      this.Close();
    }

    private void TabAnal_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    

    private void gasTemperatureToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The dialog gets all four parameter lists, -1 for a new entry and ispvIndexl.
      m_AnalADVDlg = new AnalTGCalDlg(WLList, RegionList, EquationList, ADVList, -1, ispvIndexl);
         DialogResult dret = m_AnalADVDlg.ShowDialog();
         if (dret == DialogResult.OK)
         {
             // The trailing "TG" tags this as a gas-temperature entry. Colour sits at index 1 like
             // the other colour lists, and image 0 is used for these entries too.
             ListViewItem viewitem = new ListViewItem(new string[] { m_AnalADVDlg.strTGCalName.Text.ToString(), m_AnalADVDlg.m_AdvancedlineColor.SelectedColor.ToArgb().ToString(), m_AnalADVDlg.strDescription,m_AnalADVDlg.cbBandSelect.SelectedIndex.ToString(), m_AnalADVDlg.nmIGTValue.Value.ToString(), m_AnalADVDlg.nmBackgroundValue.Value.ToString(), m_AnalADVDlg.nmWLShiftValue.Value.ToString(),"TG"}, 0);
                    viewitem.UseItemStyleForSubItems = false;
                    viewitem.Checked = true;    // Checked
                    viewitem.SubItems[1].BackColor = m_AnalADVDlg.m_AdvancedlineColor.SelectedColor;
                    viewitem.SubItems[1].ForeColor = m_AnalADVDlg.m_AdvancedlineColor.SelectedColor;
             ADVList.Items.Add(viewitem);
         }
         m_AnalADVDlg.Dispose();
    }

    private void ADVList_MouseDown(object sender, MouseEventArgs e)
    {
      // Same right-click rule as the other lists: no menu unless a row is under the cursor.
      ListViewItem item = ADVList.GetItemAt(e.X, e.Y);
      if (item != null)
      {
        if (e.Button == MouseButtons.Right)
          RmouseClickMenu.Show(this, e.X + 20, e.Y + 130);
      }
    }

    /// <summary>
    /// Advanced entries are removed after confirmation only. ContainParam is not consulted.
    /// </summary>
    private void tsAdvDel_Click(object sender, EventArgs e)
    {
      if (ADVList.SelectedItems.Count > 0)
      {
        if (DialogResult.OK == MessageBox.Show(ADVList.SelectedItems[0].Text.ToString() + ": \nDo you want to delete it?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
          ADVList.SelectedItems[0].Remove();
      }
    }

    private void endPointToolStripMenuItem_Click(object sender, EventArgs e)
    {
      m_SeqEvent = new SeqEvent(-1);
      DialogResult dret = m_SeqEvent.ShowDialog();
      if (dret == DialogResult.OK)
      {
        // The "End Point" menu adds an "Event" step. Its ID is stored at index 2, where
        // ContainParam also looks.
        ListViewItem viewitem = new ListViewItem(new string[] { "Event", "EPD, ID : " + m_SeqEvent.strEventName.Text, m_SeqEvent.strEventName.Text }, 5);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_SeqEvent.Dispose();
    }

    private void overEtchToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Built from -1 alone, like the Delay dialog.
      m_SeqOverEtch = new SeqOverEtch(-1);
      DialogResult dret = m_SeqOverEtch.ShowDialog();
      if (dret == DialogResult.OK)
      {
        // Over-etch steps use image 0, the same icon as Delay.
        ListViewItem viewitem = new ListViewItem(new string[] { "OverEtch", "Over Etch", m_SeqOverEtch.m_overEtch }, 0);
        viewitem.UseItemStyleForSubItems = false;
        viewitem.Checked = true;    // Checked
        SeqList.Items.Add(viewitem);
      }
      m_SeqOverEtch.Dispose();
    }

    /// <summary>
    /// Created at the start of InitializeComponent. The two image lists and the context menu are
    /// registered with it and released through it in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Releases the designer's component container, including the image lists and context menu,
    /// before the form's own cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // disposing is false on the finalizer path, where other managed objects must not be touched,
      // so the container is released only on an explicit Dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalCFGDlg));
      this.TabAnal = new System.Windows.Forms.TabControl();
      this.tabWL = new System.Windows.Forms.TabPage();
      this.WLList = new System.Windows.Forms.ListView();
      this.WL = new System.Windows.Forms.ColumnHeader();
      this.WLColor = new System.Windows.Forms.ColumnHeader();
      this.WLDescript = new System.Windows.Forms.ColumnHeader();
      this.CfgImgList = new System.Windows.Forms.ImageList(this.components);
      this.WL_ToolStrip = new System.Windows.Forms.ToolStrip();
      this.TsWLAdd = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.TsWLDel = new System.Windows.Forms.ToolStripButton();
      this.tabRegions = new System.Windows.Forms.TabPage();
      this.RegionList = new System.Windows.Forms.ListView();
      this.HdRegions = new System.Windows.Forms.ColumnHeader();
      this.HdRegionsColor = new System.Windows.Forms.ColumnHeader();
      this.HdRegiDescript = new System.Windows.Forms.ColumnHeader();
      this.Regi_ToolStrip = new System.Windows.Forms.ToolStrip();
      this.TsRegiAdd = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.TsRegiDel = new System.Windows.Forms.ToolStripButton();
      this.tabEquations = new System.Windows.Forms.TabPage();
      this.EquationList = new System.Windows.Forms.ListView();
      this.HdEquation = new System.Windows.Forms.ColumnHeader();
      this.HdEquColor = new System.Windows.Forms.ColumnHeader();
      this.HdEquDescript = new System.Windows.Forms.ColumnHeader();
      this.Equ_ToolStrip = new System.Windows.Forms.ToolStrip();
      this.TsEquAdd = new System.Windows.Forms.ToolStripDropDownButton();
      this.regionEquationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.generalEquationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.TsEquDel = new System.Windows.Forms.ToolStripButton();
      this.tabAdvanced = new System.Windows.Forms.TabPage();
      this.ADVList = new System.Windows.Forms.ListView();
      this.Advancedvar = new System.Windows.Forms.ColumnHeader();
      this.C = new System.Windows.Forms.ColumnHeader();
      this.Discription = new System.Windows.Forms.ColumnHeader();
      this.AD_ToolStrip = new System.Windows.Forms.ToolStrip();
      this.tsAdvAdd = new System.Windows.Forms.ToolStripDropDownButton();
      this.gasTemperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.electricTemperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
      this.tsAdvDel = new System.Windows.Forms.ToolStripButton();
      this.tabSequence = new System.Windows.Forms.TabPage();
      this.iRepeat = new System.Windows.Forms.NumericUpDown();
      this.SeqList = new System.Windows.Forms.ListView();
      this.HdSquence = new System.Windows.Forms.ColumnHeader();
      this.HdDetails = new System.Windows.Forms.ColumnHeader();
      this.SeqImgList = new System.Windows.Forms.ImageList(this.components);
      this.TsSequence = new System.Windows.Forms.ToolStrip();
      this.TsSeqAdd = new System.Windows.Forms.ToolStripSplitButton();
      this.tsmDelay = new System.Windows.Forms.ToolStripMenuItem();
      this.tmsEvent = new System.Windows.Forms.ToolStripMenuItem();
      this.patternDetectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmThreshold = new System.Windows.Forms.ToolStripMenuItem();
      this.deltaYDetectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.overEtchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.endPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmStop = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmSave = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmRecord = new System.Windows.Forms.ToolStripMenuItem();
      this.logicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.gOTOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsintegrationTime = new System.Windows.Forms.ToolStripMenuItem();
      this.tsTimeAverage = new System.Windows.Forms.ToolStripMenuItem();
      this.darkScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.referenceScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsbalanceSM301 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.shutterOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.shutterCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsbfilterWheelAB300 = new System.Windows.Forms.ToolStripMenuItem();
      this.fiberSwitchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.sPEAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.movePositionTSM = new System.Windows.Forms.ToolStripMenuItem();
      this.positionSequenceTSM = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.TsSeqDel = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.TsUp = new System.Windows.Forms.ToolStripButton();
      this.tsDown = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
      this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
      this.cbSeqEnable = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
      this.TabTIBCORVpage = new System.Windows.Forms.TabPage();
      this.panel1 = new System.Windows.Forms.Panel();
      this.SVIDList = new ListViewWithComboBox();
      this.headerSVID = new System.Windows.Forms.ColumnHeader();
      this.headerParam = new System.Windows.Forms.ColumnHeader();
      this.headerDesciption = new System.Windows.Forms.ColumnHeader();
      this.RVSVIDts = new System.Windows.Forms.ToolStrip();
      this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
      this.btnAddSVID = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
      this.btnDelSVID = new System.Windows.Forms.ToolStripButton();
      this.tsbPPDIDel = new System.Windows.Forms.ToolStripButton();
      this.tsbPPIDAdd = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.btAnalCfgCancel = new DevExpress.XtraEditors.SimpleButton();
      this.bAnalCfgOK = new DevExpress.XtraEditors.SimpleButton();
      this.RmouseClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.TsEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.TsDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.CfgSaveName = new DevExpress.XtraEditors.TextEdit();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.TabAnal.SuspendLayout();
      this.tabWL.SuspendLayout();
      this.WL_ToolStrip.SuspendLayout();
      this.tabRegions.SuspendLayout();
      this.Regi_ToolStrip.SuspendLayout();
      this.tabEquations.SuspendLayout();
      this.Equ_ToolStrip.SuspendLayout();
      this.tabAdvanced.SuspendLayout();
      this.AD_ToolStrip.SuspendLayout();
      this.tabSequence.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.iRepeat)).BeginInit();
      this.TsSequence.SuspendLayout();
      this.TabTIBCORVpage.SuspendLayout();
      this.panel1.SuspendLayout();
      this.RVSVIDts.SuspendLayout();
      this.RmouseClickMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.CfgSaveName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // TabAnal
      // 
      this.TabAnal.Controls.Add(this.tabWL);
      this.TabAnal.Controls.Add(this.tabRegions);
      this.TabAnal.Controls.Add(this.tabEquations);
      this.TabAnal.Controls.Add(this.tabAdvanced);
      this.TabAnal.Controls.Add(this.tabSequence);
      this.TabAnal.Controls.Add(this.TabTIBCORVpage);
      this.TabAnal.ImageList = this.CfgImgList;
      this.TabAnal.Location = new System.Drawing.Point(5, 75);
      this.TabAnal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.TabAnal.Name = "TabAnal";
      this.TabAnal.SelectedIndex = 0;
      this.TabAnal.Size = new System.Drawing.Size(588, 313);
      this.TabAnal.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
      this.TabAnal.TabIndex = 1;
      this.TabAnal.SelectedIndexChanged += new System.EventHandler(this.TabAnal_SelectedIndexChanged);
      // 
      // tabWL
      // 
      this.tabWL.Controls.Add(this.WLList);
      this.tabWL.Controls.Add(this.WL_ToolStrip);
      this.tabWL.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(129)));
      this.tabWL.ImageIndex = 0;
      this.tabWL.Location = new System.Drawing.Point(4, 24);
      this.tabWL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabWL.Name = "tabWL";
      this.tabWL.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabWL.Size = new System.Drawing.Size(580, 285);
      this.tabWL.TabIndex = 0;
      this.tabWL.Text = "Wavelength";
      this.tabWL.UseVisualStyleBackColor = true;
      // 
      // WLList
      // 
      this.WLList.CheckBoxes = true;
      this.WLList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.WL,
            this.WLColor,
            this.WLDescript});
      this.WLList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WLList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.WLList.HideSelection = false;
      this.WLList.Location = new System.Drawing.Point(3, 27);
      this.WLList.MultiSelect = false;
      this.WLList.Name = "WLList";
      this.WLList.Size = new System.Drawing.Size(574, 254);
      this.WLList.SmallImageList = this.CfgImgList;
      this.WLList.TabIndex = 1;
      this.WLList.UseCompatibleStateImageBehavior = false;
      this.WLList.View = System.Windows.Forms.View.Details;
      this.WLList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WLList_MouseDown);
      // 
      // WL
      // 
      this.WL.Text = "Wavelength Var";
      this.WL.Width = 110;
      // 
      // WLColor
      // 
      this.WLColor.Text = "C";
      this.WLColor.Width = 25;
      // 
      // WLDescript
      // 
      this.WLDescript.Text = "Description";
      this.WLDescript.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.WLDescript.Width = 342;
      // 
      // CfgImgList
      // 
      this.CfgImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("CfgImgList.ImageStream")));
      this.CfgImgList.TransparentColor = System.Drawing.Color.Transparent;
      this.CfgImgList.Images.SetKeyName(0, "WL.png");
      this.CfgImgList.Images.SetKeyName(1, "Regions.png");
      this.CfgImgList.Images.SetKeyName(2, "equations.png");
      this.CfgImgList.Images.SetKeyName(3, "RegEq.png");
      this.CfgImgList.Images.SetKeyName(4, "GenEq_add.png");
      this.CfgImgList.Images.SetKeyName(5, "Sequence.png");
      this.CfgImgList.Images.SetKeyName(6, "tibrv.ico");
      this.CfgImgList.Images.SetKeyName(7, "Advanced_16.png");
      // 
      // WL_ToolStrip
      // 
      this.WL_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.WL_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsWLAdd,
            this.toolStripSeparator6,
            this.TsWLDel});
      this.WL_ToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.WL_ToolStrip.Location = new System.Drawing.Point(3, 4);
      this.WL_ToolStrip.Name = "WL_ToolStrip";
      this.WL_ToolStrip.Size = new System.Drawing.Size(574, 23);
      this.WL_ToolStrip.TabIndex = 0;
      this.WL_ToolStrip.Text = "WL_ToolStrip";
      // 
      // TsWLAdd
      // 
      this.TsWLAdd.Image = global::ValteVio.Properties.Resources.add;
      this.TsWLAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsWLAdd.Name = "TsWLAdd";
      this.TsWLAdd.Size = new System.Drawing.Size(49, 20);
      this.TsWLAdd.Text = "Add";
      this.TsWLAdd.Click += new System.EventHandler(this.TsWLAdd_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(6, 23);
      // 
      // TsWLDel
      // 
      this.TsWLDel.Image = global::ValteVio.Properties.Resources.delete;
      this.TsWLDel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsWLDel.Name = "TsWLDel";
      this.TsWLDel.Size = new System.Drawing.Size(45, 20);
      this.TsWLDel.Text = "Del";
      this.TsWLDel.Click += new System.EventHandler(this.TsWLDel_Click);
      // 
      // tabRegions
      // 
      this.tabRegions.Controls.Add(this.RegionList);
      this.tabRegions.Controls.Add(this.Regi_ToolStrip);
      this.tabRegions.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(129)));
      this.tabRegions.ImageIndex = 1;
      this.tabRegions.Location = new System.Drawing.Point(4, 24);
      this.tabRegions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabRegions.Name = "tabRegions";
      this.tabRegions.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabRegions.Size = new System.Drawing.Size(580, 285);
      this.tabRegions.TabIndex = 1;
      this.tabRegions.Text = "Regions";
      this.tabRegions.UseVisualStyleBackColor = true;
      // 
      // RegionList
      // 
      this.RegionList.CheckBoxes = true;
      this.RegionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.HdRegions,
            this.HdRegionsColor,
            this.HdRegiDescript});
      this.RegionList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.RegionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.RegionList.HideSelection = false;
      this.RegionList.Location = new System.Drawing.Point(3, 29);
      this.RegionList.MultiSelect = false;
      this.RegionList.Name = "RegionList";
      this.RegionList.Size = new System.Drawing.Size(574, 252);
      this.RegionList.SmallImageList = this.CfgImgList;
      this.RegionList.TabIndex = 1;
      this.RegionList.UseCompatibleStateImageBehavior = false;
      this.RegionList.View = System.Windows.Forms.View.Details;
      this.RegionList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RegionList_MouseDown);
      // 
      // HdRegions
      // 
      this.HdRegions.Text = "Regions Var";
      this.HdRegions.Width = 110;
      // 
      // HdRegionsColor
      // 
      this.HdRegionsColor.Text = "C";
      this.HdRegionsColor.Width = 25;
      // 
      // HdRegiDescript
      // 
      this.HdRegiDescript.Text = "Description";
      this.HdRegiDescript.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.HdRegiDescript.Width = 340;
      // 
      // Regi_ToolStrip
      // 
      this.Regi_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.Regi_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsRegiAdd,
            this.toolStripSeparator7,
            this.TsRegiDel});
      this.Regi_ToolStrip.Location = new System.Drawing.Point(3, 4);
      this.Regi_ToolStrip.Name = "Regi_ToolStrip";
      this.Regi_ToolStrip.Size = new System.Drawing.Size(574, 25);
      this.Regi_ToolStrip.TabIndex = 0;
      this.Regi_ToolStrip.Text = "Regi_ToolStrip";
      // 
      // TsRegiAdd
      // 
      this.TsRegiAdd.Image = global::ValteVio.Properties.Resources.add;
      this.TsRegiAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsRegiAdd.Name = "TsRegiAdd";
      this.TsRegiAdd.Size = new System.Drawing.Size(49, 22);
      this.TsRegiAdd.Text = "Add";
      this.TsRegiAdd.Click += new System.EventHandler(this.TsRegiAdd_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
      // 
      // TsRegiDel
      // 
      this.TsRegiDel.Image = global::ValteVio.Properties.Resources.delete;
      this.TsRegiDel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsRegiDel.Name = "TsRegiDel";
      this.TsRegiDel.Size = new System.Drawing.Size(45, 22);
      this.TsRegiDel.Text = "Del";
      this.TsRegiDel.Click += new System.EventHandler(this.TsRegiDel_Click);
      // 
      // tabEquations
      // 
      this.tabEquations.Controls.Add(this.EquationList);
      this.tabEquations.Controls.Add(this.Equ_ToolStrip);
      this.tabEquations.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(129)));
      this.tabEquations.ImageIndex = 2;
      this.tabEquations.Location = new System.Drawing.Point(4, 24);
      this.tabEquations.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabEquations.Name = "tabEquations";
      this.tabEquations.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabEquations.Size = new System.Drawing.Size(580, 285);
      this.tabEquations.TabIndex = 2;
      this.tabEquations.Text = "Equations";
      this.tabEquations.UseVisualStyleBackColor = true;
      // 
      // EquationList
      // 
      this.EquationList.CheckBoxes = true;
      this.EquationList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.HdEquation,
            this.HdEquColor,
            this.HdEquDescript});
      this.EquationList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.EquationList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.EquationList.HideSelection = false;
      this.EquationList.Location = new System.Drawing.Point(3, 27);
      this.EquationList.MultiSelect = false;
      this.EquationList.Name = "EquationList";
      this.EquationList.Size = new System.Drawing.Size(574, 254);
      this.EquationList.SmallImageList = this.CfgImgList;
      this.EquationList.TabIndex = 1;
      this.EquationList.UseCompatibleStateImageBehavior = false;
      this.EquationList.View = System.Windows.Forms.View.Details;
      this.EquationList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EquationList_MouseDown);
      // 
      // HdEquation
      // 
      this.HdEquation.Text = "Equation Var";
      this.HdEquation.Width = 110;
      // 
      // HdEquColor
      // 
      this.HdEquColor.Text = "C";
      this.HdEquColor.Width = 25;
      // 
      // HdEquDescript
      // 
      this.HdEquDescript.Text = "Equation Description";
      this.HdEquDescript.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.HdEquDescript.Width = 340;
      // 
      // Equ_ToolStrip
      // 
      this.Equ_ToolStrip.CanOverflow = false;
      this.Equ_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.Equ_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsEquAdd,
            this.toolStripSeparator8,
            this.TsEquDel});
      this.Equ_ToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.Equ_ToolStrip.Location = new System.Drawing.Point(3, 4);
      this.Equ_ToolStrip.Name = "Equ_ToolStrip";
      this.Equ_ToolStrip.Size = new System.Drawing.Size(574, 23);
      this.Equ_ToolStrip.TabIndex = 0;
      this.Equ_ToolStrip.Text = "Equ_ToolStrip";
      // 
      // TsEquAdd
      // 
      this.TsEquAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regionEquationToolStripMenuItem,
            this.generalEquationToolStripMenuItem});
      this.TsEquAdd.Image = global::ValteVio.Properties.Resources.add;
      this.TsEquAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsEquAdd.Name = "TsEquAdd";
      this.TsEquAdd.Size = new System.Drawing.Size(58, 20);
      this.TsEquAdd.Text = "Add";
      // 
      // regionEquationToolStripMenuItem
      // 
      this.regionEquationToolStripMenuItem.Image = global::ValteVio.Properties.Resources.RegEq;
      this.regionEquationToolStripMenuItem.Name = "regionEquationToolStripMenuItem";
      this.regionEquationToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
      this.regionEquationToolStripMenuItem.Text = "Region Equation";
      this.regionEquationToolStripMenuItem.Click += new System.EventHandler(this.regionEquationToolStripMenuItem_Click);
      // 
      // generalEquationToolStripMenuItem
      // 
      this.generalEquationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("generalEquationToolStripMenuItem.Image")));
      this.generalEquationToolStripMenuItem.Name = "generalEquationToolStripMenuItem";
      this.generalEquationToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
      this.generalEquationToolStripMenuItem.Text = "General Equation";
      this.generalEquationToolStripMenuItem.Click += new System.EventHandler(this.generalEquationToolStripMenuItem_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(6, 23);
      // 
      // TsEquDel
      // 
      this.TsEquDel.Image = global::ValteVio.Properties.Resources.delete;
      this.TsEquDel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsEquDel.Name = "TsEquDel";
      this.TsEquDel.Size = new System.Drawing.Size(45, 20);
      this.TsEquDel.Text = "Del";
      this.TsEquDel.Click += new System.EventHandler(this.TsEquDel_Click);
      // 
      // tabAdvanced
      // 
      this.tabAdvanced.Controls.Add(this.ADVList);
      this.tabAdvanced.Controls.Add(this.AD_ToolStrip);
      this.tabAdvanced.ImageIndex = 7;
      this.tabAdvanced.Location = new System.Drawing.Point(4, 24);
      this.tabAdvanced.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabAdvanced.Name = "tabAdvanced";
      this.tabAdvanced.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabAdvanced.Size = new System.Drawing.Size(580, 285);
      this.tabAdvanced.TabIndex = 5;
      this.tabAdvanced.Text = "Advanced";
      this.tabAdvanced.UseVisualStyleBackColor = true;
      // 
      // ADVList
      // 
      this.ADVList.CheckBoxes = true;
      this.ADVList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Advancedvar,
            this.C,
            this.Discription});
      this.ADVList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ADVList.HideSelection = false;
      this.ADVList.Location = new System.Drawing.Point(3, 29);
      this.ADVList.Name = "ADVList";
      this.ADVList.Size = new System.Drawing.Size(574, 252);
      this.ADVList.TabIndex = 1;
      this.ADVList.UseCompatibleStateImageBehavior = false;
      this.ADVList.View = System.Windows.Forms.View.Details;
      this.ADVList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ADVList_MouseDown);
      // 
      // Advancedvar
      // 
      this.Advancedvar.Text = "Advanced var";
      this.Advancedvar.Width = 130;
      // 
      // C
      // 
      this.C.Text = "C";
      this.C.Width = 25;
      // 
      // Discription
      // 
      this.Discription.Text = "Description";
      this.Discription.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.Discription.Width = 320;
      // 
      // AD_ToolStrip
      // 
      this.AD_ToolStrip.CanOverflow = false;
      this.AD_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.AD_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAdvAdd,
            this.toolStripSeparator13,
            this.tsAdvDel});
      this.AD_ToolStrip.Location = new System.Drawing.Point(3, 4);
      this.AD_ToolStrip.Name = "AD_ToolStrip";
      this.AD_ToolStrip.Size = new System.Drawing.Size(574, 25);
      this.AD_ToolStrip.TabIndex = 0;
      this.AD_ToolStrip.Text = "AD_ToolStrip";
      // 
      // tsAdvAdd
      // 
      this.tsAdvAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gasTemperatureToolStripMenuItem,
            this.electricTemperatureToolStripMenuItem});
      this.tsAdvAdd.Image = global::ValteVio.Properties.Resources.add;
      this.tsAdvAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsAdvAdd.Name = "tsAdvAdd";
      this.tsAdvAdd.Size = new System.Drawing.Size(58, 22);
      this.tsAdvAdd.Text = "Add";
      // 
      // gasTemperatureToolStripMenuItem
      // 
      this.gasTemperatureToolStripMenuItem.Image = global::ValteVio.Properties.Resources.gasT_16;
      this.gasTemperatureToolStripMenuItem.Name = "gasTemperatureToolStripMenuItem";
      this.gasTemperatureToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
      this.gasTemperatureToolStripMenuItem.Text = "Gas Temperature";
      this.gasTemperatureToolStripMenuItem.Click += new System.EventHandler(this.gasTemperatureToolStripMenuItem_Click);
      // 
      // electricTemperatureToolStripMenuItem
      // 
      this.electricTemperatureToolStripMenuItem.Image = global::ValteVio.Properties.Resources.electronT_16;
      this.electricTemperatureToolStripMenuItem.Name = "electricTemperatureToolStripMenuItem";
      this.electricTemperatureToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
      this.electricTemperatureToolStripMenuItem.Text = "Electric Temperature";
      // 
      // toolStripSeparator13
      // 
      this.toolStripSeparator13.Name = "toolStripSeparator13";
      this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
      // 
      // tsAdvDel
      // 
      this.tsAdvDel.Image = global::ValteVio.Properties.Resources.delete;
      this.tsAdvDel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsAdvDel.Name = "tsAdvDel";
      this.tsAdvDel.Size = new System.Drawing.Size(45, 22);
      this.tsAdvDel.Text = "Del";
      this.tsAdvDel.Click += new System.EventHandler(this.tsAdvDel_Click);
      // 
      // tabSequence
      // 
      this.tabSequence.Controls.Add(this.iRepeat);
      this.tabSequence.Controls.Add(this.SeqList);
      this.tabSequence.Controls.Add(this.TsSequence);
      this.tabSequence.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(129)));
      this.tabSequence.ImageIndex = 5;
      this.tabSequence.Location = new System.Drawing.Point(4, 24);
      this.tabSequence.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabSequence.Name = "tabSequence";
      this.tabSequence.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tabSequence.Size = new System.Drawing.Size(580, 285);
      this.tabSequence.TabIndex = 3;
      this.tabSequence.Text = "Sequence";
      this.tabSequence.UseVisualStyleBackColor = true;
      // 
      // iRepeat
      // 
      this.iRepeat.Location = new System.Drawing.Point(334, 30);
      this.iRepeat.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.iRepeat.Name = "iRepeat";
      this.iRepeat.Size = new System.Drawing.Size(76, 23);
      this.iRepeat.TabIndex = 3;
      // 
      // SeqList
      // 
      this.SeqList.CheckBoxes = true;
      this.SeqList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.HdSquence,
            this.HdDetails});
      this.SeqList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SeqList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.SeqList.HideSelection = false;
      this.SeqList.Location = new System.Drawing.Point(3, 54);
      this.SeqList.MultiSelect = false;
      this.SeqList.Name = "SeqList";
      this.SeqList.Size = new System.Drawing.Size(574, 227);
      this.SeqList.SmallImageList = this.SeqImgList;
      this.SeqList.TabIndex = 2;
      this.SeqList.UseCompatibleStateImageBehavior = false;
      this.SeqList.View = System.Windows.Forms.View.Details;
      this.SeqList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SeqList_MouseDown);
      // 
      // HdSquence
      // 
      this.HdSquence.Text = "Squence";
      this.HdSquence.Width = 150;
      // 
      // HdDetails
      // 
      this.HdDetails.Text = "Details";
      this.HdDetails.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.HdDetails.Width = 227;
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
      // TsSequence
      // 
      this.TsSequence.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.TsSequence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsSeqAdd,
            this.toolStripSeparator9,
            this.TsSeqDel,
            this.toolStripSeparator10,
            this.TsUp,
            this.tsDown,
            this.toolStripSeparator5,
            this.toolStripLabel3,
            this.toolStripLabel4,
            this.cbSeqEnable,
            this.toolStripSeparator11,
            this.toolStripLabel1,
            this.toolStripLabel2});
      this.TsSequence.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.TsSequence.Location = new System.Drawing.Point(3, 4);
      this.TsSequence.Name = "TsSequence";
      this.TsSequence.Size = new System.Drawing.Size(574, 50);
      this.TsSequence.TabIndex = 1;
      this.TsSequence.Text = "toolStrip1";
      // 
      // TsSeqAdd
      // 
      this.TsSeqAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelay,
            this.tmsEvent,
            this.patternDetectionToolStripMenuItem,
            this.overEtchToolStripMenuItem,
            this.endPointToolStripMenuItem,
            this.tsmStop,
            this.toolStripSeparator2,
            this.dataToolStripMenuItem,
            this.logicToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.toolStripSeparator3,
            this.sPEAToolStripMenuItem});
      this.TsSeqAdd.Image = global::ValteVio.Properties.Resources.add;
      this.TsSeqAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsSeqAdd.Name = "TsSeqAdd";
      this.TsSeqAdd.Size = new System.Drawing.Size(61, 20);
      this.TsSeqAdd.Text = "Add";
      // 
      // tsmDelay
      // 
      this.tsmDelay.Image = global::ValteVio.Properties.Resources.time;
      this.tsmDelay.Name = "tsmDelay";
      this.tsmDelay.Size = new System.Drawing.Size(168, 22);
      this.tsmDelay.Text = "Delay";
      this.tsmDelay.Click += new System.EventHandler(this.tsmDelay_Click);
      // 
      // tmsEvent
      // 
      this.tmsEvent.Image = global::ValteVio.Properties.Resources.evnet;
      this.tmsEvent.Name = "tmsEvent";
      this.tmsEvent.Size = new System.Drawing.Size(168, 22);
      this.tmsEvent.Text = "User Event";
      // 
      // patternDetectionToolStripMenuItem
      // 
      this.patternDetectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmThreshold,
            this.deltaYDetectionToolStripMenuItem});
      this.patternDetectionToolStripMenuItem.Name = "patternDetectionToolStripMenuItem";
      this.patternDetectionToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.patternDetectionToolStripMenuItem.Text = "Pattern Detection";
      // 
      // tsmThreshold
      // 
      this.tsmThreshold.Image = global::ValteVio.Properties.Resources.Threshold;
      this.tsmThreshold.Name = "tsmThreshold";
      this.tsmThreshold.Size = new System.Drawing.Size(170, 22);
      this.tsmThreshold.Text = "Threshold";
      this.tsmThreshold.Click += new System.EventHandler(this.tsmThreshold_Click);
      // 
      // deltaYDetectionToolStripMenuItem
      // 
      this.deltaYDetectionToolStripMenuItem.Image = global::ValteVio.Properties.Resources.pattern;
      this.deltaYDetectionToolStripMenuItem.Name = "deltaYDetectionToolStripMenuItem";
      this.deltaYDetectionToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
      this.deltaYDetectionToolStripMenuItem.Text = "Delta-Y Detection";
      this.deltaYDetectionToolStripMenuItem.Click += new System.EventHandler(this.deltaYDetectionToolStripMenuItem_Click);
      // 
      // overEtchToolStripMenuItem
      // 
      this.overEtchToolStripMenuItem.Image = global::ValteVio.Properties.Resources.overetch;
      this.overEtchToolStripMenuItem.Name = "overEtchToolStripMenuItem";
      this.overEtchToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.overEtchToolStripMenuItem.Text = "Over Etch";
      this.overEtchToolStripMenuItem.Click += new System.EventHandler(this.overEtchToolStripMenuItem_Click);
      // 
      // endPointToolStripMenuItem
      // 
      this.endPointToolStripMenuItem.Image = global::ValteVio.Properties.Resources.exclamation;
      this.endPointToolStripMenuItem.Name = "endPointToolStripMenuItem";
      this.endPointToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.endPointToolStripMenuItem.Text = "End Point";
      this.endPointToolStripMenuItem.Click += new System.EventHandler(this.endPointToolStripMenuItem_Click);
      // 
      // tsmStop
      // 
      this.tsmStop.Image = global::ValteVio.Properties.Resources.S_stop;
      this.tsmStop.Name = "tsmStop";
      this.tsmStop.Size = new System.Drawing.Size(168, 22);
      this.tsmStop.Text = "Stop";
      this.tsmStop.Click += new System.EventHandler(this.tsmStop_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
      // 
      // dataToolStripMenuItem
      // 
      this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSave,
            this.tsmRecord});
      this.dataToolStripMenuItem.Image = global::ValteVio.Properties.Resources.datasource;
      this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
      this.dataToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.dataToolStripMenuItem.Text = "Data";
      // 
      // tsmSave
      // 
      this.tsmSave.Image = global::ValteVio.Properties.Resources.save;
      this.tsmSave.Name = "tsmSave";
      this.tsmSave.Size = new System.Drawing.Size(111, 22);
      this.tsmSave.Text = "Save";
      this.tsmSave.Click += new System.EventHandler(this.tsmSave_Click);
      // 
      // tsmRecord
      // 
      this.tsmRecord.Image = global::ValteVio.Properties.Resources.save_multi;
      this.tsmRecord.Name = "tsmRecord";
      this.tsmRecord.Size = new System.Drawing.Size(111, 22);
      this.tsmRecord.Text = "Record";
      this.tsmRecord.Click += new System.EventHandler(this.tsmRecord_Click);
      // 
      // logicToolStripMenuItem
      // 
      this.logicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gOTOToolStripMenuItem});
      this.logicToolStripMenuItem.Image = global::ValteVio.Properties.Resources.Logic;
      this.logicToolStripMenuItem.Name = "logicToolStripMenuItem";
      this.logicToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.logicToolStripMenuItem.Text = "Logic";
      // 
      // gOTOToolStripMenuItem
      // 
      this.gOTOToolStripMenuItem.Image = global::ValteVio.Properties.Resources._goto;
      this.gOTOToolStripMenuItem.Name = "gOTOToolStripMenuItem";
      this.gOTOToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
      this.gOTOToolStripMenuItem.Text = "GOTO";
      this.gOTOToolStripMenuItem.Click += new System.EventHandler(this.gOTOToolStripMenuItem_Click);
      // 
      // deviceToolStripMenuItem
      // 
      this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsintegrationTime,
            this.tsTimeAverage,
            this.darkScanToolStripMenuItem,
            this.referenceScanToolStripMenuItem,
            this.tsbalanceSM301,
            this.toolStripMenuItem1,
            this.tsbfilterWheelAB300,
            this.fiberSwitchToolStripMenuItem});
      this.deviceToolStripMenuItem.Image = global::ValteVio.Properties.Resources.usbDevice;
      this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
      this.deviceToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.deviceToolStripMenuItem.Text = "Device";
      // 
      // tsintegrationTime
      // 
      this.tsintegrationTime.Image = global::ValteVio.Properties.Resources.Timing_Source;
      this.tsintegrationTime.Name = "tsintegrationTime";
      this.tsintegrationTime.Size = new System.Drawing.Size(191, 22);
      this.tsintegrationTime.Text = "Integration Time";
      this.tsintegrationTime.Click += new System.EventHandler(this.tsintegrationTime_Click);
      // 
      // tsTimeAverage
      // 
      this.tsTimeAverage.Image = global::ValteVio.Properties.Resources.TimeAvg;
      this.tsTimeAverage.Name = "tsTimeAverage";
      this.tsTimeAverage.Size = new System.Drawing.Size(191, 22);
      this.tsTimeAverage.Text = "Time Average";
      this.tsTimeAverage.Click += new System.EventHandler(this.tsTimeAverage_Click);
      // 
      // darkScanToolStripMenuItem
      // 
      this.darkScanToolStripMenuItem.Image = global::ValteVio.Properties.Resources.dark16;
      this.darkScanToolStripMenuItem.Name = "darkScanToolStripMenuItem";
      this.darkScanToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
      this.darkScanToolStripMenuItem.Text = "Dark scan+Correction";
      this.darkScanToolStripMenuItem.Click += new System.EventHandler(this.darkScanToolStripMenuItem_Click);
      // 
      // referenceScanToolStripMenuItem
      // 
      this.referenceScanToolStripMenuItem.Image = global::ValteVio.Properties.Resources.ref16;
      this.referenceScanToolStripMenuItem.Name = "referenceScanToolStripMenuItem";
      this.referenceScanToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
      this.referenceScanToolStripMenuItem.Text = "Reference Scan";
      this.referenceScanToolStripMenuItem.Click += new System.EventHandler(this.referenceScanToolStripMenuItem_Click);
      // 
      // tsbalanceSM301
      // 
      this.tsbalanceSM301.Image = global::ValteVio.Properties.Resources.balancing;
      this.tsbalanceSM301.Name = "tsbalanceSM301";
      this.tsbalanceSM301.Size = new System.Drawing.Size(191, 22);
      this.tsbalanceSM301.Text = "Balance(SM301)";
      this.tsbalanceSM301.Click += new System.EventHandler(this.tsbalanceSM301_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shutterOpenToolStripMenuItem,
            this.shutterCloseToolStripMenuItem});
      this.toolStripMenuItem1.Image = global::ValteVio.Properties.Resources.Shutter_16;
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
      this.toolStripMenuItem1.Text = "Shutter";
      // 
      // shutterOpenToolStripMenuItem
      // 
      this.shutterOpenToolStripMenuItem.Image = global::ValteVio.Properties.Resources.shutterOpen_16;
      this.shutterOpenToolStripMenuItem.Name = "shutterOpenToolStripMenuItem";
      this.shutterOpenToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
      this.shutterOpenToolStripMenuItem.Text = "Shutter Open";
      this.shutterOpenToolStripMenuItem.Click += new System.EventHandler(this.shutterOpenToolStripMenuItem_Click);
      // 
      // shutterCloseToolStripMenuItem
      // 
      this.shutterCloseToolStripMenuItem.Image = global::ValteVio.Properties.Resources.ShutterClose_16;
      this.shutterCloseToolStripMenuItem.Name = "shutterCloseToolStripMenuItem";
      this.shutterCloseToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
      this.shutterCloseToolStripMenuItem.Text = "Shutter Close";
      this.shutterCloseToolStripMenuItem.Click += new System.EventHandler(this.shutterCloseToolStripMenuItem_Click);
      // 
      // tsbfilterWheelAB300
      // 
      this.tsbfilterWheelAB300.Image = ((System.Drawing.Image)(resources.GetObject("tsbfilterWheelAB300.Image")));
      this.tsbfilterWheelAB300.Name = "tsbfilterWheelAB300";
      this.tsbfilterWheelAB300.Size = new System.Drawing.Size(191, 22);
      this.tsbfilterWheelAB300.Text = "FilterWheel(AB300)";
      this.tsbfilterWheelAB300.Click += new System.EventHandler(this.tsbfilterWheelAB300_Click);
      // 
      // fiberSwitchToolStripMenuItem
      // 
      this.fiberSwitchToolStripMenuItem.Image = global::ValteVio.Properties.Resources.FSwitch;
      this.fiberSwitchToolStripMenuItem.Name = "fiberSwitchToolStripMenuItem";
      this.fiberSwitchToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
      this.fiberSwitchToolStripMenuItem.Text = "Fiber Switch";
      this.fiberSwitchToolStripMenuItem.Click += new System.EventHandler(this.tsbFiberSwitch_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
      // 
      // sPEAToolStripMenuItem
      // 
      this.sPEAToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
      this.sPEAToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.sPEAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.movePositionTSM,
            this.positionSequenceTSM});
      this.sPEAToolStripMenuItem.Image = global::ValteVio.Properties.Resources.Anal_SPEA;
      this.sPEAToolStripMenuItem.Name = "sPEAToolStripMenuItem";
      this.sPEAToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
      this.sPEAToolStripMenuItem.Text = "SPEA";
      // 
      // movePositionTSM
      // 
      this.movePositionTSM.Name = "movePositionTSM";
      this.movePositionTSM.Size = new System.Drawing.Size(171, 22);
      this.movePositionTSM.Text = "Move Position";
      this.movePositionTSM.Click += new System.EventHandler(this.movePositionTSM_Click);
      // 
      // positionSequenceTSM
      // 
      this.positionSequenceTSM.Name = "positionSequenceTSM";
      this.positionSequenceTSM.Size = new System.Drawing.Size(171, 22);
      this.positionSequenceTSM.Text = "Position sequence";
      this.positionSequenceTSM.Click += new System.EventHandler(this.positionSequenceTSM_Click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      this.toolStripSeparator9.Size = new System.Drawing.Size(6, 23);
      // 
      // TsSeqDel
      // 
      this.TsSeqDel.Image = global::ValteVio.Properties.Resources.delete;
      this.TsSeqDel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsSeqDel.Name = "TsSeqDel";
      this.TsSeqDel.Size = new System.Drawing.Size(45, 20);
      this.TsSeqDel.Text = "Del";
      this.TsSeqDel.Click += new System.EventHandler(this.TsSeqDel_Click);
      // 
      // toolStripSeparator10
      // 
      this.toolStripSeparator10.Name = "toolStripSeparator10";
      this.toolStripSeparator10.Size = new System.Drawing.Size(6, 23);
      // 
      // TsUp
      // 
      this.TsUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.TsUp.Image = global::ValteVio.Properties.Resources.up;
      this.TsUp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsUp.Name = "TsUp";
      this.TsUp.Size = new System.Drawing.Size(23, 20);
      this.TsUp.Text = "Up";
      this.TsUp.Click += new System.EventHandler(this.TsUp_Click);
      // 
      // tsDown
      // 
      this.tsDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsDown.Image = global::ValteVio.Properties.Resources.down;
      this.tsDown.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsDown.Name = "tsDown";
      this.tsDown.Size = new System.Drawing.Size(23, 20);
      this.tsDown.Text = "Down";
      this.tsDown.Click += new System.EventHandler(this.tsDown_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 23);
      // 
      // toolStripLabel3
      // 
      this.toolStripLabel3.AutoSize = false;
      this.toolStripLabel3.Name = "toolStripLabel3";
      this.toolStripLabel3.Size = new System.Drawing.Size(100, 15);
      // 
      // toolStripLabel4
      // 
      this.toolStripLabel4.AutoSize = false;
      this.toolStripLabel4.Name = "toolStripLabel4";
      this.toolStripLabel4.Size = new System.Drawing.Size(60, 22);
      this.toolStripLabel4.Text = "Activation";
      // 
      // cbSeqEnable
      // 
      this.cbSeqEnable.DropDownWidth = 75;
      this.cbSeqEnable.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
      this.cbSeqEnable.MaxDropDownItems = 2;
      this.cbSeqEnable.Name = "cbSeqEnable";
      this.cbSeqEnable.Size = new System.Drawing.Size(75, 23);
      // 
      // toolStripSeparator11
      // 
      this.toolStripSeparator11.Name = "toolStripSeparator11";
      this.toolStripSeparator11.Size = new System.Drawing.Size(6, 23);
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripLabel1.AutoSize = false;
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.toolStripLabel1.Size = new System.Drawing.Size(245, 22);
      this.toolStripLabel1.Text = "Repeat";
      this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // toolStripLabel2
      // 
      this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripLabel2.AutoSize = false;
      this.toolStripLabel2.Name = "toolStripLabel2";
      this.toolStripLabel2.Size = new System.Drawing.Size(90, 22);
      this.toolStripLabel2.Text = "(0 : Continous)";
      this.toolStripLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // TabTIBCORVpage
      // 
      this.TabTIBCORVpage.BackColor = System.Drawing.Color.Transparent;
      this.TabTIBCORVpage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.TabTIBCORVpage.Controls.Add(this.panel1);
      this.TabTIBCORVpage.ImageIndex = 6;
      this.TabTIBCORVpage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.TabTIBCORVpage.Location = new System.Drawing.Point(4, 24);
      this.TabTIBCORVpage.Name = "TabTIBCORVpage";
      this.TabTIBCORVpage.Padding = new System.Windows.Forms.Padding(3);
      this.TabTIBCORVpage.Size = new System.Drawing.Size(580, 285);
      this.TabTIBCORVpage.TabIndex = 4;
      this.TabTIBCORVpage.Text = "SECS RV";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.SVIDList);
      this.panel1.Controls.Add(this.RVSVIDts);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(3, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(574, 279);
      this.panel1.TabIndex = 3;
      // 
      // SVIDList
      // 
      this.SVIDList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headerSVID,
            this.headerParam,
            this.headerDesciption});
      this.SVIDList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SVIDList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.SVIDList.HideSelection = false;
      this.SVIDList.Location = new System.Drawing.Point(0, 25);
      this.SVIDList.MultiSelect = false;
      this.SVIDList.Name = "SVIDList";
      this.SVIDList.Size = new System.Drawing.Size(574, 254);
      this.SVIDList.SmallImageList = this.CfgImgList;
      this.SVIDList.TabIndex = 2;
      this.SVIDList.UseCompatibleStateImageBehavior = false;
      this.SVIDList.View = System.Windows.Forms.View.Details;
      this.SVIDList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SVIDList_MouseDown);
      // 
      // headerSVID
      // 
      this.headerSVID.Text = "SVID";
      this.headerSVID.Width = 69;
      // 
      // headerParam
      // 
      this.headerParam.Text = "Parameter";
      this.headerParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.headerParam.Width = 70;
      // 
      // headerDesciption
      // 
      this.headerDesciption.Text = "Description";
      this.headerDesciption.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.headerDesciption.Width = 110;
      // 
      // RVSVIDts
      // 
      this.RVSVIDts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.RVSVIDts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel5,
            this.btnAddSVID,
            this.toolStripSeparator12,
            this.btnDelSVID,
            this.tsbPPDIDel,
            this.tsbPPIDAdd,
            this.toolStripSeparator14,
            this.toolStripLabel6});
      this.RVSVIDts.Location = new System.Drawing.Point(0, 0);
      this.RVSVIDts.Name = "RVSVIDts";
      this.RVSVIDts.Size = new System.Drawing.Size(574, 25);
      this.RVSVIDts.TabIndex = 1;
      this.RVSVIDts.Text = "toolStrip1";
      // 
      // toolStripLabel5
      // 
      this.toolStripLabel5.AutoSize = false;
      this.toolStripLabel5.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(129)));
      this.toolStripLabel5.Name = "toolStripLabel5";
      this.toolStripLabel5.Size = new System.Drawing.Size(34, 20);
      this.toolStripLabel5.Text = "SVID";
      // 
      // btnAddSVID
      // 
      this.btnAddSVID.Image = global::ValteVio.Properties.Resources.add;
      this.btnAddSVID.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnAddSVID.Name = "btnAddSVID";
      this.btnAddSVID.Size = new System.Drawing.Size(49, 22);
      this.btnAddSVID.Text = "Add";
      this.btnAddSVID.Click += new System.EventHandler(this.btnAddSVID_Click);
      // 
      // toolStripSeparator12
      // 
      this.toolStripSeparator12.Name = "toolStripSeparator12";
      this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
      // 
      // btnDelSVID
      // 
      this.btnDelSVID.Image = global::ValteVio.Properties.Resources.delete;
      this.btnDelSVID.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDelSVID.Name = "btnDelSVID";
      this.btnDelSVID.Size = new System.Drawing.Size(45, 22);
      this.btnDelSVID.Text = "Del";
      this.btnDelSVID.Click += new System.EventHandler(this.btnDelSVID_Click);
      // 
      // tsbPPDIDel
      // 
      this.tsbPPDIDel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbPPDIDel.Image = global::ValteVio.Properties.Resources.delete;
      this.tsbPPDIDel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbPPDIDel.Name = "tsbPPDIDel";
      this.tsbPPDIDel.Size = new System.Drawing.Size(45, 22);
      this.tsbPPDIDel.Text = "Del";
      this.tsbPPDIDel.Click += new System.EventHandler(this.tsbPPDIDel_Click);
      // 
      // tsbPPIDAdd
      // 
      this.tsbPPIDAdd.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbPPIDAdd.Image = global::ValteVio.Properties.Resources.add;
      this.tsbPPIDAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbPPIDAdd.Name = "tsbPPIDAdd";
      this.tsbPPIDAdd.Size = new System.Drawing.Size(49, 22);
      this.tsbPPIDAdd.Text = "Add";
      this.tsbPPIDAdd.Click += new System.EventHandler(this.tsbPPIDAdd_Click);
      // 
      // toolStripSeparator14
      // 
      this.toolStripSeparator14.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripSeparator14.Name = "toolStripSeparator14";
      this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripLabel6
      // 
      this.toolStripLabel6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripLabel6.AutoSize = false;
      this.toolStripLabel6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripLabel6.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(129)));
      this.toolStripLabel6.Name = "toolStripLabel6";
      this.toolStripLabel6.Size = new System.Drawing.Size(33, 20);
      this.toolStripLabel6.Text = "PPID";
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 6);
      // 
      // btAnalCfgCancel
      // 
      this.btAnalCfgCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btAnalCfgCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btAnalCfgCancel.Location = new System.Drawing.Point(452, 403);
      this.btAnalCfgCancel.Name = "btAnalCfgCancel";
      this.btAnalCfgCancel.Size = new System.Drawing.Size(63, 24);
      this.btAnalCfgCancel.TabIndex = 3;
      this.btAnalCfgCancel.Text = "Cancel";
      this.btAnalCfgCancel.Click += new System.EventHandler(this.btAnalCfgCancel_Click);
      // 
      // bAnalCfgOK
      // 
      this.bAnalCfgOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.bAnalCfgOK.Location = new System.Drawing.Point(523, 403);
      this.bAnalCfgOK.Name = "bAnalCfgOK";
      this.bAnalCfgOK.Size = new System.Drawing.Size(63, 24);
      this.bAnalCfgOK.TabIndex = 4;
      this.bAnalCfgOK.Text = "OK";
      this.bAnalCfgOK.Click += new System.EventHandler(this.bAnalCfgOK_Click);
      // 
      // RmouseClickMenu
      // 
      this.RmouseClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsEdit,
            this.toolStripSeparator1,
            this.TsDelete});
      this.RmouseClickMenu.Name = "RmouseClickMenu";
      this.RmouseClickMenu.Size = new System.Drawing.Size(109, 54);
      // 
      // TsEdit
      // 
      this.TsEdit.Image = global::ValteVio.Properties.Resources.edit;
      this.TsEdit.Name = "TsEdit";
      this.TsEdit.Size = new System.Drawing.Size(108, 22);
      this.TsEdit.Text = "Edit";
      this.TsEdit.Click += new System.EventHandler(this.TsEdit_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(105, 6);
      // 
      // TsDelete
      // 
      this.TsDelete.Image = global::ValteVio.Properties.Resources.del;
      this.TsDelete.Name = "TsDelete";
      this.TsDelete.Size = new System.Drawing.Size(108, 22);
      this.TsDelete.Text = "Delete";
      this.TsDelete.Click += new System.EventHandler(this.TsDelete_Click);
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(61, 409);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(52, 14);
      this.labelControl1.TabIndex = 5;
      this.labelControl1.Text = "File Name";
      // 
      // CfgSaveName
      // 
      this.CfgSaveName.Location = new System.Drawing.Point(124, 407);
      this.CfgSaveName.Name = "CfgSaveName";
      this.CfgSaveName.Size = new System.Drawing.Size(302, 20);
      this.CfgSaveName.TabIndex = 6;
      // 
      // pictureBox1
      // 
      this.pictureBox1.ErrorImage = global::ValteVio.Properties.Resources.sm32Anal;
      this.pictureBox1.Image = global::ValteVio.Properties.Resources.smAnal;
      this.pictureBox1.InitialImage = null;
      this.pictureBox1.Location = new System.Drawing.Point(1, 1);
      this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(338, 77);
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      // 
      // AnalCFGDlg
      // 
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(592, 443);
      this.Controls.Add(this.CfgSaveName);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.TabAnal);
      this.Controls.Add(this.bAnalCfgOK);
      this.Controls.Add(this.btAnalCfgCancel);
      this.Controls.Add(this.pictureBox1);
      this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(129)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AnalCFGDlg";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Analysis Config";
      this.TabAnal.ResumeLayout(false);
      this.tabWL.ResumeLayout(false);
      this.tabWL.PerformLayout();
      this.WL_ToolStrip.ResumeLayout(false);
      this.WL_ToolStrip.PerformLayout();
      this.tabRegions.ResumeLayout(false);
      this.tabRegions.PerformLayout();
      this.Regi_ToolStrip.ResumeLayout(false);
      this.Regi_ToolStrip.PerformLayout();
      this.tabEquations.ResumeLayout(false);
      this.tabEquations.PerformLayout();
      this.Equ_ToolStrip.ResumeLayout(false);
      this.Equ_ToolStrip.PerformLayout();
      this.tabAdvanced.ResumeLayout(false);
      this.tabAdvanced.PerformLayout();
      this.AD_ToolStrip.ResumeLayout(false);
      this.AD_ToolStrip.PerformLayout();
      this.tabSequence.ResumeLayout(false);
      this.tabSequence.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.iRepeat)).EndInit();
      this.TsSequence.ResumeLayout(false);
      this.TsSequence.PerformLayout();
      this.TabTIBCORVpage.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.RVSVIDts.ResumeLayout(false);
      this.RVSVIDts.PerformLayout();
      this.RmouseClickMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.CfgSaveName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
