namespace VSSDKAssist.Assets.Properties
{
    /// <summary>
    /// Strongly-typed access to the strings of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly System.Resources.ResourceManager resourceManager =
            new System.Resources.ResourceManager("VSSDKAssist.Assets.Properties.Resources", typeof(Resources).Assembly);

        internal static string ProjectReference { get { return resourceManager.GetString("ProjectReference"); } }

        internal static string VSSolutionRef { get { return resourceManager.GetString("VSSolutionRef"); } }

        internal static string ProjectFolderReference { get { return resourceManager.GetString("ProjectFolderReference"); } }
    }
}
