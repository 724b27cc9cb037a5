using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;

namespace VSSDKAssist.Platform.ToolWindows.UI
{
    /// <summary>
    /// A service of a package; Tag holds its ProvideServiceAttribute. Shown with the second image.
    /// </summary>
    public class ServiceNode : TreeNode
    {
        public ServiceNode(string name, ProvideServiceAttribute attribute)
            : base(name, 1, 1)
        {
            this.Tag = attribute;
        }
    }
}
