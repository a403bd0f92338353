/*
 * Shows and edits the SVID mapping of one device group as a three-column grid: 20 fixed SVID
 * labels, a parameter picked from the device's wavelength and equation names, and a free
 * description. The constructor builds the table and the combo editor from the global per-device
 * lists, indexed by DevChannel. Saving copies the grid into a fresh record for the PPID selected
 * in the parent's PPID grid. It stores that record in GroupRecipe, recomputes recipeState through
 * setSVID and persists through SaveRecipe. Changing the analysis file resets every PPID record of
 * the group, then runs the same setSVID and SaveRecipe steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace ValteVio.ZENMEZO
{
    public class RecipePage : UserControl
    {
        /// <summary>
        /// Owning recipe form. It holds GroupRecipe, DGVPPID, SelPPIDIndex and SaveRecipe, and is
        /// read without a null check by the save, file-change and setSVID paths, so it must be
        /// assigned before they run.
        /// </summary>
        public HSMS_Recipe pParent;
        /// <summary>
        /// Backing table of the grid. The grid columns are generated from its column names when it
        /// becomes the DataSource.
        /// </summary>
        public DataTable DTRCP;
        public HSMS_Recipe.PPIDDRCP PPID_SVID;
        /// <summary>
        /// Index into the MDIMainFrm per-device collections; a negative value is treated as an
        /// unregistered device by strSelSPV_Click.
        /// </summary>
        private int DevChannel;
        /// <summary>
        /// Group index used both to pick this page's GroupRecipe entry and to offset SVID numbers
        /// by 24 per group.
        /// </summary>
        private int GroupDevindex;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rcpCombo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label strSelSPV;
        private DevExpress.XtraGrid.GridControl gridRCP;
        private System.Windows.Forms.Button btnRcpSave;
        public DevExpress.XtraGrid.Views.Grid.GridView gridRcpView;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Text of the analysis-file label; setting it also recolours the label.
        /// </summary>
        public string strSeletSPV { get { return strSelSPV.Text;  }
            set
            {
                strSelSPV.Text = value;
                // "Not use" is the designer's initial text, so only that exact string shows as
                // unset in crimson; any other file name is shown in green.
                if (value == "Not use")
                    strSelSPV.ForeColor = System.Drawing.Color.Crimson;
                else
                    strSelSPV.ForeColor = System.Drawing.Color.DarkGreen;
            }
        }
        public RecipePage(string ChamberName, int DevIndex  ,int pGrouDevIndex)
        {
            InitializeComponent();
            DevChannel = DevIndex;
            GroupDevindex = pGrouDevIndex;
            // Goes through the property setter, so the label colour reflects whether the device
            // has an analysis file selected.
            strSeletSPV = MDIMainFrm.m_properties[DevChannel].SelAnalFile;
            
            DTRCP = new DataTable();
            CreateRPCTable(ChamberName,GroupDevindex);
        }
        /// <summary>
        /// Fills DTRCP with fixed rows, binds it to the grid and attaches the combo editor. The
        /// column lookups below depend on the binding having created columns named after the
        /// DataTable columns.
        /// </summary>
        public void CreateRPCTable(string ChamberName , int GrouDevIndex)
        {
            //Recipe Table Create
            DataColumn newColumn = new DataColumn("SVID List", typeof(string));            
            DTRCP.Columns.Add(newColumn);

            newColumn = new DataColumn("Select Parameter", typeof(string));            
            DTRCP.Columns.Add(newColumn);

            newColumn = new DataColumn("Description", typeof(string));            
            DTRCP.Columns.Add(newColumn);

            // Rows are numbered from GrouDevIndex * 24 + 1. For group 1 that gives SVID 25 through
            // SVID 44, which leaves a gap of four numbers before the next group starts at 49.
            for (int i = 0; i < 20; i++)
            {
                DataRow tempRow = DTRCP.NewRow();
                tempRow["SVID List"] = string.Format("SVID {0}", GrouDevIndex * 24 + i + 1);
                tempRow["Select Parameter"] = "";
                tempRow["Description"] = "";
                DTRCP.Rows.Add(tempRow);
            }
            // Binding must come before the Columns[...] lookups, since the view gets its columns
            // from this data source.
            gridRCP.DataSource = DTRCP;
            rcpCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            // Disables typing, so the cell can only hold an item from the list built by
            // setComboParam.
            rcpCombo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            setComboParam();
            rcpCombo.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            // Writes the choice straight into the focused row instead of waiting for the editor to
            // close.
            rcpCombo.SelectedIndexChanged += rcpCombo_SelectedIndexChanged;
            gridRcpView.Columns["Select Parameter"].ColumnEdit = rcpCombo;

            gridRcpView.Columns["SVID List"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridRcpView.Columns["Select Parameter"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridRcpView.Columns["Description"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            gridRcpView.Columns["SVID List"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            gridRcpView.Columns["Select Parameter"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            gridRcpView.Columns["Description"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            
            gridRcpView.Columns["SVID List"].Width = 200;
            gridRcpView.Columns["Select Parameter"].Width = 200;
            gridRcpView.Columns["Description"].Width = 500;
            gridRcpView.GroupPanelText = ChamberName; 
        }
        /// <summary>
        /// Rebuilds the combo list with "Not Select" first, then the first sub-item text of every
        /// wavelength entry, then every equation entry, in list order. Duplicate names are kept,
        /// and rows already holding a value are not cleared.
        /// </summary>
        public void setComboParam()
        {
            rcpCombo.Items.Clear();
            ListView WLData = MDIMainFrm.m_deviceAnalList[DevChannel].WLData;
            ListView EquationData = MDIMainFrm.m_deviceAnalList[DevChannel].EquationData;
            rcpCombo.Items.Add("Not Select");
            for (int i = 0; i < WLData.Items.Count; i++)
            {
                rcpCombo.Items.Add(WLData.Items[i].SubItems[0].Text);
            }
            for (int i = 0; i < EquationData.Items.Count; i++)
            {
                rcpCombo.Items.Add(EquationData.Items[i].SubItems[0].Text);
            }
        }

        private void gridView1_ShownEditor(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = (DevExpress.XtraGrid.Views.Base.ColumnView)sender;
            view.ActiveEditor.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Cancels editing in the SVID List column so the generated SVID labels cannot be changed;
        /// the other two columns stay editable.
        /// </summary>
        private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gridRcpView.FocusedColumn.FieldName == "SVID List")
                e.Cancel = true;
        }
        /// <summary>
        /// Spetra Analysis Cfg(spv) File 읽기
        /// </summary>
        private void strSelSPV_Click(object sender, EventArgs e)
        {
            // Three cases follow: an unregistered device only gets a warning. A device with no
            // spectra data only has its label updated. A device with spectra data can change the
            // file only while its processing thread is not running.
            if (DevChannel < 0)
            {
                MessageBox.Show("This device is not registered. \rPlease register your device." , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }    
            else if(!MDIMainFrm.m_SpectraData.ContainsKey(DevChannel))
            {
                popup.SelAnalCfg frmSelConfig = new ValteVio.popup.SelAnalCfg(DevChannel);
                // In this branch only the label changes; the combo items and stored recipes are
                // left as they are.
                if (DialogResult.OK == frmSelConfig.ShowDialog(this))
                {
                    strSeletSPV = frmSelConfig.cbAnalCfgfile.Text;
                }
            }
            else
            {
                if (MDIMainFrm.m_SpectraData[DevChannel].pDataProcessing.ThreadData == null)//동작 중이 아니기 때문에 
                {
                    popup.SelAnalCfg frmSelConfig = new ValteVio.popup.SelAnalCfg(DevChannel);
                    if (DialogResult.OK == frmSelConfig.ShowDialog(this))
                    {
                        // Choosing the same file again does nothing. A different file starts the
                        // reset, after the user confirms it.
                        if (strSeletSPV != frmSelConfig.cbAnalCfgfile.Text)//현재 적용된 화일과 다를 경우만 Refresh
                        { 
                            if(MessageBox.Show("SPV 파일이 변경되어 SVID Parameter가 초기화 됩니다.\r 계속 진행하려면 OK 버튼을 클릭하십시요", "SPV Changed",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                            {
                                return;
                            }

                            strSeletSPV = frmSelConfig.cbAnalCfgfile.Text;
                            // Trend properties and the explorer group list are refreshed first,
                            // and setComboParam then rebuilds the combo from the device lists
                            // under the new file.
                            MDIMainFrm.m_SpectraData[DevChannel].SetTrendProperty_Call();
                            MDIMainFrm.m_SpectrometerExplorer.GroupListCreate(true);
                            setComboParam();
                            //SPV 파일 변경되면 기록된 SV ID 리셋 해준다.

                            for (int i = 0; i < pParent.GroupRecipe[GroupDevindex].PPIDRecipe.Count; i++)
                            {
                                HSMS_Recipe.PPIDDRCP pPPIDRCP = pParent.GroupRecipe[GroupDevindex].PPIDRecipe[i];
                                pPPIDRCP.lastModify = DateTime.Now;
                                // Each record gets SVID numbers from GroupDevindex * 24 + 1
                                // onward, with empty parameters and descriptions. The struct is
                                // modified as a local copy and then written back at its index.
                                pPPIDRCP.SVID_ID = Enumerable.Range(GroupDevindex * 24 + 1, HSMS_Recipe.SVID_COUNT).ToArray().Select(x => x.ToString()).ToArray();
                                pPPIDRCP.SVID_WL = Enumerable.Repeat("", HSMS_Recipe.SVID_COUNT).ToArray();
                                pPPIDRCP.SVIDDescription = Enumerable.Repeat("", HSMS_Recipe.SVID_COUNT).ToArray();
                                pParent.GroupRecipe[GroupDevindex].PPIDRecipe[i] = pPPIDRCP;
                            }
                            // After all records are reset, the parent refreshes its view for the
                            // selected PPID. setSVID then checks the first record again before the
                            // whole group is saved.
                            pParent.SVIDValueChange(GroupDevindex , pParent.SelPPIDIndex);
                            pParent.GroupRecipe[GroupDevindex].recipeState = setSVID();
                            pParent.SaveRecipe(pParent.GroupRecipe);
                        }
                    }
                }
                else
                    MessageBox.Show(Properties.Resources.StopNRun, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Cell under the last mouse press in the grid, or null when the press was not on a data
        /// cell.
        /// </summary>
        public GridCell CurrentCell { get; set; }

        /// <summary>
        /// The value is written to the focused row; any exception is swallowed.
        /// </summary>
        private void rcpCombo_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.ComboBoxEdit comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
                if (comboBox != null)
                {
                    Object selectedItem = comboBox.SelectedItem;
                    if (selectedItem != (object)"Not Select")
                        gridRcpView.SetRowCellValue(gridRcpView.FocusedRowHandle, "Select Parameter", selectedItem);
                    else
                        gridRcpView.SetRowCellValue(gridRcpView.FocusedRowHandle, "Select Parameter", "");
                }
            }
            catch { }
        }
        private void gridRcpView_MouseDown(object sender, MouseEventArgs e)
        {
            CurrentCell = null;
            // Clears the previous cell first, so a press on a header or empty area leaves
            // CurrentCell null.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridRcpView.CalcHitInfo(e.Location);
            if (hitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
            {
                CurrentCell = new GridCell(hitInfo.RowHandle, hitInfo.Column);
            }
        }
        /// <summary>
        /// Recipe데이터 파일에 저장
        /// </summary>
        private void btnRcpSave_Click(object sender, EventArgs e)
        {
            // Ends the grid's selection before values are read back from the view.
            gridRcpView.EndSelection();
            DataGridView DGV = pParent.DGVPPID;
            int PPIDCnt = DGV.Rows.Count;
            // Builds a new record instead of editing the stored one. The PPID name and description
            // come from columns 1 and 2 of the parent's selected PPID row, and the save time is
            // written back to column 3.
            HSMS_Recipe.PPIDDRCP structPPID = default(HSMS_Recipe.PPIDDRCP);
            structPPID.SVID_ID = Enumerable.Range(GroupDevindex * 24 + 1, HSMS_Recipe.SVID_COUNT).ToArray().Select(x => x.ToString()).ToArray();
            structPPID.SVID_WL = Enumerable.Repeat("", HSMS_Recipe.SVID_COUNT).ToArray();
            structPPID.SVIDDescription = Enumerable.Repeat("", HSMS_Recipe.SVID_COUNT).ToArray();
            structPPID.PPID = (string)DGV.Rows[pParent.SelPPIDIndex].Cells[1].Value;
            structPPID.lastModify = DateTime.Now;
            for (int i = 0; i < DTRCP.Rows.Count; i++)
            {
                // GetRowHandle maps data-source index i to the view's row handle, so values are
                // read in table order even if the user sorted the grid.
                structPPID.SVID_WL[i] = gridRcpView.GetRowCellValue(gridRcpView.GetRowHandle(i), "Select Parameter").ToString();
                structPPID.SVIDDescription[i] = gridRcpView.GetRowCellValue(gridRcpView.GetRowHandle(i), "Description").ToString();
            }
            structPPID.PPIDDesciption = DGV.Rows[pParent.SelPPIDIndex].Cells[2].Value?.ToString();//null 이면 PPIDDescription에 null 처리
            DGV.Rows[pParent.SelPPIDIndex].Cells[3].Value = structPPID.lastModify;//최종 수정일

            // Replaces only the selected PPID's record. Other records of the group keep their
            // values but are saved again with it.
            pParent.GroupRecipe[GroupDevindex].PPIDRecipe[pParent.SelPPIDIndex] = structPPID;
            pParent.GroupRecipe[GroupDevindex].recipeState = setSVID();

            pParent.SaveRecipe(pParent.GroupRecipe);

         }

        /// <summary>
        /// Pushes the group's PPID-to-SVID map into the device's analysis parameters and returns
        /// whether the stored parameter names still exist. Both callers keep the result as
        /// recipeState.
        /// </summary>
        public bool setSVID()
        {
            if (MDIMainFrm.m_deviceAnalList[DevChannel].SVIDData != null)
            {
                int PPIDCnt = pParent.GroupRecipe[GroupDevindex].PPIDRecipe.Count;
                MDIMainFrm.m_SpectraData[DevChannel].pDataProcessing.pAnalParam.PPIDCnt = PPIDCnt;
                // The SVID count is taken from the first PPID's SVID_ID length and then used for
                // every PPID. An empty recipe list gives zero.
                int SVIDCnt = MDIMainFrm.m_SpectraData[DevChannel].pDataProcessing.pAnalParam.SVIDCnt = PPIDCnt > 0 ? pParent.GroupRecipe[GroupDevindex].PPIDRecipe[0].SVID_ID.Length : 0;
                if (PPIDCnt > 0)
                {
                    ListView WLData = MDIMainFrm.m_deviceAnalList[DevChannel].WLData;
                    ListView EquationData = MDIMainFrm.m_deviceAnalList[DevChannel].EquationData;
                    // Only the first PPID's parameters are checked. A non-empty name found in
                    // neither the wavelength nor the equation list returns false at once, after
                    // PPIDCnt and SVIDCnt are set but before SVIDs is replaced.
                    for (int i = 0; i < pParent.GroupRecipe[GroupDevindex].PPIDRecipe[0].SVID_WL.Length; i++)
                    {
                        if (pParent.GroupRecipe[GroupDevindex].PPIDRecipe[0].SVID_WL[i] == string.Empty)
                            continue;
                        var dataWL = WLData.Items.Cast<ListViewItem>().FirstOrDefault(d => d.SubItems[0].Text == pParent.GroupRecipe[GroupDevindex].PPIDRecipe[0].SVID_WL[i]);
                        var dataENG = EquationData.Items.Cast<ListViewItem>().FirstOrDefault(d => d.SubItems[0].Text == pParent.GroupRecipe[GroupDevindex].PPIDRecipe[0].SVID_WL[i]);
                        if (dataWL == null && dataENG == null)
                        {
                            return false;
                        }
                    }
                }
                // One entry per PPID, each pairing SVID numbers with selected parameter names by
                // position; empty strings mark unmapped SVIDs.
                DataProcessing.structSVIDS[] SVIDs = new DataProcessing.structSVIDS[PPIDCnt];
                for (int p = 0; p < PPIDCnt; p++)
                {
                    SVIDs[p].SVID = new string[SVIDCnt];
                    SVIDs[p].SVIDParam = new string[SVIDCnt];
                    SVIDs[p].PPID_Name = pParent.GroupRecipe[GroupDevindex].PPIDRecipe[p].PPID;

                    for (int i = 0; i < SVIDCnt; i++)
                    {
                        SVIDs[p].SVID[i] = pParent.GroupRecipe[GroupDevindex].PPIDRecipe[p].SVID_ID[i];
                        SVIDs[p].SVIDParam[i] = pParent.GroupRecipe[GroupDevindex].PPIDRecipe[p].SVID_WL[i];
                    }
                }
                MDIMainFrm.m_SpectraData[DevChannel].pDataProcessing.pAnalParam.SVIDs = SVIDs;
            }
            else
            {
                // Without SVID data on the device, the analysis parameters are cleared to an empty
                // map and the method still returns true.
                MDIMainFrm.m_SpectraData[DevChannel].pDataProcessing.pAnalParam.PPIDCnt = 0;
                MDIMainFrm.m_SpectraData[DevChannel].pDataProcessing.pAnalParam.SVIDCnt = 0;
                MDIMainFrm.m_SpectraData[DevChannel].pDataProcessing.pAnalParam.SVIDs = new DataProcessing.structSVIDS[0];
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the label, file label, grid and save button. The grid gets no
        /// columns here; they come from DTRCP in CreateRPCTable.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.strSelSPV = new System.Windows.Forms.Label();
            this.gridRCP = new DevExpress.XtraGrid.GridControl();
            this.gridRcpView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRcpSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridRCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRcpView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select RCP :";
            // 
            // strSelSPV
            // 
            this.strSelSPV.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.strSelSPV.ForeColor = System.Drawing.Color.Crimson;
            this.strSelSPV.Location = new System.Drawing.Point(141, 18);
            this.strSelSPV.Name = "strSelSPV";
            this.strSelSPV.Size = new System.Drawing.Size(230, 22);
            this.strSelSPV.TabIndex = 0;
            this.strSelSPV.Text = "Not use";
            this.strSelSPV.Click += new System.EventHandler(this.strSelSPV_Click);
            // 
            // gridRCP
            // 
            this.gridRCP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridRCP.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridRCP.Location = new System.Drawing.Point(3, 52);
            this.gridRCP.MainView = this.gridRcpView;
            this.gridRCP.Name = "gridRCP";
            this.gridRCP.Size = new System.Drawing.Size(810, 481);
            this.gridRCP.TabIndex = 5;
            this.gridRCP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridRcpView});
            // 
            // gridRcpView
            // 
            this.gridRcpView.GridControl = this.gridRCP;
            this.gridRcpView.Name = "gridRcpView";
            this.gridRcpView.OptionsView.ShowIndicator = false;
            this.gridRcpView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
            this.gridRcpView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridRcpView_MouseDown);
            // 
            // btnRcpSave
            // 
            this.btnRcpSave.Image = Properties.Resources.save;
            this.btnRcpSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRcpSave.Location = new System.Drawing.Point(377, 8);
            this.btnRcpSave.Name = "btnRcpSave";
            this.btnRcpSave.Size = new System.Drawing.Size(124, 38);
            this.btnRcpSave.TabIndex = 6;
            this.btnRcpSave.Text = "Save";
            this.btnRcpSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRcpSave.UseVisualStyleBackColor = true;
            this.btnRcpSave.Click += new System.EventHandler(this.btnRcpSave_Click);
            // 
            // RecipePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRcpSave);
            this.Controls.Add(this.gridRCP);
            this.Controls.Add(this.strSelSPV);
            this.Controls.Add(this.label1);
            this.Name = "RecipePage";
            this.Size = new System.Drawing.Size(828, 581);
            ((System.ComponentModel.ISupportInitialize)(this.gridRCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRcpView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
