/*
 * Provides a generic deep copy that round-trips a value through DataContractSerializer, a thin
 * managed wrapper over a native color-calculation library, and a read-only L*, a*, b* holder. The
 * KSPLIB_COLOR instance methods pass their arguments unchanged to private P/Invoke declarations
 * and return the native result as is. Callers must therefore allocate every output array large
 * enough before calling. SetLab has no link to the other types here; its ToString gives a fixed
 * two-decimal text form.
 */
using System;

using System.ComponentModel;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using System.Collections.Concurrent;
using System.Net.Sockets;

namespace ValteVio
{
    public static class structExtentions
    {
        /// <summary>
        /// Copies by writing source into an in-memory stream, rewinding to position zero and
        /// deserializing a new T; without the rewind, ReadObject would start reading at the end of
        /// the written data. Types not marked serializable come back unchanged, so for a reference
        /// type the caller and the "copy" share one object.
        /// </summary>
        public static T DeepCopy<T>(this T source) where T : new()
        {
            if (!typeof(T).IsSerializable)
            {
                return source;
            }
            else
            {
                // Any serializer failure is rethrown to the caller.
                try
                {
                    object retval = null;
                    using (var memoryStream = new System.IO.MemoryStream())
                    {
                        var formatter = new DataContractSerializer(typeof(T));
                        formatter.WriteObject(memoryStream, (T)source);
                        memoryStream.Position = 0;
                        retval = (T)formatter.ReadObject(memoryStream);
                        memoryStream.Close();
                    }

                    return (T)retval;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }
    }


    public class KSPLIB_COLOR
    {
        /// <summary>
        /// Every import sets SetLastError, so after a failing call Marshal.GetLastWin32Error can
        /// read the native error code. The library is located through a relative Libraries path.
        /// </summary>
        [DllImport("Libraries\\SPdbColor.dll", EntryPoint = "SpSetColor", SetLastError = true)]
        private static extern int SpSetColor(
            double[] pArrayWavelength, COLORSET ColorParam,
            double[] doutWavelength, double[] outMdfCMFX, double[] outMdfCMFY, double[] outMdfCMFZ,
            int[] outArraylen
            );

        [DllImport("Libraries\\SPdbColor.dll", EntryPoint = "SpPeak", SetLastError = true)]
        private static extern int SpPeak(
            double[] pArrayIrrad, int len, double threshold, int width, int nSubPK,
            double[] PeakWavelength, double[] SubPeakwavelength, double[] pCenterWL, double[] pCentroidWL, double[] FWHM
            );

        /// <summary>
        /// The out structures are filled by the native side and passed back without any check here.
        /// </summary>
        [DllImport("Libraries\\SPdbcolor.dll", EntryPoint = "SpCalColor", SetLastError = true)]
        private static extern int SpCalColor(
            double intTime,
            double[] pArrayIrrad, double[] outIntpData,
            out SPCOLORDATA Colordata, out CIELAB pCIELab);

        [DllImport("Libraries\\SPdbcolor.dll", EntryPoint = "SpCalColor_Object", SetLastError = true)]
        private static extern int SpCalColor_Object(
            double[] pArrayIrrad, double[] outIntpData,
            out SPCOLORDATA Colordata, out CIELAB pCIELab);

        [DllImport("Libraries\\SPdbcolor.dll", EntryPoint = "SpDarkIntp", SetLastError = true)]
        private static extern int SpDarkIntp(double intTime, double[] pArrayDark, double[] outIntpDark);

        [DllImport("Libraries\\SPdbcolor.dll", EntryPoint = "Calculate_CCT_uv", SetLastError = true)]
        private static extern double Calculate_CCT_uv(double u, double v);

        /// <summary>
        /// The double and int arrays are blittable, so they are pinned and the native code writes
        /// its results into them in place. outArraylen is an array so that a count can come back
        /// through it.
        /// </summary>
        public int SetColor(double[] pArrayWavelength, COLORSET ColorParam, double[] doutWavelength, double[] outMdfCMFX, double[] outMdfCMFY, double[] outMdfCMFZ, int[] outArraylen)
        {
            return SpSetColor(pArrayWavelength, ColorParam, doutWavelength, outMdfCMFX, outMdfCMFY, outMdfCMFZ, outArraylen);
        }

        public int FindPeak(double[] pArrayIrrad, int len, double threshold, int width, int nSubPK, double[] PeakWavelength, double[] SubPeakwavelength, double[] pCenterWL, double[] pCentroidWL, double[] FWHM)
        {
            return SpPeak(pArrayIrrad, len, threshold, width, nSubPK, PeakWavelength, SubPeakwavelength, pCenterWL, pCentroidWL, FWHM);
        }

        public int CalColor(double intTime, double[] pArrayIrrad, double[] outIntpData, out SPCOLORDATA Colordata, out CIELAB pCIELab)
        {
            return SpCalColor(intTime, pArrayIrrad, outIntpData, out Colordata, out pCIELab);
        }

        public int CalColor_Object(double[] pArrayIrrad, double[] outIntpData, out SPCOLORDATA Colordata, out CIELAB pCIELab)
        {
            return SpCalColor_Object(pArrayIrrad, outIntpData, out Colordata, out pCIELab);
        }

        public int GetDarkIntp(double intTime, double[] pArrayDark, double[] outIntpDark)
        {
            return SpDarkIntp(intTime, pArrayDark, outIntpDark);
        }
        /// <summary>
        /// Returns the native double directly, with no status code to check.
        /// </summary>
        public double CalCCT_uv(double u, double v)
        {
            return Calculate_CCT_uv(u, v);
        }
    }

    /// <summary>
    /// Holds a CIELAB triple for display; ReadOnly(true) stops a property grid from editing the
    /// values, though code can still set them.
    /// </summary>
    public class SetLab
    {
        [ReadOnly(true)]
        [DisplayName("\t\t L*")]
        public double L { get; set; }

        [ReadOnly(true)]
        [DisplayName("\ta*")]
        public double a { get; set; }

        [ReadOnly(true)]
        [DisplayName("b*")]
        public double b { get; set; }

        /// <summary>
        /// Each component is formatted as fixed-point with two decimals in the current culture. For
        /// example, L=50.5, a=-3.126 and b=12 give "50.50, -3.13, 12.00".
        /// </summary>
        public override string ToString()
        {
            string strL = L.ToString("F2");
            string strA = a.ToString("F2");
            string strB = b.ToString("F2");

            return strL + ", " + strA + ", " + strB;
        }
    }
}
