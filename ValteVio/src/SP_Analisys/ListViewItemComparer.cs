/*
 * Orders ListView rows by comparing the text of one chosen sub-item column with string.Compare, so
 * a ListView can use it as its item sorter.
 */
namespace ValteVio.SP_Analisys
{
    using System.Collections;
    using System.Windows.Forms;

    internal class ListViewItemComparer : IComparer
    {
        private int col;
        public string sort = "asc";

        public ListViewItemComparer()
        {
            this.col = 0;
        }

        public ListViewItemComparer(int column, string sort)
        {
            this.col = column;
            this.sort = sort;
        }

        public int Compare(object x, object y)
        {
            if (this.sort == "asc")
            {
                return string.Compare(((ListViewItem) x).SubItems[this.col].Text, ((ListViewItem) y).SubItems[this.col].Text);
            }
            // Any sort value other than exactly "asc" swaps the operands, which gives descending
            // order.
            return string.Compare(((ListViewItem) y).SubItems[this.col].Text, ((ListViewItem) x).SubItems[this.col].Text);
        }
    }
}
