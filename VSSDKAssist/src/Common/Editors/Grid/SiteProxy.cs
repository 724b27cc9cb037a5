using System;
using System.ComponentModel;

namespace VSSDKAssist.Recipes.Common.Editors.Grid
{
    /// <summary>
    /// A site that hands on another site's services, so that a control of a page can be sited without joining the page's container.
    /// </summary>
    public class SiteProxy : ISite
    {
        private readonly ISite site;

        public SiteProxy(ISite site)
        {
            this.site = site;
        }

        /// <summary>
        /// Gets the component of the other site.
        /// </summary>
        public IComponent Component { get { return site.Component; } }

        /// <summary>
        /// Gets the container of the other site.
        /// </summary>
        public IContainer Container { get { return site.Container; } }

        /// <summary>
        /// Gets false: the component is never in design mode.
        /// </summary>
        public bool DesignMode { get { return false; } }

        /// <summary>
        /// Gets the name of the other site; setting it does nothing.
        /// </summary>
        public string Name { get { return site.Name; } set { } }

        public object GetService(Type serviceType)
        {
            return site.GetService(serviceType);
        }
    }
}
