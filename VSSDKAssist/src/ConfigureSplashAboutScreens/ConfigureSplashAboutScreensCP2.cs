/*
 * Provides a wizard page that binds four recipe arguments to its controls: a splash checkbox, two
 * project-item pickers and an icon file chooser. The wizard constructor builds the controls and
 * sets their initial state. The Site setter then gives each ValueEditor its value type, container,
 * editor and converter. From then on, each change in a control is written straight into
 * DictionaryService under the matching argument name, and the icon choice also drives a preview
 * picture.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.RecipeFramework.Library.Converters;
using Microsoft.Practices.RecipeFramework.Library.Editors;
using Microsoft.Practices.WizardFramework;

using VSSDKAssist.Recipes.Common.CustomPages;
using VSSDKAssist.Recipes.Common.Helpers;
using VSSDKAssist.Recipes.Common.References;
using System.Drawing;

namespace VSSDKAssist.Recipes.ConfigureSplashAboutScreens
{
	public class ConfigureSplashAboutScreensCP2 : WizardPageBase
	{
		private IContainer components;
		private ErrorProvider errorProvider;
		private PictureBox pctIconPreview;
		private Label label1;
		private ValueEditor veResxProjectItem;
		private Label lblDestinationFolder;
		private Label lblAboutSplashIcon;
		private ValueEditor veResourcesFolder;
		private ValueEditor veAboutSplashIcon;
		private CheckBox chkSplash;
		private Label lblSplash1;
		private Label lblSplash3;
		private Label lblAbout1;
		private Label lblSplash4;
		private Label lblSplash2;
		private Label lblAbout2;
		private PictureBox pctSplashScreen;

		/// <summary>
		/// This constructor creates no controls, while the properties, handlers and Site setter all
		/// reach into them; they work only on an instance built through the wizard constructor.
		/// </summary>
		public ConfigureSplashAboutScreensCP2()
		{
		}

		public ConfigureSplashAboutScreensCP2(WizardForm wizard) : base(wizard)
		{
			// InitializeComponent must run first, because SetControls and the Site setter use the
			// controls it creates.
			InitializeComponent();
			SetControls();
		}

		#region custom page properties

		[RecipeArgument]
		public bool GenerateSplash
		{
			// Setting Checked to a different value raises CheckedChanged, so a set through this
			// property also toggles the splash labels and writes GenerateSplash to the dictionary.
			get { return chkSplash.Checked; }
			set { chkSplash.Checked = value; }
		}

		[RecipeArgument]
		public ProjectItem BitmapDestinationFolder
		{
			get { return (ProjectItem)veResourcesFolder.Value; }
			set
			{
				// A null value is ignored and the editor keeps its current text; a non-null item
				// is shown as the string that ProjectItemConverter produces for it.
				if (value != null)
				{
					ProjectItemConverter converter = new ProjectItemConverter();
					veResourcesFolder.TextBox.Text = converter.ConvertTo(value, typeof (string)) as string;
				}
			}
		}

		[RecipeArgument]
		public string BitmapFileName
		{
			get { return (string)veAboutSplashIcon.Value; }
			set
			{
				// A null file name leaves the current text in place.
				if (value != null)
					veAboutSplashIcon.TextBox.Text = value;
			}
		}

		[RecipeArgument]
		public ProjectItem ResxProjectItem
		{
			get { return (ProjectItem)veResxProjectItem.Value; }
			set
			{
				if (value != null)
				{
					ProjectItemConverter converter = new ProjectItemConverter();
					veResxProjectItem.TextBox.Text = converter.ConvertTo(value, typeof (string)) as string;
				}
			}
		}

		#endregion

		#region Implementation of ISite

		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		/// <returns>The <see cref="T:System.ComponentModel.ISite"/> object that represents the site of the component.
		/// </returns>
		public override ISite Site
		{
			get { return base.Site; }
			set
			{
				base.Site = value;
				// The editors are set up only once a non-null site exists, because each is added
				// to that site's container; each editor's type, picker and converter are set
				// between BeginInit and EndInit.
				if (value != null)
				{
					veResourcesFolder.BeginInit();

					//restrict the returned ValueType
					veResourcesFolder.ValueType = typeof(ProjectItem);

					//Add to the outer container
					base.Site.Container.Add(veResourcesFolder);
					SolutionPickerEditor editor = new SolutionPickerEditor();
					StringDictionary attributes = new StringDictionary();
					// The destination folder picker is restricted by a reference type named as a
					// string in the VSSDKAssist.Assets assembly, whereas the resx picker below
					// uses the assembly-qualified name of a type this code references directly.
					attributes.Add("UnboundReferenceType","VSSDKAssist.Assets.References.VisualStudio.ProjectFolderReference, VSSDKAssist.Assets");

					editor.Configure(attributes);
					veResourcesFolder.EditorInstance = editor;
					veResourcesFolder.ConverterInstance = new ProjectItemConverter();
					veResourcesFolder.EndInit();

					veResxProjectItem.BeginInit();
					//restrict the returned ValueType
					veResxProjectItem.ValueType = typeof(ProjectItem);
					//Add to the outer container
					base.Site.Container.Add(veResxProjectItem);
					SolutionPickerEditor editorResx = new SolutionPickerEditor();
					StringDictionary dictionaryResx = new StringDictionary();
					dictionaryResx.Add("UnboundReferenceType",typeof(ResxProjectItemReference).AssemblyQualifiedName);

					editorResx.Configure(dictionaryResx);
					veResxProjectItem.EditorInstance = editorResx;
					veResxProjectItem.ConverterInstance = new ProjectItemConverter();
					veResxProjectItem.EndInit();

					veAboutSplashIcon.BeginInit();
					//restrict the returned ValueType (we want from our ValueEditor to return a File Name)
					veAboutSplashIcon.ValueType = typeof(string);
					//Add to the outer container
					base.Site.Container.Add(veAboutSplashIcon);
					// Unlike the two project-item pickers, this editor gets no converter, and its
					// value is read back on this page as a plain string path.
					VSSDKAssist.Assets.Editors.FileChooserEditor editorIcon = new VSSDKAssist.Assets.Editors.FileChooserEditor();
					StringDictionary dictionaryIcon = new StringDictionary();
					dictionaryIcon.Add("Title", VSSDKAssist.Properties.Resources.IconChooserTitle);
					dictionaryIcon.Add("Filter", VSSDKAssist.Properties.Resources.IconChooserFilter);
					editorIcon.Configure(dictionaryIcon);
					veAboutSplashIcon.EditorInstance = editorIcon;
					veAboutSplashIcon.EndInit();
				}
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Sets the controls to their initial state
		/// </summary>
		private void SetControls()
		{
			//Clear the icon preview
			pctIconPreview.ImageLocation = string.Empty;

			//Splash screen explanation is not visible by default
			lblSplash1.Visible = false;
			lblSplash2.Visible = false;
			lblSplash3.Visible = false;
			lblSplash4.Visible = false;
		}

		/// <summary>
		/// ValueEditor that sets the destination folder was changed
		/// </summary>
		private void veResourcesFolder_ValueChanged(object sender, ComponentChangedEventArgs e)
		{
			// The dictionary keys used by these handlers match the RecipeArgument property names
			// on this page, so renaming a property means renaming its key here as well.
			ProjectItem pItem = (ProjectItem)veResourcesFolder.Value;
			this.DictionaryService.SetValue("BitmapDestinationFolder", pItem);
		}

		/// <summary>
		/// ValueEditor that sets the VSPackage resource file was changed
		/// </summary>
		private void veResxProjectItem_ValueChanged(object sender, ComponentChangedEventArgs e)
		{
			ProjectItem pItem = (ProjectItem)veResxProjectItem.Value;
			this.DictionaryService.SetValue("ResxProjectItem", pItem);
		}

		/// <summary>
		/// ValueEditor that sets the file name to be used as product icon was changed
		/// </summary>
		private void veAboutSplashIcon_ValueChanged(object sender, ComponentChangedEventArgs e)
		{
			string iconPath = (string)veAboutSplashIcon.Value;
			this.DictionaryService.SetValue("BitmapFileName", iconPath);
			// The preview follows whatever path was chosen; SetControls starts it empty.
			pctIconPreview.ImageLocation = iconPath;
		}

		/// <summary>
		/// Checkbox that toggles generating the splash screen information changed its status.
		/// </summary>
		private void chkSplash_CheckedChanged(object sender, EventArgs e)
		{
			// The four labels show only while the box is checked, mirroring the hidden state
			// SetControls gives them at start.
			lblSplash1.Visible = chkSplash.Checked;
			lblSplash2.Visible = chkSplash.Checked;
			lblSplash3.Visible = chkSplash.Checked;
			lblSplash4.Visible = chkSplash.Checked;

			this.DictionaryService.SetValue("GenerateSplash", chkSplash.Checked);
		}

		/// <summary>
		/// Splash screen preview was clicked
		/// </summary>
		private void pctSplashScreen_Click(object sender, EventArgs e)
		{
			// If the bitmap resource is not found, nothing is shown; otherwise the form is
			// disposed as soon as its modal dialog closes.
			Bitmap splashScreen = CustomPageHelper.GetBitmapResource("VSSplash");
			if (splashScreen != null)
			{
				using (InfoForm iForm = new InfoForm(splashScreen))
					iForm.ShowDialog();
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here, which owns errorProvider; the child
			// controls are disposed by the base Control.Dispose.
			if (disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Designer layout: each ValueEditor is wired to its ValueChanged handler but left with no
		/// value type, editor or converter, which the Site setter supplies later.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureSplashAboutScreensCP2));
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.pctIconPreview = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.veResxProjectItem = new Microsoft.Practices.WizardFramework.ValueEditor();
			this.lblDestinationFolder = new System.Windows.Forms.Label();
			this.lblAboutSplashIcon = new System.Windows.Forms.Label();
			this.veResourcesFolder = new Microsoft.Practices.WizardFramework.ValueEditor();
			this.veAboutSplashIcon = new Microsoft.Practices.WizardFramework.ValueEditor();
			this.chkSplash = new System.Windows.Forms.CheckBox();
			this.lblSplash1 = new System.Windows.Forms.Label();
			this.lblSplash3 = new System.Windows.Forms.Label();
			this.lblAbout1 = new System.Windows.Forms.Label();
			this.lblSplash2 = new System.Windows.Forms.Label();
			this.lblSplash4 = new System.Windows.Forms.Label();
			this.lblAbout2 = new System.Windows.Forms.Label();
			this.pctSplashScreen = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctIconPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.veResxProjectItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.veResourcesFolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.veAboutSplashIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctSplashScreen)).BeginInit();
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
			// pctIconPreview
			// 
			this.pctIconPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.pctIconPreview, "pctIconPreview");
			this.pctIconPreview.Name = "pctIconPreview";
			this.pctIconPreview.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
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
			resources.ApplyResources(this.veResxProjectItem, "veResxProjectItem");
			this.veResxProjectItem.Name = "veResxProjectItem";
			this.veResxProjectItem.ReadOnly = false;
			this.veResxProjectItem.ToolTip = "The VS package resource file where the icon is going to be added";
			this.veResxProjectItem.ValueRequired = false;
			this.veResxProjectItem.ValueType = null;
			this.veResxProjectItem.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veResxProjectItem_ValueChanged);
			// 
			// lblDestinationFolder
			// 
			resources.ApplyResources(this.lblDestinationFolder, "lblDestinationFolder");
			this.lblDestinationFolder.Name = "lblDestinationFolder";
			// 
			// lblAboutSplashIcon
			// 
			resources.ApplyResources(this.lblAboutSplashIcon, "lblAboutSplashIcon");
			this.lblAboutSplashIcon.Name = "lblAboutSplashIcon";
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
			// veAboutSplashIcon
			// 
			this.veAboutSplashIcon.BackColor = System.Drawing.SystemColors.Window;
			this.veAboutSplashIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.veAboutSplashIcon.ConverterInstance = null;
			this.veAboutSplashIcon.EditorInstance = null;
			this.veAboutSplashIcon.EditorType = null;
			this.veAboutSplashIcon.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.veAboutSplashIcon, "veAboutSplashIcon");
			this.veAboutSplashIcon.Name = "veAboutSplashIcon";
			this.veAboutSplashIcon.ReadOnly = false;
			this.veAboutSplashIcon.ToolTip = "The icon that appears on the about/splash screens. It must be a 32x32 ico file.";
			this.veAboutSplashIcon.ValueRequired = false;
			this.veAboutSplashIcon.ValueType = null;
			this.veAboutSplashIcon.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veAboutSplashIcon_ValueChanged);
			// 
			// chkSplash
			// 
			resources.ApplyResources(this.chkSplash, "chkSplash");
			this.chkSplash.Name = "chkSplash";
			this.chkSplash.UseVisualStyleBackColor = true;
			this.chkSplash.CheckedChanged += new System.EventHandler(this.chkSplash_CheckedChanged);
			// 
			// lblSplash1
			// 
			resources.ApplyResources(this.lblSplash1, "lblSplash1");
			this.lblSplash1.Name = "lblSplash1";
			// 
			// lblSplash3
			// 
			resources.ApplyResources(this.lblSplash3, "lblSplash3");
			this.lblSplash3.Name = "lblSplash3";
			// 
			// lblAbout1
			// 
			resources.ApplyResources(this.lblAbout1, "lblAbout1");
			this.lblAbout1.Name = "lblAbout1";
			// 
			// lblSplash2
			// 
			resources.ApplyResources(this.lblSplash2, "lblSplash2");
			this.lblSplash2.Name = "lblSplash2";
			// 
			// lblSplash4
			// 
			resources.ApplyResources(this.lblSplash4, "lblSplash4");
			this.lblSplash4.Name = "lblSplash4";
			// 
			// lblAbout2
			// 
			resources.ApplyResources(this.lblAbout2, "lblAbout2");
			this.lblAbout2.Name = "lblAbout2";
			// 
			// pctSplashScreen
			// 
			this.pctSplashScreen.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pctSplashScreen.Image = global::VSSDKAssist.Properties.Resources.Information;
			resources.ApplyResources(this.pctSplashScreen, "pctSplashScreen");
			this.pctSplashScreen.Name = "pctSplashScreen";
			this.pctSplashScreen.TabStop = false;
			this.pctSplashScreen.Click += new System.EventHandler(this.pctSplashScreen_Click);
			// 
			// ConfigureSplashAboutScreensCP2
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pctSplashScreen);
			this.Controls.Add(this.lblAbout2);
			this.Controls.Add(this.lblSplash4);
			this.Controls.Add(this.lblSplash2);
			this.Controls.Add(this.lblAbout1);
			this.Controls.Add(this.lblSplash3);
			this.Controls.Add(this.lblSplash1);
			this.Controls.Add(this.chkSplash);
			this.Controls.Add(this.pctIconPreview);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.veResxProjectItem);
			this.Controls.Add(this.lblDestinationFolder);
			this.Controls.Add(this.lblAboutSplashIcon);
			this.Controls.Add(this.veResourcesFolder);
			this.Controls.Add(this.veAboutSplashIcon);
			this.Name = "ConfigureSplashAboutScreensCP2";
			this.Controls.SetChildIndex(this.infoPanel, 0);
			this.Controls.SetChildIndex(this.veAboutSplashIcon, 0);
			this.Controls.SetChildIndex(this.veResourcesFolder, 0);
			this.Controls.SetChildIndex(this.lblAboutSplashIcon, 0);
			this.Controls.SetChildIndex(this.lblDestinationFolder, 0);
			this.Controls.SetChildIndex(this.veResxProjectItem, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.pctIconPreview, 0);
			this.Controls.SetChildIndex(this.chkSplash, 0);
			this.Controls.SetChildIndex(this.lblSplash1, 0);
			this.Controls.SetChildIndex(this.lblSplash3, 0);
			this.Controls.SetChildIndex(this.lblAbout1, 0);
			this.Controls.SetChildIndex(this.lblSplash2, 0);
			this.Controls.SetChildIndex(this.lblSplash4, 0);
			this.Controls.SetChildIndex(this.lblAbout2, 0);
			this.Controls.SetChildIndex(this.pctSplashScreen, 0);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctIconPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.veResxProjectItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.veResourcesFolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.veAboutSplashIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctSplashScreen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
