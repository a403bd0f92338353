/*
 * Gives managed code access to the functions of one native library through P/Invoke. Each extern
 * declaration at the bottom imports a function by name, and each instance method above forwards
 * its arguments unchanged and returns the native result. Only ReadDataEx adds logic, choosing
 * between two imported read functions by its mode argument. The enums hold integer codes that
 * callers cast to int, since no wrapper takes an enum type. Results come back through arrays,
 * StringBuilders and an out parameter that the native side writes into, while every status is the
 * native return value passed straight through.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace ValteVio
{
    public class KSPLIB_301BV6USB
    {
        public double TC_A = 0.0033538646, TC_B = 0.0002565409, TC_C = 0.0000019243889, TC_D = 0.00000010969244;
        public Boolean TriggerEnable = false;
        /// <summary>
        /// Codes for the lGlobalSkimOption argument of BalanceEx, passed as
        /// (int)GLOBALSKIM.SP_AUTO_GLOBALSKIM, which is 1.
        /// </summary>
        public enum GLOBALSKIM
        {
            SP_WITHOUT_GLOBALSKIM = 0,  // balance without global skim
            SP_AUTO_GLOBALSKIM = 1,     // balance with auto global skim
            SP_WITH_GLOBALSKIM = 2      // balance with fixed global skim
        }
        /// <summary>
        /// Its single value, 256, cast to int, can size the int[] handed to ReadDataEx. No wrapper
        /// checks an array's length, so a buffer smaller than the native side writes is not caught
        /// on the managed side.
        /// </summary>
        public enum PIXEL
        {
            SP_301_PIXEL = 256           // SM301 pixel array size
        }
        public enum SHUTTER
        {
            SP_SM301_SHUTTER_CLOSE = 0,  // close shutter
            SP_SM301_SHUTTER_OPEN = 1    // open shutter
        }
        public enum SETPOTVAL
        {
            SP_SETPOTVAL_DACVH = 1,     // "D1.A2:DACVH selected"
            SP_SETPOTVAL_DACVL = 1,     // "D1.A2:DACVL selected"
            SP_SETPOTVAL_GSKIM = 3,     // "D3.A0:GSKIM selected"
            SP_SETPOTVAL_DETBIAS = 4    // "D2.A3:DETBIAS selected"
        }
        public enum EDGE
        {
            SP_SM301_FALLING_EDGE = 0,   // "Falling Edge"   
            SP_SM301_RISING_EDGE = 1     // "Rising Edge"
        }
        public enum TRIGGER
        {
            SP_SM301_TRIGGER_DISABLE = 0,// "Trigger Disable"
            SP_SM301_TRIGGER_ENABLE = 1  // "Trigger Enable"    
        }
        public enum TECOOLER
        {
            SP_TECOOLER_OFF = 0,         // "TE Cooler OFF"
            SP_TECOOLER_ON = 1           // "TE Cooler ON"
        }
        public enum TECREADA2D
        {
            SP_TECREADA2D_ITEC = 0,      // "Read TEC current"
            SP_TECREADA2D_TMON = 1,      // "Read Temp monitor"
            SP_TECREADA2D_VTEC = 3,      // "Read TEC voltage"
            SP_TECREADA2D_VREF = 4       // "Read TEC ref voltage" 
        }
        /// <summary>
        /// The wrappers keep no state of their own. Each call goes straight to the static import,
        /// so an instance adds nothing but these instance-method names.
        /// </summary>
        public int TestDevice()
        {
            return spTestBoard();
        }
        public int BalanceEx(int lChannel, int lGlobalSkimOption)
        {
            return spBalanceEx(lChannel, lGlobalSkimOption);
        }
        /// <summary>
        /// Reads pixel data into plPixArray, which the caller allocates. An int[] is blittable, so
        /// the marshaller pins it and the native function writes into the caller's array in place,
        /// and the values are visible after the call returns.
        /// </summary>
        public int ReadDataEx(int lChannel, int[] plPixArray, int TrigMode)
        {
            int result = 0;
            // Only a TrigMode of exactly 0 selects spReadDataEx. Every other value, for example 1
            // or -1, goes to spReadDataEx_ExtTrg, so there is no range check on the mode.
            if (TrigMode == 0)
                result = spReadDataEx(lChannel, plPixArray);
            else
                result = spReadDataEx_ExtTrg(lChannel, plPixArray);
            return result;
        }
        public int SetIntTime(int lChannel, int lIntegTime)
        {
            return spSetIntTimeEx(lChannel, lIntegTime);
        }
        /// <summary>
        /// The native call writes into both caller-supplied arrays, lStatusTE and dTeVal. Their
        /// lengths are not checked here.
        /// </summary>
        public int ReadStatusTE(int lChannel, int lNumAvg, int[] lStatusTE, double[] dTeVal)
        {
            return spReadStatusTE(lChannel, lNumAvg, lStatusTE, dTeVal);
        }
        public int SetTECoolerEx(int lChannel,double dTECTemp)
        {
            return spSetTECoolerEx(lChannel, dTECTemp);
        }
        public int TECoolerPWR(int lChannel,int lTEPowerState)
        {
            return spTECoolerPWR(lChannel, lTEPowerState);
        }
        /// <summary>
        /// The out int is marshalled as a pointer to the caller's variable. The native side fills
        /// it, and C# treats it as assigned once the call returns.
        /// </summary>
        public int TECoolerReadTECPT(int lChannel, out int lTECSetpoint)
        {
            return spTECoolerReadTECPT(lChannel, out lTECSetpoint);         
        }
        /// <summary>
        /// The arrays are passed pinned with no managed check that x and y hold numPts values or
        /// that coefs is large enough for the given order. The short arguments cap numPts and order
        /// at 32767.
        /// </summary>
        public int PolyFit(double[] x, double[] y, short numPts, double[] coefs, short order)
        {
            return spPolyFit(x, y, numPts, coefs, order);
        }
        /// <summary>
        /// The native function returns nothing, so its result reaches the caller only through the y
        /// array.
        /// </summary>
        public void PolyCalc(double[] coefs, short order, double x, double[] y)
        {
            spPolyCalc(coefs, order, x, y);
        }
        /// <summary>
        /// The only way from outside the class to reach spStoreAllEx, because that import is
        /// declared private while the other imports are public.
        /// </summary>
        public int StoreAllEx(int lChannel)
        {
            return spStoreAllEx(lChannel);
        }
        public int SetIniVarEx(int lChannel) 
        {
            return spSetIniVarEx(lChannel);
        }
        public int SetWellDepth(int lChannel,int lWellDepth)
        {
            return spSetWellDepth(lChannel, lWellDepth);
        }
        public int SetShutterPos(int lChannel, int lShutterPos)
        {
            return spSetShutterPos(lChannel, lShutterPos);
        }
        public int ConfgTrigger(int lChannel, int lTriggerPolarity)
        {
            return spConfgTrigger(lChannel, lTriggerPolarity);
        }
        public int ConfgTriggerDelay(int lChannel, int lTrigDelayValue, int lTrigDelayMode)
        {
            return spConfgTriggerDelay(lChannel, lTrigDelayValue, lTrigDelayMode);
        }
        public int SetExtTrgMode(int lChannel, int lExtTrgState)
        {
            return spSetExtTrgMode(lChannel, lExtTrgState);
        }
        /// <summary>
        /// The native side fills iSettingArray in place. How many ints it writes is not stated in
        /// this code, so the caller sizes the array.
        /// </summary>
        public int ReadBackSettings(int lChannel, int[] iSettingArray)
        {
            return spReadBackSettings(lChannel, iSettingArray);
        }
        public int GetWLTable(int lChannel, double[] WLTable)
        {
            return spGetWLTable(lChannel, WLTable);
        }
        /// <summary>
        /// The marshaller passes each StringBuilder as a writable buffer sized by its Capacity, so
        /// the caller sets the capacity before calling. spDevInfo returns Int16, which widens to
        /// int with its sign kept, so a negative code stays negative.
        /// </summary>
        public int DevInfo(short sChannel, StringBuilder strModel, StringBuilder strSerial)
        {
            return spDevInfo(sChannel, strModel, strSerial);
        }
        public int PerPixelUnifmCorrection(int lChannel)
        {
            return spPerPixelUnifmCorrection(lChannel);
        }
        /// <summary>
        /// Takes no channel, unlike the other wrappers. It therefore applies to the library as a
        /// whole rather than to one channel.
        /// </summary>
        public int CloseEx()
        {
            return spCloseEx();
        }
        /// <summary>
        /// Every import names the same relative DLL path. The runtime loads the library on the
        /// first call to any of them, not when the class is created, so a missing file surfaces
        /// then as DllNotFoundException. StdCall must match how the functions are exported.
        /// SetLastError lets callers read Marshal.GetLastWin32Error right after a call, before
        /// another P/Invoke overwrites it.
        /// </summary>
        [DllImport(@"Libraries\SPdbUSBABR6.dll",CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spTestBoard();
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spBalanceEx(int lChannel, int lGlobalSkimOption);
        /// <summary>
        /// This import and spReadDataEx_ExtTrg share the same signature, which lets ReadDataEx swap
        /// between them with the same buffer.
        /// </summary>
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spReadDataEx(int lChannel, int[] plPixArray);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spReadDataEx_ExtTrg(int lChannel, int[] plPixArray);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spSetIntTimeEx(int lChannel, int lIntegTime);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spReadStatusTE(int lChannel,int lNumAvg, int[] lStatusTE, double[] dTeVal);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spSetTECoolerEx(int lChannel, double dTECTemp);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spTECoolerPWR(int lChannel, int lTEPowerState);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spTECoolerReadTECPT(int lChannel ,out int lTECSetpoint);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spPolyFit(double[] x, double[] y, short numPts, double[] coefs, short order);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static void spPolyCalc(double[] coefs, short order, double x, double[] y);
        /// <summary>
        /// Declared private, so callers outside the class must go through StoreAllEx.
        /// </summary>
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private extern static int spStoreAllEx(int lChannel);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spSetIniVarEx(int lChannel);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spSetWellDepth(int lChannel, int lWellDepth);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spSetShutterPos(int lChannel, int lShutterPos);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spConfgTrigger(int lChannel, int lTriggerPolarity);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spConfgTriggerDelay(int lChannel, int lTrigDelayValue, int lTrigDelayMode);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spSetExtTrgMode(int lChannel, int lExtTrgState);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spReadBackSettings(int lChannel, int[] iSettingArray);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError=true)]
        public extern static int spGetWLTable(int lChannel, double[] WLTable);
        /// <summary>
        /// Declared with Int16 for both the channel and the return value, unlike the int used by
        /// the other imports. DevInfo therefore takes a short channel.
        /// </summary>
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static Int16 spDevInfo(Int16 sChannel, StringBuilder Model, StringBuilder Serial);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spPerPixelUnifmCorrection(int lChannel);
        [DllImport(@"Libraries\SPdbUSBABR6.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static int spCloseEx();
    }
}
