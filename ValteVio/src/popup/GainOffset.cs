/*
 * Shows a small dialog for a device's gain and offset. GetGainOffsetValue needs pParent set first;
 * it sizes the two spin boxes for the current CCD type, reads the raw values through
 * TCPToolBoxDev, converts the gain for display, and only then hooks the change handlers. After
 * that, every edit in either box converts the gain back to a raw count and sends both values with
 * a last argument of 0, while the SaveEEPROM button sends the same pair with 1. For the five
 * listed CCD types the gain is shown as raw × 0.0487683 + 0.11; for every other type the raw count
 * is shown as it is.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValteVio.popup
{
    public partial class GainOffset : DevExpress.XtraEditors.XtraForm
    {
        #region ::생성자::
        public Data pParent;
        /// <summary>
        /// Upper bound on the raw gain read back before it is shown; it stays 1023 unless the MPS
        /// branch lowers it to 10.
        /// </summary>
        private int MaxValue = 1023;
        /// <summary>
        /// Raw gain and offset as last read from the device, before any display conversion.
        /// </summary>
        public int getGain;
        public int getOffset;
        
        public GainOffset()
        {
            InitializeComponent();
        }
        #endregion
        public void GetGainOffsetValue()
        {
            if (pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CD_SONY_M || 
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_TOSHIBA ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S10420 ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S7031 ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S10141)
            {
                MaxValue = 1023;
                GainValue.DecimalPlaces = 1;
                // The fourth int holds the decimal scale in bits 16 to 23, so 65536 is scale 1 and
                // {1,0,0,65536} is 1 × 10⁻¹.
                GainValue.Increment = new decimal(new int[] {1,0,0,65536}); //0.1
                // 50 covers the top raw value: 1023 × 0.0487683 + 0.11 ≈ 49.99997, which rounds to
                // 50.00.
                GainValue.Maximum = new decimal(new int[] { 50,0,0,0 });
                GainValue.Minimum = new decimal(new int[] { 1, 0, 0, 65536}); //0.1
                OffsetValue.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            }
            else if(pParent.pDataProcessing.tCCDType ==  MDIMainFrm.CCDType.SP_CCD_MPS)
            {
                MaxValue = 10;
                GainValue.DecimalPlaces = 1;
                GainValue.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
                GainValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
                // The disabled offset box keeps its value, which is still sent along with each
                // gain change.
                OffsetValue.Enabled = false;
            }

            pParent.pDataProcessing.TCPToolBoxDev.GetGainOffsetValue( out getGain, 
                                                                                                         out getOffset);

            double dGain = 0.0;
            if (pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CD_SONY_M || 
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_TOSHIBA ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S10420 ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S7031 ||                
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S10141)                
            {
                // A raw value of 100 gives 4.87683 + 0.11 = 4.98683, shown as 4.99.
                dGain = (Math.Round((getGain * 0.0487683) + 0.11, 2));   // 0.109951(new 계산) 대신 0.11(old 계산) 사용
            }
            else
            {
                // Types outside both lists keep the designer range of 1 to 1023 and a MaxValue of
                // 1023.
                dGain = getGain;
            }

            // Raw values of zero or above the limit (MaxValue for the gain, the control's Maximum
            // for the offset) leave the control at its default, since assigning outside
            // Minimum/Maximum would throw.
            if (getGain > 0 && getGain <= MaxValue)
                GainValue.Value = (decimal)dGain;
            if (getOffset > 0 && getOffset <= OffsetValue.Maximum)
                OffsetValue.Value = getOffset;

            // Subscribing after the initial values are set keeps that loading from sending
            // anything back to the device.
            this.GainValue.ValueChanged += new System.EventHandler(GainOffSetValue_ValueChanged);
            this.OffsetValue.ValueChanged += new System.EventHandler(GainOffSetValue_ValueChanged);
        }

        /// <summary>
        /// Both boxes share this handler, so changing either one sends the current gain and offset
        /// together.
        /// </summary>
        private void GainOffSetValue_ValueChanged(object sender, EventArgs e)
        {
            int nGainValue = 0;
            if (pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CD_SONY_M ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_TOSHIBA ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S10420 ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S7031 ||                
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S10141)                
            {
                // Inverse of the display formula: 4.99 gives (4.99
                // − 0.11) / 0.0487683 ≈ 100.07, sent as 100.
                nGainValue = (int)Math.Round(((double)GainValue.Value - 0.11) / 0.0487683);  // 0.109951(new 계산) 대신 0.11(old 계산) 사용
            }
            else
            {
                // The cast drops any fraction, so a typed 2.7 is sent as 2.
                nGainValue = (int)GainValue.Value;
            }

            pParent.pDataProcessing.TCPToolBoxDev.SetGainOffsetValue(nGainValue,
                (int)OffsetValue.Value,
                0);
        }

        private void btnSaveGainOffset_Click(object sender, EventArgs e)
        {
            int nGainValue = 0;
            if (pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CD_SONY_M ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_TOSHIBA ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S10420 ||
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S7031 ||                
                pParent.pDataProcessing.tCCDType == MDIMainFrm.CCDType.SP_CCD_S10141)                
            {
                // Same conversion as the change handler; 0.1, the lowest shown gain, gives about
                // −0.21, which is sent as 0.
                nGainValue = (int)Math.Round(((double)GainValue.Value - 0.11) / 0.0487683);  // 0.109951(new 계산) 대신 0.11(old 계산) 사용
            }
            else
            {
                nGainValue = (int)GainValue.Value;
            }

            // Differs from the change handler only in the last argument, 1 instead of 0.
            pParent.pDataProcessing.TCPToolBoxDev.SetGainOffsetValue(nGainValue,
                (int)OffsetValue.Value,
                1);
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Closes without sending anything; edits have already gone out through the change
            // handler.
            this.Close();

        }
    }
}
