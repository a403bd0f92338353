/*
 * Extends a DevExpress bar so its calculated size keeps the given width and never falls below an
 * adjustable minimum height.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.ViewInfo;
using System.Windows.Forms;
using System.Drawing;
namespace ValteVio
{
    public class CustomBar : Bar, IDockableObject
    {
        private int _MinHeight = 150;
        public int MinHeight
        {
            get 
            {
                return _MinHeight;
            }
            set 
            {
                _MinHeight = value;
            }
        }
        public Size CalcSize(int width)
        {
            // The bar's control must be a CustomControl, or this cast throws.
            Size sizefromBase = ((CustomControl)base.BarControl).CalcSize(width);
            // Clamps the height from below: with the default floor, 40 becomes 150, while 200
            // stays 200.
            return new Size(width, sizefromBase.Height < MinHeight ? MinHeight : sizefromBase.Height);
        }
    }
}
