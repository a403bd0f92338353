/*
 * Modal dialog that collects a sequence event name and closes with DialogResult.OK only after the
 * name passes validation. The OK click calls validValueSearch. It rejects an empty name, any name
 * containing a separator character and any name that parses as a number. When the dialog was built
 * with mode -1, it also rejects any name already shown in one of the four parent ListViews. Cancel
 * closes through its designer-set DialogResult without validation.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValteVio.SP_Analisys
{
    public class SeqEvent : XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        public ColorComboBox m_WLlineColor = new ColorComboBox();

        private System.Windows.Forms.ListView m_WLParentList;
        private System.Windows.Forms.ListView m_RegionParentList;
        private System.Windows.Forms.ListView m_EquationParentList;
        private System.Windows.Forms.ListView m_AdvancedParentList;

        /// <summary>
        /// Mode passed to the constructor; only -1 turns on the duplicate-name check in
        /// validValueSearch.
        /// </summary>
        private int m_DlgMode = 0;
        public static decimal MatValue;
        
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX bCancel;
        public DevComponents.DotNetBar.ButtonX bOK;
        public System.Windows.Forms.TextBox strEventName;

        public SeqEvent(int DlgMode)
        {
            InitializeComponent();
            m_DlgMode = DlgMode;
        }
        /// <summary>
        /// bOK has no DialogResult of its own, so a failed validation leaves the form open.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            if (validValueSearch())
            {                
                this.DialogResult = DialogResult.OK;
                this.Close();    
            }
            
        }
        private bool validValueSearch()
        {
            if (strEventName.Text.Length == 0)
            {
                MessageBox.Show("The file name is empty", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Splitting on the forbidden characters gives more than one piece whenever any of them
            // appears, even at an end: "EP D" gives ["EP","D"] and "EPD " gives ["EPD",""], and
            // both are rejected.
            string[] temp2 = strEventName.Text.Split("!@#$%^&|=';:[]{}<>?~`/+-*()\\\"\r\n\0 ".ToCharArray());
            if (temp2.Length > 1)
            {
                MessageBox.Show("Name\r\nContains characters that are not available.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // A successful parse means the name is purely numeric and is rejected; the exception
            // is the accepted path and is swallowed. "12.5" passes the split check because '.' is
            // not a separator, then parses and is rejected.
            try
            {
                Double.Parse(strEventName.Text);
                MessageBox.Show("Name\r\nMust include at least one character.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch { }

            if (m_DlgMode == -1)
            {
                // With a null list, the lifted comparison i < null is false, so that list is
                // skipped. Matching is exact and case-sensitive on each item's Text.
                for (int i = 0; i < m_WLParentList?.Items.Count; i++)
                {
                    if (strEventName.Text == m_WLParentList.Items[i].Text)
                    {
                        MessageBox.Show(strEventName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                for (int i = 0; i < m_RegionParentList?.Items.Count; i++)
                {
                    if (strEventName.Text == m_RegionParentList.Items[i].Text)
                    {
                        MessageBox.Show(strEventName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                for (int i = 0; i < m_EquationParentList?.Items.Count; i++)
                {
                    if (strEventName.Text == m_EquationParentList.Items[i].Text)
                    {
                        MessageBox.Show(strEventName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                for (int i = 0; i < m_AdvancedParentList?.Items.Count; i++)
                {
                    if (strEventName.Text == m_AdvancedParentList.Items[i].Text)
                    {
                        MessageBox.Show(strEventName.Text.ToString() + " :\nThe same name already exists.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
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
        /// The name box starts as "EPD" and is read-only, so the user cannot type into it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeqEvent));
            this.label1 = new System.Windows.Forms.Label();
            this.strEventName = new System.Windows.Forms.TextBox();
            this.bOK = new DevComponents.DotNetBar.ButtonX();
            this.bCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Event Name";
            // 
            // strEventName
            // 
            this.strEventName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.strEventName.Location = new System.Drawing.Point(130, 19);
            this.strEventName.Name = "strEventName";
            this.strEventName.ReadOnly = true;
            this.strEventName.Size = new System.Drawing.Size(133, 23);
            this.strEventName.TabIndex = 1;
            this.strEventName.Text = "EPD";
            // 
            // bOK
            // 
            this.bOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(184, 57);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(79, 23);
            this.bOK.TabIndex = 5;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(99, 57);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(79, 23);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            // 
            // SeqEvent
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(275, 92);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.strEventName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeqEvent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence Event Create";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
