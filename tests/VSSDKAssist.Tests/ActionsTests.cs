/*
 * Runs recipes end to end on a test solution folder through the stub DTE, then checks the files
 * and project items they leave. Each test instance points three HKLM values at the stub devenv,
 * the stub regpkg and Mono's tool folder. Dispose restores the values found before, or deletes the
 * ones that were absent. Because xUnit constructs and disposes the class once per test, every test
 * runs inside that bracket.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using EnvDTE;
using Microsoft.Win32;
using VisualStudio.Stub;
using Xunit;

namespace VSSDKAssist.Tests
{
    /// <summary>
    /// The recipes' actions, run through the example's recipe runner with the settings pointed at this machine's tools.
    /// </summary>
    public class ActionsTests : IDisposable
    {
        /// <summary>
        /// Keys are full HKLM paths because Registry.GetValue and SetValue take them that way.
        /// Settings[0].Value is also the folder where the stub devenv writes devenv.log, which the
        /// launch test reads.
        /// </summary>
        private static readonly (string Key, string Name, string Value)[] Settings =
        {
            (@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\VisualStudio\9.0", "InstallDir", Path.Combine(TestSolution.Root, "stubs", "devenv", "bin", "Debug", "net48")),
            (@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\VisualStudio\VSIP\9.0", "InstallDir", Path.Combine(TestSolution.Root, "stubs", "regpkg", "bin")),
            (@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SDKs\Windows", "BinFolder", "/usr/lib/mono/4.5/"),
        };

        /// <summary>
        /// Holds one entry per Settings row, in the same order. Registry.GetValue gives null when
        /// the value or its key is absent.
        /// </summary>
        private readonly object[] saved;

        public ActionsTests()
        {
            // The old values must be read before anything is overwritten, or Dispose would restore
            // the test's own values.
            saved = Settings.Select(s => Registry.GetValue(s.Key, s.Name, null)).ToArray();
            foreach (var setting in Settings)
            {
                Registry.SetValue(setting.Key, setting.Name, setting.Value);
            }
        }

        public void Dispose()
        {
            for (int i = 0; i < Settings.Length; i++)
            {
                // A null saved value means there was nothing before, so the value is deleted
                // rather than written back. A key that SetValue had to create is left in place.
                if (saved[i] != null)
                {
                    Registry.SetValue(Settings[i].Key, Settings[i].Name, saved[i]);
                }
                else
                {
                    // OpenSubKey works relative to Registry.LocalMachine, so the first 19
                    // characters, "HKEY_LOCAL_MACHINE\", are cut;
                    // @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\VisualStudio\9.0" becomes
                    // @"SOFTWARE\Microsoft\VisualStudio\9.0".
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Settings[i].Key.Substring(19), true))
                    {
                        key.DeleteValue(Settings[i].Name);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new Dte and ServiceProvider on each call and passes true for Helpers.Run's
        /// flag; the test that expects a refused input calls Helpers.Run directly with false.
        /// Returns the runner's output text.
        /// </summary>
        private static string Run(string folder, string recipe, string selection, params string[] arguments)
        {
            return Helpers.Run(new ServiceProvider(new Dte(folder)), recipe, selection, true, arguments);
        }

        /// <summary>
        /// Looks only at the project's top-level items, matching the name exactly.
        /// </summary>
        private static bool HasItem(string folder, string project, string name)
        {
            return ((Project)new Dte(folder).Select(project)).ProjectItems.Cast<ProjectItem>().Any(i => i.Name == name);
        }

        [Fact]
        public void CreateSnkMakesAKeyPairInAProjectWhosePathHasASpace()
        {
            using (TestSolution solution = new TestSolution())
            {
                solution.Write("My Pkg/MyPkg.csproj", "<Project />");
                Run(solution.Folder, "CreateSnk", "My Pkg");
                // The project folder name contains a space, so the run must survive a quoted path.
                // The check is on the key file's exact length, not its content.
                Assert.Equal(596, new FileInfo(Path.Combine(solution.Folder, "My Pkg", "Key.snk")).Length);
                Assert.True(HasItem(solution.Folder, "My Pkg", "Key.snk"));
            }
        }

        [Fact]
        public void LaunchVSOnExpHiveStartsDevenvOnTheExperimentalHive()
        {
            // The log is deleted first so that a file left by an earlier run cannot satisfy the
            // assertion.
            string log = Path.Combine(Settings[0].Value, "devenv.log");
            File.Delete(log);
            using (TestSolution solution = new TestSolution())
            {
                Run(solution.Folder, "LaunchVSOnExpHive", ".");
            }
            // Polls up to 100 times at 100 ms, about ten seconds in all, because the log may
            // appear only after the recipe has returned.
            for (int i = 0; i < 100 && !File.Exists(log); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            // Single fails on zero or several lines, so the stub devenv must have been started
            // exactly once, with exactly these arguments.
            Assert.Equal("/rootSuffix Exp /RANU", File.ReadAllLines(log).Single());
        }

        [Theory]
        [InlineData("RegFile", "CodeBase", "SamplePackage.reg", "\"CodeBase\"=")]
        [InlineData("WixFile", "Assembly", "SamplePackage.wxs", "Name=\"Assembly\"")]
        [InlineData("RegFile", null, "SamplePackage.reg", "\"Assembly\"=")]
        public void DeploymentInfoIsWrittenByRegpkgWithTheChosenMethod(string deploymentInfo, string method, string file, string registration)
        {
            // The folder prefix contains spaces, so the assembly and output paths passed to regpkg
            // must be quoted.
            using (TestSolution solution = TestSolution.WithSamplePackage("vssdkassist with space-"))
            {
                // An argument left with nothing after "=" is dropped. In the third case
                // "RegistrationMethod=" goes, so the output shows "RegistrationMethod = Default"
                // and the stub regpkg gets no /codebase and writes "Assembly".
                string output = Run(solution.Folder, "CreateVSPackageDeploymentInfo", "SamplePackage/SamplePackage.cs",
                    new[] { "DeploymentInformation=" + deploymentInfo, "RegistrationMethod=" + method }.Where(a => !a.EndsWith("=")).ToArray());
                Assert.Contains("RegistrationMethod = " + (method ?? "Default"), output);
                string text = File.ReadAllText(Path.Combine(solution.Folder, "SamplePackage", file));
                // Both packages of one assembly must land in one file, each under its own root,
                // the second with its Guid lower-cased.
                Assert.Contains(@"VisualStudio\9.0\Packages\{6d132e35-225f-4ea0-880a-01fd49e27e37}", text);
                Assert.Contains(@"VisualStudio\9.0Exp\Packages\{68f3fff7-854e-44b5-a803-1e459e085db4}", text);
                Assert.Contains(registration, text);
                Assert.True(HasItem(solution.Folder, "SamplePackage", file));
            }
        }

        [Fact]
        public void DeploymentInfoOfAnUnbuiltProjectGivesNothing()
        {
            using (TestSolution solution = TestSolution.WithSamplePackage())
            {
                // With the built assembly gone, the action has nothing to register and must write
                // no .reg file.
                File.Delete(Path.Combine(solution.Folder, "SamplePackage", "bin", "Debug", "SamplePackage.dll"));
                ProjectItem item = (ProjectItem)new Dte(solution.Folder).Select("SamplePackage/SamplePackage.cs");
                // Drives the action directly instead of through the runner; Project and CodeClass
                // are set before Execute, and the using disposes the action.
                using (var action = new Recipes.CreateVSPackageDeploymentInfo.CreateVSPackageDeploymentInfoAction())
                {
                    action.Project = item.ContainingProject;
                    action.CodeClass = (CodeClass)Assets.Helpers.FileCodeModelHelper.FindCodeElementByTypeName(
                        item.ContainingProject, "SamplePackage.SamplePackage", vsCMElement.vsCMElementClass);
                    action.Execute();
                }
                Assert.False(File.Exists(Path.Combine(solution.Folder, "SamplePackage", "SamplePackage.reg")));
            }
        }

        [Fact]
        public void SplashAddsTheInterfaceAndMembersOnceAndRemovesThem()
        {
            using (TestSolution solution = TestSolution.WithSamplePackage())
            {
                string source = Path.Combine(solution.Folder, "SamplePackage", "SamplePackage.cs");
                string original = File.ReadAllText(source);
                string[] arguments = { "GenerateSplash=true", "ResxProjectItem=VsPackage.resx", "ProductDetailsResourceId=112" };

                // The second identical run checks that applying the splash settings twice adds
                // nothing more.
                string output = Run(solution.Folder, "ConfigureSplashAboutScreens", "SamplePackage/SamplePackage.cs", arguments);
                Run(solution.Folder, "ConfigureSplashAboutScreens", "SamplePackage/SamplePackage.cs", arguments);
                Assert.Contains("argument ProductDetails = A package that provides a service and two tool windows.", output);
                string text = File.ReadAllText(source);
                Assert.Contains("class SamplePackage : Package, IVsInstalledProduct", text);
                foreach (string member in new[] { "IdBmpSplash(", "IdIcoLogoForAboutbox(", "OfficialName(", "ProductDetails(", "ProductID(", "GetResourceString(string" })
                {
                    // Splitting on both signatures and skipping the first piece counts the
                    // occurrences: one declaration gives two pieces, one after Skip(1), which
                    // Single accepts; a duplicate would leave two.
                    Assert.Single(text.Split(new[] { "public int " + member, "public string " + member }, StringSplitOptions.None).Skip(1));
                }

                // Turning splash generation off must restore the source exactly, character for
                // character.
                arguments[0] = "GenerateSplash=false";
                Run(solution.Folder, "ConfigureSplashAboutScreens", "SamplePackage/SamplePackage.cs", arguments);
                Assert.Equal(original, File.ReadAllText(source));
            }
        }

        [Fact]
        public void BitmapStripPutsTheIconsSideBySideInTheChosenFolder()
        {
            using (TestSolution solution = new TestSolution())
            {
                solution.Write("Pkg/Pkg.csproj", "<Project />");
                Directory.CreateDirectory(Path.Combine(solution.Folder, "Pkg", "Resources"));
                // Color.Lime is pure green, so the three icons are red, green and blue.
                Color[] colors = { Color.Red, Color.Lime, Color.Blue };
                // solution.Write returns the path it created; WriteIcon fills that file and
                // returns the path again, and the paths are joined with ';' into IconInfoList.
                string icons = string.Join(";", colors.Select(c => WriteIcon(solution.Write("Icons/" + c.Name + ".ico"), c)));

                Run(solution.Folder, "CreateBitmapStrip", "Pkg", "BitmapStripName=Strip", "BitmapDestinationFolder=Resources", "IconInfoList=" + icons);

                using (Bitmap strip = new Bitmap(Path.Combine(solution.Folder, "Pkg", "Resources", "Strip.bmp")))
                {
                    // Three 16x16 icons placed side by side give 48 by 16.
                    Assert.Equal(new Size(48, 16), strip.Size);
                    // Samples the middle row at x 8, 24 and 40, the centre of each 16-pixel icon,
                    // expecting red, green and blue in list order.
                    Assert.Equal(colors.Select(c => c.ToArgb()), new[] { 8, 24, 40 }.Select(x => strip.GetPixel(x, 8).ToArgb()));
                }
                Assert.NotNull(((ProjectItem)new Dte(solution.Folder).Select("Pkg/Resources")).ProjectItems.Item("Strip.bmp"));
            }
        }

        [Fact]
        public void NoActionRunsWhileARequiredInputHasNoValue()
        {
            using (TestSolution solution = new TestSolution())
            {
                solution.Write("Pkg/Pkg.csproj", "<Project />");
                string resources = Directory.CreateDirectory(Path.Combine(solution.Folder, "Pkg", "Resources")).FullName;
                // Passes false and leaves "BitmapStripName=" empty; the destination folder created
                // above must stay empty, showing that no action ran.
                Helpers.Run(new ServiceProvider(new Dte(solution.Folder)), "CreateBitmapStrip", "Pkg", false,
                    "BitmapStripName=", "BitmapDestinationFolder=Resources", "IconInfoList=" + WriteIcon(solution.Write("red.ico"), Color.Red));
                Assert.Empty(Directory.GetFiles(resources));
            }
        }

        /// <summary>Writes a 16x16 icon of one colour and returns its path.</summary>
        private static string WriteIcon(string path, Color color)
        {
            // Writes a standard .ico file. The header holds reserved 0, type 1 (icon) and a count
            // of one image. The directory entry gives 16x16, 1 plane, 32 bits per pixel, a data
            // size of 40 + 1024 + 64 = 1128 bytes, and the offset 22 (a 6-byte header plus a
            // 16-byte entry).
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write((short)0); writer.Write((short)1); writer.Write((short)1);
                writer.Write((byte)16); writer.Write((byte)16); writer.Write((short)0); writer.Write((short)1); writer.Write((short)32);
                writer.Write(40 + 16 * 16 * 4 + 64); writer.Write(22);
                // The BITMAPINFOHEADER gives height 32 because an icon's height counts the colour
                // rows and the AND mask together; compression is 0, the image size is 1088, and
                // the resolution and palette fields are 0.
                writer.Write(40); writer.Write(16); writer.Write(32); writer.Write((short)1); writer.Write((short)32);
                writer.Write(0); writer.Write(16 * 16 * 4 + 64); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
                for (int i = 0; i < 16 * 16; i++)
                {
                    // ToArgb written little-endian gives the bytes B, G, R, A, which is the order
                    // of a 32-bit bitmap pixel.
                    writer.Write(color.ToArgb());
                }
                // The AND mask has 16 rows of 4 bytes, each row being 16 bits padded to 32. All
                // zeros leave every pixel shown.
                writer.Write(new byte[64]);
            }
            return path;
        }
    }
}
