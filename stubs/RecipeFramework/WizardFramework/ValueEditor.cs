// Stands in for the wizard framework's ValueEditor: a text box, with an editor button, that edits one typed value.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;

namespace Microsoft.Practices.WizardFramework
{
    /// <summary>Value is the text converted through ConverterInstance (the text itself when there is none, null when it
    /// does not convert); the button opens EditorInstance (or a new EditorType) and writes the chosen value back as text.</summary>
    public class ValueEditor : UserControl, ISupportInitialize, ITypeDescriptorContext
    {
        readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };
        readonly Button button = new Button { Dock = DockStyle.Right, Text = "...", Width = 24, Visible = false };
        readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        object last;

        public ValueEditor()
        {
            Controls.Add(textBox);
            Controls.Add(button);
            textBox.TextChanged += delegate
            {
                var old = last;
                last = Value;
                ValueChanged?.Invoke(this, new ComponentChangedEventArgs(this, null, old, last));
            };
            button.Click += delegate { Edit(); };
        }

        public event ComponentChangedEventHandler ValueChanged;

        public TextBox TextBox => textBox;
        public override string Text { get => textBox.Text; set => textBox.Text = value; }
        public Type ValueType { get; set; }
        public TypeConverter ConverterInstance { get; set; }
        public UITypeEditor EditorInstance { get; set; }
        public Type EditorType { get; set; }
        public bool ValueRequired { get; set; }
        public bool ReadOnly { get => textBox.ReadOnly; set => textBox.ReadOnly = value; }
        public string ToolTip { get => tip.GetToolTip(textBox); set => tip.SetToolTip(textBox, value); }

        public object Value
        {
            get
            {
                if (ConverterInstance == null) return textBox.Text;
                try { return ConverterInstance.ConvertFrom(this, CultureInfo.CurrentCulture, textBox.Text); }
                catch { return null; }
            }
        }

        public void BeginInit() { }
        public void EndInit() => button.Visible = EditorInstance != null || EditorType != null;

        void Edit()
        {
            var editor = EditorInstance ?? (UITypeEditor)Activator.CreateInstance(EditorType);
            var value = editor.EditValue(this, this, Value);
            textBox.Text = ConverterInstance != null ? ConverterInstance.ConvertToString(this, CultureInfo.CurrentCulture, value) : value?.ToString();
        }

        // The services come from the editor's site, else from the sites of the controls that hold it (the page's).
        object IServiceProvider.GetService(Type serviceType)
        {
            var service = GetService(serviceType);
            for (Control c = Parent; service == null && c != null; c = c.Parent) service = c.Site?.GetService(serviceType);
            return service;
        }

        object ITypeDescriptorContext.Instance => this;
        PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor => null;
        bool ITypeDescriptorContext.OnComponentChanging() => true;
        void ITypeDescriptorContext.OnComponentChanged() { }
    }
}
