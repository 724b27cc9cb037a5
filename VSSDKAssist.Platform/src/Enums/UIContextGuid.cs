using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.VisualStudio.Shell.Interop;

namespace VSSDKAssist.Platform.Enums
{
    /// <summary>
    /// The UI contexts that Visual Studio defines, by GUID, named as the SDK names them.
    /// </summary>
    public static class UIContextGuid
    {
        /// <summary>
        /// Gets the UI context names by GUID.
        /// </summary>
        public static readonly Dictionary<Guid, string> Values = new Dictionary<Guid, string>();

        static UIContextGuid()
        {
            foreach (FieldInfo field in typeof(UIContextGuids80).GetFields())
            {
                Values[new Guid((string)field.GetValue(null))] = field.Name;
            }
        }
    }
}
