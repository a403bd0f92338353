// Stand-in for DevExpress WinForms (DevExpress.XtraVerticalGrid): written from how ValteVio uses it.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid
{
    public class OptionsMenu
    {
        /// <summary>
        /// Only stored; this stub never shows a context menu.
        /// </summary>
        public bool EnableContextMenu { get; set; }
    }

    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        private readonly OptionsMenu optionsMenu = new OptionsMenu();

        public OptionsMenu OptionsMenu { get { return optionsMenu; } }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
