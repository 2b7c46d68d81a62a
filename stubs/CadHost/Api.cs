// Stand-in for the CAD host's API: only the types and members that the plug-in calls.
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Windows;

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; private set; }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        public static readonly DocumentCollection DocumentManager = new DocumentCollection();
        public static readonly StatusBar StatusBar = new StatusBar();
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; private set; }

        public Document Open(string fileName)
        {
            MdiActiveDocument = new Document(Path.GetFullPath(fileName));
            return MdiActiveDocument;
        }
    }

    public class Document
    {
        public Document(string name)
        {
            Name = name;
            Editor = new Editor();
        }

        public string Name { get; private set; }
        public Editor Editor { get; private set; }
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
        /// <summary>
        /// Writes to the console here, whereas AutoCAD writes the message to its command line.
        /// </summary>
        public void WriteMessage(string message)
        {
            Console.Write(message);
        }
    }
}

namespace Autodesk.AutoCAD.Windows
{
    public class StatusBar
    {
        public readonly List<TrayItem> TrayItems = new List<TrayItem>();
    }

    public class TrayItem
    {
        /// <summary>
        /// Prints "[title] text" to the console here, unlike AutoCAD, which shows a balloon window
        /// at the tray item.
        /// </summary>
        public void ShowBubbleWindow(TrayItemBubbleWindow bubble)
        {
            Console.WriteLine("[" + bubble.Title + "] " + bubble.Text);
        }
    }

    public class TrayItemBubbleWindow
    {
        public string Title { get; set; }
        public string Text { get; set; }
    }
}
