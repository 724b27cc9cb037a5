// Stand-in for the recipe framework's installer base: registers the guidance package of the
// installer's assembly with the framework, and removes that registration on uninstall.
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Microsoft.Win32;

namespace Microsoft.Practices.RecipeFramework
{
    public class ManifestInstaller : Installer
    {
        /// <summary>Key under HKEY_LOCAL_MACHINE that lists the registered guidance packages.</summary>
        private const string PackagesKey = @"SOFTWARE\RecipeFramework\GuidancePackages";

        private string PackageName
        {
            get { return GetType().Assembly.GetName().Name; }
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PackagesKey + @"\" + PackageName))
            {
                key.SetValue("Location", Path.GetDirectoryName(GetType().Assembly.Location));
            }
        }

        /// <summary>
        /// Both installutils call OnAfterUninstall (Mono's /u never calls Uninstall), so the
        /// registration is removed here.
        /// </summary>
        protected override void OnAfterUninstall(IDictionary savedState)
        {
            base.OnAfterUninstall(savedState);
            RemoveRegistration();
        }

        private void RemoveRegistration()
        {
            Registry.LocalMachine.DeleteSubKeyTree(PackagesKey + @"\" + PackageName, false);
        }
    }
}
