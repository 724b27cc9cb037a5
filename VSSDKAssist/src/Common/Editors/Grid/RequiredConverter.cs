/*
 * Grid type converter that accepts only a non-empty string; null and any non-string value are
 * rejected.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VSSDKAssist.Recipes.Common.Editors.Grid {
     public class RequiredConverter : TypeConverter {
          public override bool IsValid(ITypeDescriptorContext context, object value) {
               return !string.IsNullOrEmpty(value as string);
          }
     }
}
