namespace VSSDKAssist.Platform.ToolWindows
{
    partial class PackageBrowserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageBrowserControl));
            this.grpPackageInformation = new System.Windows.Forms.GroupBox();
            this.txtAutoLoad = new System.Windows.Forms.TextBox();
            this.chkAutoload = new System.Windows.Forms.CheckBox();
            this.pctPackageIcon = new System.Windows.Forms.PictureBox();
            this.txtDetailedInformation = new System.Windows.Forms.TextBox();
            this.lblDetailedInformation = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtPackageMinimumVSEdition = new System.Windows.Forms.TextBox();
            this.lblPackageMinimumVSEdition = new System.Windows.Forms.Label();
            this.txtPackageGuid = new System.Windows.Forms.TextBox();
            this.lblPackageGuid = new System.Windows.Forms.Label();
            this.txtRegistryRoot = new System.Windows.Forms.TextBox();
            this.lblDefaultRegistryRoot = new System.Windows.Forms.Label();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.grpToolwindowInformation = new System.Windows.Forms.GroupBox();
            this.txtVisibility = new System.Windows.Forms.TextBox();
            this.lblVisibility = new System.Windows.Forms.Label();
            this.chkTransient = new System.Windows.Forms.CheckBox();
            this.txtWindow = new System.Windows.Forms.TextBox();
            this.lblWindow = new System.Windows.Forms.Label();
            this.chkMultiInstance = new System.Windows.Forms.CheckBox();
            this.txtOrientation = new System.Windows.Forms.TextBox();
            this.lblOrientation = new System.Windows.Forms.Label();
            this.txtDockStyle = new System.Windows.Forms.TextBox();
            this.lblDockStyle = new System.Windows.Forms.Label();
            this.txtToolWindowName = new System.Windows.Forms.TextBox();
            this.lblToolWindowName = new System.Windows.Forms.Label();
            this.grpCommandInformation = new System.Windows.Forms.GroupBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.trvPackageAssets = new VSSDKAssist.Platform.ToolWindows.UI.ExtendedTreeView();
            this.grpServiceInformation = new System.Windows.Forms.GroupBox();
            this.txtServiceName = new System.Windows.Forms.TextBox();
            this.lblServiceName = new System.Windows.Forms.Label();
            this.grpPackageInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPackageIcon)).BeginInit();
            this.tsMenu.SuspendLayout();
            this.grpToolwindowInformation.SuspendLayout();
            this.grpCommandInformation.SuspendLayout();
            this.grpServiceInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPackageInformation
            // 
            this.grpPackageInformation.Controls.Add(this.txtAutoLoad);
            this.grpPackageInformation.Controls.Add(this.chkAutoload);
            this.grpPackageInformation.Controls.Add(this.pctPackageIcon);
            this.grpPackageInformation.Controls.Add(this.txtDetailedInformation);
            this.grpPackageInformation.Controls.Add(this.lblDetailedInformation);
            this.grpPackageInformation.Controls.Add(this.txtCompanyName);
            this.grpPackageInformation.Controls.Add(this.lblCompanyName);
            this.grpPackageInformation.Controls.Add(this.txtProductName);
            this.grpPackageInformation.Controls.Add(this.lblProductName);
            this.grpPackageInformation.Controls.Add(this.txtVersion);
            this.grpPackageInformation.Controls.Add(this.lblVersion);
            this.grpPackageInformation.Controls.Add(this.txtPackageMinimumVSEdition);
            this.grpPackageInformation.Controls.Add(this.lblPackageMinimumVSEdition);
            this.grpPackageInformation.Controls.Add(this.txtPackageGuid);
            this.grpPackageInformation.Controls.Add(this.lblPackageGuid);
            this.grpPackageInformation.Controls.Add(this.txtRegistryRoot);
            this.grpPackageInformation.Controls.Add(this.lblDefaultRegistryRoot);
            this.grpPackageInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPackageInformation.Location = new System.Drawing.Point(274, 25);
            this.grpPackageInformation.Name = "grpPackageInformation";
            this.grpPackageInformation.Size = new System.Drawing.Size(576, 535);
            this.grpPackageInformation.TabIndex = 8;
            this.grpPackageInformation.TabStop = false;
            this.grpPackageInformation.Text = "Package Information";
            // 
            // txtAutoLoad
            // 
            this.txtAutoLoad.Enabled = false;
            this.txtAutoLoad.Location = new System.Drawing.Point(9, 381);
            this.txtAutoLoad.Name = "txtAutoLoad";
            this.txtAutoLoad.Size = new System.Drawing.Size(281, 20);
            this.txtAutoLoad.TabIndex = 19;
            // 
            // chkAutoload
            // 
            this.chkAutoload.AutoSize = true;
            this.chkAutoload.Enabled = false;
            this.chkAutoload.Location = new System.Drawing.Point(9, 358);
            this.chkAutoload.Name = "chkAutoload";
            this.chkAutoload.Size = new System.Drawing.Size(68, 17);
            this.chkAutoload.TabIndex = 18;
            this.chkAutoload.Text = "Autoload";
            this.chkAutoload.UseVisualStyleBackColor = true;
            // 
            // pctPackageIcon
            // 
            this.pctPackageIcon.Location = new System.Drawing.Point(261, 155);
            this.pctPackageIcon.Name = "pctPackageIcon";
            this.pctPackageIcon.Size = new System.Drawing.Size(34, 34);
            this.pctPackageIcon.TabIndex = 17;
            this.pctPackageIcon.TabStop = false;
            // 
            // txtDetailedInformation
            // 
            this.txtDetailedInformation.Enabled = false;
            this.txtDetailedInformation.Location = new System.Drawing.Point(8, 243);
            this.txtDetailedInformation.Multiline = true;
            this.txtDetailedInformation.Name = "txtDetailedInformation";
            this.txtDetailedInformation.Size = new System.Drawing.Size(281, 69);
            this.txtDetailedInformation.TabIndex = 15;
            // 
            // lblDetailedInformation
            // 
            this.lblDetailedInformation.AutoSize = true;
            this.lblDetailedInformation.Location = new System.Drawing.Point(5, 226);
            this.lblDetailedInformation.Name = "lblDetailedInformation";
            this.lblDetailedInformation.Size = new System.Drawing.Size(101, 13);
            this.lblDetailedInformation.TabIndex = 14;
            this.lblDetailedInformation.Text = "Detailed Information";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Enabled = false;
            this.txtCompanyName.Location = new System.Drawing.Point(8, 203);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(281, 20);
            this.txtCompanyName.TabIndex = 13;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(5, 186);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(82, 13);
            this.lblCompanyName.TabIndex = 12;
            this.lblCompanyName.Text = "Company Name";
            // 
            // txtProductName
            // 
            this.txtProductName.Enabled = false;
            this.txtProductName.Location = new System.Drawing.Point(8, 163);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(247, 20);
            this.txtProductName.TabIndex = 11;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(5, 146);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(75, 13);
            this.lblProductName.TabIndex = 10;
            this.lblProductName.Text = "Product Name";
            // 
            // txtVersion
            // 
            this.txtVersion.Enabled = false;
            this.txtVersion.Location = new System.Drawing.Point(8, 123);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(281, 20);
            this.txtVersion.TabIndex = 9;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(5, 106);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "Version";
            // 
            // txtPackageMinimumVSEdition
            // 
            this.txtPackageMinimumVSEdition.Enabled = false;
            this.txtPackageMinimumVSEdition.Location = new System.Drawing.Point(8, 80);
            this.txtPackageMinimumVSEdition.Name = "txtPackageMinimumVSEdition";
            this.txtPackageMinimumVSEdition.Size = new System.Drawing.Size(281, 20);
            this.txtPackageMinimumVSEdition.TabIndex = 7;
            // 
            // lblPackageMinimumVSEdition
            // 
            this.lblPackageMinimumVSEdition.AutoSize = true;
            this.lblPackageMinimumVSEdition.Location = new System.Drawing.Point(5, 63);
            this.lblPackageMinimumVSEdition.Name = "lblPackageMinimumVSEdition";
            this.lblPackageMinimumVSEdition.Size = new System.Drawing.Size(100, 13);
            this.lblPackageMinimumVSEdition.TabIndex = 6;
            this.lblPackageMinimumVSEdition.Text = "Minimum VS Edition";
            // 
            // txtPackageGuid
            // 
            this.txtPackageGuid.Enabled = false;
            this.txtPackageGuid.Location = new System.Drawing.Point(8, 38);
            this.txtPackageGuid.Name = "txtPackageGuid";
            this.txtPackageGuid.Size = new System.Drawing.Size(281, 20);
            this.txtPackageGuid.TabIndex = 5;
            // 
            // lblPackageGuid
            // 
            this.lblPackageGuid.AutoSize = true;
            this.lblPackageGuid.Location = new System.Drawing.Point(5, 21);
            this.lblPackageGuid.Name = "lblPackageGuid";
            this.lblPackageGuid.Size = new System.Drawing.Size(29, 13);
            this.lblPackageGuid.TabIndex = 4;
            this.lblPackageGuid.Text = "Guid";
            // 
            // txtRegistryRoot
            // 
            this.txtRegistryRoot.Enabled = false;
            this.txtRegistryRoot.Location = new System.Drawing.Point(8, 332);
            this.txtRegistryRoot.Name = "txtRegistryRoot";
            this.txtRegistryRoot.Size = new System.Drawing.Size(281, 20);
            this.txtRegistryRoot.TabIndex = 3;
            // 
            // lblDefaultRegistryRoot
            // 
            this.lblDefaultRegistryRoot.AutoSize = true;
            this.lblDefaultRegistryRoot.Location = new System.Drawing.Point(5, 315);
            this.lblDefaultRegistryRoot.Name = "lblDefaultRegistryRoot";
            this.lblDefaultRegistryRoot.Size = new System.Drawing.Size(71, 13);
            this.lblDefaultRegistryRoot.TabIndex = 2;
            this.lblDefaultRegistryRoot.Text = "Registry Root";
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "PackageExplorer.bmp");
            this.imgList.Images.SetKeyName(1, "ServiceExplorer.bmp");
            this.imgList.Images.SetKeyName(2, "ToolWindowExplorer.bmp");
            this.imgList.Images.SetKeyName(3, "CommandExplorer.bmp");
            // 
            // tsMenu
            // 
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh});
            this.tsMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Size = new System.Drawing.Size(850, 25);
            this.tsMenu.TabIndex = 6;
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsRefresh.Image")));
            this.tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsRefresh.Click += new System.EventHandler(this.tsRefresh_Click);
            // 
            // grpToolwindowInformation
            // 
            this.grpToolwindowInformation.Controls.Add(this.txtVisibility);
            this.grpToolwindowInformation.Controls.Add(this.lblVisibility);
            this.grpToolwindowInformation.Controls.Add(this.chkTransient);
            this.grpToolwindowInformation.Controls.Add(this.txtWindow);
            this.grpToolwindowInformation.Controls.Add(this.lblWindow);
            this.grpToolwindowInformation.Controls.Add(this.chkMultiInstance);
            this.grpToolwindowInformation.Controls.Add(this.txtOrientation);
            this.grpToolwindowInformation.Controls.Add(this.lblOrientation);
            this.grpToolwindowInformation.Controls.Add(this.txtDockStyle);
            this.grpToolwindowInformation.Controls.Add(this.lblDockStyle);
            this.grpToolwindowInformation.Controls.Add(this.txtToolWindowName);
            this.grpToolwindowInformation.Controls.Add(this.lblToolWindowName);
            this.grpToolwindowInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpToolwindowInformation.Location = new System.Drawing.Point(274, 25);
            this.grpToolwindowInformation.Name = "grpToolwindowInformation";
            this.grpToolwindowInformation.Size = new System.Drawing.Size(576, 535);
            this.grpToolwindowInformation.TabIndex = 14;
            this.grpToolwindowInformation.TabStop = false;
            this.grpToolwindowInformation.Text = "ToolWindow Information";
            // 
            // txtVisibility
            // 
            this.txtVisibility.Enabled = false;
            this.txtVisibility.Location = new System.Drawing.Point(9, 207);
            this.txtVisibility.Name = "txtVisibility";
            this.txtVisibility.Size = new System.Drawing.Size(281, 20);
            this.txtVisibility.TabIndex = 19;
            // 
            // lblVisibility
            // 
            this.lblVisibility.AutoSize = true;
            this.lblVisibility.Location = new System.Drawing.Point(6, 190);
            this.lblVisibility.Name = "lblVisibility";
            this.lblVisibility.Size = new System.Drawing.Size(43, 13);
            this.lblVisibility.TabIndex = 18;
            this.lblVisibility.Text = "Visibility";
            // 
            // chkTransient
            // 
            this.chkTransient.AutoSize = true;
            this.chkTransient.Enabled = false;
            this.chkTransient.Location = new System.Drawing.Point(9, 256);
            this.chkTransient.Name = "chkTransient";
            this.chkTransient.Size = new System.Drawing.Size(81, 17);
            this.chkTransient.TabIndex = 17;
            this.chkTransient.Text = "Is Transient";
            this.chkTransient.UseVisualStyleBackColor = true;
            // 
            // txtWindow
            // 
            this.txtWindow.Enabled = false;
            this.txtWindow.Location = new System.Drawing.Point(9, 167);
            this.txtWindow.Name = "txtWindow";
            this.txtWindow.Size = new System.Drawing.Size(281, 20);
            this.txtWindow.TabIndex = 16;
            // 
            // lblWindow
            // 
            this.lblWindow.AutoSize = true;
            this.lblWindow.Location = new System.Drawing.Point(6, 150);
            this.lblWindow.Name = "lblWindow";
            this.lblWindow.Size = new System.Drawing.Size(46, 13);
            this.lblWindow.TabIndex = 15;
            this.lblWindow.Text = "Window";
            // 
            // chkMultiInstance
            // 
            this.chkMultiInstance.AutoSize = true;
            this.chkMultiInstance.Enabled = false;
            this.chkMultiInstance.Location = new System.Drawing.Point(9, 233);
            this.chkMultiInstance.Name = "chkMultiInstance";
            this.chkMultiInstance.Size = new System.Drawing.Size(100, 17);
            this.chkMultiInstance.TabIndex = 12;
            this.chkMultiInstance.Text = "Is MultiInstance";
            this.chkMultiInstance.UseVisualStyleBackColor = true;
            // 
            // txtOrientation
            // 
            this.txtOrientation.Enabled = false;
            this.txtOrientation.Location = new System.Drawing.Point(9, 125);
            this.txtOrientation.Name = "txtOrientation";
            this.txtOrientation.Size = new System.Drawing.Size(281, 20);
            this.txtOrientation.TabIndex = 11;
            // 
            // lblOrientation
            // 
            this.lblOrientation.AutoSize = true;
            this.lblOrientation.Location = new System.Drawing.Point(6, 108);
            this.lblOrientation.Name = "lblOrientation";
            this.lblOrientation.Size = new System.Drawing.Size(58, 13);
            this.lblOrientation.TabIndex = 10;
            this.lblOrientation.Text = "Orientation";
            // 
            // txtDockStyle
            // 
            this.txtDockStyle.Enabled = false;
            this.txtDockStyle.Location = new System.Drawing.Point(9, 82);
            this.txtDockStyle.Name = "txtDockStyle";
            this.txtDockStyle.Size = new System.Drawing.Size(281, 20);
            this.txtDockStyle.TabIndex = 9;
            // 
            // lblDockStyle
            // 
            this.lblDockStyle.AutoSize = true;
            this.lblDockStyle.Location = new System.Drawing.Point(6, 65);
            this.lblDockStyle.Name = "lblDockStyle";
            this.lblDockStyle.Size = new System.Drawing.Size(59, 13);
            this.lblDockStyle.TabIndex = 8;
            this.lblDockStyle.Text = "Dock Style";
            // 
            // txtToolWindowName
            // 
            this.txtToolWindowName.Enabled = false;
            this.txtToolWindowName.Location = new System.Drawing.Point(9, 38);
            this.txtToolWindowName.Name = "txtToolWindowName";
            this.txtToolWindowName.Size = new System.Drawing.Size(281, 20);
            this.txtToolWindowName.TabIndex = 5;
            // 
            // lblToolWindowName
            // 
            this.lblToolWindowName.AutoSize = true;
            this.lblToolWindowName.Location = new System.Drawing.Point(6, 21);
            this.lblToolWindowName.Name = "lblToolWindowName";
            this.lblToolWindowName.Size = new System.Drawing.Size(35, 13);
            this.lblToolWindowName.TabIndex = 4;
            this.lblToolWindowName.Text = "Name";
            // 
            // grpCommandInformation
            // 
            this.grpCommandInformation.Controls.Add(this.textBox7);
            this.grpCommandInformation.Controls.Add(this.label7);
            this.grpCommandInformation.Controls.Add(this.textBox6);
            this.grpCommandInformation.Controls.Add(this.label6);
            this.grpCommandInformation.Controls.Add(this.textBox5);
            this.grpCommandInformation.Controls.Add(this.label5);
            this.grpCommandInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCommandInformation.Location = new System.Drawing.Point(274, 25);
            this.grpCommandInformation.Name = "grpCommandInformation";
            this.grpCommandInformation.Size = new System.Drawing.Size(576, 535);
            this.grpCommandInformation.TabIndex = 15;
            this.grpCommandInformation.TabStop = false;
            this.grpCommandInformation.Text = "Command Information";
            // 
            // textBox7
            // 
            this.textBox7.Enabled = false;
            this.textBox7.Location = new System.Drawing.Point(9, 121);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(281, 20);
            this.textBox7.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Name";
            // 
            // textBox6
            // 
            this.textBox6.Enabled = false;
            this.textBox6.Location = new System.Drawing.Point(9, 78);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(281, 20);
            this.textBox6.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Name";
            // 
            // textBox5
            // 
            this.textBox5.Enabled = false;
            this.textBox5.Location = new System.Drawing.Point(9, 36);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(281, 20);
            this.textBox5.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Name";
            // 
            // trvPackageAssets
            // 
            this.trvPackageAssets.Dock = System.Windows.Forms.DockStyle.Left;
            this.trvPackageAssets.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.trvPackageAssets.ImageIndex = 0;
            this.trvPackageAssets.ImageList = this.imgList;
            this.trvPackageAssets.LineColor = System.Drawing.Color.Gray;
            this.trvPackageAssets.Location = new System.Drawing.Point(0, 25);
            this.trvPackageAssets.Name = "trvPackageAssets";
            this.trvPackageAssets.SelectedImageIndex = 0;
            this.trvPackageAssets.Size = new System.Drawing.Size(274, 535);
            this.trvPackageAssets.TabIndex = 7;
            this.trvPackageAssets.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvPackageAssets_AfterSelect);
            // 
            // grpServiceInformation
            // 
            this.grpServiceInformation.Controls.Add(this.txtServiceName);
            this.grpServiceInformation.Controls.Add(this.lblServiceName);
            this.grpServiceInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpServiceInformation.Location = new System.Drawing.Point(274, 25);
            this.grpServiceInformation.Name = "grpServiceInformation";
            this.grpServiceInformation.Size = new System.Drawing.Size(576, 535);
            this.grpServiceInformation.TabIndex = 16;
            this.grpServiceInformation.TabStop = false;
            this.grpServiceInformation.Text = "Service Information";
            // 
            // txtServiceName
            // 
            this.txtServiceName.Enabled = false;
            this.txtServiceName.Location = new System.Drawing.Point(9, 43);
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(281, 20);
            this.txtServiceName.TabIndex = 1;
            // 
            // lblServiceName
            // 
            this.lblServiceName.AutoSize = true;
            this.lblServiceName.Location = new System.Drawing.Point(6, 26);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(35, 13);
            this.lblServiceName.TabIndex = 0;
            this.lblServiceName.Text = "Name";
            // 
            // PackageBrowserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpServiceInformation);
            this.Controls.Add(this.grpCommandInformation);
            this.Controls.Add(this.grpToolwindowInformation);
            this.Controls.Add(this.grpPackageInformation);
            this.Controls.Add(this.trvPackageAssets);
            this.Controls.Add(this.tsMenu);
            this.Name = "PackageBrowserControl";
            this.Size = new System.Drawing.Size(850, 560);
            this.Load += new System.EventHandler(this.PackageBrowserControl_Load);
            this.grpPackageInformation.ResumeLayout(false);
            this.grpPackageInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPackageIcon)).EndInit();
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.grpToolwindowInformation.ResumeLayout(false);
            this.grpToolwindowInformation.PerformLayout();
            this.grpCommandInformation.ResumeLayout(false);
            this.grpCommandInformation.PerformLayout();
            this.grpServiceInformation.ResumeLayout(false);
            this.grpServiceInformation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPackageInformation;
        private System.Windows.Forms.TextBox txtAutoLoad;
        private System.Windows.Forms.CheckBox chkAutoload;
        private System.Windows.Forms.PictureBox pctPackageIcon;
        private System.Windows.Forms.TextBox txtDetailedInformation;
        private System.Windows.Forms.Label lblDetailedInformation;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox txtProductName;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txtPackageMinimumVSEdition;
        private System.Windows.Forms.Label lblPackageMinimumVSEdition;
        private System.Windows.Forms.TextBox txtPackageGuid;
        private System.Windows.Forms.Label lblPackageGuid;
        private System.Windows.Forms.TextBox txtRegistryRoot;
        private System.Windows.Forms.Label lblDefaultRegistryRoot;
        private VSSDKAssist.Platform.ToolWindows.UI.ExtendedTreeView trvPackageAssets;
        private System.Windows.Forms.ToolStrip tsMenu;
        private System.Windows.Forms.ToolStripButton tsRefresh;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.GroupBox grpToolwindowInformation;
        private System.Windows.Forms.TextBox txtVisibility;
        private System.Windows.Forms.Label lblVisibility;
        private System.Windows.Forms.CheckBox chkTransient;
        private System.Windows.Forms.TextBox txtWindow;
        private System.Windows.Forms.Label lblWindow;
        private System.Windows.Forms.CheckBox chkMultiInstance;
        private System.Windows.Forms.TextBox txtOrientation;
        private System.Windows.Forms.Label lblOrientation;
        private System.Windows.Forms.TextBox txtDockStyle;
        private System.Windows.Forms.Label lblDockStyle;
        private System.Windows.Forms.TextBox txtToolWindowName;
        private System.Windows.Forms.Label lblToolWindowName;
        private System.Windows.Forms.GroupBox grpCommandInformation;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpServiceInformation;
        private System.Windows.Forms.TextBox txtServiceName;
        private System.Windows.Forms.Label lblServiceName;
    }
}
