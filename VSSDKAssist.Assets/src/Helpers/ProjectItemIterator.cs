/*
 * Enumerates every item of a project in pre-order, so a folder comes before the items nested in
 * it, and a null ProjectItems collection ends that branch. Each GetEnumerator call starts a fresh
 * lazy walk from project.ProjectItems, and the project itself is never yielded.
 */
using System.Collections;
using System.Collections.Generic;
using EnvDTE;

namespace VSSDKAssist.Assets.Helpers
{
    /// <summary>
    /// Walks every item of a project, folders and their items included, depth first.
    /// </summary>
    public class ProjectItemIterator : IEnumerable<ProjectItem>
    {
        private readonly Project project;

        public ProjectItemIterator(Project project)
        {
            this.project = project;
        }

        public IEnumerator<ProjectItem> GetEnumerator()
        {
            return Walk(project.ProjectItems).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private static IEnumerable<ProjectItem> Walk(ProjectItems items)
        {
            if (items == null)
            {
                yield break;
            }
            foreach (ProjectItem item in items)
            {
                yield return item;
                foreach (ProjectItem child in Walk(item.ProjectItems))
                {
                    yield return child;
                }
            }
        }
    }
}
