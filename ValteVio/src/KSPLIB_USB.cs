/*
 * Exposes functions from one native USB device library to managed code. Each public method
 * forwards its arguments to one imported function and returns that function's short status code
 * unchanged. PolyCalc is the one exception: it returns nothing and hands its result back through
 * an out parameter. Arrays and string buffers are filled in place by native code, so callers must
 * allocate them at the right size first. Nearly every call takes a channel index, and no order
 * between calls is enforced here. Only ReadDataEx adds behaviour of its own: it turns a native
 * access violation into a return code.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using System.Text;
using System.Runtime.ExceptionServices;

namespace ValteVio
{
    /// <summary>
    /// Holds no fields, so separate instances all reach the same loaded native library. Which
    /// device a call affects is decided only by its sChannel argument.
    /// </summary>
    public class KSPLIB_USB
    {
        #region Device 정의
        /// <summary>
        /// SPdbUSB.DLL를 이용하기위한 정의 구문
        /// </summary>
        #region DLL Imports;

        #region System Function DLL's...
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spTestAllChannels(short sOrderType);
        #endregion

        #region Device Information DLL's...
        /// <summary>
        /// Each StringBuilder is marshaled as a writable character buffer whose size is the
        /// builder's capacity. The native side writes model and serial text into those buffers.
        /// </summary>
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spDevInfo(StringBuilder Model, StringBuilder Serial, short sChannel);
        /// <summary>
        /// The count comes back through the out parameter, and the pixel entries are written into
        /// the caller's array. The array is passed without any length check.
        /// </summary>
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spBadPixelInfo(out int BadPixelsCnt, int[] Badpixels, short sChannel = 0);
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spGetCCDType(short sChannel);
        #endregion

        #region Device Setup&Init DLL's...
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetupGivenChannel(short sChannel);
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spInitGivenChannel(short sCCDType, short sChannel);
#endregion

        #region Device Set&Read DLL's...
        /// <summary>
        /// This import takes a double integration time, while spSetIntEx takes an int. The two are
        /// exposed as separate wrappers.
        /// </summary>
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]    
        static extern short spSetDblIntEx(double dIntTime, short sChannel);
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetIntEx(int lIntTime, short sChannel);
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetTrgEx(short sTrgType, short sChannel);
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spReadDark(int[] lpDarkArray, int Avg, short sChannel);
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spAutoDark(short sAutoDark, short sChannel);        
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spReadDataEx(int[] lpArray, short sChannel);
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spReadDataAdvEx(int[] lpArray, short sTimeAve, short usFFTMax, short sChannel);
        /// <summary>
        /// Five arrays plus a pixel count go to one native call. The native side reads from or
        /// writes into the caller's buffers directly.
        /// </summary>
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spGetWLTableADV(double[] WLTable, int PixelCnt, int[] PointCnt, double[] Pixel, double[] Wavelength, short sChannel);
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetTEC(int lTEC, short sChannel);
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spPolyFit(double[] x, double[] y, short numPts, double[] coefs, short order);
        /// <summary>
        /// This is the only import returning void. Its result arrives solely through the out
        /// double.
        /// </summary>
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern void spPolyCalc(double[] coefs, short order, double x, out double y);

        #endregion

        #region Device SCF DLL's...
        [DllImport(@"Libraries\SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetSCF();
        /// <summary>
        /// Windows accepts either path separator, so the forward-slash paths from here on name the
        /// same file as the backslash paths above.
        /// </summary>
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spCalSCF(int PixelNum, double[] DataArray, double[] DarkArray, double[] pArray);
        #endregion

        #region Device Common DLL's...
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetSkip(int nSkipCount, short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetSafeMemory(int bSafeMemory, short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spCheckSpeedMode(int[] nCheckSpeed, short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetIntMode(short IntMode, double dIntTime, short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetExtEdgeMode(short EdgeMode, short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spGetDevIsNew(short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spCalcNLCDataEx(int[] lpDarkCorrectionArray, int[] lpNLCorrectionArray, short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spCloseAllChannel();
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spCloseGivenChannel(short sChannel);
        #endregion

        #region Device SM library
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spInsShutter(short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spGetShutterPos(short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetShutterPos(short nShutter, short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spFilterWheel(short nFilterWheel, short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spSelectCF(int lCF, short sChannel);
        [DllImport(@"Libraries/SPdbUSBm.dll", SetLastError = true)]
        static extern short spSetDeviceMsg(IntPtr hParent);
        #endregion
        #endregion

        #region System Function Command Option...
        /// <summary>
        /// Passes a fixed order type of 0 to test all channels at once. It takes no channel
        /// argument.
        /// </summary>
        public short TestDevice()
        {
            return spTestAllChannels(0);
        }
        #endregion

        #region Device Information Command Option...
        /// <summary>
        /// Callers must give both builders enough capacity beforehand, because native code cannot
        /// grow them.
        /// </summary>
        public short DeviceInfo(StringBuilder strModel, StringBuilder strSerial, short sChannel)
        {
            return spDevInfo(strModel, strSerial, sChannel);
        }
        /// <summary>
        /// Channel defaults to 0 here and in the import. Badpixels must already be large enough for
        /// every index the device reports.
        /// </summary>
        public short BadPixelInfo(out int BadPixelsCnt, int[] Badpixels, short sChannel = 0)
        {
            return spBadPixelInfo(out BadPixelsCnt, Badpixels, sChannel);
        }
        public short GetCCDType(short sChannel)
        {
            return spGetCCDType(sChannel);
        }

        #endregion

        #region Device Setup&Init Command Option...
        public short DeviceSetup(short sChannel)
        {
            return spSetupGivenChannel(sChannel);
        }
        public short DeviceInit(short sCCDType, short sChannel)
        {
            return spInitGivenChannel(sCCDType, sChannel);
        }
        #endregion

        #region Device Set&Read Command Option...
        /// <summary>
        /// Use this overload when the integration time needs a fractional value. SetIntTime below
        /// passes an integer value to a different native function.
        /// </summary>
        public short SetIntTime_SM440(double dIntTime, short sChannel)
        {
            return spSetDblIntEx(dIntTime, sChannel);
        }

        public short SetIntTime(int lIntTime, short sChannel)
        {
            return spSetIntEx(lIntTime, sChannel);
        }
        public short SetTrg(short sTrgType, short sChannel)
        {
            return spSetTrgEx(sTrgType, sChannel);
        }
        /// <summary>
        /// lpDarkArray is filled in place. Avg is forwarded as-is, with no range check here.
        /// </summary>
        public short ReadDark(int[] lpDarkArray, int Avg, short sChannel)
        {
            return spReadDark(lpDarkArray, Avg, sChannel);
        }
        public short AutoDark(short sAutoDark, short sChannel)
        {
            return spAutoDark(sAutoDark, sChannel);
        }
        /// <summary>
        /// On .NET Framework, an AccessViolationException raised inside native code is a
        /// corrupted-state exception. Without HandleProcessCorruptedStateExceptions, the catch
        /// below would never see it. SecurityCritical goes with that attribute on that runtime.
        /// </summary>
        [SecurityCritical, HandleProcessCorruptedStateExceptions]
        public short ReadDataEx(int[] lpArray, short sChannel)
        {
            // Stays 0 only if the native call itself returns 0.
            short retValue = 0;

            try
            {
                retValue = spReadDataEx(lpArray, sChannel);
            }
            catch (AccessViolationException)
            {
                // The exception is swallowed, so callers see only this return code and must check
                // for -111 explicitly. No other exception type is caught.
                retValue = -111; // OverFlow
            }

            return retValue;
        }
        /// <summary>
        /// Unlike ReadDataEx, this read has no access-violation guard, so a native fault here
        /// reaches the caller.
        /// </summary>
        public short ReadDataAdvEx(int[] lpArray, short sTimeAve, short usFFTMax, short sChannel)
        {
            return spReadDataAdvEx(lpArray, sTimeAve, usFFTMax, sChannel);
        }
        /// <summary>
        /// The pixel count is forwarded separately from the arrays. Nothing here checks that the
        /// arrays match it.
        /// </summary>
        public short ReadWaveLengthTable(double[] wlArray, int PixelCnt, int[] PointCnt, double[] Pixel, double[] Wavelength, short sChannel)
        {
            return spGetWLTableADV(wlArray, PixelCnt, PointCnt, Pixel, Wavelength, sChannel);
        }
        public short SetTEC(int lTEC, short sChannel)
        {
            return spSetTEC(lTEC, sChannel);
        }

        /// <summary>
        /// numPts and order are passed alongside the arrays. coefs receives the fitted coefficients
        /// in place, so it must hold as many entries as the native fit writes for the given order.
        /// </summary>
        public short PolyFit(double[] x, double[] y, short numPts, double[] coefs, short order)
        {
            return spPolyFit(x, y, numPts, coefs, order);
        }
        /// <summary>
        /// Typically fed the coefs array produced by PolyFit with the same order, yielding y for
        /// one x per call.
        /// </summary>
        public void PolyCalc(double[] coefs, short order, double x, out double y)
        {
            spPolyCalc(coefs, order, x, out y);
        }

        #endregion

        #region Device SCF Command Option...
        public short SetSCF()
        {
            return spSetSCF();
        }
        /// <summary>
        /// PixelNum is the only length information the native side receives for the three arrays.
        /// pArray is the output buffer.
        /// </summary>
        public short CalSCF(int PixelNum, double[] DataArray, double[] DarkArray, double[] pArray)
        {
            return spCalSCF(PixelNum, DataArray, DarkArray, pArray);
        }

        #endregion

        #region Device Common Command Option...
        /// <summary>
        /// The channel parameter is named nChannel here but is forwarded exactly like sChannel
        /// elsewhere.
        /// </summary>
        public short SetSkip(int nSkipCount, short nChannel)
        {
            return spSetSkip(nSkipCount, nChannel);
        }
        /// <summary>
        /// The flag is an int rather than a bool, so the caller chooses the exact integer value
        /// passed to native code.
        /// </summary>
        public short SetSafeMemory(int bSafeMemory, short sChannel)
        {
            return spSetSafeMemory(bSafeMemory, sChannel);
        }
        /// <summary>
        /// nCheckSpeed is an array so the native side can write its result into it.
        /// </summary>
        public short CheckSpeedMode(int[] nCheckSpeed, short sChannel)
        {
            return spCheckSpeedMode(nCheckSpeed, sChannel);
        }
        public short SetIntMode(short IntMode, double dIntTime, short sChannel)
        {
            return spSetIntMode(IntMode, dIntTime, sChannel);
        }
        public short SetExtEdgeMode(short EdgeMode, short sChannel)
        {
            return spSetExtEdgeMode(EdgeMode, sChannel);
        }
        public short GetDevIsNew(short sChannel)
        {
            return spGetDevIsNew(sChannel);
        }
        /// <summary>
        /// Both correction arrays are handed over as caller-owned buffers for the native code to
        /// use in place.
        /// </summary>
        public short NLCorrectionData(int[] lpDarkCorrectionArray, int[] lpNLCorrectionArray, short sChannel)
        {
            return spCalcNLCDataEx(lpDarkCorrectionArray, lpNLCorrectionArray, sChannel);
        }
        /// <summary>
        /// Closes only the given channel. Other open channels stay as they are.
        /// </summary>
        public short Close(short sChannel)
        {
            return spCloseGivenChannel(sChannel);
        }
        #endregion

        #region Device SM Control Option

        /// <summary>
        /// Shutter in 
        /// </summary>
        public short InsShutter(short sChannel)
        {
            return spInsShutter(sChannel);
        }

        /// <summary>
        /// Shutter pos 
        /// </summary>
        /// <returns> 0:OPEN, 1:CLOSE </returns>
        public short GetShutter(short sChannel)
        {
            return spGetShutterPos(sChannel);
        }
        /// <summary>
        /// Shutter pos
        /// </summary>
        /// <param name="nShutter">SHUTTER.SP_USBDEV_SHUTTER_OPEN / SHUTTER.SP_USEDEV_SHUTTER_CLOSE </param>
        public short SetShutter(short nShutter, short sChannel)
        {
            return spSetShutterPos(nShutter, sChannel);
        }
        /// <summary>
        /// The values 0 and 1 match the open and close results documented for GetShutter, so its
        /// return value can be compared against this enum after a cast.
        /// </summary>
        public enum SHUTTER
        {
            SP_USBDEV_SHUTTER_OPEN = 0, SP_USEDEV_SHUTTER_CLOSE = 1
        }
        /// <summary>
        /// The wheel position number is forwarded unchanged. It is not range-checked here.
        /// </summary>
        public short SetFilterWheel(short nFilterWheel, short sChannel)
        {
            return spFilterWheel(nFilterWheel, sChannel);
        }
        #endregion
        /// <summary>
        /// Takes an int selector rather than a short, matching its import. It is forwarded as-is.
        /// </summary>
        public short SelectCF(int lCF, short sChannel)
        {
            return spSelectCF(lCF, sChannel);
        }
        /// <summary>
        /// The handle is passed through unchanged as a pointer-sized value. It carries no channel
        /// argument.
        /// </summary>
        public short SetDeviceMsg(IntPtr hParent)
        {
            return spSetDeviceMsg(hParent);
        }
        #endregion
       
    }

}
