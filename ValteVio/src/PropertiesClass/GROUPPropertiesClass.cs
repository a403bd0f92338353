/*
 * Exposes the settings of the selected device or device group to a property grid. Every property
 * reads and writes the shared MDIMainFrm.m_properties record at MDIMainFrm.SelDevIndex, so the
 * class holds no state of its own and reflects whichever entry is selected when the grid asks.
 * Setters check ranges and show a modal error instead of storing bad input. Several also push the
 * new value onward: to each connected member device of a group, to the group's graph control and
 * data form, or to the per-device spectra view. Group-side objects in m_GroupDevList and
 * m_GroupDataControl are indexed by SelDevIndex minus 32, so those setters expect a selection of
 * at least 32.
 */
using System.ComponentModel;
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using NationalInstruments.UI; 
using NationalInstruments.Analysis.Math;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;


namespace ValteVio.PropertiesClass
{
    /// <summary>
    /// Instances carry no fields, and each property is a view onto the selected entry. Changing
    /// SelDevIndex and refreshing the grid therefore shows another device without a new object. The
    /// Category, DisplayName and Description attributes set how a PropertyGrid groups, labels and
    /// explains each entry. The numeric prefixes on the category names make the grid's alphabetical
    /// category sort follow the numbers.
    /// </summary>
    public class GROUPPropertiesClass 
    {
        #region 1. Device
        /////////////////////////////////////////////////////////////////////////
        //////////////////////////////Model & Serial
        [System.ComponentModel.Category("1. Device")]
        [System.ComponentModel.DisplayName("Model Name")]
        [System.ComponentModel.Description("Device Model Name")]
        public StringBuilder Model
        {
            // Get-only, so a property grid shows it read-only. The StringBuilder returned is the
            // object held in the properties record, not a copy.
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strModel;
            }
        }
        /// <summary>
        /// Read-only like Model; it returns the stored serial StringBuilder itself.
        /// </summary>
        [System.ComponentModel.Category("1. Device")]
        [System.ComponentModel.DisplayName("Serial Name")]
        [System.ComponentModel.Description("Device Serial Number")]
        public StringBuilder Serial
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strSerial;
            }
        }
        /// <summary>
        /// Read-only here. The group setters further down compare this string with "Group Dev" to
        /// decide whether to copy a change to member devices.
        /// </summary>
        [System.ComponentModel.Category("1. Device")]
        [System.ComponentModel.DisplayName("Device Type")]
        [System.ComponentModel.Description("Device Interface Type")]
        public string DeviceType
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType;
            }
        }
        #endregion
        #region 2. Project Description
        /////////////////////////////////////////////////////////////////////////
        //////////////////////////////Project Description
        [System.ComponentModel.Category("2. Project Description")]
        [System.ComponentModel.DisplayName("Organization")]
        [System.ComponentModel.Description("Organization")]
        public string Organization
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOrganization;
            }
            // Plain write to the selected record, with no validation and no refresh. It is not
            // copied to member devices, even for a group.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOrganization = value;
            }
        }
        [System.ComponentModel.Category("2. Project Description")]
        [System.ComponentModel.DisplayName("Operator")]
        [System.ComponentModel.Description("Operator")]
        public string Operator
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOperator;
            }
            // Same as Organization: stored on the selected entry only, with no check on empty or
            // null text.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strOperator = value;
            }
        }
        [System.ComponentModel.Category("2. Project Description")]
        [System.ComponentModel.DisplayName("Project Name")]
        [System.ComponentModel.Description("Project Name")]
        public string ProjectName
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].prjName; }
            // The name is stored before changePrjName is called with SelDevIndex, so the record
            // already holds the new name when that call runs. The group form is touched only when
            // the group is not in overlap-plot mode and its control exists; otherwise only the
            // stored value changes.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].prjName = value;
                // The group slot is SelDevIndex minus 32; for example, a selection of 33 reads
                // m_GroupDevList[1] and m_GroupDataControl[1].
                if (MDIMainFrm.m_GroupDevList[MDIMainFrm.SelDevIndex - 32].OverLapPlot == false)
                {
                    if (MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32] != null) MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].m_GroupDataForm.changePrjName(MDIMainFrm.SelDevIndex);
                }
            }
        }
        /// <summary>
        /// Stored on the selected entry only; unlike Project Name, no form is notified of the
        /// change.
        /// </summary>
        [System.ComponentModel.Category("2. Project Description")]
        [System.ComponentModel.DisplayName("Sample Name")]
        [System.ComponentModel.Description("Sample Name")]
        public string SampleName
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].sampleName; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].sampleName = value; }
        }
        #endregion
        #region 3. Grouup Setting
        /// <summary>
        /// Get-only, so the grid shows the chosen analysis config file name but cannot edit it from
        /// here.
        /// </summary>
        [System.ComponentModel.Category("3. Group Setting")]
        [System.ComponentModel.DisplayName("Analysis Config")]
        [System.ComponentModel.Description("Select analysis config file")]
        public string SelAnalysis
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].SelAnalFile;
            }
        }
        #region Auto Dark offset
        [System.ComponentModel.Category("3. Group Setting")]
        [System.ComponentModel.DisplayName("Auto Dark")]
        [System.ComponentModel.Description("Auto Dark Correction")]
        public bool OffsetACorrection
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr;
            }
            // The selected entry is updated first. Then, only if its device type is "Group Dev",
            // the same flag is copied to each member whose Connected flag is true. Disconnected
            // members keep their old setting until this is set again while they are connected.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetACorr = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "Group Dev")
                {
                    MDIMainFrm.GroupDevList treeData = MDIMainFrm.m_GroupDevList[MDIMainFrm.SelDevIndex - 32];
                    // Members are visited from 0 to DevCount - 1. The member's Channel, not the
                    // loop index, picks the per-device record: a member in slot 0 with Channel 5
                    // updates m_properties[5] and m_SpectraData[5].
                    for(int star=0;star<treeData.DevCount;star++)
                    {
                        if (treeData.DevInfo[star].Connected == true)
                        {
                            int j = treeData.DevInfo[star].Type;
                            int Channel = treeData.DevInfo[star].Channel;
                            MDIMainFrm.m_properties[Channel].OffsetACorr = value;
                            // This reads back the flag just written, so AutoDarkCor receives the
                            // same boolean as value. The change is applied to that device's
                            // spectra view at once, not only stored.
                            if (MDIMainFrm.m_properties[Channel].OffsetACorr == true) MDIMainFrm.m_SpectraData[Channel].AutoDarkCor(true);
                            else MDIMainFrm.m_SpectraData[Channel].AutoDarkCor(false);
                        }
                    }
                }
            }
        }
        [System.ComponentModel.Category("3. Group Setting")]
        [System.ComponentModel.DisplayName("Offset value")]
        [System.ComponentModel.Description("Offset value")]
        public double OffsetValue
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetVal; }
            // Accepts 0 to 10000 inclusive. Anything else, such as -1 or 10000.5, shows a modal
            // error and leaves the stored offset unchanged. The offset is stored on the selected
            // entry only and is not copied to member devices, unlike the Auto Dark flag.
            set
            {
                if (value >= 0.0 && value <= 10000.0){
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].OffsetVal = value;
                }
                else MessageBox.Show("The offset value must be set between 0 - 10000.", "ERROR",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Exclamation);
            }
        }
        #endregion
        #region Dark Calibration
        [System.ComponentModel.Category("3. Group Setting")]
        [System.ComponentModel.DisplayName("Dark Correction")]
        [System.ComponentModel.Description("Dark Correction")]
        public bool DarkCorrection
        {
            get 
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection;
            }
            // Same propagation as Auto Dark: connected members of a "Group Dev" get the new flag
            // through their channel record. No correction routine is called here, though, so only
            // the stored flags change.
            set 
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].stdarkCorrection = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "Group Dev")
                {
                    MDIMainFrm.GroupDevList treeData = MDIMainFrm.m_GroupDevList[MDIMainFrm.SelDevIndex - 32];
                    for (int star = 0; star < treeData.DevCount; star++)
                    {
                        if (treeData.DevInfo[star].Connected == true)
                        {
                            int j = treeData.DevInfo[star].Type;
                            int Channel = treeData.DevInfo[star].Channel;
                            MDIMainFrm.m_properties[Channel].stdarkCorrection = value;
                        }
                    }
                }
            }
        }
        #endregion
        #region NonlineartiyCalCheck
        [System.ComponentModel.Category("3. Group Setting")]
        [System.ComponentModel.DisplayName("Nonlinearity Cal. Use")]
        [System.ComponentModel.Description("Nonlinearity Calibration use")]
        public bool NonlinearityUse
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].nonlinearity_use;
            }
            // Follows the dark-correction pattern. The flag is stored on the selection and, for a
            // group, on each connected member's channel record, with no call that applies it
            // immediately.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].nonlinearity_use = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "Group Dev")
                {
                    MDIMainFrm.GroupDevList treeData = MDIMainFrm.m_GroupDevList[MDIMainFrm.SelDevIndex - 32];
                    for (int star = 0; star < treeData.DevCount; star++)
                    {
                        if (treeData.DevInfo[star].Connected == true)
                        {
                            int j = treeData.DevInfo[star].Type;
                            int Channel = treeData.DevInfo[star].Channel;
                            MDIMainFrm.m_properties[Channel].nonlinearity_use = value;
                        }
                    }
                }
            }
        }
        #endregion
        #region IrradianceCalCheck
        [System.ComponentModel.Category("3. Group Setting")]
        [System.ComponentModel.DisplayName("Irradiance Cal. Use")]
        [System.ComponentModel.Description("Irradian Calibration use")]
        public bool IrradianceUse
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].irradiance_use;
            }
            // Same pattern as Nonlinearity Cal. Use. It sets irradiance_use on the selection and
            // on every connected member channel when the selection's type is "Group Dev".
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].irradiance_use = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "Group Dev")
                {
                    MDIMainFrm.GroupDevList treeData = MDIMainFrm.m_GroupDevList[MDIMainFrm.SelDevIndex - 32];
                    for (int star = 0; star < treeData.DevCount; star++)
                    {
                        if (treeData.DevInfo[star].Connected == true)
                        {
                            int j = treeData.DevInfo[star].Type;
                            int Channel = treeData.DevInfo[star].Channel;
                            MDIMainFrm.m_properties[Channel].irradiance_use = value;
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
        #region 4. Graph
        //////////////////////////////4.View Mode
        [System.ComponentModel.Category("4. Graph")]
        [System.ComponentModel.DisplayName("View Mode")]
        [System.ComponentModel.Description("Set View Mode")]
        public MDIMainFrm.CViewMode ViewMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pViewMode; }
            // After the mode is stored, changeXrange is called with SelDevIndex so the group
            // graph's X range can follow it. With overlap plotting on, or no group control created
            // yet, only the stored mode changes.
            set { 
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pViewMode = value;
                if (MDIMainFrm.m_GroupDevList[MDIMainFrm.SelDevIndex - 32].OverLapPlot == false)
                {
                    if(MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32]!=null)MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].m_GroupDataForm.changeXrange(MDIMainFrm.SelDevIndex);
                }
            }
        }
        //////////////////////////////5.Y Axis Format
        [System.ComponentModel.Category("4. Graph")]
        [System.ComponentModel.DisplayName("Y-Axis Format")]
        [System.ComponentModel.Description("Set Label Format")]
        public MDIMainFrm.CLabelFormat YLabelFormat
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat; }
            // Each of the three formats rewrites the group graph's Y axis. Numeric and Scientific
            // both use a linear scale, with G5 or E4 labels. LogScale switches to a base-10
            // logarithmic scale with E4 labels. In .NET format terms, 12345.678 shows as 12346
            // under G5 and as 1.2346E+004 under E4.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat = value;
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat == MDIMainFrm.CLabelFormat.Numeric)
                {
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].yAxis1.ScaleType = ScaleType.Linear;
                    // The range editor format and the major-division label format get the same
                    // format string, so both show numbers the same way.
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("G5");
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].yAxis1.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "G5");
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat == MDIMainFrm.CLabelFormat.Scientific)
                {
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].yAxis1.ScaleType = ScaleType.Linear;
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("E4");
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].yAxis1.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "E4");
                }
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pLabelFormat == MDIMainFrm.CLabelFormat.LogScale)
                {
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].yAxis1.ScaleType = ScaleType.Logarithmic;
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].yAxis1.LogBase = 10;
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].yAxis1.EditRangeNumericFormatMode = NumericFormatMode.CreateGenericMode("E4");
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].yAxis1.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, "E4");
                }
            }
        }
        //////////////////////////////6.Y Axis Maximum value
        [System.ComponentModel.Category("4. Graph")]
        [System.ComponentModel.DisplayName("Y-Axis Max")]
        [System.ComponentModel.Description("max value is greater than of equal 1000.")]
        public int yAxisMax
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].YAxisMaxValue; }
            // Values below 1000 are refused with a modal error and nothing changes. For 1000 or
            // more, the value is stored and then the spectra view's Reset button is clicked in
            // code, which raises its Click handler.
            set
            {
                if (value < 1000)
                {
                    MessageBox.Show("The value is greater than or equal 10000", "ERROR",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                }
                else
                {
                    MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].YAxisMaxValue = value;
                    // m_SpectraData is indexed by SelDevIndex itself, not by the minus-32 group
                    // slot used for m_GroupDataControl.
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].Reset.PerformClick();
                }
            }
        }
        //////////////////////////////7.TimeTrend On/Off(Not Velidation View Mode)
        [System.ComponentModel.Category("4. Graph")]
        [System.ComponentModel.DisplayName("View time trend")]
        [System.ComponentModel.Description("View time trend")]
        public bool viewTimeTrend
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].bviewTrend; }
            // The incoming value is not written anywhere. The setter raises the Click of the group
            // form's bTimeline button instead, so choosing true or false in the grid acts as a
            // trigger. The getter then shows whatever bviewTrend holds afterwards; this setter
            // writes nothing to it.
            set { 
                // GrDevCnt is the group slot; for example, SelDevIndex 35 gives 3.
                int GrDevCnt = MDIMainFrm.SelDevIndex - 32;
                if (MDIMainFrm.m_GroupDevList[GrDevCnt].OverLapPlot == false)
                {
                    if (MDIMainFrm.m_GroupDataControl[GrDevCnt] != null)MDIMainFrm.m_GroupDataControl[GrDevCnt].m_GroupDataForm.bTimeline.PerformClick();
                }
            }
        }
        //////////////////////////////8.Time Trend Mode
        [System.ComponentModel.Category("4. Graph")]
        [System.ComponentModel.DisplayName("Time trend Mode")]
        [System.ComponentModel.Description("Time trend Mode")]
        public MDIMainFrm.TrendMode TimeTrendMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTimeTrendMode; }
            // The mode is stored before SetTrendGraphMode is called, and that call takes no
            // argument. The call is skipped in overlap-plot mode or when the group control is
            // null, and the stored mode still changes.
            set { 
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTimeTrendMode = value;
                if (MDIMainFrm.m_GroupDevList[MDIMainFrm.SelDevIndex - 32].OverLapPlot == false)
                {
                    if (MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32] != null) MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].m_GroupDataForm.SetTrendGraphMode();
                }
            }
        }
        //////////////////////////////9.Line Color
        [System.ComponentModel.Category("4. Graph")]
        [System.ComponentModel.DisplayName("Line Color")]
        [System.ComponentModel.Description("Graph Line Color")]
        public Color linecolor
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].linecolor; }
            // The new colour is stored first, then changeLineColor is called with SelDevIndex. The
            // same overlap-plot and null guards apply as in the other group-graph setters.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].linecolor = value;
                if (MDIMainFrm.m_GroupDevList[MDIMainFrm.SelDevIndex - 32].OverLapPlot == false)
                {
                    if(MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32]!=null)MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].m_GroupDataForm.changeLineColor(MDIMainFrm.SelDevIndex);
                }
            }
        }
        /////// raw wave Trend Overlay
        [System.ComponentModel.Category("4. Graph")]
        [System.ComponentModel.DisplayName("View raw data plot")]
        [System.ComponentModel.Description("view raw data plot")]
        public bool viewRawPlot
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].viewRawPlot; }
            // Only stored, with no refresh of any graph from this setter.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].viewRawPlot = value; }
        }
        //////////////////////////////10.Spectrum Display Mode(Not Validataion View Mode)
        [System.ComponentModel.Category("4. Graph")]
        [System.ComponentModel.DisplayName("Spectrum Display Mode")]
        [System.ComponentModel.Description("Spectral Display Mode")]
        public DataProcessing.StartMode eStartMode
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eStartMode; }
            // The mode is always stored. When m_SpectraData has an entry for SelDevIndex, the mode
            // is also copied into that view's data processing and its overlay view counter
            // restarts at 0. A selection with no spectra view only updates the stored mode.
            set 
            { 
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].eStartMode = value;
                if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                {
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.eStartMode = value;
                    MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].iOverlayViewCnt = 0;
                }
            }
        }
        //////////////////////////////11.Overlay Count
        [System.ComponentModel.Category("4. Graph")]
        [System.ComponentModel.DisplayName("Overlay Count")]
        [System.ComponentModel.Description("Overlay Count")]
        public int OverlayCount
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].iOverlayCount; }
            // Only 1 to 100 inclusive is accepted. An accepted value goes to the spectra view's
            // data processing, and the graph's plot list is rebuilt: plots past the first five are
            // dropped, value new overlay scatter plots are added, and any loaded-data plots are
            // appended after them. When the selection has no spectra view, an accepted value
            // changes nothing here.
            set { 
                if (value < 1 || value > 100)
                {
                    MessageBox.Show("The Overlay Count value must be set between 1 - 100", "ERROR",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (MDIMainFrm.m_SpectraData.ContainsKey(MDIMainFrm.SelDevIndex))
                    {
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.iOverlayCnt = value;
                        // The overlay view counter restarts at 0 together with the new count.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].iOverlayViewCnt = 0;

                        int iplotCount = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Count;
                        // The first five plots are kept. Removing at index 5 repeatedly works
                        // because each removal shifts the next plot down: with 8 plots, the loop
                        // runs 3 times and drops the original plots 5, 6 and 7.
                        if (iplotCount > 5)
                        {
                            for (int i = 0; i < iplotCount - 5; i++)
                                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.RemoveAt(5);
                        }
                        // A new array of exactly value plots replaces the previous one, so its
                        // length always matches the last accepted count.
                        MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot = new ScatterPlot[value];
                        for (int i = 0; i < value; i++)
                        {
                            Random rnd = new Random();
                            // Each overlay is bound to the view's xAxis1 and yAxis1 and drawn in
                            // one fixed opaque colour. Its colour precedence is set to
                            // user-defined so the LineColor given here is the one applied.
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i] = new ScatterPlot();
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].XAxis = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].xAxis1;
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].YAxis = MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].yAxis1;
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].LineColor = Color.FromArgb(255,220,20,60);
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i].LineColorPrecedence = ColorPrecedence.UserDefinedColor;
                            MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Add(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectralOverlayPlot[i]);
                        }
                        // The trim above removes every plot past index 5, so loaded-data plots are
                        // added again here, after the new overlays. When nothing is loaded, the
                        // Count check skips the loop.
                        if (MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot.Count > 0)
                        {
                            for (int i = 0; i < MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot.Count; i++)
                                MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].SpectraGraph.Plots.Add(MDIMainFrm.m_SpectraData[MDIMainFrm.SelDevIndex].pDataProcessing.LoadDataPlot[i].LoadPlot);
                        }
                    }
                }
            }
        }
        //////////////////////////////12.Time Trend Point
        [System.ComponentModel.Category("4. Graph")]
        [System.ComponentModel.DisplayName("Plot history capacity")]
        [System.ComponentModel.Description("Plot history capacity")]
        public int PlotHistoryCapacity
        {
            // Stored with no range check, so zero or negative values are kept as given.
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].PlotHistoryCapacity; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].PlotHistoryCapacity = value; }
        }
        #endregion
        #region 5.1 Signal Processing
        //////////////////////////////1.Setting Filter
        [System.ComponentModel.Category("5. Signal Processing")]
        [System.ComponentModel.DisplayName("Filter")]
        [System.ComponentModel.Description("Set Filter")]
        public MDIMainFrm.CFilter Filter
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pFilter; }
            // Stored with no validation and no refresh, and only on the selected entry.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pFilter = value; }
        }
        //////////////////////////////2.Use Savitzky-Golay Filter
        [System.ComponentModel.Category("5. Signal Processing")]
        [System.ComponentModel.DisplayName("Use")]
        [System.ComponentModel.Description("Filter Use")]
        public bool savitzkyUse
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_use; }
            // Turns Savitzky-Golay smoothing on or off for the selected entry only; the order and
            // side point below are checked separately.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_use = value; }
        }
        //////////////////////////////3.Savitzky-Golay Filter Order
        [System.ComponentModel.Category("5. Signal Processing")]
        [System.ComponentModel.DisplayName("Order")]
        [System.ComponentModel.Description("Filter Order")]
        public int savitzkyOrder
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_order; }
            // Orders below 1 are refused with a modal error. There is no upper bound here and no
            // check against the side-point count.
            set {
                if (value < 1)
                {
                    MessageBox.Show("The value is greater than or equal 1", "ERROR",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                }
                else MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_order = value;                                    
            }
        }
        //////////////////////////////4.Savitzky-Goay Filter Side Point
        [System.ComponentModel.Category("5. Signal Processing")]
        [System.ComponentModel.DisplayName("Side point")]
        [System.ComponentModel.Description("Filter Side point")]
        public int savitskySidepoint
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_point; }
            // Values below 2 are refused, so 2 is the smallest side point stored. Order and side
            // point are validated independently of each other.
            set { 
                if(value<2)
                {
                    MessageBox.Show("The value is greater than or equal 2", "ERROR",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                }
                else MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].savitzky_point = value;
            }
        }
        //////////////////////////////5.Use BoxcarAvg    
        [System.ComponentModel.Category("5. Signal Processing")]
        [System.ComponentModel.DisplayName("BoxcarAVG Use")]
        [System.ComponentModel.Description("BoxcarAVG Use")]
        public bool BOXCARUSE
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_use = value; }
        }
        //////////////////////////////6.Set BoxcarAvg        
        [System.ComponentModel.Category("5. Signal Processing")]
        [System.ComponentModel.DisplayName("BoxcarAVG Point")]
        [System.ComponentModel.Description("BoxcarAVG Point")]
        public int BOXCAR_Pnt
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_Point; }
            // Accepts 1 to 100 inclusive; 0 and 101 are refused, and the previous point count
            // stays.
            set {
                if (value<1 || value>100)
                {
                    MessageBox.Show("Boxcar Point must be set between 1~100", "ERROR",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                }
                else MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Boxcar_Point = value;                                
            }
        }
        //////////////////////////////7.Use FFT
        [System.ComponentModel.Category("5. Signal Processing")]
        [System.ComponentModel.DisplayName("FFT Use")]
        [System.ComponentModel.Description("FFT Use")]
        public bool FFTUSE
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_use; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_use = value; }
        }
        //////////////////////////////8.Set Frequency Cut-Off
        [System.ComponentModel.Category("5. Signal Processing")]
        [System.ComponentModel.DisplayName("Frequency Cut-Off")]
        [System.ComponentModel.Description("Frequency Cut-Off (%)")]
        public int FreqCutOff
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_Per; }
            // A percentage from 1 to 100 inclusive is stored in FFT_Per. Out-of-range input shows
            // an error and keeps the previous percentage.
            set {
                if (value < 1 || value>100)
                {
                    MessageBox.Show("The Frequency value must be set between 1~100(%)", "ERROR",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                }
                else MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].FFT_Per = value;                                
            }
        }
        #endregion
        #region 6. Find Peak
        //////////////////////////////1.Find Peak Method
        [System.ComponentModel.Category("6. Find Peak")]
        [System.ComponentModel.DisplayName("Method")]
        [System.ComponentModel.Description("Set Find Peak Method")]
        public MDIMainFrm.PeakMethod PeakMethod
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pPeakMethod; }
            // Stored as chosen; the enum value is not checked against the threshold or noise
            // settings.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pPeakMethod = value; }
        }
        //////////////////////////////2.Noise Multiplier Value
        [System.ComponentModel.Category("6. Find Peak")]
        [System.ComponentModel.DisplayName("Noise Multiplier")]
        [System.ComponentModel.Description("Set Find Peak Noise Multiplier")]
        public double NoiseMulti
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].NoiseMultiplier; }
            // The range is open at the bottom and closed at the top. 0.1 itself is refused, while
            // 0.11 and 100 are accepted. NaN fails both comparisons, so it is refused too.
            set {
                if (!(value > 0.1 && value <= 100))
                {
                    MessageBox.Show("The noise multiplire value must be set between 0.1~100 ", "ERROR",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                }
                else MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].NoiseMultiplier = value;                                
            }
        }
        //////////////////////////////3.Threshold(%) Value
        [System.ComponentModel.Category("6. Find Peak")]
        [System.ComponentModel.DisplayName("Threshold(%)")]
        [System.ComponentModel.Description("Set Find Peak Threshold")]
        public int Threshold
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Threshold; }
            // Accepts whole percentages from 1 to 100 inclusive. 0 or 150 shows a modal error and
            // keeps the stored threshold.
            set {
                if (value < 1 || value > 100)
                {
                    MessageBox.Show("The threshold value must be set between 1~100(%) ", "ERROR",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                }
                else MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].Threshold = value;
            }
        }
        //////////////////////////////2.WD Width Value
        [System.ComponentModel.Category("6. Find Peak")]
        [System.ComponentModel.DisplayName("WD Width")]
        [System.ComponentModel.Description("Set Find Peak WD Width")]
        public int WDWidth
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].wdWidth; }
            // Values below 2 are refused with a modal error, so 2 is the smallest width stored.
            set {
                if (value < 2)
                {
                    MessageBox.Show("The value is greater than or equal 3", "ERROR",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
                }
                else MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].wdWidth = value;                                
            }
        }
        #endregion
        #region 8. Record
        //////////////////////////////1.Record Format
        [System.ComponentModel.Category("8. Record")]
        [System.ComponentModel.DisplayName("Record format")]
        [System.ComponentModel.Description("Record format")]
        public MDIMainFrm.SRFormat saveformat
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSRFormat; }
            // When SelDevIndex is exactly 31, the setter returns without storing, so the grid
            // keeps showing the previous format for that entry. Every other index stores the
            // value.
            set {
                if (MDIMainFrm.SelDevIndex == 31) return; 
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pSRFormat = value; 
            }
        }
        [System.ComponentModel.Category("8. Record")]
        [System.ComponentModel.DisplayName("Save Parameter Data")]
        [System.ComponentModel.Description("Only Excel mode")]
        public bool SaveParam
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveParam; }
            // Stored as given; this setter makes no check on the record format.
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveParam = value; }
        }
        [System.ComponentModel.Category("8. Record")]
        [System.ComponentModel.DisplayName("Save Raw Data")]
        [System.ComponentModel.Description("Only Excel mode")]
        public bool SaveRaw
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveRaw; }
            set { MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].saveRaw = value; }
        }
        //////////////////////////////2.Record Mode
        [System.ComponentModel.Category("8. Record")]
        [System.ComponentModel.DisplayName("Record Mode")]
        [System.ComponentModel.Description("Set Record Mode.")]
        public MDIMainFrm.CRecordMode RecodeMode
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode;
            }
            // Only stores the mode. The Value setter below reads this mode to pick a unit, so when
            // both change, set the mode first: changing the mode later does not convert the value
            // already sent.
            set { 
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode = value;
            }
        }

        [System.ComponentModel.Category("8. Record")]
        [System.ComponentModel.DisplayName("Value")]
        [System.ComponentModel.Description("DataSize Mode : Mb(MegaByte)\nPeriod Mode : minutes")]
        public int period
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_value; }
            // The raw number is always stored. For a group not in overlap-plot mode whose control
            // exists, it is then converted by the current record mode. Period mode multiplies
            // minutes by 60 and by 10,000,000, so 5 gives 3,000,000,000. DataSize mode multiplies
            // megabytes by 1,048,576, so 100 gives 104,857,600. The long literals make both
            // products long, since 5 × 10,000,000 × 60 would exceed the int range.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_value = value;
                if (MDIMainFrm.m_GroupDevList[MDIMainFrm.SelDevIndex - 32].OverLapPlot == false)
                {
                    if (MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32] != null)
                    {
                        // If the mode is neither Period nor DataSize, the value is stored but
                        // nothing is sent to the data processing object.
                        if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.Period)
                            MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].m_GroupDataForm.pDataProcessing.RdStartTimeProperty = value * 10000000L * 60L;
                        else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pRecordMode == MDIMainFrm.CRecordMode.DataSize)
                            MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].m_GroupDataForm.pDataProcessing.RdFileSize = value*1048576L;
                    }
                }

            }
        }

        [System.ComponentModel.Category("8. Record")]
        [System.ComponentModel.DisplayName("Sampling interval(ms)")]
        [System.ComponentModel.Description("Set Sampling interval \n Unit is millisecond")]
        public int interval
        {
            get { return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval; }
            // Milliseconds are multiplied by 10,000 before going to ElapseProperty, so 250 ms
            // gives 2,500,000. This setter checks only that the group control exists, not
            // OverLapPlot, and makes no range check on the value.
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].rd_interval = value;
                if (MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32] != null)
                {
                    MDIMainFrm.m_GroupDataControl[MDIMainFrm.SelDevIndex - 32].m_GroupDataForm.pDataProcessing.ElapseProperty = value * 10000;
                }
            }

        }

        #endregion
    }
}
