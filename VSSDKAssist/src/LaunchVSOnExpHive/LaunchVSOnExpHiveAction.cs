/*
 * Action that starts a new, maximized Visual Studio instance from the install folder with the
 * /rootSuffix Exp /RANU switches and returns without waiting for it to exit.
 */
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Diagnostics;
using EnvDTE;
using Microsoft.VisualStudio.Modeling;
using VSLangProj;

using System.IO;
using VSSDKAssist.Assets.Actions.Base;
using VSSDKAssist.Assets.Actions.General;

using VSSDKAssist.Recipes.Common.Helpers;

namespace VSSDKAssist.Recipes.LaunchVSOnExpHive
{
    public class LaunchVSOnExpHiveAction : ActionBase
    {
        protected override void OnExecute()
        {
            // Launching is handed to ExecuteProcessAction, which gets this action's site and is
            // disposed once Execute returns.
            using (ExecuteProcessAction processAction = new ExecuteProcessAction())
            {
                // Set action's site
                processAction.Site = Site;

                processAction.FileName = Path.Combine(CommonHelper.GetVSInstallPath(), "devenv.exe");
                processAction.Arguments = "/rootSuffix Exp /RANU";
                processAction.CreateWindow = true;
                processAction.WindowStyle = ProcessWindowStyle.Maximized;
                processAction.WaitForExit = false;

                processAction.Execute();
            }
        }
    }
}
