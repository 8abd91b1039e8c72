/*
 * Revit command that fills in a new Core with the running application, an action key and a
 * localized transaction name, then calls Start and returns whatever Result Core holds afterwards.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Mui;

namespace CybeVel.Revit.WallPlus
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class cModifyStructuralConnections : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Core myCore = new Core();
            myCore.UiApp = commandData.Application;
            myCore.Action = "cModifyStructuralConnections";
            myCore.TransactionName = Localization.GetString("cModifyStructuralConnections");
            myCore.Start();
            return myCore.Result;
        }
    }
}
