using VisualStudio.Stub;
using VSSDKAssist.Assets.References.VisualStudio;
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
                solution.Write("App/App.csproj", "<Project />");
                solution.Write("App/Folder/Class1.cs");
                Dte dte = new Dte(solution.Folder);

                Assert.True(new ProjectReference("r").IsEnabledFor(dte.Select("App")));
                Assert.False(new ProjectReference("r").IsEnabledFor(dte.Select(".")));
                Assert.True(new SolutionReference("r").IsEnabledFor(dte.Select(".")));
                Assert.False(new SolutionReference("r").IsEnabledFor(dte.Select("App")));
                Assert.True(new ProjectFolderReference("r").IsEnabledFor(dte.Select("App/Folder")));
                Assert.False(new ProjectFolderReference("r").IsEnabledFor(dte.Select("App/Folder/Class1.cs")));
            }
        }
    }
}
