// Revit stand-in: the host's dialog, written to the console, where a run can read what was shown.
using System;

namespace Autodesk.Revit.UI
{
    public static class TaskDialog
    {
        public static void Show(string title, string mainInstruction) =>
            Console.WriteLine(title + ": " + mainInstruction);
    }
}
