/*
 * Wizard page where the user picks a project folder for resources and a bitmap file for the
 * project icon. The wizard constructor builds the controls. Assigning Site later attaches the
 * pickers and converter to the two value editors, because they are registered in the site's
 * container. Each value-changed handler copies the selection into DictionaryService, and the icon
 * choice is also shown in the preview box. The property setters only fill the editors' text boxes.
 */
using System;

using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.RecipeFramework.Library;
using Microsoft.Practices.RecipeFramework.Library.Editors;
using Microsoft.Practices.RecipeFramework.Library.Converters;
using Microsoft.Practices.WizardFramework;
using VSSDKAssist.Recipes.Common.CustomPages;
using VSSDKAssist.Recipes.Common.Helpers;
using VSSDKAssist.Assets;
using VSSDKAssist.Assets.Editors;

namespace VSSDKAssist.Recipes.CustomProject.CreateCustomProject
{
	/// <summary>
	/// Enables the user to set the icon for the project
	/// </summary>
	public class CreateCustomProjectCP2 : WizardPageBase
        {
        private IContainer components;
        private ValueEditor veResourcesFolder;
        private Label lblDestinationFolder;
        private Label lblProjectIcon;
        private ValueEditor veProjectIcon;
        private PictureBox pctIconPreview;
        private PictureBox pctIcon;

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CreateCustomProjectCP2 ) );
            this.veResourcesFolder = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.lblProjectIcon = new System.Windows.Forms.Label();
            this.veProjectIcon = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.pctIconPreview = new System.Windows.Forms.PictureBox();
            this.pctIcon = new System.Windows.Forms.PictureBox();
            ( (System.ComponentModel.ISupportInitialize)( this.veResourcesFolder ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.veProjectIcon ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctIconPreview ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctIcon ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this ) ).BeginInit();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources( this.infoPanel, "infoPanel" );
            // 
            // veResourcesFolder
            // 
            this.veResourcesFolder.BackColor = System.Drawing.SystemColors.Window;
            this.veResourcesFolder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veResourcesFolder.ConverterInstance = null;
            this.veResourcesFolder.EditorInstance = null;
            this.veResourcesFolder.EditorType = null;
            this.veResourcesFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources( this.veResourcesFolder, "veResourcesFolder" );
            this.veResourcesFolder.Name = "veResourcesFolder";
            this.veResourcesFolder.ReadOnly = false;
            this.veResourcesFolder.ToolTip = "The resources folder where the icon is going to be copied";
            this.veResourcesFolder.ValueRequired = false;
            this.veResourcesFolder.ValueType = null;
            this.veResourcesFolder.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler( this.veResourcesFolder_ValueChanged );
            // 
            // lblDestinationFolder
            // 
            resources.ApplyResources( this.lblDestinationFolder, "lblDestinationFolder" );
            this.lblDestinationFolder.Name = "lblDestinationFolder";
            // 
            // lblProjectIcon
            // 
            resources.ApplyResources( this.lblProjectIcon, "lblProjectIcon" );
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
            resources.ApplyResources( this.veProjectIcon, "veProjectIcon" );
            this.veProjectIcon.Name = "veProjectIcon";
            this.veProjectIcon.ReadOnly = false;
            this.veProjectIcon.ToolTip = "The icon that appears on the project node. It must be a 16x16 bitmap file.";
            this.veProjectIcon.ValueRequired = false;
            this.veProjectIcon.ValueType = null;
            this.veProjectIcon.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler( this.veProjectIcon_ValueChanged );
            // 
            // pctIconPreview
            // 
            this.pctIconPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources( this.pctIconPreview, "pctIconPreview" );
            this.pctIconPreview.Name = "pctIconPreview";
            this.pctIconPreview.TabStop = false;
            // 
            // pctIcon
            // 
            this.pctIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctIcon.Image = global::VSSDKAssist.Properties.Resources.Information;
            resources.ApplyResources( this.pctIcon, "pctIcon" );
            this.pctIcon.Name = "pctIcon";
            this.pctIcon.TabStop = false;
            this.pctIcon.Click += new System.EventHandler( this.pctIcon_Click );
            // 
            // $this
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.pctIcon );
            this.Controls.Add( this.pctIconPreview );
            this.Controls.Add( this.lblDestinationFolder );
            this.Controls.Add( this.lblProjectIcon );
            this.Controls.Add( this.veResourcesFolder );
            this.Controls.Add( this.veProjectIcon );
            this.Name = "CreateCustomProjectCP2";
            this.Controls.SetChildIndex( this.veProjectIcon, 0 );
            this.Controls.SetChildIndex( this.veResourcesFolder, 0 );
            this.Controls.SetChildIndex( this.lblProjectIcon, 0 );
            this.Controls.SetChildIndex( this.lblDestinationFolder, 0 );
            this.Controls.SetChildIndex( this.infoPanel, 0 );
            this.Controls.SetChildIndex( this.pctIconPreview, 0 );
            this.Controls.SetChildIndex( this.pctIcon, 0 );
            ( (System.ComponentModel.ISupportInitialize)( this.veResourcesFolder ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.veProjectIcon ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctIconPreview ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctIcon ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }


        /// <summary>
        /// Does not call InitializeComponent, so every control field stays null; only the wizard
        /// constructor builds the UI.
        /// </summary>
        public CreateCustomProjectCP2()
        {
        }

		public CreateCustomProjectCP2(WizardForm wizard):base(wizard)
		{
			// Must run before SetControls, which uses pctIconPreview created here.
			InitializeComponent();

			//Set any other value if required
			SetControls();
		}

		/// <summary>
		/// Gets a project item representing the resource folder
		/// </summary>
		[RecipeArgument]
		public ProjectItem BitmapDestinationFolder
		{
			// Returns null while nothing is chosen; a cast of a non-ProjectItem value would throw.
			get{ return (ProjectItem)veResourcesFolder.Value; }
			set 
			{
				// A null value is ignored, so assigning null does not clear text already shown.
				if (value != null)
				{
					// Converts the item to display text and writes that text to the editor's text
					// box rather than to its Value.
					TypeConverter tc = new ProjectItemConverter();
					veResourcesFolder.TextBox.Text = tc.ConvertTo(value, typeof(string)) as string;
				}
			}
		}

		/// <summary>
		/// Gets the path of the icon file 
		/// </summary>
		[RecipeArgument]
		public string SourceIconFileName
		{
			get{return (string)veProjectIcon.Value; }
			set
			{
				if (value != null)
				{
					veProjectIcon.TextBox.Text = value;
				}
			}

		}

		#region IWizardPage
		/// <summary>
		/// Gets or sets the current site of the component.
		/// </summary>
		/// <returns>
		/// <p>An <see cref="T:System.ComponentModel.ISite"></see> that represents the site of the component.</p>
		/// </returns>
		public override ISite Site
		{

			get
			{
				return base.Site;
			}
			set
			{
				base.Site = value;
				// Editor setup waits for a non-null site because the editors are added to the
				// site's container; setting Site back to null leaves the earlier setup in place.
				if (value != null)
				{
					//Turn on editing for Project Folder Picker
					this.veResourcesFolder.BeginInit();
					veResourcesFolder.ValueType=typeof(ProjectItem);
					base.Site.Container.Add(this.veResourcesFolder);
					SolutionPickerEditor spe = new SolutionPickerEditor();
					StringDictionary sd = new StringDictionary();
					// The picker is configured with an assembly-qualified reference type name
					// passed as a string.
					sd.Add("UnboundReferenceType", "VSSDKAssist.Assets.References.VisualStudio.ProjectFolderReference, VSSDKAssist.Assets");
					spe.Configure(sd);
					this.veResourcesFolder.EditorInstance = spe;
					// configure converter instance
					this.veResourcesFolder.ConverterInstance = new ProjectItemConverter();
					// BeginInit and EndInit bracket the ValueType, editor and converter changes so
					// they are applied together.
					this.veResourcesFolder.EndInit();

					//Turn on editing for icon
					this.veProjectIcon.BeginInit();
					veProjectIcon.ValueType=typeof(string);
					base.Site.Container.Add(this.veProjectIcon);
					FileChooserEditor fce = new FileChooserEditor();
					StringDictionary s = new StringDictionary();
					// Dialog title and file filter come from string resources.
					s.Add("Title", VSSDKAssist.Properties.Resources.IconChooserTitle);
					s.Add("Filter", VSSDKAssist.Properties.Resources.IconChooserFilter);
					fce.Configure(s);
					this.veProjectIcon.EditorInstance = fce;
					this.veProjectIcon.EndInit();

				}
			}
		}
		#endregion

		#region Private methods
		private void SetControls()
		{
		    // An empty location clears the preview until an icon is chosen.
		    pctIconPreview.ImageLocation = string.Empty;
		}
		#endregion

		private void veResourcesFolder_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			ProjectItem selectedValue = (ProjectItem)veResourcesFolder.Value;
			// The key matches the BitmapDestinationFolder argument name.
			DictionaryService.SetValue("BitmapDestinationFolder", selectedValue);
		}

		private void veProjectIcon_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			string selectedValue = (string)veProjectIcon.Value;
			DictionaryService.SetValue("SourceIconFileName", selectedValue);
		    // The preview loads the image from whatever path was chosen.
		    pctIconPreview.ImageLocation = selectedValue;
		}

		private void pctIcon_Click(object sender, EventArgs e)
		{
			// Opens the info dialog only when the helper returns a bitmap.
			Bitmap image = CustomPageHelper.GetBitmapResource("Project");
			if (image != null)
			{
				using (InfoForm dialog = new InfoForm(image))
					dialog.ShowDialog();
			}
		}
	}

}
