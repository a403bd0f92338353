using System;
using System.Runtime.InteropServices;
using System.IO.Ports;

namespace ValteVio
{
    /// <summary>
    /// Stateless wrapper over abUSB.dll: each method forwards to one native export and returns its
    /// status code unchanged, so callers must check every result.
    /// </summary>
    public class KSPLIB_AB300USB
    {
        #region DLL import
        /// <summary>
        /// Cdecl has to match how the native exports were built, or the stack is left unbalanced
        /// after each call. Int16 maps to a C short.
        /// </summary>
        [DllImport("Libraries\\abUSB.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 abEcho(Int16 sByte, Int16[] sEcho);
        [DllImport("Libraries\\abUSB.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 abQuery(Int16[] sQureyB);
        [DllImport("Libraries\\abUSB.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 abReset();
        [DllImport("Libraries\\abUSB.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 abZero();
        [DllImport("Libraries\\abUSB.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 abStepDn();
        [DllImport("Libraries\\abUSB.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 abStepUp();
        [DllImport("Libraries\\abUSB.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 abGoto(Int16 sFilterN);
        [DllImport("Libraries\\abUSB.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 abWrEeprom(Int16[] sEepromB);
        [DllImport("Libraries\\abUSB.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 abRdEeprom(Int16[] sEepromB);
        [DllImport("Libraries\\abUSB.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        private static extern Int16 abDevice(Int16 sDevice);
        #endregion

        /// <summary>
        /// Echo test
        /// </summary>
        /// <param name="sByte">2 bytes :1~59999, respectively 0x8A8A & 0x8B8B</param>
        /// <param name="sEcho">output: the echo value of sByte</param>
        /// <returns>0: success ohter fail</returns>
        public Int16 ab300Echo(Int16 sByte, Int16[] sEcho)
        {
            // Widening to int and casting back loses nothing; the native short is returned as is.
            int rslt = abEcho(sByte, sEcho);
            return (Int16)rslt;
        }
        /// <summary>
        /// pole status of AB300
        /// </summary>
        /// <param name="sQureyB">3 bytes: the pole status
        ///       byte 0  byte 1 byte 2
        ///       ab300 status     zero
        ///       0      unot readt   not init the motor
        ///       1      unready      zero succeed
        ///       2      ready        zero succeed
        ///       0XFF   connect fail     connectfail</param>
        /// <returns>0: success, 1,2: fail</returns>
        public Int16 ab300Query(Int16[] sQureyB)
        {
            // The return value only says whether the query ran. The device state is read from
            // sQureyB[0..2], so the array needs at least 3 elements.
            return abQuery(sQureyB);
        }
        /// <summary>
        /// Reset (zero)
        /// </summary>
        /// <returns>0: success, 1: busy, 3: fail</returns>
        public Int16 ab300Reset()
        {
            // Reset reports busy as 1 but Zero reports it as 4, so one busy check cannot serve
            // both.
            return abReset();
        }
        /// <summary>
        /// Zero
        /// </summary>
        /// <returns>0: success, 4:busy, 3:fail</returns>
        public Int16 ab300Zero()
        {
            return abZero();
        }
        /// <summary>
        /// Step down one filter
        /// </summary>
        /// <returns>0: success, 1: Reset, 2: Unzero, 3: fail</returns>
        public Int16 ab300StepDn()
        {
            return abStepDn();
        }
        /// <summary>
        /// Step up one filter
        /// </summary>
        /// <returns>0: success, 1: Reset, 2: Unzero, 3: fail</returns>
        public Int16 ab300StepUp()
        {
            return abStepUp();
        }
        /// <summary>
        /// Go to filter value
        /// </summary>
        /// <param name="sFilterN">the filter value from 0 to 6</param>
        /// <returns>0: success, 1: Reset, 2: Unzero, 3: fail</returns>
        public Int16 ab300Goto(Int16 sFilterN)
        {
            // No range check is done here; any value is passed straight to the device.
            Int16 rslt = abGoto(sFilterN);
            return (Int16)rslt;
        }
        /// <summary>
        /// Write EEPROM
        /// </summary>
        /// <param name="sEepromB">8 bytes</param>
        /// <returns>0: success, 3: fail</returns>
        public Int16 ab300WrEeprom(Int16[] sEepromB)
        {
            // sEepromB needs at least 8 elements.
            return abWrEeprom(sEepromB);
        }
        /// <summary>
        /// Read EEPROM
        /// </summary>
        /// <param name="sEepromB">output: 8 bytes</param>
        /// <returns>0: success, 3: fail</returns>
        public Int16 ab300RdEeprom(Int16[] sEepromB)
        {
            return abRdEeprom(sEepromB);
        }
        /// <summary>
        ///  Query ab300 device
        /// </summary>
        /// <param name="sDevice">device status 0~9: no device, 10~28: connect ready</param>
        public Int16 ab300Device(Int16 sDevice)
        {
            // sDevice is passed by value, so any status can only come back through the return
            // value.
            Int16 rslt = abDevice(sDevice);
            return (Int16)rslt;
        }
    }
}
