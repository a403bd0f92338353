/*
 * Shows a list of found peaks for one device and links it to that device's spectrum graph. The
 * index given to the constructor picks the data object each handler uses: spectrometer devices
 * read a per-device Data or, for a group device, the group entry at the index minus 32, while
 * other devices read a TCP/IP entry at the index minus 20 or the first SROES entry. Selecting a
 * row recolours the graph annotations so the matching peak stands out. A left double-click sends
 * that peak's record and a copy of the current plot values to a PeakView window, which is reused
 * while it is still visible.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using ValteVio.Properties;
using NationalInstruments.UI;

namespace ValteVio
{
    public partial class FindPeakList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created on the first left double-click, and again whenever the previous window is null
        /// or hidden; otherwise the open window is refreshed in place.
        /// </summary>
        public PeakView    m_PeakView;
        /// <summary>
        /// Being a struct, a PEAKDATA assigned to a local is a full copy, so the double-click
        /// handler hands PeakView a snapshot rather than the stored entry.
        /// </summary>
        public struct PEAKDATA
        {
            public MDIMainFrm.PeakMethod pPeakMethod;
            public int      start;
            public int      end;
            public int      no;
            public double   x;
            public double   peakWL;
            public double   y;
            public double   FWHM;
            public double   fFWHML;
            public double   fFWHMR;
            public double   area;
        }
       
        /// <summary>
        /// Device index used as the key into the MDIMainFrm tables; 32 or 20 is subtracted from it
        /// when a group or TCP/IP device is read.
        /// </summary>
        private int     DevIndex;
        public FindPeakList(int Selindex)
        {
            InitializeComponent();
            this.Icon       = Resources.ValteVio_SP;
            DevIndex        = Selindex;

            // Places the form 330 pixels left of the active form's right edge and 100 down, which
            // takes effect because the designer sets StartPosition to Manual; for a
            // 1280-pixel-wide active form the left edge lands at 950. With no active form, the
            // designer location is kept.
            if (MDIMainFrm.ActiveForm != null)
                this.Location   = new Point(MDIMainFrm.ActiveForm.Size.Width-330, 100);

        }
        /// <summary>
        /// Runs on every change of row selection, including a row losing it, with the same steps
        /// either way. Every annotation up to the graph's annotation count is reset to a green,
        /// numbered, arrowless look, then the row's own annotation turns pink with an arrow and a
        /// top-left caption; choosing the third row (ItemIndex 2) leaves captions 1, 2, 4 and so on
        /// elsewhere and Selection Peak:No3 on it.
        /// </summary>
        private void PeakView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (MDIMainFrm.m_properties[DevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
            {
                Data m_currentData = (MDIMainFrm.m_properties[DevIndex].strDeviceType != "Group Dev")  ? MDIMainFrm.m_SpectraData[DevIndex] :  
                                                                                                            MDIMainFrm.m_GroupDataControl[DevIndex - 32].m_GroupDataForm;
                // In the spectrometer path the graph is left untouched when this row has no
                // annotation.
                if (m_currentData.PeakAnnotation[e.ItemIndex] != null)
                {
                    for (int i = 0; i < m_currentData.SpectraGraph.Annotations.Count; i++)
                    {
                        m_currentData.PeakAnnotation[i].ShapeFillColor = Color.YellowGreen;     // Color PeakAnnotation Initialize.
                        m_currentData.PeakAnnotation[i].CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, -30, -30);
                        m_currentData.PeakAnnotation[i].Caption = (i + 1).ToString();
                        m_currentData.PeakAnnotation[i].ArrowVisible = false;
                    }

                    m_currentData.PeakAnnotation[e.ItemIndex].ShapeFillColor = Color.Pink;                 // Color Selected PeakAnnotation selection.
                    m_currentData.PeakAnnotation[e.ItemIndex].ArrowVisible = true;
                    m_currentData.PeakAnnotation[e.ItemIndex].CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.TopLeft, 0, 0);
                    m_currentData.PeakAnnotation[e.ItemIndex].CaptionForeColor = Color.DarkGoldenrod;
                    m_currentData.PeakAnnotation[e.ItemIndex].Caption = "Selection Peak:No" + (e.ItemIndex + 1).ToString();
                }
            }
            else if (MDIMainFrm.m_properties[DevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
            {
                // Any device that is not TCP/IP shares the first SROES entry, whatever its index.
                DataSROES m_currentData_R2 = (MDIMainFrm.m_properties[DevIndex].strDeviceType == "TCP/IP") ? MDIMainFrm.m_TCPSROESData[DevIndex - 20] : MDIMainFrm.m_SROESData[0];
                // The loop bound comes from the chosen data's own graph.
                for (int i = 0; i < m_currentData_R2.SpectraGraph.Annotations.Count; i++)
                {
                    m_currentData_R2.PeakAnnotation[i].ShapeFillColor = Color.YellowGreen;     // Color PeakAnnotation Initialize.
                    m_currentData_R2.PeakAnnotation[i].CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, -30, -30);
                    m_currentData_R2.PeakAnnotation[i].Caption = (i + 1).ToString();
                    m_currentData_R2.PeakAnnotation[i].ArrowVisible = false;
                }

                m_currentData_R2.PeakAnnotation[e.ItemIndex].ShapeFillColor = Color.Pink;                 // Color Selected PeakAnnotation selection.
                m_currentData_R2.PeakAnnotation[e.ItemIndex].ArrowVisible = true;
                m_currentData_R2.PeakAnnotation[e.ItemIndex].CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.TopLeft, 0, 0);
                m_currentData_R2.PeakAnnotation[e.ItemIndex].CaptionForeColor = Color.DarkGoldenrod;
                m_currentData_R2.PeakAnnotation[e.ItemIndex].Caption = "Selection Peak:No" + (e.ItemIndex + 1).ToString();
            }
        }
        /// <summary>
        /// The peak and the plot copy are gathered before the button is checked, but only the left
        /// button opens or refreshes PeakView. MultiSelect is off in the designer, so the first
        /// selected item is the only one.
        /// </summary>
        private void PeakView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            PEAKDATA    peakData;
            peakData    = new PEAKDATA();

            // Sized to the device's pixel count, which also sets how much is copied below.
            double[]    plotY        = new double[DeviceInit.PixelCnt[DevIndex]];                 // Spectrum Drawing Data To array for ordinate
            if (MDIMainFrm.m_properties[DevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER )
            {
                Data    currentData = (MDIMainFrm.m_properties[DevIndex].strDeviceType != "Group Dev")  ? MDIMainFrm.m_SpectraData[DevIndex] : 
                                                                                                            MDIMainFrm.m_GroupDataControl[DevIndex - 32].m_GroupDataForm;
                // Returns without showing anything while the spectrometer's ThreadData is set.
                if (currentData.pDataProcessing.ThreadData != null)   return;

                peakData = currentData.m_PEAKDATA[PeakView.SelectedItems[0].Index];
                // The byte count is 8 bytes per double times the pixel count, so 1024 pixels copy
                // 8192 bytes; PeakView gets an array that later writes to plotYArray do not touch.
                Buffer.BlockCopy(currentData.pDataProcessing.plotYArray, 0, plotY, 0, sizeof(double) * DeviceInit.PixelCnt[DevIndex]);   //plotYArray위치값을 0번지부터, plotY변수 0번지부터
                                                                                                                                        //plotY의 길이만큼 복사

            }
            else
            {
                // A TCP/IP device reads from its m_TCPSROESData slot; any other device uses m_SROESData[0].
                DataSROES currentData_R2 = (MDIMainFrm.m_properties[DevIndex].strDeviceType == "TCP/IP") ? MDIMainFrm.m_TCPSROESData[DevIndex - 20] : MDIMainFrm.m_SROESData[0];
                peakData = currentData_R2.m_PEAKDATA[PeakView.SelectedItems[0].Index];
                Buffer.BlockCopy(currentData_R2.pDataProcessing.plotYArray, 0, plotY, 0, sizeof(double) * DeviceInit.PixelCnt[DevIndex]);   //plotYArray위치값을 0번지부터, plotY변수 0번지부터
            }
            
            if (e.Button == MouseButtons.Left)
            {
                if (m_PeakView == null || m_PeakView.Visible == false)
                {
                    m_PeakView = new PeakView();
                    m_PeakView.ViewCurrentPeak(plotY, peakData, DevIndex, false);
                    m_PeakView.Show(this);
                }
                else
                {
                    m_PeakView.ViewCurrentPeak(plotY, peakData, DevIndex, false);
                }
            }
        }

        /// <summary>
        /// Disposing on close also runs the designer Dispose, which releases the components
        /// container.
        /// </summary>
        private void FindPeakList_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose();
        }

        
    }
}
