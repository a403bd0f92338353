/*
 * Wraps one property grid that shows one of three result objects, chosen by DisplayResult. The
 * three objects are created once with the control and are only swapped in as the grid's selection.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValteVio.ColorCalcClass;

namespace ValteVio.ColorCalcClass
{
    public class ResultWin : UserControl
    {
        public DevComponents.DotNetBar.AdvPropertyGrid ResultProperty;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.Node node3;
        private System.ComponentModel.IContainer components = null;

        public LightColorResultClass m_LightColorResult = new LightColorResultClass();
        public ObjectColorResultClass m_ObjectColrResult = new ObjectColorResultClass();
        public GenResultClass m_GenResult = new GenResultClass();

        public ResultWin()
        {
            DelegateDispResultInstance = new DelegateDispResult(DisplayResult);
            InitializeComponent();
            // This must follow InitializeComponent, which creates ResultProperty. The result
            // properties have only getters, so the grid treats them as read-only, and this style
            // draws their text black.
            this.ResultProperty.Appearance.ReadOnlyPropertyStyle = new DevComponents.DotNetBar.ElementStyle();
            this.ResultProperty.Appearance.ReadOnlyPropertyStyle.TextColor = Color.Black;
            
        }
        public delegate void DelegateDispResult(bool isColorMode, int MeasureTarget);
        public DelegateDispResult DelegateDispResultInstance = null;

        public void DisplayResult(bool isColorMode, int MeasureTarget)
        {
            // Any exception from these grid calls is discarded, leaving the grid as far as it got.
            try
            {
                if (isColorMode)
                {
                    // Target 0 selects the light result, and any other target, such as 1 or -1,
                    // selects the object result. With isColorMode false, m_GenResult is shown
                    // whatever the target.
                    if (MeasureTarget == 0)
                        this.ResultProperty.SelectedObject = m_LightColorResult;
                    else
                        this.ResultProperty.SelectedObject = m_ObjectColrResult;
                }
                else
                    this.ResultProperty.SelectedObject = m_GenResult;
                this.ResultProperty.ExpandAllGridItems();
            }
            catch 
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ResultProperty = new DevComponents.DotNetBar.AdvPropertyGrid();
            this.node2 = new DevComponents.AdvTree.Node();
            this.node3 = new DevComponents.AdvTree.Node();
            ((System.ComponentModel.ISupportInitialize)(this.ResultProperty)).BeginInit();
            this.SuspendLayout();
            // 
            // ResultProperty
            // 
            this.ResultProperty.BackColor = System.Drawing.SystemColors.Control;
            this.ResultProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultProperty.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ResultProperty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.ResultProperty.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.ResultProperty.Location = new System.Drawing.Point(0, 0);
            this.ResultProperty.Name = "ResultProperty";
            this.ResultProperty.PropertySort = DevComponents.DotNetBar.ePropertySort.Categorized;
            this.ResultProperty.Size = new System.Drawing.Size(296, 390);
            this.ResultProperty.TabIndex = 1;
            this.ResultProperty.Text = "Result";
            // 
            // node2
            // 
            this.node2.Expanded = true;
            this.node2.Name = "node2";
            this.node2.Text = "node2";
            // 
            // node3
            // 
            this.node3.Expanded = true;
            this.node3.Name = "node3";
            this.node3.Text = "node3";
            // 
            // ResultWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ResultProperty);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ResultWin";
            this.Size = new System.Drawing.Size(296, 390);
            ((System.ComponentModel.ISupportInitialize)(this.ResultProperty)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
