/*
 * Presents the selected spectrometer and the SPEA stage in a PropertyGrid. It stores nothing
 * itself: each getter and setter reads or writes the static state in MDIMainFrm, so one instance
 * always reflects whichever device is selected when the grid reads it. Setting the integration
 * time checks it against the device's limits, stores it, and then updates the matching data
 * window. The writable stage values go into the shared stage record and are then passed to Save,
 * which writes the file only when the stage has been identified. Properties with only a getter
 * appear read-only in the grid.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValteVio.PropertiesClass
{
    // Where the Properties in the PropertyGrid appear
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SPEAPropertiesClass
    {
        #region Device
        /// <summary>
        /// The device settings are those of the SPEA head at MDIMainFrm.SelDevIndex at the moment
        /// of access; its window is m_TCPSROESData[SelDevIndex - 20] on Ethernet and
        /// m_SROESData[0] on USB. The stage settings are the one MDIMainFrm.m_SPEAHWInfo; an edit
        /// is written at once to config\SPEAInfo-LinearSerial.config through
        /// SPEAProperties.SPEAHWInfoSave, in the file's current calibration mode (the lens
        /// constants are kept by mode 0), once StageInit has found the linear stage.
        /// </summary>
        [Category("1. Device")]
        [DisplayName("Model Name")]
        [Description("Device Model Name")]
        public StringBuilder Model
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel; }
        }
        /// <summary>
        /// The number prefixes on the category names keep the grid's alphabetical category sort in
        /// the order Device, Device Setting, SPEA Stage.
        /// </summary>
        [Category("1. Device")]
        [DisplayName("Serial Name")]
        [Description("Device Serial Number")]
        public StringBuilder Serial
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial; }
        }
        [Category("1. Device")]
        [Description("Device Interface Type")]
        [DisplayName("Device Type")]
        public string DeviceType
        {
            // SROESWindow compares this text exactly with "TCP/IP" to choose between the Ethernet
            // and USB window arrays.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType; }
        }
        #endregion

        #region Device Setting
        [Category("2. Device Setting")]
        [DisplayName("Integration time(ms)")]
        [Description("Integration Time(ms)")]
        public double Intergration_Time
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime; }
            set
            {
                // An out-of-range entry shows the warning and keeps the stored value.
                if (value < MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntTimeMin || value > MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntTimeMax)
                {
                    // The bounds are inclusive. With limits of 1 and 1000, entering 1000 is
                    // accepted, while 1500 shows "between 1 - 1000." and leaves the old value in
                    // place.
                    MessageBox.Show("The exposure time value must be set between " + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntTimeMin.ToString() + " - " + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntTimeMax.ToString() + ".", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The value is stored before the window lookup, so the new time is kept even when
                // no window is found.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime = value;
                // If the lookup yields null, only the stored setting changes and no status text or
                // device update happens.
                DataSROES m_data = SROESWindow();
                if (m_data != null)
                {
                    // The status bar shows three decimals, so 12.5 is displayed as "12.500ms".
                    m_data.IntTimeStatus.Text = value.ToString("F3") + "ms";
                    m_data.ChangeIntegrationTime(true);
                }
            }
        }
        [Category("2. Device Setting")]
        [DisplayName("Dark Correction")]
        [Description("Dark Correction")]
        public bool DarkCorrection
        {
            // Only the flag is stored here; unlike the integration time, no data window is
            // notified.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection = value; }
        }

        /// <summary>
        /// Ethernet devices are numbered from 20 up. For SelDevIndex 23 this returns
        /// m_TCPSROESData[3], and any other device type returns slot 0 of m_SROESData.
        /// </summary>
        private static DataSROES SROESWindow()
        {
            if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                return MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
            return MDIMainFrm.m_SROESData[0];
        }
        #endregion

        #region SPEA Stage
        [Category("3. SPEA Stage")]
        [DisplayName("Linear Stage Serial")]
        [Description("Serial number of the lens stage controller; names the SPEA calibration file")]
        public string LinearSerial
        {
            get { return MDIMainFrm.m_SPEAHWInfo.LinearSerial; }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("X Stage Connected")]
        [Description("Rotation stage connected")]
        public bool XLensConnected
        {
            get { return MDIMainFrm.m_SPEAHWInfo.bXLensConnected; }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("Y Stage Connected")]
        [Description("Lens stage connected")]
        public bool YLensConnected
        {
            get { return MDIMainFrm.m_SPEAHWInfo.bYLensConnected; }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("Calibration Mode")]
        [Description("0: lens equation (M1, M2, H, P1, P2, F), 1: distance table")]
        public int CalMode
        {
            // The mode has no setter, so it cannot be changed from the grid; Save passes it
            // through unchanged.
            get { return MDIMainFrm.m_SPEAHWInfo.SPEACalMode; }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("M1")]
        [Description("Lens constant M1(mm)")]
        public double M1
        {
            get { return MDIMainFrm.m_SPEAHWInfo.M1; }
            // Each edit is written as soon as it is made, so changing all six lens constants
            // rewrites the file six times.
            set { MDIMainFrm.m_SPEAHWInfo.M1 = value; Save(); }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("M2")]
        [Description("Lens constant M2(mm)")]
        public double M2
        {
            get { return MDIMainFrm.m_SPEAHWInfo.M2; }
            set { MDIMainFrm.m_SPEAHWInfo.M2 = value; Save(); }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("H")]
        [Description("Lens constant H(mm)")]
        public double H
        {
            get { return MDIMainFrm.m_SPEAHWInfo.H; }
            set { MDIMainFrm.m_SPEAHWInfo.H = value; Save(); }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("P1")]
        [Description("Lens constant P1(mm), working distances below 1000mm")]
        public double P1
        {
            get { return MDIMainFrm.m_SPEAHWInfo.P1; }
            set { MDIMainFrm.m_SPEAHWInfo.P1 = value; Save(); }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("P2")]
        [Description("Lens constant P2(mm), working distances from 1000mm")]
        public double P2
        {
            get { return MDIMainFrm.m_SPEAHWInfo.P2; }
            set { MDIMainFrm.m_SPEAHWInfo.P2 = value; Save(); }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("F")]
        [Description("Lens focal length F(mm)")]
        public double F
        {
            get { return MDIMainFrm.m_SPEAHWInfo.F; }
            set { MDIMainFrm.m_SPEAHWInfo.F = value; Save(); }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("Acceleration")]
        [Description("Acceleration of the lens stage; applied at the next Stage Init")]
        public int Acceleration
        {
            get { return MDIMainFrm.m_SPEAHWInfo.Acceleration; }
            set { MDIMainFrm.m_SPEAHWInfo.Acceleration = value; Save(); }
        }
        [Category("3. SPEA Stage")]
        [DisplayName("Max Speed")]
        [Description("Maximum speed of the lens stage; applied at the next Stage Init")]
        public int MaxSpeed
        {
            get { return MDIMainFrm.m_SPEAHWInfo.MaxSpeed; }
            set { MDIMainFrm.m_SPEAHWInfo.MaxSpeed = value; Save(); }
        }

        /// <summary>
        /// If Save returns early, the new value stays in m_SPEAHWInfo for this session, but the
        /// file is not changed.
        /// </summary>
        private static void Save()
        {
            // The file is named after the linear stage, so nothing is written before it is known.
            if (string.IsNullOrEmpty(MDIMainFrm.m_SPEAHWInfo.LinearSerial)) return;
            // Outside mode 0, the file also needs the distance table, so nothing is written while
            // Distance or ActPosition is null.
            if (MDIMainFrm.m_SPEAHWInfo.SPEACalMode != 0 && (MDIMainFrm.m_SPEAHWInfo.Distance == null || MDIMainFrm.m_SPEAHWInfo.ActPosition == null)) return;
            // Passing the current SPEACalMode keeps the file in the mode it already had.
            DeviceInit.m_SPEAProperties.SPEAHWInfoSave(MDIMainFrm.m_SPEAHWInfo, MDIMainFrm.m_SPEAHWInfo.SPEACalMode);
        }
        #endregion
    }
}
