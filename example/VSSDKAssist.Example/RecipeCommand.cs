/*
 * Runs one recipe from a fixed table in the host's order: the recipe reference must accept the
 * selected object, then the argument dictionary is seeded with the project, its language, the
 * package class and the command-line values. Next, value providers fill their arguments, the
 * wizard pages are built, filled and validated, and the providers run once more. Finally, required
 * action inputs are checked and each action executes. Arguments holds the values the host keeps,
 * while Shown reads through it and falls back to page properties; actions and completeness checks
 * see arguments through Shown. One HostSite gives every page, provider and action the same
 * services and a shared container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.RecipeFramework.Services;
using Microsoft.Practices.WizardFramework;
using VisualStudio.Stub;
using VSSDKAssist.Assets.References.VisualStudio;
using VSSDKAssist.Assets.ValueProviders.Base;
using VSSDKAssist.Recipes.Common.Actions;
using VSSDKAssist.Recipes.Common.References;
using VSSDKAssist.Recipes.Common.ValueProviders;
using VSSDKAssist.Recipes.ConfigureSplashAboutScreens;
using VSSDKAssist.Recipes.CreateExtender;
using VSSDKAssist.Recipes.CreateVSCustomTool;
using VSSDKAssist.Recipes.CreateVSPackageDeploymentInfo;
using VSSDKAssist.Recipes.CreateVSToolWindow;
using VSSDKAssist.Recipes.CustomProject.CreateBitmapStrip;
using VSSDKAssist.Recipes.CustomProject.CreateCustomProject;
using VSSDKAssist.Recipes.FlavorProject.CreateFlavorProject;
using VSSDKAssist.Recipes.LaunchVSOnExpHive;
using Action = Microsoft.Practices.RecipeFramework.Action;

namespace VSSDKAssist.Example
{
    /// <summary>
    /// Runs a recipe as the recipe host does: reference check, arguments, value providers, wizard pages, actions.
    /// </summary>
    public static class RecipeCommand
    {
        /// <summary>A value provider of a recipe: the argument it fills, the provider and its attributes.</summary>
        public sealed class ProviderStep
        {
            /// <summary>
            /// This is the dictionary argument the provider reads and writes; Run keeps its
            /// providers in the same order as this array, so index i matches in both.
            /// </summary>
            public string Argument;
            public Func<ValueProviderBase> Create;
            /// <summary>
            /// Each entry is split at '=' into a key and value for the provider's Configure call,
            /// e.g. TypeOfFlavorArgument=TypeOfFlavor.
            /// </summary>
            public string[] Attributes = new string[0];
        }

        /// <summary>An action of a recipe, with the arguments that feed inputs of another name.</summary>
        public sealed class ActionStep
        {
            /// <summary>
            /// This is a factory rather than an instance, because MissingArgument and ArgumentType
            /// also create and discard actions to read their properties.
            /// </summary>
            public Func<Action> Create;
            /// <summary>
            /// Keyed by action property name; a property with no entry takes the argument of its
            /// own name.
            /// </summary>
            public Dictionary<string, Func<IDictionaryService, object>> Inputs = new Dictionary<string, Func<IDictionaryService, object>>();
        }

        /// <summary>What the recipe configuration of the package says about one recipe.</summary>
        public sealed class Recipe
        {
            /// <summary>
            /// A fresh reference is created for each run.
            /// </summary>
            public Func<UnboundRecipeReference> Reference;
            public ProviderStep[] Providers = new ProviderStep[0];
            /// <summary>
            /// Each type must have a constructor taking a WizardForm, and pages are created and
            /// added in this order.
            /// </summary>
            public Type[] Pages = new Type[0];
            public ActionStep[] Actions = new ActionStep[0];
        }

        /// <summary>
        /// Returns the bound Get method of an ArgumentInput, so MissingArgument can recover the
        /// argument name through the delegate's Target.
        /// </summary>
        private static Func<IDictionaryService, object> Arg(string name, string format = null)
        {
            return new ArgumentInput { Name = name, Format = format }.Get;
        }

        /// <summary>
        /// The keys are the command names Program accepts; a recipe with no Actions only builds and
        /// checks its pages.
        /// </summary>
        public static readonly Dictionary<string, Recipe> Recipes = new Dictionary<string, Recipe>
        {
            ["CreateSnk"] = new Recipe
            {
                Reference = () => new ProjectReference("CreateSnk"),
                Actions = new[] { new ActionStep { Create = () => new CreateSnkAction(), Inputs = { ["Project"] = Arg("VSPackageProject") } } },
            },
            ["LaunchVSOnExpHive"] = new Recipe
            {
                Reference = () => new SolutionReference("LaunchVSOnExpHive"),
                Actions = new[] { new ActionStep { Create = () => new LaunchVSOnExpHiveAction() } },
            },
            ["CreateVSPackageDeploymentInfo"] = new Recipe
            {
                Reference = () => new VSPackageClassReference("CreateVSPackageDeploymentInfo"),
                Providers = new[] { new ProviderStep { Argument = "RegistrationMethod", Create = () => new DefaultRegistrationMethodValueProvider() } },
                Pages = new[] { typeof(CreateVSPackageDeploymentInfoCP) },
                Actions = new[]
                {
                    new ActionStep
                    {
                        Create = () => new CreateVSPackageDeploymentInfoAction(),
                        Inputs = { ["Project"] = Arg("VSPackageProject"), ["DeploymentInfo"] = Arg("DeploymentInformation") },
                    },
                },
            },
            ["ConfigureSplashAboutScreens"] = new Recipe
            {
                Reference = () => new VSPackageClassReference("ConfigureSplashAboutScreens"),
                Providers = new[]
                {
                    new ProviderStep
                    {
                        // The attributes tell the provider which arguments hold the .resx item and
                        // the resource id.
                        Argument = "ProductDetails", Create = () => new TextResxEntryValueProvider(),
                        Attributes = new[] { "ResxProjectItemArgument=ResxProjectItem", "ResourceIdArgument=ProductDetailsResourceId" },
                    },
                },
                Pages = new[] { typeof(ConfigureSplashAboutScreensCP2) },
                Actions = new[]
                {
                    new ActionStep
                    {
                        // InterfaceName is a constant, and the template text is read from
                        // Templates/IVsInstalledProduct.txt under the configuration's BasePath.
                        // The cast of d to IServiceProvider holds because Shown implements it. The
                        // file is read each time the input is evaluated, MissingArgument checks
                        // included.
                        Create = () => new ConfigureSplashScreenAction(),
                        Inputs =
                        {
                            ["InterfaceName"] = d => "IVsInstalledProduct",
                            ["IVsInstalledProductContent"] = d => File.ReadAllText(Path.Combine(
                                ((IConfigurationService)((IServiceProvider)d).GetService(typeof(IConfigurationService))).BasePath,
                                "Templates", "IVsInstalledProduct.txt")),
                        },
                    },
                },
            },
            ["CreateBitmapStrip"] = new Recipe
            {
                Reference = () => new ProjectReference("CreateBitmapStrip"),
                Providers = new[] { new ProviderStep { Argument = "IconInfoList", Create = () => new InstanceValueProvider() } },
                Pages = new[] { typeof(CreateBitmapStripCP1), typeof(CreateBitmapStripCP2) },
                Actions = new[]
                {
                    new ActionStep
                    {
                        // A BitmapStripName of "Icons" becomes the file name "Icons.bmp", and a
                        // null name stays null.
                        Create = () => new AddBitmapStripAction(),
                        Inputs =
                        {
                            ["BitmapFileName"] = Arg("BitmapStripName", "{0}.bmp"),
                            ["InputProjectItem"] = Arg("BitmapDestinationFolder"),
                        },
                    },
                },
            },
            ["CreateExtender"] = new Recipe { Reference = () => new ProjectReference("CreateExtender"), Pages = new[] { typeof(CreateExtenderCP) } },
            ["CreateVSCustomTool"] = new Recipe
            {
                Reference = () => new ProjectReference("CreateVSCustomTool"),
                Pages = new[] { typeof(CreateVSCustomToolCP1), typeof(CreateVSCustomToolCP2) },
            },
            ["CreateVSToolWindow"] = new Recipe
            {
                Reference = () => new ProjectReference("CreateVSToolWindow"),
                Pages = new[] { typeof(CreateVSToolWindowCP2), typeof(CreateVSToolWindowCP3) },
            },
            ["CreateCustomProject"] = new Recipe
            {
                Reference = () => new ProjectReference("CreateCustomProject"),
                Pages = new[] { typeof(CreateCustomProjectCP1), typeof(CreateCustomProjectCP2) },
            },
            ["CreateFlavorProject"] = new Recipe
            {
                Reference = () => new ProjectReference("CreateFlavorProject"),
                Providers = new[]
                {
                    new ProviderStep
                    {
                        // The provider is pointed at the TypeOfFlavor argument through its
                        // TypeOfFlavorArgument attribute.
                        Argument = "TemplateExtension", Create = () => new TemplateExtensionValueProvider(),
                        Attributes = new[] { "TypeOfFlavorArgument=TypeOfFlavor" },
                    },
                },
                Pages = new[] { typeof(CreateFlavorProjectCP1), typeof(CreateFlavorProjectCP2) },
            },
        };

        /// <summary>
        /// Runs the recipe on the selection; returns false when the recipe is not offered there, an argument does not
        /// convert, a page is not valid or a required input has no value.
        /// </summary>
        public static bool Run(Dte dte, ServiceProvider services, string recipeName, string selection, IEnumerable<string> arguments, bool show)
        {
            // Program checks the name first; an unknown name would throw here.
            Recipe recipe = Recipes[recipeName];
            object target = dte.Select(selection);
            UnboundRecipeReference reference = recipe.Reference();
            // The reference is sited before IsEnabledFor is asked.
            reference.Site = services;
            if (!reference.IsEnabledFor(target))
            {
                Console.WriteLine("{0} is not offered on {1}: {2}", recipeName, selection, reference.AppliesTo);
                return false;
            }

            Arguments dictionary = new Arguments(services);
            // Registered on the shared service provider, so anything sited through HostSite finds
            // the argument dictionary and the configuration.
            services.AddService(typeof(IDictionaryService), dictionary);
            services.AddService(typeof(IConfigurationService), new Configuration());
            // A Project target is used as is, and a ProjectItem gives its containing project.
            // Anything else, such as the solution, gives null, which is still stored.
            Project project = target as Project ?? (target as ProjectItem)?.ContainingProject;
            dictionary.SetValue("VSPackageProject", project);
            if (project != null)
            {
                // Only a .vbproj file name gives "vb"; every other project gives "cs".
                dictionary.SetValue("LanguageExtension", project.FullName.EndsWith(".vbproj") ? "vb" : "cs");
            }
            if (target is ProjectItem)
            {
                // CodeClass is looked up only when a project item is selected.
                dictionary.SetValue("CodeClass", VSPackageClassReference.FindPackageClass(services, (ProjectItem)target));
            }
            foreach (string argument in arguments)
            {
                int equals = argument.IndexOf('=');
                // The name ends at the first '=', so "A=b=c" sets A to "b=c".
                string name = argument.Substring(0, equals);
                string text = argument.Substring(equals + 1);
                // With "Name=" the text is empty, so the argument is skipped and keeps whatever
                // value was seeded.
                if (text.Length == 0)
                {
                    continue;
                }
                try
                {
                    // The text is converted to the type the pages or actions declare for the name.
                    // Any failure prints a message and ends the run before providers or pages.
                    dictionary.SetValue(name, Convert(project, ArgumentType(recipe, name), text));
                }
                catch (Exception)
                {
                    Console.WriteLine("argument {0} cannot be \"{1}\"", name, text);
                    return false;
                }
            }

            Container container = new Container();
            HostSite site = new HostSite(services, container);
            List<ValueProviderBase> providers = new List<ValueProviderBase>();
            foreach (ProviderStep step in recipe.Providers)
            {
                ValueProviderBase provider = step.Create();
                provider.Site = site;
                provider.Argument = new Argument { Type = ArgumentType(recipe, step.Argument) };
                StringDictionary attributes = new StringDictionary();
                foreach (string pair in step.Attributes)
                {
                    attributes.Add(pair.Split('=')[0], pair.Split('=')[1]);
                }
                provider.Configure(attributes);
                // In the first pass, providers run in the RetrieveValue stage and receive the
                // current value, possibly one from the command line. They replace it only when
                // OnBeginRecipe returns true.
                provider.ExecutionStage = ValueProviderBase.Stage.RetrieveValue;
                object value;
                if (provider.OnBeginRecipe(dictionary.GetValue(step.Argument), out value))
                {
                    dictionary.SetValue(step.Argument, value);
                }
                providers.Add(provider);
            }

            WizardForm wizard = new WizardForm();
            Shown shown = new Shown(dictionary, wizard.Pages);
            // The wizard counts as complete when MissingArgument over Shown finds nothing, so
            // values shown on pages count even before the host stores them.
            wizard.ArgumentsComplete = () => MissingArgument(recipe, shown) == null;
            bool valid = true;
            foreach (Type pageType in recipe.Pages)
            {
                CustomWizardPage page = (CustomWizardPage)Activator.CreateInstance(pageType, wizard);
                // The page is sited before its argument properties are set, so editors configured
                // in a page's Site setter exist when the values arrive; null arguments are not
                // set.
                page.Site = site;
                foreach (PropertyInfo property in PageArguments(pageType))
                {
                    object value = dictionary.GetValue(property.Name);
                    if (value != null)
                    {
                        property.SetValue(page, value);
                    }
                }
                wizard.AddPage(page);
            }
            // The dialog appears only with --show and at least one page; without it, the pages are
            // still built and validated. Any result other than OK ends the run.
            if (show && recipe.Pages.Length > 0 && wizard.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            foreach (CustomWizardPage page in wizard.Pages)
            {
                Console.WriteLine("page {0}", page.GetType().Name);
                foreach (PropertyInfo property in PageArguments(page.GetType()))
                {
                    Console.WriteLine("  {0} = {1}", property.Name, Show(dictionary.GetValue(property.Name)));
                }
                Console.WriteLine("  IsDataValid = {0}", page.IsDataValid);
                // Every page is printed and validated, and one invalid page fails the run after
                // all have been reported.
                valid &= page.IsDataValid;
            }
            if (!valid)
            {
                return false;
            }

            for (int i = 0; i < providers.Count; i++)
            {
                // In the second pass, providers run in the Action stage, indexed in step with
                // recipe.Providers so each provider updates its own argument.
                providers[i].ExecutionStage = ValueProviderBase.Stage.Action;
                object value;
                if (providers[i].OnBeforeActions(dictionary.GetValue(recipe.Providers[i].Argument), out value))
                {
                    dictionary.SetValue(recipe.Providers[i].Argument, value);
                }
            }
            foreach (string name in recipe.Providers.Select(p => p.Argument))
            {
                Console.WriteLine("argument {0} = {1}", name, Show(dictionary.GetValue(name)));
            }
            // Required inputs are checked only after the providers' last pass, so a provider can
            // still supply one.
            string missing = MissingArgument(recipe, shown);
            if (missing != null)
            {
                Console.WriteLine("argument {0} has no value", missing);
                return false;
            }

            foreach (ActionStep step in recipe.Actions)
            {
                // Each action is created fresh and disposed after it runs. Its inputs are resolved
                // through Shown, and a null input leaves the property at its default.
                using (Action action = step.Create())
                {
                    action.Site = site;
                    foreach (PropertyInfo property in Inputs(action))
                    {
                        object value = Input(step, property, shown);
                        if (value != null)
                        {
                            property.SetValue(action, value);
                        }
                    }
                    action.Execute();
                    Console.WriteLine("action {0} done", action.GetType().Name);
                    // Only properties marked with OutputAttribute are printed after Execute.
                    foreach (PropertyInfo property in action.GetType().GetProperties())
                    {
                        if (property.IsDefined(typeof(OutputAttribute), true))
                        {
                            Console.WriteLine("  {0} = {1}", property.Name, Show(property.GetValue(action)));
                        }
                    }
                }
            }
            return true;
        }

        private static IEnumerable<PropertyInfo> Inputs(Action action)
        {
            // Inherited InputAttribute markings count too.
            return action.GetType().GetProperties().Where(p => p.IsDefined(typeof(InputAttribute), true));
        }

        private static object Input(ActionStep step, PropertyInfo property, IDictionaryService arguments)
        {
            Func<IDictionaryService, object> input;
            // For example, AddBitmapStripAction's InputProjectItem reads BitmapDestinationFolder
            // through its mapping, while an unmapped Project input reads the argument named
            // Project.
            return step.Inputs.TryGetValue(property.Name, out input) ? input(arguments) : arguments.GetValue(property.Name);
        }

        /// <summary>The argument of the first required action input that gets no value; null when each gets one.</summary>
        private static string MissingArgument(Recipe recipe, IDictionaryService arguments)
        {
            // Actions are created only to inspect their inputs and are disposed at once. A
            // required input with a null value is reported by the argument it maps to, so a null
            // BitmapFileName is reported as BitmapStripName. An input mapped by a lambda, or not
            // mapped at all, is reported by its property name.
            foreach (ActionStep step in recipe.Actions)
            {
                using (Action action = step.Create())
                {
                    foreach (PropertyInfo property in Inputs(action))
                    {
                        if (((InputAttribute)property.GetCustomAttributes(typeof(InputAttribute), true)[0]).Required && Input(step, property, arguments) == null)
                        {
                            Func<IDictionaryService, object> input;
                            return step.Inputs.TryGetValue(property.Name, out input) && input.Target is ArgumentInput ? ((ArgumentInput)input.Target).Name : property.Name;
                        }
                    }
                }
            }
            return null;
        }

        private static IEnumerable<PropertyInfo> PageArguments(Type pageType)
        {
            return pageType.GetProperties().Where(p => p.IsDefined(typeof(CustomWizardPage.RecipeArgumentAttribute), true));
        }

        /// <summary>The type of an argument, from the pages and actions that use it; string by default.</summary>
        private static Type ArgumentType(Recipe recipe, string name)
        {
            // Page arguments are searched before all public action properties, and the first
            // property with the name decides; an action is created just to get its type. A name
            // that no page or action declares is treated as string.
            IEnumerable<PropertyInfo> properties = recipe.Pages.SelectMany(PageArguments)
                .Concat(recipe.Actions.SelectMany(a => a.Create().GetType().GetProperties()));
            PropertyInfo property = properties.FirstOrDefault(p => p.Name == name);
            return property != null ? property.PropertyType : typeof(string);
        }

        private static object Convert(Project project, Type type, string text)
        {
            // A ProjectItem is given as a path of item names joined by '/'. For example,
            // "Resources/Icons" looks up Resources among the project's items, then Icons among
            // that item's children.
            if (type == typeof(ProjectItem))
            {
                ProjectItem item = null;
                foreach (string name in text.Split('/'))
                {
                    item = (item == null ? project.ProjectItems : item.ProjectItems).Item(name);
                }
                return item;
            }
            // A List<T> is filled from a ';'-separated list of file names, with empty entries
            // dropped. For example, "a.ico;;b.ico" gives two new T elements whose FileName
            // properties are set. T needs a parameterless constructor and a FileName property.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (string fileName in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    object element = Activator.CreateInstance(type.GetGenericArguments()[0]);
                    element.GetType().GetProperty("FileName").SetValue(element, fileName);
                    list.Add(element);
                }
                return list;
            }
            // Other types use their TypeDescriptor converter with invariant culture, e.g. "true"
            // for a bool.
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }

        private static string Show(object value)
        {
            if (value == null)
            {
                return "null";
            }
            if (value is ProjectItem)
            {
                // Project items are shown by their FullPath property. Other sequences, strings
                // aside, are joined with ';', using each element's FileName when it has one.
                return ((ProjectItem)value).Properties.Item("FullPath").Value.ToString();
            }
            if (value is IEnumerable && !(value is string))
            {
                return string.Join(";", ((IEnumerable)value).Cast<object>().Select(v => v.GetType().GetProperty("FileName")?.GetValue(v) ?? v));
            }
            return value.ToString();
        }

        /// <summary>The recipe's arguments, as the host keeps them.</summary>
        private sealed class Arguments : IDictionaryService, IServiceProvider
        {
            /// <summary>
            /// An absent key and a key set to null both read as null, and SetValue overwrites, so
            /// the last value written wins.
            /// </summary>
            private readonly Dictionary<object, object> values = new Dictionary<object, object>();
            private readonly IServiceProvider services;

            public Arguments(IServiceProvider services)
            {
                this.services = services;
            }

            public object GetKey(object value)
            {
                // Returns the first key whose value equals the given one, or null when none
                // matches.
                return values.FirstOrDefault(pair => Equals(pair.Value, value)).Key;
            }

            public object GetValue(object key)
            {
                object value;
                return values.TryGetValue(key, out value) ? value : null;
            }

            public void SetValue(object key, object value)
            {
                values[key] = value;
            }

            public object GetService(Type serviceType)
            {
                // Forwarding service requests lets the dictionary itself act as a service
                // provider, as the template input of ConfigureSplashScreenAction needs.
                return services.GetService(serviceType);
            }
        }

        /// <summary>An action input that is a recipe argument of another name, or a text made from it.</summary>
        private sealed class ArgumentInput
        {
            public string Name;
            public string Format;

            public object Get(IDictionaryService arguments)
            {
                object value = arguments.GetValue(Name);
                // Format is applied only when both it and the value are set, e.g. "{0}.bmp" with
                // "Icons" gives "Icons.bmp".
                return Format == null || value == null ? value : string.Format(Format, value);
            }
        }

        /// <summary>The arguments as the actions get them: the value the host keeps, else the one a page shows.</summary>
        private sealed class Shown : IDictionaryService, IServiceProvider
        {
            private readonly Arguments arguments;
            private readonly IEnumerable<CustomWizardPage> pages;

            public Shown(Arguments arguments, IEnumerable<CustomWizardPage> pages)
            {
                this.arguments = arguments;
                this.pages = pages;
            }

            public object GetKey(object value)
            {
                return arguments.GetKey(value);
            }

            /// <summary>A page's argument getter that throws or gives null shows nothing.</summary>
            public object GetValue(object key)
            {
                // The host's value wins. Pages are asked only while the value is still null, and
                // the first page whose same-named argument property gives a non-null value
                // decides.
                object value = arguments.GetValue(key);
                foreach (CustomWizardPage page in pages)
                {
                    PropertyInfo property = PageArguments(page.GetType()).FirstOrDefault(p => p.Name == (string)key);
                    if (value == null && property != null)
                    {
                        try
                        {
                            // PropertyInfo.GetValue wraps an exception from the getter in
                            // TargetInvocationException, and it is swallowed so the argument
                            // simply counts as not shown.
                            value = property.GetValue(page);
                        }
                        catch (TargetInvocationException)
                        {
                        }
                    }
                }
                return value;
            }

            public void SetValue(object key, object value)
            {
                // Writes go straight to the host's values.
                arguments.SetValue(key, value);
            }

            public object GetService(Type serviceType)
            {
                return arguments.GetService(serviceType);
            }
        }

        /// <summary>Tells where the package's files lie: beside its assembly.</summary>
        private sealed class Configuration : IConfigurationService
        {
            public string BasePath
            {
                // This is the directory of the assembly holding CreateSnkAction, and template
                // files are looked up beneath it.
                get { return Path.GetDirectoryName(typeof(CreateSnkAction).Assembly.Location); }
            }
        }

        /// <summary>The site the host gives its pages, value providers and actions.</summary>
        private sealed class HostSite : ISite
        {
            private readonly IServiceProvider services;

            public HostSite(IServiceProvider services, IContainer container)
            {
                this.services = services;
                Container = container;
            }

            /// <summary>
            /// With no component and DesignMode false, this site reports run time, not design time,
            /// to whatever is sited on it.
            /// </summary>
            public IComponent Component { get { return null; } }

            public IContainer Container { get; }

            public bool DesignMode { get { return false; } }

            public string Name { get; set; }

            public object GetService(Type serviceType)
            {
                return services.GetService(serviceType);
            }
        }
    }
}
