/*
 * Exposes the inherited ManifestInstaller behavior to installer tools through RunInstaller(true).
 */
namespace VSSDKAssistInstaller
{
    using System.ComponentModel;
    using Microsoft.Practices.RecipeFramework;

    /// <summary>
    /// ToolboxItem(false) keeps this component out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    [RunInstaller(true)]
    public class InstallerClass : ManifestInstaller
    {
    }
}
