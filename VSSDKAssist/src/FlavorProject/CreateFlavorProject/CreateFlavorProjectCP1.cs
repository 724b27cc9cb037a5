/*
 * Implements a wizard page that collects the arguments for creating a flavor project: destination
 * folder, project name, friendly name, description and flavor type. Each ValueEditor's
 * ValueChanged handler writes its value into DictionaryService under a fixed key, and the
 * RecipeArgument properties read values back from the editors. Converters and value types are
 * attached only once the page is sited, so the destination-folder and project-name handlers store
 * raw values before siting and validate them afterwards, marking rejected input with the
 * ErrorProvider. IsDataValid repeats the project-name existence check before the page may
 * complete. The page must be built with the WizardForm constructor and then sited before its
 * validation applies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Practices.WizardFramework;
using VSSDKAssist.Recipes.Common.Helpers;
using VSSDKAssist.Recipes.Common.CustomPages;

namespace VSSDKAssist.Recipes.FlavorProject.CreateFlavorProject
{
    public class CreateFlavorProjectCP1 : WizardPageBase
    {
        #region Fields

        /// <summary>
        /// This is created in InitializeComponent and stays null with the parameterless
        /// constructor, so Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblProjectName;
        private Label lblProjectFriendlyName;
        /// <summary>
        /// Shows the InvalidValue message beside an editor. Each handler clears its editor's mark
        /// before checking again, so a mark never outlives the input it refers to.
        /// </summary>
        private ErrorProvider errorProvider;
        private ValueEditor veProjectName;
        private ValueEditor veProjectFriendlyName;
        private Label lblDestinationFolder;
        private ValueEditor veDestinationFolder;
        /// <summary>
        /// This is the only editor whose ValueType is the enum rather than string, and its Value is
        /// cast to FlavorProjectType? both in the property and in its handler.
        /// </summary>
        private ValueEditor veTypeOfFlavor;
        private Label lblTypeOfFlavor;
        private ValueEditor veProjectDescription;
        private Label lblProjectDescription;
        private PictureBox pctDescription;
        private PictureBox pctFriendlyName;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// This overload does not call InitializeComponent, so every control field stays null. Only
        /// the WizardForm overload builds the page.
        /// </summary>
        public CreateFlavorProjectCP1()
            : base()
        {
        }

        /// <summary>
        /// This builds the controls and wires the handlers. The editors receive their value types
        /// and converters only later, when Site is assigned.
        /// </summary>
        public CreateFlavorProjectCP1(WizardForm wizard)
            : base(wizard)
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
        public string DestinationFolder
        {
            get
            {
                // Value is dereferenced directly, so this getter needs the editor to hold a value;
                // a converter rejection leaves Value null.
                return veDestinationFolder.Value.ToString();
            }
            set
            {
                // A null value is ignored, so the editor keeps its current text.
                if (value != null)
                    veDestinationFolder.TextBox.Text = value;
            }
        }

        [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
        public string ProjectName
        {
            get
            {
                // This returns the editor text as converted, without the "Project" suffix that
                // veProjectName_ValueChanged adds to the stored argument.
                return veProjectName.Value.ToString();
            }
            set
            {
                if (value != null)
                    veProjectName.TextBox.Text = value;
            }
        }

        [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
        public string ProjectFriendlyName
        {
            get
            {
                return veProjectFriendlyName.Value.ToString();
            }
            // The friendly name and description setters assign the editor's Text, while
            // ProjectName and DestinationFolder assign the inner TextBox.Text.
            set
            {
                if (value != null)
                    veProjectFriendlyName.Text = value;
            }
        }

        [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
        public string ProjectDescription
        {
            get
            {
                return veProjectDescription.Value.ToString();
            }
            set
            {
                if (value != null)
                    veProjectDescription.Text = value;
            }
        }
        
        [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
        public VSSDKAssist.Enums.FlavorProjectType? TypeOfFlavor
        {
            get
            {
                // The cast relies on the EnumConverter set in the Site setter, which makes Value a
                // FlavorProjectType, or null for text it cannot parse.
                return (Enums.FlavorProjectType?)veTypeOfFlavor.Value;
            }
            set
            {
            }
        }

        /// <summary>
        /// The check runs again on every query instead of trusting the stored argument. A project
        /// file that appears in the folder after the name was typed is therefore still caught here.
        /// </summary>
        public override bool IsDataValid
        {
            get
            {
                // Clear the previous message first so a name that has since become valid loses its
                // error mark.
                errorProvider.SetError(veProjectName, string.Empty);
                // A null Value means the converter rejected the text; that case falls through to
                // the base check.
                if (veProjectName.Value != null)
                {
                    // Normalize the same way as veProjectName_ValueChanged, so the check matches
                    // the name that is stored. For example, "MyFlavor" becomes "MyFlavorProject";
                    // if LanguageExtension holds "cs", the file looked up is "MyFlavorProject.cs".
                    string projectName = veProjectName.Value.ToString();
                    if (!(projectName.EndsWith("Project")))
                        projectName += "Project";

                    // Refuse to let the page complete while a project file of that name already
                    // exists in the destination folder.
                    if (CustomPageHelper.ProjectItemExists(DictionaryService, "VSPackageProject", "DestinationFolder", projectName + "." + DictionaryService.GetValue("LanguageExtension").ToString()))
                    {
                        errorProvider.SetError(veProjectName, VSSDKAssist.Properties.Resources.InvalidValue);
                        return false;
                    }
                }

                // This is reached only when no clash was found, so the base class's own validity
                // rules still decide the result.
                return base.IsDataValid;
            }
        }

        public override ISite Site
        {
            get
            {
                return base.Site;
            }
            // Converters and value types are applied here rather than in InitializeComponent
            // because the editors must join the site's container. base.Site has to be assigned
            // first, or base.Site.Container is not yet available.
            set
            {
                base.Site = value;
                if (value != null)
                {
                    // Each editor is set up between BeginInit and EndInit so that its type and
                    // converter are applied together.
                    veDestinationFolder.BeginInit();
                    // The destination folder goes through the same identifier converter as the
                    // project name, so a folder entry must pass that converter to be stored.
                    veDestinationFolder.ValueType = typeof(string);
                    base.Site.Container.Add(veDestinationFolder);
                    veDestinationFolder.ConverterInstance = new VSSDKAssist.Assets.Converters.CSharpIdentifierConverter();
                    veDestinationFolder.EndInit();

                    veProjectName.BeginInit();
                    veProjectName.ValueType = typeof(string);
                    base.Site.Container.Add(veProjectName);
                    veProjectName.ConverterInstance = new VSSDKAssist.Assets.Converters.CSharpIdentifierConverter();
                    veProjectName.EndInit();

                    // The friendly name and description get no converter, so any text is accepted
                    // and their handlers store it unchecked.
                    veProjectFriendlyName.BeginInit();
                    veProjectFriendlyName.ValueType = typeof(string);
                    base.Site.Container.Add(veProjectFriendlyName);
                    veProjectFriendlyName.EndInit();

                    veProjectDescription.BeginInit();
                    veProjectDescription.ValueType = typeof(string);
                    base.Site.Container.Add(veProjectDescription);
                    veProjectDescription.EndInit();

                    veTypeOfFlavor.BeginInit();
                    veTypeOfFlavor.ValueType = typeof(VSSDKAssist.Enums.FlavorProjectType);
                    base.Site.Container.Add(veTypeOfFlavor);
                    // EnumConverter lets the editor turn the typed text into a FlavorProjectType
                    // value and back.
                    veTypeOfFlavor.ConverterInstance = new System.ComponentModel.EnumConverter(typeof(VSSDKAssist.Enums.FlavorProjectType));
                    veTypeOfFlavor.EndInit();
                }
            }
        }

        #endregion Properties

        #region Event Handlers

        /// <summary>
        /// The converter is only set once the page is sited. Before that, the value is stored as it
        /// stands, without validation.
        /// </summary>
        private void veDestinationFolder_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            if (veDestinationFolder.ConverterInstance != null)
            {
                errorProvider.SetError(veDestinationFolder, string.Empty);
                // A null Value here means the converter rejected the input. The stored argument is
                // cleared so the recipe does not keep the last good value.
                if (veDestinationFolder.Value != null)
                {
                    // This stores the converted value's string form, not the raw text in the box.
                    DictionaryService.SetValue("DestinationFolder", veDestinationFolder.Value.ToString());
                }
                else
                {
                    DictionaryService.SetValue("DestinationFolder", null);
                    errorProvider.SetError(veDestinationFolder, VSSDKAssist.Properties.Resources.InvalidValue);
                }
            }
            else
                DictionaryService.SetValue("DestinationFolder", veDestinationFolder.Value.ToString());
        }

        /// <summary>
        /// This follows the same pattern as the destination folder, but it stores the name with the
        /// "Project" suffix. It also rejects names whose project file already exists.
        /// </summary>
        private void veProjectName_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            if (veProjectName.ConverterInstance != null)
            {
                errorProvider.SetError(veProjectName, string.Empty);
                if (veProjectName.Value != null)
                {
                    string projectName = veProjectName.Value.ToString();
                    // The suffix is added only once, so "MyFlavorProject" stays as it is rather
                    // than becoming "MyFlavorProjectProject".
                    if (!(projectName.EndsWith("Project")))
                        projectName += "Project";

                    // This check depends on the DestinationFolder already in the dictionary.
                    // veDestinationFolder_ValueChanged does not run it again when the folder
                    // changes, so IsDataValid repeats it at validation time.
                    if (CustomPageHelper.ProjectItemExists(DictionaryService, "VSPackageProject", "DestinationFolder", projectName + "." + DictionaryService.GetValue("LanguageExtension").ToString()))
                    {
                        // The name is cleared rather than left at its old value, so a name that
                        // exists is never passed on to the recipe.
                        DictionaryService.SetValue("ProjectName", null);
                        errorProvider.SetError(veProjectName, VSSDKAssist.Properties.Resources.InvalidValue);
                    }
                    else
                    {
                        // This stores the suffixed form. For example, typing "Foo" stores
                        // "FooProject", while the ProjectName property still returns "Foo" from
                        // the editor.
                        DictionaryService.SetValue("ProjectName", projectName);
                    }
                }
                else
                {
                    DictionaryService.SetValue("ProjectName", null);
                    errorProvider.SetError(veProjectName, VSSDKAssist.Properties.Resources.InvalidValue);
                }
            }
            else
                DictionaryService.SetValue("ProjectName", veProjectName.Value.ToString());
        }

        /// <summary>
        /// These editors have no converter, so the value goes to the dictionary unchecked, and null
        /// is stored as is.
        /// </summary>
        private void veProjectFriendlyName_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            string projectFriendlyName = (string)veProjectFriendlyName.Value;
            DictionaryService.SetValue("ProjectFriendlyName", projectFriendlyName);
        }

        private void veProjectDescription_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            string projectDescription = (string)veProjectDescription.Value;
            DictionaryService.SetValue("ProjectDescription", projectDescription);
        }

        private void veTypeOfFlavor_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            // A null Value passes through the nullable cast and is stored as null, which clears
            // the argument.
            VSSDKAssist.Enums.FlavorProjectType? typeOfFlavor = (VSSDKAssist.Enums.FlavorProjectType?)veTypeOfFlavor.Value;
            DictionaryService.SetValue("TypeOfFlavor", typeOfFlavor);
        }

        /// <summary>
        /// Both help pictures show the same "Project" bitmap. If the resource is missing, nothing
        /// is shown.
        /// </summary>
        private void pctFriendlyName_Click(object sender, EventArgs e)
        {
            System.Drawing.Bitmap bmp = CustomPageHelper.GetBitmapResource("Project");
            if (bmp != null)
            {
                // The using block disposes the dialog after ShowDialog returns, because a form
                // shown modally is only hidden when closed, not disposed.
                using (InfoForm infoForm = new InfoForm(bmp))
                    infoForm.ShowDialog();
            }
        }

        private void pctDescription_Click(object sender, EventArgs e)
        {
            System.Drawing.Bitmap bmp = CustomPageHelper.GetBitmapResource("Project");
            if (bmp != null)
            {
                using (InfoForm infoForm = new InfoForm(bmp))
                    infoForm.ShowDialog();
            }
        }

        #endregion Event Handlers

        #region Methods

        protected override void Dispose(bool disposing)
        {
            // The components container owns the ErrorProvider, so disposing it releases the
            // provider as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods

        #region Windows Forms Designer generated code

        /// <summary>
        /// Every editor starts with ValueType and ConverterInstance null and ValueRequired false,
        /// and its ValueChanged handler is wired here. ValueChanged can therefore fire before the
        /// Site setter runs, and the handlers' no-converter branches cover that case.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateFlavorProjectCP1));
            lblProjectName = new System.Windows.Forms.Label();
            lblProjectFriendlyName = new System.Windows.Forms.Label();
            errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            veProjectName = new Microsoft.Practices.WizardFramework.ValueEditor();
            veProjectFriendlyName = new Microsoft.Practices.WizardFramework.ValueEditor();
            lblDestinationFolder = new System.Windows.Forms.Label();
            veDestinationFolder = new Microsoft.Practices.WizardFramework.ValueEditor();
            veProjectDescription = new Microsoft.Practices.WizardFramework.ValueEditor();
            lblProjectDescription = new System.Windows.Forms.Label();
            veTypeOfFlavor = new Microsoft.Practices.WizardFramework.ValueEditor();
            lblTypeOfFlavor = new System.Windows.Forms.Label();
            pctDescription = new System.Windows.Forms.PictureBox();
            pctFriendlyName = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veProjectName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veProjectFriendlyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veDestinationFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veProjectDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veTypeOfFlavor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctFriendlyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // lblProjectName
            // 
            resources.ApplyResources(this.lblProjectName, "lblProjectName");
            this.lblProjectName.Name = "lblProjectName";
            // 
            // lblProjectFriendlyName
            // 
            resources.ApplyResources(this.lblProjectFriendlyName, "lblProjectFriendlyName");
            this.lblProjectFriendlyName.Name = "lblProjectFriendlyName";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // veProjectName
            // 
            this.veProjectName.BackColor = System.Drawing.SystemColors.Window;
            this.veProjectName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veProjectName.ConverterInstance = null;
            this.veProjectName.EditorInstance = null;
            this.veProjectName.EditorType = null;
            this.veProjectName.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veProjectName, "veProjectName");
            this.veProjectName.Name = "veProjectName";
            this.veProjectName.ReadOnly = false;
            this.veProjectName.ToolTip = "The name of the project class";
            this.veProjectName.ValueRequired = false;
            this.veProjectName.ValueType = null;
            this.veProjectName.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veProjectName_ValueChanged);
            // 
            // veProjectFriendlyName
            // 
            this.veProjectFriendlyName.BackColor = System.Drawing.SystemColors.Window;
            this.veProjectFriendlyName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veProjectFriendlyName.ConverterInstance = null;
            this.veProjectFriendlyName.EditorInstance = null;
            this.veProjectFriendlyName.EditorType = null;
            this.veProjectFriendlyName.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veProjectFriendlyName, "veProjectFriendlyName");
            this.veProjectFriendlyName.Name = "veProjectFriendlyName";
            this.veProjectFriendlyName.ReadOnly = false;
            this.veProjectFriendlyName.ToolTip = "The friendly name of the project";
            this.veProjectFriendlyName.ValueRequired = false;
            this.veProjectFriendlyName.ValueType = null;
            this.veProjectFriendlyName.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veProjectFriendlyName_ValueChanged);
            // 
            // lblDestinationFolder
            // 
            resources.ApplyResources(this.lblDestinationFolder, "lblDestinationFolder");
            this.lblDestinationFolder.Name = "lblDestinationFolder";
            // 
            // veDestinationFolder
            // 
            this.veDestinationFolder.BackColor = System.Drawing.SystemColors.Window;
            this.veDestinationFolder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veDestinationFolder.ConverterInstance = null;
            this.veDestinationFolder.EditorInstance = null;
            this.veDestinationFolder.EditorType = null;
            this.veDestinationFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veDestinationFolder, "veDestinationFolder");
            this.veDestinationFolder.Name = "veDestinationFolder";
            this.veDestinationFolder.ReadOnly = false;
            this.veDestinationFolder.ToolTip = "The destination folder for the generated classes";
            this.veDestinationFolder.ValueRequired = false;
            this.veDestinationFolder.ValueType = null;
            this.veDestinationFolder.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veDestinationFolder_ValueChanged);
            // 
            // veProjectDescription
            // 
            this.veProjectDescription.BackColor = System.Drawing.SystemColors.Window;
            this.veProjectDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veProjectDescription.ConverterInstance = null;
            this.veProjectDescription.EditorInstance = null;
            this.veProjectDescription.EditorType = null;
            this.veProjectDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veProjectDescription, "veProjectDescription");
            this.veProjectDescription.Name = "veProjectDescription";
            this.veProjectDescription.ReadOnly = false;
            this.veProjectDescription.ToolTip = "The description of the project";
            this.veProjectDescription.ValueRequired = false;
            this.veProjectDescription.ValueType = null;
            this.veProjectDescription.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veProjectDescription_ValueChanged);
            // 
            // lblProjectDescription
            // 
            resources.ApplyResources(this.lblProjectDescription, "lblProjectDescription");
            this.lblProjectDescription.Name = "lblProjectDescription";
            // 
            // veTypeOfFlavor
            // 
            this.veTypeOfFlavor.BackColor = System.Drawing.SystemColors.Window;
            this.veTypeOfFlavor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veTypeOfFlavor.ConverterInstance = null;
            this.veTypeOfFlavor.EditorInstance = null;
            this.veTypeOfFlavor.EditorType = null;
            this.veTypeOfFlavor.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veTypeOfFlavor, "veTypeOfFlavor");
            this.veTypeOfFlavor.Name = "veTypeOfFlavor";
            this.veTypeOfFlavor.ReadOnly = false;
            this.veTypeOfFlavor.ToolTip = "The type of flavor";
            this.veTypeOfFlavor.ValueRequired = false;
            this.veTypeOfFlavor.ValueType = null;
            this.veTypeOfFlavor.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veTypeOfFlavor_ValueChanged);
            // 
            // lblTypeOfFlavor
            // 
            resources.ApplyResources(this.lblTypeOfFlavor, "lblTypeOfFlavor");
            this.lblTypeOfFlavor.Name = "lblTypeOfFlavor";
            // 
            // pctDescription
            // 
            this.pctDescription.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctDescription.Image = Properties.Resources.Information;
            resources.ApplyResources(this.pctDescription, "pctDescription");
            this.pctDescription.Name = "pctDescription";
            this.pctDescription.TabStop = false;
            this.pctDescription.Click += new System.EventHandler(this.pctDescription_Click);
            // 
            // pctFriendlyName
            // 
            this.pctFriendlyName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctFriendlyName.Image = Properties.Resources.Information;
            resources.ApplyResources(this.pctFriendlyName, "pctFriendlyName");
            this.pctFriendlyName.Name = "pctFriendlyName";
            this.pctFriendlyName.TabStop = false;
            this.pctFriendlyName.Click += new System.EventHandler(this.pctFriendlyName_Click);
            // 
            // CreateFlavorProjectCP1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pctDescription);
            this.Controls.Add(this.pctFriendlyName);
            this.Controls.Add(this.veTypeOfFlavor);
            this.Controls.Add(this.lblTypeOfFlavor);
            this.Controls.Add(this.veProjectDescription);
            this.Controls.Add(this.lblProjectDescription);
            this.Controls.Add(this.lblDestinationFolder);
            this.Controls.Add(this.veDestinationFolder);
            this.Controls.Add(this.veProjectFriendlyName);
            this.Controls.Add(this.veProjectName);
            this.Controls.Add(this.lblProjectFriendlyName);
            this.Controls.Add(this.lblProjectName);
            this.Name = "CreateFlavorProjectCP1";
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.lblProjectName, 0);
            this.Controls.SetChildIndex(this.lblProjectFriendlyName, 0);
            this.Controls.SetChildIndex(this.veProjectName, 0);
            this.Controls.SetChildIndex(this.veProjectFriendlyName, 0);
            this.Controls.SetChildIndex(this.veDestinationFolder, 0);
            this.Controls.SetChildIndex(this.lblDestinationFolder, 0);
            this.Controls.SetChildIndex(this.lblProjectDescription, 0);
            this.Controls.SetChildIndex(this.veProjectDescription, 0);
            this.Controls.SetChildIndex(this.lblTypeOfFlavor, 0);
            this.Controls.SetChildIndex(this.veTypeOfFlavor, 0);
            this.Controls.SetChildIndex(this.pctFriendlyName, 0);
            this.Controls.SetChildIndex(this.pctDescription, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veProjectName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veProjectFriendlyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veDestinationFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veProjectDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veTypeOfFlavor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctFriendlyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Forms Designer generated code
    }
}
