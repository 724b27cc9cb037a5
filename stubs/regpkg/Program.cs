// Stands in for the VS SDK's regpkg.exe: writes the registration of an assembly's packages as a .reg file
// (/regfile:FILE) or a WiX include (/wixfile:FILE), by code base (/codebase) or by assembly name (/assembly, the default).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

/// <summary>
/// Loads the assembly, writes one key per concrete class deriving from
/// Microsoft.VisualStudio.Shell.Package under that class's registry root, and saves the keys as a
/// .reg file or a WiX include, exiting with 1 on bad usage and 2 on failure. Unlike regpkg, which
/// also writes the keys of a package's other registration attributes (services, tool windows,
/// autoload, product registration), this stub writes only the Packages key, with its default,
/// InprocServer32, Class and CodeBase or Assembly values.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        bool codeBase = false, wix = false;
        string file = null, assemblyFile = null;
        foreach (string arg in args)
        {
            if (arg.Equals("/codebase", StringComparison.OrdinalIgnoreCase)) codeBase = true;
            else if (arg.Equals("/assembly", StringComparison.OrdinalIgnoreCase)) codeBase = false;
            else if (arg.StartsWith("/regfile:", StringComparison.OrdinalIgnoreCase)) { file = arg.Substring(9); wix = false; }
            else if (arg.StartsWith("/wixfile:", StringComparison.OrdinalIgnoreCase)) { file = arg.Substring(9); wix = true; }
            else if (assemblyFile == null) assemblyFile = arg;
            else assemblyFile = "";
        }
        if (string.IsNullOrEmpty(file) || string.IsNullOrEmpty(assemblyFile))
        {
            Console.Error.WriteLine("Usage: regpkg [/codebase | /assembly] /regfile:FILE | /wixfile:FILE ASSEMBLY");
            return 1;
        }
        try
        {
            Assembly assembly = Assembly.LoadFrom(assemblyFile);
            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }

            // Key of each package, with its values; the default value has the name "".
            var keys = new List<KeyValuePair<string, string[][]>>();
            foreach (Type type in types.Where(t => t.IsClass && !t.IsAbstract && IsPackage(t)))
            {
                keys.Add(new KeyValuePair<string, string[][]>(RegistryRoot(type) + @"\Packages\{" + type.GUID.ToString("D") + "}", new[] {
                    new[] { "", type.FullName },
                    new[] { "InprocServer32", "mscoree.dll" },
                    new[] { "Class", type.FullName },
                    codeBase ? new[] { "CodeBase", assembly.Location } : new[] { "Assembly", assembly.FullName } }));
            }
            File.WriteAllText(file, wix ? Wix(keys) : Reg(keys));
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("regpkg: cannot register " + assemblyFile + ": " + e.Message);
            return 2;
        }
    }

    static bool IsPackage(Type type)
    {
        for (Type t = type.BaseType; t != null; t = t.BaseType)
            if (t.FullName == "Microsoft.VisualStudio.Shell.Package") return true;
        return false;
    }

    // The root the package names in [DefaultRegistryRoot], read without loading the Shell's attribute types.
    static string RegistryRoot(Type type)
    {
        foreach (CustomAttributeData attribute in CustomAttributeData.GetCustomAttributes(type))
            if (attribute.AttributeType.Name == "DefaultRegistryRootAttribute") return (string)attribute.ConstructorArguments[0].Value;
        return @"Software\Microsoft\VisualStudio\9.0";
    }

    static string Reg(List<KeyValuePair<string, string[][]>> keys)
    {
        var text = new StringBuilder("REGEDIT4\r\n");
        foreach (var key in keys)
        {
            text.Append("\r\n[HKEY_LOCAL_MACHINE\\" + key.Key + "]\r\n");
            foreach (string[] value in key.Value)
                text.Append((value[0] == "" ? "@" : Quote(value[0])) + "=" + Quote(value[1]) + "\r\n");
        }
        return text.ToString();
    }

    static string Quote(string s)
    {
        return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }

    static string Wix(List<KeyValuePair<string, string[][]>> keys)
    {
        XNamespace ns = "http://schemas.microsoft.com/wix/2006/wi";
        var include = new XElement(ns + "Include", keys.SelectMany(key => key.Value.Select(value =>
            new XElement(ns + "Registry", new XAttribute("Root", "HKLM"), new XAttribute("Key", key.Key),
                value[0] == "" ? null : new XAttribute("Name", value[0]),
                new XAttribute("Value", value[1]), new XAttribute("Type", "string"), new XAttribute("Action", "write")))));
        return new XDeclaration("1.0", "utf-8", null) + Environment.NewLine + include + Environment.NewLine;
    }
}
