/*
 * Installs an AppDomain-wide resolver from the static constructor. The resolver answers requests
 * for the RegPkg assembly by loading regpkg.exe from the SDK's VisualStudioIntegration\Tools\Bin
 * folder, and it exists only once the class is first used.
 */
namespace VSSDKAssist.Recipes.Common.Helpers
{
     public static class VSIPPackageHelper
     {
          static VSIPPackageHelper()
          {
               System.AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolve;
          }

          private static System.Reflection.Assembly AssemblyResolve(object sender, System.ResolveEventArgs args)
          {
               System.Reflection.AssemblyName assemblyName = new System.Reflection.AssemblyName(args.Name);

               // Compares the simple name only, ignoring case, so a request for any version of
               // RegPkg gets the same file.
               if (string.Compare(assemblyName.Name, "RegPkg", true, System.Globalization.CultureInfo.CurrentCulture) == 0) {
                    string binFolder = System.IO.Path.Combine(VSSDKAssist.Recipes.Common.Helpers.CommonHelper.GetVSSdkInstallPath(), "VisualStudioIntegration\\Tools\\Bin");
                    string regpkgPath = System.IO.Path.Combine(binFolder, "regpkg.exe");
                    return System.Reflection.Assembly.LoadFrom(regpkgPath);
               }

               // Null hands every other assembly on to normal resolution.
               return null;
          }
     }
}
