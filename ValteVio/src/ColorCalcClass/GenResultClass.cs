/*
 * Exposes four read-only text properties that carry the Category and DisplayName attributes a
 * PropertyGrid uses for grouping and labels. Each getter reads the entry of
 * MDIMainFrm.m_properties picked by SelDevIndex at the moment of the call and formats one value:
 * integration time with one decimal, time averages as an integer, signal level in counts without
 * decimals, and sensitivity with one decimal and a percent sign.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace ValteVio.ColorCalcClass
{
    public class GenResultClass
    {
        [Category("1. Measurement Parameter")]
        [DisplayName("Integration Time")]
        public string IntTime
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].IntegrationTime.ToString("F1");
            }
        }

        [Category("1. Measurement Parameter")]
        [DisplayName("Time Averages")]
        public string TimeAvg
        {
            get 
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].TimeAverage.ToString();
            }
        }
		
		[Category("1. Measurement Parameter")]
        [DisplayName("Signal Level")]
        public string SigLevel
        {
            get 
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.SigLevel.ToString("F0") + " Counts";
            }
        }

        [Category("1. Measurement Parameter")]
        [DisplayName("Signal sensitivity")]
        public string Sensitivity
        {
            get
            {
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.sensitivity.ToString("F1") + " %";
            }
        }
    }
}
