using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace VSSDKAssist.Assets.Editors
{
    /// <summary>
    /// Lets the user pick a file in an open-file dialog; the value is the chosen file's path.
    /// </summary>
    public class FileChooserEditor : UITypeEditor
    {
        private string title;
        private string filter;

        /// <summary>
        /// Takes the dialog's Title and Filter.
        /// </summary>
        public void Configure(StringDictionary attributes)
        {
            title = attributes["Title"];
            filter = attributes["Filter"];
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.Filter = filter;
                dialog.FileName = value as string;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.FileName;
                }
            }
            return value;
        }
    }
}
