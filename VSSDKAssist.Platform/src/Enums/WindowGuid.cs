using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.Shell.Interop;

namespace VSSDKAssist.Platform.Enums
{
    /// <summary>
    /// The tool windows that Visual Studio defines, by GUID, named as the SDK names them.
    /// </summary>
    public static class WindowGuid
    {
        /// <summary>
        /// Gets the tool window names by GUID.
        /// </summary>
        public static readonly Dictionary<Guid, string> Values = new Dictionary<Guid, string>();

        static WindowGuid()
        {
            foreach (FieldInfo field in typeof(ToolWindowGuids).GetFields().Concat(typeof(ToolWindowGuids80).GetFields()))
            {
                Values[new Guid((string)field.GetValue(null))] = field.Name;
            }
        }
    }
}
