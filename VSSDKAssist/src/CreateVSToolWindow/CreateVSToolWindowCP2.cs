/*
 * A wizard page that collects a tool window's caption, a resources folder, a resource file and a
 * bitmap file for a recipe. The constructor that takes the wizard builds the controls and clears
 * the icon preview. When the page gets a site, the Site setter adds each of the four value editors
 * to the site's container and gives it a value type, plus a picker and converter where needed.
 * Each recipe argument property reads its editor's Value. Each ValueChanged handler copies the new
 * value into DictionaryService under the argument's name, and the icon handler also refreshes the
 * preview.
 */
using System;
using System.IO;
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

namespace VSSDKAssist.Recipes.CreateVSToolWindow
{
	/// <summary>
	/// Enables the ser to set the caption, resources folder and icon for the tool window
	/// </summary>
	public class CreateVSToolWindowCP2 : WizardPageBase
        {
                private IContainer components;
                /// <summary>
                /// The caption editor has no picker or converter. Its Value is read by
                /// ToolWindowCaption and published on every change.
                /// </summary>
                private ValueEditor veToolWindowCaption;
                private ValueEditor veResourcesFolder;
                private Label lblCaption;
                private Label lblDestinationFolder;
                private Label lblToolWindowIcon;
                private ValueEditor veToolWindowIcon;
                private Label label1;
                private ValueEditor veResxProjectItem;
                private PictureBox pctIconPreview;
                private PictureBox pctToolWindowTitle;

		#region Constructors
		/// <summary>
		/// Builds no controls. Only the constructor that takes a WizardForm creates them.
		/// </summary>
		public CreateVSToolWindowCP2()
		{
		}

		/// <summary>
		/// Controls must exist before SetControls and the Site setter touch them.
		/// </summary>
		public CreateVSToolWindowCP2(WizardForm wizard):base(wizard)
		{
			InitializeComponent();

			//Set any other value if required
			SetControls();
		}
		#endregion

		#region Recipe arguments
		/// <summary>
		/// Gets the title of the tool window
		/// </summary>
		[RecipeArgument]
		public string ToolWindowCaption
		{
			// The cast relies on the Site setter having set this editor's ValueType to string.
			get{ return (string)veToolWindowCaption.Value; }	
			// Assignments are discarded, so the caption only ever comes from what the user types.
			set{}
		}

		/// <summary>
		/// Gets a reference representing the destination folder for the icon
		/// </summary>
		[RecipeArgument]
		public ProjectItem BitmapDestinationFolder
		{
			// The value is a ProjectItem because the Site setter gives this editor that ValueType
			// and a ProjectItemConverter.
			get{ return (ProjectItem)veResourcesFolder.Value; }
			set 
			{
				// A null value leaves the current folder text in place.
				if (value != null)
				{
					TypeConverter tc = new ProjectItemConverter();
					// Fills the text box with the converted text instead of Value, so the editor
					// parses it back through its converter.
					veResourcesFolder.TextBox.Text = tc.ConvertTo(value, typeof(string)) as string;
				}
			}
		}

		/// <summary>
		/// Gets the path of the bitmap
		/// </summary>
		[RecipeArgument]
		public string BitmapFileName
		{
			get{return (string)veToolWindowIcon.Value; }
			set
			{
				// A null file name is ignored and the existing text stays.
				if (value!=null)
				{
					veToolWindowIcon.TextBox.Text=value;
				}
			}

		}

		/// <summary>
		/// Gets a reference to the resource file in Solution Explorer
		/// </summary>
		[RecipeArgument]
		public ProjectItem ResxProjectItem
		{
			// Like BitmapDestinationFolder, this relies on the ProjectItem value type and
			// converter set in the Site setter.
			get{return (ProjectItem)veResxProjectItem.Value; }
			set
			{
				// A null value leaves the current resource file text in place.
				if (value!=null)
				{
					TypeConverter tc = new ProjectItemConverter();
					veResxProjectItem.TextBox.Text = tc.ConvertTo(value, typeof(string)) as string;
				}
			}
		}
		#endregion

