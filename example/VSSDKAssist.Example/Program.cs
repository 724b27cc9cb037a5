// The host's part: opens a folder as the solution in the Visual Studio stand-in and creates the
// package's classes as Visual Studio and the recipe framework would.
using System;
using System.Linq;
using VisualStudio.Stub;

namespace VSSDKAssist.Example
{
    /// <summary>
    /// The entry point takes the solution folder as the first argument and a command as the second:
    /// either one of the fixed commands or a recipe name from RecipeCommand.Recipes.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // Exit code 2 marks a usage error, 1 a recipe that did not run through, and 0 success.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: VSSDKAssist.Example.exe SOLUTION COMMAND [SELECTION] [Name=Value ...] [--show]");
                return 2;
            }

            Dte dte = new Dte(args[0]);
            ServiceProvider services = new ServiceProvider(dte);
            switch (args[1])
            {
                case "references":
                    ReferencesCommand.Run(dte, services, args.Length > 2 ? args[2] : ".");
                    return 0;
                case "browser":
                    PlatformCommands.Browser(services);
                    return 0;
                case "options":
                    PlatformCommands.Options();
                    return 0;
                default:
                    if (!RecipeCommand.Recipes.ContainsKey(args[1]))
                    {
                        Console.Error.WriteLine("unknown command: " + args[1]);
                        return 2;
                    }
                    // After --show is dropped, the first remaining word without '=' is the
                    // selection and every Name=Value word is an argument. For example,
                    // "CreateBitmapStrip MyProj BitmapStripName=Icons --show" gives selection
                    // MyProj, one argument and show true. Any other bare words are ignored.
                    string[] rest = args.Skip(2).Where(a => a != "--show").ToArray();
                    bool ran = RecipeCommand.Run(dte, services, args[1], rest.Length > 0 && !rest[0].Contains("=") ? rest[0] : ".",
                        rest.Where(a => a.Contains("=")), args.Contains("--show"));
                    return ran ? 0 : 1;
            }
        }
    }
}
