// Stands in for Visual Studio's automation model (EnvDTE): a project (or solution folder), its globals and its configuration.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EnvDTE;
using EnvDTE80;

namespace VisualStudio.Stub
{
    /// <summary>A project folder, read from its project file; a folder without one is a solution folder.
    /// The project is also its Globals (the project file's UserProperties) and its ConfigurationManager.</summary>
    partial class Proj : Project, Globals, ConfigurationManager
    {
        internal readonly Dte Dte;
        internal readonly string Dir;

        /// <summary>
        /// Nothing is loaded up front. Every Tag, Globals lookup and property below reloads the
        /// project file from disk, unlike a project loaded in Visual Studio.
        /// </summary>
        public Proj(Dte dte, string dir) { Dte = dte; Dir = dir; }

        internal bool IsFolder => Dte.ProjectFile(Dir) == null;
        IEnumerable<XElement> Xml(string name) => IsFolder ? new XElement[0] : XDocument.Load(FullName).Descendants().Where(e => e.Name.LocalName == name);
        internal string Tag(string name) => Xml(name).FirstOrDefault()?.Value;
        Dictionary<string, string> UserProperties => Xml("UserProperties").SelectMany(e => e.Attributes()).ToDictionary(a => a.Name.LocalName, a => a.Value);

        public string Name { get => Path.GetFileName(Dir); set => throw new NotImplementedException(); }
        public string FullName => Dte.ProjectFile(Dir) ?? "";
        public string FileName => FullName;
        /// <summary>
        /// UniqueName throws here. Visual Studio gives the project file's path relative to the
        /// solution.
        /// </summary>
        public string UniqueName => throw new NotImplementedException();
        public string Kind => IsFolder ? ProjectKinds.vsProjectKindSolutionFolder : FullName.EndsWith(".vbproj") ? VSLangProj.PrjKind.prjKindVBProject : VSLangProj.PrjKind.prjKindCSharpProject;
        public object Object => IsFolder ? new SlnFolder(this) : (object)this;
        public Projects Collection => throw new NotImplementedException();
        public DTE DTE => Dte;
        public ProjectItems ProjectItems => new Items(this, Dir, this);
        /// <summary>
        /// Only these three properties exist, where Visual Studio's project Properties hold many
        /// more. OutputFileName is always AssemblyName (or the project file's name) plus .dll,
        /// whatever kind of output the project builds.
        /// </summary>
        public Properties Properties => new Props(this, ("FullPath", () => Dir + Path.DirectorySeparatorChar), ("LocalPath", () => Dir + Path.DirectorySeparatorChar),
            ("OutputFileName", () => (Tag("AssemblyName") ?? Path.GetFileNameWithoutExtension(FullName)) + ".dll"));
        public Globals Globals => this;
        public ConfigurationManager ConfigurationManager => this;

        public object Parent => this;
        public object get_VariableValue(string VariableName) => UserProperties[VariableName];
        public bool get_VariableExists(string Name) => UserProperties.ContainsKey(Name);
        public int Count => throw new NotImplementedException();
        /// <summary>
        /// A new Config is built on each call and carries only OutputPath. Visual Studio's active
        /// configuration also gives its name, platform and build settings, which throw here.
        /// </summary>
        public Configuration ActiveConfiguration => new Config(this);

        public bool IsDirty { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        public object ExtenderNames => throw new NotImplementedException();
        public string ExtenderCATID => throw new NotImplementedException();
        public bool Saved { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ProjectItem ParentProjectItem => throw new NotImplementedException();
        public CodeModel CodeModel => throw new NotImplementedException();
        public void SaveAs(string NewFileName) => throw new NotImplementedException();
        public void Save(string FileName = "") => throw new NotImplementedException();
        public void Delete() => throw new NotImplementedException();
        /// <summary>
        /// Globals are read-only in this stub: setting a variable or its persistence throws, where
        /// Visual Studio stores it.
        /// </summary>
        public void set_VariableValue(string VariableName, object value) => throw new NotImplementedException();
        public bool get_VariablePersists(string VariableName) => throw new NotImplementedException();
        public void set_VariablePersists(string VariableName, bool value) => throw new NotImplementedException();
        public object VariableNames => throw new NotImplementedException();
        public object ConfigurationRowNames => throw new NotImplementedException();
        public object PlatformNames => throw new NotImplementedException();
        public object SupportedPlatforms => throw new NotImplementedException();
        public IEnumerator GetEnumerator() => throw new NotImplementedException();
        public Configuration Item(object index, string Platform = "") => throw new NotImplementedException();
        public Configurations ConfigurationRow(string Name) => throw new NotImplementedException();
        public Configurations AddConfigurationRow(string NewName, string ExistingName, bool Propagate) => throw new NotImplementedException();
        public void DeleteConfigurationRow(string Name) => throw new NotImplementedException();
        public Configurations Platform(string Name) => throw new NotImplementedException();
        public Configurations AddPlatform(string NewName, string ExistingName, bool Propagate) => throw new NotImplementedException();
        public void DeletePlatform(string Name) => throw new NotImplementedException();
    }

    /// <summary>
    /// The active configuration: its OutputPath comes from the project file (default bin\Debug\), given with this
    /// machine's separator, since programs started with it as an argument would take a backslash for an escape.
    /// </summary>
    class Config : Configuration
    {
        readonly Proj project;

        public Config(Proj project) => this.project = project;

        public Properties Properties => new Props(this, ("OutputPath", () => (project.Tag("OutputPath") ?? @"bin\Debug\").Replace('\\', Path.DirectorySeparatorChar)));
        public DTE DTE => project.Dte;
        public ConfigurationManager Collection => throw new NotImplementedException();
        public object Owner => throw new NotImplementedException();

        public string ConfigurationName => throw new NotImplementedException();
        public string PlatformName => throw new NotImplementedException();
        public vsConfigurationType Type => throw new NotImplementedException();
        public bool IsBuildable => throw new NotImplementedException();
        public bool IsRunable => throw new NotImplementedException();
        public bool IsDeployable => throw new NotImplementedException();
        public object Object => throw new NotImplementedException();
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        public object ExtenderNames => throw new NotImplementedException();
        public string ExtenderCATID => throw new NotImplementedException();
        public OutputGroups OutputGroups => throw new NotImplementedException();
    }

    /// <summary>The Object of a solution folder's Project.</summary>
    class SlnFolder : SolutionFolder
    {
        public SlnFolder(Project parent) => Parent = parent;

        public Project Parent { get; }
        public DTE DTE => Parent.DTE;

        public bool Hidden { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        /// <summary>
        /// Adding anything to a solution folder throws here, where Visual Studio creates the folder
        /// or adds the project.
        /// </summary>
        public Project AddSolutionFolder(string Name) => throw new NotImplementedException();
        public Project AddFromFile(string FileName) => throw new NotImplementedException();
        public Project AddFromTemplate(string FileName, string Destination, string ProjectName) => throw new NotImplementedException();
    }
}
