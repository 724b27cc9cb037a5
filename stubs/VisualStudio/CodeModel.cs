// Stands in for Visual Studio's C# code model (EnvDTE.FileCodeModel): a small scanner of the source file finds its
// namespaces, classes and methods; every read scans the file again and every change is written back to it at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using EnvDTE;

namespace VisualStudio.Stub
{
    partial class Item
    {
        partial void MakeFileCodeModel(ref FileCodeModel model)
        {
            // Only files ending in .cs get a code model here, where Visual Studio also gives one
            // for items in its other code languages, such as Visual Basic.
            if (Path.GetExtension(FullPath).Equals(".cs", StringComparison.OrdinalIgnoreCase)) model = new SourceFileCodeModel(this, FullPath);
        }
    }

    /// <summary>The code model of one C# file.</summary>
    public class SourceFileCodeModel : FileCodeModel
    {
        internal readonly ProjectItem Item;
        readonly string path;

        public SourceFileCodeModel(ProjectItem item, string filePath) { Item = item; path = filePath; }

        /// <summary>
        /// Each access reads or writes the file on disk, where Visual Studio's code model reads and
        /// edits the document's text buffer.
        /// </summary>
        internal string Text { get => File.ReadAllText(path); set => File.WriteAllText(path, value); }
        internal void Edit(int start, int length, string text) => Text = Text.Remove(start, length).Insert(start, text);

        public CodeElements CodeElements => new SourceElements(Parse());

        /// <summary>The element of the file as it is now that has the kind, full name and signature of the given one.</summary>
        internal SourceElement Find(SourceElement e, IEnumerable<SourceElement> list = null) =>
            (list ?? Parse()).Select(x => x.Kind == e.Kind && x.FullName == e.FullName && x.Signature == e.Signature ? x : Find(e, x.Items))
            .FirstOrDefault(x => x != null);

        /// <summary>
        /// Only namespaces, classes, and methods or constructors inside classes are found here,
        /// where Visual Studio's code model also lists using directives, structs, interfaces,
        /// enums, delegates, fields and properties.
        /// </summary>
        List<SourceElement> Parse()
        {
            var list = new List<SourceElement>();
            var m = Mask(Text);
            Block(m, 0, m.Length, "", false, list);
            return list;
        }

        /// <summary>The text with comments, strings, char literals and preprocessor lines blanked out (line breaks kept).</summary>
        static string Mask(string s)
        {
            var m = s.ToCharArray();
            for (int i = 0; i < s.Length;)
            {
                int j = i, p = i;
                while (p < s.Length && p - i < 2 && (s[p] == '@' || s[p] == '$')) p++;
                if (s[i] == '/' && At(s, i + 1) == '/' || s[i] == '#' && s.Substring(LineStart(s, i), i - LineStart(s, i)).Trim().Length == 0)
                    j = s.IndexOf('\n', i) is var n && n >= 0 ? n : s.Length;
                else if (s[i] == '/' && At(s, i + 1) == '*') j = s.IndexOf("*/", i + 2) is var e && e >= 0 ? e + 2 : s.Length;
                else if (At(s, p) == '"' && s.Substring(i, p - i).Contains("@"))
                    for (j = p + 1; j < s.Length && (s[j] != '"' || At(s, j + 1) == '"'); j += s[j] == '"' ? 2 : 1) { }
                else if (At(s, p) == '"' || s[i] == '\'')
                    for (j = p + 1; j < s.Length && s[j] != s[p] && s[j] != '\n'; j += s[j] == '\\' ? 2 : 1) { }
                else { i++; continue; }
                j = Math.Min(j + (j < s.Length && s[j] == s[p] && s[p] != '/' && s[p] != '#' ? 1 : 0), s.Length);
                for (; i < j; i++) if (m[i] != '\n' && m[i] != '\r') m[i] = ' ';
            }
            return new string(m);
        }

        static char At(string s, int i) => i < s.Length ? s[i] : '\0';
        internal static int LineStart(string s, int i) => i == 0 ? 0 : s.LastIndexOf('\n', i - 1) + 1;

        static int Close(string m, int open)
        {
            for (int i = open, depth = 0; i < m.Length; i++)
                if (m[i] == '{') depth++;
                else if (m[i] == '}' && --depth == 0) return i;
            return m.Length - 1;
        }

