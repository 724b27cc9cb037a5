using EnvDTE;
using Microsoft.Practices.RecipeFramework;

namespace VSSDKAssist.Assets.Actions.Base
{
    /// <summary>
    /// Base of the package's actions: Execute and Undo run OnExecute and OnUndo.
    /// </summary>
    public abstract class ActionBase : Action
    {
        /// <summary>
        /// Gets the Visual Studio DTE object from the site; null when the action is not sited.
        /// </summary>
        protected DTE VisualStudio
        {
            get { return GetService(typeof(DTE)) as DTE; }
        }

        public override void Execute()
        {
            OnExecute();
        }

        public override void Undo()
        {
            OnUndo();
        }

        protected abstract void OnExecute();

        protected virtual void OnUndo()
        {
        }
    }
}
