// Stands in for Visual Studio's automation model (EnvDTE): the solution, a folder on disk, and its projects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;

namespace VisualStudio.Stub
{
    /// <summary>The solution and its Projects: the folders below it that hold a project file or project folders.</summary>
    class Sln : Solution, Projects
    {
        readonly Dte dte;

        public Sln(Dte dte) => this.dte = dte;

        /// <summary>
        /// Projects are found by scanning the folders under the solution folder, not by reading the
        /// .sln file as Visual Studio does, so a project folder the .sln doesn't list still
        /// appears.
        /// </summary>
        List<Project> List => Directory.GetDirectories(dte.Root).Where(Dte.IsProject).OrderBy(d => d).Select(d => (Project)dte.Proj(d)).ToList();

        /// <summary>The first item, in any project, whose name or path is the given one; null when none.</summary>
        public ProjectItem FindProjectItem(string FileName)
        {
            var path = Path.GetFullPath(Path.Combine(dte.Root, FileName));
            return All(List.Select(p => p.ProjectItems)).FirstOrDefault(i => i.FullPath == path || string.Equals(i.Name, FileName, StringComparison.OrdinalIgnoreCase));
        }

        static IEnumerable<Item> All(IEnumerable<ProjectItems> items) =>
            items.SelectMany(c => c.Cast<Item>()).SelectMany(i => new[] { i }.Concat(All(new[] { i.SubProject?.ProjectItems ?? i.ProjectItems })));

        public IEnumerator GetEnumerator() => List.GetEnumerator();
        public DTE DTE => dte;
        public DTE Parent => dte;
        public int Count => List.Count;
        public Projects Projects => this;
        public Project Item(object index) => index is int n ? List[n - 1] : List.First(p => p.Name == (string)index);
        public string FullName => Directory.GetFiles(dte.Root, "*.sln").FirstOrDefault() ?? Path.Combine(dte.Root, Path.GetFileName(dte.Root) + ".sln");
        public string FileName => throw new NotImplementedException();
        public bool IsOpen => throw new NotImplementedException();

        public Properties Properties => throw new NotImplementedException();
        public string Kind => throw new NotImplementedException();
        public bool IsDirty { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string get_TemplatePath(string ProjectType) => throw new NotImplementedException();
        public bool Saved { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public Globals Globals => throw new NotImplementedException();
        public AddIns AddIns => throw new NotImplementedException();
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        public object ExtenderNames => throw new NotImplementedException();
        public string ExtenderCATID => throw new NotImplementedException();
        public SolutionBuild SolutionBuild => throw new NotImplementedException();
        public void SaveAs(string FileName) => throw new NotImplementedException();
        public Project AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive = false) => throw new NotImplementedException();
        public Project AddFromFile(string FileName, bool Exclusive = false) => throw new NotImplementedException();
        public void Open(string FileName) => throw new NotImplementedException();
        public void Close(bool SaveFirst = false) => throw new NotImplementedException();
        public void Remove(Project proj) => throw new NotImplementedException();
        public void Create(string Destination, string Name) => throw new NotImplementedException();
        public string ProjectItemsTemplatePath(string ProjectKind) => throw new NotImplementedException();
    }
}
