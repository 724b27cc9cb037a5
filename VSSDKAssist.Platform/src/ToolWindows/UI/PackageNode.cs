using System;
using System.Windows.Forms;

namespace VSSDKAssist.Platform.ToolWindows.UI
{
    /// <summary>
    /// A package of the tree; Tag holds the package type. Shown with the first image.
    /// </summary>
    public class PackageNode : TreeNode
    {
        public PackageNode(string name, Type packageType)
            : base(name, 0, 0)
        {
            this.Tag = packageType;
        }
    }
}
