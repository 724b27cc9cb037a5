using Microsoft.Win32;

namespace VSSDKAssist.Recipes.Common.Helpers
{
    /// <summary>
    /// Install folders of the tools, read from the machine's registry.
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>HKLM\SOFTWARE\Microsoft\VisualStudio\9.0, InstallDir: the folder of devenv.exe.</summary>
        public static string GetVSInstallPath()
        {
            return ReadMachineValue(@"SOFTWARE\Microsoft\VisualStudio\9.0", "InstallDir");
        }

        /// <summary>HKLM\SOFTWARE\Microsoft\VisualStudio\VSIP\9.0, InstallDir: the VS SDK folder (regpkg under VisualStudioIntegration\Tools\Bin).</summary>
        public static string GetVSSdkInstallPath()
        {
            return ReadMachineValue(@"SOFTWARE\Microsoft\VisualStudio\VSIP\9.0", "InstallDir");
        }

        /// <summary>HKLM\SOFTWARE\Microsoft\Microsoft SDKs\Windows, BinFolder: the folder of the SDK's tools, sn.exe among them.</summary>
        public static string GetWindowsSDKBinPath()
        {
            return ReadMachineValue(@"SOFTWARE\Microsoft\Microsoft SDKs\Windows", "BinFolder");
        }

        private static string ReadMachineValue(string keyName, string valueName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
            {
                return key == null ? null : key.GetValue(valueName) as string;
            }
        }
    }
}
