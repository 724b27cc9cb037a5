/*
 * Collects the name, description, associated file extension and destination folder for a new
 * custom tool on a wizard page, and copies each entry into the wizard's DictionaryService.
 * InitializeComponent builds four ValueEditor controls with no value type or converter and hooks
 * each one's ValueChanged handler. Once the wizard gives the page a site, the Site setter makes
 * every editor string-typed, adds it to the site's container and attaches converters to three of
 * them. Each handler then stores the value under its key, or stores null and shows an error beside
 * the field when a converter yields null. The RecipeArgument properties read the editors' current
 * values, and the folder and extension setters copy non-null text into the editors.
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.WizardFramework;
using System.Windows.Forms;
using VSSDKAssist.Assets.Converters;
using VSSDKAssist.Recipes.Common.CustomPages;
using VSSDKAssist.Recipes.Common.Helpers;
using VSSDKAssist.Properties;

namespace VSSDKAssist.Recipes.CreateVSCustomTool
{
	/// <summary>
	/// Summary description for <see cref="CreateVSCustomToolCP1"/>.
	/// </summary>
	public class CreateVSCustomToolCP1 : WizardPageBase
	{
		/// <summary>
		/// Owns the errorProvider and is disposed in Dispose; it stays null when the parameterless
		/// constructor is used.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each handler clears this provider's message for its editor with an empty string before
		/// it decides whether to set a new one.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label lblCustomToolName;
		private Microsoft.Practices.WizardFramework.ValueEditor veCustomToolName;
		private System.Windows.Forms.Label lblDestinationFolder;
		private Microsoft.Practices.WizardFramework.ValueEditor veDestinationFolder;
		private System.Windows.Forms.Label lblCustomToolDescription;
		private Microsoft.Practices.WizardFramework.ValueEditor veCustomToolDescription;
		private System.Windows.Forms.Label lblAssociatedExtension;
		private Microsoft.Practices.WizardFramework.ValueEditor veAssociatedExtension;

		/// <summary>
		/// This constructor skips InitializeComponent, so the editor fields stay unassigned.
		/// </summary>
		public CreateVSCustomToolCP1()
		{
		}

		/// <summary>
		/// The controls are created here, before the Site setter configures them.
		/// </summary>
		public CreateVSCustomToolCP1(WizardForm wizard): base(wizard)
		{
			InitializeComponent();
		}
		
		#region Page Properties
		/// <summary>
		/// The recipe reads these arguments from the editors' current values.
		/// </summary>
		[RecipeArgument]
		public string CodeGeneratorName
		{
			// The empty setter discards any value passed in, so this argument comes only from the
			// editor.
			get { return (string)this.veCustomToolName.Value; }
			set { }
		}
		
		/// <summary>
		/// As with CodeGeneratorName, a value assigned from outside is discarded.
		/// </summary>
		[RecipeArgument]
		public string CodeGeneratorDescription
		{
			get { return (string)this.veCustomToolDescription.Value; }
			set { }
		}
		
		[RecipeArgument]
		public string AssociatedFileExtension
		{
			get { return (string)this.veAssociatedExtension.Value; }
            // A null argument leaves the text already in the editor unchanged.
            set { if (value != null) this.veAssociatedExtension.TextBox.Text = value; }
		}

		[RecipeArgument]
		public string DestinationFolder
		{
			// Unlike the other getters, this one calls ToString on the editor value instead of
			// casting it.
			get { return this.veDestinationFolder.Value.ToString(); }
            set { if (value != null) this.veDestinationFolder.TextBox.Text = value; }
		}

		#endregion

		#region Wiring

        public override ISite Site
        {
            get
            {
                return base.Site;
            }
            set
            {
                // Converters and container registration need the page's site, which is null until
                // the wizard hosts the page, so the editors are set up here rather than in the
                // constructor.
                base.Site = value;
                // A null site skips configuration, and the editors keep whatever setup they
                // already had.
                if (value != null)
                {
                    // Each editor is changed between BeginInit and EndInit so that ValueType and
                    // the converter are applied together when EndInit runs.
                    this.veCustomToolName.BeginInit();
                    // Every editor gets string as its value type, replacing the null set in
                    // InitializeComponent.
                    this.veCustomToolName.ValueType = typeof(string);
                    this.Site.Container.Add(this.veCustomToolName);
                    // With this converter attached, text that cannot be converted leaves Value
                    // null, which the name handler reports as an error.
                    this.veCustomToolName.ConverterInstance = new CSharpIdentifierConverter();
                    this.veCustomToolName.EndInit();
                    this.veCustomToolDescription.BeginInit();
                    this.veCustomToolDescription.ValueType = typeof(string);
                    this.Site.Container.Add(this.veCustomToolDescription);
                    // No converter is attached here, so the description handler never flags an
                    // error.
                    this.veCustomToolDescription.EndInit();
                    this.veAssociatedExtension.BeginInit();
                    this.veAssociatedExtension.ValueType = typeof(string);
                    this.veAssociatedExtension.ConverterInstance = new FileExtensionConverter();
                    this.Site.Container.Add(this.veAssociatedExtension);
                    this.veAssociatedExtension.EndInit();
                    this.veDestinationFolder.BeginInit();
                    this.veDestinationFolder.ValueType = typeof(string);
                    this.Site.Container.Add(this.veDestinationFolder);
                    // The folder uses the same converter as the tool name, so the folder handler
                    // treats text this converter rejects as invalid.
                    this.veDestinationFolder.ConverterInstance = new CSharpIdentifierConverter();
                    this.veDestinationFolder.EndInit();
                }
            }
        }

		/// <summary>
		/// The name handler reads the "DestinationFolder" entry stored here for its duplicate
		/// check, so that check uses whatever folder was last stored; changing the folder
		/// afterwards does not recheck the name.
		/// </summary>
		private void veDestinationFolder_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			// The converter is null only before the Site setter runs, so the raw value is stored
			// unchecked.
			if (this.veDestinationFolder.ConverterInstance == null)
			{
				DictionaryService.SetValue("DestinationFolder", this.veDestinationFolder.Value.ToString());
			}
			else
			{
				this.errorProvider.SetError(this.veDestinationFolder, string.Empty);
				// A null value means the converter rejected the text, so the stale folder is
				// removed from the dictionary.
				if (this.veDestinationFolder.Value != null)
				{
					DictionaryService.SetValue("DestinationFolder", this.veDestinationFolder.Value.ToString());
				}
				else
				{
                    // Storing null replaces any earlier valid folder, so the dictionary never
                    // keeps a folder that no longer matches the editor.
                    DictionaryService.SetValue("DestinationFolder", null);
                    errorProvider.SetError(veDestinationFolder, Resources.InvalidValue);
				}
			}
		}
		
		private void veCustomToolDescription_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
            // The description has no converter, so it is stored as entered; a value that is not a
            // string is stored as null.
            string description = this.veCustomToolDescription.Value as string;
            // Null is written too, so clearing the description also clears the dictionary entry.
            DictionaryService.SetValue("CodeGeneratorDescription", description);
		}
		
		private void veAssociatedExtension_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			if (this.veAssociatedExtension.ConverterInstance == null)
			{
				// Before the Site setter runs, the raw value is stored without conversion.
				DictionaryService.SetValue("AssociatedFileExtension", 
					this.veAssociatedExtension.Value.ToString());
			}
			else
			{
				this.errorProvider.SetError(this.veAssociatedExtension, string.Empty);
				// A null value means the converter rejected the text, so the stale extension is
				// removed from the dictionary.
				if (this.veAssociatedExtension.Value != null)
				{
                    // The "as" cast gives null if the converter produced something other than a
                    // string, and that null is stored.
                    string extension = this.veAssociatedExtension.Value as string;
                    DictionaryService.SetValue("AssociatedFileExtension", extension);
				}
				else
				{
					DictionaryService.SetValue("AssociatedFileExtension", null);
					errorProvider.SetError(veAssociatedExtension, Resources.InvalidValue);
				}
			}
		}
		
		/// <summary>
		/// For example, with the name "MyTool" and a "LanguageExtension" entry of "cs", the check
		/// looks for "MyTool.cs" under the stored destination folder of the "VSPackageProject"
		/// entry, and a match rejects the name. The "LanguageExtension" entry must already be set,
		/// because ToString is called on it.
		/// </summary>
		private void veCustomToolName_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			// The converter is null only before the Site setter runs, so the raw value is stored
			// unchecked.
			if (this.veCustomToolName.ConverterInstance == null)
			{
				// In this branch the raw name is stored without a duplicate check.
				DictionaryService.SetValue("CodeGeneratorName", this.veCustomToolName.Value.ToString());
			}
			else
			{
				// Any earlier error is cleared first, so it only stays visible if this value fails
				// again.
				this.errorProvider.SetError(this.veCustomToolName, string.Empty);
				// With a converter attached, a null value means the text could not be converted,
				// so the entry is cleared and the field is flagged.
				if (this.veCustomToolName.Value != null)
				{
                    // Check for duplicates in the project
                    bool exists = CustomPageHelper.ProjectItemExists(DictionaryService, "VSPackageProject", 
                        "DestinationFolder", this.veCustomToolName.Value.ToString() + "." + DictionaryService.GetValue("LanguageExtension").ToString());

                    // A clash clears the dictionary entry instead of keeping the typed name, so
                    // the recipe never receives a name that already exists in the project.
                    if (exists)
                    {
                        // Null is stored rather than the typed name, so a later ProjectItemExists
                        // result of false is needed before a name reaches the dictionary again.
                        DictionaryService.SetValue("CodeGeneratorName", null);
                        errorProvider.SetError(this.veCustomToolName, Resources.InvalidValue);
                    }
                    else
                    {
                        DictionaryService.SetValue("CodeGeneratorName", this.veCustomToolName.Value.ToString());
                    }
				}
				else
				{
					// Clearing the entry here keeps an earlier accepted name from surviving after
					// the text has become invalid.
					DictionaryService.SetValue("CodeGeneratorName", null);
					errorProvider.SetError(veCustomToolName, Resources.InvalidValue);
				}
			}
		}
		#endregion
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released, and only on an explicit dispose.
			if ( disposing )
			{
				// The null check covers pages built with the parameterless constructor, where
				// InitializeComponent never ran.
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			// Called in both cases, so the base page always releases its own resources.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateVSCustomToolCP1));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblCustomToolName = new System.Windows.Forms.Label();
            this.veCustomToolName = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.veDestinationFolder = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblCustomToolDescription = new System.Windows.Forms.Label();
            this.veCustomToolDescription = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblAssociatedExtension = new System.Windows.Forms.Label();
            this.veAssociatedExtension = new Microsoft.Practices.WizardFramework.ValueEditor();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veCustomToolName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veDestinationFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veCustomToolDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veAssociatedExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // lblCustomToolName
            // 
            resources.ApplyResources(this.lblCustomToolName, "lblCustomToolName");
            this.lblCustomToolName.Name = "lblCustomToolName";
            // 
            // veCustomToolName
            // 
            this.veCustomToolName.BackColor = System.Drawing.SystemColors.Window;
            this.veCustomToolName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veCustomToolName.ConverterInstance = null;
            this.veCustomToolName.EditorInstance = null;
            this.veCustomToolName.EditorType = null;
            this.veCustomToolName.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veCustomToolName, "veCustomToolName");
            this.veCustomToolName.Name = "veCustomToolName";
            this.veCustomToolName.ReadOnly = false;
            this.veCustomToolName.ToolTip = "The name of the custom tool class";
            this.veCustomToolName.ValueRequired = false;
            this.veCustomToolName.ValueType = null;
            this.veCustomToolName.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veCustomToolName_ValueChanged);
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
            // lblCustomToolDescription
            // 
            resources.ApplyResources(this.lblCustomToolDescription, "lblCustomToolDescription");
            this.lblCustomToolDescription.Name = "lblCustomToolDescription";
            // 
            // veCustomToolDescription
            // 
            this.veCustomToolDescription.BackColor = System.Drawing.SystemColors.Window;
            this.veCustomToolDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veCustomToolDescription.ConverterInstance = null;
            this.veCustomToolDescription.EditorInstance = null;
            this.veCustomToolDescription.EditorType = null;
            this.veCustomToolDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veCustomToolDescription, "veCustomToolDescription");
            this.veCustomToolDescription.Name = "veCustomToolDescription";
            this.veCustomToolDescription.ReadOnly = false;
            this.veCustomToolDescription.ToolTip = "The description of the custom tool";
            this.veCustomToolDescription.ValueRequired = false;
            this.veCustomToolDescription.ValueType = null;
            this.veCustomToolDescription.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veCustomToolDescription_ValueChanged);
            // 
            // lblAssociatedExtension
            // 
            resources.ApplyResources(this.lblAssociatedExtension, "lblAssociatedExtension");
            this.lblAssociatedExtension.Name = "lblAssociatedExtension";
            // 
            // veAssociatedExtension
            // 
            this.veAssociatedExtension.BackColor = System.Drawing.SystemColors.Window;
            this.veAssociatedExtension.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veAssociatedExtension.ConverterInstance = null;
            this.veAssociatedExtension.EditorInstance = null;
            this.veAssociatedExtension.EditorType = null;
            this.veAssociatedExtension.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veAssociatedExtension, "veAssociatedExtension");
            this.veAssociatedExtension.Name = "veAssociatedExtension";
            this.veAssociatedExtension.ReadOnly = false;
            this.veAssociatedExtension.ToolTip = "The file extension that the custom tool is automatically enabled on";
            this.veAssociatedExtension.ValueRequired = false;
            this.veAssociatedExtension.ValueType = null;
            this.veAssociatedExtension.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veAssociatedExtension_ValueChanged);
            // 
            // CreateVSCustomToolCP1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAssociatedExtension);
            this.Controls.Add(this.veAssociatedExtension);
            this.Controls.Add(this.lblCustomToolDescription);
            this.Controls.Add(this.veCustomToolDescription);
            this.Controls.Add(this.lblDestinationFolder);
            this.Controls.Add(this.veDestinationFolder);
            this.Controls.Add(this.lblCustomToolName);
            this.Controls.Add(this.veCustomToolName);
            this.Name = "CreateVSCustomToolCP1";
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.veCustomToolName, 0);
            this.Controls.SetChildIndex(this.lblCustomToolName, 0);
            this.Controls.SetChildIndex(this.veDestinationFolder, 0);
            this.Controls.SetChildIndex(this.lblDestinationFolder, 0);
            this.Controls.SetChildIndex(this.veCustomToolDescription, 0);
            this.Controls.SetChildIndex(this.lblCustomToolDescription, 0);
            this.Controls.SetChildIndex(this.veAssociatedExtension, 0);
            this.Controls.SetChildIndex(this.lblAssociatedExtension, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veCustomToolName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veDestinationFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veCustomToolDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veAssociatedExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