		#region IWizardPage implicit interface implementation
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
				// Must run before the editors are set up, since each one is added to
				// base.Site.Container.
				base.Site = value;
				// With a null site, all editor setup is skipped and the editors keep the designer
				// settings: no value type, editor or converter.
				if (value != null)
                        {
                                //Turn on editing for Caption
                                veToolWindowCaption.BeginInit();
                                // The caption needs no editor or converter, only a string value
                                // type, so it is edited as plain text.
                                this.veToolWindowCaption.ValueType = typeof(string);
                                // Adding the editor to the container also gives the editor its own
                                // site inside that container.
                                base.Site.Container.Add(this.veToolWindowCaption);
                                veToolWindowCaption.EndInit();


					//Turn on editing for Project Folder Picker
					this.veResourcesFolder.BeginInit();
					this.veResourcesFolder.ValueType=typeof(ProjectItem);
					base.Site.Container.Add(this.veResourcesFolder);
					// A solution picker lets the user choose the folder from the open solution
					// instead of typing it.
					SolutionPickerEditor spe = new SolutionPickerEditor();
					// configure editor
					StringDictionary sd = new StringDictionary();
					// Restricts the picker to project folders through a type named by string,
					// which must match the type's real name and assembly.
					sd.Add("UnboundReferenceType", "VSSDKAssist.Assets.References.VisualStudio.ProjectFolderReference, VSSDKAssist.Assets");
					spe.Configure(sd);
					this.veResourcesFolder.EditorInstance = spe;
					// configure converter instance
					this.veResourcesFolder.ConverterInstance = new ProjectItemConverter();
					// From here on, a value picked or typed is turned into a ProjectItem by the
					// converter above.
					this.veResourcesFolder.EndInit();

					//Turn on editing for Resource File Picker
					this.veResxProjectItem.BeginInit();
					this.veResxProjectItem.ValueType=typeof(ProjectItem);
					base.Site.Container.Add(this.veResxProjectItem);
					SolutionPickerEditor spe2 = new SolutionPickerEditor();
					// configure editor
					StringDictionary sd2 = new StringDictionary();
					// Uses a different reference type from the folder picker, so only resource
					// files can be chosen here.
					sd2.Add("UnboundReferenceType", "VSSDKAssist.Recipes.Common.References.ResxProjectItemReference, VSSDKAssist");
					spe2.Configure(sd2);
					this.veResxProjectItem.EditorInstance = spe2;
					// configure converter instance
					this.veResxProjectItem.ConverterInstance = new ProjectItemConverter();
					// The resource file editor now produces ProjectItem values, just as the folder
					// editor does.
					this.veResxProjectItem.EndInit();

					//Turn on editing for icon
					this.veToolWindowIcon.BeginInit();
					// Each editor is configured between BeginInit and EndInit so its type, editor
					// and converter take effect together.
					veToolWindowIcon.ValueType=typeof(string);
					base.Site.Container.Add(this.veToolWindowIcon);
					// This editor has no converter, so the chosen path stays a plain string. That
					// string is also used for the preview image.
					FileChooserEditor fce = new FileChooserEditor();
					StringDictionary s = new StringDictionary();
					// The dialog title and file filter come from the project's resource strings.
					s.Add("Title", VSSDKAssist.Properties.Resources.BitmapChooserTitle);
					s.Add("Filter", VSSDKAssist.Properties.Resources.BitmapChooserFilter);
					fce.Configure(s);
					this.veToolWindowIcon.EditorInstance = fce;
					this.veToolWindowIcon.EndInit();
				}
			}
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Runs once from the wizard constructor, right after InitializeComponent.
		/// </summary>
		private void SetControls()
		{
		    // Starts with an empty preview until a bitmap is chosen.
		    pctIconPreview.ImageLocation = string.Empty;
		}
		#endregion
		#region Event Handlers
		private void veToolWindowCaption_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			string selectedValue = (string)veToolWindowCaption.Value;
			// Pushes each edit into the dictionary under the argument name, keeping the recipe
			// value in step with the text box.
			DictionaryService.SetValue("ToolWindowCaption", selectedValue);
		}

		private void veResourcesFolder_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			ProjectItem selectedValue = (ProjectItem)veResourcesFolder.Value;
			// There is no null check here, so a null Value is stored as null.
			DictionaryService.SetValue("BitmapDestinationFolder", selectedValue);
		}

		private void veToolWindowIcon_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			string selectedValue = (string)veToolWindowIcon.Value;
			// The dictionary is updated before the preview, so a failed image load does not stop
			// the argument value from being set.
			DictionaryService.SetValue("BitmapFileName", selectedValue);
		     // The preview loads from the chosen path as typed or picked.
		     pctIconPreview.ImageLocation = selectedValue;
		}

		private void veResxProjectItem_ValueChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			ProjectItem selectedValue = (ProjectItem)veResxProjectItem.Value;
			// Publishes the selected resource file under the ResxProjectItem argument name.
			DictionaryService.SetValue("ResxProjectItem", selectedValue);
		}

		private void pctToolWindowTitle_Click(object sender, EventArgs e)
		{
			// Looks up the help image by the resource name "ToolWindowTitle".
			Bitmap image = CustomPageHelper.GetBitmapResource("ToolWindowTitle");
			// Shows the help dialog only if the image resource exists.
			if (image != null)
			{
				// The using block disposes the modal dialog after the user closes it.
				using (InfoForm dialog = new InfoForm(image))
					dialog.ShowDialog();
			}
		}
		#endregion

                protected override void Dispose( bool disposing )
                {
                        // Child components are released only on an explicit Dispose call, not
                        // during finalization.
                        if( disposing && components != null )
                        {
                                components.Dispose();
                        }
                        base.Dispose( disposing );
                }

                /// <summary>
                /// Creates every control and applies layout and text from the resource file. It
                /// also hooks the four ValueChanged handlers and the help-image click. All setup
                /// runs inside BeginInit/EndInit and SuspendLayout/ResumeLayout so that nothing
                /// reacts halfway through.
                /// </summary>
                private void InitializeComponent()
                {
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CreateVSToolWindowCP2 ) );
                        this.veToolWindowCaption = new Microsoft.Practices.WizardFramework.ValueEditor();
                        this.veResourcesFolder = new Microsoft.Practices.WizardFramework.ValueEditor();
                        this.lblCaption = new System.Windows.Forms.Label();
                        this.lblDestinationFolder = new System.Windows.Forms.Label();
                        this.lblToolWindowIcon = new System.Windows.Forms.Label();
                        this.veToolWindowIcon = new Microsoft.Practices.WizardFramework.ValueEditor();
                        this.label1 = new System.Windows.Forms.Label();
                        this.veResxProjectItem = new Microsoft.Practices.WizardFramework.ValueEditor();
                        this.pctIconPreview = new System.Windows.Forms.PictureBox();
                        this.pctToolWindowTitle = new System.Windows.Forms.PictureBox();
                        ( (System.ComponentModel.ISupportInitialize)( this.veToolWindowCaption ) ).BeginInit();
                        ( (System.ComponentModel.ISupportInitialize)( this.veResourcesFolder ) ).BeginInit();
                        ( (System.ComponentModel.ISupportInitialize)( this.veToolWindowIcon ) ).BeginInit();
                        ( (System.ComponentModel.ISupportInitialize)( this.veResxProjectItem ) ).BeginInit();
                        ( (System.ComponentModel.ISupportInitialize)( this.pctIconPreview ) ).BeginInit();
                        ( (System.ComponentModel.ISupportInitialize)( this.pctToolWindowTitle ) ).BeginInit();
                        ( (System.ComponentModel.ISupportInitialize)( this ) ).BeginInit();
                        this.SuspendLayout();
                        // 
                        // infoPanel
                        // 
                        resources.ApplyResources( this.infoPanel, "infoPanel" );
                        // 
                        // veToolWindowCaption
                        // 
                        this.veToolWindowCaption.BackColor = System.Drawing.SystemColors.Window;
                        this.veToolWindowCaption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.veToolWindowCaption.ConverterInstance = null;
                        this.veToolWindowCaption.EditorInstance = null;
                        this.veToolWindowCaption.EditorType = null;
                        this.veToolWindowCaption.ForeColor = System.Drawing.SystemColors.WindowText;
                        resources.ApplyResources( this.veToolWindowCaption, "veToolWindowCaption" );
                        this.veToolWindowCaption.Name = "veToolWindowCaption";
                        this.veToolWindowCaption.ReadOnly = false;
                        this.veToolWindowCaption.ToolTip = "The title that appears on the tool window";
                        this.veToolWindowCaption.ValueRequired = false;
                        this.veToolWindowCaption.ValueType = null;
                        this.veToolWindowCaption.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler( this.veToolWindowCaption_ValueChanged );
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
                        // lblCaption
                        // 
                        resources.ApplyResources( this.lblCaption, "lblCaption" );
                        this.lblCaption.Name = "lblCaption";
                        // 
                        // lblDestinationFolder
                        // 
                        resources.ApplyResources( this.lblDestinationFolder, "lblDestinationFolder" );
                        this.lblDestinationFolder.Name = "lblDestinationFolder";
                        // 
                        // lblToolWindowIcon
                        // 
                        resources.ApplyResources( this.lblToolWindowIcon, "lblToolWindowIcon" );
                        this.lblToolWindowIcon.Name = "lblToolWindowIcon";
                        // 
                        // veToolWindowIcon
                        // 
                        this.veToolWindowIcon.BackColor = System.Drawing.SystemColors.Window;
                        this.veToolWindowIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.veToolWindowIcon.ConverterInstance = null;
                        this.veToolWindowIcon.EditorInstance = null;
                        this.veToolWindowIcon.EditorType = null;
                        this.veToolWindowIcon.ForeColor = System.Drawing.SystemColors.WindowText;
                        resources.ApplyResources( this.veToolWindowIcon, "veToolWindowIcon" );
                        this.veToolWindowIcon.Name = "veToolWindowIcon";
                        this.veToolWindowIcon.ReadOnly = false;
                        this.veToolWindowIcon.ToolTip = "The icon that appears on the tool window. It must be a 16x16 bitmap file.";
                        this.veToolWindowIcon.ValueRequired = false;
                        this.veToolWindowIcon.ValueType = null;
                        this.veToolWindowIcon.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler( this.veToolWindowIcon_ValueChanged );
                        // 
                        // label1
                        // 
                        resources.ApplyResources( this.label1, "label1" );
                        this.label1.Name = "label1";
                        // 
                        // veResxProjectItem
                        // 
                        this.veResxProjectItem.BackColor = System.Drawing.SystemColors.Window;
                        this.veResxProjectItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.veResxProjectItem.ConverterInstance = null;
                        this.veResxProjectItem.EditorInstance = null;
                        this.veResxProjectItem.EditorType = null;
                        this.veResxProjectItem.ForeColor = System.Drawing.SystemColors.WindowText;
                        resources.ApplyResources( this.veResxProjectItem, "veResxProjectItem" );
                        this.veResxProjectItem.Name = "veResxProjectItem";
                        this.veResxProjectItem.ReadOnly = false;
                        this.veResxProjectItem.ToolTip = "The VS package resource file where the icon is going to be added";
                        this.veResxProjectItem.ValueRequired = false;
                        this.veResxProjectItem.ValueType = null;
                        this.veResxProjectItem.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler( this.veResxProjectItem_ValueChanged );
                        // 
                        // pctIconPreview
                        // 
                        this.pctIconPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        resources.ApplyResources( this.pctIconPreview, "pctIconPreview" );
                        this.pctIconPreview.Name = "pctIconPreview";
                        this.pctIconPreview.TabStop = false;
                        // 
                        // pctToolWindowTitle
                        // 
                        this.pctToolWindowTitle.Cursor = System.Windows.Forms.Cursors.Hand;
                        this.pctToolWindowTitle.Image = global::VSSDKAssist.Properties.Resources.Information;
                        resources.ApplyResources( this.pctToolWindowTitle, "pctToolWindowTitle" );
                        this.pctToolWindowTitle.Name = "pctToolWindowTitle";
                        this.pctToolWindowTitle.TabStop = false;
                        this.pctToolWindowTitle.Click += new System.EventHandler( this.pctToolWindowTitle_Click );
                        // 
                        // $this
                        // 
                        resources.ApplyResources( this, "$this" );
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.Controls.Add( this.pctToolWindowTitle );
                        this.Controls.Add( this.pctIconPreview );
                        this.Controls.Add( this.label1 );
                        this.Controls.Add( this.veResxProjectItem );
                        this.Controls.Add( this.lblDestinationFolder );
                        this.Controls.Add( this.lblToolWindowIcon );
                        this.Controls.Add( this.lblCaption );
                        this.Controls.Add( this.veResourcesFolder );
                        this.Controls.Add( this.veToolWindowIcon );
                        this.Controls.Add( this.veToolWindowCaption );
                        this.Name = "CreateVSToolWindowCP2";
                        this.Controls.SetChildIndex( this.veToolWindowCaption, 0 );
                        this.Controls.SetChildIndex( this.veToolWindowIcon, 0 );
                        this.Controls.SetChildIndex( this.veResourcesFolder, 0 );
                        this.Controls.SetChildIndex( this.lblCaption, 0 );
                        this.Controls.SetChildIndex( this.lblToolWindowIcon, 0 );
                        this.Controls.SetChildIndex( this.lblDestinationFolder, 0 );
                        this.Controls.SetChildIndex( this.infoPanel, 0 );
                        this.Controls.SetChildIndex( this.veResxProjectItem, 0 );
                        this.Controls.SetChildIndex( this.label1, 0 );
                        this.Controls.SetChildIndex( this.pctIconPreview, 0 );
                        this.Controls.SetChildIndex( this.pctToolWindowTitle, 0 );
                        ( (System.ComponentModel.ISupportInitialize)( this.veToolWindowCaption ) ).EndInit();
                        ( (System.ComponentModel.ISupportInitialize)( this.veResourcesFolder ) ).EndInit();
                        ( (System.ComponentModel.ISupportInitialize)( this.veToolWindowIcon ) ).EndInit();
                        ( (System.ComponentModel.ISupportInitialize)( this.veResxProjectItem ) ).EndInit();
                        ( (System.ComponentModel.ISupportInitialize)( this.pctIconPreview ) ).EndInit();
                        ( (System.ComponentModel.ISupportInitialize)( this.pctToolWindowTitle ) ).EndInit();
                        ( (System.ComponentModel.ISupportInitialize)( this ) ).EndInit();
                        this.ResumeLayout( false );
                        this.PerformLayout();

                }
        }
}
