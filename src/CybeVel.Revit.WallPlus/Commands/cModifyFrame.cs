/*
 * Revit command whose work sits in a static Start, so other code can run the same Core setup with
 * an optional callback and pick licensed or protected startup.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Mui;

namespace CybeVel.Revit.WallPlus.Commands
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class cModifyFrame : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }


        public static Result Start(UIApplication uiApp, Action calledFromCLT = null, bool checkForLicence = true)
        {
            Core myCore = new Core();
            myCore.UiApp = uiApp;
            // Reflection yields the declaring class name, cModifyFrame, so the action key follows
            // the class name.
            myCore.Action = System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Name;
            myCore.TransactionName = Localization.GetString("cChangeFramingParametersDEBUG");
            myCore.CalledFromCLT = calledFromCLT;
            // Passing false runs StartProtected instead of Start.
            if (checkForLicence)
            {
                myCore.Start();
            }
            else
            {
                myCore.StartProtected();
            }
            return myCore.Result;
        }
    }
}
