/*
 * Exposes the settings of the currently selected device as category-grouped properties for a
 * property grid, while the class itself stores nothing. Every getter and setter indexes the shared
 * MDIMainFrm.m_properties array with MDIMainFrm.SelDevIndex at the moment of the call, so changing
 * that index retargets the whole object. Setters that check a range show an error box on bad input
 * and leave the stored value as it was. Many setters then push the new value into the device's
 * live view. Spectrometer apps use m_SpectraData at the same index. SP_SPEA apps use a DataSROES
 * taken from m_TCPSROESData at SelDevIndex - 20 for TCP/IP devices and from m_SROESData[0]
 * otherwise, and each push is skipped when that view is null.
 */
using NationalInstruments.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ValteVio.PropertiesClass
{
    /// <summary>
    /// Has no fields, so one instance can serve every device; what it shows depends only on
    /// SelDevIndex when the grid reads or writes. Category names start with a digit so that
    /// alphabetical category sorting keeps the groups in the order 1 to 8.
    /// </summary>
    public class SIMPropertiesClass
    {
        #region Property int proj
        /// <summary>
        /// Model, Serial, DeviceType and SelAnalysis have getters only, so the grid shows them but
        /// offers no way to edit them.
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
            // This is the same string that the SP_SPEA branches further down compare with "TCP/IP"
            // to choose between the TCP view array and the single serial view.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType; }
        }


        /// <summary>
        /// Organization, Operator and SampleName are plain stores with no validation and no view
        /// refresh; an empty string is stored as given.
        /// </summary>
        [Category("2. Project Description")]
        [DisplayName("Organization")]
        [Description("Organization")]
        public string Organization
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOrganization; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOrganization = value; }
        }

        [Category("2. Project Description")]
        [DisplayName("Operator")]
        [Description("Operator")]
        public string Operator
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOperator; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOperator = value; }
        }

        [Category("2. Project Description")]
        [DisplayName("Project Name")]
        [Description("Project Name")]
        public string ProjectName
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].prjName; }
            // Stores the name first and only then notifies the view. changePrjName receives the
            // device index, not the name, so the new name must already be in m_properties when it
            // runs.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].prjName = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changePrjName(MDIMainFrm.SelDevIndex);
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES dataSROES;
                    // TCP/IP devices sit at index 20 and above in the shared arrays while
                    // m_TCPSROESData starts at 0, so SelDevIndex 22 maps to m_TCPSROESData[2].
                    // Every other SP_SPEA device maps to the single entry m_SROESData[0], whatever
                    // its index. The same selection is repeated in the setters below.
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP") dataSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else dataSROES = MDIMainFrm.m_SROESData[0];

                    // The view may not be open yet; in that case only the stored name changes.
                    if (dataSROES != null)
                        dataSROES.changePrjName(MDIMainFrm.SelDevIndex);
                }

            }
        }

        [Category("2. Project Description")]
        [DisplayName("Sample Name")]
        [Description("Sample Name")]
        public string SampleName
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].sampleName; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].sampleName = value; }
        }


        [Category("3. Device Setting")]
        [DisplayName("Acquisition Interval(ms)")]
        [Description("Acquisition Interval(ms)")]
        public int Acq_Interval
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].AcqInterval; }
            // Accepts 0 to 10000 inclusive. For example, 10000 is stored, while 10001 or -1 shows
            // the error and the previous interval stays.
            set
            {
                if (value >= 0 && value <= 10000)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].AcqInterval = value;
                }
                else
                {
                    MessageBox.Show("The acquisition interval time value must be set between 0 - 10000ms", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        [Category("3. Device Setting")]
        [DisplayName("Analysis Config")]
        [Description("Select analysis config file")]
        public string SelAnalysis
        {
            // Read-only here; the grid only displays the configured analysis file name.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].SelAnalFile; }
        }

        [Category("3. Device Setting")]
        [DisplayName("Offset value")]
        [Description("Offset value")]
        public double OffsetValue
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetVal; }
            // Same inclusive 0 to 10000 range as the acquisition interval, but for a double. For
            // example, 10000.0 is accepted and 10000.5 is rejected.
            set
            {
                if (value >= 0 && value <= 10000)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetVal = value;
                }
                else
                {
                    MessageBox.Show("The offset value must be set between 0 - 10000.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        [Category("3. Device Setting")]
        [DisplayName("Dark Correction")]
        [Description("Dark Correction")]
        public bool DarkCorrection
        {
            // DarkCorrection, NonlinearityUse and IrradianceUse only store a flag; nothing here
            // refreshes a view, so the change is picked up by whatever code reads these fields
            // next.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection = value; }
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


        [Category("4. Graph")]
        [DisplayName("View Mode")]
        [Description("Set View Mode")]
        public MDIMainFrm.CViewMode ViewMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pViewMode; }
            // After storing the mode, the matching view recomputes its X range from the stored
            // value, which it reads through the passed index.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pViewMode = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changeXrange(MDIMainFrm.SelDevIndex);
                }
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES dataSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP") dataSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else dataSROES = MDIMainFrm.m_SROESData[0];

                    if (dataSROES != null)
                        dataSROES.changeXrange(MDIMainFrm.SelDevIndex);
                }
            }
        }

        [Category("4. Graph")]
        [DisplayName("Y-Axix Format")]
        [Description("Set Label Format")]
        public MDIMainFrm.CLabelFormat YLabelFormat
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat; }
            // Unlike most setters, this one only updates m_SpectraData, whatever the application
            // type. When that view is null, the format is stored and the method returns early.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat = value;
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] == null) return;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat == MDIMainFrm.CLabelFormat.Numeric)
                {
                    // G5 writes up to five significant digits, so 12345.678 shows as 12346. The
                    // range editor and the major-division labels are both set so that they match.
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("G5");
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "G5");
                }
                else
                {
                    // E4 writes scientific notation with four decimals, so 12345.678 shows as
                    // 1.2346E+004 with .NET's default three-digit exponent.
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("E4");
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "E4");
                }


            }
        }


        [Category("4. Graph")]
        [DisplayName("Y-Axis Max")]
        [Description("max value is greater than of equal 1000.")]
        public int yAxisMax
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].YAxisMaxValue; }
            // Values below 1000 are rejected and the stored maximum is left unchanged.
            set
            {
                if (value >= 1000)
                {

                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].YAxisMaxValue = value;
                    // Runs the view's Reset button click handler so that the graph is redrawn with
                    // the new maximum, just as if the user had clicked it.
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].Reset.PerformClick();
                }
                else
                {
                    MessageBox.Show("The value is greater than or equal 10000", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        [Category("4. Graph")]
        [DisplayName("View time trend")]
        [Description("View time trend")]
        public bool viewTimeTrend
        {
            // viewTimeTrend, viewRawPlot and the signal-processing flags below are stored without
            // a view refresh.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].bviewTrend; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].bviewTrend = value; }
        }

        [Category("4. Graph")]
        [DisplayName("Time trend Mode")]
        [Description("Time trend Mode")]
        public MDIMainFrm.TrendMode TimeTrendMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTimeTrendMode; }
            // Stores the trend mode, then has the spectrometer or SP_SPEA view switch its trend
            // graph to match. The two branches test different enum values, so at most one of them
            // runs.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTimeTrendMode = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SetTrendGraphMode();
                }
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES dataSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP") dataSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else dataSROES = MDIMainFrm.m_SROESData[0];

                    if (dataSROES != null)
                        dataSROES.SetTrendGraphMode();
                }
            }
        }

        [Category("4. Graph")]
        [DisplayName("Line Color")]
        [Description("Graph Line Color")]
        public Color linecolor
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].linecolor; }
            // The new colour is stored first, because changeLineColor only receives the index and
            // takes the colour from m_properties.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].linecolor = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].changeLineColor(MDIMainFrm.SelDevIndex);
                }
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES dataSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP") dataSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else dataSROES = MDIMainFrm.m_SROESData[0];

                    if (dataSROES != null)
                        dataSROES.changeLineColor(MDIMainFrm.SelDevIndex);
                }
            }
        }

        [Category("4. Graph")]
        [DisplayName("View raw data plot")]
        [Description("view raw data plot")]
        public bool viewRawPlot
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].viewRawPlot; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].viewRawPlot = value; }
        }

        [Category("4. Graph")]
        [DisplayName("Spectrum Display Mode")]
        [Description("Spectral Display Mode")]
        public DataProcessing.StartMode eStartMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eStartMode; }
            // The mode is copied into the view's processing object as well, and the overlay view
            // counter is reset to 0 so that overlay filling starts over under the new mode.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eStartMode = value;
                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                {
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.eStartMode = value;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].iOverlayViewCnt = 0;
                }
            }
        }



        [Category("4. Graph")]
        [DisplayName("Overlay Count")]
        [Description("Overlay Count")]
        public int OverlayCount
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].iOverlayCount; }
            // Accepts 1 to 100. A value of 0, a negative value or 101 shows the error and leaves
            // both the stored count and the graph unchanged.
            set
            {
                if (value <= 0 || value > 100)
                {
                    MessageBox.Show("The Overlay Count value must be set between 1 - 100", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].iOverlayCount = value;

                if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                {

                    // The processing object gets the same count, and the overlay view counter
                    // restarts at 0 because the overlay plots are rebuilt below.
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.iOverlayCnt = value;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].iOverlayViewCnt = 0;

                    // The first five plots in the graph are kept and every plot after them is
                    // removed. Because RemoveAt(5) is repeated, each removal shifts the next plot
                    // into slot 5. For example, 12 plots give 7 removals and leave 5.
                    int iPlotCount = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Count;

                    if (iPlotCount > 5)
                    {
                        for (int i = 0; i < iPlotCount - 5; i++)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.RemoveAt(5);
                    }

                    // A fresh array sized to the new count replaces the old overlay plots, which
                    // were dropped from the graph by the trimming above.
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot = new ScatterPlot[value];

                    for (int i = 0; i < value; i++)
                    {
                        // Each overlay plot is bound to the view's existing axes so that it shares
                        // their scale with the main spectrum.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i] = new ScatterPlot();
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].XAxis = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1;
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].YAxis = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1;
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].LineColor = Color.FromArgb((int)(255), (int)(220), (int)(20), (int)(60));
                        // UserDefinedColor makes the plot use the fixed colour set just above
                        // instead of a colour from the graph.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].LineColorPrecedence = ColorPrecedence.UserDefinedColor;
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Add(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i]);
                    }
                    // Loaded data plots were also removed by the trimming when they sat past slot
                    // 5, so they are added back after the overlays, in their list order.
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot.Count > 0)
                    {
                        for (int i = 0; i < MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot.Count; i++)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Add(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot[i].LoadPlot);
                    }

                }

            }
        }

        [Category("4. Graph")]
        [DisplayName("Plot history capacity")]
        [Description("Plot history capacity")]
        public int PlotHistoryCapacity
        {
            // Stored as given, with no range check and no view update.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].PlotHistoryCapacity; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].PlotHistoryCapacity = value; }
        }

        [Category("5. Signal Processing")]
        [DisplayName("Filter")]
        [Description("Set Filter")]
        public MDIMainFrm.CFilter Filter
        {
            // Filter selection only; it is stored without touching any view.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pFilter; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pFilter = value; }
        }

        [Category("5. Signal Processing")]
        [DisplayName("Use")]
        [Description("Filter Use")]
        public bool savitzkyUse
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_use = value; }
        }

        [Category("5. Signal Processing")]
        [DisplayName("Order")]
        [Description("Filter Order")]
        public int savitzkyOrder
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_order; }
            set
            {
                // Accepts any order of 1 or more; 0 or a negative value is rejected and the
                // current order stays.
                if (value > 0)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_order = value;
                }
                else
                {
                    MessageBox.Show("The value is greater than or equal 1", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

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
                // Accepts 2 or more side points; 1 or less is rejected and the current value
                // stays.
                if (value > 1)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_point = value;
                }
                else
                {
                    MessageBox.Show("The value is greater than or equal 2", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

            }
        }

        [Category("5. Signal Processing")]
        [DisplayName("BoxcarAVG Use")]
        [Description("BoxcarAVG Use")]
        public bool BOXCARUSE
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_use = value; }
        }

        [Category("5. Signal Processing")]
        [DisplayName("BoxcarAVG Point")]
        [Description("BoxcarAVG Point")]
        public int BOXCAR_Pnt
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_Point; }
            set
            {
                // Accepts 1 to 100 inclusive. With no statement after the if/else, the missing
                // return has the same effect as in the other setters: a rejected value leaves the
                // point count unchanged.
                if (value > 0 && value <= 100)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_Point = value;
                else
                    MessageBox.Show("Boxcar Point must be set between 1~100", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }

        [Category("5. Signal Processing")]
        [DisplayName("FFT Use")]
        [Description("FFT Use")]
        public bool FFTUSE
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_use = value; }
        }

        [Category("5. Signal Processing")]
        [DisplayName("Frequency Cut-Off")]
        [Description("Frequency Cut-Off (%)")]
        public int FreqCutOff
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_Per; }
            set
            {
                // The cut-off is a percentage from 1 to 100 inclusive; 0 or 101 is rejected.
                if (value > 0 && value <= 100)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_Per = value;
                }
                else
                {
                    MessageBox.Show("The frequency value must be set between  1~100(%)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        [Category("6. Find Peak")]
        [DisplayName("Method")]
        [Description("Set Find Peak Method")]
        public MDIMainFrm.PeakMethod PeakMethod
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pPeakMethod; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pPeakMethod = value; }
        }

        [Category("6. Find Peak")]
        [DisplayName("Noise Multiplier")]
        [Description("Set Find Peak Noise Multiplier")]
        public double NoiseMulti
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].NoiseMultiplier; }
            set
            {
                // Values outside the accepted band show the error and keep the current multiplier.
                if (value > 0.1 && value <= 100)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].NoiseMultiplier = value;
                }
                else
                {
                    MessageBox.Show("The noise multiplier value must be set between 0.1~100 ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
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
                // Accepts 1 to 100 percent inclusive; out-of-range input leaves the current
                // threshold.
                if (value > 0 && value <= 100)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Threshold = value;
                }
                else
                {
                    MessageBox.Show("The threshold value must be set between 1~100(%) ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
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
                // Values of 1 or less are rejected, and the current window width stays.
                if (value > 1)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].wdWidth = value;
                }
                else
                {
                    MessageBox.Show("The value is greater than or equal 3", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

            }
        }

        [Category("7. Color Measurement")]
        [DisplayName("Method")]
        [Description("Set Measurement Method")]
        public MDIMainFrm.ColorMeasurementTarget ColorType
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorMethod; }
            set
            {
                // Both the enum and the numeric ColorSet.ColorTarget are updated in the same call,
                // so code that reads either one sees the same choice. Illumination gives 0 and
                // every other value gives 1.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorMethod = value;
                // The result window picks the light or object view by this code.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ColorTarget = (value == MDIMainFrm.ColorMeasurementTarget.Illumination) ? 0 : 1;
            }
        }

        [Category("7. Color Measurement")]
        [DisplayName("Sampling Type")]
        [Description("Set Sampling Type")]
        public MDIMainFrm.CSamType SamType
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType; }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSamType = value;
                // The colour library reads the code: 1 nm 0, 5 nm 1, JS 5 nm 3, row 2.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.samplingInterval = (new[] { 2, 0, 1, 3 })[(int)value];
                // The colour calculator is rebuilt from the device's wavelength table and the
                // view's current pixel count so that results use the new sampling type. It is
                // skipped when the view is null, and then only the stored codes change.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RpixelNum);
                }

                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES dataSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP") dataSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else dataSROES = MDIMainFrm.m_SROESData[0];

                    // The pixel count is read from the view selected above.
                    if (dataSROES != null)
                        dataSROES.pDataProcessing.spColorCtl.reSetColor(DeviceInit.m_CurrentData[MDIMainFrm.SelDevIndex].WLTable, dataSROES.pDataProcessing.RpixelNum);
                }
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
                // SaveColor, ChromaticityDiagram and SensitivityThreshold are plain stores. Unlike
                // the peak Threshold, the sensitivity threshold has no 1 to 100 check.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveColor = value;
            }
        }

        [Category("7. Color Measurement")]
        [DisplayName("Chromaticity Daigram")]
        [Description("Chromaticity Daigram")]
        public MDIMainFrm.CChromaticityDiagram ChromaticityDiagram
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pChromaticityDiagram = value; }
        }

        [Category("7. Color Measurement")]
        [DisplayName("Sensitivity Threshold(%)")]
        [Description("Sensitivity Threshold")]
        public int SensitivityThreshold
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].senThreshold; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].senThreshold = value; }
        }

        [Category("7. Color Measurement")]
        [DisplayName("Measurement Distance")]
        [Description("Measurement Distance(meter)")]
        public Double MeasurementDistance
        {
            // Distance and sphere radius are written straight into ColorSet, in meters going by
            // their descriptions, with no range check.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inMeasureDistance; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inMeasureDistance = value; }
        }

        [Category("7. Color Measurement")]
        [DisplayName("Radius of Integrating sphere")]
        [Description("Radius of Integrating sphere(meter)")]
        public Double RadiusOfIS
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inISRadius; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.inISRadius = value; }
        }

        [Category("8. Record")]
        [DisplayName("Record format")]
        [Description("Record format")]
        public MDIMainFrm.SRFormat saveformat
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSRFormat; }
            set
            {
                // When the selected index is 31, the write is silently ignored and the getter
                // keeps returning the old format.
                if (MDIMainFrm.SelDevIndex != 31)
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSRFormat = value;
            }
        }

        [Category("8. Record")]
        [DisplayName("Save Parameter Data")]
        [Description("Only Excel mode")]
        public bool SaveParam
        {
            // SaveParam and SaveRaw only store flags; nothing here checks the record format.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveParam; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveParam = value; }
        }

        [Category("8. Record")]
        [DisplayName("Save Raw Data")]
        [Description("Only Excel mode")]
        public bool SaveRaw
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveRaw; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveRaw = value; }
        }

        [Category("8. Record")]
        [DisplayName("Record Mode")]
        [Description("Set Record Mode.")]
        public MDIMainFrm.CRecordMode RecodeMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode; }
            set
            {
                // Changing the mode does not convert the existing limit. The period setter reads
                // pRecordMode at the moment it runs, so set the mode before setting the value.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode = value;
            }
        }

        [Category("8. Record")]
        [DisplayName("Value")]
        [Description("DataSize Mode : Mb(MegaByte)\nPeriod Mode : minutes")]
        public int period
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_value; }
            set
            {
                // The raw number is always stored. Its unit depends on pRecordMode, and the view's
                // limit is converted according to that mode.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_value = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                    {
                        // In Period mode, minutes become 100-ns ticks: 5 minutes gives 5 ×
                        // 10,000,000 × 60 = 3,000,000,000. That is beyond the int range, which is
                        // why the long literals are used. In DataSize mode, megabytes become
                        // bytes: 3 gives 3,145,728. Any other mode stores the value without
                        // converting it.
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.Period)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RdStartTimeProperty = value * 10000000L * 60L;
                        else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.RdFileSize = value * 1048576L;
                    }

                }
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    DataSROES dataSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP") dataSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else dataSROES = MDIMainFrm.m_SROESData[0];

                    if (dataSROES != null)
                    {
                        // Same conversions as the spectrometer branch, applied to the DataSROES
                        // chosen above.
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.Period)
                            dataSROES.pDataProcessing.RdStartTimeProperty = value * 10000000L * 60L;
                        else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                            dataSROES.pDataProcessing.RdFileSize = value * 1048576L;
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
                // The interval is stored only for the two known application types; for any other
                // type the value is discarded.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval = value;
                    // Milliseconds become 100-ns ticks at 10,000 per millisecond, so 250 ms gives
                    // 2,500,000. The view gets the value only when it exists.
                    if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex] != null)
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.ElapseProperty = value * 10000;
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval = value;
                    DataSROES dataSROES;
                    if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP") dataSROES = MDIMainFrm.m_TCPSROESData[MDIMainFrm.SelDevIndex - 20];
                    else dataSROES = MDIMainFrm.m_SROESData[0];

                    if (dataSROES != null)
                        dataSROES.pDataProcessing.ElapseProperty = value * 10000;
                }
            }
        }
        #endregion
    }

}
