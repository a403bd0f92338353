/*
 * Exposes the selected device's latest measurement as read-only, display-ready values for a
 * categorized property grid. Each getter reads MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex] at
 * the moment it is called, so the object keeps no copy: switching SelDevIndex or storing a new
 * result changes what the next read returns. Numbers become strings with fixed decimal counts and
 * unit suffixes, using the current culture. The numeric prefixes in the category names keep an
 * alphabetical sort of the groups in the order 1 to 4. SelDevIndex must be a valid index into
 * m_properties whenever the grid reads a property.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Security;

namespace ValteVio.ColorCalcClass
{
    /// <summary>
    /// ResultWin shows this object in color mode when the measure target is nonzero. Every shown
    /// property has only a getter, so the grid cannot write values back.
    /// </summary>
    public class ObjectColorResultClass
    {
        [CategoryAttribute("1. Measurement Parameter")]
        [DisplayName("Illuminant")]
        public string Illuminant
        {
            get
            {
                // The ILLUMINANT code maps 3 to D50, 2 to D65 and 1 to C. Every other value, such
                // as 0, 4 or -1, falls through to A. The device entry is looked up again for each
                // test.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT == 3)
                    return "D50";
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT == 2)
                    return "D65";
                else if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.ILLUMINANT == 1)
                    return "C";
                else
                    return "A";
            }
        }
        [CategoryAttribute("1. Measurement Parameter")]
        [DisplayName("Observer")]
        public string Observer
        {
            get
            {
                // Only a code of 1 reads as the 10° observer; 0 and every other value show 2°.
                if (MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].ColorSet.Observer == 1)
                    return "10°Standard";
                else
                    return "2°Standard";
            }
        }
        [CategoryAttribute("1. Measurement Parameter")]
        [DisplayName("Integration Time")]
        public string IntTime
        {
            get
            {
                // F1 keeps one decimal, so 12.34 shows as 12.3, and the decimal separator follows
                // the current culture.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime.ToString("F1");
            }
        }
        [CategoryAttribute("1. Measurement Parameter")]
        [DisplayName("Time Averages")]
        public string TimeAvg
        {
            get
            {
                // With no format string, the value's default text is shown as is.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TimeAverage.ToString();
            }
        }
        [CategoryAttribute("1. Measurement Parameter")]
        [DisplayName("Signal Level")]       
        public string SigLevel
        {
            get
            {
                // F0 rounds to a whole number before the unit is appended, so 1234.6 reads 1235
                // Counts.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.SigLevel.ToString("F0") + " Counts";
            }
        }
        [CategoryAttribute("1. Measurement Parameter")]
        [DisplayName("Signal sensitivity")]
        public string Sensitivity
        {
            get
            {
                // Shows one decimal plus a percent sign, so 87.24 gives 87.2 %.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.sensitivity.ToString("F1") + " %";
            }
        }
        [CategoryAttribute("2. Spectral data")]
        [DisplayName("Dominant WL")]
        public string WD
        {
            get
            {
                // Shows the wavelength in nm with one decimal, so 575.26 gives 575.3 nm.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.WD.ToString("F1") + " nm";
            }
        }
        [CategoryAttribute("2. Spectral data")]
        [DisplayName("Display Color")]
        public System.Drawing.Color DisplayColor
        {
            get
            {
                // Unlike the other properties, this returns the Color value itself rather than a
                // string, so how it is drawn is left to the grid.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.resultRGB;
            }
        }
        [CategoryAttribute("2. Spectral data")]
        [DisplayName("Purity")]
        public string Purity
        {
            get
            {
                // Shows three decimals with no unit, so 0.45678 gives 0.457.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.WPU.ToString("F3");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("CIE x")]
        public string CIEx
        {
            get
            {
              // All chromaticity coordinates use five decimals, so 0.3127 shows as 0.31270.
              return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEX.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("CIE y")]
        public string CIEy
        {
            get
            {
              return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEY.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("CIE u")]
        public string CIEu
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEU.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("CIE v")]
        public string CIEv
        {
            get
            {
               return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEV.ToString("F5"); ;
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("CIE u'")]
        public string CIEu_
        {
            get
            {
              return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEUp.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("CIE v'")]
        public string CIEv_
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.CIEVp.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("L*")]
        public string LABLs
        {
            get
            {
                // From here on the values come from pCEILab, not from pColorResult.ColorData as
                // the measurement and chromaticity rows above do.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.Ls.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("a*")]
        public string LABas
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.Las.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("b*")]
        public string LABbs
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.Lbs.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("L*")]
        public string LCHLs
        {
            get
            {
                // This shares the display name L* with LABLs in the same category, so the grid
                // shows two rows labelled L*. This one reads LCHs, not Ls.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.LCHs.ToString("F5");
     
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("C*")]
        public string LCHCs
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.Cs.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("h*")]
        public string LCHhs
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.hs.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("HL*")]
        public string HLabHLs
        {
            get
            {
                // HL*, Ha* and Hb* are read from pCEILab like the other colourimetric values, with
                // five decimals.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.HLs.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("Ha*")]
        public string HLabHas
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.Has.ToString("F5");
            }
        }
        [CategoryAttribute("3. Colourimetric data")]
        [DisplayName("Hb*")]
        public string HLabHbs
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.Hbs.ToString("F5");
            }
        }
        [CategoryAttribute("4. Colour difference")]
        [DisplayName("ΔL*")]
        public string LabDL
        {
            get
            {
                // The difference rows read precomputed fields and nothing is calculated here, so
                // they change only when pCEILab is updated.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.DL.ToString("F5");
            }
        }
        [CategoryAttribute("4. Colour difference")]
        [DisplayName("Δa*")]
        public string LabDa
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.Da.ToString("F5");
            }
        }
        [CategoryAttribute("4. Colour difference")]
        [DisplayName("Δb*")]
        public string LabDb
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.Db.ToString("F5");
            }
        }
        [CategoryAttribute("4. Colour difference")]
        [DisplayName("ΔE*ab ")]
        [Description("CIE 1976")]
        public string Eab1976
        {
            get
            {
                // The Description attribute supplies the formula name that the grid can show for
                // the selected row.
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.dE76.ToString("F5");
            }
        }
        [CategoryAttribute("4. Colour difference")]
        [DisplayName("ΔE*94G")]
        [Description("CIE 1994 Graphic Arts")]
        public string E94G
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.dE94G.ToString("F5");
            }
        }
        [CategoryAttribute("4. Colour difference")]
        [DisplayName("ΔE*94T")]
        [Description("CIE 1994 Textiles")]
        public string E94T
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.dE94T.ToString("F5");
            }
        }
        [CategoryAttribute("4. Colour difference")]
        [DisplayName("ΔE*00")]
        [Description("CIE DE2000")]
        public string E00
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pCEILab.dE2000.ToString("F5");
            }
        }

        /// <summary>
        /// This is a public field, not a property, so the property grid does not list it. When
        /// RiConverter is asked to turn a RiValue into a string, it returns the selected device's
        /// ColorData.Ra with one decimal instead of reading the instance.
        /// </summary>
        public RiValue _RiValue = new RiValue();
    }
    
}
