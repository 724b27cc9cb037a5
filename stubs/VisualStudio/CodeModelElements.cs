// Stands in for Visual Studio's C# code model (EnvDTE.CodeNamespace, CodeClass, CodeFunction, EditPoint): elements
// found in a source file; an element obtained before a change is found again by kind and name when it is used.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EnvDTE;

namespace VisualStudio.Stub
{
    /// <summary>An element as the file held it when it was read; Start and End span it with its attributes,
    /// BodyStart and BodyEnd its body (BodyEnd at the line of the closing brace).</summary>
    class SourceElement : CodeElement
    {
        internal readonly SourceFileCodeModel Model;
        internal readonly List<SourceElement> Items = new List<SourceElement>();
        internal int Start, End, BodyStart, BodyEnd;

        public SourceElement(SourceFileCodeModel model, vsCMElement kind, string name, string fullName, string signature = null)
        { Model = model; Kind = kind; this.name = name; FullName = fullName; Signature = signature; }

        internal string Signature { get; }
        public vsCMElement Kind { get; }
        readonly string name;
        /// <summary>
        /// Setting Name throws NotImplementedException here, where Visual Studio renames the
        /// element in the code.
        /// </summary>
        public string Name { get => name; set => throw new NotImplementedException(); }
        public string FullName { get; }
        public ProjectItem ProjectItem => Model.Item;
        internal SourceElement Now => Model.Find(this) ?? throw new InvalidOperationException(FullName + " is no longer in the file.");
        public CodeElements Children => new SourceElements(this is SourceNamespace || this is SourceClass ? Now.Items : Items);
        public CodeElements Members => throw new NotImplementedException();
        /// <summary>
        /// GetStartPoint throws NotImplementedException here, where Visual Studio returns the start
        /// of the requested part.
        /// </summary>
        public TextPoint GetStartPoint(vsCMPart Part) => throw new NotImplementedException();
        /// <summary>
        /// Only the body part is told apart: every other part gives the end of the whole element,
        /// where Visual Studio gives the end of the part asked for, such as the name or the header.
        /// </summary>
        public TextPoint GetEndPoint(vsCMPart Part) => new SourcePoint(Model, Part == vsCMPart.vsCMPartBody ? Now.BodyEnd : Now.End);

