using EnvDTE;

namespace VSSDKAssist.Assets.Helpers
{
    /// <summary>
    /// Finds and edits code elements through the code model of a project's files.
    /// </summary>
    public static class FileCodeModelHelper
    {
        /// <summary>
        /// Returns the first code element of the given kind whose full name is typeName, or null.
        /// </summary>
        public static CodeElement FindCodeElementByTypeName(Project project, string typeName, vsCMElement kind)
        {
            foreach (ProjectItem item in new ProjectItemIterator(project))
            {
                FileCodeModel codeModel = item.FileCodeModel;
                if (codeModel == null)
                {
                    continue;
                }
                foreach (CodeElement element in CodeElementsIterator.Walk(codeModel.CodeElements))
                {
                    if (element.Kind == kind && element.FullName == typeName)
                    {
                        return element;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Inserts text at the end of the element's body.
        /// </summary>
        public static void InsertTextToCodeElement(CodeElement element, string text)
        {
            element.GetEndPoint(vsCMPart.vsCMPartBody).CreateEditPoint().Insert(text);
        }
    }
}
