/*
 * Exposes one device's acquisition, graph, signal-processing, peak, color and record settings to a
 * property grid, grouped by the numbered Category attributes. Most properties read or write
 * MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex], so the grid shows whichever device index is
 * selected at the moment it queries, and SelDevIndex must point at the intended device before the
 * grid is refreshed. Setters that validate show a warning box and keep the old value on bad input.
 * After storing, many setters push the change into the device's open window, found in
 * m_SpectraData or in a DataSROES object. For TCP/IP devices they also rebuild the setup payload
 * and call SetupOES.
 */
using System;
using System.Text;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using ValteVio.Properties;

using DevExpress;
using DevComponents.DotNetBar;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;
using NationalInstruments.UI;

namespace ValteVio.PropertiesClass
{
    // Where the Properties in the PropertyGrid appear
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SMPropertiesClass
    {
        #region Device
        /// <summary>
        /// The three Device entries have getters only, so the grid lists them without letting the
        /// user edit them.
        /// </summary>
        [Category("1. Device")]
        [DisplayName("Model Name")]
        [Description("Device Model Name")]
        public StringBuilder Model
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel; }
        }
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
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType; }
        }
        #endregion

        #region Project Description
        /// <summary>
        /// Organization and Operator are plain pass-throughs to the selected device's record;
        /// nothing else is notified when they change.
        /// </summary>
        [Category("2. Project Description")]
        [DisplayName("Organization")]
        [Description("Organization")]
        public string Organization
        {

            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOrganization; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOrganization = value;
            }

        }
        [Category("2. Project Description")]
        [DisplayName("Operator")]
        [Description("Operator")]
        public string Operator
        {

            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOperator; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOperator = value;
            }

        }
        [Category("2. Project Description")]
        [DisplayName("Project Name")]
        [Description("Project Name")]
        public string ProjectName
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].prjName; }

            // After storing the name, the device's open window is told to refresh its project
            // name. For the spectrometer type this is the m_SpectraData entry, if one exists; for
            // the SPEA type it is a DataSROES chosen below. Any other application type only stores
            // the name.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].prjName = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                     if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex)) { MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changePrjName(MDIMainFrm.SelDevIndex); }
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    // Starts as null so that an empty slot in either array leaves the change
                    // stored but not shown.
                    DataSROES m_data=null;
                    // TCP/IP devices of the SPEA type map to m_TCPSROESData by subtracting 20 from
                    // the selected index, so index 22 reads slot 2; every other interface uses
                    // slot 0 of m_SROESData. The same lookup is repeated in several setters below.
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        m_data = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        m_data = MDIMainFrm.m_SROESData[0];
                    if (m_data != null) { m_data.changePrjName(MDIMainFrm.SelDevIndex); }
                }

            }
        }
        [Category("2. Project Description")]
        [DisplayName("Sample Name")]
        [Description("Sample Name")]
        public string SampleName
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].sampleName; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].sampleName = value;
            }
        }
        #endregion

        #region Device Setting
        /// <summary>
        /// Units depend on the sensor. For SP_CCD_PBS the stored IntegrationTime is a step count
        /// and the status bar shows microseconds; for other sensors the stored and shown value is
        /// the same number in milliseconds.
        /// </summary>
        [Category("3. Device Setting")]
        [DisplayName("Integration time(ms)")]
        [Description("Integration Time(ms)")]
        public double Intergration_Time
        {
            get
            {
                // For PBS the grid shows 3.2 × (steps − 1) + 4.025, rounded to three places: 10
                // stored steps show as 32.825. Other sensors return the stored value unchanged.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eCCDType == MDIMainFrm.CCDType.SP_CCD_PBS)
                    return Math.Round(3.2 * (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime - 1) + 4.025, 3);
                else
                    return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime;
            }
            set
            {
                // The bounds check runs on the value as typed, before any PBS conversion. Both
                // ends are inclusive, and a rejected value returns before anything is stored or
                // sent.
                if (value < MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntTimeMin || value > MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntTimeMax)
                {
                    MessageBox.Show("The exposure time value must be set between " + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntTimeMin.ToString() + " - " + MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntTimeMax.ToString() + ".", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // For PBS this raw entry is replaced by the step count further down, before
                    // the TCP/IP push.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime = value;
                    // Only the spectrometer and SPEA application types forward the new time; for
                    // any other type the value is stored and nothing more happens.
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                    {
                        if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                        {

                            if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eCCDType == MDIMainFrm.CCDType.SP_CCD_PBS)
                            {
                                int uiStepValue = 0;
                                double uiusValue = 0;

                                // Inverts the getter's formula, which simplifies to 3.2 × steps +
                                // 0.825, with truncation toward zero. Typing 33 gives (33 − 0.825)
                                // / 3.2 = 10.05, so 10 steps, and the grid then reads back 32.825.
                                // Any input under 4.025 becomes 0 steps, shown back as 0.825.
                                uiStepValue = (int)((value - 0.825) / 3.2);
                                uiusValue = 3.2 * (uiStepValue - 1) + 4.025;
                                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime = uiStepValue;
                                value = uiusValue;
                                // The PBS caption shows the snapped time with one decimal and a
                                // "us" suffix. The other branch shows the typed time with three
                                // decimals and "ms", so 12.5 appears as "12.500ms".
                                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].barIntTimeStatus.Caption = uiusValue.ToString("F1") + "us";
                            }
                            else
                                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].barIntTimeStatus.Caption = value.ToString("F3") + "ms";

                            // The property is stored before updateSetupPayload runs, and the
                            // payload is rebuilt before SetupOES is called. Every TCP/IP push in
                            // this class keeps that order.
                            if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                            {
                                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.updateSetupPayload();
                                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TCPToolBoxDev.SetupOES((short)MDIMainFrm.SelDevIndex);
                            }
                            // Runs for every interface type and only after any TCP/IP push has
                            // been made.
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].ChangeIntegrationTime(true);
                        }
                    }
                    else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                    {
                        // The SPEA branch has no PBS conversion, so the typed value is shown as is
                        // in milliseconds.
                        DataSROES m_data = null;
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                            m_data = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                        else
                            m_data = MDIMainFrm.m_SROESData[0];

                        if (m_data != null)
                        {
                            m_data.IntTimeStatus.Text = value.ToString("F3") + "ms";
                            m_data.ChangeIntegrationTime(true);
                        }
                    }
                }

            }
        }
        [Category("3. Device Setting")]
        [DisplayName("Time Average")]
        [Description("Time Average")]
        public int Time_Average
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TimeAverage; }
            set
            {
                // Zero and negative averages are refused with a warning, and the stored value is
                // left unchanged.
                if (value > 0)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TimeAverage = value;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                    {
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.updateSetupPayload();
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TCPToolBoxDev.SetupOES((short)MDIMainFrm.SelDevIndex);
                    }
                    // Called for every interface once the new average is stored, after the TCP/IP
                    // push when there is one.
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].InvokeProgressState(MDIMainFrm.EnumProgressState.setConfig);
                }
                else
                    MessageBox.Show("The value is greater than or equal 1", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        [Category("3. Device Setting")]
        [DisplayName("Acquisition Interval(ms)")]
        [Description("Acquisition Interval(ms)")]
        public int Acq_Interval
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].AcqInterval; }
            set
            {
                // Both 0 and 10000 are accepted. A valid interval is stored and the window is
                // signalled with setConfig; nothing is sent to a TCP/IP device here.
                if (value >= 0 && value <= 10000)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].AcqInterval = value;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].InvokeProgressState(MDIMainFrm.EnumProgressState.setConfig);
                }
                else
                    MessageBox.Show("The acquisition interval time value must be set between 0 - 10000ms", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// RefreshProperties.Repaint makes the grid redraw after a change, which lets the altered
        /// read-only state of Outputtriggersetting show at once.
        /// </summary>
        [Category("3. Device Setting")]
        [DisplayName("Trigger Mode")]
        [Description("Set Trigger Mode")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public MDIMainFrm.CTrgMode TriggerMode
        {
            set
            {
                // The mode is stored first, so the TimingMode getter below then reads the timing
                // slot that belongs to the new mode.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                {
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eCCDType == MDIMainFrm.CCDType.SP_CCD_SONY)
                    {
                        // The attribute object comes from TypeDescriptor for the class type, not
                        // for this instance, so changing its flag changes how every instance is
                        // described.
                        PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(this.GetType())["Outputtriggersetting"];
                        ReadOnlyAttribute descripAtt = (ReadOnlyAttribute)propertyDescriptor.Attributes[typeof(ReadOnlyAttribute)];
                        // ReadOnlyAttribute has no public setter, so the private flag is written
                        // through reflection. The code tries a field named isReadOnly first and
                        // falls back to the backing field of the IsReadOnly auto-property.
                        FieldInfo descriptionValue = descripAtt.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? descripAtt.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        // Output trigger settings become read-only when the new mode is Internal
                        // and the stored internal timing is not "S/W Trigger". Internal with "S/W
                        // Trigger", or any External mode, leaves them editable. This runs only for
                        // TCP/IP devices with the SONY sensor.
                        descriptionValue.SetValue(descripAtt, (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTiming != "S/W Trigger" && value == MDIMainFrm.CTrgMode.Internal));
                    }
                }
                // Every TCP/IP device gets the new mode pushed, whatever its sensor type.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                {
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.updateSetupPayload();
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TCPToolBoxDev.SetupOES((short)MDIMainFrm.SelDevIndex);
                }


            }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode; }
        }

        /// <summary>
        /// Internal and External modes keep separate timing strings, and this property reads and
        /// writes the one that matches the stored trigger mode.
        /// </summary>
        [Category("3. Device Setting")]
        [DisplayName("Timing")]
        [Description("Set Trigger Mode")]
        [Browsable(true)]
        [TypeConverter(typeof(TimingConverter))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [ReadOnly(false)]
        public string TimingMode
        {
            get
            {
                // Stays empty unless a branch below fills it, so a trigger mode other than
                // Internal or External shows an empty timing.
                string Timing = string.Empty;

                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode == MDIMainFrm.CTrgMode.Internal)
                {
                    // When no timing has been saved, the first entry of that mode's list is shown.
                    // A null or empty list leaves the empty string. The fallback is displayed only
                    // and is not written back.
                    if(MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTiming != null)
                    {
                        Timing = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTiming; 
                    }
                    else
                    {
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTimingList?.Length > 0)
                        {
                            Timing = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTimingList[0];
                        }
                    }   
                }
                   
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode == MDIMainFrm.CTrgMode.External)
                {
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTiming != null)
                    {
                        Timing = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTiming;
                    }
                    else
                    {
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTimingList?.Length > 0)
                        {
                            Timing = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTimingList[0];
                        }
                    }
                }
                return Timing;
            }
            set
            {
                // Applies the same read-only rule as TriggerMode, this time from the new timing
                // and the stored mode. It runs before the timing is saved, so it tests the local
                // copy rather than the record.
                string timing = value;

                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                {
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eCCDType == MDIMainFrm.CCDType.SP_CCD_SONY)
                    {
                        PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(this.GetType())["Outputtriggersetting"];
                        ReadOnlyAttribute descripAtt = (ReadOnlyAttribute)propertyDescriptor.Attributes[typeof(ReadOnlyAttribute)];
                        FieldInfo descriptionValue = descripAtt.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? descripAtt.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        descriptionValue.SetValue(descripAtt, (timing != "S/W Trigger" && MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode == MDIMainFrm.CTrgMode.Internal));
                    }
                }

                // Saves into the slot of the current mode only. This lets switching between
                // Internal and External bring back each mode's last timing. Under any other mode
                // nothing is saved, though a TCP/IP push still follows.
                if(MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode == MDIMainFrm.CTrgMode.Internal)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTiming = timing;
                }
                else if(MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode == MDIMainFrm.CTrgMode.External)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTiming = timing;
                }
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                {
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.updateSetupPayload();
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TCPToolBoxDev.SetupOES((short)MDIMainFrm.SelDevIndex);
                }
            }

        }
        /// <summary>
        /// ExpandableObjectConverter lets the grid open this entry into the three nested settings.
        /// Its ReadOnly attribute is the flag the trigger and timing setters rewrite.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public OutputTriggerSetting Outputtriggersetting { get; set; }
        #region[Output Trigger Setting class]
        /// <summary>
        /// Holds no data of its own: each member reads and writes the selected device's record
        /// through the same static state as the outer class.
        /// </summary>
        [Category("3. Device Setting")]
        [Browsable(false)]
        [DisplayName("Output Trigger")]
        [ReadOnly(true)]
        public class OutputTriggerSetting
        {
            /// <summary>
            /// Returning an empty string leaves the collapsed row blank instead of showing the type
            /// name.
            /// </summary>
            public override string ToString() { return string.Empty; }

            /// <summary>
            /// The display names carry two, one and no leading tab characters, which changes how
            /// the three names compare when the grid sorts them.
            /// </summary>
            [DisplayName("\t\tEnable")]
            [Description("Set Output Trigger Enable/Disable")]
            public bool SetOutTrg
            {
                get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].SetOutTrigger; }

                set
                {
                    // The flag is always stored, but the on/off command (1 or 0) is sent only to
                    // TCP/IP devices.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].SetOutTrigger = value;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                    {
                        if (value == true)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TCPToolBoxDev.SetOutTrigger(1);
                        else
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TCPToolBoxDev.SetOutTrigger(0);
                    }
                }
            }
            [DisplayName("\tPort Num")]
            [Description("Set Output Trigger Port")]
            public MDIMainFrm.OutTrigger OutTrgPort
            {
                get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OutPortNum; }

                set
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OutPortNum = value;
                    // Changing the port resends the whole output trigger configuration with the
                    // currently stored delay.
                    int delay = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OutTrgDelay;
                    // P1 is sent as port index 0 and P2 as index 1. Any other port value is stored
                    // but sends nothing.
                    if (value == MDIMainFrm.OutTrigger.P1)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TCPToolBoxDev.setOutTrgConfig(0, delay, 5000);
                    else if (value == MDIMainFrm.OutTrigger.P2)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TCPToolBoxDev.setOutTrgConfig(1, delay, 5000);
                }
            }

            [DisplayName("Delay(us)")]
            [Description("Set Output Trigger Delay(us)")]
            public int OutTrgDelay
            {
                get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OutTrgDelay; }
                set
                {
                    // Port index defaults to 0, so a port other than P1 or P2 is sent as index 0.
                    byte pnum = 0;
                    int delay = 0;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OutPortNum == MDIMainFrm.OutTrigger.P1) pnum = 0;
                    else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OutPortNum == MDIMainFrm.OutTrigger.P2) pnum = 1;
                    // The record keeps the delay in microseconds as typed; only the converted
                    // count below is sent to the device.
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OutTrgDelay = value;
                    // Converts microseconds with value / 1.4 − 5.4, truncated: 100 us gives 71.43
                    // − 5.4 = 66.03, so 66. Small inputs go negative, for example 5 us gives −1,
                    // and are raised to 0.
                    delay = (int)(value / 1.4 - 5.4);
                    if (delay < 0) delay = 0;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.TCPToolBoxDev.setOutTrgConfig(pnum, delay, 5000);
                }
            }
        }
        #endregion
        /// <summary>
        /// Getter only, so the analysis file name cannot be edited from the grid.
        /// </summary>
        [Category("3. Device Setting")]
        [DisplayName("Analysis Config")]
        [Description("Select analysis config file")]
        public string SelAnalysis
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].SelAnalFile; }
        }

        [Category("3. Device Setting")]
        [DisplayName("Auto Dark")]
        [Description("Auto Dark Correction")]
        public bool OffsetACorrection
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr; }

            set
            {
                // The flag is stored before either branch runs, and the branches then read it back
                // from the record rather than from value.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    // Turning auto dark on only enables it. Turning it off for the spectrometer
                    // type also calls DarkOff; the SPEA branch calls only AutoDarkCor(false).
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].AutoDarkCor(true);
                    else
                    {
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].AutoDarkCor(false);
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].DarkOff();
                    }
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES m_data = null;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        m_data = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        m_data = MDIMainFrm.m_SROESData[0];

                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr)
                        m_data.AutoDarkCor(true);
                    else
                        m_data.AutoDarkCor(false);
                }
            }
        }
        [Category("3. Device Setting")]
        [DisplayName("Offset value")]
        [Description("Offset value")]
        public double OffsetValue
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetVal;
            }

            set
            {
                // Both 0 and 10000 are accepted. The offset is only stored, with no window update.
                if (value >= 0 && value <= 10000)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetVal = value;
                }
                else
                    MessageBox.Show("The offset value must be set between 0 - 10000.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Dark Correction, Vertical Flip and the two calibration flags below only store the value;
        /// no open window is notified from here.
        /// </summary>
        [Category("3. Device Setting")]
        [DisplayName("Dark Correction")]
        [Description("Dark Correction")]
        public bool DarkCorrection
        {

            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection = value;
            }
        }

        [Category("3. Device Setting")]
        [DisplayName("Bad Pixel")]
        [Description("Bad Pixel")]
        public string BadPixel
        {

            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixel; }
            set
            {
                // The raw text is stored before parsing, so on success the grid keeps showing it
                // exactly as typed.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixel = value;
                string[] values = value.Split(',');

                // Splitting an empty string still yields one empty element, so the value != ""
                // test is what sends empty input to the clearing branch.
                if (value != "" && values.Length > 0)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixelArray = new int[values.Length];

                    try
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            // Pixels are typed 1-based and stored 0-based: "3,10" becomes [2, 9].
                            // int.Parse with its default style accepts surrounding spaces, so "3,
                            // 10" also parses.
                            MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixelArray[i] = int.Parse(values[i]) - 1;
                        }
                    }
                    catch
                    {
                        // Any entry that fails to parse clears both the text and the array.
                        // Entries parsed before the failure are discarded too.
                        MessageBox.Show("The value is not a pixel number.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixel = "";
                        MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixelArray = null;
                    }
                }
                else
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixel = "";
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].BadPixelArray = null;
                }

            }
        }
        [Category("3. Device Setting")]
        [DisplayName("Vertical Flip")]
        [Description("Vertical Flip")]
        public bool VerticalFlip
        {

            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].verticalFlip; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].verticalFlip = value;
            }
        }
        [Category("3. Device Setting")]
        [DisplayName("Nonlinearity Cal. Use")]
        [Description("Nonlinearity Calibration use")]
        public bool NonlinearityUse
        {

            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].nonlinearity_use; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].nonlinearity_use = value;
            }
        }
        [Category("3. Device Setting")]
        [DisplayName("Irradiance Cal. Use")]
        [Description("Irradian Calibration use")]
        public bool IrradianceUse
        {

            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].irradiance_use; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].irradiance_use = value;
            }
        }
        #endregion

        #region Graph
        [Category("4. Graph")]
        [DisplayName("View Mode")]
        [Description("Set View Mode")]
        public MDIMainFrm.CViewMode ViewMode
        {
            set {
                // The view mode is stored before the window recomputes its x range. The window
                // receives only the device index, not the new value.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pViewMode = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changeXrange(MDIMainFrm.SelDevIndex);
                }
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES m_data=null;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        m_data = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        m_data = MDIMainFrm.m_SROESData[0];
                    if(m_data!=null)
                        m_data.changeXrange(MDIMainFrm.SelDevIndex);
                }
            }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pViewMode; }
        }

        [Category("4. Graph")]
        [DisplayName("Y-Axix Format")]
        [Description("Set Label Format")]
        public MDIMainFrm.CLabelFormat YLabelFormat
        {
            set {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat = value;
                // Numeric and Scientific both force a linear scale, undoing an earlier log scale;
                // only LogScale switches to base-10 log. The graph is changed only when the
                // device's window is open.
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] == null)
                    return;
                // G5 prints up to five significant digits, so 12345.678 shows as 12346; the E4
                // branches show it as 1.2346E+004.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat == MDIMainFrm.CLabelFormat.Numeric)
                {
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.ScaleType = ScaleType.Linear;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("G5");
                    ((ScaleLabeledDivisions)MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.MajorDivisions).LabelFormat = new FormatString(FormatStringMode.Numeric, "G5");
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat == MDIMainFrm.CLabelFormat.Scientific)
                {
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.ScaleType = ScaleType.Linear;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("E4");
                    ((ScaleLabeledDivisions)MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.MajorDivisions).LabelFormat = new FormatString(FormatStringMode.Numeric, "E4");
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat == MDIMainFrm.CLabelFormat.LogScale)
                {
                    // The log branch sets LogBase to 10 together with the scale type and uses the
                    // same E4 label format as the Scientific branch.
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.ScaleType = ScaleType.Logarithmic;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.LogBase = 10;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("E4");
                    ((ScaleLabeledDivisions)MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.MajorDivisions).LabelFormat = new FormatString(FormatStringMode.Numeric, "E4");
                }
            }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat; }
        }

        [Category("4. Graph")]
        [DisplayName("Y-Axis Max")]
        [Description("max value is greater than of equal 1000.")]
        public int yAxisMax
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].YAxisMaxValue; }
            set
            {
                // Values of 1000 and above are stored. The window's Reset button is then clicked
                // only when the window entry is not null.
                if (value >= 1000)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].YAxisMaxValue = value;
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].Reset.PerformClick();
                }
                else
                    MessageBox.Show("The value is greater than or equal 10000", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        [Category("4. Graph")]
        [DisplayName("View time trend")]
        [Description("View time trend")]
        public bool viewTimeTrend
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].bviewTrend; }

            set
            {
                // The incoming value is not written to bviewTrend here. The setter acts by
                // clicking the bTimeline control of the device's open window, and only for the
                // spectrometer type.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].bTimeline.PerformClick();
                }
            }
        }

        [Category("4. Graph")]
        [DisplayName("Time trend Mode")]
        [Description("Time trend Mode")]
        public MDIMainFrm.TrendMode TimeTrendMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTimeTrendMode; }

            set
            {

                // The stored mode is read by SetTrendGraphMode in either window type; neither call
                // receives the value directly.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTimeTrendMode = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SetTrendGraphMode();
                }
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES m_data = null;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        m_data = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        m_data = MDIMainFrm.m_SROESData[0];
                    if (m_data != null)
                        m_data.SetTrendGraphMode();
                }
            }
        }
        [Category("4. Graph")]
        [DisplayName("Line Color")]
        [Description("Graph Line Color")]
        public System.Drawing.Color linecolor
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].linecolor; }

            set
            {
                // The color is stored first, and changeLineColor receives only the device index.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].linecolor = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changeLineColor(MDIMainFrm.SelDevIndex);
                }
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES m_data=null;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        m_data = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        m_data = MDIMainFrm.m_SROESData[0];
                    if (m_data != null)
                        m_data.changeLineColor(MDIMainFrm.SelDevIndex);
                }
            }
        }
        [Category("4. Graph")]
        [DisplayName("View raw data plot")]
        [Description("view raw data plot")]
        public bool viewRawPlot
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].viewRawPlot; }

            set
            {
                // Only stored; no open window is told to redraw.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].viewRawPlot = value;
            }
        }
        [Category("4. Graph")]
        [DisplayName("Spectrum Display Mode")]
        [Description("Spectral Display Mode")]
        public DataProcessing.StartMode eStartMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eStartMode; }

            set
            {
                // The grid property, the processing object and the window's radio group are kept
                // in step, and the overlay view count restarts at 0.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eStartMode = value;
                if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex)) {
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.eStartMode = value;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].iOverlayViewCnt = 0;
                    // The enum is cast straight to a radio group index, so the order of StartMode
                    // members must match the order of the group's items.
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].rdStartModeGroup.SelectedIndex = (int)value;
                }
            }
        }
        [Category("4. Graph")]
        [DisplayName("Overlay Count")]
        [Description("Overlay Count")]
        public int OverlayCount
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].iOverlayCount; }

            set
            {
                // Accepts 1 to 100 inclusive. A valid count rebuilds the overlay plots when the
                // device has an open window; without one it is only stored.
                if (value > 0 && value <= 100)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].iOverlayCount = value;

                    if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                    {
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.iOverlayCnt = value;
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].iOverlayViewCnt = 0;

                        // The graph is expected to hold 5 plots plus one per analysis region ahead
                        // of any overlays. With 2 regions and 12 plots, iTemp2 is 7 and 5 plots
                        // are removed.
                        int iTemp = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Count;
                        int iTemp2 = 5 + MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.pAnalParam.RegionsCnt;

                        if (iTemp > iTemp2)
                        {
                            // Removing at the same index each time works because the list shifts
                            // down after every removal, so the plots from iTemp2 onward go one by
                            // one.
                            for (int i = 0; i < (iTemp - iTemp2); i++)
                                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.RemoveAt(iTemp2);
                        }
                        // A fresh array replaces the old overlay plots. Each new plot shares the
                        // window's x and y axes and is drawn in the fixed RGB color 220, 20, 60,
                        // with the user color taking precedence.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot = new ScatterPlot[value];
                        for (int i = 0; i < value; i++)
                        {
                            Random rnd = new Random();
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i] = new ScatterPlot();
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].XAxis = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1;
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].YAxis = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1;
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].LineColor = System.Drawing.Color.FromArgb(255, (int)220, (int)20, (int)60);
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].LineColorPrecedence = ColorPrecedence.UserColor;
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Add(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i]);
                        }
                        // The trim above also took off any loaded-data plots, so they are added
                        // back after the new overlays.
                        if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot.Count > 0)
                        {
                            for (int i = 0; i < MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot.Count; i++)
                                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Add(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot[i].LoadPlot);
                        }
                    }
                }
                else
                    MessageBox.Show("The Overlay Count value must be set between 1 - 100", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Stored without a range check.
        /// </summary>
        [Category("4. Graph")]
        [DisplayName("Plot history capacity")]
        [Description("Plot history capacity")]
        public int PlotHistoryCapacity
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].PlotHistoryCapacity; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].PlotHistoryCapacity = value;
            }
        }
        #endregion

        #region Signal Processing
        [Category("5. Signal Processing")]
        [DisplayName("Filter")]
        [Description("Set Filter")]
        public MDIMainFrm.CFilter Filter
        {
            // Filter selection and the Savitzky flag are only stored; the processing code reads
            // them from the record.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pFilter = value; }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pFilter; }
        }

        [Category("5. Signal Processing")]
        [DisplayName("Use")]
        [Description("Filter Use")]
        public bool savitzkyUse
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_use; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_use = value;
            }
        }
        [Category("5. Signal Processing")]
        [DisplayName("Order")]
        [Description("Filter Order")]
        public int savitzkyOrder
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_order; }

            set
            {
                // Order must be at least 1; the Side point setter below requires at least 2.
                if (value > 0)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_order = value;
                else
                    MessageBox.Show("The value is greater than or equal 1", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        [Category("5. Signal Processing")]
        [DisplayName("Side point")]
        [Description("Filter Side point")]
        public int savitskySidepoint
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_point; }

            set
            {
                if (value > 1)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_point = value;
                else
                    MessageBox.Show("The value is greater than or equal 2", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        [Category("5. Signal Processing")]
        [DisplayName("BoxcarAVG Use")]
        [Description("BoxcarAVG Use")]
        public bool BOXCARUSE
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_use; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_use = value;
            }
        }
        [Category("5. Signal Processing")]
        [DisplayName("BoxcarAVG Point")]
        [Description("BoxcarAVG Point")]
        public int BOXCAR_Pnt
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_Point; }

            set
            {
                // Boxcar points are limited to 1 through 100 inclusive.
                if (value > 0 && value <= 100)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_Point = value;
                else
                    MessageBox.Show("Boxcar Point must be set between 1~100", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        [Category("5. Signal Processing")]
        [DisplayName("FFT Use")]
        [Description("FFT Use")]
        public bool FFTUSE
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_use; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_use = value;
            }
        }

        [Category("5. Signal Processing")]
        [DisplayName("Frequency Cut-Off")]
        [Description("Frequency Cut-Off (%)")]
        public int FreqCutOff
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_Per; }

            set
            {
                // The cut-off is a percentage from 1 to 100 inclusive; 0 is refused.
                if (value > 0 && value <= 100)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_Per = value;
                }
                else
                    MessageBox.Show("The frequency value must be set between 1~100(%)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Find Peak
        [Category("6. Find Peak")]
        [DisplayName("Method")]
        [Description("Set Find Peak Method")]
        public MDIMainFrm.PeakMethod PeakMethod
        {
            // Only stored; no window is notified of the new method.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pPeakMethod = value; }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pPeakMethod; }
        }

        [Category("6. Find Peak")]
        [DisplayName("Noise Multiplier")]
        [Description("Set Find Peak Noise Multiplier")]
        public double NoiseMulti
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].NoiseMultiplier; }
            set
            {
                // The lower bound is exclusive and the upper one inclusive: 0.1 itself is refused
                // while 100.0 is accepted.
                if (value > 0.1 && value <= 100.0)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].NoiseMultiplier = value;
                }
                else
                    MessageBox.Show("The noise multiplier value must be set between 0.1~100 ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        [Category("6. Find Peak")]
        [DisplayName("Threshold(%)")]
        [Description("Set Find Peak Threshold")]
        public int Threshold
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Threshold; }
            set
            {
                // The threshold is a percentage from 1 to 100 inclusive.
                if (value > 0 && value <= 100)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Threshold = value;
                }
                else
                    MessageBox.Show("The threshold value must be set between 1~100(%) ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        [Category("6. Find Peak")]
        [DisplayName("WD Width")]
        [Description("Set Find Peak WD Width")]
        public int WDWidth
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].wdWidth; }
            set
            {
                // Accepts 2 and above.
                if (value > 1)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].wdWidth = value;
                }
                else
                    MessageBox.Show("The value is greater than or equal 3", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Color Measurement
        [Category("7. Color Measurement")]
        [DisplayName("Measurement Target")]
        [Description("Set Measurement Target")]
        public MDIMainFrm.ColorMeasurementTarget ColorType
        {
            set
            {
                // Illumination maps to ColorTarget 0 and any other target to 1. The color
                // calculator is then rebuilt from the current wavelength table and RpixelNum, but
                // only when the device has an open window.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorMethod = value;
                if (value == MDIMainFrm.ColorMeasurementTarget.Illumination)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ColorTarget = 0;
                else
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ColorTarget = 1;
                if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
            }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorMethod; }
        }

        [Category("7. Color Measurement")]
        [DisplayName("ILLUMINANT")]
        [Description("Set ILLUMINANT")]
        public MDIMainFrm.ILLUMINANT Illuminant
        {
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pIlluminant = value;
                // A, C, D65 and D50 map to 0, 1, 2 and 3. Any other illuminant is stored in
                // pIlluminant while ColorSet.ILLUMINANT keeps its previous number.
                if (value == MDIMainFrm.ILLUMINANT.D50) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT = 3;
                else if (value == MDIMainFrm.ILLUMINANT.D65) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT = 2;
                else if (value == MDIMainFrm.ILLUMINANT.C) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT = 1;
                else if (value == MDIMainFrm.ILLUMINANT.A) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT = 0;
                if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
            }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pIlluminant; }
        }
        [Category("7. Color Measurement")]
        [DisplayName("Observer")]
        [Description("Set Observer")]
        public MDIMainFrm.OBSERVER Observer
        {
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pObserver = value;
                // CIE1931 maps to 0 and CIE1964 to 1, followed by the same reSetColor call as the
                // other color settings.
                if (value == MDIMainFrm.OBSERVER.CIE1964) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Observer = 1;
                else if (value == MDIMainFrm.OBSERVER.CIE1931) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Observer = 0;
                if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
            }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pObserver; }
        }
        [Category("7. Color Measurement")]
        [DisplayName("Reference Lab")]
        [Description("Set Reference  Lab")]
        public MDIMainFrm.REFERENCELab ReferenceLab
        {
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pREFERENCELab = value;
                // SetValue maps to 0 and PreviousValue to 1; any other choice leaves
                // ColorSet.ReferenceLab as it was.
                if (value == MDIMainFrm.REFERENCELab.PreviousValue) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ReferenceLab = 1;
                else if (value == MDIMainFrm.REFERENCELab.SetValue) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ReferenceLab = 0;
                if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
            }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pREFERENCELab; }
        }

        [Category("7. Color Measurement")]
        [DisplayName("Reference Lab Value")]
        [Description("Set Reference Lab Value")]
        [ReadOnly(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SetLab setreflab
        {
            get
            {
                // Each read has side effects. It copies the shared static MDIMainFrm.SetRefLab
                // into the selected device's ColorSet and reruns reSetColor, unless the sensor is
                // MPS or processing is not set up. A grid refresh alone can trigger this.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.OldLabs = MDIMainFrm.SetRefLab.L;
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Oldas = MDIMainFrm.SetRefLab.a;
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Oldbs = MDIMainFrm.SetRefLab.b;
                if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex) && MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing != null && MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eCCDType != MDIMainFrm.CCDType.SP_CCD_MPS)
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);

                // The reference Lab is a single static object shared by all devices, so every
                // device's grid shows and edits the same value.
                return MDIMainFrm.SetRefLab;
            }

            set
            {
                // The setter replaces the shared reference and copies it into the selected device.
                // Unlike the getter, it does not call reSetColor.
                MDIMainFrm.SetRefLab = value;
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.OldLabs = MDIMainFrm.SetRefLab.L;
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Oldas = MDIMainFrm.SetRefLab.a;
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Oldbs = MDIMainFrm.SetRefLab.b;

            }
        }
        [Category("7. Color Measurement")]
        [DisplayName("White Reflectance")]
        [Description("Set White Reflectance")]
        public double WhiteReflectance
        {
            // Only stored in ColorSet; nothing is recomputed until another color setting calls
            // reSetColor.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.WhiteReflectance; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.WhiteReflectance = value;
            }
        }

        [Category("7. Color Measurement")]
        [DisplayName("Sampling Type")]
        [Description("Set Sampling Type")]
        public MDIMainFrm.CSamType SamType
        {
            set
            {
                // 1nm, 5nm and JS5nm map to 0, 1 and 3, and every other sampling type to 2.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType = value;
                if (value == MDIMainFrm.CSamType.Sampling_1nm) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 0;
                else if (value == MDIMainFrm.CSamType.Sampling_5nm) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 1;
                else if (value == MDIMainFrm.CSamType.Sampling_JS5nm) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 3;
                else MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 2;
                if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
            }
            get
            {
                // The getter recomputes samplingInterval from pSamType on every read. This brings
                // ColorSet in line with a pSamType that was set elsewhere, for example when
                // settings are loaded.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType == MDIMainFrm.CSamType.Sampling_1nm) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 0;
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType == MDIMainFrm.CSamType.Sampling_5nm) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 1;
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType == MDIMainFrm.CSamType.Sampling_JS5nm) MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 3;
                else MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = 2;

                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType;
            }
        }
        [Category("7. Color Measurement")]
        [DisplayName("Save Color Data")]
        [Description("Save Color Data")]
        public bool SaveColor
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveColor; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveColor = value;
            }
        }
        [Category("7. Color Measurement")]
        [DisplayName("Chromaticity Daigram")]
        [Description("Chromaticity Daigram")]
        public MDIMainFrm.CChromaticityDiagram ChromaticityDiagram
        {
            set
            {
                // After storing, the chromaticity locus is redrawn through spColorResultCtl when
                // the device has an open window.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram = value;

                if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorResultCtl.PlotLucus();
            }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram; }
        }

        [Category("7. Color Measurement")]
        [DisplayName("Sensitivity Threshold(%)")]
        [Description("Sensitivity Threshold")]
        public int SensitivityThreshold
        {
            // Stored with no range check, unlike the Find Peak threshold.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].senThreshold; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].senThreshold = value;
            }
        }
        [Category("7. Color Measurement")]
        [DisplayName("Measurement Distance")]
        [Description("Measurement Distance(meter)")]
        public double MeasurementDistance
        {
            // Distance and sphere radius are in meters, as the descriptions say, and are stored in
            // ColorSet without validation.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inMeasureDistance; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inMeasureDistance = value;
            }
        }
        [Category("7. Color Measurement")]
        [DisplayName("Radius of Integrating sphere")]
        [Description("Radius of Integrating sphere(meter)")]
        public double RadiusOfIS
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inISRadius; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inISRadius = value;
            }
        }
        #endregion

        #region Record
        [Category("8. Record")]
        [DisplayName("Record format")]
        [Description("Record format")]
        public MDIMainFrm.SRFormat saveformat
        {
            set
            {
                // While SelDevIndex is 31 the new format is ignored; the getter still returns the
                // stored one.
                if (MDIMainFrm.SelDevIndex != 31)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSRFormat = value;
            }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSRFormat; }
        }

        /// <summary>
        /// Save Parameter and Save Raw are stored whatever format is chosen; the "Only Excel mode"
        /// text is only a hint shown in the grid.
        /// </summary>
        [Category("8. Record")]
        [DisplayName("Save Parameter Data")]
        [Description("Only Excel mode")]
        public bool SaveParam
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveParam; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveParam = value;
            }
        }
        [Category("8. Record")]
        [DisplayName("Save Raw Data")]
        [Description("Only Excel mode")]
        public bool SaveRaw
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveRaw; }

            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveRaw = value;
            }
        }
        [Category("8. Record")]
        [DisplayName("Record Mode")]
        [Description("Set Record Mode.")]
        public MDIMainFrm.CRecordMode RecodeMode
        {
            // Changing the mode converts nothing. RdStartTimeProperty and RdFileSize are computed
            // only in the Value setter below from the mode stored at that moment, so the mode
            // should be chosen before Value is entered.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode = value; }
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode; }
        }
        [Category("8. Record")]
        [DisplayName("Value")]
        [Description("DataSize Mode : Mb(MegaByte)\nPeriod Mode : minutes")]
        public int period
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_value; }
            set
            {
                // The raw number is stored first, so the grid keeps showing minutes or megabytes
                // whatever the mode.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_value = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                    {
                        // In Period mode, minutes become 100-ns ticks at 10,000,000 per second: 5
                        // minutes gives 5 × 10,000,000 × 60 = 3,000,000,000. The L suffixes keep
                        // this in long arithmetic, which passes int range from 4 minutes on. In
                        // DataSize mode, megabytes become bytes at 1,048,576 each, also in long
                        // arithmetic, since 2048 × 1,048,576 = 2^31 is past int.
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.Period)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RdStartTimeProperty = value * 10000000L * 60L;
                        else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RdFileSize = value * 1048576L;
                    }
                }
                // The SPEA branch uses the same unit conversions as the spectrometer branch,
                // applied to the DataSROES object's processing.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES m_data=null;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        m_data = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        m_data = MDIMainFrm.m_SROESData[0];

                    if (m_data != null)
                    {
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.Period)
                            m_data.pDataProcessing.RdStartTimeProperty = value * 10000000L * 60L;
                        else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                            m_data.pDataProcessing.RdFileSize = value * 1048576L;
                    }
                }
            }
        }
        [Category("8. Record")]
        [DisplayName("Sampling interval(ms)")]
        [Description("Set Sampling interval \n Unit is millisecond")]
        public int interval
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval; }
            set
            {
                // The interval is stored only for the spectrometer and SPEA types; for any other
                // type the typed value is dropped.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval = value;
                    // Milliseconds become 100-ns ticks at 10,000 per millisecond: 250 ms gives
                    // 2,500,000.
                    if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ElapseProperty = value * 10000;
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval = value;
                    DataSROES m_data = null;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                        m_data = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else
                        m_data = MDIMainFrm.m_SROESData[0];
                    if (m_data!= null)
                        m_data.pDataProcessing.ElapseProperty = value * 10000;
                }
            }
        }

        #endregion
    }
}
