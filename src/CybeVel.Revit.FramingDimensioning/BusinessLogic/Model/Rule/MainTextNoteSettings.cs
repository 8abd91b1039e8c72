/*
 * Holds a text note formula and general text note settings, and resynchronizes the formula
 * whenever one is assigned.
 */
using CybeVel.WorkshopDrawings.TextNote;
using CybeVel.WorkshopDrawings.TextNote.TextNoteFormula;

namespace CybeVel.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MainTextNoteSettings
    {
        private TextNoteFormula _formula;
        public TextNoteFormula Formula
        {
            get { return _formula; }
            set
            {
                _formula = value;
                // A null assignment is stored but not synchronized, because the null-conditional
                // skips the call.
                _formula?.SynchronizeSelectedWithAvailabale();
            }
        }
        public TextNoteGeneralSettings TextNoteSettings { get; set; }
    }
}
