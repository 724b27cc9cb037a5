// Stands in for the wizard framework's WizardForm: the window that hosts the wizard pages.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Practices.WizardFramework
{
    public class WizardForm : Form
    {
        private readonly List<CustomWizardPage> pages = new List<CustomWizardPage>();

        /// <summary>The wizard's title.</summary>
        public string Title { get => Text; set => Text = value; }

        /// <summary>The pages, in the order they are shown.</summary>
        public IList<CustomWizardPage> Pages => pages;

        public void AddPage(CustomWizardPage page) => pages.Add(page);

        /// <summary>Told by a page that its IsDataValid may have changed.</summary>
        public virtual void OnValidationStateChanged(CustomWizardPage page) { }
    }
}
