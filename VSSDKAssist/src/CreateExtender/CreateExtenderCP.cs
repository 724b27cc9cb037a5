/*
 * Wizard page that collects an extender class name, a destination folder and an extender type, and
 * pushes each entry into the wizard's DictionaryService as soon as its ValueEditor reports a
 * change. The name is given an "Extender" suffix and checked against an existing project file
 * named from it and the dictionary's "LanguageExtension" value; a clash clears the stored name and
 * flags the field. IsDataValid runs the same clash check again each time validity is queried. The
 * editors only get their value types and converters, and join the host's container, once the page
 * is sited, and the change handlers behave differently before and after that point.
 */
namespace VSSDKAssist.Recipes.CreateExtender {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Microsoft.Practices.WizardFramework;
    using VSSDKAssist.Recipes.Common.CustomPages;
    using VSSDKAssist.Recipes.Common.Helpers;
    using VSSDKAssist.Properties;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using VSSDKAssist.Assets.Converters;
    using VSSDKAssist.Enums;

    /// <summary>
    /// A CustomPage used in Extender recipes
    /// </summary>
    public class CreateExtenderCP : WizardPageBase {
        #region Designer
        /// <summary>
        /// Owns the ErrorProvider created in InitializeComponent, so disposing it in Dispose also
        /// disposes that provider.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblExtenderName;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Microsoft.Practices.WizardFramework.ValueEditor veExtenderName;
        private System.Windows.Forms.Label lblDestinationFolder;
        private Microsoft.Practices.WizardFramework.ValueEditor veDestinationFolder;
        private Microsoft.Practices.WizardFramework.ValueEditor veTypeOfExtender;
        private System.Windows.Forms.Label lblTypeOfExtender;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Only on explicit disposal are the components touched; on finalization the base class
            // alone runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateExtenderCP));
            this.lblExtenderName = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.veExtenderName = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.veDestinationFolder = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.veTypeOfExtender = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblTypeOfExtender = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veExtenderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veDestinationFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veTypeOfExtender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // lblExtenderName
            // 
            resources.ApplyResources(this.lblExtenderName, "lblExtenderName");
            this.lblExtenderName.Name = "lblExtenderName";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // veExtenderName
            // 
            this.veExtenderName.BackColor = System.Drawing.SystemColors.Window;
            this.veExtenderName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veExtenderName.ConverterInstance = null;
            this.veExtenderName.EditorInstance = null;
            this.veExtenderName.EditorType = null;
            this.veExtenderName.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veExtenderName, "veExtenderName");
            this.veExtenderName.Name = "veExtenderName";
            this.veExtenderName.ReadOnly = false;
            this.veExtenderName.ToolTip = "The name of the extender class";
            this.veExtenderName.ValueRequired = false;
            this.veExtenderName.ValueType = null;
            this.veExtenderName.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veExtenderName_ValueChanged);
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
            // veTypeOfExtender
            // 
            this.veTypeOfExtender.BackColor = System.Drawing.SystemColors.Window;
            this.veTypeOfExtender.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veTypeOfExtender.ConverterInstance = null;
            this.veTypeOfExtender.EditorInstance = null;
            this.veTypeOfExtender.EditorType = null;
            this.veTypeOfExtender.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veTypeOfExtender, "veTypeOfExtender");
            this.veTypeOfExtender.Name = "veTypeOfExtender";
            this.veTypeOfExtender.ReadOnly = false;
            this.veTypeOfExtender.ToolTip = "The type of extender";
            this.veTypeOfExtender.ValueRequired = false;
            this.veTypeOfExtender.ValueType = null;
            this.veTypeOfExtender.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veTypeOfExtender_ValueChanged);
            // 
            // lblTypeOfExtender
            // 
            resources.ApplyResources(this.lblTypeOfExtender, "lblTypeOfExtender");
            this.lblTypeOfExtender.Name = "lblTypeOfExtender";
            // 
            // CreateExtenderCP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.veTypeOfExtender);
            this.Controls.Add(this.lblTypeOfExtender);
            this.Controls.Add(this.lblDestinationFolder);
            this.Controls.Add(this.veDestinationFolder);
            this.Controls.Add(this.veExtenderName);
            this.Controls.Add(this.lblExtenderName);
            this.Name = "CreateExtenderCP";
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.lblExtenderName, 0);
            this.Controls.SetChildIndex(this.veExtenderName, 0);
            this.Controls.SetChildIndex(this.veDestinationFolder, 0);
            this.Controls.SetChildIndex(this.lblDestinationFolder, 0);
            this.Controls.SetChildIndex(this.lblTypeOfExtender, 0);
            this.Controls.SetChildIndex(this.veTypeOfExtender, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veExtenderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veDestinationFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veTypeOfExtender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Skips InitializeComponent, so every control field on this instance stays null.
        /// </summary>
        public CreateExtenderCP()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CreateExtenderCP class
        /// </summary>
        /// <param name="wizard">The wizard hosting this page</param>
        public CreateExtenderCP(WizardForm wizard)
            : base(wizard)
        {
            // Builds the controls without converters or value types; those are attached only when
            // the Site setter runs.
            InitializeComponent();
        }

        /// <summary>
        /// Recipe and page argument with the destination folder of the generated classes
        /// </summary>
        [RecipeArgument]
        public string DestinationFolder {
            // Reads the editor's converted Value rather than the raw text box contents.
            get { return veDestinationFolder.Value.ToString(); }
            set { 
                if(value != null) {
                    // Writing the text box text lets the editor convert the text into its Value; a
                    // null argument is ignored, so the current text is kept.
                    veDestinationFolder.TextBox.Text = value; 
                }
            }
        }

        /// <summary>
        /// Recipe and page argument with the name of the extender class
        /// </summary>
        [RecipeArgument]
        public string ExtenderName {
            get { return veExtenderName.Value.ToString(); }
            set { 
                if(value != null) {
                    veExtenderName.TextBox.Text = value; 
                }
            }
        }

        /// <summary>
        /// Recipe and page argument with the type of extender
        /// </summary>
        [RecipeArgument]
        public ExtenderType TypeOfExtender
        {
            // Unboxes the editor's Value, which holds an ExtenderType once the Site setter has
            // attached the enum converter.
            get { return (ExtenderType)veTypeOfExtender.Value; }
            set { }
        }

        #region Validation methods/properties
        /// <summary>
        /// Repeats the duplicate check from veExtenderName_ValueChanged so Next stays disabled
        /// while the file already exists, and marks the name with the error again after clearing it.
        /// </summary>
        public override bool IsDataValid {
            get {
                // The flag is cleared first so it is only shown while the clash still exists.
                errorProvider.SetError(veExtenderName, string.Empty);
                if(veExtenderName.Value != null) {
                    string extenderName = veExtenderName.Value.ToString();
                    if(!extenderName.EndsWith("Extender")) {
                        // Applies the same suffix rule as veExtenderName_ValueChanged, e.g. "Tool"
                        // becomes "ToolExtender" and "ToolExtender" is left as is.
                        extenderName += "Extender";
                    }

                    // With "LanguageExtension" set to "cs", the name "Tool" is looked up as
                    // "ToolExtender.cs".
                    if(CustomPageHelper.ProjectItemExists(
                        DictionaryService
                        , "VSPackageProject"
                        , "DestinationFolder"
                        , string.Format("{0}.{1}", extenderName, DictionaryService.GetValue("LanguageExtension"))
                        )) {
                        errorProvider.SetError(veExtenderName, Resources.InvalidValue);
                        return false;
                    }
                }
                // Only reached when there is no clash or no name has been converted yet, so the
                // base class's own checks still apply.
                return base.IsDataValid;
                
            }
        }
        #endregion
        
        #region Component methods
        public override ISite  Site {
	        get { return base.Site;}
	        // Assigning the base Site first gives access to its Container, which each editor is
	        // added to.
	        set { 
                base.Site = value;
                if(value != null) {
                    //DestinationFolder
                    veDestinationFolder.BeginInit();
                    veDestinationFolder.ValueType = typeof(string);
                    base.Site.Container.Add(veDestinationFolder);
                    // Both text editors use the same CSharpIdentifierConverter, so the folder
                    // entry is converted by the same rules as the class name.
                    veDestinationFolder.ConverterInstance = new CSharpIdentifierConverter();
                    veDestinationFolder.EndInit();

                    //Extender Name
                    veExtenderName.BeginInit();
                    veExtenderName.ValueType = typeof(string);
                    base.Site.Container.Add(veExtenderName);
                    veExtenderName.ConverterInstance = new CSharpIdentifierConverter();
                    veExtenderName.EndInit();

                    //ExtenderType
                    veTypeOfExtender.BeginInit();
                    veTypeOfExtender.ValueType = typeof(ExtenderType);
                    base.Site.Container.Add(veTypeOfExtender);
                    // The enum converter lets the editor turn typed text into an ExtenderType,
                    // which veTypeOfExtender_ValueChanged then unboxes.
                    veTypeOfExtender.ConverterInstance = new EnumConverter(typeof(ExtenderType));
                    veTypeOfExtender.EndInit();
                }
	        }
        }
        #endregion

        #region VE_VALUE_CHANGED
        private void veDestinationFolder_ValueChanged(object sender, ComponentChangedEventArgs e) {
            // A null converter means the Site setter has not run yet, so the raw value is written
            // without validation.
            if(veDestinationFolder.ConverterInstance != null) {
                errorProvider.SetError(veDestinationFolder, string.Empty);
                if(veDestinationFolder.Value != null) {
                    DictionaryService.SetValue("DestinationFolder", veDestinationFolder.Value.ToString());
                }
                else {
                    // Clearing the dictionary entry keeps an earlier valid folder from being used
                    // after the entry stops converting.
                    DictionaryService.SetValue("DestinationFolder", null);
                    errorProvider.SetError(veDestinationFolder, Resources.InvalidValue);
                }
            }
            else {
                DictionaryService.SetValue("DestinationFolder", veDestinationFolder.Value.ToString());
            }
        }
        
        private void veTypeOfExtender_ValueChanged(object sender, ComponentChangedEventArgs e) {
            //Warning, do not use the converter to set the actual value, the converter returns a string for a given value
            ExtenderType type = (ExtenderType)veTypeOfExtender.Value;
            // Stores the enum value itself, so readers of "TypeOfExtender" get an ExtenderType and
            // not its display string.
            DictionaryService.SetValue("TypeOfExtender", type);
        }
        
        private void veExtenderName_ValueChanged(object sender, ComponentChangedEventArgs e) {
            if(veExtenderName.ConverterInstance != null) {
                errorProvider.SetError(veExtenderName, string.Empty);
                if(veExtenderName.Value != null) {
                    string extenderName = veExtenderName.Value.ToString();
                    if(!extenderName.EndsWith("Extender")) {
                        extenderName += "Extender";
                    }
                    if(CustomPageHelper.ProjectItemExists(
                        DictionaryService
                        , "VSPackageProject"
                        , "DestinationFolder"
                        , string.Format("{0}.{1}", extenderName, DictionaryService.GetValue("LanguageExtension"))
                        )) {
                        // On a clash the stored name is cleared and the method returns before the
                        // suffixed name can be written.
                        DictionaryService.SetValue("ExtenderName", null);
                        errorProvider.SetError(veExtenderName, Resources.InvalidValue);
                        return;
                    }
                    // The dictionary receives the suffixed name, not the text as typed: "Tool" is
                    // stored as "ToolExtender".
                    DictionaryService.SetValue("ExtenderName", extenderName);
                }
                else {
                    DictionaryService.SetValue("ExtenderName", null);
                    errorProvider.SetError(veExtenderName, Resources.InvalidValue);
                }
            }
            else {
                // Before the page is sited the typed value is stored without the suffix or the
                // clash check.
                DictionaryService.SetValue("ExtenderName", veExtenderName.Value.ToString());
            }
        }
        #endregion
    }
}
