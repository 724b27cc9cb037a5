/*
 * Base wizard page that the custom recipe pages derive from. It lazily fetches the Visual Studio
 * DTE and the dictionary service from its site and caches them for subclasses. On load it puts the
 * product logo and title on the wizard, and it reads the package base path from the configuration
 * service. InitializeControls is an empty hook for subclasses to override.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.WizardFramework;
using EnvDTE;
using EnvDTE80;
using System.ComponentModel.Design;


using Microsoft.Practices.RecipeFramework;

namespace VSSDKAssist.Recipes.Common.CustomPages
{
    public class WizardPageBase : CustomWizardPage
    {
        public WizardPageBase()
            : base()
        {
        }

        public WizardPageBase(WizardForm wizard)
            : base(wizard)
        {
        }

        private EnvDTE.DTE visualStudio;
        /// <summary>
        /// Gets the Visual Studio DTE object.
        /// </summary>
        protected EnvDTE.DTE VisualStudio
        {
            get
            {
                // Only a non-null result is cached, so while GetService returns null each access
                // asks again.
                if (visualStudio == null)
                {
                    visualStudio = GetService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
                }

                return visualStudio;
            }
        }

        private System.ComponentModel.Design.IDictionaryService dictionaryService;
        /// <summary>
        /// Gets a reference to the DictionaryService
        /// </summary>
        protected System.ComponentModel.Design.IDictionaryService DictionaryService
        {
            get
            {
                // Uses the same lazy lookup as VisualStudio, and a null from GetService is not
                // kept.
                if (dictionaryService == null)
                {
                    dictionaryService = GetService(typeof(System.ComponentModel.Design.IDictionaryService)) as System.ComponentModel.Design.IDictionaryService;
                }

                return dictionaryService;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Branding is skipped in design mode, so the designer surface does not touch the
            // Wizard property or the logo resources.
            if (!DesignMode)
            {
                Logo = VSSDKAssist.Properties.Resources.VSSDKAssistLogo;
                Wizard.Title = VSSDKAssist.Properties.Resources.VSSDKAssist;
            }

            base.OnLoad(e);
        }



        /// <summary>
        /// Initializes the controls asociated with this page.
        /// </summary>
        protected virtual void InitializeControls()
        {
        }


        protected virtual string GetPackageBasePath()
        {
            // The site must provide an IConfigurationService; otherwise the as-cast yields null
            // and reading BasePath throws.
            Microsoft.Practices.RecipeFramework.Services.IConfigurationService configurationService =
                GetService(typeof(Microsoft.Practices.RecipeFramework.Services.IConfigurationService)) as Microsoft.Practices.RecipeFramework.Services.IConfigurationService;

            return configurationService.BasePath;
        }

    }


}
