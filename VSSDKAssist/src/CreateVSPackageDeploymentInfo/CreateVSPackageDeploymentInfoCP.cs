/*
 * Wizard page that lets the user choose a deployment information type and a VS Package
 * registration method, both as enum values. Each choice is handled by a ValueEditor that is given
 * its enum type and an EnumConverter only after the page is sited. Each change is unboxed and
 * stored in the wizard's DictionaryService under the same name as the matching recipe argument
 * property. The property setters write the enum's name into the editor's text box, so the
 * converter parses it back into the editor's value.
 */
namespace VSSDKAssist.Recipes.CreateVSPackageDeploymentInfo {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    using Microsoft.Practices.WizardFramework;
    using VSSDKAssist.Recipes.Common.CustomPages;
    using VSSDKAssist.Recipes.Common.Helpers;
    using VSSDKAssist.Enums;
    using VSSDKAssist.Properties;
    using VSSDKAssist.Assets.Converters;

    using MsVsShell = Microsoft.VisualStudio.Shell;

    /// <summary>
    /// A CustomPage used in VSPackage Deployment Info recipes
    /// </summary>
    public class CreateVSPackageDeploymentInfoCP : WizardPageBase {
        #region Designer
        /// <summary>
        /// Owns the ErrorProvider, so Dispose releases it along with this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDeploymentInfo;
        private Microsoft.Practices.WizardFramework.ValueEditor veDeploymentInfo;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label lblRegistrationMethod;
        private Microsoft.Practices.WizardFramework.ValueEditor veRegistrationMethod;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateVSPackageDeploymentInfoCP));
            this.lblDeploymentInfo = new System.Windows.Forms.Label();
            this.veDeploymentInfo = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblRegistrationMethod = new System.Windows.Forms.Label();
            this.veRegistrationMethod = new Microsoft.Practices.WizardFramework.ValueEditor();
            ((System.ComponentModel.ISupportInitialize)(this.veDeploymentInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veRegistrationMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // lblDeploymentInfo
            // 
            resources.ApplyResources(this.lblDeploymentInfo, "lblDeploymentInfo");
            this.lblDeploymentInfo.Name = "lblDeploymentInfo";
            // 
            // veDeploymentInfo
            // 
            this.veDeploymentInfo.BackColor = System.Drawing.SystemColors.Window;
            this.veDeploymentInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veDeploymentInfo.ConverterInstance = null;
            this.veDeploymentInfo.EditorInstance = null;
            this.veDeploymentInfo.EditorType = null;
            this.veDeploymentInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veDeploymentInfo, "veDeploymentInfo");
            this.veDeploymentInfo.Name = "veDeploymentInfo";
            this.veDeploymentInfo.ReadOnly = false;
            this.veDeploymentInfo.ToolTip = "The deployment information type";
            this.veDeploymentInfo.ValueRequired = false;
            this.veDeploymentInfo.ValueType = null;
            this.veDeploymentInfo.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veDeploymentInfo_ValueChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // lblRegistrationMethod
            // 
            resources.ApplyResources(this.lblRegistrationMethod, "lblRegistrationMethod");
            this.lblRegistrationMethod.Name = "lblRegistrationMethod";
            // 
            // veRegistrationMethod
            // 
            this.veRegistrationMethod.BackColor = System.Drawing.SystemColors.Window;
            this.veRegistrationMethod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veRegistrationMethod.ConverterInstance = null;
            this.veRegistrationMethod.EditorInstance = null;
            this.veRegistrationMethod.EditorType = null;
            this.veRegistrationMethod.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veRegistrationMethod, "veRegistrationMethod");
            this.veRegistrationMethod.Name = "veRegistrationMethod";
            this.veRegistrationMethod.ReadOnly = false;
            this.veRegistrationMethod.ToolTip = "The VS Package registration method";
            this.veRegistrationMethod.ValueRequired = false;
            this.veRegistrationMethod.ValueType = null;
            this.veRegistrationMethod.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veRegistrationMethod_ValueChanged);
            // 
            // CreateVSPackageDeploymentInfoCP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblRegistrationMethod);
            this.Controls.Add(this.veRegistrationMethod);
            this.Controls.Add(this.lblDeploymentInfo);
            this.Controls.Add(this.veDeploymentInfo);
            this.Name = "CreateVSPackageDeploymentInfoCP";
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.veDeploymentInfo, 0);
            this.Controls.SetChildIndex(this.lblDeploymentInfo, 0);
            this.Controls.SetChildIndex(this.veRegistrationMethod, 0);
            this.Controls.SetChildIndex(this.lblRegistrationMethod, 0);
            ((System.ComponentModel.ISupportInitialize)(this.veDeploymentInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veRegistrationMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Leaves InitializeComponent uncalled, so both editors and labels stay null for this
        /// instance.
        /// </summary>
        public CreateVSPackageDeploymentInfoCP()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of CreateVSPackageDeploymentInfoCP
        /// </summary>
        /// <param name="wizard">The wizard hosting this page</param>
        public CreateVSPackageDeploymentInfoCP(WizardForm wizard)
            : base(wizard)
        {
            InitializeComponent();
        }
                
        /// <summary>
        /// Recipe and page argument which indicates the installer type of the deployment project
        /// </summary>
        [RecipeArgument]
        public DeploymentInfo DeploymentInformation
        {
            get { return (DeploymentInfo)veDeploymentInfo.Value; }
            // Sets the text to the enum's name, for example the member name of the chosen
            // DeploymentInfo value, which the EnumConverter attached in the Site setter parses
            // back into Value.
            set { veDeploymentInfo.TextBox.Text = value.ToString(); }
        }

        /// <summary>
        /// Recipe and page argument which indicates the registration method of the VS Package
        /// </summary>
        [RecipeArgument]
        public MsVsShell.RegistrationMethod RegistrationMethod {
            // Unboxes the editor's Value, which holds a RegistrationMethod only after the
            // converter has been attached.
            get { return (MsVsShell.RegistrationMethod)veRegistrationMethod.Value; }
            set { veRegistrationMethod.TextBox.Text = value.ToString(); }
        }

        #region Component methods
        public override ISite Site {
            get { return base.Site; }
            set {
                // The base Site must be set before its Container can receive the editors below.
                base.Site = value;
                if (value != null) {
                    //registration method
                    veRegistrationMethod.BeginInit();
                    // Setting the value type before EndInit lets the editor treat its contents as
                    // the shell's RegistrationMethod enum.
                    veRegistrationMethod.ValueType = typeof(MsVsShell.RegistrationMethod);
                    base.Site.Container.Add(veRegistrationMethod);
                    veRegistrationMethod.ConverterInstance = new EnumConverter(typeof(MsVsShell.RegistrationMethod));
                    veRegistrationMethod.EndInit();

                    veDeploymentInfo.BeginInit();
                    veDeploymentInfo.ValueType = typeof(DeploymentInfo);
                    base.Site.Container.Add(veDeploymentInfo);
                    // Both editors follow the same order: value type, joining the container,
                    // converter, then EndInit.
                    veDeploymentInfo.ConverterInstance = new EnumConverter(typeof(DeploymentInfo));
                    veDeploymentInfo.EndInit();
                }
            }
        }
        #endregion
        
        #region VE_VALUE_CHANGED
        private void veDeploymentInfo_ValueChanged(object sender, ComponentChangedEventArgs e) {
            //Warning, do not use the converter to set the actual value, the converter returns a string for a given value
            DeploymentInfo deploymentInformation = (DeploymentInfo)veDeploymentInfo.Value;
            // Stores the enum value under the property's name, so dictionary readers get a
            // DeploymentInfo and not a string.
            DictionaryService.SetValue("DeploymentInformation", deploymentInformation);
        }
        
        private void veRegistrationMethod_ValueChanged(object sender, ComponentChangedEventArgs e) {
            //Warning, do not use the converter to set the actual value, the converter returns a string for a given value
            MsVsShell.RegistrationMethod regMethod = (MsVsShell.RegistrationMethod)veRegistrationMethod.Value;
            // Keeps "RegistrationMethod" in the dictionary in step with the editor each time its
            // value changes.
            DictionaryService.SetValue("RegistrationMethod", regMethod);
        }        
        #endregion
    }
}
