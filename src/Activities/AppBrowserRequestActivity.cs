using System;
using System.Collections.Generic;
using ACApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Autodesk.AutoCAD.ButterflyExt.Activities
{
    /// <summary>
    /// A command that sends a request about the active drawing; subclasses name it and make the request.
    /// </summary>
    public abstract class AppBrowserRequestActivity
    {
        public abstract String Caption { get; }

        public abstract String Name { get; }

        public abstract String Id { get; }

        public abstract String Image { get; }

        public abstract int RequestType { get; }

        protected abstract IAutocadRequest CreateAutocadRequest();

        /// <summary>
        /// Runs the command: the request gets the active drawing's name as fileName.
        /// </summary>
        public void Execute()
        {
            Dictionary<string, string> args = new Dictionary<string, string>();
            args.Add("fileName", ACApp.DocumentManager.MdiActiveDocument.Name);
            CreateAutocadRequest().Execute(args);
        }
    }
}
