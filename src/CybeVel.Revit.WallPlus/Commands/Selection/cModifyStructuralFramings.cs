/*
 * Revit command for structural framings: it gives a new Core the UI application, its own class
 * name as a literal action key and a localized transaction name, then starts it and returns Core's
 * Result.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Mui;

namespace CybeVel.Revit.WallPlus
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class cModifyStructuralFramings : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Core myCore = new Core();
            myCore.UiApp = commandData.Application;
            myCore.Action = "cModifyStructuralFramings";
            myCore.TransactionName = Localization.GetString("cModifyStructuralFramings");
            myCore.Start();
            return myCore.Result;
        }
    }
}
