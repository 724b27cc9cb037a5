using System.Windows.Forms;

namespace VSSDKAssist.Recipes.Common.Editors.Grid
{
    /// <summary>
    /// A grid column whose cells are edited as text.
    /// </summary>
    public class DesignerColumn : DataGridViewTextBoxColumn
    {
    }
}
