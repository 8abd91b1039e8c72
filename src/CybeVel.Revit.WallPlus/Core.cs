using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CybeVel.DataAnalytics;
using CybeVel.Licensing;
using CybeVel.LoggingUtility.ExceptionHandlingForms;

namespace CybeVel.Revit.WallPlus
{
    /// <summary>
    /// Runs a command: checks its licence, runs it in a transaction on the active document and sends its telemetry.
    /// </summary>
    public class Core
    {
        public UIApplication UiApp { get; set; }

        /// <summary>
        /// Name of the command, sent with its telemetry.
        /// </summary>
        public string Action { get; set; }

        public string TransactionName { get; set; }

        /// <summary>
        /// Called after the commit when a CLT tool started the command, so that the tool carries on.
        /// </summary>
        public System.Action CalledFromCLT { get; set; }

        /// <summary>
        /// Stays Failed unless the commit and the follow-up call both complete.
        /// </summary>
        public Result Result { get; private set; } = Result.Failed;

        public void Start()
        {
            // The body runs only through the wall licence check of LicencingValidation.
            LicencingValidation.StartIfValid(StartProtected, Licenses.CheckForWallLicense);
        }

        public void StartProtected()
        {
            using (Transaction transaction = new Transaction(UiApp.ActiveUIDocument.Document, TransactionName))
            {
                try
                {
                    transaction.Start();
                    transaction.Commit();
                    Result = Result.Succeeded;
                    // Runs only after a successful commit. If it throws, the catch sets Failed,
                    // and the ended transaction is not rolled back.
                    CalledFromCLT?.Invoke();
                }
                catch (Exception ex)
                {
                    // Rolls back only a transaction that is still open. After a commit there is
                    // nothing left to undo.
                    if (transaction.HasStarted() && !transaction.HasEnded())
                    {
                        transaction.RollBack();
                    }
                    ExceptionHandler.Show(ex);
                    Result = Result.Failed;
                }
            }
            // Sent after both the success and the failure path, with the final Result as text.
            TelemetryController.SendCommand(Action, Result.ToString());
        }
    }
}
