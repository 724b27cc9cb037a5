/*
 * Passes the selection text to dte.Select, then asks a fresh set of recipe references, one of each
 * kind, whether their recipes are enabled for the object that Select returned. It prints one
 * tab-separated line per reference: its type name, "enabled" or "disabled", and its AppliesTo
 * text.
 */
using System;
using Microsoft.Practices.RecipeFramework;
using VisualStudio.Stub;
using VSSDKAssist.Assets.References.VisualStudio;
using VSSDKAssist.Recipes.Common.References;

namespace VSSDKAssist.Example
{
    /// <summary>
    /// Asks every recipe reference of the package whether its recipe is offered on a selection,
    /// as the recipe host does before it shows a recipe.
    /// </summary>
    public static class ReferencesCommand
    {
        /// <summary>
        /// Builds new instances on every call, so each Run starts with references that have no site
        /// yet.
        /// </summary>
        public static UnboundRecipeReference[] References()
        {
            return new UnboundRecipeReference[]
            {
                new ProjectReference("CreateSnk"),
                new SolutionReference("LaunchVSOnExpHive"),
                new ProjectFolderReference("ProjectFolder"),
                new ResxProjectItemReference("ResxProjectItem"),
                new CtcProjectItemReference("CtcProjectItem"),
                new DslLanguageProjectReference("DslLanguageProject"),
                new SetupProjectReference("SetupProject"),
                new SolutionOrSolutionFolderReference("SolutionOrSolutionFolder"),
                new VSModelingPackageProjectReference("VSModelingPackageProject"),
                new VSPackageClassReference("CreateVSPackageDeploymentInfo"),
            };
        }

        public static void Run(Dte dte, IServiceProvider services, string selection)
        {
            object target = dte.Select(selection);
            foreach (UnboundRecipeReference reference in References())
            {
                // Every reference shares the same service provider, and each gets it before it is
                // asked about the target.
                reference.Site = services;
                Console.WriteLine("{0}\t{1}\t{2}", reference.GetType().Name,
                    reference.IsEnabledFor(target) ? "enabled" : "disabled", reference.AppliesTo);
            }
        }
    }
}
