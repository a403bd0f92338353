/*
 * Lists the items in the shared MDIMainFrm.m_PseudoActItemList by name and lets the user add or
 * edit them through wizardPseudoA. Rows are added in the same order as that list, so a row's index
 * is also its item's index there. Adding appends to both, and editing replaces the item at the
 * selected row's index; each change confirmed with OK is followed by MapSave.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ValteVio.PseudoA;
using ListViewEmbeddedControls;
using DevComponents.DotNetBar.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Linq;
using DevExpress.XtraBars.Docking;

namespace ValteVio.PseudoA
{
    public partial class PseudoAList : XtraForm
    {
        private int CurrCh;
        public PseudoAList(int ChannelID)
        {
            InitializeComponent();
            CurrCh = ChannelID;
            initPseudoList();
        }
        private void initPseudoList()
        {
            foreach (MDIMainFrm.DistanceItemList item in MDIMainFrm.m_PseudoActItemList)
            {
                MDIMainFrm.DistanceItemList temp_item = item;
                PseudoList.Items.Add(temp_item.m_PseudoAData.Name);
            }

        }


        private void btnAddPseudoA_Click(object sender, EventArgs e)
        {
            wizardPseudoA PseudoAWizard = new wizardPseudoA(CurrCh, false);

            DialogResult dr = PseudoAWizard.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                // Appending the row and then the item on the next line keeps row positions matched
                // to list positions.
                PseudoList.Items.Add(PseudoAWizard.strCFID.Text);
                MDIMainFrm.m_PseudoActItemList.Add(PseudoAWizard.PseudoItem);
                DeviceInit.m_SPEAProperties.MapSave();
            }
        }

        private void PseudoList_DoubleClick(object sender, EventArgs e)
        {
            // Here the wizard gets the selected row index as its first argument and true as its
            // second, whereas adding passes the channel ID and false.
            wizardPseudoA PseudoAWizard = new wizardPseudoA(PseudoList.SelectedItems[0].Index, true);

            DialogResult dr = PseudoAWizard.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                // The row's text is not refreshed after the item is replaced.
                MDIMainFrm.m_PseudoActItemList[PseudoList.SelectedItems[0].Index] = PseudoAWizard.PseudoItem;
                DeviceInit.m_SPEAProperties.MapSave();
            }
        }
    }
}
