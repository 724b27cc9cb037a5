// Stands in for Visual Studio's services: the DTE and type discovery over the projects' built outputs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using EnvDTE;
using EnvDTE80;

namespace VisualStudio.Stub
{
    /// <summary>Serves EnvDTE.DTE and ITypeDiscoveryService; the host adds its other services.</summary>
    public class ServiceProvider : ServiceContainer
    {
        public ServiceProvider(Dte dte)
        {
            AddService(typeof(DTE), dte);
            AddService(typeof(ITypeDiscoveryService), new TypeDiscovery(dte));
        }
    }

    /// <summary>The types of the projects' built outputs (LocalPath + OutputPath + OutputFileName) that derive from the asked type.</summary>
    class TypeDiscovery : ITypeDiscoveryService
    {
        readonly Dte dte;

        public TypeDiscovery(Dte dte) => this.dte = dte;

        public ICollection GetTypes(Type baseType, bool excludeGlobalTypes) =>
            Projects(dte.Solution.Projects.Cast<Project>()).Select(Output).Where(File.Exists).Select(Assembly.LoadFrom)
                .SelectMany(a => a.GetTypes()).Where(t => t != baseType && baseType.IsAssignableFrom(t)).ToList();

        // Projects in solution folders are the folder's items' SubProjects.
        static IEnumerable<Project> Projects(IEnumerable<Project> projects) => projects.SelectMany(p =>
            p.Object is SolutionFolder ? Projects(p.ProjectItems.Cast<ProjectItem>().Select(i => i.SubProject).Where(s => s != null)) : new[] { p });

        static string Output(Project p) => Path.Combine(Value(p.Properties, "LocalPath"),
            Value(p.ConfigurationManager.ActiveConfiguration.Properties, "OutputPath"), Value(p.Properties, "OutputFileName"));

        static string Value(Properties properties, string name) => properties.Item(name).Value.ToString();
    }
}
