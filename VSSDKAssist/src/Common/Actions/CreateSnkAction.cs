/*
 * Generates a strong name key by running sn.exe with the -k switch, then adds the new file to the
 * given project. The tool is found in the Windows SDK bin folder, which is the Visual Studio
 * install path joined with the SDK bin path from CommonHelper. Project must be set before
 * execution; the key file name is optional and falls back to Key.snk.
 */
namespace VSSDKAssist.Recipes.Common.Actions
{
     /// <summary>
     /// Creates a strong name key file and adds it to the project.
     /// </summary>
     public class CreateSnkAction : VSSDKAssist.Assets.Actions.Base.ActionBase
     {
          private EnvDTE.Project project;
          /// <summary>
          /// Default key file name. It is joined to the project's directory, so a bare name such as
          /// Key.snk ends up beside the project file.
          /// </summary>
          private string snkFileName = "Key.snk";

          /// <summary>
          /// Gets/Sets the name of the key file.
          /// </summary>
          [Microsoft.Practices.RecipeFramework.InputAttribute(Required = false)]
          public string SnkFileName {
               get {
                    return this.snkFileName;
               }
               set {
                    this.snkFileName = value;
               }
          }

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
          /// The main execution method of the action.
          /// </summary>
          protected override void OnExecute()
          {
               using (VSSDKAssist.Assets.Actions.General.ExecuteProcessAction executeProcessAction = new VSSDKAssist.Assets.Actions.General.ExecuteProcessAction()) {
                    executeProcessAction.Site = Site;
                    string exePath = System.IO.Path.Combine(VSSDKAssist.Recipes.Common.Helpers.CommonHelper.GetVSInstallPath(), VSSDKAssist.Recipes.Common.Helpers.CommonHelper.GetWindowsSDKBinPath());
                    string fileName = System.IO.Path.Combine(exePath, "sn.exe");
                    // The key is written to the directory part of the project's FullPath property.
                    string projectPath = System.IO.Path.GetDirectoryName(project.Properties.Item("FullPath").Value.ToString());
                    string snkFile = System.IO.Path.Combine(projectPath, snkFileName);

                    // The path is quoted so that a project folder containing spaces still reaches
                    // sn.exe as a single argument.
                    executeProcessAction.Arguments = string.Format(System.Globalization.CultureInfo.CurrentCulture, "-k \"{0}\"", snkFile);
                    executeProcessAction.FileName = fileName;
                    executeProcessAction.Execute();
                    // Runs after Execute, so the key file already exists on disk when the project
                    // takes it in.
                    project.ProjectItems.AddFromFile(snkFile);
               }
          }
     }
}
