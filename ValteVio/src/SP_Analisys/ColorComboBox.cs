/*
 * Owner-drawn, fixed-list combo that shows one swatch per colour item and shows any non-colour
 * item as text. SelectedColor holds the current colour. Picking a swatch updates it, while picking
 * the "..." entry opens a ColorDialog and then selects the matching swatch through the
 * SelectedColor setter, which adds a swatch when no item matches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Line colour chooser of the analysis dialogs: a drop-down of colour swatches.
    /// With Extended set, a last entry opens the colour dialog for any other colour.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        private static readonly Color[] BaseColors = {
            Color.Red, Color.Orange, Color.Yellow, Color.Lime, Color.Green, Color.Cyan, Color.Blue,
            Color.Navy, Color.Magenta, Color.Purple, Color.Brown, Color.Gray, Color.Black, Color.White };

        private const string OtherItem = "...";
        private bool extended;
        /// <summary>
        /// Starts as Red to agree with the constructor's selection of index 0.
        /// </summary>
        private Color selectedColor = Color.Red;

        public ColorComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            foreach (Color c in BaseColors) Items.Add(c);
            SelectedIndex = 0;
        }

        public bool Extended
        {
            get { return extended; }
            set
            {
                if (value == extended) return;
                extended = value;
                // The "..." entry is appended after whatever items exist at that moment.
                if (value) Items.Add(OtherItem); else Items.Remove(OtherItem);
            }
        }

        public Color SelectedColor
        {
            get { return selectedColor; }
            // Items match by ARGB, so a named colour and an unnamed one with equal values count as
            // the same; for example, FromArgb(255, 255, 0, 0) selects the Red swatch at index 0.
            // An unmatched colour is added as a new item at the end.
            set
            {
                selectedColor = value;
                int index = -1;
                for (int i = 0; i < Items.Count; i++)
                    if (Items[i] is Color && ((Color)Items[i]).ToArgb() == value.ToArgb()) index = i;
                if (index < 0) index = Items.Add(value);
                SelectedIndex = index;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedItem is Color)
                selectedColor = (Color)SelectedItem;
            else if (SelectedItem != null)
            {
                // Cancelling the dialog keeps the previous colour. Either way, the setter moves
                // the selection off "...", which re-enters this method with a colour item and
                // raises the base event there, not for "..." itself.
                using (ColorDialog dlg = new ColorDialog())
                {
                    dlg.Color = selectedColor;
                    if (dlg.ShowDialog() == DialogResult.OK) selectedColor = dlg.Color;
                }
                SelectedColor = selectedColor;
                return;
            }
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                // The swatch is inset 2 pixels on each side so the highlighted background and the
                // focus frame stay visible around it.
                Rectangle r = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
                if (item is Color)
                    using (SolidBrush b = new SolidBrush((Color)item)) e.Graphics.FillRectangle(b, r);
                else
                    TextRenderer.DrawText(e.Graphics, item.ToString(), Font, r, ForeColor);
            }
            e.DrawFocusRectangle();
        }
    }
}
