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

        public IComponent Component { get { return site.Component; } }
        public IContainer Container { get { return site.Container; } }
        public bool DesignMode { get { return false; } }
        public string Name { get { return site.Name; } set { } }

        public object GetService(Type serviceType)
        {
            return site.GetService(serviceType);
        }
    }
}
