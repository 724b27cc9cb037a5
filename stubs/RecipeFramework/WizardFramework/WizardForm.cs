// Stands in for the wizard framework's WizardForm: the window that hosts the wizard pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Practices.WizardFramework
{
    /// <summary>Shows its pages one at a time with Back, Next, Finish and Cancel; Next needs the shown page valid,
    /// Finish every page and the recipe's required arguments. ShowDialog gives OK on Finish, Cancel otherwise.</summary>
    public class WizardForm : Form
    {
        private readonly List<CustomWizardPage> pages = new List<CustomWizardPage>();
        private readonly Panel host = new Panel { Dock = DockStyle.Fill };
        private readonly Button back = new Button { Text = "< Back" }, next = new Button { Text = "Next >" };
        private readonly Button finish = new Button { Text = "Finish", DialogResult = DialogResult.OK };
        private readonly Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        private int current = -1;

        public WizardForm()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            bar.Controls.AddRange(new Control[] { cancel, finish, next, back });
            Controls.Add(host);
            Controls.Add(bar);
            back.Click += delegate { ShowPage(current - 1); };
            next.Click += delegate { ShowPage(current + 1); };
            CancelButton = cancel;
            ClientSize = new Size(500, 354);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>The wizard's title.</summary>
        public string Title { get => Text; set => Text = value; }

        /// <summary>Told by the host whether each required argument of the recipe has a value.</summary>
        public Func<bool> ArgumentsComplete { get; set; }

        /// <summary>The pages, in the order they are shown.</summary>
        public IList<CustomWizardPage> Pages => pages;

        public void AddPage(CustomWizardPage page)
        {
            pages.Add(page);
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            host.Controls.Add(page);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowPage(0);
        }

        private void ShowPage(int index)
        {
            if (current >= 0) pages[current].Visible = false;
            current = index;
            pages[index].Visible = true;
            OnValidationStateChanged(pages[index]);
        }

        /// <summary>Told by a page that its IsDataValid may have changed.</summary>
        public virtual void OnValidationStateChanged(CustomWizardPage page)
        {
            if (current < 0) return;
            back.Enabled = current > 0;
            next.Enabled = current < pages.Count - 1 && pages[current].IsDataValid;
            finish.Enabled = pages.TrueForAll(p => p.IsDataValid) && (ArgumentsComplete == null || ArgumentsComplete());
        }
    }
}
