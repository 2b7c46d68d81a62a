using System.Collections.Generic;

namespace Autodesk.AutoCAD.ButterflyExt
{
    /// <summary>
    /// A request that an activity hands the command's arguments to.
    /// </summary>
    public interface IAutocadRequest
    {
        void Execute(Dictionary<string, string> args);
    }
}
