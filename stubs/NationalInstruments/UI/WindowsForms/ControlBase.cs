// Stand-in for NI Measurement Studio UI (NationalInstruments.UI.WindowsForms.ControlBase): the
// common base of the graph and legend controls, written from how ValteVio uses it. It is a plain
// WinForms control with a caption; styling properties keep their values.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    public abstract class ControlBase : Control, ISupportInitialize
    {
        private string caption = "";
        private bool captionVisible = true;
        private Font captionFont;

        protected ControlBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? "";
                CaptionLayoutChanged();
            }
        }

        public bool CaptionVisible
        {
            get { return captionVisible; }
            set
            {
                captionVisible = value;
                CaptionLayoutChanged();
            }
        }

        public Font CaptionFont
        {
            get { return captionFont ?? Font; }
            set
            {
                captionFont = value;
                CaptionLayoutChanged();
            }
        }

        public Color CaptionForeColor { get; set; } = SystemColors.ControlText;

        public Color CaptionBackColor { get; set; } = Color.Transparent;

        public Border Border { get; set; } = Border.None;

        public TimeSpan HoverInterval { get; set; } = TimeSpan.FromMilliseconds(100);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            EntitiesChanged();
        }

        /// <summary>Height the caption takes at the top, 0 when it is hidden or empty.</summary>
        internal int CaptionHeight
        {
            get { return captionVisible && caption.Length > 0 ? CaptionFont.Height + 4 : 0; }
        }

        /// <summary>Repaints; safe to call from any thread.</summary>
        internal void RequestRepaint()
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                {
                    try
                    {
                        BeginInvoke((MethodInvoker)Invalidate);
                    }
                    catch (InvalidOperationException)
                    {
                        // The handle went away while the call was being posted.
                    }
                }
                return;
            }
            Invalidate();
        }

        /// <summary>A part was added to or removed from one of the control's collections.</summary>
        internal virtual void EntitiesChanged()
        {
            RequestRepaint();
        }

        internal virtual void CaptionLayoutChanged()
        {
            RequestRepaint();
        }

        protected void DrawCaption(Graphics g)
        {
            int h = CaptionHeight;
            if (h == 0) return;
            Rectangle r = new Rectangle(0, 0, ClientSize.Width, h);
            if (CaptionBackColor.A > 0)
            {
                using (SolidBrush b = new SolidBrush(CaptionBackColor)) g.FillRectangle(b, r);
            }
            TextRenderer.DrawText(g, caption, CaptionFont, r, CaptionForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected void DrawBorder(Graphics g, Rectangle r, Border border)
        {
            if (border == Border.Solid) ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            else if (border == Border.Etched) ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched);
        }
    }
}
