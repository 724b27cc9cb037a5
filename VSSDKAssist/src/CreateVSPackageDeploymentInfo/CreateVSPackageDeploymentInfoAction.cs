/*
 * Runs regpkg.exe from the Visual Studio SDK tools folder against the project's built assembly. It
 * writes a registration file or a WiX file, named after the chosen code class, into the project
 * directory. OnExecute builds the assembly path from the active configuration. GetArguments builds
 * the command line and, through its ref parameter, turns the bare class name into the full path of
 * the deployment file. An existing file that the project already contains is checked out and
 * regenerated in place; otherwise the file is generated and then added to the project.
 */
namespace VSSDKAssist.Recipes.CreateVSPackageDeploymentInfo
{
     /// <summary>
     /// Creates the registration or WiX deployment file of a VS package and adds it to the project.
     /// </summary>
     public class CreateVSPackageDeploymentInfoAction : VSSDKAssist.Assets.Actions.Base.ActionBase
     {
          private EnvDTE.Project project;
          private EnvDTE.CodeClass codeClass;
          private VSSDKAssist.Enums.DeploymentInfo deploymentInfo;
          private Microsoft.VisualStudio.Shell.RegistrationMethod registrationMethod;

          /// <summary>
          /// Gets/Sets the project.
          /// </summary>
          [Microsoft.Practices.RecipeFramework.InputAttribute(Required = true)]
          public EnvDTE.Project Project {
               get {
                    return this.project;
               }
               set {
                    this.project = value;
               }
          }

          /// <summary>
          /// Gets/Sets the codeClass.
          /// </summary>
          [Microsoft.Practices.RecipeFramework.InputAttribute(Required = true)]
          public EnvDTE.CodeClass CodeClass {
               get {
                    return this.codeClass;
               }
               set {
                    this.codeClass = value;
               }
          }

          /// <summary>
          /// Gets/Sets the DeploymentInfo.
          /// </summary>
          [Microsoft.Practices.RecipeFramework.InputAttribute(Required = true)]
          public VSSDKAssist.Enums.DeploymentInfo DeploymentInfo {
               get {
                    return this.deploymentInfo;
               }
               set {
                    this.deploymentInfo = value;
               }
          }

          /// <summary>
          /// Gets/Sets the RegistrationMethod.
          /// </summary>
          [Microsoft.Practices.RecipeFramework.InputAttribute(Required = true)]
          public Microsoft.VisualStudio.Shell.RegistrationMethod RegistrationMethod {
               get {
                    return this.registrationMethod;
               }
               set {
                    this.registrationMethod = value;
               }
          }

          /// <summary>
          /// The main execution method of the action.
          /// </summary>
          protected override void OnExecute()
          {
               // The assembly path is LocalPath + OutputPath + OutputFileName. For example,
               // "C:\Proj\" + "bin\Debug\" + "Pkg.dll" gives "C:\Proj\bin\Debug\Pkg.dll". An
               // absolute OutputPath replaces LocalPath, because Path.Combine drops earlier parts
               // when a later one is rooted.
               string outputPath = Project.ConfigurationManager.ActiveConfiguration.Properties.Item("OutputPath").Value.ToString();
               string projectLocalPath = Project.Properties.Item("LocalPath").Value.ToString();
               string outputFile = Project.Properties.Item("OutputFileName").Value.ToString();
               string assemblyFile = System.IO.Path.Combine(projectLocalPath, System.IO.Path.Combine(outputPath, outputFile));
               string projectPath = System.IO.Path.GetDirectoryName(Project.Properties.Item("FullPath").Value.ToString());
               // Holds only the class name at this point; GetArguments replaces it with the full
               // path of the deployment file, extension included.
               string deploymentFile = CodeClass.Name;

               // If the assembly has not been built yet, the action does nothing and raises no
               // error.
               if (System.IO.File.Exists(assemblyFile)) {
                    using (VSSDKAssist.Assets.Actions.General.ExecuteProcessAction executeProcessAction = new VSSDKAssist.Assets.Actions.General.ExecuteProcessAction()) {
                         executeProcessAction.Site = Site;
                         executeProcessAction.FileName = System.IO.Path.Combine(VSSDKAssist.Recipes.Common.Helpers.CommonHelper.GetVSSdkInstallPath(), System.IO.Path.Combine("VisualStudioIntegration\\Tools\\Bin", "regpkg.exe"));
                         // Must run before the existence check below, because it is what turns
                         // deploymentFile into a full path.
                         executeProcessAction.Arguments = GetArguments(assemblyFile, projectPath, ref deploymentFile);

                         // Both conditions are needed: the file must be on disk, and the project
                         // must already hold an item with that file name.
                         if (System.IO.File.Exists(deploymentFile) && Assets.Helpers.VSIPHelper.FindItemByName(Project.ProjectItems, System.IO.Path.GetFileName(deploymentFile), false) != null) {
                              // The existing file is checked out through TFSHelper before regpkg
                              // overwrites it.
                              VSSDKAssist.Assets.Helpers.TFSHelper.CheckOutFile(VisualStudio, deploymentFile);
                              executeProcessAction.Execute();
                         } else {
                              // This branch also covers a file that is on disk but not in the
                              // project; it is regenerated and then added.
                              executeProcessAction.Execute();
                              using (VSSDKAssist.Assets.Actions.VisualStudio.AddItemFromFileToProjectAction addItemFromFileToProjectAction = new VSSDKAssist.Assets.Actions.VisualStudio.AddItemFromFileToProjectAction()) {
                                   addItemFromFileToProjectAction.Site = Site;
                                   addItemFromFileToProjectAction.Project = Project;
                                   addItemFromFileToProjectAction.SourceFileName = deploymentFile;
                                   addItemFromFileToProjectAction.Execute();
                              }
                         }
                    }
               }
          }

