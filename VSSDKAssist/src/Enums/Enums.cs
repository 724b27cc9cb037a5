using System;
using System.Collections.Generic;
using EnvDTE;
using EnvDTE80;

namespace VSSDKAssist.Enums
{
    /// <summary>Kind of deployment file written for a package.</summary>
    public enum DeploymentInfo { RegFile, WixFile }

    /// <summary>What an extender extends.</summary>
    public enum ExtenderType { Solution, Project, ProjectItem }

    /// <summary>Language of a flavored project.</summary>
    public enum FlavorProjectType { CSharp, VBasic }

    /// <summary>The UI contexts of Visual Studio, by name.</summary>
    public static class UIContextGuid
    {
        /// <summary>
        /// Gets the UI context GUIDs by name.
        /// </summary>
        public static readonly Dictionary<string, Guid> Values = new Dictionary<string, Guid>
        {
            { "CodeWindow", new Guid(ContextGuids.vsContextGuidCodeWindow) },
            { "Debugging", new Guid(ContextGuids.vsContextGuidDebugging) },
            { "DesignMode", new Guid(ContextGuids.vsContextGuidDesignMode) },
            { "EmptySolution", new Guid(ContextGuids.vsContextGuidEmptySolution) },
            { "FullScreenMode", new Guid(ContextGuids.vsContextGuidFullScreenMode) },
            { "NoSolution", new Guid(ContextGuids.vsContextGuidNoSolution) },
            { "SolutionBuilding", new Guid(ContextGuids.vsContextGuidSolutionBuilding) },
            { "SolutionExists", new Guid(ContextGuids.vsContextGuidSolutionExists) },
            { "SolutionHasMultipleProjects", new Guid(ContextGuids.vsContextGuidSolutionHasMultipleProjects) },
            { "SolutionHasSingleProject", new Guid(ContextGuids.vsContextGuidSolutionHasSingleProject) },
        };
    }

    /// <summary>The tool windows of Visual Studio, by name.</summary>
    public static class WindowGuid
    {
        /// <summary>
        /// Gets the tool window GUIDs by name.
        /// </summary>
        public static readonly Dictionary<string, Guid> Values = new Dictionary<string, Guid>
        {
            { "ClassView", new Guid(Constants.vsWindowKindClassView) },
            { "CommandWindow", new Guid(Constants.vsWindowKindCommandWindow) },
            { "FindResults1", new Guid(Constants.vsWindowKindFindResults1) },
            { "FindResults2", new Guid(Constants.vsWindowKindFindResults2) },
            { "ObjectBrowser", new Guid(Constants.vsWindowKindObjectBrowser) },
            { "Output", new Guid(Constants.vsWindowKindOutput) },
            { "Properties", new Guid(Constants.vsWindowKindProperties) },
            { "ServerExplorer", new Guid(Constants.vsWindowKindServerExplorer) },
            { "SolutionExplorer", new Guid(Constants.vsWindowKindSolutionExplorer) },
            { "TaskList", new Guid(Constants.vsWindowKindTaskList) },
            { "Toolbox", new Guid(Constants.vsWindowKindToolbox) },
        };
    }
}
