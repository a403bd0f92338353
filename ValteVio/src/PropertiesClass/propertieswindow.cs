/*
 * Shows the settings of the device at a given index in the property grid DevProperties_bb,
 * choosing the settings object from the device's application type and device type in
 * MDIMainFrm.m_properties. It then refreshes MDIMainFrm.m_AnalList with that device's analysis
 * list. For spectrometers that match none of the named device types, it first rewrites attribute
 * fields by reflection to change the integration-time label and how the output-trigger group is
 * shown. TimingConverter fills a fixed drop-down from the selected device's timing lists.
 * PropertySorter, PropertyOrderAttribute and PropertyOrderPair order grid rows by an order number
 * and then by name.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.Analysis.Math;

using DevExpress.XtraEditors;

namespace ValteVio.PropertiesClass
{
	public partial class PropertiesWindow : UserControl
	{
        /// <summary>
        /// Each settings object is created the first time its kind of device is shown and is reused
        /// afterwards, so values edited in the grid are kept when the user switches between
        /// devices.
        /// </summary>
        public SMPropertiesClass m_SMPropertiesItem;
        public sCCDPropertiesClass m_sCCDPropertiesItem;
        public SPEAPropertiesClass m_SPEAPropertiesItem;
        public SIMPropertiesClass m_SIMPropertiesItem;
        public GROUPPropertiesClass m_GROUPPropertiesItem;
        public DETPropertiesClass m_DETPropertiesItem;

        public PropertiesWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picks the settings object through nested checks: Simulation, Group Dev, sCCD and
        /// DETECTOR each get their own object, and any other spectrometer device type falls through
        /// to m_SMPropertiesItem. Application types other than spectrometer and SPEA leave the grid
        /// and the analysis list unchanged.
        /// </summary>
        public void ChangeDevPropertiesNAnalList(int DevIndex)
        {
            // A negative index means no device is selected, so the grid keeps whatever it showed
            // before.
            if (DevIndex < 0)
                return;

            if (MDIMainFrm.m_properties[DevIndex].eAPPType == MDIMainFrm.APPType.SP_SPECTROMETER)
            {
                if (MDIMainFrm.m_properties[DevIndex].strDeviceType != "Simulation")
                {
                    if (MDIMainFrm.m_properties[DevIndex].strDeviceType != "Group Dev")
                    {
                        if (MDIMainFrm.m_properties[DevIndex].strDeviceType != "sCCD")
                        {
                            if (MDIMainFrm.m_properties[DevIndex].strDeviceType != "DETECTOR")
                            {
                                if (m_SMPropertiesItem == null)
                                {
                                    m_SMPropertiesItem = new SMPropertiesClass();
                                    m_SMPropertiesItem.Outputtriggersetting = new SMPropertiesClass.OutputTriggerSetting();
                                }
                                // Requires Intergration_Time to carry both DisplayName and
                                // Description attributes. If either one is missing, the GetType
                                // calls below throw on null.
                                System.ComponentModel.PropertyDescriptor descriptor = TypeDescriptor.GetProperties(m_SMPropertiesItem)["Intergration_Time"];
                                DisplayNameAttribute idnattribute = descriptor.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                                DescriptionAttribute iDescriptionAttribute = descriptor.Attributes[typeof(DescriptionAttribute)] as DescriptionAttribute;
                                // Tries the framework's private field name first and falls back to
                                // the auto-property backing field name, so the label can be
                                // rewritten under either attribute layout. The new text goes into
                                // the attribute instance that the type descriptor returned, so
                                // later lookups on this descriptor see it.
                                FieldInfo fiDName = idnattribute.GetType().GetField("_displayName", BindingFlags.NonPublic | BindingFlags.Instance) ?? idnattribute.GetType().GetField("<DisplayNameValue>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                                FieldInfo fiDesc = iDescriptionAttribute.GetType().GetField("description", BindingFlags.NonPublic | BindingFlags.Instance) ?? iDescriptionAttribute.GetType().GetField("<DescriptionValue>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);

                                // This check reads the device at MDIMainFrm.SelDevIndex, while the
                                // branches inside it test the device at DevIndex.
                                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strDeviceType == "TCP/IP")
                                {
                                    PropertyDescriptor descriptor_work = TypeDescriptor.GetProperties(m_SMPropertiesItem)["Outputtriggersetting"];
                                    BrowsableAttribute browsableAttribute = (BrowsableAttribute)descriptor_work.Attributes[typeof(BrowsableAttribute)];

                                    FieldInfo fi = browsableAttribute.GetType().GetField("browsable", BindingFlags.NonPublic | BindingFlags.Instance) ?? browsableAttribute.GetType().GetField("<Browsable>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);

                                    // Only Sony CCDs show the output-trigger group. For any other
                                    // CCD type, the Browsable field is set to false and the group
                                    // is hidden.
                                    if (MDIMainFrm.m_properties[DevIndex].eCCDType == MDIMainFrm.CCDType.SP_CCD_SONY)
                                    {
                                        fi.SetValue(browsableAttribute, true);
                                        ReadOnlyAttribute isReadOnlyAttribute = (ReadOnlyAttribute)descriptor_work.Attributes[typeof(ReadOnlyAttribute)];

                                        FieldInfo fi2 = isReadOnlyAttribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? isReadOnlyAttribute.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                                        // The group is read-only only when the trigger mode is
                                        // Internal and the timing is something other than "S/W
                                        // Trigger". For example, Internal with "S/W Trigger"
                                        // leaves it editable, and External leaves it editable for
                                        // any timing.
                                        fi2.SetValue(isReadOnlyAttribute, MDIMainFrm.m_properties[DevIndex].strIntTiming != "S/W Trigger" && MDIMainFrm.m_properties[DevIndex].pTrgMode == MDIMainFrm.CTrgMode.Internal);
                                    }
                                    else
                                    {
                                        fi.SetValue(browsableAttribute, false);
                                    }
                                }
                                // PBS CCDs take the integration time in microseconds; every other
                                // CCD type labels it in milliseconds.
                                if (MDIMainFrm.m_properties[DevIndex].eCCDType != MDIMainFrm.CCDType.SP_CCD_PBS)
                                {
                                    fiDName.SetValue(idnattribute, "Integration time(ms)");
                                    fiDesc.SetValue(iDescriptionAttribute, "Integration time(ms)");
                                }
                                else
                                {
                                    fiDName.SetValue(idnattribute, "Integration time(us)");
                                    fiDesc.SetValue(iDescriptionAttribute, "Integration time(us)");
                                }
                                // Any exception from binding the object or expanding its rows is
                                // swallowed. In that case the grid may be left partly updated, and
                                // no error is reported.
                                try
                                {
                                    DevProperties_bb.SelectedObject = m_SMPropertiesItem;

                                    DevProperties_bb.ExpandAllGridItems();
                                }
                                catch { }
                            }
                            else
                            {
                                if (m_DETPropertiesItem == null)
                                    m_DETPropertiesItem = new DETPropertiesClass();
                                DevProperties_bb.SelectedObject = m_DETPropertiesItem;
                            }
                        }
                        else
                        {
                            if (m_sCCDPropertiesItem == null)
                                m_sCCDPropertiesItem = new sCCDPropertiesClass();
                            DevProperties_bb.SelectedObject = m_sCCDPropertiesItem;
                        }
                    }
                    else
                    {
                        if (m_GROUPPropertiesItem == null)
                            m_GROUPPropertiesItem = new GROUPPropertiesClass();

                        DevProperties_bb.SelectedObject = m_GROUPPropertiesItem;
                    }
                }
                else
                {
                    if (m_SIMPropertiesItem == null)
                        m_SIMPropertiesItem = new SIMPropertiesClass();

                    DevProperties_bb.SelectedObject = m_SIMPropertiesItem;
                }

                // Runs after any of the spectrometer branches, so the analysis list always follows
                // the device that was just shown.
                MDIMainFrm.m_AnalList.refreshList(MDIMainFrm.m_deviceAnalList[DevIndex]);
            }
            else if (MDIMainFrm.m_properties[DevIndex].eAPPType == MDIMainFrm.APPType.SP_SPEA)
            {
                if (m_SPEAPropertiesItem == null)
                    m_SPEAPropertiesItem = new SPEAPropertiesClass();

                DevProperties_bb.SelectedObject = m_SPEAPropertiesItem;

                MDIMainFrm.m_AnalList.refreshList(MDIMainFrm.m_deviceAnalList[DevIndex]);
            }
        }
    }
    /// <summary>
    /// Makes a string property show a drop-down whose items come from the currently selected device
    /// rather than from fixed values.
    /// </summary>
    public class TimingConverter : StringConverter
    {
        /// <summary>
        /// Returning true makes the grid offer a drop-down list for this property.
        /// </summary>
        public override bool
            GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returning true limits the value to the listed items, so free text cannot be typed.
        /// </summary>
        public override bool
            GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection
            GetStandardValues(ITypeDescriptorContext context)
        {
            // Internal trigger mode uses strIntTimingList and every other mode uses
            // strExtTimingList. The chosen list is also stored in cbTimingData, so each opening of
            // the drop-down overwrites that field as a side effect.
            if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pTrgMode == MDIMainFrm.CTrgMode.Internal)
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].cbTimingData = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strIntTimingList;
            else
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].cbTimingData = MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].strExtTimingList;
            }
            StandardValuesCollection c = new StandardValuesCollection(
 MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].cbTimingData);

            return c;
        }
    }

    /// <summary>
    /// Used as a type converter on an expandable property so that its child rows appear in
    /// PropertyOrderAttribute order rather than the grid's default order.
    /// </summary>
    public class PropertySorter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
            PropertyDescriptor[] arrPrd = new PropertyDescriptor[0];

            ArrayList orderedNames = new ArrayList();
            foreach (PropertyDescriptor pd in pdc)
            {
                Attribute attribute = pd.Attributes[typeof(PropertyOrderAttribute)];

                if (attribute != null)
                {
                    PropertyOrderAttribute poa = (PropertyOrderAttribute)attribute;
                    orderedNames.Add(new PropertyOrderPair(pd.Name, poa.Order));
                }
                else
                {
                    // Properties without the attribute get order 0, so they sort by name among the
                    // other order-0 properties.
                    orderedNames.Add(new PropertyOrderPair(pd.Name, 0));
                }

            }
            // Sort uses PropertyOrderPair.CompareTo: lower order first, then name.
            orderedNames.Sort();
            ArrayList names = new ArrayList();
            foreach (PropertyOrderPair pop in orderedNames)
            {
                names.Add(pop.Name);
            }

            // Sort with an explicit name array puts the properties in that name sequence.
            return pdc.Sort((string[])names.ToArray(typeof(string)));
        }
    }

    /// <summary>
    /// Can only be placed on properties. Smaller numbers are listed earlier by PropertySorter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _order;
        public PropertyOrderAttribute(int order) { _order = order; }
        public int Order { get { return _order; } }
    }

    public class PropertyOrderPair : IComparable
    {
        public string Name
        {
            get { return _name; }
        }
        private int _order;
        private string _name;

        public PropertyOrderPair(string name, int order)
        {
            _order = order;
            _name = name;
        }
        /// <summary>
        /// Orders by _order ascending and breaks ties with String.Compare on the names, which is
        /// culture-sensitive. For example, pairs (B,1), (A,1) and (C,0) sort as C, A, B. Passing an
        /// object that is not a PropertyOrderPair throws an InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            int c_order = ((PropertyOrderPair)obj)._order;
            if (c_order == _order)
            {
                string c_name = ((PropertyOrderPair)obj)._name;
                return String.Compare(_name, c_name);
            }
            else if (c_order > _order)
            {
                return -1;
            }
            else
                return 1;
        }
    }
}
