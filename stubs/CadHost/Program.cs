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
            Type appType = plugin.GetTypes().First(t => typeof(IExtensionApplication).IsAssignableFrom(t));
            IExtensionApplication app = (IExtensionApplication)Activator.CreateInstance(appType);
            app.Initialize();
            MethodInfo[] commands = plugin.GetTypes().SelectMany(t => t.GetMethods())
                .Where(m => m.IsDefined(typeof(CommandMethodAttribute))).ToArray();
            document.Editor.WriteMessage("\nCommand: ");
            string name;
            while ((name = Console.ReadLine()) != null)
            {
                MethodInfo command = commands.FirstOrDefault(m => string.Equals(
                    m.GetCustomAttribute<CommandMethodAttribute>().GlobalName, name.Trim(), StringComparison.OrdinalIgnoreCase));
                if (command == null)
                    document.Editor.WriteMessage("Unknown command \"" + name.Trim() + "\".\n");
                else
                    command.Invoke(null, null);
                document.Editor.WriteMessage("\nCommand: ");
            }
            app.Terminate();
        }
    }
}