          /// <summary>
          /// Builds the argument string in this order: registration switch, then /regfile: or
          /// /wixfile: with the output path, then the assembly path. For example, CodeBase,
          /// RegFile, class "MyPackage", project path "C:\My Proj" and assembly "C:\My
          /// Proj\bin\Pkg.dll" give /codebase /regfile:"C:\My Proj\MyPackage" plus RegExtension,
          /// followed by "C:\My Proj\bin\Pkg.dll" in quotes.
          /// </summary>
          private string GetArguments(string assemblyFile, string projectPath, ref string deploymentFile)
          {
               string output = string.Empty;

               // Quoting changes only this local copy; the caller's assemblyFile stays unquoted
               // because the parameter is passed by value.
               if (assemblyFile.Contains(" ")) {
                    assemblyFile = "\"" + assemblyFile + "\"";
               }

               switch (RegistrationMethod) {
                    case Microsoft.VisualStudio.Shell.RegistrationMethod.CodeBase:
                         output += "/codebase ";
                         break;
                    // Default and any unlisted method add no switch, so regpkg runs with its own
                    // default.
                    case Microsoft.VisualStudio.Shell.RegistrationMethod.Default:
                         output += "";
                         break;
                    case Microsoft.VisualStudio.Shell.RegistrationMethod.Assembly:
                         output += "/assembly ";
                         break;
                    default:
                         break;
               }

               switch (DeploymentInfo) {
                    case VSSDKAssist.Enums.DeploymentInfo.RegFile: {
                         deploymentFile = System.IO.Path.Combine(projectPath, deploymentFile + VSSDKAssist.Properties.Resources.RegExtension);
                         // deploymentFile keeps the unquoted path for the caller's File.Exists
                         // check and project lookup; only the copy used on the command line is
                         // quoted.
                         string regFile = deploymentFile;

                         if (regFile.Contains(" ")) {
                              regFile = "\"" + regFile + "\"";
                         }

                         output += string.Format(System.Globalization.CultureInfo.CurrentCulture, "/regfile:{0} {1}", regFile, assemblyFile);

                         break;
                    }
                    case VSSDKAssist.Enums.DeploymentInfo.WixFile: {
                         deploymentFile = System.IO.Path.Combine(projectPath, deploymentFile + VSSDKAssist.Properties.Resources.WixExtension);
                         string wixFile = deploymentFile;

                         if (wixFile.Contains(" ")) {
                              wixFile = "\"" + wixFile + "\"";
                         }

                         output += string.Format(System.Globalization.CultureInfo.CurrentCulture, "/wixfile:{0} {1}", wixFile, assemblyFile);

                         break;
                    }
                    // Any other DeploymentInfo value falls back to a registration file, exactly as
                    // RegFile does.
                    default: {
                         deploymentFile = System.IO.Path.Combine(projectPath, deploymentFile + VSSDKAssist.Properties.Resources.RegExtension);
                         string regFile = deploymentFile;

                         if (regFile.Contains(" ")) {
                              regFile = "\"" + regFile + "\"";
                         }

                         output += string.Format(System.Globalization.CultureInfo.CurrentCulture, "/regfile:{0} {1}", regFile, assemblyFile);

                         break;
                    }
               }

               return output;
          }
     }
}
