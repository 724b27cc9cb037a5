using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;

namespace VSSDKAssist.Recipes.Common.Editors.Grid
{
    /// <summary>
    /// Validation of the objects shown in a grid, with the errors shown on their cells.
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// Runs the configuration validator attributes of each bound column's property on every row's object;
        /// clears the cells' previous errors and puts each failure's message on its cell. False when any fails.
        /// </summary>
        public static bool ExecuteConfigurationValidatorAttributes(DataGridView grid, IServiceProvider provider, IBindingStrategy strategy)
        {
            bool isValid = true;
            foreach (DataGridViewRow row in grid.Rows)
            {
                object item = strategy.GetRowObject(row);
                if (item == null)
                    continue;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    DataGridViewCell cell = row.Cells[column.Index];
                    cell.ErrorText = string.Empty;
                    PropertyDescriptor property = string.IsNullOrEmpty(column.DataPropertyName) ? null : TypeDescriptor.GetProperties(item)[column.DataPropertyName];
                    if (property == null)
                        continue;
                    foreach (Attribute attribute in property.Attributes)
                    {
                        ConfigurationValidatorAttribute validator = attribute as ConfigurationValidatorAttribute;
                        if (validator == null)
                            continue;
                        try
                        {
                            validator.ValidatorInstance.Validate(property.GetValue(item));
                        }
                        catch (ArgumentException e)
                        {
                            AppendErrorText(cell, e.Message);
                            isValid = false;
                        }
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Adds a line to the error shown on the cell.
        /// </summary>
        public static void AppendErrorText(DataGridViewCell cell, string text)
        {
            cell.ErrorText = string.IsNullOrEmpty(cell.ErrorText) ? text : cell.ErrorText + Environment.NewLine + text;
        }
    }
}
