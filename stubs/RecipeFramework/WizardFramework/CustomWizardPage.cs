// Stands in for the wizard framework's CustomWizardPage: the base of the recipe's wizard pages.
using System;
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

        /// <summary>Whether the page's values let the wizard go on.</summary>
        public virtual bool IsDataValid => true;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Marks a property whose value is the recipe argument of the same name.</summary>
        [AttributeUsage(AttributeTargets.Property)]
        public sealed class RecipeArgumentAttribute : Attribute { }
    }
}
