/*
 * Edits the position and angle table for one sequence step. The ListView constructor fills the
 * grid from an existing step row. OK runs validValueSearch, which checks each row in grid order,
 * joins the accepted values into DistanceValue and AngleVaule, and only then lets the form close
 * with OK. A rejected row shows a warning, keeps the form open and leaves both fields as they
 * were.
 */
namespace ValteVio.SP_Analisys
{
    using DevComponents.DotNetBar;
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// SPEA move-position step: a list of lens positions (mm, 150 to 4000) with an angle for each.
    /// The run takes one pair per sequence repeat, cycling through the list. OK leaves both lists
    /// comma-separated in DistanceValue and AngleVaule, the form the step stores as
    /// "distances:angles".
    /// </summary>
    public class SeqMoveAPos : XtraForm
    {
        private ButtonX bCancel;
        public ButtonX bOK;
        private LabelX labelX1;
        private DataGridView PosTable;
        private DataGridViewTextBoxColumn colDistance;
        private DataGridViewTextBoxColumn colAngle;
        private IContainer components = null;
        /// <summary>
        /// Both fields stay empty until a check succeeds. Item i of one list pairs with item i of
        /// the other, in grid row order.
        /// </summary>
        public string DistanceValue = "";
        public string AngleVaule = "";
        private int m_DlgMode = 0;

        public SeqMoveAPos(int DlgMode)
        {
            this.InitializeComponent();
            this.m_DlgMode = DlgMode;
        }

        /// <summary>
        /// A negative index opens an empty list. Otherwise column 2 of that row is split at ":"
        /// into the position list and the angle list; a row without angles gets 0 for each.
        /// </summary>
        public SeqMoveAPos(ListView SeqList, int index)
        {
            this.InitializeComponent();
            this.m_DlgMode = index;
            if (index >= 0)
            {
                string[] split = SeqList.Items[index].SubItems[2].Text.Split(':');
                string[] distances = split[0].Split(',');
                string[] angles = split.Length > 1 ? split[1].Split(',') : new string[0];
                for (int i = 0; i < distances.Length; i++)
                {
                    // A shorter angle list pads only the missing tail, so "200,300:10" gives rows
                    // (200, 10) and (300, 0). Text after a second ":" is ignored.
                    this.PosTable.Rows.Add(distances[i], i < angles.Length ? angles[i] : "0");
                }
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (this.validValueSearch())
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// Every row needs a position from 150 to 4000 mm and a numeric angle (an empty angle
        /// counts as 0), and at least one row is required.
        /// </summary>
        private bool validValueSearch()
        {
            List<string> distances = new List<string>();
            List<string> angles = new List<string>();
            foreach (DataGridViewRow row in this.PosTable.Rows)
            {
                // The grid's trailing blank row for new entries is not data.
                if (row.IsNewRow) continue;
                // Convert.ToString turns an untouched null cell into an empty string, so the Trim
                // checks below do not throw.
                string strDistance = Convert.ToString(row.Cells[0].Value);
                string strAngle = Convert.ToString(row.Cells[1].Value);
                // An entirely empty row is skipped.
                if (strDistance.Trim().Length == 0 && strAngle.Trim().Length == 0) continue;
                if (strAngle.Trim().Length == 0) strAngle = "0";

                double dDistance, dAngle;
                // The range is inclusive: 150 and 4000 pass, 149.9 and 4000.1 fail. Parsing
                // follows the current culture.
                if (!double.TryParse(strDistance, out dDistance) || dDistance < 150.0 || dDistance > 4000.0)
                {
                    MessageBox.Show("Position\r\n" + "Enter a value from 150 to 4000 mm.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (!double.TryParse(strAngle, out dAngle))
                {
                    MessageBox.Show("Angle\r\n" + "Enter a numeric value.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // The stored text is the parsed number formatted again, so "0150" is stored as
                // "150".
                distances.Add(dDistance.ToString());
                angles.Add(dAngle.ToString());
            }
            // Rows left wholly blank were skipped, so a grid of only blank rows fails here.
            if (distances.Count == 0)
            {
                MessageBox.Show("Position data is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // This runs only after the loop finishes without a rejection, so a failed OK never
            // leaves half-built lists.
            this.DistanceValue = string.Join(",", distances);
            this.AngleVaule = string.Join(",", angles);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header clicks cannot sort the columns, so the row order, which is the order the
        /// positions are taken in, stays as typed.
        /// </summary>
        private void InitializeComponent()
        {
            this.bOK = new ButtonX();
            this.bCancel = new ButtonX();
            this.labelX1 = new LabelX();
            this.PosTable = new DataGridView();
            this.colDistance = new DataGridViewTextBoxColumn();
            this.colAngle = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.PosTable).BeginInit();
            base.SuspendLayout();
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(14, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(230, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Position and angle for each repeat";
            this.colDistance.HeaderText = "Position(mm)";
            this.colDistance.Name = "colDistance";
            this.colDistance.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colAngle.HeaderText = "Angle";
            this.colAngle.Name = "colAngle";
            this.colAngle.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PosTable.AllowUserToResizeRows = false;
            this.PosTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.PosTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PosTable.Columns.AddRange(new DataGridViewColumn[] { this.colDistance, this.colAngle });
            this.PosTable.Location = new System.Drawing.Point(14, 34);
            this.PosTable.Name = "PosTable";
            this.PosTable.RowHeadersWidth = 30;
            this.PosTable.Size = new Size(264, 160);
            this.PosTable.TabIndex = 1;
            this.bOK.AccessibleRole = AccessibleRole.PushButton;
            this.bOK.ColorTable = eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(199, 202);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(79, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            this.bOK.Click += new EventHandler(this.bOK_Click);
            this.bCancel.AccessibleRole = AccessibleRole.PushButton;
            this.bCancel.ColorTable = eButtonColor.BlueWithBackground;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(114, 202);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(79, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(292, 234);
            base.Controls.Add(this.PosTable);
            base.Controls.Add(this.labelX1);
            base.Controls.Add(this.bCancel);
            base.Controls.Add(this.bOK);
            this.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SeqMoveAPos";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sequence : Move Position";
            ((ISupportInitialize) this.PosTable).EndInit();
            base.ResumeLayout(false);
        }
    }
}
