// Stands in for the recipe framework library's SolutionPickerEditor: picks the solution, a project or an item.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.Practices.RecipeFramework.Library.Converters;

namespace Microsoft.Practices.RecipeFramework.Library.Editors
{
    /// <summary>Offers the solution's nodes that the reference named by UnboundReferenceType enables.</summary>
    public class SolutionPickerEditor : UITypeEditor
    {
        string referenceType;

        /// <summary>UnboundReferenceType: the type name of a recipe reference, made with its (string recipe) constructor.</summary>
        public void Configure(StringDictionary attributes) => referenceType = attributes["UnboundReferenceType"];

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var choices = Choices(provider);
            var list = new ListBox { Dock = DockStyle.Fill };
            foreach (var node in choices) list.Items.Add(Label(node));
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            using (var form = new Form { Text = "Select", AcceptButton = ok, Width = 400, Height = 400 })
            {
                form.Controls.Add(list);
                form.Controls.Add(ok);
                return form.ShowDialog() == DialogResult.OK && list.SelectedIndex >= 0 ? choices[list.SelectedIndex] : value;
            }
        }

        /// <summary>The solution, its projects and their items (projects inside solution folders included) that the reference enables.</summary>
        List<object> Choices(IServiceProvider provider)
        {
            var dte = (DTE)provider.GetService(typeof(DTE));
            var reference = (UnboundRecipeReference)Activator.CreateInstance(Type.GetType(referenceType, true), string.Empty);
            reference.Site = provider;
            var nodes = new List<object> { dte.Solution };
            foreach (Project project in dte.Solution.Projects) Add(nodes, project);
            return nodes.FindAll(reference.IsEnabledFor);
        }

        static void Add(List<object> nodes, Project project)
        {
            nodes.Add(project);
            if (project.ProjectItems != null) foreach (ProjectItem item in project.ProjectItems) Add(nodes, item);
        }

        static void Add(List<object> nodes, ProjectItem item)
        {
            if (item.SubProject != null) { Add(nodes, item.SubProject); return; }
            nodes.Add(item);
            if (item.ProjectItems != null) foreach (ProjectItem child in item.ProjectItems) Add(nodes, child);
        }

        static string Label(object node) => node is ProjectItem item ? new ProjectItemConverter().ConvertToString(item) : node is Project project ? project.Name : "Solution";
    }
}
