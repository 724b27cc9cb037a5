// Stands in for the wizard framework's CustomWizardPage: the base of the recipe's wizard pages.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Practices.WizardFramework
{
    /// <summary>A wizard page: a control with an info panel on top, the wizard's logo and a validity check.</summary>
    public class CustomWizardPage : UserControl, ISupportInitialize
    {
        protected Panel infoPanel;

        public CustomWizardPage()
        {
            infoPanel = new Panel { Name = "infoPanel", Dock = DockStyle.Top, Height = 60 };
            Controls.Add(infoPanel);
        }

        public CustomWizardPage(WizardForm wizard) : this() => Wizard = wizard;

        public WizardForm Wizard { get; }

        /// <summary>The picture shown on the info panel.</summary>
        public Image Logo { get => infoPanel.BackgroundImage; set => infoPanel.BackgroundImage = value; }

        /// <summary>Whether the page's values let the wizard go on: no value editor holds text that does not convert,
        /// nor is empty where a value is required.</summary>
        public virtual bool IsDataValid
        {
            get
            {
                foreach (var editor in Editors(this))
                    if (editor.Text.Length > 0 ? editor.Value == null : editor.ValueRequired) return false;
                return true;
            }
        }

        static IEnumerable<ValueEditor> Editors(Control parent)
        {
            foreach (Control control in parent.Controls)
                if (control is ValueEditor editor) yield return editor;
                else foreach (var inner in Editors(control)) yield return inner;
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Marks a property whose value is the recipe argument of the same name.</summary>
        [AttributeUsage(AttributeTargets.Property)]
        public sealed class RecipeArgumentAttribute : Attribute { }
    }
}
