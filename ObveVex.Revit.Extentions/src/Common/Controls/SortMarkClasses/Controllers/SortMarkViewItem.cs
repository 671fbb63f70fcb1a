/*
 * Holds one item's current and new mark text alongside four sort-mark identifiers, all as plain
 * settable strings, and renders them as one labeled line.
 */
namespace ObveVex.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    public class SortMarkViewItem
    {
        public string CurrentMark { get; set; }
        public string LastCalculatedSortMarkId { get; set; }
        public string NewMark { get; set; }
        public string SortMarkId { get; set; }
        public string CalculatedSortMarkId { get; set; }
        public string LastSortMarkId { get; set; }
        #region Overrides

        public override string ToString()
        {
            // Any property left null appears as empty text after its label, because string
            // concatenation treats null as empty; the two calculated ids are labeled "Index".
            return "CurrentMark : " + CurrentMark
                   + ", New Mark : " + NewMark
                   + ", Sort Mark Id : " + SortMarkId
                   + ", Last Sort Mark Id : " + LastSortMarkId
                   + ", Calculated Index : " + CalculatedSortMarkId
                   + ", Last Calculated Index : " + LastCalculatedSortMarkId;
        }

        #endregion
    }
}
