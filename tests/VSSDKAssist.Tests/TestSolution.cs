using System;
using System.IO;

namespace VSSDKAssist.Tests
{
    /// <summary>
    /// A solution folder in a temp directory, removed when disposed.
    /// </summary>
    public sealed class TestSolution : IDisposable
    {
        public TestSolution()
        {
            Folder = Path.Combine(Path.GetTempPath(), "vssdkassist-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        public string Folder { get; }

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
