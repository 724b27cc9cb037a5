/*
 * Second page of the flavor-project wizard, where the user picks a solution folder for the project
 * icon and the icon file itself, with a live preview of that file. When the page gets a site, it
 * configures both ValueEditors with picker editors and adds them to the site's container. Each
 * edit then goes through a ValueChanged handler into the dictionary service under the matching
 * recipe argument name. The two RecipeArgument properties read the editors' values back or prefill
 * their text. A help icon opens an InfoForm showing the "Project" bitmap resource.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.WizardFramework;
using Microsoft.Practices.RecipeFramework.Library.Editors;
using Microsoft.Practices.RecipeFramework.Library.Converters;
using VSLangProj;
using VSSDKAssist.Recipes.Common.CustomPages;
using VSSDKAssist.Assets.Editors;
using VSSDKAssist.Recipes.Common.Helpers;


namespace VSSDKAssist.Recipes.FlavorProject.CreateFlavorProject
{
    public partial class CreateFlavorProjectCP2 : WizardPageBase
    {
        /// <summary>
        /// This constructor does not create the controls; only the wizard constructor below calls
        /// InitializeComponent.
        /// </summary>
        public CreateFlavorProjectCP2() : base()
        {
        }

        public CreateFlavorProjectCP2(WizardForm wizard) : base(wizard)
        {
            // InitializeComponent must run first, because SetControls uses the preview PictureBox
            // that it creates.
            InitializeComponent();
            SetControls();            
        }

        [RecipeArgument]
        public ProjectItem IconDestinationFolder
        {
            // The editor's value is a ProjectItem once the Site setter has set its ValueType and
            // the ProjectItemConverter.
            get { return (ProjectItem)(veResourcesFolder.Value); }
            set 
            { 
                // A null argument is ignored, so prefilling never clears text already typed;
                // otherwise the item is turned into its string form for the text box.
                if (value != null) 
                { 
                    veResourcesFolder.TextBox.Text = new ProjectItemConverter().ConvertTo(value, typeof(string)) as string;                    
                } 
            }
        }

        [RecipeArgument]
        public string SourceIconFileName
        {
            get { return (string)veProjectIcon.Value; }
            set { if (value != null) veProjectIcon.TextBox.Text = value; }
        }


        public override ISite Site
        {
            get
            {
                return base.Site;
            }
            set
            {
                base.Site = value;

                // The editors are configured only when a real site is assigned, because they are
                // added to the site's container, and each setup is bracketed by BeginInit and
                // EndInit.
                if (value != null)
                {
                    veResourcesFolder.BeginInit();
                    veResourcesFolder.ValueType = typeof(ProjectItem);
                    Site.Container.Add(veResourcesFolder);
                    SolutionPickerEditor resourcesFolderEditor = new SolutionPickerEditor();
                    StringDictionary attributes = new StringDictionary();
                    attributes.Add("UnboundReferenceType", "VSSDKAssist.Assets.References.VisualStudio.ProjectFolderReference, VSSDKAssist.Assets");
                    resourcesFolderEditor.Configure(attributes);
                    veResourcesFolder.EditorInstance = resourcesFolderEditor;
                    veResourcesFolder.ConverterInstance = new ProjectItemConverter();
                    veResourcesFolder.EndInit();

                    veProjectIcon.BeginInit();
                    veProjectIcon.ValueType = typeof(string);
                    Site.Container.Add(veProjectIcon);
                    // The icon path stays a plain string, so unlike the folder editor no converter
                    // is set here.
                    FileChooserEditor projectIconEditor = new FileChooserEditor();
                    StringDictionary projectIconEditorAttr = new StringDictionary();
                    projectIconEditorAttr.Add("Title", VSSDKAssist.Properties.Resources.IconChooserTitle);
                    projectIconEditorAttr.Add("Filter", VSSDKAssist.Properties.Resources.IconChooserFilter);
                    projectIconEditor.Configure(projectIconEditorAttr);
                    veProjectIcon.EditorInstance = projectIconEditor;
                    veProjectIcon.EndInit();
                }
            }
        }

        private void SetControls()
        {
            // An empty location leaves the preview blank until an icon file is chosen.
            pctIconPreview.ImageLocation = string.Empty;
        }

        private void veResourcesFolder_ValueChanged(object sender, ComponentChangedEventArgs e)
        {
            ProjectItem projectItem = (ProjectItem)veResourcesFolder.Value;
            // Publishes the folder under the same name as the IconDestinationFolder argument, so
            // the dictionary holds it as soon as it is picked.
            DictionaryService.SetValue("IconDestinationFolder", projectItem);
        }

        private void veProjectIcon_ValueChanged(object sender, ComponentChangedEventArgs e)
        {
            string projectIcon = (string)veProjectIcon.Value;
            DictionaryService.SetValue("SourceIconFileName", projectIcon);
            // Setting ImageLocation makes the PictureBox load the chosen file as the preview.
            pctIconPreview.ImageLocation = projectIcon;            
        }

        private void pctIcon_Click(object sender, EventArgs e)
        {
            Bitmap bitmap = CustomPageHelper.GetBitmapResource("Project");
            // Nothing is shown when the "Project" bitmap isn't found; the using block disposes the
            // modal form after it closes.
            if (bitmap != null)
            {
                using (InfoForm form = new InfoForm(bitmap))
                    form.ShowDialog();
            }
        }

    }
}
