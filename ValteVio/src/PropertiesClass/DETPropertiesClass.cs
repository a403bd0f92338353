/*
 * Exposes the settings of the currently selected device as properties for a grid editor, using the
 * System.ComponentModel attributes that such a grid reads for grouping, labels and help text. The
 * class has no fields of its own. Every property reads or writes
 * MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex], so one instance follows whichever device index
 * is selected when a property is accessed, and SelDevIndex must point at a valid entry first.
 * Setters check ranges and show an exclamation MessageBox on rejection, which leaves the stored
 * value unchanged. Some setters send a changed value to the hardware through KSPLIB_AD or
 * DeviceInit. Others refresh the open window: an m_SpectraData entry for SP_SPECTROMETER, or a
 * DataSROES for SP_SPEA. The wavelength setters also rebuild the per-pixel buffers.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using NationalInstruments.UI.WindowsForms;

namespace ValteVio.PropertiesClass
{
    /// <summary>
    /// Stateless adapter over the shared per-device property table. It holds no copy of any
    /// setting, so changing SelDevIndex elsewhere makes the same instance show and edit another
    /// device's values without being rebuilt.
    /// </summary>
    public class DETPropertiesClass
    {
        #region 1. Device
        /// <summary>
        /// Read-only: without a setter the grid shows the model and device type but cannot edit
        /// them. Both come straight from the selected entry.
        /// </summary>
        [CategoryAttribute("1. Device"), DisplayName("Model Name"), DescriptionAttribute("Device Model Name")]
        public StringBuilder Model
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel; }
        }

        [CategoryAttribute("1. Device"), DisplayName("Device Type"), DescriptionAttribute("Device Interface Type")]
        public string DeviceType
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType; }
        }
        #endregion

        #region 2. Project Description
        /// <summary>
        /// The project description strings are stored as given, with no check for null, empty or
        /// duplicate text. Only ProjectName has a side effect beyond storing the value.
        /// </summary>
        [CategoryAttribute("2. Project Description"), DisplayName("Organization"), DescriptionAttribute("Organization")]
        public string Organization
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOrganization; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOrganization = value; }
        }
        [CategoryAttribute("2. Project Description"), DisplayName("Operator"), DescriptionAttribute("Operator")]
        public string Operator
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOperator; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOperator = value; }
        }
        /// <summary>
        /// The setter stores the name first, then asks the window that shows this device to pick up
        /// the change. That window's changePrjName reads the stored value through the index passed
        /// to it, so the order matters.
        /// </summary>
        [CategoryAttribute("2. Project Description"), DisplayName("Project Name"), DescriptionAttribute("Project Name")]
        public string ProjectName
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].prjName; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].prjName = value;
                // The window is chosen by application type. SP_SPECTROMETER uses the spectrum
                // window at the same index in m_SpectraData. SP_SPEA uses a DataSROES window. Any
                // other type only stores the name.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changePrjName(MDIMainFrm.SelDevIndex);
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    // For a "TCP/IP" device the DataSROES comes from m_TCPSROESData at SelDevIndex
                    // minus 20, so index 22 reads element 2. Every other device type uses element
                    // 0 of m_SROESData. The same lookup is repeated in the graph and record
                    // setters below.
                    DataSROES tempSROESData;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROESData = MDIMainFrm.m_TCPSROESData[(MDIMainFrm.SelDevIndex - 20)];
                    else
                        tempSROESData = MDIMainFrm.m_SROESData[0];
                    // A null window means none is open for this device. The new name is then only
                    // stored, and the window does not update until changePrjName is called on it.
                    if (tempSROESData != null)
                        tempSROESData.changePrjName(MDIMainFrm.SelDevIndex);
                }
            }
        }
        /// <summary>
        /// Stored without validation or side effects.
        /// </summary>
        [CategoryAttribute("2. Project Description"), DisplayName("Sample Name"), DescriptionAttribute("Sample Name")]
        public string SampleName
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].sampleName; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].sampleName = value; }
        }
        #endregion

        #region 3. Device Setting
        #region 3-1. CM/DK Setting
        /// <summary>
        /// Edited as a plain bool; the category text names its two states as scan and single. The
        /// value is mirrored into the bDetMode bar item of the spectrum window.
        /// </summary>
        [CategoryAttribute("3-1. CM/DK Setting"), DisplayName("SCanMode"), DescriptionAttribute("Scan, Single")]
        public bool MonoMode
        {
            // This getter also pushes the stored scan mode into the bDetMode bar item, so simply
            // displaying the grid re-syncs that control. Like the setter, it touches the control
            // only when the spectrum window exists.
            get { if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null) MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].bDetMode.EditValue = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETScanMode; return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETScanMode; }
            set
            {
				// When no spectrum window is open, the new mode is discarded entirely, not just
				// left unapplied. The grid then shows the old value again on its next read.
				if(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
				{
					MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETScanMode = value;
					MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].bDetMode.EditValue = value;
				}
            }
        }
        /// <summary>
        /// Accepts 0 to 1000 inclusive. The value is only stored here, and nothing is sent to the
        /// device from this setter.
        /// </summary>
        [CategoryAttribute("3-1. CM/DK Setting"), DisplayName("Backlash Delay"), DescriptionAttribute("Backlash Delay")]
        public int MonoDelayBL
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].MONODelayBL; }
            set
            {
                if (value < 0 || value > 1000)
                    MessageBox.Show("The Backlash Delay value must be set between 0 - 1000".ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].MONODelayBL = value;
            }
        }
        /// <summary>
        /// The start wavelength, the end wavelength and the interval together set the pixel count.
        /// Each of their setters recomputes that count and reallocates every per-pixel buffer in
        /// the same way.
        /// </summary>
        [CategoryAttribute("3-1. CM/DK Setting"), DisplayName("SCan Start WL"), DescriptionAttribute("Start Wavelength")]
        public double ScanStartWL
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL; }
            set
            {
				// All of this setter's work, the range check included, needs an open spectrum
				// window. Without one the value is silently dropped.
				if(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
				{
                    // Accepts 0 up to the current end wavelength inclusive, so a start equal to
                    // the end gives a single pixel. Setting the value it already holds skips the
                    // rebuild, so buffers are only discarded on a real change.
                    if (value < 0 || value > MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETEndWL)
                    {
                        MessageBox.Show("The Start Wavelength value must be set between 0 - " + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETEndWL + "." , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL != value)
                    {
                        // tmpPix carries the new pixel count into every allocation below, so all
                        // buffers get the same length.
                        int tmpPix = 0;
                        // The start is stored before the count is computed because the formula on
                        // the next line reads it back from the property table.
                        MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL = (double)value;
                        // pixelNum, RpixelNum and tmpPix all get the truncated count plus one,
                        // which counts both end points. For example, start 200, end 800 and
                        // interval 0.5 give 600 / 0.5 = 1200, so 1201 pixels. With interval 0.7,
                        // 600 / 0.7 = 857.14 truncates to 857, so 858 pixels, and the last
                        // wavelength is 799.9 rather than 800.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pixelNum = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum = tmpPix = (int)((MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETEndWL - MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL) / MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETInterval) + 1;
                        // The wavelength table and the irradiance calibration in
                        // DeviceInit.m_CurrentData are replaced as well, so their length matches
                        // pixelNum for later per-pixel loops.
                        DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable = new double[tmpPix];
                        DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].IrradCal = new double[tmpPix];
                        // Every acquisition, dark, reference, processing, plot and import buffer
                        // is replaced by a new zero-filled array. Dark and reference data captured
                        // at the old length are lost and have to be taken again for the new range.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pArray = new int[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pTCPArray = new ushort[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.iArray = new int[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.darkArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.refArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.genDataArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.dDataArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RawdataArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TrArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.AbsArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.SCFMArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RPixelData = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.iDarkArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.viewDarkArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.viewRefArray = new double[tmpPix];
						MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.lAvgData = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.importDataArray = new double[tmpPix];

                        // The loop is bounded by pixelNum, which was just set equal to tmpPix, so
                        // it stays within the new arrays.
                        for (int cnt = 0; cnt < MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pixelNum; cnt++)
                        {
                            // Wavelength for pixel cnt is start + interval × cnt. With start 200
                            // and interval 0.5, pixel 0 is 200, pixel 1 is 200.5 and pixel 1200 is
                            // 800.
                            DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable[cnt] = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL + (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETInterval * cnt);
                            // The irradiance calibration resets to a factor of 1 for every pixel,
                            // the float literal widened to double. Any calibration loaded for the
                            // old range does not carry over.
                            DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].IrradCal[cnt] = 1.0f;
                        }
                        // Trend settings are re-applied after the arrays exist, so anything they
                        // size or index sees the new pixel count.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.SetTrendProperty();
                        // Clicking Reset runs the window's own reset handler, which starts the
                        // display over with the freshly allocated buffers.
                        if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].Reset.PerformClick();
                    }
				}
            }
        }
        /// <summary>
        /// Mirror of the start-wavelength setter. Here the new end must be at least 0 and no less
        /// than the current start, and the pixel count and buffers are rebuilt the same way.
        /// </summary>
        [CategoryAttribute("3-1. CM/DK Setting"), DisplayName("SCan End WL"), DescriptionAttribute("End Wavelength")]
        public double ScanEndWL
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETEndWL; }
            set
            {
				// As with the start wavelength, nothing is checked or stored while the spectrum
				// window is closed.
				if(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
				{
                    // A value equal to the current start is accepted and gives one pixel. A value
                    // below the start is rejected with a message.
                    if (value < 0 || value < MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL)
                    {
                        MessageBox.Show("The Start Wavelength value must be set between 0 - " + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL + ".", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETEndWL != value)
                    {
                        int tmpPix = 0;
                        // The end is written before the count because the formula below reads it
                        // back. For example, start 400 with a new end of 410 and interval 1 gives
                        // 10 / 1 + 1 = 11 pixels.
                        MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETEndWL = (double)value;
                        // Same truncating pixel-count formula as in ScanStartWL, kept identical so
                        // all three setters agree on buffer lengths.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pixelNum = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum = tmpPix = (int)((MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETEndWL - MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL) / MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETInterval) + 1;
                        DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable = new double[tmpPix];
                        DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].IrradCal = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pArray = new int[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pTCPArray = new ushort[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.iArray = new int[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.darkArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.refArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.genDataArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.dDataArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RawdataArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TrArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.AbsArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.SCFMArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RPixelData = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.iDarkArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.viewDarkArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.viewRefArray = new double[tmpPix];
						MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.lAvgData = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.importDataArray = new double[tmpPix];

                        for (int cnt = 0; cnt < MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pixelNum; cnt++)
                        {
                            DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable[cnt] = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL + (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETInterval * cnt);
                            DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].IrradCal[cnt] = 1.0f;
                        }
                        // Same follow-up as the start setter: trend settings are re-applied, then
                        // Reset is clicked so the window restarts on the new buffers.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.SetTrendProperty();
                        if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].Reset.PerformClick();
                    }
				}
            }
        }
        /// <summary>
        /// Interval between samples. It is rounded to one decimal place before it is compared or
        /// stored, and it also feeds the pixel-count formula.
        /// </summary>
        [CategoryAttribute("3-1. CM/DK Setting"), DisplayName("SCan Interval"), DescriptionAttribute("Scan Interval")]
        public double ScanInterval
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETInterval; }
            set
            {
				if(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
				{
                    // The lower bound is checked on the raw input before rounding, so 0.09 is
                    // rejected while 0.1 and 0.14 pass.
                    if (value < 0.1)
                    {
                        MessageBox.Show("The value is greater than 0.1nm", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETInterval != System.Math.Round(value, 1))
                    {
                        int tmpPix = 0;
                        // Only the rounded interval is stored, so the wavelength table built below
                        // uses steps of exactly one decimal place.
                        MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETInterval = System.Math.Round(value, 1);
                        // A smaller interval gives more pixels. With start 200 and end 800, an
                        // interval of 1.0 gives 601 pixels while 0.1 gives 6001 pixels, and every
                        // buffer grows to match.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pixelNum = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum = tmpPix = (int)((MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETEndWL - MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL) / MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETInterval) + 1;
                        DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable = new double[tmpPix];
                        DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].IrradCal = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pArray = new int[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pTCPArray = new ushort[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.iArray = new int[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.darkArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.refArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.genDataArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.dDataArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RawdataArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotXArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.plotYArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TrArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.AbsArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.SCFMArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RPixelData = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.iDarkArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.viewDarkArray = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.viewRefArray = new double[tmpPix];
						MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.lAvgData = new double[tmpPix];
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.importDataArray = new double[tmpPix];

                        // Rebuilds the wavelength table with the new step. Start and end are
                        // unchanged, so only the spacing and the count differ.
                        for (int cnt = 0; cnt < MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pixelNum; cnt++)
                        {
                            DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable[cnt] = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETStartWL + (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].DETInterval * cnt);
                            DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].IrradCal[cnt] = 1.0f;
                        }
                        // Same follow-up as the other two wavelength setters.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.SetTrendProperty();
                        if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].Reset.PerformClick();
                    }
				}
            }
        }
        /// <summary>
        /// Selects the active grating by number, from 1 up to TotalGrtNum inclusive. If TotalGrtNum
        /// is 0, every value is rejected.
        /// </summary>
        [CategoryAttribute("3-1. CM/DK Setting"), DisplayName("Set Grating"), DescriptionAttribute("Set Grating"), Browsable(true)]
        public int SetGrating
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].CurrentGrtNum; }
            set
            {
                if (value >= 1 && value <= MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TotalGrtNum)
                {
                    // The hardware is only commanded when the number actually changes, so
                    // re-entering the current grating makes no device call.
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].CurrentGrtNum != value)
                    {
                        // spCMGrtSel gets the new grating number and the constant 1000.
                        // DeviceInit.GetCMDevParam is then called for the selected index to read
                        // the device parameters again after the switch.
                        DeviceInit.m_KSPLibCM.spCMGrtSel(value, 1000);
                        DeviceInit.GetCMDevParam(MDIMainFrm.SelDevIndex);
                    }
                    // Stored after the device calls, and also when the value is unchanged. A
                    // failure inside the device calls is not detected here, so the stored number
                    // follows the request.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].CurrentGrtNum = value;
                }
                else
                    MessageBox.Show(("The Set Grating value must be set between " + "1 - " + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TotalGrtNum).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Groove, Blaze and Speed are read-only views of CurrentGroove, CurrentBlaze and
        /// CurrentSpeed, and this class never writes them.
        /// </summary>
        [CategoryAttribute("3-1. CM/DK Setting"), DisplayName("Groove"), DescriptionAttribute("Groove")]
        public int CMGroove
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].CurrentGroove; }
        }
        [CategoryAttribute("3-1. CM/DK Setting"), DisplayName("Blaze"), DescriptionAttribute("Blaze")]
        public int CMBlaze
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].CurrentBlaze; }
        }
        [CategoryAttribute("3-1. CM/DK Setting"), DisplayName("Speed"), DescriptionAttribute("Speed")]
        public int CMSpeed
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].CurrentSpeed; }
        }
        #endregion

        #region 3-2. AD Setting
        /// <summary>
        /// High voltage setting. Accepts values above 0 up to 1500 inclusive, so 0 is rejected.
        /// </summary>
        [CategoryAttribute("3-2. AD Setting"), DisplayName("High Voltage"), DescriptionAttribute("High Voltage"), Browsable(true)]
        public int SetADHV
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].CurrentHV; }
            set
            {
                if (value > 0 && (value <= 1500))
                {
                    // spSetHv is called only on a real change. The cast to short cannot overflow
                    // because the range check caps the value at 1500.
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].CurrentHV != value)
                    {
                        KSPLIB_AD.spSetHv(((short)value));
                    }
                    // Stored whenever the value passes the range check, whether or not a device
                    // call was made.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].CurrentHV = value;
                }
                else
                    MessageBox.Show("The Set High Voltage value must be set between 0 - 1000".ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// The RC setting is an MDIMainFrm.ADRC enum kept as its int value in RCV. The getter casts
        /// it back, and the grid limits input to the enum's members, so the setter does no range
        /// check.
        /// </summary>
        [CategoryAttribute("3-2. AD Setting"), DisplayName("RC"), DescriptionAttribute("RC"), Browsable(true)]
        public MDIMainFrm.ADRC SetADRC
        {
            get { return (MDIMainFrm.ADRC)MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].RCV; }
            set
            {
                {
                    // The int form of the enum is compared with RCV, and spSetRC is called only
                    // when it differs. The value is then stored either way.
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].RCV != (int)value)
                    {
                        KSPLIB_AD.spSetRC((short)value);
                    }
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].RCV = (int)value;
                }
            }
        }
        /// <summary>
        /// Gain accepts 1 to 10 inclusive. spSetGain is called only when the value differs from
        /// ADGainV.
        /// </summary>
        [CategoryAttribute("3-2. AD Setting"), DisplayName("Gain"), DescriptionAttribute("Gain : 1-10"), Browsable(true)]
        public int SetADGain
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ADGainV; }
            set
            {
                if (value >= 1 && (value <= 10))
                {
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ADGainV != value)
                    {
                        KSPLIB_AD.spSetGain(((short)value));
                    }
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ADGainV = value;
                }
                else
                    MessageBox.Show("The Set Gain value must be set between 1 - 10".ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Trigger level accepts 0 to 50 inclusive, both ends allowed. spSetTrigLevel is called
        /// only on a change.
        /// </summary>
        [CategoryAttribute("3-2. AD Setting"), DisplayName("Trigger Level"), DescriptionAttribute("Trigger Level : 0-50V"), Browsable(true)]
        public int SetTriggerV
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TrigLevelV; }
            set
            {
                if (value >= 0 && (value <= 50))
                {
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TrigLevelV != value)
                    {
                        KSPLIB_AD.spSetTrigLevel(((short)value));
                    }
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TrigLevelV = value;
                }
                else
                    MessageBox.Show("The Set Trigger Level must be set between 0 - 50V".ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Accepts 1 to 300, so 0 is rejected. The value is only stored, with no device call in
        /// this setter.
        /// </summary>
        [CategoryAttribute("3-2. AD Setting"), DisplayName("Sample Avg"), DescriptionAttribute("Sample Avg : 0-300"), Browsable(true)]
        public int SetSampleAvg
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].SampleAvg; }
            set
            {
                if (value >= 1 && (value <= 300))
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].SampleAvg = value;
                }
                else
                    MessageBox.Show("The Set Sample Averge value must be set between 1 - 300".ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Trigger source is an enum kept as an int in TrigSourceCEV. The getter casts back, so a
        /// stored int outside the enum's members shows as a bare number in the grid.
        /// </summary>
        [CategoryAttribute("3-2. AD Setting"), DisplayName("Trigger Source"), DescriptionAttribute("Set Trigger Source")]
        public MDIMainFrm.ADTriggerSource TriggerSource
        {
            get { return (MDIMainFrm.ADTriggerSource)MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TrigSourceCEV; }
            set
            {
                // The device is told only when the source changes. The int form is then stored
                // unconditionally.
                if ((int)value != MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TrigSourceCEV)
                    KSPLIB_AD.spSetTrigSource(((short)(int)value));
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TrigSourceCEV = (int)value;
            }
        }
        /// <summary>
        /// MON source is an MDIMainFrm.ADMonSource enum kept as an int in MonSource.
        /// </summary>
        [CategoryAttribute("3-2. AD Setting"), DisplayName("MON Source"), DescriptionAttribute("Set MON Source")]
        public MDIMainFrm.ADMonSource MONSource
        {
            get { return (MDIMainFrm.ADMonSource)MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].MonSource; }
            set
            {
                // The stored code is set by explicit mapping, not by casting: HighVoltage is
                // stored as 1 and PMT as 0. Any other member leaves MonSource as it was.
                if (value == MDIMainFrm.ADMonSource.HighVoltage)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].MonSource = 1;
                else if (value == MDIMainFrm.ADMonSource.PMT)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].MonSource = 0;
                if ((int)value != MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].MonSource)
                    KSPLIB_AD.spMonSource(((short)(int)value));
            }
        }
        /// <summary>
        /// HV source is an MDIMainFrm.ADHVSource enum kept as an int in HvSource.
        /// </summary>
        [CategoryAttribute("3-2. AD Setting"), DisplayName("HV Source"), DescriptionAttribute("Set HV Source")]
        public MDIMainFrm.ADHVSource HVSource
        {
            get { return (MDIMainFrm.ADHVSource)MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].HvSource; }
            set
            {
                // Explicit mapping again: EXT is stored as 0 and INT as 1. Any other member leaves
                // HvSource unchanged.
                if (value == MDIMainFrm.ADHVSource.EXT)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].HvSource = 0;
                else if (value == MDIMainFrm.ADHVSource.INT)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].HvSource = 1;
                if ((int)value != MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].HvSource)
                    KSPLIB_AD.spHvSource(((short)(int)value));
            }
        }
        #endregion

        #region 3. Device Setting
        /// <summary>
        /// Time average must be at least 1, and it is stored for every device type.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Time Average"), DescriptionAttribute("Time Average")]
        public int Time_Average
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TimeAverage; }
            set
            {
                if (value > 0)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TimeAverage = (int)(value);
                    // Only a "TCP/IP" device running as SP_SPEA reconfigures hardware here. Every
                    // other combination just keeps the stored value.
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                    {
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                        {
                            // The setup payload is rebuilt from the properties before SetupOES
                            // sends it, so the order matters. SetupOES receives the device index
                            // cast to short.
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.updateSROESSetupPayload();
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TCPToolBoxDev.SetupOES((short)MDIMainFrm.SelDevIndex);
                        }
                    }
                }
                else
                    MessageBox.Show("The value is greater than or equal 1", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Acquisition interval in milliseconds, 0 to 10000 inclusive. It is only stored, so 0 is a
        /// valid setting.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Acquisition Interval(ms)"), DescriptionAttribute("Acquisition Interval(ms)")]
        public int Acq_Interval
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].AcqInterval; }
            set
            {
                if (value >= 0 && (value <= 10000))
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].AcqInterval = (int)(value);
                }
                else
                    MessageBox.Show("The acquisition interval time value must be set between 0 - 10000ms", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Read-only here; the grid shows the chosen analysis config file name but cannot change
        /// it.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Analysis Config"), DescriptionAttribute("Select analysis config file")]
        public string SelAnalysis
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].SelAnalFile; }
        }
		/// <summary>
		/// Offset value accepts 0 to 10000 inclusive and is stored without any side effect.
		/// </summary>
		[CategoryAttribute("3. Device Setting"), DisplayName("Offset value"), DescriptionAttribute("Offset value")]
        public double OffsetValue
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetVal; }
            set 
            { 
                if (value >= 0 && value <= 10000)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetVal = value;
                }
                else
                    MessageBox.Show("The offset value must be set between 0 - 10000.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// The dark correction, nonlinearity and irradiance flags are stored as given. Code that
        /// reads the property table later decides what they change.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Dark Correction"), DescriptionAttribute("Dark Correction")]
        public bool DarkCorrection
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection = value;
            }
        }
        /// <summary>
        /// Stored directly with no other effect.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Nonlinearity Cal. Use"), DescriptionAttribute("Nonlinearity Calibration use")]
        public bool NonlinearityUse
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].nonlinearity_use; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].nonlinearity_use = value;
            }
        }
        /// <summary>
        /// Stored directly with no other effect.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Irradiance Cal. Use"), DescriptionAttribute("Irradian Calibration use")]
        public bool IrradianceUse
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].irradiance_use; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].irradiance_use = value;
            }
        }
        #endregion
        #endregion

        #region 4. Graph
        /// <summary>
        /// Stores the view mode, then asks the window for this device to recompute its x range.
        /// </summary>
        [CategoryAttribute("4. Graph"), DisplayName("View Mode"), DescriptionAttribute("Set View Mode")]
        public MDIMainFrm.CViewMode ViewMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pViewMode; }
            set
            {
                // The value is stored before changeXrange runs, which reads it through the index
                // it is given.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pViewMode = value;
                // SP_SPECTROMETER refreshes the spectrum window in m_SpectraData. SP_SPEA
                // refreshes the DataSROES found by the TCP/IP or serial lookup. Other types only
                // store the mode.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changeXrange(MDIMainFrm.SelDevIndex);
                }
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES tempSROESData;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROESData = MDIMainFrm.m_TCPSROESData[(MDIMainFrm.SelDevIndex - 20)];
                    else
                        tempSROESData = MDIMainFrm.m_SROESData[0];
                    if (tempSROESData != null)
                        tempSROESData.changeXrange(MDIMainFrm.SelDevIndex);
                }
            }
        }
        /// <summary>
        /// Chooses how y-axis labels and the axis range editor format numbers on the spectrum
        /// window's yAxis1.
        /// </summary>
        [CategoryAttribute("4. Graph"), DisplayName("Y-Axix Format"), DescriptionAttribute("Set Label Format")]
        public MDIMainFrm.CLabelFormat YLabelFormat
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat = value;
                // The choice is stored even when no spectrum window is open. The early return only
                // skips applying it to a window that does not exist.
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] == null)
                    return;
                // Numeric uses .NET format "G5", five significant digits, so 12345.678 shows as
                // "12346". Any other choice uses "E4", so the same value shows as "1.2346E+004".
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat == MDIMainFrm.CLabelFormat.Numeric)
                {
                    // Both the range editor format and the major division labels are set, so typed
                    // limits and drawn labels agree.
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("G5");
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric,"G5");  
                }
                else
                {
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("E4");
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric,"E4");
                }
            }
        }
        [CategoryAttribute("4. Graph"), DisplayName("Y-Axis Max"), DescriptionAttribute("max value is greater than of equal 1000.")]
        public int yAxisMax
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].YAxisMaxValue; }
            set
            {
                // The maximum must be at least 1000. Reset is clicked so the graph is redrawn with
                // the new limit, when the spectrum window exists.
                if (value >= 1000)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].YAxisMaxValue = value;
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].Reset.PerformClick();
                }
                else
                    MessageBox.Show("The value is greater than or equal 10000", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// The getter shows the stored bviewTrend flag. The setter acts by clicking the bTimeline
        /// control of an open spectrum window, and only for SP_SPECTROMETER.
        /// </summary>
        [CategoryAttribute("4. Graph"), DisplayName("View time trend"), DescriptionAttribute("View time trend")]
        public Boolean viewTimeTrend
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].bviewTrend; }
            set
            {
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].bTimeline.PerformClick();
                }
            }
        }
        /// <summary>
        /// Stores the trend mode, then calls SetTrendGraphMode on the matching window so the graph
        /// follows.
        /// </summary>
        [CategoryAttribute("4. Graph"), DisplayName("Time trend Mode"), DescriptionAttribute("Time trend Mode")]
        public MDIMainFrm.TrendMode TimeTrendMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTimeTrendMode; }
            set
            {
                // The mode is stored before either window call, so SetTrendGraphMode sees the new
                // value.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTimeTrendMode = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SetTrendGraphMode();
                }
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES tempSROESData;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROESData = MDIMainFrm.m_TCPSROESData[(MDIMainFrm.SelDevIndex - 20)];
                    else
                        tempSROESData = MDIMainFrm.m_SROESData[0];
                    if (tempSROESData != null)
                        tempSROESData.SetTrendGraphMode();
                }
            }
        }        
        /// <summary>
        /// Stores the line colour, then calls changeLineColor on the spectrum or SROES window with
        /// the device index. That call reads the stored colour.
        /// </summary>
        [CategoryAttribute("4. Graph"), DisplayName("Line Color"), DescriptionAttribute("Graph Line Color")]
        public Color linecolor
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].linecolor; }
            set
            {                
				// The colour is kept even when no window is open, so a window opened later can use
				// it.
				MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].linecolor = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changeLineColor(MDIMainFrm.SelDevIndex);                        
                }
                // SP_SPEA uses the same DataSROES selection as the other setters, and a null
                // window is skipped.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES tempSROESData;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROESData = MDIMainFrm.m_TCPSROESData[(MDIMainFrm.SelDevIndex - 20)];
                    else
                        tempSROESData = MDIMainFrm.m_SROESData[0];
                    if (tempSROESData != null)
                        tempSROESData.changeLineColor(MDIMainFrm.SelDevIndex);
                }
            }
        }
        /// <summary>
        /// The raw plot flag and the plot history capacity are stored with no validation, so any
        /// int, including 0 or a negative number, is accepted for the capacity.
        /// </summary>
        [CategoryAttribute("4. Graph"), DisplayName("View raw data plot"), DescriptionAttribute("view raw data plot")]
        public bool viewRawPlot
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].viewRawPlot; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].viewRawPlot = value;
            }
        }
        /// <summary>
        /// Stored as given.
        /// </summary>
        [CategoryAttribute("4. Graph"), DisplayName("Plot history capacity"), DescriptionAttribute("Plot history capacity")]
        public int PlotHistoryCapacity
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].PlotHistoryCapacity; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].PlotHistoryCapacity = value;
            }
        }
        #endregion

        #region 5. Signal Processing
        /// <summary>
        /// The filter choice and the Savitzky-Golay use flag are stored directly.
        /// </summary>
        [CategoryAttribute("5. Signal Processing"), DisplayName("Filter"), DescriptionAttribute("Set Filter")]
        public MDIMainFrm.CFilter Filter
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pFilter; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pFilter = value;
            }
        }
        /// <summary>
        /// Stored directly with no other effect.
        /// </summary>
        [CategoryAttribute("5. Signal Processing"), DisplayName("Use")]
        [DescriptionAttribute("Filter Use")]
        public bool savitzkyUse
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_use; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_use = value;
            }
        }
        /// <summary>
        /// Filter order must be at least 1.
        /// </summary>
        [CategoryAttribute("5. Signal Processing"), DisplayName("Order")]
        [DescriptionAttribute("Filter Order")]
        public int savitzkyOrder
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_order; }
            set
            {
                if (value > 0)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_order = value;

                }
                else
                    MessageBox.Show("The value is greater than or equal 1", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Side points must be at least 2, since the check is value greater than 1.
        /// </summary>
        [CategoryAttribute("5. Signal Processing"), DisplayName("Side point")]
        [DescriptionAttribute("Filter Side point")]
        public int savitskySidepoint
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_point; }
            set
            {
                if (value > 1)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_point = value;
                }
                else
                    MessageBox.Show("The value is greater than or equal 2", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Boxcar averaging flag, stored as given.
        /// </summary>
        [CategoryAttribute("5. Signal Processing"), DisplayName("BoxcarAVG Use")]
        [DescriptionAttribute("BoxcarAVG Use")]
        public bool BOXCARUSE
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_use = value; }
        }

        /// <summary>
        /// Boxcar point accepts 1 to 100 inclusive.
        /// </summary>
        [CategoryAttribute("5. Signal Processing"), DisplayName("BoxcarAVG Point")]
        [DescriptionAttribute("BoxcarAVG Point")]
        public int BOXCAR_Pnt
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_Point; }
            set
            {
                if (value > 0 && value <= 100)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_Point = value;
                else
                    MessageBox.Show("Boxcar Point must be set between 1~100", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// FFT use flag, stored as given.
        /// </summary>
        [CategoryAttribute("5. Signal Processing"), DisplayName("FFT Use")]
        [DescriptionAttribute("FFT Use")]
        public bool FFTUSE
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_use = value; }
        }

        /// <summary>
        /// Cut-off as a percentage, 1 to 100 inclusive.
        /// </summary>
        [CategoryAttribute("5. Signal Processing"), DisplayName("Frequency Cut-Off")]
        [DescriptionAttribute("Frequency Cut-Off (%)")]
        public int FreqCutOff
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_Per; }
            set
            {
                if (value > 0 && value <= 100)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_Per = value;

                }
                else
                    MessageBox.Show("The frequency value must be set between 1~100(%)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region 6. Find Peak
        /// <summary>
        /// Peak method is stored directly. The find-peak limits below are checked on entry only.
        /// </summary>
        [CategoryAttribute("6. Find Peak"), DisplayName("Method"), DescriptionAttribute("Set Find Peak Method")]
        public MDIMainFrm.PeakMethod PeakMethod
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pPeakMethod; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pPeakMethod = value;
            }
        }

        /// <summary>
        /// Accepts values strictly greater than 0.1 and up to 100 inclusive.
        /// </summary>
        [CategoryAttribute("6. Find Peak"), DisplayName("Noise Multiplier"), DescriptionAttribute("Set Find Peak Noise Multiplier")]
        public double NoiseMulti
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].NoiseMultiplier; }
            set
            {
                if (value > 0.1 && value <= 100)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].NoiseMultiplier = value;

                }
                else
                    MessageBox.Show("The noise multiplier value must be set between 0.1~100 ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Threshold percentage, 1 to 100 inclusive.
        /// </summary>
        [CategoryAttribute("6. Find Peak"), DisplayName("Threshold(%)"), DescriptionAttribute("Set Find Peak Threshold")]
        public int Threshold
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Threshold; }
            set
            {
                if (value > 0 && value <= 100)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Threshold = value;

                }
                else
                    MessageBox.Show("The threshold value must be set between 1~100(%) ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Window width must be greater than 1, so 2 is the smallest accepted value.
        /// </summary>
        [CategoryAttribute("6. Find Peak"), DisplayName("WD Width"), DescriptionAttribute("Set Find Peak WD Width")]
        public int WDWidth
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].wdWidth; }
            set
            {
                if (value > 1)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].wdWidth = value;
                }
                else
                    MessageBox.Show("The value is greater than or equal 3", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region 8. Record
        /// <summary>
        /// Record format is stored for every selected index except 31, where the setter does
        /// nothing.
        /// </summary>
        [CategoryAttribute("8. Record"), DisplayName("Record format"), DescriptionAttribute("Record format")]
        public MDIMainFrm.SRFormat saveformat
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSRFormat; }
            set
            {
                if (MDIMainFrm.SelDevIndex != 31)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSRFormat = value;
            }
        }
        /// <summary>
        /// The parameter and raw data flags are stored as given. Their descriptions tie them to the
        /// Excel record format.
        /// </summary>
        [CategoryAttribute("8. Record"), DisplayName("Save Parameter Data"), DescriptionAttribute("Only Excel mode")]
        public bool SaveParam
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveParam; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveParam = value;
            }
        }
        /// <summary>
        /// Stored directly with no other effect.
        /// </summary>
        [CategoryAttribute("8. Record"), DisplayName("Save Raw Data"), DescriptionAttribute("Only Excel mode")]
        public bool SaveRaw
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveRaw; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveRaw = value;
            }
        }
        /// <summary>
        /// Choosing the mode does not recompute the converted record limit. That only happens when
        /// Value below is set.
        /// </summary>
        [CategoryAttribute("8. Record"), DisplayName("Record Mode"), DescriptionAttribute("Set Record Mode.")]
        public MDIMainFrm.CRecordMode RecodeMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode = value;
            }
        }

        /// <summary>
        /// Record limit whose unit depends on the record mode. Besides storing it, the setter
        /// pushes the converted amount to the window's data processing object.
        /// </summary>
        [CategoryAttribute("8. Record"), DisplayName("Value"), DescriptionAttribute("DataSize Mode : Mb(MegaByte)\nPeriod Mode : minutes")]
        public int period
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_value; }
            set
            {
                // The value's unit follows the record mode. In Period mode it is minutes,
                // converted to 100 ns ticks as value × 10,000,000 × 60, so 5 minutes becomes
                // 3,000,000,000 ticks. The long literals keep this from overflowing int. In
                // DataSize mode it is megabytes, converted as value × 1,048,576, so 5 MB becomes
                // 5,242,880 bytes, in long arithmetic too.
                // The raw value is stored in both modes, but only the quantity for the current
                // mode is updated, so switching the mode later does not recompute anything.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_value = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    {
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.Period)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RdStartTimeProperty = value * 10000000L * 60L;
                        else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RdFileSize = (int)value * 1048576L;
                    }
                }
                // For SP_SPEA the same conversion goes to the pDataProcessing of the DataSROES
                // chosen by the TCP/IP or serial lookup. If that window is null, only rd_value is
                // stored.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES tempSROESData;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROESData = MDIMainFrm.m_TCPSROESData[(MDIMainFrm.SelDevIndex - 20)];
                    else
                        tempSROESData = MDIMainFrm.m_SROESData[0];
                    if (tempSROESData != null)
                    {
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.Period)
                            tempSROESData.pDataProcessing.RdStartTimeProperty = value * 10000000L * 60L;
                        else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                            tempSROESData.pDataProcessing.RdFileSize = (int)value * 1048576L;
                    }
                }
            }
        }
        /// <summary>
        /// Sampling interval in milliseconds. It is stored only for SP_SPECTROMETER and SP_SPEA,
        /// and other application types ignore the edit.
        /// </summary>
        [CategoryAttribute("8. Record"), DisplayName("Sampling interval(ms)"), DescriptionAttribute("Set Sampling interval \n Unit is millisecond")]
        public int interval
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval; }
            set
            {
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    // Value × 10000 turns milliseconds into 100 ns ticks, so 250 ms becomes
                    // 2,500,000 ticks for ElapseProperty. The value is stored even if no window is
                    // open.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval = value;
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ElapseProperty = value * 10000;
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                { 
                    // SP_SPEA stores the interval, then gives the same tick conversion to the
                    // DataSROES window picked by the TCP/IP or serial lookup.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval = value;
                    DataSROES tempSROESData;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROESData = MDIMainFrm.m_TCPSROESData[(MDIMainFrm.SelDevIndex - 20)];
                    else
                        tempSROESData = MDIMainFrm.m_SROESData[0];
                    // A null SROES window skips the tick update, but rd_interval has already been
                    // stored above.
                    if (tempSROESData != null)
                        tempSROESData.pDataProcessing.ElapseProperty = value * 10000;
                }
            }
        }
        #endregion
    }
}
