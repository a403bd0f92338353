// Stand-in for the OLE picture and font objects of the 3-D graph ActiveX control (stdole.StdPicture
// from ControlImageEx, stdole.StdFont of an axis caption): written from how ValteVio uses them
// through the AxCWGraph3D wrapper, which takes the image out of the picture.
using System;
using System.Drawing;

namespace CW3DGraph
{
    public class Picture : stdole.StdPicture
    {
        private readonly int dpiX, dpiY;

        public Picture(Image image, int dpiX, int dpiY)
        {
            Image = image;
            this.dpiX = dpiX;
            this.dpiY = dpiY;
        }

        public Image Image { get; private set; }

        public int Handle { get { return 0; } }

        public int hPal { get; set; }

        /// <summary>
        /// 1: a bitmap.
        /// </summary>
        public short Type { get { return 1; } }

        /// <summary>
        /// Width and Height are in HIMETRIC (0.01 mm).
        /// </summary>
        public int Width { get { return Image.Width * 2540 / dpiX; } }

        public int Height { get { return Image.Height * 2540 / dpiY; } }

        public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds)
        {
            throw new NotSupportedException("The picture stand-in has no device context to render to.");
        }
    }

    public class AxisFont : stdole.StdFont
    {
        public AxisFont()
        {
            Name = "Arial";
            Size = 9;
            Weight = 400;
        }

        public event stdole.FontEvents_FontChangedEventHandler FontChanged;

        public string Name { get; set; }

        public decimal Size { get; set; }

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underline { get; set; }

        public bool Strikethrough { get; set; }

        public short Weight { get; set; }

        public short Charset { get; set; }
    }
}
