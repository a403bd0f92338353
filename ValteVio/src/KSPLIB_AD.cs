using System;
using System.Runtime.InteropServices;

namespace ValteVio
{
    /// <summary>
    /// Amplifier and A/D converter of the single detector behind the monochromator (the DETECTOR
    /// device). Each call goes straight to the native driver and returns its code unchanged.
    /// </summary>
    public static class KSPLIB_AD
    {
        /// <summary>
        /// 1 powers the detector on, 0 off.
        /// </summary>
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spPower(int nPower);
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spCloseEx();
        /// <summary>
        /// Reads one converted sample.
        /// </summary>
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spReadDataEx(out int nData);
        /// <summary>
        /// Fills the amplifier status words; element 0 and 1 are the high and low byte of the high
        /// voltage. The array needs 14 elements.
        /// </summary>
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spReadInfo(short[] sInfo);
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spSetHv(short sHighVoltage);
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spSetRC(short sRC);
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spSetGain(short sGain);
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spSetTrigLevel(short sTrigLevel);
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spSetTrigSource(short sTrigSource);
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spMonSource(short sMonSource);
        [DllImport(@"Libraries\ADA.dll", SetLastError = true)]
        public static extern int spHvSource(short sHvSource);
    }
}
