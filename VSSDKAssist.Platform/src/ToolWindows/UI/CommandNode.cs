using System.Windows.Forms;

namespace VSSDKAssist.Platform.ToolWindows.UI
{
    /// <summary>
    /// A command of a package. The browser lists no commands yet.
    /// </summary>
    public class CommandNode : TreeNode
    {
    }
}