        /// <summary>
        /// These members throw NotImplementedException, where Visual Studio reads or sets them.
        /// </summary>
        public CodeElements Collection => throw new NotImplementedException();
        public DTE DTE => throw new NotImplementedException();
        public TextPoint StartPoint => throw new NotImplementedException();
        public TextPoint EndPoint => throw new NotImplementedException();
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        public object ExtenderNames => throw new NotImplementedException();
        public string ExtenderCATID => throw new NotImplementedException();
        public vsCMInfoLocation InfoLocation => throw new NotImplementedException();
        public bool IsCodeType => throw new NotImplementedException();
        public string Language => throw new NotImplementedException();
        public object Parent => throw new NotImplementedException();
        public string Comment { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string DocComment { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public vsCMAccess Access { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public CodeElements Attributes => throw new NotImplementedException();
        public CodeAttribute AddAttribute(string Name, string Value, object Position) => throw new NotImplementedException();
        public CodeClass AddClass(string Name, object Position, object Bases, object ImplementedInterfaces, vsCMAccess Access) => throw new NotImplementedException();
        public CodeStruct AddStruct(string Name, object Position, object Bases, object ImplementedInterfaces, vsCMAccess Access) => throw new NotImplementedException();
        public CodeEnum AddEnum(string Name, object Position, object Bases, vsCMAccess Access) => throw new NotImplementedException();
        public CodeDelegate AddDelegate(string Name, object Type, object Position, vsCMAccess Access) => throw new NotImplementedException();
    }

    class SourceNamespace : SourceElement, CodeNamespace
    {
        public SourceNamespace(SourceFileCodeModel model, string name, string fullName) : base(model, vsCMElement.vsCMElementNamespace, name, fullName) { }

        public CodeNamespace AddNamespace(string Name, object Position) => throw new NotImplementedException();
        public CodeInterface AddInterface(string Name, object Position, object Bases, vsCMAccess Access) => throw new NotImplementedException();
        public void Remove(object Element) => throw new NotImplementedException();
    }

    /// <summary>A class; NameEnd is where its name (with type parameters) ends, Bases its base list as written.</summary>
    class SourceClass : SourceElement, CodeClass
    {
        internal int NameEnd;
        internal readonly List<(string Text, int Start, int End)> Bases = new List<(string, int, int)>();

        public SourceClass(SourceFileCodeModel model, string name, string fullName) : base(model, vsCMElement.vsCMElementClass, name, fullName) { }

        static string SimpleName(string text) => text.Split('<')[0].Split('.', ':').Last().Trim();

        /// <summary>The base-list entries named like interfaces: I and an upper-case letter.</summary>
        public CodeElements ImplementedInterfaces => new SourceElements(((SourceClass)Now).Bases.Where(b => Regex.IsMatch(SimpleName(b.Text), "^I[A-Z]"))
            .Select(b => new SourceElement(Model, vsCMElement.vsCMElementInterface, SimpleName(b.Text), b.Text)));

        /// <summary>Appends the interface to the base list (only Position -1 is known).</summary>
        public CodeInterface AddImplementedInterface(object Base, object Position)
        {
            // Any Position but -1 throws here, where Visual Studio also takes 0 for the start of
            // the list or an element to add after.
            if (!Equals(Position, -1)) throw new NotImplementedException();
            var c = (SourceClass)Now;
            Model.Edit(c.Bases.Count == 0 ? c.NameEnd : c.Bases.Last().End, 0, (c.Bases.Count == 0 ? " : " : ", ") + Base);
            // Returns null, where Visual Studio returns the added interface.
            return null;
        }

        public void RemoveInterface(object Element)
        {
            var c = (SourceClass)Now;
            int i = c.Bases.FindIndex(b => b.Text == ((CodeElement)Element).FullName);
            int start = c.Bases.Count == 1 ? c.NameEnd : i == 0 ? c.Bases[0].Start : c.Bases[i - 1].End;
            Model.Edit(start, (c.Bases.Count > 1 && i == 0 ? c.Bases[1].Start : c.Bases[i].End) - start, "");
        }

        public void RemoveMember(object Element) { var e = ((SourceElement)Element).Now; Model.Remove(e.Start, e.End); }

        /// <summary>
        /// From here on the members throw NotImplementedException, where Visual Studio's CodeClass
        /// reads and changes bases, derived types, modifiers and members.
        /// </summary>
        CodeElements CodeClass.Bases => throw new NotImplementedException();
        public CodeElements DerivedTypes => throw new NotImplementedException();
        public CodeNamespace Namespace => throw new NotImplementedException();
        public bool IsAbstract { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool get_IsDerivedFrom(string FullName) => throw new NotImplementedException();
        public CodeElement AddBase(object Base, object Position) => throw new NotImplementedException();
        public void RemoveBase(object Element) => throw new NotImplementedException();
        public CodeFunction AddFunction(string Name, vsCMFunction Kind, object Type, object Position, vsCMAccess Access, object Location) => throw new NotImplementedException();
        public CodeVariable AddVariable(string Name, object Type, object Position, vsCMAccess Access, object Location) => throw new NotImplementedException();
        public CodeProperty AddProperty(string GetterName, string PutterName, object Type, object Position, vsCMAccess Access, object Location) => throw new NotImplementedException();
    }

    /// <summary>A method or constructor; its signature (the parameter list) tells overloads apart.</summary>
    class SourceFunction : SourceElement, CodeFunction
    {
        public SourceFunction(SourceFileCodeModel model, string name, string fullName, string signature) : base(model, vsCMElement.vsCMElementFunction, name, fullName, signature) { }

        /// <summary>
        /// Every function-specific member throws NotImplementedException here, where Visual Studio
        /// reports and edits the kind, return type, parameters and overloads.
        /// </summary>
        public vsCMFunction FunctionKind => throw new NotImplementedException();
        public CodeTypeRef Type { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public CodeElements Parameters => throw new NotImplementedException();
        public CodeElements Overloads => throw new NotImplementedException();
        public bool IsOverloaded => throw new NotImplementedException();
        public bool IsShared { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool MustImplement { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool CanOverride { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string get_Prototype(int Flags) => throw new NotImplementedException();
        public CodeParameter AddParameter(string Name, object Type, object Position) => throw new NotImplementedException();
        public void RemoveParameter(object Element) => throw new NotImplementedException();
    }

    /// <summary>A place in the file; Insert writes there at once and moves past the text.</summary>
    class SourcePoint : EditPoint
    {
        readonly SourceFileCodeModel model;
        /// <summary>
        /// The offset is fixed: an edit made elsewhere in the file, even before this point, does
        /// not move it, where Visual Studio's edit points move with the text.
        /// </summary>
        int offset;

        public SourcePoint(SourceFileCodeModel model, int offset) { this.model = model; this.offset = offset; }

        public EditPoint CreateEditPoint() => new SourcePoint(model, offset);
        /// <summary>
        /// The text goes into the file on disk at once, where Visual Studio inserts it into the
        /// document's buffer.
        /// </summary>
        public void Insert(string Text) { model.Edit(offset, 0, Text); offset += Text.Length; }

        /// <summary>
        /// All other members throw NotImplementedException, where Visual Studio moves through,
        /// reads and edits the text with them.
        /// </summary>
        public DTE DTE => throw new NotImplementedException();
        public TextDocument Parent => throw new NotImplementedException();
        public int Line => throw new NotImplementedException();
        public int LineCharOffset => throw new NotImplementedException();
        public int AbsoluteCharOffset => throw new NotImplementedException();
        public int DisplayColumn => throw new NotImplementedException();
        public bool AtEndOfDocument => throw new NotImplementedException();
        public bool AtStartOfDocument => throw new NotImplementedException();
        public bool AtEndOfLine => throw new NotImplementedException();
        public bool AtStartOfLine => throw new NotImplementedException();
        public int LineLength => throw new NotImplementedException();
        public CodeElement get_CodeElement(vsCMElement Scope) => throw new NotImplementedException();
        public bool EqualTo(TextPoint Point) => throw new NotImplementedException();
        public bool LessThan(TextPoint Point) => throw new NotImplementedException();
        public bool GreaterThan(TextPoint Point) => throw new NotImplementedException();
        public bool TryToShow(vsPaneShowHow How, object PointOrCount) => throw new NotImplementedException();
        public void CharLeft(int Count) => throw new NotImplementedException();
        public void CharRight(int Count) => throw new NotImplementedException();
        public void EndOfLine() => throw new NotImplementedException();
        public void StartOfLine() => throw new NotImplementedException();
        public void EndOfDocument() => throw new NotImplementedException();
        public void StartOfDocument() => throw new NotImplementedException();
        public void WordLeft(int Count) => throw new NotImplementedException();
        public void WordRight(int Count) => throw new NotImplementedException();
        public void LineUp(int Count) => throw new NotImplementedException();
        public void LineDown(int Count) => throw new NotImplementedException();
        public void MoveToPoint(TextPoint Point) => throw new NotImplementedException();
        public void MoveToLineAndOffset(int Line, int Offset) => throw new NotImplementedException();
        public void MoveToAbsoluteOffset(int Offset) => throw new NotImplementedException();
        public void SetBookmark() => throw new NotImplementedException();
        public void ClearBookmark() => throw new NotImplementedException();
        public bool NextBookmark() => throw new NotImplementedException();
        public bool PreviousBookmark() => throw new NotImplementedException();
        public void PadToColumn(int Column) => throw new NotImplementedException();
        public void InsertFromFile(string File) => throw new NotImplementedException();
        public string GetText(object PointOrCount) => throw new NotImplementedException();
        public string GetLines(int Start, int ExclusiveEnd) => throw new NotImplementedException();
        public void Copy(object PointOrCount, bool Append) => throw new NotImplementedException();
        public void Cut(object PointOrCount, bool Append) => throw new NotImplementedException();
        public void Delete(object PointOrCount) => throw new NotImplementedException();
        public void Paste() => throw new NotImplementedException();
        public bool ReadOnly(object PointOrCount) => throw new NotImplementedException();
        public bool FindPattern(string Pattern, int vsFindOptionsValue, ref EditPoint EndPoint, ref TextRanges Tags) => throw new NotImplementedException();
        public bool ReplacePattern(TextPoint Point, string Pattern, string Replace, int vsFindOptionsValue, ref TextRanges Tags) => throw new NotImplementedException();
        public void Indent(TextPoint Point, int Count) => throw new NotImplementedException();
        public void Unindent(TextPoint Point, int Count) => throw new NotImplementedException();
        public void SmartFormat(TextPoint Point) => throw new NotImplementedException();
        public void OutlineSection(object PointOrCount) => throw new NotImplementedException();
        public void ReplaceText(object PointOrCount, string Text, int Flags) => throw new NotImplementedException();
        public void ChangeCase(object PointOrCount, vsCaseOptions How) => throw new NotImplementedException();
        public void DeleteWhitespace(vsWhitespaceOptions Direction) => throw new NotImplementedException();
    }
}
