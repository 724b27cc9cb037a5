// Stands in for Visual Studio's automation model (EnvDTE): the Properties of a project, an item or a configuration.
using System;
using System.Collections;
using System.Linq;
using EnvDTE;

namespace VisualStudio.Stub
{
    /// <summary>Named properties whose values are read when asked for.</summary>
    class Props : Properties
    {
        readonly Property[] list;

        public Props(object parent, params (string Name, Func<object> Value)[] properties)
        {
            Parent = parent;
            list = properties.Select(p => (Property)new Prop(this, p.Name, p.Value)).ToArray();
        }

        public object Parent { get; }
        public int Count => list.Length;
        public Property Item(object index) => index is int n ? list[n - 1] : list.First(p => p.Name == (string)index);
        public IEnumerator GetEnumerator() => list.GetEnumerator();

        public object Application => throw new NotImplementedException();
        public DTE DTE => throw new NotImplementedException();
    }

    class Prop : Property
    {
        readonly Func<object> value;

        public Prop(Properties parent, string name, Func<object> value) { Parent = parent; Name = name; this.value = value; }

        public string Name { get; }
        public Properties Parent { get; }
        public Properties Collection => Parent;
        /// <summary>
        /// Values are read-only: setting one throws here, where Visual Studio writes many
        /// properties back.
        /// </summary>
        public object Value { get => value(); set => throw new NotImplementedException(); }
        public void let_Value(object lppvReturn) => throw new NotImplementedException();

        public object get_IndexedValue(object Index1, object Index2 = null, object Index3 = null, object Index4 = null) => throw new NotImplementedException();
        public void set_IndexedValue(object Index1, object Index2, object Index3, object Index4, object value) => throw new NotImplementedException();
        public short NumIndices => throw new NotImplementedException();
        public object Application => throw new NotImplementedException();
        public object Object { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public DTE DTE => throw new NotImplementedException();
    }
}
