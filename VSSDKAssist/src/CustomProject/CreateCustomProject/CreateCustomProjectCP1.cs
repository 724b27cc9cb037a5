/*
 * Wizard page that collects a custom project's class name, friendly name, description, file
 * extension and destination folder. The ValueChanged handler of each value editor pushes its value
 * into DictionaryService under a fixed key, while the recipe-argument properties read and write
 * the editors directly. Converters and value types are attached only when Site is assigned; until
 * then ConverterInstance is null and the handlers take their unchecked branch. Project names get a
 * "Project" suffix and are rejected when a file of that name already exists for the destination
 * folder.
 */
namespace VSSDKAssist.Recipes.CustomProject.CreateCustomProject
{
     public class CreateCustomProjectCP1 : VSSDKAssist.Recipes.Common.CustomPages.WizardPageBase
     {
          private System.ComponentModel.IContainer components;

          private System.Windows.Forms.Label lblProjectName;

          private System.Windows.Forms.Label lblProjectFriendlyName;

          private System.Windows.Forms.ErrorProvider errorProvider;

          private Microsoft.Practices.WizardFramework.ValueEditor veProjectName;

          private Microsoft.Practices.WizardFramework.ValueEditor veProjectFriendlyName;

          private System.Windows.Forms.Label lblDestinationFolder;

          private Microsoft.Practices.WizardFramework.ValueEditor veDestinationFolder;

          private Microsoft.Practices.WizardFramework.ValueEditor veProjectExtension;

          private System.Windows.Forms.Label lblProjectExtension;

          private Microsoft.Practices.WizardFramework.ValueEditor veProjectDescription;

          private System.Windows.Forms.Label lblProjectDescription;

          private System.Windows.Forms.PictureBox pctDescription;

          private System.Windows.Forms.PictureBox pctFriendlyName;

          /// <summary>
          /// Does not call InitializeComponent, so every control field stays null; the properties
          /// and handlers cannot be used on a page built this way.
          /// </summary>
          public CreateCustomProjectCP1()
          {
          }

          /// <summary>
          /// Creates the controls and wires the ValueChanged handlers; Site must still be set
          /// afterwards to attach the converters.
          /// </summary>
          public CreateCustomProjectCP1(Microsoft.Practices.WizardFramework.WizardForm wizard):
                    base(wizard)
          {
               InitializeComponent();
          }

