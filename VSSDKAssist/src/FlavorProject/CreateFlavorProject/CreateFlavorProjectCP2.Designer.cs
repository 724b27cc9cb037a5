namespace VSSDKAssist.Recipes.FlavorProject.CreateFlavorProject
{
    partial class CreateFlavorProjectCP2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateFlavorProjectCP2));
            this.veResourcesFolder = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.lblProjectIcon = new System.Windows.Forms.Label();
            this.veProjectIcon = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.pctIconPreview = new System.Windows.Forms.PictureBox();
            this.pctIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.veResourcesFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veProjectIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIconPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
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
            // lblProjectIcon
            // 
            resources.ApplyResources(this.lblProjectIcon, "lblProjectIcon");
            this.lblProjectIcon.Name = "lblProjectIcon";
            // 
            // veProjectIcon
            // 
            this.veProjectIcon.BackColor = System.Drawing.SystemColors.Window;
            this.veProjectIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veProjectIcon.ConverterInstance = null;
            this.veProjectIcon.EditorInstance = null;
            this.veProjectIcon.EditorType = null;
            this.veProjectIcon.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.veProjectIcon, "veProjectIcon");
            this.veProjectIcon.Name = "veProjectIcon";
            this.veProjectIcon.ReadOnly = false;
            this.veProjectIcon.ToolTip = "The icon that appears on the project node. It must be a 16x16 bitmap file.";
            this.veProjectIcon.ValueRequired = false;
            this.veProjectIcon.ValueType = null;
            this.veProjectIcon.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veProjectIcon_ValueChanged);
            // 
            // pctIconPreview
            // 
            this.pctIconPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pctIconPreview, "pctIconPreview");
            this.pctIconPreview.Name = "pctIconPreview";
            this.pctIconPreview.TabStop = false;
            // 
            // pctIcon
            // 
            this.pctIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctIcon.Image = global::VSSDKAssist.Properties.Resources.Information;
            resources.ApplyResources(this.pctIcon, "pctIcon");
            this.pctIcon.Name = "pctIcon";
            this.pctIcon.TabStop = false;
            this.pctIcon.Click += new System.EventHandler(this.pctIcon_Click);
            // 
            // CreateFlavorProjectCP2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pctIcon);
            this.Controls.Add(this.pctIconPreview);
            this.Controls.Add(this.lblDestinationFolder);
            this.Controls.Add(this.lblProjectIcon);
            this.Controls.Add(this.veResourcesFolder);
            this.Controls.Add(this.veProjectIcon);
            this.Name = "CreateFlavorProjectCP2";
            this.Controls.SetChildIndex(this.veProjectIcon, 0);
            this.Controls.SetChildIndex(this.veResourcesFolder, 0);
            this.Controls.SetChildIndex(this.lblProjectIcon, 0);
            this.Controls.SetChildIndex(this.lblDestinationFolder, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.pctIconPreview, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            ((System.ComponentModel.ISupportInitialize)(this.veResourcesFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veProjectIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIconPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Microsoft.Practices.WizardFramework.ValueEditor veResourcesFolder;
        private System.Windows.Forms.Label lblDestinationFolder;
        private System.Windows.Forms.Label lblProjectIcon;
        private Microsoft.Practices.WizardFramework.ValueEditor veProjectIcon;
        private System.Windows.Forms.PictureBox pctIconPreview;
        private System.Windows.Forms.PictureBox pctIcon;
    }
}
