// Stands in for Visual Studio's devenv.exe: records the command line it was started with in devenv.log beside it, and exits.
using System.IO;
using System.Reflection;

static class Program
{
    static void Main(string[] args)
    {
        string log = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "devenv.log");
        File.AppendAllText(log, string.Join(" ", args) + "\n");
    }
}
