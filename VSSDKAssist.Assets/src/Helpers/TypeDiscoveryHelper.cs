using System;
using System.Collections;
using System.ComponentModel.Design;

namespace VSSDKAssist.Assets.Helpers
{
    /// <summary>
    /// Finds the types that derive from a given type in the solution's projects, through the host's
    /// type discovery service.
    /// </summary>
    public class TypeDiscoveryHelper
    {
        private readonly IServiceProvider serviceProvider;

        public TypeDiscoveryHelper(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public ICollection GetTypes(Type baseType)
        {
            ITypeDiscoveryService discovery = (ITypeDiscoveryService)serviceProvider.GetService(typeof(ITypeDiscoveryService));
            return discovery.GetTypes(baseType, false);
        }
    }
}
