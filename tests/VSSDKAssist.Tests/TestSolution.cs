using System;
using System.IO;
using Xunit;

// The tests share the registry, the console and the X display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VSSDKAssist.Tests
{
    /// <summary>
    /// A solution folder in a temp directory, removed when disposed.
    /// </summary>
    public sealed class TestSolution : IDisposable
    {
        /// <summary>The checkout's root, five folders above the test assembly.</summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));

        public TestSolution(string name = "vssdkassist-")
        {
            Folder = Path.Combine(Path.GetTempPath(), name + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        public string Folder { get; }

        /// <summary>A solution holding the sample package project (tests/SamplePackage) and its built assembly.</summary>
        public static TestSolution WithSamplePackage(string name = "vssdkassist-")
        {
            string sample = Path.Combine(Root, "tests", "SamplePackage");
            TestSolution solution = new TestSolution(name);
            foreach (string file in new[] { "SamplePackage.csproj", "SamplePackage.cs", "VsPackage.resx", Path.Combine("bin", "Debug", "SamplePackage.dll") })
            {
                File.Copy(Path.Combine(sample, file), solution.Write(Path.Combine("SamplePackage", file)), true);
            }
            return solution;
        }

        /// <summary>Writes a file (and its folders) below the solution folder and returns its full path.</summary>
        public string Write(string relativePath, string text = "")
        {
            string path = Path.Combine(Folder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
