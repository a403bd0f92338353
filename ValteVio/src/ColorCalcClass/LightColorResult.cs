/*
 * Presents the selected device's light-source measurement as labelled rows. Each property formats
 * one field of MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex] into text with a fixed precision
 * and a unit, and the CategoryAttribute and DisplayName attributes group and name the rows.
 * Nothing is cached, so every read follows whichever device SelDevIndex points at, and SelDevIndex
 * must be a valid index into m_properties before any row is read. The Ra row hands out one RiValue
 * held by the class. Its Ri01..Ri15 properties both read and write the live ColorData.Ri array, so
 * an edit there changes the result every later read sees.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Security;

namespace ValteVio.ColorCalcClass
{
    /// <summary>
    /// Read-only rows for the light-source view. Like the object view, every getter reads the
    /// selected device's live result, so nothing here needs refreshing.
    /// </summary>
    public class LightColorResultClass
    {
        /// <summary>
        /// The "1." and "2." prefixes make name-sorted categories put the measurement settings
        /// ahead of the results, so renaming a category without its prefix changes that order.
        /// </summary>
        [CategoryAttribute("1. Measurement Parameter")]
        [DisplayName("Integration Time")]
        public string IntTime
        {
            get
            {
                // Each get indexes m_properties afresh, so the row always reflects the device
                // selected at read time. The value is rounded to one decimal with no unit suffix,
                // e.g. 12.34 → "12.3".
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime.ToString("F1");
            }
        }
        [CategoryAttribute("1. Measurement Parameter")]
        [DisplayName("Time Averages")]
        public string TimeAvg
        {
            get
            {
                // TimeAverage uses its type's default ToString with no format string or unit, so
                // unlike its neighbours the text is not rounded to a fixed number of decimals.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TimeAverage.ToString();
            }
        }
        [CategoryAttribute("1. Measurement Parameter")]
        [DisplayName("Signal Level")]
        public string SigLevel
        {
            get
            {
                // F0 rounds the signal level to whole counts, e.g. 40123.6 → "40124 Counts".
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.SigLevel.ToString("F0") + " Counts";
            }
        }
        [CategoryAttribute("1. Measurement Parameter")]
        [DisplayName("Signal sensitivity")]
        public string Sensitivity
        {
            get
            {
                // The sensitivity value is shown as stored, not multiplied by 100, before the " %"
                // suffix, e.g. 85.27 → "85.3 %". A fraction such as 0.85 would read "0.9 %".
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.sensitivity.ToString("F1") + " %";
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("Peak WL")]
        public string PeakWL
        {
            get
            {
                // Only element 0 of each wavelength array is shown. The array must hold at least
                // one value, or the getter throws IndexOutOfRange.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.PeakWL[0].ToString("F1") + " nm";
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("SubPeak WL")]
        public string SubPeakWL
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.SubPeakWL[0].ToString("F1") + " nm";
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("Center WL")]
        public string CenterWL
        {
            get
            {
                // Center WL and Centroid WL are read from two separate arrays on pColorResult,
                // each formatted like Peak WL.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.CenterWL[0].ToString("F1") + " nm";
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("Centroid WL")]
        public string CentroidWL
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.CentroidWL[0].ToString("F1") + " nm";
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("FWHM")]
        public string FWHM
        {
            get
            {
                // FWHM is a width rather than a position, but it gets the same one-decimal format
                // and " nm" suffix as the wavelength rows, e.g. 18.44 → "18.4 nm".
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.FWHM[0].ToString("F1") + " nm";
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("Dominant WL")]
        public string WD
        {
            get
            {
                // The dominant wavelength is a single value on ColorData rather than an array, so
                // no element index is involved, e.g. 589.26 → "589.3 nm".
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.WD.ToString("F1") + " nm";
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("Display Color")]
        public System.Drawing.Color DisplayColor
        {
            get
            {
                // Unlike the other rows this returns a Color, not text, so the row's display and
                // editing come from the Color type's own converter rather than from a format
                // string here.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.resultRGB;
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("Purity")]
        public string Purity
        {
            get
            {
                // Purity is shown to three decimals with no unit, e.g. 0.91234 → "0.912".
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.WPU.ToString("F3");
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("CIE x")]
        public string CIEx
        {
            get
            {
                // Chromaticity coordinates use five decimals, e.g. 0.312713 → "0.31271". CIE y, u,
                // v, u' and v' below follow the same format.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEX.ToString("F5");
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("CIE y")]
        public string CIEy
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEY.ToString("F5");
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("CIE u")]
        public string CIEu
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEU.ToString("F5");
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("CIE v")]
        public string CIEv
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEV.ToString("F5"); ;
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("CIE u'")]
        public string CIEu_
        {
            get
            {
                // u' and v' read the CIEUp and CIEVp fields, so each coordinate pair comes from
                // its own fields rather than one being derived from the other here.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEUp.ToString("F5");
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("CIE v'")]
        public string CIEv_
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEVp.ToString("F5");
            }
        }

        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("Radiometric")]
        public string RadioMetric
        {
            get
            {
                // Irradiance is multiplied by 1000 before the " mW" suffix is added, e.g. 0.0123 →
                // "12.30000 mW".
                return (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Irradiance * 1000).ToString("F5")+" mW";
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("Photometric")]
        public string Photometric
        {
            get
            {
                // Illuminance is shown unscaled with an " lm" suffix, to five decimals.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Illuminance.ToString("F5") + " lm";
            }
        }
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("CCT")]
        public string CCT
        {
            get
            {
                // CCT is rounded to whole kelvin, e.g. 6504.4 → "6504 K".
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CCT.ToString("F0") + " K";
            }
        }
        /// <summary>
        /// This row's text comes from RiConverter (the Ra value). The converter also lets the row
        /// expand into Ri01..Ri15.
        /// </summary>
        [CategoryAttribute("2. Measurement Result")]
        [DisplayName("Ra")]
        public RiValue pRiData
        {
            get
            {
                // The same instance is returned every time. Its rows read live data anyway, so a
                // new instance is not needed per measurement.
                return _RiValue;
            }
        }

        /// <summary>
        /// Created once per LightColorResultClass. Because pRiData has no setter, this public field
        /// is the only place the instance can be swapped, and its Ri rows still read whichever
        /// device is selected.
        /// </summary>
        public RiValue _RiValue = new RiValue();
    }

    /// <summary>
    /// RiConverter supplies the collapsed row text. The ExpandableObjectConverter base exposes the
    /// Ri properties as child rows.
    /// </summary>
    [TypeConverter(typeof(RiConverter))]
    [Description("Expand CRI")]
    public class RiValue
    {
        /// <summary>
        /// Ri01..Ri15 map to Ri[0]..Ri[14], so Ri must hold at least 15 values. Each is shown to
        /// one decimal, e.g. 97.46 → "97.5".
        /// </summary>
        public string Ri01
        {
            // The getter rounds for display, so reading right after a set can differ from what was
            // typed, e.g. setting "97.46" stores 97.46 but reads back "97.5".
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[0].ToString("F1");
            }
            set
            {
                // double.Parse uses the current culture, the same one ToString("F1") formats with,
                // so shown text parses back. Text that is not a number, or null, makes it throw
                // before the assignment, leaving the Ri entry unchanged. A successful write goes
                // straight into the selected device's result.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[0] = double.Parse(value);
            }
        }
        public string Ri02
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[1].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[1] = double.Parse(value);
            }
        }
        public string Ri03
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[2].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[2] = double.Parse(value);
            }
        }
        public string Ri04
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[3].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[3] = double.Parse(value);
            }
        }
        public string Ri05
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[4].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[4] = double.Parse(value);
            }
        }
        public string Ri06
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[5].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[5] = double.Parse(value);
            }
        }
        public string Ri07
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[6].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[6] = double.Parse(value);
            }
        }
        public string Ri08
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[7].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[7] = double.Parse(value);
            }
        }
        public string Ri09
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[8].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[8] = double.Parse(value);
            }
        }
        public string Ri10
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[9].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[9] = double.Parse(value);
            }
        }
        public string Ri11
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[10].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[10] = double.Parse(value);
            }
        }
        public string Ri12
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[11].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[11] = double.Parse(value);
            }
        }
        public string Ri13
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[12].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[12] = double.Parse(value);
            }
        }
        public string Ri14
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[13].ToString("F1");
            }
            set
            {
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[13] = double.Parse(value);
            }
        }
        public string Ri15
        {
            get
            {
                // Ri[14] is the highest index read, so when Ri holds exactly 14 values only this
                // row fails while Ri01..Ri14 still show.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[14].ToString("F1");
            }
            set
            {
                // As in the other setters, the device is looked up again at write time. An edit
                // lands on whichever device is selected when it is committed, not the one selected
                // when the row was first shown.
                MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ri[14] = double.Parse(value);
            }
        }
    }
}
