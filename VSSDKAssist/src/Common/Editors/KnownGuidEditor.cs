using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace VSSDKAssist.Recipes.Common.Editors
{
    /// <summary>
    /// Drop-down choice, by name, of one of the known GUIDs; the current value stays when nothing is chosen.
    /// </summary>
    public abstract class KnownGuidEditor : UITypeEditor
    {
        protected abstract Dictionary<string, Guid> Values { get; }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ListBox list = new ListBox();
            foreach (KeyValuePair<string, Guid> pair in Values)
            {
                list.Items.Add(pair.Key);
                if (value is Guid && (Guid)value == pair.Value)
                    list.SelectedItem = pair.Key;
            }

            IWindowsFormsEditorService service = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (service != null)
            {
                list.Click += delegate { service.CloseDropDown(); };
                service.DropDownControl(list);
            }

            return list.SelectedItem == null ? value : Values[(string)list.SelectedItem];
        }
    }

    /// <summary>
    /// Choice of the known UI context GUIDs.
    /// </summary>
    public class UIContextGuidEditor : KnownGuidEditor
    {
        protected override Dictionary<string, Guid> Values
        {
            get { return VSSDKAssist.Enums.UIContextGuid.Values; }
        }
    }

    /// <summary>
    /// Choice of the known tool window GUIDs.
    /// </summary>
    public class WindowGuidEditor : KnownGuidEditor
    {
        protected override Dictionary<string, Guid> Values
        {
            get { return VSSDKAssist.Enums.WindowGuid.Values; }
        }
    }
}
