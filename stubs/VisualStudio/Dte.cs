// Stands in for Visual Studio's automation model (EnvDTE): the IDE object over a solution folder on disk.
using System;
using System.Collections.Generic;
using System.IO;
using EnvDTE;

namespace VisualStudio.Stub
{
    /// <summary>The DTE of a solution folder; nothing is under source control.</summary>
    public class Dte : DTE, _DTE, SourceControl
    {
        readonly Dictionary<string, object> made = new Dictionary<string, object>();
        readonly Sln solution;

        public Dte(string solutionFolder)
        {
            Root = Path.GetFullPath(solutionFolder).TrimEnd('/', '\\');
            solution = new Sln(this);
        }

        internal string Root { get; }

        /// <summary>"." is the solution, a project folder its project, anything inside a project its item; null when none.</summary>
        public object Select(string relativePath)
        {
            object node = solution;
            var path = Root;
            foreach (var s in relativePath.Split('/', '\\'))
            {
                if (s == "." || s == "") continue;
                path = Path.Combine(path, s);
                if (!File.Exists(path) && !Directory.Exists(path)) return null;
                var p = (node as Item)?.Project ?? node as Proj;
                node = (p == null || p.IsFolder) && IsProject(path) ? Proj(path) : p != null ? Item(p, path) : null;
                if (node == null) return null;
            }
            return node;
        }

        // One object per path, so that the same file or project always compares equal.
        T Made<T>(string key, Func<T> make) => made.TryGetValue(key, out var o) ? (T)o : (T)(made[key] = make());
        internal Proj Proj(string dir) => Made("P" + dir, () => new Proj(this, dir));
        internal Item Item(Proj project, string path) => Made("I" + path, () => new Item(project, path));

        /// <summary>A folder that holds a project file, or a solution folder (holds project folders).</summary>
        internal static bool IsProject(string dir) => Directory.Exists(dir) && (ProjectFile(dir) != null || Array.Exists(Directory.GetDirectories(dir), IsProject));
        internal static string ProjectFile(string dir) => Array.Find(Directory.GetFiles(dir), f => f.EndsWith(".csproj") || f.EndsWith(".vbproj"));

        public Solution Solution => solution;
        public SourceControl SourceControl => this;
        public DTE DTE => this;
        public DTE Application => this;
        public DTE Parent => this;
        /// <summary>
        /// Always false here, for any path. Visual Studio instead asks the solution's
        /// source-control provider.
        /// </summary>
        public bool IsItemUnderSCC(string ItemName) => false;
        public bool IsItemCheckedOut(string ItemName) => false;
        public bool CheckOutItem(string ItemName) => false;
        /// <summary>
        /// This and most members below throw NotImplementedException, where Visual Studio's DTE
        /// carries out the call or returns a value.
        /// </summary>
        public bool CheckOutItems(ref object[] ItemNames) => throw new NotImplementedException();
        public void ExcludeItem(string ProjectFile, string ItemName) => throw new NotImplementedException();
        public void ExcludeItems(string ProjectFile, ref object[] ItemNames) => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();
        public string FileName => throw new NotImplementedException();
        public string Version => throw new NotImplementedException();
        public object CommandBars => throw new NotImplementedException();
        public EnvDTE.Windows Windows => throw new NotImplementedException();
        public Events Events => throw new NotImplementedException();
        public AddIns AddIns => throw new NotImplementedException();
        public Window MainWindow => throw new NotImplementedException();
        public Window ActiveWindow => throw new NotImplementedException();
        public vsDisplay DisplayMode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public Commands Commands => throw new NotImplementedException();
        public Properties get_Properties(string Category, string Page) => throw new NotImplementedException();
        public SelectedItems SelectedItems => throw new NotImplementedException();
        public string CommandLineArguments => throw new NotImplementedException();
        public bool get_IsOpenFile(string ViewKind, string FileName) => throw new NotImplementedException();
        public int LocaleID => throw new NotImplementedException();
        public WindowConfigurations WindowConfigurations => throw new NotImplementedException();
        public Documents Documents => throw new NotImplementedException();
        public Document ActiveDocument => throw new NotImplementedException();
        public Globals Globals => throw new NotImplementedException();
        public StatusBar StatusBar => throw new NotImplementedException();
        public string FullName => throw new NotImplementedException();
        public bool UserControl { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ObjectExtenders ObjectExtenders => throw new NotImplementedException();
        public Find Find => throw new NotImplementedException();
        public vsIDEMode Mode => throw new NotImplementedException();
        public ItemOperations ItemOperations => throw new NotImplementedException();
        public UndoContext UndoContext => throw new NotImplementedException();
        public Macros Macros => throw new NotImplementedException();
        public object ActiveSolutionProjects => throw new NotImplementedException();
        public DTE MacrosIDE => throw new NotImplementedException();
        public string RegistryRoot => throw new NotImplementedException();
        public ContextAttributes ContextAttributes => throw new NotImplementedException();
        public bool SuppressUI { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public Debugger Debugger => throw new NotImplementedException();
        public string Edition => throw new NotImplementedException();
        public void Quit() => throw new NotImplementedException();
        public object GetObject(string Name) => throw new NotImplementedException();
        public Window OpenFile(string ViewKind, string FileName) => throw new NotImplementedException();
        public void ExecuteCommand(string CommandName, string CommandArgs = "") => throw new NotImplementedException();
        public wizardResult LaunchWizard(string VSZFile, ref object[] ContextParams) => throw new NotImplementedException();
        public string SatelliteDllPath(string Path, string Name) => throw new NotImplementedException();
    }
}
