/*
 * Holds the formula and general settings for a rule's main text note, and synchronizes each newly
 * assigned formula as it is set.
 */
namespace ObveVex.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MainTextNoteSettings
    {
        private WorkshopDrawings.TextNote.TextNoteFormula.TextNoteFormula _formula;

        public WorkshopDrawings.TextNote.TextNoteFormula.TextNoteFormula Formula {
            get { return _formula; }
            set
            {
                _formula = value;
                // Assigning null stores null and skips synchronization.
                _formula?.SynchronizeSelectedWithAvailabale();
            }
        }
        public WorkshopDrawings.TextNote.TextNoteGeneralSettings TextNoteSettings { get; set; }
    }
}
