namespace VSSDKAssist.Platform.OptionPages
{
    partial class GeneralOptionPageControl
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
            this.lblNote = new System.Windows.Forms.Label();
            this.chkEnableVSIPLogging = new System.Windows.Forms.CheckBox();
            this.lblUsage1 = new System.Windows.Forms.Label();
            this.lblUsage2 = new System.Windows.Forms.Label();
            this.lblUsage3 = new System.Windows.Forms.Label();
            this.lblUsage4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(3, 24);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(238, 13);
            this.lblNote.TabIndex = 1;
            this.lblNote.Text = "Note: This setting requires to restart Visual Studio";
            // 
            // chkEnableVSIPLogging
            // 
            this.chkEnableVSIPLogging.AutoSize = true;
            this.chkEnableVSIPLogging.Location = new System.Drawing.Point(4, 4);
            this.chkEnableVSIPLogging.Name = "chkEnableVSIPLogging";
            this.chkEnableVSIPLogging.Size = new System.Drawing.Size(124, 17);
            this.chkEnableVSIPLogging.TabIndex = 2;
            this.chkEnableVSIPLogging.Text = "Enable VSIPLogging";
            this.chkEnableVSIPLogging.UseVisualStyleBackColor = true;
            this.chkEnableVSIPLogging.CheckedChanged += new System.EventHandler(this.chkEnableVSIPLogging_CheckedChanged);
            // 
            // lblUsage1
            // 
            this.lblUsage1.AutoSize = true;
            this.lblUsage1.Location = new System.Drawing.Point(3, 43);
            this.lblUsage1.Name = "lblUsage1";
            this.lblUsage1.Size = new System.Drawing.Size(41, 13);
            this.lblUsage1.TabIndex = 3;
            this.lblUsage1.Text = "Usage:";
            // 
            // lblUsage2
            // 
            this.lblUsage2.AutoSize = true;
            this.lblUsage2.Location = new System.Drawing.Point(9, 63);
            this.lblUsage2.Name = "lblUsage2";
            this.lblUsage2.Size = new System.Drawing.Size(242, 13);
            this.lblUsage2.TabIndex = 4;
            this.lblUsage2.Text = "* Press CTRL+SHIFT and select the \"Help\" menu";
            // 
            // lblUsage3
            // 
            this.lblUsage3.AutoSize = true;
            this.lblUsage3.Location = new System.Drawing.Point(9, 80);
            this.lblUsage3.Name = "lblUsage3";
            this.lblUsage3.Size = new System.Drawing.Size(231, 13);
            this.lblUsage3.TabIndex = 5;
            this.lblUsage3.Text = "* Click on the “Help” menu, press CTRL+SHIFT";
            // 
            // lblUsage4
            // 
            this.lblUsage4.AutoSize = true;
            this.lblUsage4.Location = new System.Drawing.Point(16, 97);
            this.lblUsage4.Name = "lblUsage4";
            this.lblUsage4.Size = new System.Drawing.Size(202, 13);
            this.lblUsage4.TabIndex = 6;
            this.lblUsage4.Text = "and then select the “Contents” menu item";
            // 
            // GeneralOptionPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblUsage4);
            this.Controls.Add(this.lblUsage3);
            this.Controls.Add(this.lblUsage2);
            this.Controls.Add(this.lblUsage1);
            this.Controls.Add(this.chkEnableVSIPLogging);
            this.Controls.Add(this.lblNote);
            this.Name = "GeneralOptionPageControl";
            this.Size = new System.Drawing.Size(449, 150);
            this.Load += new System.EventHandler(this.GeneralOptionPageControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.CheckBox chkEnableVSIPLogging;
        private System.Windows.Forms.Label lblUsage1;
        private System.Windows.Forms.Label lblUsage2;
        private System.Windows.Forms.Label lblUsage3;
        private System.Windows.Forms.Label lblUsage4;
    }
}
