namespace ValteVio.popup
{
    partial class View3D
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public AxCW3DGraphLib.AxCWGraph3D axCWGraph3D1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.axCWGraph3D1 = new AxCW3DGraphLib.AxCWGraph3D();
            ((System.ComponentModel.ISupportInitialize)(this.axCWGraph3D1)).BeginInit();
            this.SuspendLayout();
            // 
            // axCWGraph3D1
            // 
            this.axCWGraph3D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axCWGraph3D1.Location = new System.Drawing.Point(0, 0);
            this.axCWGraph3D1.Name = "axCWGraph3D1";
            this.axCWGraph3D1.Size = new System.Drawing.Size(640, 480);
            this.axCWGraph3D1.TabIndex = 0;
            // 
            // View3D
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.axCWGraph3D1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "View3D";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "3D View";
            ((System.ComponentModel.ISupportInitialize)(this.axCWGraph3D1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
