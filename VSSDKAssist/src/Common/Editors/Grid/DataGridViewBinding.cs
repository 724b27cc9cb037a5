using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VSSDKAssist.Recipes.Common.Editors.Grid
{
    /// <summary>
    /// Binds a grid to a list: one row per item, each column showing the item's property named by its DataPropertyName.
    /// Rows added, edited or deleted in the grid change the list and raise DataChanged.
    /// </summary>
    public class DataGridViewBinding<T> where T : new()
    {
        private DataGridView grid;
        private List<T> list;

        public event EventHandler DataChanged;

        public void Bind(DataGridView grid, List<T> list)
        {
            if (this.grid == null)
            {
                grid.CellEndEdit += OnGridChanged;
                grid.RowsRemoved += OnGridChanged;
            }
            this.grid = grid;
            this.list = null;
            grid.Rows.Clear();
            if (list == null)
                return;
            foreach (T item in list)
            {
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                foreach (DataGridViewColumn column in grid.Columns)
                    row.Cells[column.Index].Value = Property(column).GetValue(item);
            }
            this.list = list;
        }

        // The list is read back from the rows once the grid has finished the edit or removal. Taking away the
        // grid's row for new entries, as the grid does when it is bound on showing, changes no item.
        private void OnGridChanged(object sender, EventArgs e)
        {
            if (list == null || (grid.AllowUserToAddRows && e is DataGridViewRowsRemovedEventArgs && ((DataGridViewRowsRemovedEventArgs)e).RowIndex >= grid.Rows.Count))
                return;
            if (grid.IsHandleCreated)
                grid.BeginInvoke((MethodInvoker)ReadRows);
            else
                ReadRows();
        }

        private void ReadRows()
        {
            list.Clear();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                T item = new T();
                foreach (DataGridViewColumn column in grid.Columns)
                    Property(column).SetValue(item, row.Cells[column.Index].Value);
                list.Add(item);
            }
            OnDataChanged();
        }

        private static PropertyDescriptor Property(DataGridViewColumn column)
        {
            return TypeDescriptor.GetProperties(typeof(T))[column.DataPropertyName];
        }

        private void OnDataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, EventArgs.Empty);
        }
    }
}
