// Stand-in for the Thorlabs scientific camera SDK (Thorlabs.TSI.ImageData, ImageDataInterfaces):
// written from how ValteVio uses it (ValteVio/src/Device_sCCD/sCCD.cs casts a frame's image
// data to ImageDataUShort1D, reads its pixels and makes a bitmap of it).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Thorlabs.TSI.ImageDataInterfaces;

namespace Thorlabs.TSI.ImageDataInterfaces
{
    /// <summary>
    /// The image data a frame carries.
    /// </summary>
    public interface IImageData
    {
    }
}

namespace Thorlabs.TSI.ImageData
{
    /// <summary>
    /// One monochrome image, row after row, one ushort per pixel.
    /// </summary>
    public class ImageDataUShort1D : IImageData
    {
        private readonly int width;
        private readonly int height;
        private readonly int maxValue;

        internal ImageDataUShort1D(ushort[] pixels, int width, int height, int maxValue)
        {
            ImageData_monoOrBGR = pixels;
            this.width = width;
            this.height = height;
            this.maxValue = maxValue;
        }

        public ushort[] ImageData_monoOrBGR { get; }

        /// <summary>
        /// Grey image, each pixel scaled from 0..maxValue to 0..255.
        /// </summary>
        public Bitmap ToBitmap_Format24bppRgb()
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                byte[] line = new byte[data.Stride];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        byte grey = (byte)(Math.Min((int)ImageData_monoOrBGR[y * width + x], maxValue) * 255 / maxValue);
                        line[x * 3] = grey;
                        line[x * 3 + 1] = grey;
                        line[x * 3 + 2] = grey;
                    }
                    Marshal.Copy(line, 0, data.Scan0 + y * data.Stride, data.Stride);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }
    }
}
