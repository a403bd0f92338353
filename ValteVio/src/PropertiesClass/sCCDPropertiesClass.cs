/*
 * Shows the settings of one selected device in a property grid and pushes edits on to that
 * device's open window. Every getter and setter reads or writes
 * MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex], and the class itself holds no fields, so the
 * grid always shows whichever device index is selected. A setter usually stores the new value
 * first. Then, for many properties, it calls into the open window for that device: the
 * spectrometer window in m_SpectraData at the same index, or a SPEA window taken from
 * m_TCPSROESData or m_SROESData. Out-of-range numbers show a warning box and leave the stored
 * value as it was. The numeric prefixes on the categories keep them in display order, because the
 * grid sorts category names as text.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ValteVio.PropertiesClass
{
    /// <summary>
    /// Grid-facing wrapper around the settings of the selected device. Every property reads and
    /// writes MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex], so changing SelDevIndex re-targets
    /// the whole grid without a new instance.
    /// </summary>
    public class sCCDPropertiesClass
    {
        /// <summary>
        /// Read-only because there is no setter. The grid shows the StringBuilder held in the
        /// settings, not a copy made here.
        /// </summary>
        [CategoryAttribute("1. Device"), DisplayName("Model Name"), Description("Device Model Name")]
        public StringBuilder Model
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel; }
        }

        /// <summary>
        /// Display-only: only a getter exists, so the grid shows the serial number from the
        /// selected device's settings without offering an edit box.
        /// </summary>
        [CategoryAttribute("1. Device"), DisplayName("Serial Name"), Description("Device Serial Number")]
        public StringBuilder Serial
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial; }
        }

        /// <summary>
        /// Display-only interface type. Several setters below compare this exact text with "TCP/IP"
        /// or "USB CalSensor" to decide which window or table a change goes to, so its spelling
        /// controls that routing.
        /// </summary>
        [CategoryAttribute("1. Device"), DisplayName("Device Type"), Description("Device Interface Type")]
        public String DeviceType
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType; }
        }


        /// <summary>
        /// Organization and Operator are plain stored strings. Changing them writes only the
        /// settings entry, and no window is told of the new value.
        /// </summary>
        [CategoryAttribute("2. Project Description"), DisplayName("Organization"), Description("Organization")]
        public String Organization
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOrganization; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOrganization = value; }

        }

        [CategoryAttribute("2. Project Description"), DisplayName("Operator"), Description("Operator")]
        public String Operator
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOperator; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOperator = value; }
        }

        /// <summary>
        /// The window's changePrjName receives only the device index, not the new name, so the name
        /// has to be in the settings before that call is made.
        /// </summary>
        [CategoryAttribute("2. Project Description"), DisplayName("Project Name"), Description("Project Name")]
        public String ProjectName
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].prjName; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].prjName = value;

                // Spectrometer windows are found by device index. SPEA windows are looked up
                // through the TCP/IP or SROES tables, and this same pattern repeats in the setters
                // below.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    // When no spectrometer window is open for this index, the slot is null and the
                    // new name is only stored.
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changePrjName(MDIMainFrm.SelDevIndex);
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES tempSROES;
                    // TCP/IP devices map to m_TCPSROESData at SelDevIndex - 20, so a TCP/IP device
                    // must sit at index 20 or above. Every other SPEA device shares
                    // m_SROESData[0].
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        tempSROES = MDIMainFrm.m_SROESData[0];
                    
                    // A missing SPEA window, meaning a null table entry, leaves the stored name as
                    // the only change.
                    if (tempSROES != null)
                        tempSROES.changePrjName(MDIMainFrm.SelDevIndex);
                }
            }
        }


        /// <summary>
        /// Unlike ProjectName, the sample name is only stored, and no open window is notified.
        /// </summary>
        [CategoryAttribute("2. Project Description"), DisplayName("Sample Name"), Description("Sample Name")]
        public String SampleName
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].sampleName; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].sampleName = value;
            }
        }

        /// <summary>
        /// Any double is accepted, with no range check. The value is stored and then sent to the
        /// open window that matches the device's application type: a spectrometer window or a SPEA
        /// window.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Integration time(ms)"), Description("Integration Time(ms)")]
        public double Intergration_Time
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime; }
            set
            {
                // The stored value is updated before the open window is told, so
                // ChangeIntegrationTime reads the new value.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime = value;

                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    {
                        // The caption uses one decimal place. For example, 20 becomes "20.0ms" and
                        // 12.34 becomes "12.3ms".
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].barIntTimeStatus.Caption = value.ToString("F1") + "ms";

                        // For a USB CalSensor the status bar shows the integration time stored in
                        // settings entry 30, not the value just typed.
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "USB CalSensor")
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].barIntTimeStatus.Caption = MDIMainFrm.m_properties[30].IntegrationTime.ToString("F1") + "ms";

                        // The value is sent to the device and the status caption is updated.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].ChangeIntegrationTime(true);
                    }
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    // The SPEA window is found by the same TCP/IP or shared-table lookup as in
                    // ProjectName. There is no USB CalSensor override on this path.
                    DataSROES tempSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        tempSROES = MDIMainFrm.m_SROESData[0];
                    if (tempSROES != null)
                    {
                        // SPEA windows show the time in IntTimeStatus.Text rather than in a status
                        // bar caption. After the caption is set, ChangeIntegrationTime(true) runs
                        // just as in the spectrometer branch.
                        tempSROES.IntTimeStatus.Text = value.ToString("F1") + "ms";
                        tempSROES.ChangeIntegrationTime(true);
                    }
                }
            }
        }


        /// <summary>
        /// No range check is made here. Whether a new gain is kept depends only on the boolean that
        /// SetGain returns, and the window's presence only decides whether SetGain is called at
        /// all.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Gain"), Description("Hardware Gain (1~1023)")]
        public double Gain
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Gain;
            }
            set
            {
                // The gain reaches the device only when a spectrometer window is open for this
                // index. If there is none, the edit is dropped and the old value stays.
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                {
                    // The call goes through the single library object DeviceInit.m_KSPLibsCCD, not
                    // through the window at SelDevIndex. The window check above only gates whether
                    // the call is made.
                    bool suc = DeviceInit.m_KSPLibsCCD.SetGain(value);
                    // The setting is stored only after the device accepts it, so the grid never
                    // shows a gain the hardware refused.
                    if (suc == true)
                        MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Gain = value;
                }
            }
        }
        [CategoryAttribute("3. Device Setting"), DisplayName("BlackLevel"), Description("BlackLevel (1~1024)")]
        public double Black
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].blackLevel;
            }
            set
            {
                // Same rule as Gain: the value is kept only when the device call succeeds and a
                // window exists.
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                {
                    // As with Gain, a false return from SetBlackLevel leaves blackLevel untouched,
                    // so the grid goes on showing the previous level after the edit.
                    bool suc = DeviceInit.m_KSPLibsCCD.SetBlackLevel(value);
                    if (suc == true)
                        MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].blackLevel = value;
                }
            }
        }
        [CategoryAttribute("3. Device Setting"), DisplayName("Time Average"), Description("Time Average")]
        public int Time_Average
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TimeAverage; }
            set
            {
                // Values below 1 are rejected and the stored average stays as it was.
                if (value >= 1)
                {
                    // The average is stored before the TCP/IP push and the window update below, so
                    // both run only after the settings hold the new value.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TimeAverage = value;

                    // TCP/IP sensor: send the changed setting when TimeAverage is set
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                    {
                        // The TCP/IP test comes before the application-type test. A TCP/IP device
                        // that is not a SPEA device skips the setup push and goes straight to the
                        // window update further down.
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                        {
                            // This branch reads m_TCPSROESData at SelDevIndex - 20 directly. There
                            // is no fallback to m_SROESData[0], because it is reached only for
                            // TCP/IP devices.
                            DataSROES tempSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                            if (tempSROES != null)
                            {
                                // The setup payload is updated before SetupOES runs. SetupOES
                                // receives the device index cast to short.
                                tempSROES.pDataProcessing.updateSROESSetupPayload();
                                tempSROES.pDataProcessing.TCPToolBoxDev.SetupOES((short)MDIMainFrm.SelDevIndex);
                            }
                        }

                    }
                    // The open window is asked to apply the new configuration, when a
                    // spectrometer window exists for this index.
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].InvokeProgressState(MDIMainFrm.EnumProgressState.setConfig);

                }

                else
                    System.Windows.Forms.MessageBox.Show("The value is greater than or equal 1", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        [CategoryAttribute("3. Device Setting"), DisplayName("Acquisition Interval(ms)"), Description("Acquisition Interval(ms)")]
        public int Acq_Interval
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].AcqInterval; }
            set
            {
                // Accepts 0 to 10000 ms inclusive. A value of 0 is allowed.
                if ((value >= 0) && (value <= 10000))
                {

                    // The interval is stored first. A window is asked to apply its configuration
                    // only if one is open for this index; otherwise only the setting changes.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].AcqInterval = value;
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].InvokeProgressState(MDIMainFrm.EnumProgressState.setConfig);
                }
                else
                    System.Windows.Forms.MessageBox.Show("The acquisition interval time value must be set between 0 - 10000ms", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Changing the trigger mode also changes what the Timing row shows, because Internal and
        /// External each keep their own timing text. No window is notified here.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Trigger Mode"), Description("Set Trigger Mode")]
        public MDIMainFrm.CTrgMode TriggerMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode = value;
            }

        }
        /// <summary>
        /// The list of choices comes from TimingConverter. The text shown depends on the current
        /// trigger mode.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Timing"), Description("Set Trigger Mode"), Browsable(true), TypeConverter(typeof(TimingConverter))]
        public string TimingMode
        {
            get
            {
                string temp = string.Empty;
                // Internal and External modes each keep their own timing text. When none has been
                // chosen yet, the first entry of that mode's list is shown. An empty list, or any
                // other trigger mode, shows an empty string.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode == MDIMainFrm.CTrgMode.Internal)
                {
                    // Null means no timing has been chosen yet. An empty string is not null, so it
                    // is returned as it stands and the list's first entry is not used.
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTiming != null)
                    {
                        temp = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTiming;
                    }
                    else
                    {
                        // The list is read with no null check, so strIntTimingList has to exist
                        // whenever strIntTiming is null in Internal mode.
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTimingList.Length > 0)
                        {
                            temp = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTimingList[0];
                        }
                    }
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode == MDIMainFrm.CTrgMode.External)
                {
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTiming != null)
                    {
                        temp = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTiming;
                    }
                    else
                    {
                        // The same rule applies to External mode: strExtTimingList must exist
                        // whenever strExtTiming is null.
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTimingList.Length > 0)
                        {
                            temp = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTimingList[0];
                        }
                    }
                }
                
                // When the fallback is used, the first list entry is only displayed and is not
                // written back. strIntTiming or strExtTiming stays null until the setter below
                // stores a value.
                return temp;
            }
            set
            {
                // The value is stored as given, with no check that it appears in the current
                // mode's list.
                string temp = value;
                // Only the timing of the active trigger mode is stored. In any other mode the edit
                // has no effect.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode == MDIMainFrm.CTrgMode.Internal)
                {
                    // Once set, strIntTiming replaces the list fallback in the getter, so later
                    // reads show this text instead of the list's first entry.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTiming = temp;
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode == MDIMainFrm.CTrgMode.External)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTiming = temp;
                }
            }
        }

        /// <summary>
        /// Only a getter exists, so the grid shows the selected analysis file name but gives no way
        /// to change it from this row.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Analysis Config"), Description("Select analysis config file")]
        public String SelAnalysis
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].SelAnalFile; }
        }

        /// <summary>
        /// The flag is stored before any window is touched. The SPEA path uses the same table
        /// lookup as the other setters.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Auto Dark"), Description("Auto Dark Correction")]
        public bool OffsetACorrection
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr = value;
                // AutoDarkCor is called only when the device's window is open.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    // With no spectrometer window open, the early return leaves the stored flag as
                    // the only change, and AutoDarkCor is not called.
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] == null)
                        return;
                    // The stored flag is read back rather than value. The two are equal here, so
                    // AutoDarkCor receives the new state.
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr == true)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].AutoDarkCor(true);
                    else
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].AutoDarkCor(false);
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES tempSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        tempSROES = MDIMainFrm.m_SROESData[0];

                    // A missing SPEA window also returns early, after the flag has been stored.
                    if (tempSROES == null)
                        return;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr == true)
                        tempSROES.AutoDarkCor(true);
                    else
                        tempSROES.AutoDarkCor(false);
                }
            }
        }

        /// <summary>
        /// Fractional offsets such as 12.5 are accepted because the bounds are compared as doubles.
        /// The offset is only stored, and no window is told.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Offset value"), Description("Offset value")]
        public double OffsetValue
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetVal; }
            set
            {
                // Accepts 0 to 10000 inclusive. Out-of-range input leaves the old offset in place.
                if ((value >= 0) && (value <= 10000))
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetVal = value;
                }
                else
                    System.Windows.Forms.MessageBox.Show("The offset time value must be set between 0 - 10000.", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }



        /// <summary>
        /// Dark Correction is a plain stored flag. Unlike Auto Dark, it triggers no window call
        /// here.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Dark Correction"), Description("Dark Correction")]
        public bool DarkCorrection
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection = value; }
        }
        [CategoryAttribute("3. Device Setting"), DisplayName("Bad Pixel"), Description("Bad Pixel")]
        public String BadPixel
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixel; }
            set
            {
                // The raw text is stored first. It is cleared again below if it cannot be parsed.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixel = value;
                // Each comma-separated piece is parsed on its own. A trailing comma, as in "3,7,",
                // leaves an empty last piece.
                string[] split = value.Split(',');
                // An empty string is tested separately because "".Split(',') still returns one
                // element.
                if ((value != "") && (split.Length > 0))
                {
                    // The user enters 1-based pixel numbers and they are stored 0-based. For
                    // example, "3,7" becomes {2, 6}.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixelArray = new int[split.Length];
                    try
                    {
                        for (int i = 0; i < split.Length; i++)
                        {
                            // Int32.Parse accepts surrounding spaces, so "3, 7" gives {2, 6}. An
                            // empty piece, as in "3,,7", throws and clears both fields. An entry
                            // of 0 becomes -1, and no bound is checked against the pixel count.
                            MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixelArray[i] = Int32.Parse(split[i]) - 1;
                        }
                    }
                    catch
                    {
                        // If any entry is not a number, both the text and the array are cleared,
                        // so no partial list is kept.
                        System.Windows.Forms.MessageBox.Show("The value is not a pixel number.", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixel = "";
                        MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixelArray = null;
                    }
                }
                else
                {
                    // Empty input removes every bad-pixel entry.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixel = "";
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixelArray = null;
                }
            }
        }


        /// <summary>
        /// VerticalFlip, NonlinearityUse and IrradianceUse are plain flags kept in the settings.
        /// Nothing is pushed to an open window when they change.
        /// </summary>
        [CategoryAttribute("3. Device Setting"), DisplayName("Vertical Flip"), Description("Vertical Flip")]
        public bool VerticalFlip
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].verticalFlip; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].verticalFlip = value; }
        }

        [CategoryAttribute("3. Device Setting"), DisplayName("Nonlinearity Cal. Use"), Description("Nonlinearity Calibration use")]
        public bool NonlinearityUse
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].nonlinearity_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].nonlinearity_use = value; }
        }

        [CategoryAttribute("3. Device Setting"), DisplayName("Irradiance Cal. Use"), Description("Irradian Calibration use")]
        public bool IrradianceUse
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].irradiance_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].irradiance_use = value; }
        }


        [CategoryAttribute("4. Graph"), DisplayName("View Mode"), Description("Set View Mode")]
        public MDIMainFrm.CViewMode ViewMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pViewMode; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pViewMode = value;

                // Spectrometer and SPEA windows each redraw their own X range from the stored view
                // mode.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changeXrange(MDIMainFrm.SelDevIndex);
                }

                // This is a separate if rather than an else-if. Since eAPPType can equal only one
                // of the two types, at most one window is redrawn.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES tempSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        tempSROES = MDIMainFrm.m_SROESData[0];
                    if (tempSROES != null)
                        tempSROES.changeXrange(MDIMainFrm.SelDevIndex);
                }
            }

        }

        [CategoryAttribute("4. Graph"), DisplayName("Y-Axix Format"), Description("Set Label Format")]
        public MDIMainFrm.CLabelFormat YLabelFormat
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat = value;
                // Numeric mode uses general format with 5 significant digits, for example 12345.
                // Any other mode uses scientific notation with 4 decimals, for example
                // 1.2345E+004. The same format applies to range editing and to the axis labels.
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] == null)
                    return;
                // There is no SPEA branch here. The axis format is applied only through
                // m_SpectraData, whatever eAPPType is, and with no window only the stored format
                // changes.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat == MDIMainFrm.CLabelFormat.Numeric)
                {
                    // Both settings are written in each branch, so range editing and axis labels
                    // keep the same format. The cast requires yAxis1.MajorDivisions to be a
                    // ScaleLabeledDivisions.
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("G5");
                    ((ScaleLabeledDivisions)MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.MajorDivisions).LabelFormat = new FormatString(FormatStringMode.Numeric, "G5");
                }
                else
                {
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("E4");
                    ((ScaleLabeledDivisions)MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.MajorDivisions).LabelFormat = new FormatString(FormatStringMode.Numeric, "E4");
                }
            }
        }

        [CategoryAttribute("4. Graph"), DisplayName("Y-Axis Max"), Description("max value is greater than of equal 1000.")]
        public int yAxisMax
        {
            // 1000 itself passes, and 999 is refused with a warning box, leaving the stored
            // maximum unchanged.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].YAxisMaxValue; }
            set
            {
                // Only values of 1000 or more are stored. Reset is then clicked so the graph takes
                // up the new maximum.
                if (value >= 1000)
                {
                    // PerformClick raises the Reset button's Click event as if the user had
                    // clicked it, so the button's handler runs right here, inside the setter.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].YAxisMaxValue = value;
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].Reset.PerformClick();

                }
                else
                    System.Windows.Forms.MessageBox.Show("The value is greater than or equal 10000", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }


        [CategoryAttribute("4. Graph"), DisplayName("View time trend"), Description("View time trend")]
        public bool viewTimeTrend
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].bviewTrend; }
            set
            {
                // The value passed in is not stored. Clicking the timeline button toggles the
                // trend view, and that button is expected to update bviewTrend.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    // Because the click toggles, the outcome depends on the view's current state
                    // rather than on the value passed in. SPEA windows are not handled by this
                    // setter.
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].bTimeline.PerformClick();
                }
            }
        }

        [CategoryAttribute("4. Graph"), DisplayName("Time trend Mode"), Description("Time trend Mode")]
        public MDIMainFrm.TrendMode TimeTrendMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTimeTrendMode; }
            set
            {
                // SetTrendGraphMode takes no arguments, so the new mode is stored before either
                // window's call is made.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTimeTrendMode = value;

                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SetTrendGraphMode();
                }

                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES tempSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        tempSROES = MDIMainFrm.m_SROESData[0];
                    
                    if (tempSROES != null)
                        tempSROES.SetTrendGraphMode();
                }
            }
        }

        [CategoryAttribute("4. Graph"), DisplayName("Line Color"), Description("Graph Line Color")]
        public Color linecolor
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].linecolor; }
            set
            {
                // Any Color is accepted. changeLineColor receives only the device index, so the
                // color is stored before it is called.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].linecolor = value;

                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changeLineColor(MDIMainFrm.SelDevIndex);
                }

                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES tempSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        tempSROES = MDIMainFrm.m_SROESData[0];
                    if (tempSROES != null)
                        tempSROES.changeLineColor(MDIMainFrm.SelDevIndex);
                }
            }
        }

        /// <summary>
        /// The raw-plot flag is only stored, and no open window is updated by this setter.
        /// </summary>
        [CategoryAttribute("4. Graph"), DisplayName("View raw data plot"), Description("view raw data plot")]
        public bool viewRawPlot
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].viewRawPlot; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].viewRawPlot = value; }
        }

        /// <summary>
        /// Only spectrometer windows receive the new display mode here. SPEA windows are not
        /// updated by this setter.
        /// </summary>
        [CategoryAttribute("4. Graph"), DisplayName("Spectrum Display Mode"), Description("Spectral Display Mode")]
        public DataProcessing.StartMode eStartMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eStartMode; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eStartMode = value;
                // The display mode is copied into the processing object, and the overlay view
                // counter restarts so the next spectra fill the overlay from the start.
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                {
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.eStartMode = value;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].iOverlayViewCnt = 0;
                }
            }
        }
        [CategoryAttribute("4. Graph"), DisplayName("Overlay Count"), Description("Overlay Count")]
        public int OverlayCount
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].iOverlayCount; }
            set
            {
                // Accepts 1 to 100 overlay plots.
                if (value >0 && value <=100)
                {
                    // With no window open, only the settings value changes, and no plots are built
                    // until something else uses the count.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].iOverlayCount = value;
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    {
                        // The processing object keeps its own overlay count, so it is set next to
                        // the settings value to keep the two equal.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.iOverlayCnt = value;
                        // The overlay restarts from zero so it does not index past the new,
                        // possibly smaller, plot array.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].iOverlayViewCnt = 0;
                        // The count is read before anything is removed, and the loop below then
                        // removes index 5 exactly count - 5 times. For example, 5 base plots, 10
                        // old overlays and 2 loaded plots give a count of 17, so RemoveAt(5) runs
                        // 12 times and leaves 5.
                        int count = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Count;
                        // The first five plots on the graph are kept. Everything after them is
                        // removed: old overlay plots and loaded data plots.
                        if (count > 5)
                        {
                            for (int j = 0; j < (count - 5); j++)
                                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.RemoveAt(5);
                        }
                        // The overlay plots are rebuilt one per count, all on the main axes in a
                        // fixed crimson (220, 20, 60).
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot = new ScatterPlot[value];
                        // A new ScatterPlot array replaces the previous one. With value 3, the new
                        // overlays land at graph indexes 5, 6 and 7 in creation order.
                        for (int i = 0; i < value; i++)
                        {
                            Random rnd = new Random();
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i] = new ScatterPlot();
                            // Each overlay shares the graph's xAxis1 and yAxis1, so a later change
                            // to the Y label format also applies to them.
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].XAxis = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1;
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].YAxis = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1;
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].LineColor = Color.FromArgb(255, 220,20,60);
                            // UserDefinedColor precedence makes the plot use the LineColor set
                            // above rather than a color chosen by the graph.
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;

                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Add(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i]);
                            
                        }
                        // Loaded data plots were removed above, so they are added back after the
                        // overlays to keep them visible.
                        if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot.Count > 0)
                        {
                            // The loaded plots are appended after the overlays. With 3 overlays
                            // and 2 loaded plots, they end up at indexes 8 and 9.
                            for (int i=0; i<MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot.Count; i++)
                                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Add(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot[i].LoadPlot);
                        }
                    }
                }
                else
                    System.Windows.Forms.MessageBox.Show("The Overlay Count value must be set between 1 - 100", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The plot history capacity is stored with no range check and no window update.
        /// </summary>
        [CategoryAttribute("4. Graph"), DisplayName("Plot history capacity"), Description("Plot history capacity")]
        public int PlotHistoryCapacity
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].PlotHistoryCapacity; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].PlotHistoryCapacity = value; }
        }


        /// <summary>
        /// The filter choice and the Savitzky, boxcar and FFT flags below are only stored. Nothing
        /// is recalculated or pushed to a window when they change.
        /// </summary>
        [CategoryAttribute("5. Signal Processing"), DisplayName("Filter"), Description("Set Filter")]
        public MDIMainFrm.CFilter Filter
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pFilter; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pFilter = value; }
        }

        [CategoryAttribute("5. Signal Processing"), DisplayName("Use"), Description("Filter Use")]
        public bool savitzkyUse
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_use = value; }
        }

        /// <summary>
        /// Only the order's lower bound is checked. No check is made against the side point count
        /// below.
        /// </summary>
        [CategoryAttribute("5. Signal Processing"), DisplayName("Order"), Description("Filter Order")]
        public int savitzkyOrder
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_order; }
            set
            {
                // The filter order must be 1 or more.
                if (value > 0)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_order = value;
                }
                else
                    System.Windows.Forms.MessageBox.Show("The value is greater than or equal 1", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        [CategoryAttribute("5. Signal Processing"), DisplayName("Side point"), Description("Filter Side point")]
        public int savitskySidepoint
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_point; }
            set
            {
                // The side point count must be 2 or more.
                if (value > 1)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_point = value;
                }
                else
                    System.Windows.Forms.MessageBox.Show("The value is greater than or equal 2", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        

        [CategoryAttribute("5. Signal Processing"), DisplayName("BoxcarAVG Use"), Description("BoxcarAVG Use")]

        public bool BOXCARUSE
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_use = value; }
        }

        [CategoryAttribute("5. Signal Processing"), DisplayName("BoxcarAVG Point"), Description("BoxcarAVG Point")]
        public int BOXCAR_Pnt
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_Point; }
            set
            {
                // Accepts 1 to 100 points.
                if ((value > 0) && (value <= 100))
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_Point = value;
                else
                    System.Windows.Forms.MessageBox.Show("Boxcar Point must be set between 1~100", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }


        [CategoryAttribute("5. Signal Processing"), DisplayName("FFT Use"), Description("FFT Use")]

        public bool FFTUSE
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_use = value; }
        }

        [CategoryAttribute("5. Signal Processing"), DisplayName("Frequency Cut-Off"), Description("Frequency Cut-Off (%)")]
        public int FreqCutOff
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_Per; }
            set
            {
                // The cut-off is a percentage from 1 to 100.
                if ((value > 0) && (value <= 100))
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_Per = value;
                }
                else
                    System.Windows.Forms.MessageBox.Show("The frequency value must be set between is between 1~100(%)", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The peak method is only stored. The noise multiplier, threshold and window width below
        /// are range-checked, then stored in the same way.
        /// </summary>
        [CategoryAttribute("6. Find Peak"), DisplayName("Method"), Description("Set Find Peak Method")]
        public MDIMainFrm.PeakMethod PeakMethod
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pPeakMethod; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pPeakMethod = value;
            }
        }

        [CategoryAttribute("6. Find Peak"), DisplayName("Noise Multiplier"), Description("Set Find Peak Noise Multiplier")]
        public double NoiseMulti
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].NoiseMultiplier; }
            set
            {
                // The lower bound is exclusive: 0.1 itself is rejected, while 100 is accepted.
                if ((value > 0.1) && (value <= 100))
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].NoiseMultiplier = value;
                }
                else
                    System.Windows.Forms.MessageBox.Show("The noise multiplier value must be set between 0.1~100 ", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        [CategoryAttribute("6. Find Peak"), DisplayName("Threshold(%)"), Description("Set Find Peak Threshold")]
        public int Threshold
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Threshold; }
            set
            {
                // The threshold percentage must be 1 to 100.
                if ((value > 0) && (value <= 100))
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Threshold = value;
                }
                else
                    System.Windows.Forms.MessageBox.Show("The threshold value must be set between 1~100(%) ", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        [CategoryAttribute("6. Find Peak"), DisplayName("WD Width"), Description("Set Find Peak WD Width")]
        public int WDWidth
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].wdWidth; }
            set
            {
                // Values of 2 or more are accepted.
                if (value > 1)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].wdWidth = value;
                }
                else
                    System.Windows.Forms.MessageBox.Show("The value is greater than or equal 3", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        [CategoryAttribute("7. Color Measurement"), DisplayName("Measurement Target"), Description("Set Measurement Target")]
        public MDIMainFrm.ColorMeasurementTarget ColorType
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorMethod; }
            set
            {
                // The enum is kept for the grid, and a numeric code goes into ColorSet. Both are
                // written in this setter, so they stay in step.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorMethod = value;

                // ColorSet uses numeric codes: Illumination is 0 and every other target is 1.
                if (value == MDIMainFrm.ColorMeasurementTarget.Illumination)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ColorTarget = 0;
                else
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ColorTarget = 1;

                // Color values are recalculated with the device's wavelength table as soon as a
                // window exists. This needs DeviceInit.m_CurrentData for this index.
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
            }
        }

        /// <summary>
        /// The enum is stored first. The matching ColorSet code follows, and then the color
        /// recalculation runs.
        /// </summary>
        [CategoryAttribute("7. Color Measurement"), DisplayName("ILLUMINANT"), Description("Set ILLUMINANT")]
        public MDIMainFrm.ILLUMINANT Illuminant
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pIlluminant; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pIlluminant = value;
                // ColorSet codes: A = 0, C = 1, D65 = 2, D50 = 3. Any other value leaves the
                // previous code unchanged.
                if (value == MDIMainFrm.ILLUMINANT.D50)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT = 3;
                else if (value == MDIMainFrm.ILLUMINANT.D65)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT = 2;
                else if (value == MDIMainFrm.ILLUMINANT.C)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT = 1;
                else if (value == MDIMainFrm.ILLUMINANT.A)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT = 0;

                // reSetColor gets the device's wavelength table from DeviceInit.m_CurrentData and
                // the pixel count from the processing object. It runs even when the chain above
                // left the code unchanged.
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
            }
        }

        [CategoryAttribute("7. Color Measurement"), DisplayName("Observer"), Description("Set Observer")]
        public MDIMainFrm.OBSERVER Observer
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pObserver; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pObserver = value;

                // ColorSet codes: CIE1931 = 0 and CIE1964 = 1.
                if (value == MDIMainFrm.OBSERVER.CIE1964)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Observer = 1;
                else if (value == MDIMainFrm.OBSERVER.CIE1931)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Observer = 0;

                // The observer code is written before reSetColor runs. An OBSERVER value other
                // than the two listed leaves the previous code in place.
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
            }
        }

        [CategoryAttribute("7. Color Measurement"), DisplayName("Reference Lab"), Description("Set Reference  Lab")]
        public MDIMainFrm.REFERENCELab ReferenceLab
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pREFERENCELab; }
            set
            {
                // An enum value other than PreviousValue or SetValue leaves ColorSet.ReferenceLab
                // as it was.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pREFERENCELab = value;

                // ColorSet codes: SetValue = 0 and PreviousValue = 1.
                if (value == MDIMainFrm.REFERENCELab.PreviousValue)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ReferenceLab = 1;
                else if (value == MDIMainFrm.REFERENCELab.SetValue)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ReferenceLab = 0;

                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
            }
        }

        /// <summary>
        /// ReadOnly applies only to the property itself. L, a and b stay editable through the
        /// expandable sub-properties.
        /// </summary>
        [CategoryAttribute("7. Color Measurement"), ReadOnly(true), DisplayName("Reference Lab Value"), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Description("Set Reference Lab Value")]
        public SetLab setreflab
        {
            // Each time the grid reads this property, the shared reference Lab is copied into
            // ColorSet and color is recalculated. This keeps ColorSet in step after sub-property
            // edits.
            get
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.OldLabs = MDIMainFrm.SetRefLab.L;
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Oldas = MDIMainFrm.SetRefLab.a;
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Oldbs = MDIMainFrm.SetRefLab.b;

                // Because this runs inside a getter, every time the grid reads this row, an open
                // window recalculates its color values.
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
                return MDIMainFrm.SetRefLab;
            }
            set
            {
                // The reference Lab is shared by all devices, but the copied values go only to the
                // selected device's ColorSet.
                MDIMainFrm.SetRefLab = value;

                // The setter does not call reSetColor. The getter does that the next time the row
                // is read.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.OldLabs = MDIMainFrm.SetRefLab.L;
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Oldas = MDIMainFrm.SetRefLab.a;
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Oldbs = MDIMainFrm.SetRefLab.b;
            }
        }


        /// <summary>
        /// White reflectance is stored straight into ColorSet, with no range check and no
        /// recalculation.
        /// </summary>
        [CategoryAttribute("7. Color Measurement"), DisplayName("White Reflectance"), Description("Set White Reflectance")]
        public double WhiteReflectance
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.WhiteReflectance; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.WhiteReflectance = value; }
        }

        [CategoryAttribute("7. Color Measurement"), DisplayName("Sampling Type"), Description("Set Sampling Type")]
        public MDIMainFrm.CSamType SamType
        {
            // The getter also syncs samplingInterval, so a value loaded from settings gets its
            // code before it is used.
            get
            {
                // Codes: 1nm = 0, 5nm = 1, JS5nm = 3, and any other type = 2. The setter below
                // uses the same mapping and must match it.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType == MDIMainFrm.CSamType.Sampling_1nm)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 0;
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType == MDIMainFrm.CSamType.Sampling_5nm)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 1;
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType == MDIMainFrm.CSamType.Sampling_JS5nm)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 3;
                else
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 2;

                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType;

            }
            set
            {
                // For example, Sampling_JS5nm stores code 3, while any sampling type not named in
                // this chain stores 2. After the code is written, an open window recalculates
                // color.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType = value;
                if (value == MDIMainFrm.CSamType.Sampling_1nm)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 0;
                else if (value == MDIMainFrm.CSamType.Sampling_5nm)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 1;
                else if (value == MDIMainFrm.CSamType.Sampling_JS5nm)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 3;
                else
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 2;

                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
            }
        }

        [CategoryAttribute("7. Color Measurement"), DisplayName("Save Color Data"), Description("Save Color Data")]
        public bool SaveColor
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveColor; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveColor = value; }
        }

        [CategoryAttribute("7. Color Measurement"), DisplayName("Chromaticity Daigram"), Description("Chromaticity Daigram")]
        public MDIMainFrm.CChromaticityDiagram ChromaticityDiagram
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram = value; }
        }

        /// <summary>
        /// Stored with no range check, even though the label shows a percentage, unlike the Find
        /// Peak threshold.
        /// </summary>
        [CategoryAttribute("7. Color Measurement"), DisplayName("Sensitivity Threshold(%)"), Description("Sensitivity Threshold")]
        public int SensitivityThreshold
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].senThreshold; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].senThreshold = value; }
        }

        /// <summary>
        /// Both distances go into ColorSet in meters as typed, with no check for zero or negative
        /// values and no recalculation.
        /// </summary>
        [CategoryAttribute("7. Color Measurement"), DisplayName("Measurement Distance"), Description("Measurement Distance(meter)")]
        public double MeasurementDistance
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inMeasureDistance; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inMeasureDistance = value; }
        }

        [CategoryAttribute("7. Color Measurement"), DisplayName("Radius of Integrating sphere"), Description("Radius of Integrating sphere(meter)")]
        public double RadiusOfIS
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inISRadius; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inISRadius = value; }
        }

        [CategoryAttribute("8. Record"), DisplayName("Record format"), Description("Record format")]
        public MDIMainFrm.SRFormat saveformat
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSRFormat; }
            set
            {
                // The record format is never changed for device index 31.
                if (MDIMainFrm.SelDevIndex != 31)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSRFormat = value;                
            }
        }

        /// <summary>
        /// SaveParam and SaveRaw are plain stored flags. The setters themselves do not check the
        /// record format.
        /// </summary>
        [CategoryAttribute("8. Record"), DisplayName("Save Parameter Data"), Description("Only Excel mode")]
        public bool SaveParam
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveParam; }
            set
            {
                 MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveParam = value;
            }
        }
        [CategoryAttribute("8. Record"), DisplayName("Save Raw Data"), Description("Only Excel mode")]
        public bool SaveRaw
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveRaw; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveRaw = value;
            }
        }

        /// <summary>
        /// Changing the mode does not recompute RdStartTimeProperty or RdFileSize. These are set
        /// only when the Value row below is written.
        /// </summary>
        [CategoryAttribute("8. Record"), DisplayName("Record Mode"), Description("Set Record Mode.")]
        public MDIMainFrm.CRecordMode RecodeMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode = value;
            }
        }

        [CategoryAttribute("8. Record"), DisplayName("Value"), Description("DataSize Mode : Mb(MegaByte)\nPeriod Mode : minutes")]
        public int period
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_value; }
            set
            {
                // The value is stored, but its unit depends on the record mode, so switching modes
                // later does not convert it.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_value = value;

                if(MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    // The L suffixes make each product a long, so large inputs do not overflow
                    // int. In DataSize mode, 10 MB becomes 10 × 1,048,576 = 10,485,760 bytes. Any
                    // other record mode changes neither field.
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    {
                        // Period mode is in minutes, converted to 100 ns ticks. For example, 5
                        // minutes is 5 × 10,000,000 × 60 = 3,000,000,000.
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.Period)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RdStartTimeProperty = value * 10000000L * 60L;
                        else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RdFileSize = value * 1048576L;
                    }
                }

                // SPEA windows get the same minute and megabyte conversion, through their own
                // pDataProcessing, using the usual TCP/IP or shared-table lookup.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES tempSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        tempSROES = MDIMainFrm.m_SROESData[0];
                    if (tempSROES != null)
                    {
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.Period)
                            tempSROES.pDataProcessing.RdStartTimeProperty = value * 10000000L * 60L;
                        else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                            tempSROES.pDataProcessing.RdFileSize = value * 1048576L;
                    }

                }
            }
        }

        [CategoryAttribute("8. Record"), DisplayName("Sampling interval(ms)"), Description("Set Sampling interval \n Unit is millisecond")]
        public int interval
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval; }
            set
            {
                // The interval is stored only for spectrometer and SPEA devices. For any other
                // type the edit is ignored.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    // The milliseconds are multiplied by 10000, the number of 100 ns ticks in a
                    // millisecond. For example, 250 ms becomes 2,500,000.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval = value;
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ElapseProperty = value * 10000;
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval = value;
                    DataSROES tempSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        tempSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        tempSROES = MDIMainFrm.m_SROESData[0];
                    
                    // For SPEA, the interval is stored even when no window is found. The tick
                    // value is set only on a window that exists.
                    if (tempSROES != null)
                        tempSROES.pDataProcessing.ElapseProperty = value * 10000;
                }

            }
        }

     
    }
}