          /// <summary>
          /// The destination folder of the project
          /// </summary>
          [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
          public string DestinationFolder {
               get {
                    return veDestinationFolder.Value.ToString();
               }

               // A null value is ignored, so the editor keeps its current text.
               set {
                    if (value != null) {
                         veDestinationFolder.TextBox.Text = value;
                    }
               }
          }

          /// <summary>
          /// The name of the project
          /// </summary>
          [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
          public string ProjectName {
               get {
                    return veProjectName.Value.ToString();
               }

               set {
                    if (value != null) {
                         veProjectName.TextBox.Text = value;
                    }
               }
          }

          /// <summary>
          /// The friendly name of the project
          /// </summary>
          [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
          public string ProjectFriendlyName {
               get {
                    return veProjectFriendlyName.Value.ToString();
               }

               set {
                    if (value != null) {
                         veProjectFriendlyName.Text = value;
                    }
               }
          }

          /// <summary>
          /// The Description of the project
          /// </summary>
          [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
          public string ProjectDescription {
               get {
                    return veProjectDescription.Value.ToString();
               }

               set {
                    if (value != null) {
                         veProjectDescription.Text = value;
                    }
               }
          }

          /// <summary>
          /// The extension of the project file
          /// </summary>
          [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
          public string ProjectFileExtension {
               // Uses a cast rather than ToString, so an editor without a value yields null.
               get {
                    return (string) veProjectExtension.Value;
               }

               set {
                    if (value != null) {
                         veProjectExtension.TextBox.Text = value;
                    }
               }
          }

          /// <summary>
          /// Checks if the data is valid.
          /// </summary>
          public override bool IsDataValid {
               // Clears any earlier error, then repeats the project-name check from
               // veProjectName_ValueChanged. For example, "My" becomes "MyProject" and, with
               // LanguageExtension "cs", "MyProject.cs" is looked up through
               // CustomPageHelper.ProjectItemExists. A found file fails validation. A null value
               // skips the check and leaves the result to the base class.
               get {
                    errorProvider.SetError(veProjectName, string.Empty);

                    if (veProjectName.Value != null) {
                         string projectFileName = veProjectName.Value.ToString();

                         // The suffix test is case-sensitive: "MyProject" stays as it is, but
                         // "Myproject" becomes "MyprojectProject".
                         if (!projectFileName.EndsWith("Project")) {
                              projectFileName = projectFileName + "Project";
                         }

                         if (Recipes.Common.Helpers.CustomPageHelper.ProjectItemExists(DictionaryService, "VSPackageProject", "DestinationFolder", projectFileName + "." + DictionaryService.GetValue("LanguageExtension").ToString())) {
                              errorProvider.SetError(veProjectName, VSSDKAssist.Properties.Resources.InvalidValue);
                              return false;
                         }
                    }

                    return base.IsDataValid;
               }
          }

          public override System.ComponentModel.ISite Site {
               get {
                    return base.Site;
               }

               // A null site leaves the editors unconfigured. Otherwise each editor is set up
               // between BeginInit and EndInit.
               set {
                    base.Site = value;

                    if (value != null) {
                         // Destination folder and project name get CSharpIdentifierConverter, the
                         // extension gets FileExtensionConverter, and friendly name and
                         // description get no converter. A non-null ConverterInstance is what
                         // switches the ValueChanged handlers to their checking branch.
                         veDestinationFolder.BeginInit();
                         veDestinationFolder.ValueType = typeof(string);
                         Site.Container.Add(veDestinationFolder);
                         veDestinationFolder.ConverterInstance = new VSSDKAssist.Assets.Converters.CSharpIdentifierConverter();
                         veDestinationFolder.EndInit();

                         veProjectName.BeginInit();
                         veProjectName.ValueType = typeof(string);
                         Site.Container.Add(veProjectName);
                         veProjectName.ConverterInstance = new VSSDKAssist.Assets.Converters.CSharpIdentifierConverter();
                         veProjectName.EndInit();

                         veProjectFriendlyName.BeginInit();
                         veProjectFriendlyName.ValueType = typeof(string);
                         Site.Container.Add(veProjectFriendlyName);
                         veProjectFriendlyName.EndInit();

                         veProjectDescription.BeginInit();
                         veProjectDescription.ValueType = typeof(string);
                         Site.Container.Add(veProjectDescription);
                         veProjectDescription.EndInit();

                         veProjectExtension.BeginInit();
                         veProjectExtension.ValueType = typeof(string);
                         veProjectExtension.ConverterInstance = new VSSDKAssist.Assets.Converters.FileExtensionConverter();
                         Site.Container.Add(veProjectExtension);
                         veProjectExtension.EndInit();
                    }
               }
          }

          /// <summary>
          /// Handles the DestinationFolder Field's ValueChanged event
          /// </summary>
          private void veDestinationFolder_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
          {
               // With a converter, a null Value clears the dictionary entry and flags
               // InvalidValue. Without one (before Site is set), the raw value is stored with no
               // check.
               if (veDestinationFolder.ConverterInstance != null) {
                    errorProvider.SetError(veDestinationFolder, string.Empty);

                    if (veDestinationFolder.Value != null) {
                         DictionaryService.SetValue("DestinationFolder", veDestinationFolder.Value.ToString());
                    } else {
                         DictionaryService.SetValue("DestinationFolder", null);
                         errorProvider.SetError(veDestinationFolder, VSSDKAssist.Properties.Resources.InvalidValue);
                    }
               } else {
                    DictionaryService.SetValue("DestinationFolder", veDestinationFolder.Value.ToString());
               }
          }

          /// <summary>
          /// Handles the ProjectName Field's ValueChanged event
          /// </summary>
          private void veProjectName_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
          {
               // On success the dictionary gets the suffixed name; for example, typing "My" stores
               // "MyProject". A name whose file already exists, or a null value, stores null and
               // shows InvalidValue.
               if (veProjectName.ConverterInstance != null) {
                    errorProvider.SetError(veProjectName, string.Empty);

                    if (veProjectName.Value != null) {
                         string projectFileName = veProjectName.Value.ToString();

                         if (!projectFileName.EndsWith("Project")) {
                              projectFileName = projectFileName + "Project";
                         }

                         if (Recipes.Common.Helpers.CustomPageHelper.ProjectItemExists(DictionaryService, "VSPackageProject", "DestinationFolder", projectFileName + "." + DictionaryService.GetValue("LanguageExtension").ToString())) {
                              DictionaryService.SetValue("ProjectName", null);
                              errorProvider.SetError(veProjectName, VSSDKAssist.Properties.Resources.InvalidValue);
                         } else {
                              DictionaryService.SetValue("ProjectName", projectFileName);
                         }
                    } else {
                         DictionaryService.SetValue("ProjectName", null);
                         errorProvider.SetError(veProjectName, VSSDKAssist.Properties.Resources.InvalidValue);
                    }
               } else {
                    DictionaryService.SetValue("ProjectName", veProjectName.Value.ToString());
               }
          }

          /// <summary>
          /// Handles the veProjectFriendlyName Field's ValueChanged event
          /// </summary>
          private void veProjectFriendlyName_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
          {
               // Stored without any check; a null value is written as null.
               string projectFriendlyName = (string) veProjectFriendlyName.Value;
               DictionaryService.SetValue("ProjectFriendlyName", projectFriendlyName);
          }

          /// <summary>
          /// Handles the veProjectDescription Field's ValueChanged event
          /// </summary>
          private void veProjectDescription_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
          {
               string projectDescription = (string) veProjectDescription.Value;
               DictionaryService.SetValue("ProjectDescription", projectDescription);
          }

          /// <summary>
          /// Handles the ProjectExtension Field's ValueChanged event
          /// </summary>
          private void veProjectExtension_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
          {
               // Follows the same converter and no-converter split as the destination folder
               // handler.
               if (veProjectExtension.ConverterInstance != null) {
                    errorProvider.SetError(veProjectExtension, string.Empty);

                    if (veProjectExtension.Value != null) {
                         string extension = veProjectExtension.Value as string;
                         // Every dot is removed, not just a leading one: ".myproj" becomes
                         // "myproj" and "a.b" becomes "ab".
                         extension = extension.Replace(".", "");
                         DictionaryService.SetValue("ProjectFileExtension", extension);
                    } else {
                         DictionaryService.SetValue("ProjectFileExtension", null);
                         errorProvider.SetError(veProjectExtension, VSSDKAssist.Properties.Resources.InvalidValue);
                    }
               } else {
                    // Without a converter, dots are kept and the raw value is stored.
                    DictionaryService.SetValue("ProjectFileExtension", veProjectExtension.Value.ToString());
               }
          }

          /// <summary>
          /// the void that runs when the pctFriendlyName gets clicked
          /// </summary>
          private void pctFriendlyName_Click(object sender, System.EventArgs e)
          {
               // Both info icons show the same "Project" bitmap; nothing is shown when the
               // resource returns null.
               System.Drawing.Bitmap bitmap = VSSDKAssist.Recipes.Common.Helpers.CustomPageHelper.GetBitmapResource("Project");

               if (bitmap != null) {
                    using (VSSDKAssist.Recipes.Common.CustomPages.InfoForm infoForm = new VSSDKAssist.Recipes.Common.CustomPages.InfoForm(bitmap))
                         infoForm.ShowDialog();
               }
          }

          /// <summary>
          /// the void that runs when the pctDescription gets clicked
          /// </summary>
          private void pctDescription_Click(object sender, System.EventArgs e)
          {
               System.Drawing.Bitmap bitmap = VSSDKAssist.Recipes.Common.Helpers.CustomPageHelper.GetBitmapResource("Project");

               if (bitmap != null) {
                    using (VSSDKAssist.Recipes.Common.CustomPages.InfoForm infoForm = new VSSDKAssist.Recipes.Common.CustomPages.InfoForm(bitmap))
                         infoForm.ShowDialog();
               }
          }

          /// <summary>
          /// Clean up any resources being used.
          /// </summary>
          protected override void Dispose(bool disposing)
          {
               // errorProvider was created with components as its container, so it is disposed
               // here as well.
               if (disposing && (components != null)) {
                    components.Dispose();
               }

               base.Dispose(disposing);
          }

          /// <summary>
          /// Every editor starts with a null ConverterInstance and ValueType, to be filled in by
          /// the Site setter. The SetChildIndex(…, 0) calls each move a control to the front, so
          /// the last control moved ends up on top of the z-order. infoPanel comes from the base
          /// page; here it only receives its resources.
          /// </summary>
          private void InitializeComponent()
          {
               this.components = new System.ComponentModel.Container();
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateCustomProjectCP1));
               this.lblProjectName = new System.Windows.Forms.Label();
               this.lblProjectFriendlyName = new System.Windows.Forms.Label();
               this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
               this.veProjectName = new Microsoft.Practices.WizardFramework.ValueEditor();
               this.veProjectFriendlyName = new Microsoft.Practices.WizardFramework.ValueEditor();
               this.lblDestinationFolder = new System.Windows.Forms.Label();
               this.veDestinationFolder = new Microsoft.Practices.WizardFramework.ValueEditor();
               this.veProjectDescription = new Microsoft.Practices.WizardFramework.ValueEditor();
               this.lblProjectDescription = new System.Windows.Forms.Label();
               this.veProjectExtension = new Microsoft.Practices.WizardFramework.ValueEditor();
               this.lblProjectExtension = new System.Windows.Forms.Label();
               this.pctFriendlyName = new System.Windows.Forms.PictureBox();
               this.pctDescription = new System.Windows.Forms.PictureBox();
               ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.veProjectName)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.veProjectFriendlyName)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.veDestinationFolder)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.veProjectDescription)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.veProjectExtension)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.pctFriendlyName)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.pctDescription)).BeginInit();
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
               // veProjectExtension
               // 
               this.veProjectExtension.BackColor = System.Drawing.SystemColors.Window;
               this.veProjectExtension.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
               this.veProjectExtension.ConverterInstance = null;
               this.veProjectExtension.EditorInstance = null;
               this.veProjectExtension.EditorType = null;
               this.veProjectExtension.ForeColor = System.Drawing.SystemColors.WindowText;
               resources.ApplyResources(this.veProjectExtension, "veProjectExtension");
               this.veProjectExtension.Name = "veProjectExtension";
               this.veProjectExtension.ReadOnly = false;
               this.veProjectExtension.ToolTip = "The type of flavor";
               this.veProjectExtension.ValueRequired = false;
               this.veProjectExtension.ValueType = null;
               this.veProjectExtension.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veProjectExtension_ValueChanged);
               //
               // lblProjectExtension
               // 
               resources.ApplyResources(this.lblProjectExtension, "lblProjectExtension");
               this.lblProjectExtension.Name = "lblProjectExtension";
               // 
               // pctFriendlyName
               // 
               this.pctFriendlyName.Cursor = System.Windows.Forms.Cursors.Hand;
               this.pctFriendlyName.Image = global::VSSDKAssist.Properties.Resources.Information;
               resources.ApplyResources(this.pctFriendlyName, "pctFriendlyName");
               this.pctFriendlyName.Name = "pctFriendlyName";
               this.pctFriendlyName.TabStop = false;
               this.pctFriendlyName.Click += new System.EventHandler(this.pctFriendlyName_Click);
               // 
               // pctDescription
               // 
               this.pctDescription.Cursor = System.Windows.Forms.Cursors.Hand;
               this.pctDescription.Image = global::VSSDKAssist.Properties.Resources.Information;
               resources.ApplyResources(this.pctDescription, "pctDescription");
               this.pctDescription.Name = "pctDescription";
               this.pctDescription.TabStop = false;
               this.pctDescription.Click += new System.EventHandler(this.pctDescription_Click);
               //
               // CreateCustomProjectCP1
               // 
               resources.ApplyResources(this, "$this");
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.Controls.Add(this.pctDescription);
               this.Controls.Add(this.pctFriendlyName);
               this.Controls.Add(this.veProjectExtension);
               this.Controls.Add(this.lblProjectExtension);
               this.Controls.Add(this.veProjectDescription);
               this.Controls.Add(this.lblProjectDescription);
               this.Controls.Add(this.lblDestinationFolder);
               this.Controls.Add(this.veDestinationFolder);
               this.Controls.Add(this.veProjectFriendlyName);
               this.Controls.Add(this.veProjectName);
               this.Controls.Add(this.lblProjectFriendlyName);
               this.Controls.Add(this.lblProjectName);
               this.Name = "CreateCustomProjectCP1";
               this.Controls.SetChildIndex(this.infoPanel, 0);
               this.Controls.SetChildIndex(this.lblProjectName, 0);
               this.Controls.SetChildIndex(this.lblProjectFriendlyName, 0);
               this.Controls.SetChildIndex(this.veProjectName, 0);
               this.Controls.SetChildIndex(this.veProjectFriendlyName, 0);
               this.Controls.SetChildIndex(this.veDestinationFolder, 0);
               this.Controls.SetChildIndex(this.lblDestinationFolder, 0);
               this.Controls.SetChildIndex(this.lblProjectDescription, 0);
               this.Controls.SetChildIndex(this.veProjectDescription, 0);
               this.Controls.SetChildIndex(this.lblProjectExtension, 0);
               this.Controls.SetChildIndex(this.veProjectExtension, 0);
               this.Controls.SetChildIndex(this.pctFriendlyName, 0);
               this.Controls.SetChildIndex(this.pctDescription, 0);
               ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.veProjectName)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.veProjectFriendlyName)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.veDestinationFolder)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.veProjectDescription)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.veProjectExtension)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.pctFriendlyName)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.pctDescription)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
               this.ResumeLayout(false);
               this.PerformLayout();
          }
     }
}
