namespace Autodesk.AutoCAD.ButterflyExt
{
    /// <summary>
    /// The files that FileContainerEventArgs carries; nothing reads a member of it yet.
    /// </summary>
    public class FileEntryContainer
    {
    }
}
