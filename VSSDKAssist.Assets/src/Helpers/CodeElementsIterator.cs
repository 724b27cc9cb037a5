/*
 * Enumerates every code element beneath a root element in pre-order, yielding each element before
 * its own children and recursing through Children until a null collection ends a branch. The root
 * itself is never yielded. Enumeration is lazy, so EnvDTE is only queried as the caller advances.
 */
using System.Collections;
using System.Collections.Generic;
using EnvDTE;

namespace VSSDKAssist.Assets.Helpers
{
    /// <summary>
    /// Walks the code elements below a code element, depth first.
    /// </summary>
    public class CodeElementsIterator : IEnumerable<CodeElement>
    {
        private readonly CodeElement root;

        public CodeElementsIterator(CodeElement root)
        {
            this.root = root;
        }

        public IEnumerator<CodeElement> GetEnumerator()
        {
            return Walk(root.Children).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal static IEnumerable<CodeElement> Walk(CodeElements elements)
        {
            if (elements == null)
            {
                yield break;
            }
            foreach (CodeElement element in elements)
            {
                yield return element;
                foreach (CodeElement child in Walk(element.Children))
                {
                    yield return child;
                }
            }
        }
    }
}
