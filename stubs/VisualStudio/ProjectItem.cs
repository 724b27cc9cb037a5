// Stands in for Visual Studio's automation model (EnvDTE): the files and folders of a project, read from the disk.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;

namespace VisualStudio.Stub
{
    /// <summary>A file or folder below a project folder.</summary>
    partial class Item : ProjectItem
    {
        public Item(Proj project, string fullPath) { Project = project; FullPath = fullPath; }

        internal Proj Project { get; }
        internal string FullPath { get; }
        bool IsFolder => Directory.Exists(FullPath);

        public string Name { get => Path.GetFileName(FullPath); set => throw new NotImplementedException(); }
        public string Kind => IsFolder ? Constants.vsProjectItemKindPhysicalFolder : Constants.vsProjectItemKindPhysicalFile;
        public string get_FileNames(short index) => throw new NotImplementedException();
        public short FileCount => throw new NotImplementedException();
        /// <summary>
        /// Only FullPath, plus Extension for files, exist here. Asking Props.Item for any other
        /// name throws, where Visual Studio's item Properties hold many more.
        /// </summary>
        public Properties Properties => IsFolder ? new Props(this, ("FullPath", () => FullPath + Path.DirectorySeparatorChar))
            : new Props(this, ("FullPath", () => FullPath), ("Extension", () => Path.GetExtension(FullPath)));
        public ProjectItems ProjectItems => new Items(Project, FullPath, this);
        public ProjectItems Collection => throw new NotImplementedException();
        public Project ContainingProject => Project;
        /// <summary>A project inside a solution folder.</summary>
        public Project SubProject => Project.IsFolder && Dte.IsProject(FullPath) ? Project.Dte.Proj(FullPath) : null;
        public object Object => (object)SubProject ?? this;
        public DTE DTE => Project.Dte;
        public FileCodeModel FileCodeModel { get { FileCodeModel model = null; MakeFileCodeModel(ref model); return model; } }
        /// <summary>The code model (CodeModel*.cs) fills this in; without it, items have no code model.</summary>
        partial void MakeFileCodeModel(ref FileCodeModel model);

        public bool IsDirty { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool get_IsOpen(string ViewKind = "{FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF}") => throw new NotImplementedException();
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        public object ExtenderNames => throw new NotImplementedException();
        public string ExtenderCATID => throw new NotImplementedException();
        public bool Saved { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ConfigurationManager ConfigurationManager => throw new NotImplementedException();
        public Document Document => throw new NotImplementedException();
        public bool SaveAs(string NewFileName) => throw new NotImplementedException();
        public Window Open(string ViewKind = "{00000000-0000-0000-0000-000000000000}") => throw new NotImplementedException();
        public void Remove() => throw new NotImplementedException();
        public void ExpandView() => throw new NotImplementedException();
        public void Save(string FileName = "") => throw new NotImplementedException();
        public void Delete() => throw new NotImplementedException();
    }

    /// <summary>The files and folders in a folder of a project, bin, obj and the project file left out.</summary>
    class Items : ProjectItems
    {
        readonly Proj project;
        readonly string dir;

        public Items(Proj project, string dir, object parent) { this.project = project; this.dir = dir; Parent = parent; }

        /// <summary>
        /// Entries come from the folder on disk, sorted by path, not from the project file's item
        /// list as in Visual Studio.
        /// </summary>
        List<ProjectItem> List => (Directory.Exists(dir) ? Directory.GetFileSystemEntries(dir) : new string[0])
            .Where(e => !(Path.GetFileName(e) is "bin" or "obj") && e != project.FullName).OrderBy(e => e).Select(e => (ProjectItem)project.Dte.Item(project, e)).ToList();

        public object Parent { get; }
        public int Count => List.Count;
        public DTE DTE => project.Dte;
        public Project ContainingProject => project;
        public ProjectItem Item(object index) => index is int n ? List[n - 1] : List.First(i => string.Equals(i.Name, (string)index, StringComparison.OrdinalIgnoreCase));
        public IEnumerator GetEnumerator() => List.GetEnumerator();

        /// <summary>Puts the file into this folder (a copy when it lies elsewhere) and returns its item.</summary>
        public ProjectItem AddFromFile(string FileName)
        {
            var path = Path.Combine(dir, Path.GetFileName(FileName));
            // The project file is never changed here. A file from elsewhere is copied in, where
            // Visual Studio's AddFromFile adds it without copying and records it in the project.
            if (Path.GetFullPath(FileName) != path) File.Copy(FileName, path, true);
            return project.Dte.Item(project, path);
        }

        public ProjectItem AddFromFileCopy(string FilePath) => throw new NotImplementedException();

        public string Kind => throw new NotImplementedException();
        public ProjectItem AddFromTemplate(string FileName, string Name) => throw new NotImplementedException();
        public ProjectItem AddFromDirectory(string Directory) => throw new NotImplementedException();
        public ProjectItem AddFolder(string Name, string Kind = "{6BB5F8EF-4483-11D3-8BCF-00C04F8EC28C}") => throw new NotImplementedException();
    }
}