        /// <summary>Reads the namespaces, classes and (in a class) methods between from and to, skipping any other block.</summary>
        void Block(string m, int from, int to, string prefix, bool inClass, List<SourceElement> list)
        {
            for (int i = from, seg = from; i < to; i++)
            {
                if (m[i] != '{' && m[i] != ';' && m[i] != '}') continue;
                string head = m.Substring(seg, i - seg);
                int end = m[i] == '{' ? Close(m, i) : i, start = seg + head.Length - head.TrimStart().Length;
                Match ns = Regex.Match(head, @"\bnamespace\s+([\w.]+)\s*$"), cls = Regex.Match(head, @"\bclass\s+(\w+)(\s*<[^>]*>)?");
                Match fn = Regex.Match(head.Split(new[] { "=>" }, 2, StringSplitOptions.None)[0],
                    @"(\w+)\s*(<[^<>]*>)?\s*(\((?:[^()]|\([^()]*\))*\))\s*(:\s*(base|this)\s*\(.*\))?\s*(\bwhere\b.*)?$", RegexOptions.Singleline);
                SourceElement e = null;
                if (m[i] == '{' && ns.Success && !inClass)
                    e = new SourceNamespace(this, ns.Groups[1].Value, prefix + ns.Groups[1].Value);
                else if (m[i] == '{' && cls.Success)
                {
                    var c = new SourceClass(this, cls.Groups[1].Value, prefix + cls.Groups[1].Value) { NameEnd = seg + cls.Index + cls.Length };
                    var bases = Regex.Match(m.Substring(c.NameEnd, i - c.NameEnd), @"^\s*:(.*?)(\bwhere\b|$)", RegexOptions.Singleline).Groups[1];
                    for (int k = 0, b = 0, angle = 0; bases.Success && k <= bases.Length; k++)
                    {
                        char ch = k < bases.Length ? bases.Value[k] : ',';
                        angle += ch == '<' ? 1 : ch == '>' ? -1 : 0;
                        if (ch != ',' || angle > 0) continue;
                        var text = bases.Value.Substring(b, k - b);
                        int s = c.NameEnd + bases.Index + b + text.Length - text.TrimStart().Length;
                        c.Bases.Add((text.Trim(), s, s + text.Trim().Length));
                        b = k + 1;
                    }
                    e = c;
                }
                else if (inClass && fn.Success && !IsAssignment(head.Substring(0, fn.Index)))
                    e = new SourceFunction(this, fn.Groups[1].Value, prefix + fn.Groups[1].Value, Regex.Replace(fn.Groups[3].Value, @"\s+", " "));
                if (e != null)
                {
                    e.Start = start; e.End = end + 1;
                    if (m[i] == '{')
                    {
                        e.BodyStart = i + 1;
                        e.BodyEnd = m.Substring(LineStart(m, end), end - LineStart(m, end)).Trim().Length == 0 ? LineStart(m, end) : end;
                        if (!(e is SourceFunction)) Block(m, i + 1, end, e.FullName + ".", e is SourceClass, e.Items);
                    }
                    list.Add(e);
                }
                i = end; seg = end + 1;
            }
        }

        /// <summary>Whether a '=' stands outside brackets, as in a field initializer.</summary>
        static bool IsAssignment(string s)
        {
            for (int i = 0, depth = 0; i < s.Length; i++)
                if (s[i] == '(' || s[i] == '[') depth++;
                else if (s[i] == ')' || s[i] == ']') depth--;
                else if (s[i] == '=' && depth == 0) return true;
            return false;
        }

        /// <summary>Deletes [start, end) with the indentation before it, its doc comment lines above, the rest of its
        /// last line when blank, and one blank line beside it.</summary>
        internal void Remove(int start, int end)
        {
            var t = Text;
            bool Blank(int a, int b) => t.Substring(a, b - a).Trim().Length == 0;
            int s = Blank(LineStart(t, start), start) ? LineStart(t, start) : start;
            while (s > 0 && t.Substring(LineStart(t, s - 1), s - LineStart(t, s - 1)).TrimStart().StartsWith("///")) s = LineStart(t, s - 1);
            int n = t.IndexOf('\n', end), e = n >= 0 && Blank(end, n) ? n + 1 : end;
            if (s > 0 && s == LineStart(t, s) && Blank(LineStart(t, s - 1), s)) s = LineStart(t, s - 1);
            else if (e == LineStart(t, e) && (n = t.IndexOf('\n', e)) >= 0 && Blank(e, n)) e = n + 1;
            Text = t.Remove(s, e - s);
        }

        /// <summary>
        /// From here on each member throws NotImplementedException, where Visual Studio returns the
        /// environment, parent item and language, finds elements at a point, or adds and removes
        /// code.
        /// </summary>
        public DTE DTE => throw new NotImplementedException();
        public ProjectItem Parent => throw new NotImplementedException();
        public string Language => throw new NotImplementedException();
        public CodeElement CodeElementFromPoint(TextPoint Point, vsCMElement Scope) => throw new NotImplementedException();
        public CodeNamespace AddNamespace(string Name, object Position) => throw new NotImplementedException();
        public CodeClass AddClass(string Name, object Position, object Bases, object ImplementedInterfaces, vsCMAccess Access) => throw new NotImplementedException();
        public CodeInterface AddInterface(string Name, object Position, object Bases, vsCMAccess Access) => throw new NotImplementedException();
        public CodeFunction AddFunction(string Name, vsCMFunction Kind, object Type, object Position, vsCMAccess Access) => throw new NotImplementedException();
        public CodeVariable AddVariable(string Name, object Type, object Position, vsCMAccess Access) => throw new NotImplementedException();
        public CodeAttribute AddAttribute(string Name, string Value, object Position) => throw new NotImplementedException();
        public CodeStruct AddStruct(string Name, object Position, object Bases, object ImplementedInterfaces, vsCMAccess Access) => throw new NotImplementedException();
        public CodeEnum AddEnum(string Name, object Position, object Bases, vsCMAccess Access) => throw new NotImplementedException();
        public CodeDelegate AddDelegate(string Name, object Type, object Position, vsCMAccess Access) => throw new NotImplementedException();
        public void Remove(object Element) => throw new NotImplementedException();
    }

    /// <summary>A list of code elements, read once.</summary>
    class SourceElements : CodeElements
    {
        readonly List<SourceElement> items;

        public SourceElements(IEnumerable<SourceElement> items) { this.items = items.ToList(); }

        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
        public CodeElement Item(object index) => index is int n ? items[n - 1] : items.First(e => e.Name == (string)index);

        /// <summary>
        /// These throw NotImplementedException, where Visual Studio returns the environment and the
        /// parent of the collection.
        /// </summary>
        public DTE DTE => throw new NotImplementedException();
        public object Parent => throw new NotImplementedException();
        public bool CreateUniqueID(string Prefix, ref string NewName) => throw new NotImplementedException();
        public void Reserved1(object Element) => throw new NotImplementedException();
    }
}
