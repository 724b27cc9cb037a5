using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using Microsoft.VisualStudio.Shell;

namespace VSSDKAssist.Platform.Helpers
{
    /// <summary>
    /// Finds the Package types of the solution's built outputs through the type discovery service.
    /// </summary>
    public class PackageTypeLocator
    {
        private IServiceProvider serviceProvider;

        public PackageTypeLocator(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public IList<Type> LocatePackage()
        {
            ITypeDiscoveryService discovery = (ITypeDiscoveryService)this.serviceProvider.GetService(typeof(ITypeDiscoveryService));
            return discovery.GetTypes(typeof(Package), false).Cast<Type>().ToList();
        }
    }
}
