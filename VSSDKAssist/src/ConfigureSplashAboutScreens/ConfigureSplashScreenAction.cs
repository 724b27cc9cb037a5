/*
 * Declares or removes an interface on a code-model class and inserts or strips its member code,
 * according to GenerateSplash. When splash generation is on and the interface is missing, the
 * declaration is added and IVsInstalledProductContent is inserted into the class. When the
 * interface is already present, six named methods are removed and the content is inserted again.
 * When splash generation is off, both the declaration and those methods are removed. Interface
 * lookup compares both the simple and full names of implemented interfaces, ignoring case.
 */
using System;
using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using VSSDKAssist.Assets.Actions.Base;
using VSSDKAssist.Assets.Helpers;


namespace VSSDKAssist.Recipes.ConfigureSplashAboutScreens
{
	/// <summary>
	/// Adds or removes the installed product interface and its implementation on a class.
	/// </summary>
	public class ConfigureSplashScreenAction : ActionBase
	{
		private CodeClass codeClass;
		private string interfaceName;
		private string ivsInstalledProductContent;
		private bool generateSplash;

		[Input(Required = true)]
		public CodeClass CodeClass
		{
			set { codeClass = value; }
			get { return codeClass; }
		}

		[Input(Required = true)]
		public string InterfaceName
		{
			set { interfaceName = value; }
			get { return interfaceName; }
		}

		[Input(Required = true)]
		public string IVsInstalledProductContent
		{
			set { ivsInstalledProductContent = value; }
			get { return ivsInstalledProductContent; }
		}

		[Input(Required = true)]
		public bool GenerateSplash
		{
			set { generateSplash = value; }
			get { return generateSplash; }
		}

		protected override void OnExecute()
		{
			if (generateSplash)
			{
				// When the interface is already declared, it is not declared a second time on a
				// rerun; only the methods matched by RemoveIVsInstalledProductImplementation are
				// replaced.
				if (FindImplementedInterface(interfaceName) == null)
				{
					AddIVsInstalledProductDeclaration();
					AddIVsInstalledProductImplementation();
				}
				else
				{
					RemoveIVsInstalledProductImplementation();
					AddIVsInstalledProductImplementation();
				}
			}
			else
			{
				RemoveIVsInstalledProductDeclaration();
				RemoveIVsInstalledProductImplementation();
			}
		}

		private void AddIVsInstalledProductDeclaration()
		{
			// Position -1 appends the interface after any already listed on the class.
			codeClass.AddImplementedInterface(interfaceName, -1);
		}

		private void RemoveIVsInstalledProductDeclaration()
		{
			CodeElement tmpInterface = FindImplementedInterface(InterfaceName);
			if(tmpInterface != null)
				codeClass.RemoveInterface(tmpInterface);
		}

		private void AddIVsInstalledProductImplementation()
		{
			FileCodeModelHelper.InsertTextToCodeElement(codeClass as CodeElement, ivsInstalledProductContent);
		}

		private void RemoveIVsInstalledProductImplementation()
		{
			CodeElementsIterator codeIterator = new CodeElementsIterator(codeClass as CodeElement);
			//if CodeElements was removed within a foreach block an exception will be raised
			//so, store the removed elements in a container first
			System.Collections.Generic.List<CodeElement> removedElements = new System.Collections.Generic.List<CodeElement>();
			//delete any old method
			foreach (CodeElement element in codeIterator)
			{
				if(element is CodeFunction)
				{
					// Methods are matched by simple name alone, regardless of signature, so every
					// CodeFunction with one of these names is removed, including overloads.
					if(element.Name == "IdBmpSplash" ||
						element.Name == "IdIcoLogoForAboutbox" ||
						element.Name == "OfficialName" ||
						element.Name == "ProductDetails" ||
						element.Name == "ProductID" ||
						element.Name == "GetResourceString")
					{
						removedElements.Add(element);
					}
				}
			}

			foreach (CodeElement element in removedElements)
			{
				codeClass.RemoveMember(element);
			}
		}

		private CodeElement FindImplementedInterface(string intName)
		{
			foreach (CodeElement element in codeClass.ImplementedInterfaces)
			{
				// Both Name and FullName are tried, ignoring case, so searching for "Foo" matches
				// an element named "foo" and searching for "Ns.Foo" matches its full name; the
				// first match wins.
				if (IsTypeNameEquals(element.Name, intName) || IsTypeNameEquals(element.FullName, intName))
				{
					return element;
				}
			}

			return null;
		}

		private static Boolean IsTypeNameEquals(string name, string name1)
		{
			return name.Equals(name1, StringComparison.OrdinalIgnoreCase);
		}
	}
}
