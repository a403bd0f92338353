/*
 * A peak-list window for one device, picked by the index passed to the constructor. Its handlers
 * read and restyle peak data held in the static arrays on MDIMainFrm. Selecting a row restyles the
 * graph annotation with the same index, so list rows and annotations must stay in the same order.
 * Double-clicking a row copies the current spectrum and that row's PEAKDATA into a PeakView
 * window, which is reused while it stays visible. Which data object is used depends on the
 * device's eAPPType and strDeviceType, with index offsets for group and TCP/IP devices.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using ValteVio.Properties;

namespace ValteVio
{
	/// <summary>
	/// Analysis All Peak List from FindPeak Function
	/// </summary>
	public class FindPeakList : DevExpress.XtraEditors.XtraForm
	{
		#region [ Windows 폼 디자이너에서 생성한 코드 ]  

		private System.ComponentModel.IContainer components = null; // 구성 요소 디자이너 변수입니다.
        /// <summary>
        /// Single detail window reused across double-clicks; it is replaced only when it is null or
        /// no longer visible.
        /// </summary>
        public PeakView m_PeakView;
        /// <summary>
        /// Index into MDIMainFrm.m_properties and the per-device data arrays, fixed for the life of
        /// the form.
        /// </summary>
        private int DevIndex;

        #endregion

        public FindPeakList(int Selindex)
        {
            InitializeComponent();

            this.Icon = Resources.ValteVio_SP;

            this.DevIndex = Selindex;

            // Places the form near the right of the active form, only when one exists; for an
            // active form 1200 wide, x becomes 870 and y 100.
            if (Form.ActiveForm != null)

                this.Location = new Point(Form.ActiveForm.Size.Width - 330, 100);
        }

        /// <summary>
        /// Resets every peak annotation to the plain style, then restyles only the one at
        /// e.ItemIndex, so at most one peak is highlighted at a time.
        /// </summary>
        private void PeakView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (MDIMainFrm.m_properties[DevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
            {
                // Group devices take their data from m_GroupDataControl at DevIndex - 32; other
                // devices use m_SpectraData at DevIndex.
                Data spcData = MDIMainFrm.m_properties[DevIndex].strDeviceType != "Group Dev" ? MDIMainFrm.m_SpectraData[DevIndex] : MDIMainFrm.m_GroupDataControl[DevIndex-32].m_GroupDataForm;

                // e.ItemIndex must be a valid index into lPeakAnnotation; a null entry there
                // leaves all annotations untouched.
                if (spcData.lPeakAnnotation[e.ItemIndex] != null)
                {
                    for (int i = 0; i < spcData.lPeakAnnotation.Count(); i++)
                    {
                        spcData.lPeakAnnotation[i].ShapeFillColor = Color.Black;
                        spcData.lPeakAnnotation[i].CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, -10, -70);
                        spcData.lPeakAnnotation[i].CaptionAngle = 90f;
                        spcData.lPeakAnnotation[i].CaptionFont = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
                        spcData.lPeakAnnotation[i].CaptionForeColor = Color.Black;

                        if (MDIMainFrm.m_properties[DevIndex].eUIMode == MDIMainFrm.UIMode.Spectra)
                        {
                            // Spectra mode shows two decimals, so peak 3 at 532.456 reads "(3)
                            // 532.46"; Raman rounds to one, giving "(3) 532.5". Any other mode
                            // keeps the existing caption.
                            spcData.lPeakAnnotation[i].Caption = String.Format("({0}) {1}", i + 1, spcData.lPeakAnnotation[i].XPosition.ToString("F2"));
                        }
                        else if (MDIMainFrm.m_properties[DevIndex].eUIMode == MDIMainFrm.UIMode.Raman)
                        {
                            spcData.lPeakAnnotation[i].Caption = String.Format("({0}) {1}", i + 1, Math.Round(spcData.lPeakAnnotation[i].XPosition, 1));
                        }

                        spcData.lPeakAnnotation[i].ArrowVisible = false;
                    }

                    // The selected annotation then overrides the reset style with lime fill, an
                    // arrow, a larger upright green caption and a "Selection Peak" label.
                    spcData.lPeakAnnotation[e.ItemIndex].ShapeFillColor = Color.Lime;
                    spcData.lPeakAnnotation[e.ItemIndex].ArrowVisible = true;
                    spcData.lPeakAnnotation[e.ItemIndex].CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.TopLeft, 10, 10);
                    spcData.lPeakAnnotation[e.ItemIndex].CaptionFont = new Font("맑은 고딕", 12f, FontStyle.Regular, GraphicsUnit.Point, 129);
                    spcData.lPeakAnnotation[e.ItemIndex].CaptionForeColor = Color.Green;
                    spcData.lPeakAnnotation[e.ItemIndex].Caption = "Selection Peak:No" + (e.ItemIndex + 1);
                    spcData.lPeakAnnotation[e.ItemIndex].CaptionAngle = 0f;
                }
            }
            else if (MDIMainFrm.m_properties[DevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
            {
                DataSROES TsroesData;

                if(MDIMainFrm.m_properties[DevIndex].strDeviceType=="TCP/IP")
                    TsroesData = MDIMainFrm.m_TCPSROESData[DevIndex- 20];
                else
                    TsroesData = MDIMainFrm.m_SROESData[0];

                // The loop bound comes from the graph's Annotations count, so PeakAnnotation needs
                // at least that many entries.
                for (int i = 0; i < ((XYGraph)TsroesData.SpectraGraph).Annotations.Count; i++)
                {
                    TsroesData.PeakAnnotation[i].ShapeFillColor = Color.YellowGreen;
                    TsroesData.PeakAnnotation[i].CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, -30f, -30f);
                    TsroesData.PeakAnnotation[i].Caption = (i + 1).ToString();
                    TsroesData.PeakAnnotation[i].ArrowVisible = false;
                }

                TsroesData.PeakAnnotation[e.ItemIndex].ShapeFillColor = Color.Pink;
                TsroesData.PeakAnnotation[e.ItemIndex].ArrowVisible = true;
                TsroesData.PeakAnnotation[e.ItemIndex].CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.TopLeft, 0f, 0f);
                TsroesData.PeakAnnotation[e.ItemIndex].CaptionForeColor = Color.DarkGoldenrod;
                TsroesData.PeakAnnotation[e.ItemIndex].Caption = "Selection Peak:No" + (e.ItemIndex + 1);
            }
        }

        /// <summary>
        /// Record for one peak as stored in the m_PEAKDATA arrays and passed to PeakView; being a
        /// struct, each assignment copies it.
        /// </summary>
        public struct PEAKDATA
        {
            public MDIMainFrm.PeakMethod pPeakMethod;
            public int start;
            public int end;
            public int no;
            public double x;
            public double peakWL;
            public double y;
            public double FWHM;
            public double fFWHML;
            public double fFWHMR;
            public double area;
        }

        private void PeakView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            PEAKDATA thisPeakdata = new PEAKDATA();
            // Sized to the device's pixel count, which also bounds the byte count copied below.
            double[] Spectra = new double[DeviceInit.PixelCnt[DevIndex]];

            if (MDIMainFrm.m_properties[DevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
            {
                Data spcData = MDIMainFrm.m_properties[DevIndex].strDeviceType != "Group Dev" ? MDIMainFrm.m_SpectraData[DevIndex] : MDIMainFrm.m_GroupDataControl[DevIndex - 32].m_GroupDataForm;

                // Does nothing while ThreadData is set on the processing object.
                if (spcData.pDataProcessing.ThreadData != null) return;

                // Needs a selected row; MultiSelect is off, so SelectedItems holds at most one
                // item.
                thisPeakdata = spcData.m_PEAKDATA[this.PeakView.SelectedItems[0].Index];

                // BlockCopy counts bytes, so the length is sizeof(double) times the pixel count;
                // 2048 pixels copy 16384 bytes into a new array that later plot updates leave
                // untouched.
                Buffer.BlockCopy(spcData.pDataProcessing.plotYArray, 0, Spectra, 0, sizeof(double) * DeviceInit.PixelCnt[DevIndex]);
            }
            else
            {
                // Apart from the spectrometer path, TCP/IP devices read their TCP slot and every
                // other device reads slot 0.
                DataSROES sroesData = MDIMainFrm.m_properties[DevIndex].strDeviceType == "TCP/IP" ? MDIMainFrm.m_TCPSROESData[DevIndex - 20] : MDIMainFrm.m_SROESData[0];
                thisPeakdata = sroesData.m_PEAKDATA[this.PeakView.SelectedItems[0].Index];
                Buffer.BlockCopy(sroesData.pDataProcessing.plotYArray, 0, Spectra, 0, sizeof(double) * DeviceInit.PixelCnt[DevIndex]);
            }

            // Data is gathered for any button, but only the left button shows it.
            if (e.Button == MouseButtons.Left)
            {
                if (m_PeakView == null || !m_PeakView.Visible)
                {
                    m_PeakView = new PeakView();
                    m_PeakView.ViewCurrentPeak(Spectra, thisPeakdata, DevIndex, false);
                    // Passing this makes the list form the owner of the detail window.
                    m_PeakView.Show(this);
                }
                else
                {
                    m_PeakView.ViewCurrentPeak(Spectra, thisPeakdata, DevIndex, false);
                }
            }
        }

        private void FindPeakList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form disposes it, so the instance cannot be shown again.
            Dispose();
        }

        #region [ Source Code ]

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit Dispose, not from the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.PeakView = new System.Windows.Forms.ListView();
            this.ListHeaderNo = new System.Windows.Forms.ColumnHeader();
            this.ListHeaderPixel = new System.Windows.Forms.ColumnHeader();
            this.ListHeaderWL = new System.Windows.Forms.ColumnHeader();
            this.ListHeaderFWHM = new System.Windows.Forms.ColumnHeader();
            this.ListHeaderRelative = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // PeakView
            // 
            this.PeakView.BackColor = System.Drawing.SystemColors.Window;
            this.PeakView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ListHeaderNo,
            this.ListHeaderPixel,
            this.ListHeaderWL,
            this.ListHeaderFWHM,
            this.ListHeaderRelative});
            this.PeakView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PeakView.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.PeakView.FullRowSelect = true;
            this.PeakView.GridLines = true;
            this.PeakView.HideSelection = false;
            this.PeakView.Location = new System.Drawing.Point(0, 0);
            this.PeakView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PeakView.MultiSelect = false;
            this.PeakView.Name = "PeakView";
            this.PeakView.Size = new System.Drawing.Size(406, 375);
            this.PeakView.TabIndex = 0;
            this.PeakView.TileSize = new System.Drawing.Size(10, 10);
            this.PeakView.UseCompatibleStateImageBehavior = false;
            this.PeakView.View = System.Windows.Forms.View.Details;
            this.PeakView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.PeakView_ItemSelectionChanged);
            this.PeakView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PeakView_MouseDoubleClick);
            // 
            // ListHeaderNo
            // 
            this.ListHeaderNo.Text = "No";
            this.ListHeaderNo.Width = 37;
            // 
            // ListHeaderPixel
            // 
            this.ListHeaderPixel.Text = "Pixel";
            this.ListHeaderPixel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ListHeaderPixel.Width = 122;
            // 
            // ListHeaderWL
            // 
            this.ListHeaderWL.Text = "WaveLength(nm)";
            this.ListHeaderWL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ListHeaderWL.Width = 115;
            // 
            // ListHeaderFWHM
            // 
            this.ListHeaderFWHM.Text = "FWHM";
            // 
            // ListHeaderRelative
            // 
            this.ListHeaderRelative.Text = "Relative";
            this.ListHeaderRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ListHeaderRelative.Width = 65;
            // 
            // FindPeakList
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(406, 375);
            this.Controls.Add(this.PeakView);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindPeakList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Find Peak List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FindPeakList_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ColumnHeader ListHeaderNo;
        private System.Windows.Forms.ColumnHeader ListHeaderPixel;
        /// <summary>
        /// Public ListView; both event handlers index into it by row.
        /// </summary>
        public System.Windows.Forms.ListView PeakView;
        private System.Windows.Forms.ColumnHeader ListHeaderWL;
        private System.Windows.Forms.ColumnHeader ListHeaderRelative;
        private System.Windows.Forms.ColumnHeader ListHeaderFWHM;
    }
}
