/*
 * Checks each recipe reference's IsEnabledFor on one selection where it should hold and on one
 * where it should not. Each test first writes files into a throwaway TestSolution and only then
 * creates the Dte over its folder. Some references must have Site set to a ServiceProvider, via
 * Sited, before they are asked. Build compiles sources into real assemblies under bin/Debug before
 * the Dte is created.
 */
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;
using Microsoft.Practices.RecipeFramework;
using VisualStudio.Stub;
using VSSDKAssist.Assets.References.VisualStudio;
using VSSDKAssist.Recipes.Common.References;
using Xunit;

namespace VSSDKAssist.Tests
{
    /// <summary>
    /// Each recipe reference on a selection where it holds and on one where it does not.
    /// </summary>
    public class ReferencesTests
    {
        [Fact]
        public void AssetsReferencesHoldOnlyOnTheirSelections()
        {
            using (TestSolution solution = new TestSolution())
            {
                // A bare project file is enough for App to be treated as a project.
                solution.Write("App/App.csproj", "<Project />");
                solution.Write("App/Folder/Class1.cs");
                Dte dte = new Dte(solution.Folder);

                Assert.True(new ProjectReference("r").IsEnabledFor(dte.Select("App")));
                // "." selects the solution root itself.
                Assert.False(new ProjectReference("r").IsEnabledFor(dte.Select(".")));
                Assert.True(new SolutionReference("r").IsEnabledFor(dte.Select(".")));
                Assert.False(new SolutionReference("r").IsEnabledFor(dte.Select("App")));
                Assert.True(new ProjectFolderReference("r").IsEnabledFor(dte.Select("App/Folder")));
                // A file inside the folder does not count as the folder.
                Assert.False(new ProjectFolderReference("r").IsEnabledFor(dte.Select("App/Folder/Class1.cs")));
            }
        }

        [Fact]
        public void RecipesReferencesHoldOnlyOnTheirSelections()
        {
            using (TestSolution solution = new TestSolution())
            {
                solution.Write("Group/Inner/Inner.csproj", "<Project />");
                // Pkg carries IsVsPackageSetup="true" and Dsl carries "yes"; the setup reference
                // is expected to hold only on Pkg.
                solution.Write("Pkg/Pkg.csproj", Project("Pkg", "true"));
                solution.Write("Pkg/Res/Strings.resx");
                solution.Write("Pkg/Menus.CTC");
                solution.Write("Pkg/Other.cs", "namespace Acme { public class Other { } }");
                solution.Write("Pkg/MyPackage.cs", "namespace Acme { public class MyPackage : Microsoft.VisualStudio.Shell.Package { } }");
                Build(solution, "Pkg/MyPackage.cs", "Pkg/bin/Debug/Pkg.dll");
                solution.Write("Dsl/Dsl.csproj", Project("Dsl", "yes"));
                solution.Write("Dsl/Model.dsl");
                // Declared outside any namespace, unlike the classes in Pkg.
                solution.Write("Dsl/DslPackage.cs", "public class DslPackage : Microsoft.VisualStudio.Modeling.Shell.ModelingPackage { }");
                Build(solution, "Dsl/DslPackage.cs", "Dsl/bin/Debug/Dsl.dll");
                Dte dte = new Dte(solution.Folder);
                ServiceProvider services = new ServiceProvider(dte);

                Assert.True(new ResxProjectItemReference("r").IsEnabledFor(dte.Select("Pkg/Res/Strings.resx")));
                Assert.False(new ResxProjectItemReference("r").IsEnabledFor(dte.Select("Pkg/Menus.CTC")));
                Assert.True(new CtcProjectItemReference("r").IsEnabledFor(dte.Select("Pkg/Menus.CTC")));
                Assert.False(new CtcProjectItemReference("r").IsEnabledFor(dte.Select("Pkg/Res/Strings.resx")));
                Assert.True(new DslLanguageProjectReference("r").IsEnabledFor(dte.Select("Dsl")));
                Assert.False(new DslLanguageProjectReference("r").IsEnabledFor(dte.Select("Pkg")));
                Assert.True(new SetupProjectReference("r").IsEnabledFor(dte.Select("Pkg")));
                Assert.False(new SetupProjectReference("r").IsEnabledFor(dte.Select("Dsl")));
                // Group holds no project file of its own, while Group/Inner does, so only Group is
                // expected to count.
                Assert.True(new SolutionOrSolutionFolderReference("r").IsEnabledFor(dte.Select("Group")));
                Assert.False(new SolutionOrSolutionFolderReference("r").IsEnabledFor(dte.Select("Group/Inner")));
                // These two references are asked only after being sited.
                Assert.True(Sited(new VSModelingPackageProjectReference("r"), services).IsEnabledFor(dte.Select("Dsl")));
                Assert.False(Sited(new VSModelingPackageProjectReference("r"), services).IsEnabledFor(dte.Select("Pkg")));
                Assert.True(Sited(new VSPackageClassReference("r"), services).IsEnabledFor(dte.Select("Pkg/MyPackage.cs")));
                Assert.False(Sited(new VSPackageClassReference("r"), services).IsEnabledFor(dte.Select("Pkg/Other.cs")));
            }
        }

        private static string Project(string assemblyName, string isVsPackageSetup)
        {
            // Writes AssemblyName and the IsVsPackageSetup user property into otherwise empty
            // MSBuild XML.
            return "<Project><PropertyGroup><AssemblyName>" + assemblyName + "</AssemblyName></PropertyGroup><ProjectExtensions><VisualStudio>"
                + "<UserProperties IsVsPackageSetup=\"" + isVsPackageSetup + "\" /></VisualStudio></ProjectExtensions></Project>";
        }

        private static UnboundRecipeReference Sited(UnboundRecipeReference reference, ServiceProvider services)
        {
            // The same instance is returned so the call can be chained straight into IsEnabledFor.
            reference.Site = services;
            return reference;
        }

        /// <summary>Builds a source file of the solution into a project's output, against the Shell and the stand-in.</summary>
        private static void Build(TestSolution solution, string source, string output)
        {
            // The test assembly's own directory, passed to -lib so the referenced assembly names
            // resolve there.
            string bin = Path.GetDirectoryName(typeof(ReferencesTests).Assembly.Location);
            // The path returned by Write becomes the output assembly path.
            string outputPath = solution.Write(output);
            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "Microsoft.VisualStudio.Shell.15.0.dll", "Microsoft.VisualStudio.Shell.Framework.dll",
                "Microsoft.VisualStudio.Interop.dll", "VisualStudio.Stub.dll" }, outputPath);
            parameters.CompilerOptions = "-lib:\"" + bin + "\"";
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromFile(parameters, Path.Combine(solution.Folder, source));
            // The message shows the first compiler error, or is empty when there are none.
            Assert.False(results.Errors.HasErrors, results.Errors.Count > 0 ? results.Errors[0].ToString() : "");
        }
    }
}
