// Stands in for the DSL SDK's ModelingPackage (not served): only its type is used.
namespace Microsoft.VisualStudio.Modeling.Shell
{
    public abstract class ModelingPackage : Microsoft.VisualStudio.Shell.Package
    {
    }
}
