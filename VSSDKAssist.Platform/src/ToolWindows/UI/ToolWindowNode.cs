using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;

namespace VSSDKAssist.Platform.ToolWindows.UI
{
    /// <summary>
    /// A tool window of a package; Tag holds its ProvideToolWindowAttribute. Shown with the third image.
    /// </summary>
    public class ToolWindowNode : TreeNode
    {
        public ToolWindowNode(string name, ProvideToolWindowAttribute attribute)
            : base(name, 2, 2)
        {
            this.Tag = attribute;
        }
    }
}
