/*
 * Presents five check boxes on a wizard page and exposes each one as a bool property whose getter
 * and setter go straight to the box's Checked state. When a box changes, its CheckedChanged
 * handler writes the new state into the page's DictionaryService, using a key equal to the
 * matching property name. Because of this, the dictionary follows the UI without anyone having to
 * read the page. Setting a property changes Checked, so that path also runs through the handler
 * and updates the dictionary. The check boxes exist only after the wizard constructor has run
 * InitializeComponent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VSSDKAssist.Recipes.Common.CustomPages;
using Microsoft.Practices.WizardFramework;

namespace VSSDKAssist.Recipes.CreateVSCustomTool
{
    /// <summary>
    /// This class represents the CreateVSCustomToolCP2 control.
    /// </summary>
    public class CreateVSCustomToolCP2 : WizardPageBase
    {
        #region Fields
        /// <summary>
        /// Holds the error provider created in InitializeComponent; Dispose releases it through
        /// this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkVJSProjectSupport;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.CheckBox chkGeneratesSharedDesignTimeSource;
        private System.Windows.Forms.CheckBox chkVCSProjectSupport;
        private System.Windows.Forms.CheckBox chkVBProjectSupport;
        private System.Windows.Forms.CheckBox chkGeneratesDesignTimeSource;
        #endregion

        #region Constructor
        /// <summary>
        /// The default constructor. VS uses this constructor during
        /// deserialization
        /// </summary>
        public CreateVSCustomToolCP2()
        {
        }

        /// <summary>
        /// Creates a new CreateVSCustomToolCP2 control.
        /// </summary>
        public CreateVSCustomToolCP2(WizardForm wizard)
            : base(wizard)
        {
            // The parameterless constructor skips this call, so under it every check box field
            // stays null and the properties have nothing to read.
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public bool GeneratesDesignTimeSource
        {
            get { return chkGeneratesDesignTimeSource.Checked; }
            set { chkGeneratesDesignTimeSource.Checked = value; }
        }

        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public bool GeneratesSharedDesignTimeSource
        {
            get { return chkGeneratesSharedDesignTimeSource.Checked; }
            set { chkGeneratesSharedDesignTimeSource.Checked = value; }
        }

        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public bool VCSProjectContext
        {
            get { return chkVCSProjectSupport.Checked; }
            // The property name ends in ProjectContext while the box is named ProjectSupport; the
            // dictionary key in the handler follows the property name, not the box name, so
            // renaming one without the other splits them apart.
            set { chkVCSProjectSupport.Checked = value; }
        }

        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public bool VBProjectContext
        {
            get { return chkVBProjectSupport.Checked; }
            set { chkVBProjectSupport.Checked = value; }
        }

        /// <summary>
        /// Use this property with a [RecipeArgument] attribute to return the value to be used when
        /// creating a new instance of this class.
        /// </summary>
        [RecipeArgument]
        public bool VJSProjectContext
        {
            get { return chkVJSProjectSupport.Checked; }
            set { chkVJSProjectSupport.Checked = value; }
        }
        #endregion

        #region Events
        private void chkGeneratesDesignTimeSource_CheckedChanged(object sender, System.EventArgs e)
        {
            // WinForms raises CheckedChanged only when Checked actually changes, so assigning the
            // current value again through the property writes nothing to the dictionary.
            DictionaryService.SetValue("GeneratesDesignTimeSource", chkGeneratesDesignTimeSource.Checked);
        }

        private void chkGeneratesSharedDesignTimeSource_CheckedChanged(object sender, System.EventArgs e)
        {
            DictionaryService.SetValue("GeneratesSharedDesignTimeSource", chkGeneratesSharedDesignTimeSource.Checked);
        }

        private void chkVCSProjectSupport_CheckedChanged(object sender, System.EventArgs e)
        {
            DictionaryService.SetValue("VCSProjectContext", chkVCSProjectSupport.Checked);
        }

        private void chkVBProjectSupport_CheckedChanged(object sender, System.EventArgs e)
        {
            DictionaryService.SetValue("VBProjectContext", chkVBProjectSupport.Checked);
        }

        private void chkVJSProjectSupport_CheckedChanged(object sender, System.EventArgs e)
        {
            DictionaryService.SetValue("VJSProjectContext", chkVJSProjectSupport.Checked);
        }
        #endregion		

        #region IDispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Under the parameterless constructor InitializeComponent never ran and components
                // is still null, hence the check before disposing.
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Builds the page, and the z-order comes from the SetChildIndex sequence. Each
        /// SetChildIndex(…, 0) moves a control to the front, so the last call wins. Afterwards
        /// chkVJSProjectSupport is at index 0, followed by chkGeneratesSharedDesignTimeSource,
        /// chkVCSProjectSupport, chkVBProjectSupport and chkGeneratesDesignTimeSource. infoPanel
        /// ends at index 5, behind every check box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateVSCustomToolCP2));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.chkGeneratesDesignTimeSource = new System.Windows.Forms.CheckBox();
            this.chkVBProjectSupport = new System.Windows.Forms.CheckBox();
            this.chkVCSProjectSupport = new System.Windows.Forms.CheckBox();
            this.chkGeneratesSharedDesignTimeSource = new System.Windows.Forms.CheckBox();
            this.chkVJSProjectSupport = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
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
            // chkGeneratesDesignTimeSource
            // 
            resources.ApplyResources(this.chkGeneratesDesignTimeSource, "chkGeneratesDesignTimeSource");
            this.chkGeneratesDesignTimeSource.Name = "chkGeneratesDesignTimeSource";
            this.chkGeneratesDesignTimeSource.UseVisualStyleBackColor = true;
            this.chkGeneratesDesignTimeSource.CheckedChanged += new System.EventHandler(this.chkGeneratesDesignTimeSource_CheckedChanged);
            // 
            // chkVBProjectSupport
            // 
            resources.ApplyResources(this.chkVBProjectSupport, "chkVBProjectSupport");
            this.chkVBProjectSupport.Name = "chkVBProjectSupport";
            this.chkVBProjectSupport.UseVisualStyleBackColor = true;
            this.chkVBProjectSupport.CheckedChanged += new System.EventHandler(this.chkVBProjectSupport_CheckedChanged);
            // 
            // chkVCSProjectSupport
            // 
            resources.ApplyResources(this.chkVCSProjectSupport, "chkVCSProjectSupport");
            this.chkVCSProjectSupport.Name = "chkVCSProjectSupport";
            this.chkVCSProjectSupport.UseVisualStyleBackColor = true;
            this.chkVCSProjectSupport.CheckedChanged += new System.EventHandler(this.chkVCSProjectSupport_CheckedChanged);
            // 
            // chkGeneratesSharedDesignTimeSource
            // 
            resources.ApplyResources(this.chkGeneratesSharedDesignTimeSource, "chkGeneratesSharedDesignTimeSource");
            this.chkGeneratesSharedDesignTimeSource.Name = "chkGeneratesSharedDesignTimeSource";
            this.chkGeneratesSharedDesignTimeSource.UseVisualStyleBackColor = true;
            this.chkGeneratesSharedDesignTimeSource.CheckedChanged += new System.EventHandler(this.chkGeneratesSharedDesignTimeSource_CheckedChanged);
            // 
            // chkVJSProjectSupport
            // 
            resources.ApplyResources(this.chkVJSProjectSupport, "chkVJSProjectSupport");
            this.chkVJSProjectSupport.Name = "chkVJSProjectSupport";
            this.chkVJSProjectSupport.UseVisualStyleBackColor = true;
            this.chkVJSProjectSupport.CheckedChanged += new System.EventHandler(this.chkVJSProjectSupport_CheckedChanged);
            // 
            // CreateVSCustomToolCP2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkVJSProjectSupport);
            this.Controls.Add(this.chkGeneratesSharedDesignTimeSource);
            this.Controls.Add(this.chkVCSProjectSupport);
            this.Controls.Add(this.chkVBProjectSupport);
            this.Controls.Add(this.chkGeneratesDesignTimeSource);
            this.Name = "CreateVSCustomToolCP2";
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.chkGeneratesDesignTimeSource, 0);
            this.Controls.SetChildIndex(this.chkVBProjectSupport, 0);
            this.Controls.SetChildIndex(this.chkVCSProjectSupport, 0);
            this.Controls.SetChildIndex(this.chkGeneratesSharedDesignTimeSource, 0);
            this.Controls.SetChildIndex(this.chkVJSProjectSupport, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion	
    }
}
