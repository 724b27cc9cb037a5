/*
 * A wizard page that collects the folder a bitmap strip goes into and the strip's name, and pushes
 * both into the recipe's dictionary service as the user edits them. The value editors get their
 * editor and converter in the Site setter, because they need the site's container. The name
 * handler and IsDataValid both reject a name whose bitmap file already exists in the chosen
 * folder. In that case they store null for BitmapStripName and show the InvalidValue error beside
 * the editor.
 */
using System;
using System.Windows.Forms;

namespace VSSDKAssist.Recipes.CustomProject.CreateBitmapStrip
{
  public class CreateBitmapStripCP1 : VSSDKAssist.Recipes.Common.CustomPages.WizardPageBase
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Microsoft.Practices.WizardFramework.ValueEditor veResourcesFolder;
    private System.Windows.Forms.Label lblDestinationFolder;
    private System.Windows.Forms.Label lblBitmapFileName;
    private Microsoft.Practices.WizardFramework.ValueEditor veBitmapName;
    private System.Windows.Forms.ErrorProvider errorProvider;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateBitmapStripCP1));
        this.veResourcesFolder = new Microsoft.Practices.WizardFramework.ValueEditor();
        this.lblDestinationFolder = new System.Windows.Forms.Label();
        this.lblBitmapFileName = new System.Windows.Forms.Label();
        this.veBitmapName = new Microsoft.Practices.WizardFramework.ValueEditor();
        this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.veResourcesFolder)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.veBitmapName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // infoPanel
        // 
        resources.ApplyResources(this.infoPanel, "infoPanel");
        // 
        // veResourcesFolder
        // 
        this.veResourcesFolder.BackColor = System.Drawing.SystemColors.Window;
        this.veResourcesFolder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.veResourcesFolder.ConverterInstance = null;
        this.veResourcesFolder.EditorInstance = null;
        this.veResourcesFolder.EditorType = null;
        this.veResourcesFolder.ForeColor = System.Drawing.SystemColors.WindowText;
        resources.ApplyResources(this.veResourcesFolder, "veResourcesFolder");
        this.veResourcesFolder.Name = "veResourcesFolder";
        this.veResourcesFolder.ReadOnly = false;
        this.veResourcesFolder.ToolTip = "The resources folder where the icon is going to be copied";
        this.veResourcesFolder.ValueRequired = false;
        this.veResourcesFolder.ValueType = null;
        this.veResourcesFolder.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veResourcesFolder_ValueChanged);
        // 
        // lblDestinationFolder
        // 
        resources.ApplyResources(this.lblDestinationFolder, "lblDestinationFolder");
        this.lblDestinationFolder.Name = "lblDestinationFolder";
        // 
        // lblBitmapFileName
        // 
        resources.ApplyResources(this.lblBitmapFileName, "lblBitmapFileName");
        this.lblBitmapFileName.Name = "lblBitmapFileName";
        // 
        // veBitmapName
        // 
        this.veBitmapName.BackColor = System.Drawing.SystemColors.Window;
        this.veBitmapName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.veBitmapName.ConverterInstance = null;
        this.veBitmapName.EditorInstance = null;
        this.veBitmapName.EditorType = null;
        this.veBitmapName.ForeColor = System.Drawing.SystemColors.WindowText;
        resources.ApplyResources(this.veBitmapName, "veBitmapName");
        this.veBitmapName.Name = "veBitmapName";
        this.veBitmapName.ReadOnly = false;
        this.veBitmapName.ToolTip = "The name of the bitmap strip.";
        this.veBitmapName.ValueRequired = false;
        this.veBitmapName.ValueType = null;
        this.veBitmapName.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veBitmapName_ValueChanged);
        // 
        // errorProvider
        // 
        this.errorProvider.ContainerControl = this;
        // 
        // CreateBitmapStripCP1
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.lblDestinationFolder);
        this.Controls.Add(this.lblBitmapFileName);
        this.Controls.Add(this.veResourcesFolder);
        this.Controls.Add(this.veBitmapName);
        this.Name = "CreateBitmapStripCP1";
        this.Controls.SetChildIndex(this.veBitmapName, 0);
        this.Controls.SetChildIndex(this.veResourcesFolder, 0);
        this.Controls.SetChildIndex(this.lblBitmapFileName, 0);
        this.Controls.SetChildIndex(this.lblDestinationFolder, 0);
        this.Controls.SetChildIndex(this.infoPanel, 0);
        ((System.ComponentModel.ISupportInitialize)(this.veResourcesFolder)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.veBitmapName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

        }

    #endregion

    #region Constructor
    /// <summary>
    /// This constructor is for the designer; it skips InitializeComponent, so the controls stay
    /// null on instances made this way.
    /// </summary>
    public CreateBitmapStripCP1()
    {
      // Avoid designer error
    }

    public CreateBitmapStripCP1(Microsoft.Practices.WizardFramework.WizardForm wizard)
      : base(wizard)
    {
      InitializeComponent();
    }
    #endregion

    #region Properties
    /// <summary>
    /// Marked as a recipe argument so the host can read and fill it. The getter casts the editor's
    /// value, and the setter ignores null and writes the item's text, as ProjectItemConverter
    /// renders it, into the editor's text box.
    /// </summary>
    [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
    public EnvDTE.ProjectItem BitmapDestinationFolder
    {
      get { return (EnvDTE.ProjectItem)veResourcesFolder.Value; }
      set
      {
        if (value != null)
        {
          veResourcesFolder.TextBox.Text = (new Microsoft.Practices.RecipeFramework.Library.Converters.ProjectItemConverter()).ConvertTo(value, typeof(string)) as string;
        }
      }
    }

    [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
    public string BitmapStripName
    {
      get { return (string)veBitmapName.Value; }
      set
      {
        // A null value leaves the current text in place.
        if (value != null)
        {
          veBitmapName.TextBox.Text = value;
        }
      }
    }

    public override bool IsDataValid
    {
      get
      {
        // Any earlier error is cleared first, so a page that passes shows no stale message.
        errorProvider.SetError(this.veBitmapName, string.Empty);

        // The file checked is the entered name plus the BmpExtension resource, looked up through
        // the VSPackageProject and BitmapDestinationFolder arguments. A null name skips the check
        // and defers to the base rule.
        if (veBitmapName.Value != null && VSSDKAssist.Recipes.Common.Helpers.CustomPageHelper.ProjectItemExists(DictionaryService, "VSPackageProject", "BitmapDestinationFolder", veBitmapName.Value.ToString() + VSSDKAssist.Properties.Resources.BmpExtension))
        {
          errorProvider.SetError(this.veBitmapName, VSSDKAssist.Properties.Resources.InvalidValue);
          return false;
        }

        return base.IsDataValid;
      }
    }

    public override System.ComponentModel.ISite Site
    {
      get
      {
        return base.Site;
      }
      set
      {
        base.Site = value;

        // The editors are configured only when a site is assigned; setting the site to null leaves
        // them as they are.
        if (value != null)
        {
          veResourcesFolder.BeginInit();
          veResourcesFolder.ValueType = typeof(EnvDTE.ProjectItem);
          // Each editor gets its ValueType and is added to the site's container between BeginInit
          // and EndInit.
          this.Site.Container.Add(this.veResourcesFolder);
          Microsoft.Practices.RecipeFramework.Library.Editors.SolutionPickerEditor solutionPickerEditor = new Microsoft.Practices.RecipeFramework.Library.Editors.SolutionPickerEditor();
          System.Collections.Specialized.StringDictionary configuration = new System.Collections.Specialized.StringDictionary();
          // Configure the solution picker editor with custom specialized reference class
          configuration.Add("UnboundReferenceType", "VSSDKAssist.Assets.References.VisualStudio.ProjectFolderReference, VSSDKAssist.Assets");
          // The picker is configured with ProjectFolderReference from VSSDKAssist.Assets as its
          // reference type, so the folders it offers follow that class's IsEnabledFor rule.
          solutionPickerEditor.Configure(configuration);

          veResourcesFolder.EditorInstance = solutionPickerEditor;
          veResourcesFolder.ConverterInstance = new Microsoft.Practices.RecipeFramework.Library.Converters.ProjectItemConverter();
          veResourcesFolder.EndInit();

          veBitmapName.BeginInit();
          veBitmapName.ValueType = typeof(string);
          this.Site.Container.Add(this.veBitmapName);
          // Setting ConverterInstance here is what switches veBitmapName_ValueChanged from plain
          // copying to checked storing.
          veBitmapName.ConverterInstance = new VSSDKAssist.Assets.Converters.CSharpIdentifierConverter();
          veBitmapName.EndInit();
        }
      }
    }
    #endregion

    #region Events Handlers

    private void veResourcesFolder_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
    {
      EnvDTE.ProjectItem item = (EnvDTE.ProjectItem)veResourcesFolder.Value;
      // The picked folder, or null when there is none, is stored under BitmapDestinationFolder,
      // which the name check reads.
      DictionaryService.SetValue("BitmapDestinationFolder", item);
    }

    private void veBitmapName_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
    {
      // Before the Site setter has installed the converter, the raw value is stored without any
      // check.
      if (veBitmapName.ConverterInstance != null)
      {
        this.errorProvider.SetError(this.veBitmapName, string.Empty);

        if (veBitmapName.Value != null)
        {
          if (VSSDKAssist.Recipes.Common.Helpers.CustomPageHelper.ProjectItemExists(DictionaryService, "VSPackageProject", "BitmapDestinationFolder", veBitmapName.Value.ToString() + VSSDKAssist.Properties.Resources.BmpExtension))
          {
            DictionaryService.SetValue("BitmapStripName", null);
            this.errorProvider.SetError(this.veBitmapName, VSSDKAssist.Properties.Resources.InvalidValue);
          }
          else
          {
            DictionaryService.SetValue("BitmapStripName", veBitmapName.Value.ToString());
          }
        }
        else
        {
          // A null value clears the stored name and marks the editor as invalid.
          DictionaryService.SetValue("BitmapStripName", null);
          this.errorProvider.SetError(this.veBitmapName, VSSDKAssist.Properties.Resources.InvalidValue);
        }
      }
      else
      {
        DictionaryService.SetValue("BitmapStripName", (string)veBitmapName.Value);
      }
    }

    #endregion
  }
}
