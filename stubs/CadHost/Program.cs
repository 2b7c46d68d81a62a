// Stand-in for the CAD host program: usage CadHost.exe PLUGIN.dll DRAWING; command names on standard input.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace CadHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Document document = Application.DocumentManager.Open(args[1]);
            Assembly plugin = Assembly.LoadFrom(args[0]);
            Type[] types = plugin.GetTypes();
            Type appType = types.First(t => typeof(IExtensionApplication).IsAssignableFrom(t));
            IExtensionApplication app = (IExtensionApplication)Activator.CreateInstance(appType);
            app.Initialize();
            MethodInfo[] commands = types.SelectMany(t => t.GetMethods())
                .Where(m => m.IsDefined(typeof(CommandMethodAttribute))).ToArray();
            document.Editor.WriteMessage("\nCommand: ");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string name = line.Trim();
                MethodInfo command = commands.FirstOrDefault(m => string.Equals(
                    m.GetCustomAttribute<CommandMethodAttribute>().GlobalName, name, StringComparison.OrdinalIgnoreCase));
                // Invoking with a null target suits only static command methods; AutoCAD creates
                // an instance of the declaring class for non-static ones.
                if (command == null)
                    document.Editor.WriteMessage("Unknown command \"" + name + "\".\n");
                else
                    command.Invoke(null, null);
                document.Editor.WriteMessage("\nCommand: ");
            }
            app.Terminate();
        }
    }
}
