/*
 * Finds package types through PackageTypeLocator and shows them in a tree, each package with a
 * Services branch and a ToolWindows branch built from its VS SDK registration attributes.
 * Selecting a node shows one of four group boxes, which are docked to fill the same area, and
 * fills it from the Type or attribute the node carries in its Tag. Every Load method first hides
 * all boxes and then shows its own, so only one is visible at a time. Attributes are read by
 * reflection through GetAttribute and GetAttributes, and serviceProvider is shared by the tree
 * refresh and the package details lookup.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using VSSDKAssist.Platform.Enums;
using VSSDKAssist.Platform.Helpers;
using VSSDKAssist.Platform.ToolWindows.UI;
using System.Drawing;

namespace VSSDKAssist.Platform.ToolWindows
{
    public partial class PackageBrowserControl : UserControl
    {
        /// <summary>
        /// Left null by the parameterless constructor. It is read when the tree is refreshed and
        /// when a package's product registration is resolved through DTE.
        /// </summary>
        private IServiceProvider serviceProvider;

        /// <summary>
        /// Builds the controls without a service provider, so serviceProvider stays null.
        /// </summary>
        public PackageBrowserControl()
        {
            InitializeComponent();
        }

        public PackageBrowserControl(IServiceProvider provider)
        {
            this.serviceProvider = provider;
            InitializeComponent();
        }

        /// <summary>
        /// SetControls runs first so that drawing mode and default image indexes are in place
        /// before RefreshTree creates any nodes.
        /// </summary>
        private void PackageBrowserControl_Load(object sender, EventArgs e)
        {
            SetControls();
            RefreshTree();
        }

        private void tsRefresh_Click(object sender, EventArgs e)
        {
            RefreshTree();
        }

        /// <summary>
        /// Dispatches on the node's runtime type. The "Packages", "Services" and "ToolWindows"
        /// category nodes are plain TreeNodes, so they reach the else branch and hide every detail
        /// box.
        /// </summary>
        private void trvPackageAssets_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node is PackageNode)
            {
                LoadPackageInformation(e.Node);
            }
            else if (e.Node is ServiceNode)
            {
                LoadServiceInformation(e.Node);
            }
            else if (e.Node is ToolWindowNode)
            {
                LoadToolWindowInformation(e.Node);
            }
            else if (e.Node is CommandNode)
            {
                // Command nodes carry no data here; the command box is only made visible.
                LoadCommandInformation();
            }
            else
            {
                this.ShowInformationGroupBoxes(false);
            }
        }

        private void SetControls()
        {
            this.trvPackageAssets.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            // Images.Count is one past the last valid index. With the four images the designer
            // adds, both indexes become 4, so a node given no explicit index points at no image.
            this.trvPackageAssets.ImageIndex = this.trvPackageAssets.ImageList.Images.Count;
            this.trvPackageAssets.SelectedImageIndex = this.trvPackageAssets.ImageList.Images.Count;
        }

        private void ShowInformationGroupBoxes(bool show)
        {
            this.grpPackageInformation.Visible = show;
            this.grpServiceInformation.Visible = show;
            this.grpToolwindowInformation.Visible = show;
            this.grpCommandInformation.Visible = show;
        }

        #region Tree Render Methods

        /// <summary>
        /// Replaces the whole tree. A single "Packages" root gets one PackageNode per type, each
        /// with a Services and a ToolWindows child, and the root is fully expanded.
        /// </summary>
        private void RenderTree(IList<Type> packageTypes)
        {
            this.trvPackageAssets.Nodes.Clear();
            // An image index of -1 keeps category nodes off the list's images.
            TreeNode packages = new TreeNode("Packages", -1, -1);
            foreach (Type packageType in packageTypes)
            {
                PackageNode package = new PackageNode(packageType.Name, packageType);
                package.Nodes.Add(this.GetServicesNodes(packageType));
                package.Nodes.Add(this.GetToolWindowNodes(packageType));
                packages.Nodes.Add(package);
            }
            this.trvPackageAssets.Nodes.Add(packages);
            this.trvPackageAssets.Nodes[0].ExpandAll();
        }

        private TreeNode GetServicesNodes(Type packageType)
        {
            TreeNode node = new TreeNode("Services", -1, -1);
            // inherit is true, so services declared on base package classes are listed as well.
            ProvideServiceAttribute[] serviceAttributes = GetAttributes<ProvideServiceAttribute>(packageType, true);
            foreach (ProvideServiceAttribute serviceAttribute in serviceAttributes)
            {
                // The tree shows ServiceName, while the detail box later shows the name of the
                // service Type, so the two texts can differ.
                ServiceNode service = new ServiceNode(serviceAttribute.ServiceName, serviceAttribute);
                node.Nodes.Add(service);
            }
            return node;
        }

        private TreeNode GetToolWindowNodes(Type packageType)
        {
            TreeNode node = new TreeNode("ToolWindows", -1, -1);
            ProvideToolWindowAttribute[] toolWindowAttributes = GetAttributes<ProvideToolWindowAttribute>(packageType, true);
            foreach (ProvideToolWindowAttribute toolWindowAttribute in toolWindowAttributes)
            {
                // The tool type's name is both the node text and the key that
                // LoadToolWindowInformation matches against visibility attributes.
                ToolWindowNode toolWindow = new ToolWindowNode(toolWindowAttribute.ToolType.Name, toolWindowAttribute);
                node.Nodes.Add(toolWindow);
            }
            return node;
        }

        private TreeNode GetCommandsNodes()
        {
            TreeNode node = new TreeNode("Commands", -1, -1);
            return node;
        }

        #endregion

        #region Tree Refresh Methods
        /// <summary>
        /// Any selection is lost when the tree is rebuilt or cleared, so the detail boxes are
        /// hidden first. With zero package types the tree is simply emptied.
        /// </summary>
        private void RefreshTree()
        {
            var packageTypeLocator = new PackageTypeLocator(this.serviceProvider);
            var packageTypes = packageTypeLocator.LocatePackage();
            this.ShowInformationGroupBoxes(false);

            if (packageTypes.Count > 0)
            {
                RenderTree(packageTypes);
            }
            else
            {
                this.trvPackageAssets.Nodes.Clear();
            }
        }
        #endregion

        #region Load Data in Information Group Boxes

        private void LoadPackageInformation(TreeNode node)
        {
            // Fields below are cleared, then written only when their attribute is found.
            this.ShowInformationGroupBoxes(false);
            this.grpPackageInformation.Visible = true;

            // If Tag is not a Type, the package box is still shown, but it keeps whatever values
            // it held before.
            var packageType = node.Tag as Type;
            if (packageType != null)
            {
                // GetAttribute yields null when the attribute appears zero times or more than
                // once, and both cases leave the field empty.
                DefaultRegistryRootAttribute attribute = GetAttribute<DefaultRegistryRootAttribute>(packageType, true);
                this.txtRegistryRoot.Text = string.Empty;
                if (attribute != null)
                {
                    this.txtRegistryRoot.Text = attribute.Root;
                }

                // The "D" format gives 32 hex digits in 8-4-4-4-12 hyphenated groups, shown here
                // in uppercase.
                this.txtPackageGuid.Text = packageType.GUID.ToString("D").ToUpper();

                ProvideLoadKeyAttribute loadKeyAttribute = GetAttribute<ProvideLoadKeyAttribute>(packageType, true);
                this.txtPackageMinimumVSEdition.Text = string.Empty;
                this.txtVersion.Text = string.Empty;
                this.txtProductName.Text = string.Empty;
                this.txtCompanyName.Text = string.Empty;
                if (loadKeyAttribute != null)
                {
                    this.txtPackageMinimumVSEdition.Text = loadKeyAttribute.MinimumEdition;
                    this.txtVersion.Text = loadKeyAttribute.ProductVersion;
                    this.txtProductName.Text = loadKeyAttribute.ProductName;
                    this.txtCompanyName.Text = loadKeyAttribute.CompanyName;

                }

                InstalledProductRegistrationAttribute installedProductRegistrationAttribute = GetAttribute<InstalledProductRegistrationAttribute>(packageType, true);
                this.txtDetailedInformation.Text = string.Empty;
                this.pctPackageIcon.Image = null;
                if (installedProductRegistrationAttribute != null)
                {
                    // Details and icon are resolved only when an item named "VsPackage.resx" is
                    // found in the open solution. Its full path is then handed to ResxHelper for
                    // each lookup.
                    DTE dte = serviceProvider.GetService(typeof(DTE)) as DTE;
                    ProjectItem item = dte.Solution.FindProjectItem("VsPackage.resx");
                    if (item != null)
                    {
                        string itemPath = item.Properties.Item("FullPath").Value.ToString();

                        string productDetailsKey = installedProductRegistrationAttribute.ProductDetails;
                        if (productDetailsKey != null)
                        {
                            // Every '#' is removed to form the resource key; for example, "#110"
                            // becomes "110".
                            productDetailsKey = productDetailsKey.Replace("#", "");
                            string detailedInformationValue = ResxHelper.GetResxValueById<string>(this.serviceProvider, itemPath, productDetailsKey);
                            this.txtDetailedInformation.Text = detailedInformationValue;
                        }

                        // The integer icon ID is turned into a string key, so 400 looks up "400".
                        // When nothing comes back, the picture box stays cleared.
                        Bitmap iconValue = ResxHelper.GetResxValueById<Bitmap>(this.serviceProvider, itemPath, installedProductRegistrationAttribute.IconResourceID.ToString());
                        if (iconValue != null)
                        {
                            this.pctPackageIcon.Image = iconValue;
                        }
                    }
                }

                // Any number of autoload attributes above zero checks the box and shows the text
                // field. With none, the field is hidden and emptied.
                ProvideAutoLoadAttribute[] autoLoadAttributes = GetAttributes<ProvideAutoLoadAttribute>(packageType, true);
                if (autoLoadAttributes.Length > 0)
                {
                    this.chkAutoload.Checked = true;

                    this.txtAutoLoad.Visible = true;
                    // Known UI context GUIDs are shown by name. Any other GUID is shown uppercase
                    // in "D" form. Several contexts are joined with ", ".
                    this.txtAutoLoad.Text = string.Join(", ", Array.ConvertAll(autoLoadAttributes, autoLoadAttribute =>
                        UIContextGuid.Values.ContainsKey(autoLoadAttribute.LoadGuid) ? UIContextGuid.Values[autoLoadAttribute.LoadGuid] : autoLoadAttribute.LoadGuid.ToString("D").ToUpper()));
                }
                else
                {
                    this.chkAutoload.Checked = false;
                    this.txtAutoLoad.Visible = false;
                    this.txtAutoLoad.Text = string.Empty;
                }
            }
        }

        private void LoadServiceInformation(TreeNode node)
        {
            this.ShowInformationGroupBoxes(false);
            this.grpServiceInformation.Visible = true;
            var serviceAttribute = node.Tag as ProvideServiceAttribute;
            // Shows the Name of the Type the attribute registers, not the ServiceName used for the
            // tree text.
            this.txtServiceName.Text = serviceAttribute.Service.Name;
        }

        private void LoadCommandInformation()
        {
            this.ShowInformationGroupBoxes(false);
            this.grpCommandInformation.Visible = true;
        }

        private void LoadToolWindowInformation(TreeNode node)
        {
            this.ShowInformationGroupBoxes(false);
            this.grpToolwindowInformation.Visible = true;
            var toolWindowAttribute = node.Tag as ProvideToolWindowAttribute;

            // Every field in this box is overwritten on each selection, so nothing is left over
            // from the previous tool window.
            this.txtToolWindowName.Text = toolWindowAttribute.ToolType.Name;
            this.txtDockStyle.Text = toolWindowAttribute.Style.ToString();
            this.txtOrientation.Text = toolWindowAttribute.Orientation.ToString();
            this.txtWindow.Text = string.Empty;

            if (!string.IsNullOrEmpty(toolWindowAttribute.Window))
            {
                // Window is parsed as a GUID only to look up a known window name. When the GUID is
                // not known, the original string is shown in uppercase instead.
                Guid windowGuid = new Guid(toolWindowAttribute.Window);
                if (WindowGuid.Values.ContainsKey(windowGuid))
                {
                    this.txtWindow.Text = WindowGuid.Values[windowGuid];
                }
                else
                {
                    this.txtWindow.Text = toolWindowAttribute.Window.ToUpper();
                }
            }

            this.chkMultiInstance.Checked = toolWindowAttribute.MultiInstances;
            this.chkTransient.Checked = toolWindowAttribute.Transient;

            // Set Visibility Attribute
            Type type = node.Parent.Parent.Tag as Type;
            // The package Type sits two levels up: tool window node, then the "ToolWindows"
            // category, then the package node.
            ProvideToolWindowVisibilityAttribute[] visibilityAttributes =
                GetAttributes<ProvideToolWindowVisibilityAttribute>(type, true);
            this.txtVisibility.Text = string.Empty;
            foreach (ProvideToolWindowVisibilityAttribute visibilityAttribute in visibilityAttributes)
            {
                // Matching is by exact tool type name, and the break stops at the first match, so
                // only one visibility context is ever shown even if several attributes name this
                // window.
                if (visibilityAttribute.Name.Equals(toolWindowAttribute.ToolType.Name))
                {
                    if (UIContextGuid.Values.ContainsKey(visibilityAttribute.CommandUIGuid))
                    {
                        this.txtVisibility.Text = UIContextGuid.Values[visibilityAttribute.CommandUIGuid];
                    }
                    else
                    {
                        this.txtVisibility.Text = visibilityAttribute.CommandUIGuid.ToString("D").ToUpper();
                    }
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns an attribute corresponding to our custom Attribute types.
        /// </summary>
        public static T GetAttribute<T>(ICustomAttributeProvider provider, bool inherit)
        {
            T[] attr = GetAttributes<T>(provider, inherit);
            // An attribute is returned only when exactly one is present. Zero or several both
            // yield default(T), which is null for attribute types.
            if ((attr != null) && (attr.Length == 1))
            {
                return attr[0];
            }

            return default(T);
        }

        /// <summary>
        /// Returns an array attributes corresponding to our custom Attribute types.
        /// </summary>
        public static T[] GetAttributes<T>(ICustomAttributeProvider provider, bool inherit)
        {
            // Asks for attributes of type T or types derived from it, so each returned object can
            // be cast to T.
            object[] attrs = provider.GetCustomAttributes(typeof(T), inherit);
            if (attrs == null)
            {
                // Returns an empty array rather than null, so callers can check Length or use
                // foreach without a null test.
                return new T[0];
            }

            // Copies the results into a new T[] by casting each element to T.
            return Array.ConvertAll(attrs, attrib => (T)attrib);
        }
    }
}
