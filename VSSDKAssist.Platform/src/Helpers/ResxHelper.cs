using System;
using System.Collections;
using System.ComponentModel.Design;
using System.IO;
using System.Resources;

namespace VSSDKAssist.Platform.Helpers
{
    public static class ResxHelper
    {
        /// <summary>
        /// Returns the value of the entry named id in the resx file, or default(T) when there is
        /// no such entry or it is not a T. File references are resolved from the resx folder.
        /// </summary>
        public static T GetResxValueById<T>(IServiceProvider provider, string path, string id)
        {
            ITypeResolutionService typeResolver = (ITypeResolutionService)provider.GetService(typeof(ITypeResolutionService));
            using (ResXResourceReader reader = new ResXResourceReader(path, typeResolver))
            {
                reader.BasePath = Path.GetDirectoryName(path);
                foreach (DictionaryEntry entry in reader)
                {
                    if ((string)entry.Key == id)
                    {
                        return entry.Value is T value ? value : default(T);
                    }
                }
            }
            return default(T);
        }
    }
}
