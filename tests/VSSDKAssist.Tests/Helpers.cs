using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using VisualStudio.Stub;
using VSSDKAssist.Example;
using Xunit;

namespace VSSDKAssist.Tests
{
    /// <summary>
    /// Helpers shared by the test classes.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>Runs the recipe through the example's runner with the console captured; checks whether its pages were
        /// all valid and returns what it printed.</summary>
        public static string Run(ServiceProvider services, string recipe, string selection, bool valid, params string[] arguments)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assert.Equal(valid, RecipeCommand.Run((Dte)services.GetService(typeof(DTE)), services, recipe, selection, arguments, false));
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
