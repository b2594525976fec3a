/*
 * Holds a rule's main text note formula and general text note settings, running the formula's
 * synchronization step whenever a formula is assigned.
 */
using TeltaLix.WorkshopDrawings.TextNote;
using TeltaLix.WorkshopDrawings.TextNote.TextNoteFormula;

namespace TeltaLix.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MainTextNoteSettings
    {
        private TextNoteFormula _formula;
        public TextNoteFormula Formula
        {
            get => _formula;
            set
            {
                _formula = value;
                // A null formula is stored without synchronizing, so getters may return null.
                _formula?.SynchronizeSelectedWithAvailabale();
            }
        }

        public TextNoteGeneralSettings TextNoteSettings { get; set; }
    }
}
