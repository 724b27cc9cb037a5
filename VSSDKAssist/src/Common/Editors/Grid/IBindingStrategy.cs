using System.Collections;
using System.Windows.Forms;

namespace VSSDKAssist.Recipes.Common.Editors.Grid
{
    /// <summary>
    /// Finds the object that a grid row shows.
    /// </summary>
    public interface IBindingStrategy
    {
        object GetRowObject(DataGridViewRow row);
    }

    /// <summary>
    /// The rows show the items of a list, in order; the grid's row for a new item shows none.
    /// </summary>
    public class ListBindingStrategy : IBindingStrategy
    {
        private readonly IList list;

        public ListBindingStrategy(IList list)
        {
            this.list = list;
        }

        public object GetRowObject(DataGridViewRow row)
        {
            return !row.IsNewRow && row.Index >= 0 && row.Index < list.Count ? list[row.Index] : null;
        }
    }
}
