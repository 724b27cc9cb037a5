using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VSSDKAssist.Recipes.Common.Editors.Grid
{
    /// <summary>
    /// Binds a grid to a list: rows added, edited or deleted in the grid change the list and raise DataChanged.
    /// </summary>
    public class DataGridViewBinding<T>
    {
        public event EventHandler DataChanged;

        public void Bind(DataGridView grid, List<T> list)
        {
            grid.AutoGenerateColumns = false;
            if (list == null)
            {
                grid.DataSource = null;
                return;
            }
            BindingList<T> bindingList = new BindingList<T>(list);
            bindingList.ListChanged += delegate { OnDataChanged(); };
            grid.CellValueChanged += delegate { OnDataChanged(); };
            grid.DataSource = bindingList;
        }

        private void OnDataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, EventArgs.Empty);
        }
    }
}
