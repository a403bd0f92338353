// Stand-in for NI Measurement Studio UI (NationalInstruments.UI.WindowsForms.Legend), written from
// how ValteVio uses it: a control listing legend items, each drawn as its plot's line color and
// its text.
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    public class Legend : ControlBase
    {
        public Legend()
        {
            Items = new LegendItemCollection(this);
        }

        public LegendItemCollection Items { get; }

        /// <summary>Size of the line sample drawn before each item's text.</summary>
        public Size ItemSize { get; set; } = new Size(20, 16);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            DrawCaption(g);
            int x = 4, y = 2 + CaptionHeight;
            foreach (LegendItem item in Items)
            {
                if (!item.Visible) continue;
                int textWidth = (int)g.MeasureString(item.Text, Font).Width + 1;
                int width = ItemSize.Width + 4 + textWidth + 12;
                if (x > 4 && x + width > ClientSize.Width)
                {
                    x = 4;
                    y += ItemSize.Height + 2;
                }
                if (item.Source != null)
                {
                    using (Pen pen = new Pen(item.Source.LineColor, 2)) g.DrawLine(pen, x, y + ItemSize.Height / 2, x + ItemSize.Width, y + ItemSize.Height / 2);
                }
                using (SolidBrush b = new SolidBrush(ForeColor)) g.DrawString(item.Text, Font, b, x + ItemSize.Width + 4, y + (ItemSize.Height - Font.Height) / 2);
                x += width;
            }
            DrawBorder(g, ClientRectangle, Border);
        }
    }
}
