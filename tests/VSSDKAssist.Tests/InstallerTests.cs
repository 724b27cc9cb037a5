/*
 * Installs and uninstalls the installer assembly with Mono's installutil in a child process. After
 * install it checks that the HKLM key exists with Location set to the assembly's folder; after
 * uninstall it checks that the key is gone.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using VSSDKAssistInstaller;
using Xunit;

namespace VSSDKAssist.Tests
{
    public class InstallerTests
    {
        /// <summary>
        /// The path is relative to HKEY_LOCAL_MACHINE, as used with Registry.LocalMachine.
        /// </summary>
        private const string Key = @"SOFTWARE\RecipeFramework\GuidancePackages\VSSDKAssistInstaller";

        [Fact]
        public void InstallRegistersThePackageAndUninstallRemovesIt()
        {
            // Location must equal this folder exactly, so the test compares it against the folder
            // of the loaded installer assembly.
            string folder = Path.GetDirectoryName(typeof(InstallerClass).Assembly.Location);
            InstallUtil(folder, "");
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key))
            {
                Assert.NotNull(key);
                Assert.Equal(folder, key.GetValue("Location"));
            }

            // options ends with a space so that "/u " and the assembly name stay separate
            // arguments.
            InstallUtil(folder, "/u ");
            Assert.Null(Registry.LocalMachine.OpenSubKey(Key));
        }

        /// <summary>Runs Mono's installutil on the installer assembly, named relative to its folder as the README does.</summary>
        private static void InstallUtil(string folder, string options)
        {
            // The assembly is named relative to WorkingDirectory; stdout is redirected so the
            // output does not mix with the test run's.
            ProcessStartInfo start = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe " + options + "VSSDKAssistInstaller.dll")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process process = Process.Start(start))
            {
                // Reads stdout to the end before WaitForExit, because a child blocked on a full
                // pipe would never exit.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}
