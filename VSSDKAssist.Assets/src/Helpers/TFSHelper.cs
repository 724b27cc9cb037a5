using EnvDTE;

namespace VSSDKAssist.Assets.Helpers
{
    /// <summary>
    /// Source control helpers.
    /// </summary>
    public static class TFSHelper
    {
        /// <summary>
        /// Checks the file out when it is under source control and not checked out yet.
        /// </summary>
        public static void CheckOutFile(DTE visualStudio, string fileName)
        {
            SourceControl sourceControl = visualStudio.SourceControl;
            if (sourceControl != null && sourceControl.IsItemUnderSCC(fileName) && !sourceControl.IsItemCheckedOut(fileName))
            {
                sourceControl.CheckOutItem(fileName);
            }
        }
    }
}
