/*
 * Lets the user pick a stored position sequence and a pseudo parameter set, shows the sequence's
 * points in a grid, and collects optional save settings. Both constructors fill the sequence combo
 * from MDIMainFrm.m_DistanceItemList and build the five-column sqdata table. The second
 * constructor then restores an earlier choice from a ListView row. Choosing a sequence refills the
 * pseudo combo with entries whose MapName matches it. Import rebuilds sqdata from the chosen
 * sequence, taking each row's factor from the chosen pseudo entry or 1. OK checks the grid and
 * save options before closing with DialogResult.OK, and callers then read the public fields and
 * controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    public partial class SeqPosSeqDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The sequence whose points fill the grid, set by the editing constructor or by Import; it
        /// stays null when the first constructor is used and Import never runs with a selection.
        /// </summary>
        public MDIMainFrm.DistanceItemList seqDistanceName;
        /// <summary>
        /// The pseudo entry that supplies per-point correction factors; it is an empty list when no
        /// stored name matched.
        /// </summary>
        public MDIMainFrm.DistanceItemList seqPseudoName;
        public ColorComboBox m_WLlineColor = new ColorComboBox();

        /// <summary>
        /// Backing table for DSTable. Its columns are added once by DistanceTableInit; its rows are
        /// replaced by Import or the editing constructor, or appended by the DataError handler.
        /// </summary>
        public DataTable sqdata = new DataTable("SQData");

        private int m_DlgMode = 0;
        /// <summary>
        /// Opens an empty dialog: the combo and table are prepared and the save options start
        /// unchecked and disabled.
        /// </summary>
        public SeqPosSeqDlg(int DlgMode)
        {
            
            // InitializeComponent must run first, because InitList and DistanceTableInit use the
            // controls it creates.
            InitializeComponent();
            m_DlgMode = DlgMode;
            InitList();
            DistanceTableInit();
            checkSave.Checked = false;
            SaveOptionEnable(checkSave.Checked);
        }


        /// <summary>
        /// Reopens an entry for editing: SeqList row index holds the sequence name, save flag,
        /// directory, file name and pseudo name in subitems 2 to 6. With a negative index only the
        /// combo and the empty table are prepared, and the save controls keep their designer state.
        /// </summary>
        public SeqPosSeqDlg(ListView SeqList, int index)
        {
            InitializeComponent();
            m_DlgMode = index;
            InitList();
            DistanceTableInit();

            if (index >= 0)
            {
                DataRow dataRow;
                String SeqName = SeqList.Items[index].SubItems[2].Text;
                // Convert.ToBoolean accepts "True" or "False" in any case; any other text throws
                // FormatException.
                checkSave.Checked = Convert.ToBoolean(SeqList.Items[index].SubItems[3].Text);
                strpath.Text = SeqList.Items[index].SubItems[4].Text;
                strName.Text = SeqList.Items[index].SubItems[5].Text;
                String PSeudoName = SeqList.Items[index].SubItems[6].Text;

                // IndexOf returns -1 when the stored name is not in the current list.
                // No sequence points are loaded then.
                int itemidx = cbPosSeqList.Items.IndexOf(SeqName);

                // A valid index raises SelectedIndexChanged, which clears and refills
                // cbPosPseudoList, so this must come before the Add below.
                cbPosSeqList.SelectedIndex = itemidx;

                // The stored pseudo name is added but not selected, so a later Import sees no
                // pseudo selection until the user picks one.
                cbPosPseudoList.Items.Add(PSeudoName);

                // The same index works in m_DistanceItemList because InitList added the combo
                // names in that list's order.
                seqDistanceName = new MDIMainFrm.DistanceItemList();
                if (itemidx >= 0)
                    seqDistanceName = MDIMainFrm.m_DistanceItemList.ElementAt(itemidx);


                


                // Linear search by Name; the first match wins, and -1 means every row gets factor
                // 1.
                int refidx = -1;
                seqPseudoName = new MDIMainFrm.DistanceItemList();
                for (int i = 0 ;i < MDIMainFrm.m_PseudoActItemList.Count; i++ )
                {
                    if (PSeudoName == MDIMainFrm.m_PseudoActItemList[i].m_PseudoAData.Name)
                    {
                        refidx = i;
                        break;
                    }
                }

                if (refidx >= 0)
                    seqPseudoName = MDIMainFrm.m_PseudoActItemList.ElementAt(refidx);

                // One row per stored point, numbered from 1. Hold is the sequence-wide HoldingTime
                // on every row. CorectionFactor is indexed by point, so the pseudo entry needs at
                // least Count factors.
                for (int i = 0; itemidx >= 0 && i < seqDistanceName.Count; i++)
                {
                    dataRow = sqdata.NewRow();
                    dataRow["No."] = i + 1;
                    dataRow["X(mm)"] = seqDistanceName.sStageAbsVal[i].DistX;
                    dataRow["Y(mm)"] = seqDistanceName.sStageAbsVal[i].DistY;
                    if(refidx >= 0)
                        dataRow["PseudoA"] = seqPseudoName.m_PseudoAData.CorectionFactor[i];
                    else
                        dataRow["PseudoA"] = 1;

                    dataRow["Hold(ms)"] = seqDistanceName.HoldingTime;
                    sqdata.Rows.Add(dataRow);
                }

                // Rebinding shows the new rows, and SaveOptionEnable makes the path controls
                // follow the restored checkbox.
                DSTable.DataSource = sqdata;
                SaveOptionEnable(checkSave.Checked);
                
            }
          
        }

        /// <summary>
        /// Enables or disables the directory and file-name inputs together with their labels and
        /// folder button, and also writes the checkbox value.
        /// </summary>
        private void SaveOptionEnable(bool visible)
        {
            checkSave.Checked = visible;
            strpath.Enabled = visible;
            strName.Enabled = visible;
            bSelDir.Enabled = visible;
            labledir.Enabled = visible;
            lableName.Enabled = visible;

        }

        /// <summary>
        /// Combo items keep the order of m_DistanceItemList, which the constructor and Import rely
        /// on when they index that list with SelectedIndex. An exception while enumerating is
        /// ignored and leaves a partial list.
        /// </summary>
        private void InitList()
        {
            try
            {
                foreach (var refe in MDIMainFrm.m_DistanceItemList)
                {
                    cbPosSeqList.Items.Add(refe.Name);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds the columns in the order No., X, Y, PseudoA, Hold. The grid handlers address them
        /// as column indexes 0 to 4, so this order must stay. Call it once per table: adding a
        /// column name twice throws DuplicateNameException.
        /// </summary>
        private void DistanceTableInit()
        {
            DSTable.Columns.Clear();
            DataColumn dataColumn;
            //Set DataColumn
            dataColumn = new DataColumn("No.", typeof(Int32));
            dataColumn.AllowDBNull = false;
            dataColumn.Unique = false;
            dataColumn.ReadOnly = true;
            sqdata.Columns.Add(dataColumn);

            dataColumn = new DataColumn("X(mm)", typeof(Int32));
            dataColumn.AllowDBNull = false;
            dataColumn.Unique = false;
            dataColumn.ReadOnly = true;
            sqdata.Columns.Add(dataColumn);

            dataColumn = new DataColumn("Y(mm)", typeof(Int32));
            dataColumn.AllowDBNull = false;
            dataColumn.Unique = false;
            dataColumn.ReadOnly = true;
            sqdata.Columns.Add(dataColumn);

            dataColumn = new DataColumn("PseudoA", typeof(Double));
            dataColumn.AllowDBNull = false;
            dataColumn.Unique = false;            
            dataColumn.ReadOnly = true;
            sqdata.Columns.Add(dataColumn);

            dataColumn = new DataColumn("Hold(ms)", typeof(Int32));
            dataColumn.AllowDBNull = false;
            dataColumn.Unique = false;
            dataColumn.ReadOnly = true;
            sqdata.Columns.Add(dataColumn);
            
            // Binding makes the grid generate its columns from the table, so Columns[0] to
            // Columns[4] below exist only after this line. No. gets a fixed width of 30 and the
            // rest fill the remaining width.
            DSTable.DataSource = sqdata;

            DSTable.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DSTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DSTable.Columns[0].Resizable = DataGridViewTriState.False;
            DSTable.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            DSTable.Columns[0].Width = 30;

            DSTable.Columns[1].Resizable = DataGridViewTriState.False;
            DSTable.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            DSTable.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            DSTable.Columns[2].Resizable = DataGridViewTriState.False;
            DSTable.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            DSTable.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            DSTable.Columns[3].Resizable = DataGridViewTriState.False;
            DSTable.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            DSTable.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            DSTable.Columns[4].Resizable = DataGridViewTriState.False;
            DSTable.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            DSTable.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


        }

        /// <summary>
        /// Lists only the pseudo entries whose MapName equals the selected sequence's name,
        /// comparing as strings.
        /// </summary>
        private void cbPosSeqList_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbPosPseudoList.Items.Clear();

            foreach (var refe in MDIMainFrm.m_PseudoActItemList)
            {
                MDIMainFrm.DistanceItemList item = refe;
                if (cbPosSeqList.SelectedItem.ToString() == item.m_PseudoAData.MapName)
                    cbPosPseudoList.Items.Add(item.m_PseudoAData.Name);
            }
        }

        /// <summary>
        /// Does nothing without a selected sequence; otherwise it discards the current rows and
        /// loads the chosen sequence, with factors from the selected pseudo entry.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (cbPosSeqList.SelectedIndex < 0)
                return;

            sqdata.Rows.Clear();

            seqDistanceName = new MDIMainFrm.DistanceItemList();
            // SelectedIndex is not -1 here, since the case with no sequence chosen returned above.
            seqDistanceName = MDIMainFrm.m_DistanceItemList.ElementAt(cbPosSeqList.SelectedIndex);

            int refidx = -1;
            seqPseudoName = new MDIMainFrm.DistanceItemList();
            for (int i = 0; i < MDIMainFrm.m_PseudoActItemList.Count; i++)
            {
                // SelectedItem is read as a string, so == compares string contents.
                // When nothing matches, every factor falls back to 1.
                if ((cbPosPseudoList.SelectedItem as string) == MDIMainFrm.m_PseudoActItemList[i].m_PseudoAData.Name)
                {
                    refidx = i;
                    break;
                }
            }

            if (refidx >= 0)
                seqPseudoName = MDIMainFrm.m_PseudoActItemList.ElementAt(refidx);

            // Example: a 3-point sequence with HoldingTime 500 and no pseudo match gives rows (1,
            // x0, y0, 1, 500), (2, x1, y1, 1, 500) and (3, x2, y2, 1, 500).
            for (int i = 0; i < seqDistanceName.Count; i++)
            {
                DataRow dataRow;
                dataRow = sqdata.NewRow();
                dataRow["No."] = i + 1;
                dataRow["X(mm)"] = seqDistanceName.sStageAbsVal[i].DistX;
                dataRow["Y(mm)"] = seqDistanceName.sStageAbsVal[i].DistY;

                if (refidx >= 0)
                    dataRow["PseudoA"] = seqPseudoName.m_PseudoAData.CorectionFactor[i];
                else
                    dataRow["PseudoA"] = 1;
                dataRow["Hold(ms)"] = seqDistanceName.HoldingTime;
                sqdata.Rows.Add(dataRow);
            }
            DSTable.DataSource = sqdata;
        }

        /// <summary>
        /// Reacts when the No. cell of the failing row is empty, which is how a row typed into the
        /// grid's new-row line arrives. A table row is built from it: unset cells take defaults and
        /// typed cells override them.
        /// </summary>
        private void DSTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (DSTable.Rows[e.RowIndex].Cells[0].Value.ToString() == "")
            {
                // A row index beyond the last table row means the grid's new-row line. Example:
                // with 3 table rows, a row at index 3 gets No. 4 and copies X, Y, factor and hold
                // from table row 2.
                if (e.RowIndex > 0 && e.RowIndex > sqdata.Rows.Count - 1)
                {
                    DataRow dataRow;
                    dataRow = sqdata.NewRow();
                    dataRow["No."] = e.RowIndex + 1;

                    dataRow["X(mm)"] = (int)sqdata.Rows[e.RowIndex - 1][1];
                    dataRow["Y(mm)"] = (int)sqdata.Rows[e.RowIndex - 1][2];
                    // The factor column is Double, so the factor of the row above is copied as a double.
                    dataRow["PseudoA"] = (double)sqdata.Rows[e.RowIndex - 1][3];
                    dataRow["Hold(ms)"] = (int)sqdata.Rows[e.RowIndex - 1][4];

                    if (DSTable.Rows[e.RowIndex].Cells[1].Value.ToString() != "")
                        dataRow["X(mm)"] = (int)DSTable.Rows[e.RowIndex].Cells[1].Value;
                    if (DSTable.Rows[e.RowIndex].Cells[2].Value.ToString() != "")
                        dataRow["Y(mm)"] = (int)DSTable.Rows[e.RowIndex].Cells[2].Value;
                    if (DSTable.Rows[e.RowIndex].Cells[3].Value.ToString() != "")
                        dataRow["PseudoA"] = (double)DSTable.Rows[e.RowIndex].Cells[3].Value;
                    if (DSTable.Rows[e.RowIndex].Cells[4].Value.ToString() != "")
                        dataRow["Hold(ms)"] = (int)DSTable.Rows[e.RowIndex].Cells[4].Value;

                    sqdata.Rows.Add(dataRow);
                    DSTable.DataSource = sqdata;
                }
                else if (e.RowIndex == 0)
                {                    
                    DataRow dataRow;
                    dataRow = sqdata.NewRow();
                    dataRow["No."] = e.RowIndex + 1;

                    dataRow["X(mm)"] = 0;
                    dataRow["Y(mm)"] = 0;
                    dataRow["PseudoA"] = 1;
                    dataRow["Hold(ms)"] = 0;

                    if (DSTable.Rows[e.RowIndex].Cells[1].Value.ToString() != "")
                        dataRow["X(mm)"] = (int)DSTable.Rows[e.RowIndex].Cells[1].Value;
                    if (DSTable.Rows[e.RowIndex].Cells[2].Value.ToString() != "")
                        dataRow["Y(mm)"] = (int)DSTable.Rows[e.RowIndex].Cells[2].Value;
                    if (DSTable.Rows[e.RowIndex].Cells[3].Value.ToString() != "")
                        dataRow["PseudoA"] = (double)DSTable.Rows[e.RowIndex].Cells[3].Value;
                    if (DSTable.Rows[e.RowIndex].Cells[4].Value.ToString() != "")
                        dataRow["Hold(ms)"] = (int)DSTable.Rows[e.RowIndex].Cells[4].Value;

                    sqdata.Rows.Add(dataRow);
                    DSTable.DataSource = sqdata;
                }
            }
        }

        /// <summary>
        /// Clamps X and Y to 100..4000 and Hold to 0..60000, leaving No. and PseudoA unchecked.
        /// Writing the clamped value raises this event again, and that value then passes. Example:
        /// X typed as 50 is reset to 100. Any exception, such as a cast of a non-integer value, is
        /// ignored.
        /// </summary>
        private void DSTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2)/*X, Y*/
                {
                    Int32 valchk = (int)DSTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                    if (valchk < 100)
                    {
                        MessageBox.Show("Minimum value error!!  Minimum : 300mm", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DSTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 100;
                    }
                    else if (valchk > 4000)
                    {
                        MessageBox.Show("Maximum value error!!  Maximum : 400mm", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DSTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 4000;
                    }
                }

                else if (e.ColumnIndex == 4)
                {
                    Int32 valchk = (int)DSTable.Rows[e.RowIndex].Cells[4].Value;

                    if (valchk < 0)
                    {
                        MessageBox.Show("Minimum value error!!  Minimum : 0 ms", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DSTable.Rows[e.RowIndex].Cells[4].Value = 0;
                    }
                    else if (valchk > 60000)
                    {
                        MessageBox.Show("Maximum value error!!  Maximum : 60000 ms", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DSTable.Rows[e.RowIndex].Cells[4].Value = 60000;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The grid's row count includes the new-row line it shows by default, so more than 1 means
        /// at least one data row. If validation fails, DialogResult stays unset and the form
        /// remains open.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            if (DSTable.Rows.Count > 1)
            {
                if (validValueSearch())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else
            {
                MessageBox.Show("Distance data is empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// The folder browser starts at the current path text, and the text changes only when the
        /// user confirms with OK.
        /// </summary>
        private void bSelDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog StrPath = new FolderBrowserDialog();
            StrPath.SelectedPath = strpath.Text;
            if (System.Windows.Forms.DialogResult.OK == StrPath.ShowDialog())
            {
                strpath.Text = StrPath.SelectedPath;
            }
        }

        private void checkSave_CheckedChanged(object sender, EventArgs e)
        {
            SaveOptionEnable(checkSave.Checked);

        }


        /// <summary>
        /// Checks the save options only when saving is on, in this order: directory not empty,
        /// directory exists, file name not empty, no forbidden characters. It stops at the first
        /// failure after showing a message.
        /// </summary>
        private bool validValueSearch()
        {
            if (checkSave.Checked)
            {
                if (strpath.Text.Length == 0)
                {

                    MessageBox.Show("The Directory is empty",
                                                "ERROR",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);

                    return false;
                }

                DirectoryInfo divInfo = new DirectoryInfo(strpath.Text);

                if (divInfo.Exists == false)
                {
                    MessageBox.Show("Directory\r\n" + "The selected path does not exist.", "ERROR",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);

                    return false;
                }

                if (strName.Text.Length == 0)
                {

                    MessageBox.Show("strFileName is empty",
                                                "ERROR",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);

                    return false;
                }

                // Splitting on the forbidden characters gives more than one piece whenever any of
                // them occurs. Example: "run 1" splits on the space into "run" and "1", so it is
                // rejected; "data.csv" stays one piece, since '.' is not in the set.
                string[] filecheck = strName.Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());
                if (filecheck.Length > 1)
                {
                    MessageBox.Show("strFileName\r\n" + "Contains characters that are not available.", "ERROR",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                    return false;
                }

            }
               

            
            return true;
        }
    }
}
