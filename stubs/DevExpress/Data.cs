// Stand-in for DevExpress WinForms (DevExpress.Data): written from how ValteVio uses it.
using System.Collections;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>Binding source over a list that other threads fill; hands the list to the grid as is.</summary>
    public class RealTimeSource : Component, IListSource
    {
        public object DataSource { get; set; }

        bool IListSource.ContainsListCollection
        {
            get { return false; }
        }

        IList IListSource.GetList()
        {
            IListSource source = DataSource as IListSource;
            if (source != null)
            {
                return source.GetList();
            }
            return DataSource as IList ?? new ArrayList();
        }
    }
}
