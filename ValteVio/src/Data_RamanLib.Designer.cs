namespace ValteVio
{
    partial class Data_RamanLib
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NationalInstruments.UI.WindowsForms.ScatterGraph LibGraph;
        private NationalInstruments.UI.ScatterPlot SamplePlot;
        private NationalInstruments.UI.ScatterPlot LibPlot;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;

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
            this.LibGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.SamplePlot = new NationalInstruments.UI.ScatterPlot();
            this.LibPlot = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            ((System.ComponentModel.ISupportInitialize)(this.LibGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // LibGraph
            // 
            this.LibGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LibGraph.Location = new System.Drawing.Point(0, 0);
            this.LibGraph.Name = "LibGraph";
            this.LibGraph.PlotAreaColor = System.Drawing.Color.WhiteSmoke;
            this.LibGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.SamplePlot,
            this.LibPlot});
            this.LibGraph.Size = new System.Drawing.Size(684, 411);
            this.LibGraph.TabIndex = 0;
            this.LibGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.LibGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            // 
            // SamplePlot
            // 
            this.SamplePlot.LineColor = System.Drawing.Color.Crimson;
            this.SamplePlot.XAxis = this.xAxis1;
            this.SamplePlot.YAxis = this.yAxis1;
            // 
            // LibPlot
            // 
            this.LibPlot.LineColor = System.Drawing.Color.RoyalBlue;
            this.LibPlot.XAxis = this.xAxis1;
            this.LibPlot.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "Raman Shift(cm-1)";
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
            // 
            // yAxis1
            // 
            this.yAxis1.Caption = "Intensity";
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
            // 
            // Data_RamanLib
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(684, 411);
            this.Controls.Add(this.LibGraph);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Data_RamanLib";
            this.ShowInTaskbar = false;
            this.Text = "Raman Library";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Data_RamanLib_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.LibGraph)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
