// Stands in for the wizard framework's ValueEditor: a text box, with an editor button, that edits one typed value.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Microsoft.Practices.WizardFramework
{
    /// <summary>Value is the text converted through ConverterInstance (the text itself when there is none, null when it
    /// does not convert); the button opens EditorInstance (or a new EditorType), or offers the converter's standard values
    /// when they are the only ones allowed, and writes the chosen value back as text.</summary>
    public class ValueEditor : UserControl, ISupportInitialize, ITypeDescriptorContext, IWindowsFormsEditorService
    {
        readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };
        readonly Button button = new Button { Dock = DockStyle.Right, Text = "...", Width = 24, Font = new Font(DefaultFont.FontFamily, 6f), Visible = false };
        readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        Form dropDown;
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
                for (Control c = Parent; c != null; c = c.Parent)
                    if (c is CustomWizardPage page) { page.Wizard?.OnValidationStateChanged(page); break; }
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

        // Values that only the converter's list allows (enums, bools) are chosen, not typed.
        bool Choices => EditorInstance == null && EditorType == null && ConverterInstance != null && ConverterInstance.GetStandardValuesExclusive(this);

        public void BeginInit() { }
        public void EndInit()
        {
            button.Visible = EditorInstance != null || EditorType != null || Choices;
            if (Choices) textBox.ReadOnly = true;
        }

        void Edit()
        {
            object value;
            if (Choices)
            {
                var list = new ListBox();
                foreach (var standard in ConverterInstance.GetStandardValues(this)) list.Items.Add(ConverterInstance.ConvertToString(this, CultureInfo.CurrentCulture, standard));
                list.SelectedItem = textBox.Text;
                list.Click += delegate { CloseDropDown(); };
                DropDownControl(list);
                value = list.SelectedItem == null ? Value : ConverterInstance.ConvertFrom(this, CultureInfo.CurrentCulture, list.SelectedItem);
            }
            else value = (EditorInstance ?? (UITypeEditor)Activator.CreateInstance(EditorType)).EditValue(this, this, Value);
            textBox.Text = ConverterInstance != null ? ConverterInstance.ConvertToString(this, CultureInfo.CurrentCulture, value) : value?.ToString();
        }

        // The services come from the editor's site, else from the sites of the controls that hold it (the page's).
        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType == typeof(IWindowsFormsEditorService)) return this;
            var service = GetService(serviceType);
            for (Control c = Parent; service == null && c != null; c = c.Parent) service = c.Site?.GetService(serviceType);
            return service;
        }

        object ITypeDescriptorContext.Instance => this;
        PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor => null;
        bool ITypeDescriptorContext.OnComponentChanging() => true;
        void ITypeDescriptorContext.OnComponentChanged() { }

        /// <summary>Shows the control in a drop-down under the editor until CloseDropDown (or a click elsewhere).</summary>
        public void DropDownControl(Control control)
        {
            using (dropDown = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual })
            {
                dropDown.Bounds = new Rectangle(PointToScreen(new Point(0, Height)), new Size(Width, 120));
                control.Dock = DockStyle.Fill;
                dropDown.Controls.Add(control);
                dropDown.Deactivate += delegate { dropDown.Close(); };
                dropDown.ShowDialog(this);
                dropDown.Controls.Remove(control);
            }
        }

        public void CloseDropDown() => dropDown?.Close();
        public DialogResult ShowDialog(Form dialog) => dialog.ShowDialog(this);
    }
}
