/*
 * Checks the recipes' wizard pages in two ways. Helpers.Run runs a recipe's wizard on project Pkg
 * and leaves the arguments in the ServiceProvider's IDictionaryService. Host sites chosen pages on
 * a WizardForm with its own argument dictionary, so a test can type into their editors and read
 * back what they store. The constructor writes existing files whose names the refusal tests reuse,
 * and a real icon that the bitmap and project pages accept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.Practices.WizardFramework;
using VisualStudio.Stub;
using VSSDKAssist.Enums;
using VSSDKAssist.Recipes.Common.Converters;
using VSSDKAssist.Recipes.CreateVSCustomTool;
using VSSDKAssist.Recipes.CreateVSToolWindow;
using VSSDKAssist.Recipes.CustomProject.CreateBitmapStrip;
using VSSDKAssist.Recipes.FlavorProject.CreateFlavorProject;
using Xunit;
using static VSSDKAssist.Tests.Helpers;

namespace VSSDKAssist.Tests
{
    /// <summary>
    /// The wizard pages of the recipes: the arguments they store and when they let the wizard go on.
    /// </summary>
    public sealed class PagesTests : IDisposable
    {
        /// <summary>
        /// Each test gets a fresh solution, because xUnit constructs the class per test, and
        /// Dispose deletes it.
        /// </summary>
        private readonly TestSolution solution = new TestSolution();
        private readonly string icon;

        public PagesTests()
        {
            solution.Write("Pkg/Pkg.csproj", "<Project />");
            // The Old* files make the suffixed names collide: ExtenderName=Old becomes
            // OldExtender, ProjectName=Old becomes OldProject, custom tool OldGen exists in
            // Things, and strip Old finds Resources/Old.bmp.
            solution.Write("Pkg/Things/OldExtender.cs");
            solution.Write("Pkg/Things/OldProject.cs");
            solution.Write("Pkg/Things/OldGen.cs");
            solution.Write("Pkg/Resources/Old.bmp");
            solution.Write("Pkg/Resources/VSPackage.resx");
            // Write creates the file, which is then overwritten with the system application icon
            // so it holds real icon data.
            icon = solution.Write("red.ico");
            using (Stream stream = File.Create(icon))
            {
                SystemIcons.Application.Save(stream);
            }
        }

        public void Dispose()
        {
            solution.Dispose();
        }

        [Fact]
        public void ExtenderNameIsSuffixedOnce()
        {
            // A name without the suffix gains "Extender"; one that already ends in it is kept, not
            // made "ToolExtenderExtender".
            Assert.Equal("ToolExtender", Run("CreateExtender", "ExtenderName=Tool", "DestinationFolder=Things", "TypeOfExtender=Project").GetValue("ExtenderName"));
            IDictionaryService arguments = Run("CreateExtender", "ExtenderName=ToolExtender", "DestinationFolder=Things", "TypeOfExtender=Project");
            Assert.Equal("ToolExtender", arguments.GetValue("ExtenderName"));
            Assert.Equal("Things", arguments.GetValue("DestinationFolder"));
            Assert.Equal(ExtenderType.Project, arguments.GetValue("TypeOfExtender"));
        }

        [Fact]
        public void CustomToolArgumentsAreChecked()
        {
            IDictionaryService arguments = Run("CreateVSCustomTool", "CodeGeneratorName=MyGen", "AssociatedFileExtension=.foo", "DestinationFolder=Things",
                "GeneratesDesignTimeSource=true", "VBProjectContext=true");
            // ".foo" is stored as "foo", the booleans print as True, and the unset
            // VCSProjectContext joins as an empty string.
            Assert.Equal("foo|Things|True|True|", Values(arguments, "AssociatedFileExtension", "DestinationFolder", "GeneratesDesignTimeSource", "VBProjectContext", "VCSProjectContext"));
        }

        [Fact]
        public void ToolWindowArgumentsComeFromTheKnownGuids()
        {
            IDictionaryService arguments = Run("CreateVSToolWindow", "ToolWindowCaption=My Window", "BitmapDestinationFolder=Resources",
                "ResxProjectItem=Resources/VSPackage.resx", "BitmapFileName=" + icon, "WindowGuid=" + WindowGuid.Values["Output"],
                "UIContextGuid=" + UIContextGuid.Values["SolutionExists"], "DockStyle=Tabbed", "Orientation=Right", "MultiInstances=true", "Transient=false");
            Assert.Equal(WindowGuid.Values["Output"], arguments.GetValue("WindowGuid"));
            Assert.Equal(UIContextGuid.Values["SolutionExists"], arguments.GetValue("UIContextGuid"));
            // The resx given as a path, Resources/VSPackage.resx, is stored as a project item,
            // which Values prints by its name.
            Assert.Equal("Tabbed|Right|True|False|VSPackage.resx|Resources", Values(arguments, "DockStyle", "Orientation", "MultiInstances", "Transient", "ResxProjectItem", "BitmapDestinationFolder"));
        }

        [Fact]
        public void AGuidOrFlavorEditorWithoutAValueStoresNone()
        {
            using (Host host = new Host(solution))
            {
                CreateVSToolWindowCP3 toolWindow = host.Page<CreateVSToolWindowCP3>();
                CreateFlavorProjectCP1 flavor = host.Page<CreateFlavorProjectCP1>();
                // Each editor first gets a valid value, then an empty or unknown one. Both
                // arguments must end up null rather than keeping the earlier value, and the flavor
                // page's own property must be null too.
                Find<ValueEditor>(toolWindow, "veWindowGUID").Text = WindowGuid.Values["Output"].ToString();
                Find<ValueEditor>(toolWindow, "veWindowGUID").Text = "";
                Find<ValueEditor>(flavor, "veTypeOfFlavor").Text = "CSharp";
                Find<ValueEditor>(flavor, "veTypeOfFlavor").Text = "C#";
                Assert.Null(host.GetValue("WindowGuid"));
                Assert.Null(host.GetValue("TypeOfFlavor"));
                Assert.Null(flavor.TypeOfFlavor);
            }
        }

        [Fact]
        public void CustomProjectNameIsSuffixedAndItsExtensionLosesTheDot()
        {
            IDictionaryService arguments = Run("CreateCustomProject", "ProjectName=Foo", "ProjectFriendlyName=Foo project", "ProjectFileExtension=.myproj",
                "DestinationFolder=Things", "BitmapDestinationFolder=Resources", "SourceIconFileName=" + icon);
            // "Foo" gains the "Project" suffix and ".myproj" loses its leading dot.
            Assert.Equal("FooProject|Foo project|myproj|Resources", Values(arguments, "ProjectName", "ProjectFriendlyName", "ProjectFileExtension", "BitmapDestinationFolder"));
        }

        [Fact]
        public void FlavorProjectGetsTheTemplateExtensionOfItsLanguage()
        {
            IDictionaryService arguments = Run("CreateFlavorProject", "ProjectName=BarProject", "TypeOfFlavor=VBasic", "DestinationFolder=Things",
                "IconDestinationFolder=Resources", "SourceIconFileName=" + icon);
            // Flavor VBasic gives the template extension "vb".
            Assert.Equal("BarProject|vb|Resources", Values(arguments, "ProjectName", "TemplateExtension", "IconDestinationFolder"));
        }

        [Theory]
        [InlineData("CreateExtender", "ExtenderName=Old", "ExtenderName")]
        [InlineData("CreateExtender", "ExtenderName=1 bad", "ExtenderName")]
        [InlineData("CreateCustomProject", "ProjectName=Old", "ProjectName")]
        [InlineData("CreateCustomProject", "ProjectFileExtension=my proj", "ProjectFileExtension")]
        [InlineData("CreateFlavorProject", "ProjectName=Old", "ProjectName")]
        [InlineData("CreateVSCustomTool", "DestinationFolder=Th ings", "DestinationFolder")]
        public void AMistakeLeavesTheArgumentEmptyAndThePageNotValid(string recipe, string mistake, string argument)
        {
            // The shared values fill the other inputs each recipe needs, and the mistake comes
            // after them, where it may name the same argument, such as ProjectName. Passing false
            // tells the runner the page should end up not valid.
            Assert.Null(Run(recipe, false, "DestinationFolder=Things", "ProjectName=Foo", "ProjectFileExtension=p", "TypeOfFlavor=CSharp", mistake).GetValue(argument));
        }

        [Fact]
        public void CustomToolNameOfAnExistingFileIsRefused()
        {
            using (Host host = new Host(solution))
            {
                CreateVSCustomToolCP1 page = host.Page<CreateVSCustomToolCP1>();
                // The folder is set before the name is typed, since the check for an existing file
                // looks in that folder; OldGen then collides with Things/OldGen.cs.
                host.SetValue("DestinationFolder", "Things");
                Find<ValueEditor>(page, "veCustomToolName").Text = "NewGen";
                Assert.Equal("NewGen", host.GetValue("CodeGeneratorName"));
                Find<ValueEditor>(page, "veCustomToolName").Text = "OldGen";
                Assert.Null(host.GetValue("CodeGeneratorName"));
            }
        }

        [Fact]
        public void BitmapStripPagesRefuseANameWhoseBitmapExists()
        {
            using (Host host = new Host(solution))
            {
                CreateBitmapStripCP1 names = host.Page<CreateBitmapStripCP1>();
                CreateBitmapStripCP2 icons = host.Page<CreateBitmapStripCP2>();
                // The destination is stored as a project item, so Values prints "Resources".
                names.BitmapDestinationFolder = (ProjectItem)host.Dte.Select("Pkg/Resources");
                names.BitmapStripName = "Strip";
                icons.IconInfoList = new List<IconInfo> { new IconInfo { FileName = icon } };
                Assert.Equal("Strip|Resources", Values(host, "BitmapStripName", "BitmapDestinationFolder"));
                Assert.True(names.IsDataValid && icons.IsDataValid);
                // Old collides with Resources/Old.bmp, so the stored name is cleared and the name
                // page stops being valid.
                names.BitmapStripName = "Old";
                Assert.Null(host.GetValue("BitmapStripName"));
                Assert.False(names.IsDataValid);
            }
        }

        [Fact]
        public void IconGridShowsTheErrorsOfItsCells()
        {
            using (Host host = new Host(solution))
            {
                CreateBitmapStripCP2 page = host.Page<CreateBitmapStripCP2>();
                string png = solution.Write("green.png");
                // Four rows: the valid icon, a file that does not exist, a .png that is not an
                // icon, and an entry with no file name at all. Only the first is accepted.
                page.IconInfoList = new List<IconInfo> { new IconInfo { FileName = icon }, new IconInfo { FileName = icon + ".missing.ico" }, new IconInfo { FileName = png }, new IconInfo() };
                Assert.False(page.IsDataValid);
                DataGridView grid = Find<DataGridView>(page, "gridIconInfo");
                Assert.Equal(new[] { "", "The file does not exist.", "The value is not valid." }, grid.Rows.Cast<DataGridViewRow>().Take(3).Select(r => r.Cells[0].ErrorText));
                Assert.NotEmpty(grid.Rows[3].Cells[0].ErrorText);
            }
        }

        [Fact]
        public void IconListStaysAsItIsWhenTheWizardShowsAnotherPage()
        {
            using (Host host = new Host(solution))
            {
                // The name page is added first so the icon page is not the one shown. Showing the
                // wizard and pumping messages must leave the assigned list with exactly one entry.
                host.Page<CreateBitmapStripCP1>();
                List<IconInfo> icons = new List<IconInfo> { new IconInfo { FileName = icon } };
                host.Page<CreateBitmapStripCP2>().IconInfoList = icons;
                host.Wizard.Show();
                Application.DoEvents();
                Assert.Single(icons);
            }
        }

        [Fact]
        public void GuidConvertersOfferTheKnownGuidsAndRejectOtherText()
        {
            TypeConverter window = new WindowGuidConverter(), context = new UIContextGuidConverter();
            // The standard values must be the known GUIDs in the dictionaries' order.
            Assert.Equal(WindowGuid.Values.Values, window.GetStandardValues(null).Cast<Guid>());
            Assert.Equal(UIContextGuid.Values.Values, context.GetStandardValues(null).Cast<Guid>());
            Assert.Equal(WindowGuid.Values["Output"], window.ConvertFrom(WindowGuid.Values["Output"].ToString()));
            // A known name such as "Output" is not converted; only GUID text is.
            Assert.Null(window.ConvertFrom("Output"));
            Assert.Null(context.ConvertFrom("not a guid"));
        }

        private IDictionaryService Run(string recipe, params string[] arguments)
        {
            // true is the runner's flag for a page expected to be valid; the mistake tests pass
            // false through the overload below.
            return Run(recipe, true, arguments);
        }

        private IDictionaryService Run(string recipe, bool valid, params string[] arguments)
        {
            ServiceProvider services = new ServiceProvider(new Dte(solution.Folder));
            Helpers.Run(services, recipe, "Pkg", valid, arguments);
            // The arguments are read from the same provider the run used, which holds them after
            // the run.
            return (IDictionaryService)services.GetService(typeof(IDictionaryService));
        }

        /// <summary>The arguments' values joined by '|'; project items by name.</summary>
        private static string Values(IDictionaryService arguments, params string[] names)
        {
            // A null value joins as an empty string, and any non-item value prints through
            // ToString.
            return string.Join("|", names.Select(n => arguments.GetValue(n) is ProjectItem item ? item.Name : arguments.GetValue(n)));
        }

        /// <summary>The pages of a wizard on the solution's project Pkg, sited as the recipe host sites them, with the arguments.</summary>
        private sealed class Host : Container, IDictionaryService
        {
            /// <summary>
            /// Seeded in the constructor with the project and language that the pages read as
            /// recipe arguments.
            /// </summary>
            private readonly Dictionary<object, object> values = new Dictionary<object, object>();
            private readonly ServiceProvider services;
            private readonly WizardForm wizard = new WizardForm();

            public WizardForm Wizard
            {
                get { return wizard; }
            }

            public Host(TestSolution solution)
            {
                Dte = new Dte(solution.Folder);
                services = new ServiceProvider(Dte);
                values["VSPackageProject"] = Dte.Select("Pkg");
                values["LanguageExtension"] = "cs";
            }

            public Dte Dte { get; }

            public T Page<T>() where T : CustomWizardPage
            {
                // Each page is built with the wizard as its constructor argument. Add sites it in
                // this container, so its service requests reach GetService below, and then it
                // joins the wizard.
                T page = (T)Activator.CreateInstance(typeof(T), wizard);
                Add(page);
                wizard.AddPage(page);
                return page;
            }

            protected override object GetService(Type service)
            {
                // IDictionaryService is answered by the host itself, so the pages' arguments land
                // in the values dictionary. Other services go to the stub provider, then to
                // Container's own.
                return service == typeof(IDictionaryService) ? this : services.GetService(service) ?? base.GetService(service);
            }

            public object GetKey(object value)
            {
                // Reverse lookup is never used by these tests and always gives null.
                return null;
            }

            public object GetValue(object key)
            {
                // A missing key gives null, which is what the tests expect for an argument a page
                // has cleared or never set.
                return values.TryGetValue(key, out object value) ? value : null;
            }

            public void SetValue(object key, object value)
            {
                values[key] = value;
            }

            protected override void Dispose(bool disposing)
            {
                // Container's dispose disposes the sited pages first; the wizard, which is not
                // sited, is disposed after them.
                base.Dispose(disposing);
                wizard.Dispose();
            }
        }
    }
}
