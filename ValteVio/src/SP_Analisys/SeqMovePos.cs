/*
 * A modal dialog that asks for a position in millimetres, limited to 150–4000 and shown with no
 * decimals. The ListView constructor fills the value from the third sub-item of the given row and
 * stores that index as the mode. OK sets DialogResult.OK and closes, while Cancel returns Cancel
 * through its DialogResult property. Callers read dPosValue after ShowDialog.
 */
namespace ValteVio.SP_Analisys
{
    using DevComponents.DotNetBar;
    using DevComponents.Editors;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SeqMovePos : XtraForm
    {
        private ButtonX bCancel;
        public ButtonX bOK;
        private LabelX labelX1;
        private IContainer components = null;
        public DoubleInput dPosValue;
        private int m_DlgMode = 0;
        public ColorComboBox m_WLlineColor = new ColorComboBox();

        public SeqMovePos(int DlgMode)
        {
            this.InitializeComponent();
            this.m_DlgMode = DlgMode;
        }

        public SeqMovePos(ListView SeqList, int index)
        {
            this.InitializeComponent();
            this.m_DlgMode = index;
            if (index >= 0)
            {
                this.dPosValue.Value = Convert.ToDouble(SeqList.Items[index].SubItems[2].Text);
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SeqMovePos));
            this.bOK = new ButtonX();
            this.bCancel = new ButtonX();
            this.dPosValue = new DoubleInput();
            this.labelX1 = new LabelX();
            ((ISupportInitialize) this.dPosValue).BeginInit();
            base.SuspendLayout();
            this.bOK.AccessibleRole = AccessibleRole.PushButton;
            this.bOK.ColorTable = eButtonColor.BlueWithBackground;
            this.bOK.Location = new System.Drawing.Point(160, 50);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(0x4f, 0x17);
            this.bOK.TabIndex = 5;
            this.bOK.Text = "OK";
            this.bOK.Click += new EventHandler(this.bOK_Click);
            this.bCancel.AccessibleRole = AccessibleRole.PushButton;
            this.bCancel.ColorTable = eButtonColor.BlueWithBackground;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(0x4b, 50);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(0x4f, 0x17);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            this.dPosValue.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dPosValue.BackgroundStyle.CornerType = eCornerType.Square;
            this.dPosValue.ButtonFreeText.Shortcut = eShortcut.F2;
            this.dPosValue.DisplayFormat = "F0";
            this.dPosValue.Increment = 1.0;
            this.dPosValue.Location = new System.Drawing.Point(0x7f, 15);
            this.dPosValue.MaxValue = 4000.0;
            this.dPosValue.MinValue = 150.0;
            this.dPosValue.Name = "dPosValue";
            this.dPosValue.ShowUpDown = true;
            this.dPosValue.Size = new Size(0x6f, 0x17);
            this.dPosValue.TabIndex = 6;
            this.dPosValue.Value = 350.0;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(14, 0x10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(0x74, 0x15);
            this.labelX1.TabIndex = 7;
            this.labelX1.Text = "Position value(mm)";
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x102, 0x5b);
            base.Controls.Add(this.labelX1);
            base.Controls.Add(this.dPosValue);
            base.Controls.Add(this.bCancel);
            base.Controls.Add(this.bOK);
            this.DoubleBuffered = false;
            this.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x81);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SeqMovePos";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sequence : Move Position";
            ((ISupportInitialize) this.dPosValue).EndInit();
            base.ResumeLayout(false);
        }
    }
}
