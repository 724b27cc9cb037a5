/*
 * A wizard page that edits a list of IconInfo entries in a grid with one column, which is bound to
 * FileName. Assigning IconInfoList binds the grid to that list. Every change the binding reports
 * tells the wizard that this page's validation state may have changed. IsDataValid runs
 * attribute-based validation and then a file check on each row before deferring to the base page.
 * The Site setter gives the grid a SiteProxy around the page's site.
 */
using System.Windows.Forms;
using VSSDKAssist.Recipes.Common.Editors.Grid;

namespace VSSDKAssist.Recipes.CustomProject.CreateBitmapStrip
{
  using System.Collections.Generic;

  public class CreateBitmapStripCP2 : VSSDKAssist.Recipes.Common.CustomPages.WizardPageBase
  {
    // Settings
    private DataGridViewBinding<IconInfo> binding;             // Data binding to the Grid
    /// <summary>
    /// Stays null until the recipe assigns IconInfoList. While it is null, IsDataValid skips the
    /// grid checks.
    /// </summary>
    private List<IconInfo> iconInfoList;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.Label lblIconList;
    private System.Windows.Forms.DataGridView gridIconInfo;
    /// <summary>
    /// The only grid column. CheckFileNames reads its cells as file paths.
    /// </summary>
    private VSSDKAssist.Recipes.Common.Editors.Grid.DesignerColumn columnIcon;

    /// <summary>
    /// Constructor
    /// </summary>
    public CreateBitmapStripCP2()
    {
      // Avoid designer error
    }

    public CreateBitmapStripCP2(Microsoft.Practices.WizardFramework.WizardForm wizard)
      : base(wizard)
    {
      InitializeComponent();
      // The binding is created after InitializeComponent, so the grid it binds to already exists.
      binding = new DataGridViewBinding<IconInfo>();
      binding.DataChanged += delegate
      {
        // This notifies the wizard each time grid data changes, so the page's valid state follows
        // every edit.
        Wizard.OnValidationStateChanged(this);
      };
    }

    [Microsoft.Practices.WizardFramework.CustomWizardPage.RecipeArgument]
    public List<IconInfo> IconInfoList
    {
      get { return this.iconInfoList; }
      set
      {
        this.iconInfoList = value;
        // Each assignment rebinds the grid to the newly assigned list.
        this.binding.Bind(gridIconInfo, iconInfoList);
      }
    }

    public override bool IsDataValid
    {
      get
      {
        if (iconInfoList != null)
        {
          bool isValid = true;

          // Perform standard (attribute based) validation
          IBindingStrategy bindingStrategy = new ListBindingStrategy(iconInfoList);
          // The compound &= always evaluates its right side, so CheckFileNames still runs and
          // marks its cells even when attribute validation has already failed.
          isValid &= Validation.ExecuteConfigurationValidatorAttributes(gridIconInfo, Site, bindingStrategy);

          // Perform custom validation
          isValid &= CheckFileNames(gridIconInfo, columnIcon);
          if (!isValid)
            return false;
        }

        // Reached only when there is no list or both grid checks passed.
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

        if (value != null)
        {
          // SiteProxy so that Configuration.Validation do not throw NullPointerException
          gridIconInfo.Site = new VSSDKAssist.Recipes.Common.Editors.Grid.SiteProxy(this.Site);
        }
      }
    }

    /// <summary>
    /// Checks every row's cell in the given column, skipping cells whose value is null or not a
    /// string. A path that does not exist gets the FileDoesntExist error. An existing file whose
    /// extension differs from IcoExtension gets InvalidValue.
    /// </summary>
    public static bool CheckFileNames(DataGridView grid, DataGridViewColumn column)
    {
      bool result = true;
      foreach (DataGridViewRow row in grid.Rows)
      {
        string value = row.Cells[column.Index].Value as string;
        if (value != null)
        {
          // For a missing file, the extension check is skipped, so each row gets at most one
          // error.
          if (!System.IO.File.Exists(value))
          {
            Validation.AppendErrorText(row.Cells[column.Index], VSSDKAssist.Properties.Resources.FileDoesntExist);
            result = false;
          }
          else 
          {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(value);
            // FileInfo.Extension includes the leading dot (".ico" for "a.ico"), and the comparison
            // ignores case.
            if (!string.Equals(fileInfo.Extension, VSSDKAssist.Properties.Resources.IcoExtension, System.StringComparison.OrdinalIgnoreCase))
            {
              Validation.AppendErrorText(row.Cells[column.Index], VSSDKAssist.Properties.Resources.InvalidValue);
              result = false;
            }
          }
        }
      } 
          
      // Returns false if any row failed, but only after every row has been checked.
      return result;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Here components is the Container that owns errorProvider, so disposing it also releases
      // the error provider.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VSSDKAssist.Recipes.CustomProject.CreateBitmapStrip.CreateBitmapStripCP2));
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.lblIconList = new System.Windows.Forms.Label();
      this.gridIconInfo = new System.Windows.Forms.DataGridView();
      this.columnIcon = new VSSDKAssist.Recipes.Common.Editors.Grid.DesignerColumn();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridIconInfo)).BeginInit();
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
      // lblIconList
      // 
      resources.ApplyResources(this.lblIconList, "lblIconList");
      this.lblIconList.Name = "lblIconList";
      // 
      // gridIconInfo
      // 
      this.gridIconInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridIconInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnIcon});
      resources.ApplyResources(this.gridIconInfo, "gridIconInfo");
      this.gridIconInfo.Name = "gridIconInfo";
      // 
      // columnIcon
      // 
      this.columnIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.columnIcon.DataPropertyName = "FileName";
      resources.ApplyResources(this.columnIcon, "columnIcon");
      this.columnIcon.Name = "columnIcon";
      // 
      // CreateBitmapStripCP2
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridIconInfo);
      this.Controls.Add(this.lblIconList);
      this.Name = "CreateBitmapStripCP2";
      this.Controls.SetChildIndex(this.infoPanel, 0);
      this.Controls.SetChildIndex(this.lblIconList, 0);
      this.Controls.SetChildIndex(this.gridIconInfo, 0);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridIconInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
