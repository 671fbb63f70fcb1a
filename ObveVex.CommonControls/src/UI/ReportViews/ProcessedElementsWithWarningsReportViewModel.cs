using System.Collections.Generic;
using Ac.Mui;

namespace ObveVex.CommonControls.UI.ReportViews
{
    /// <summary>
    /// The report after a batch: how many elements were to be processed, how many were and were not,
    /// and the lines grouped by category.
    /// </summary>
    public class ProcessedElementsWithWarningsReportViewModel
    {
        /// <summary>
        /// Creates the report; a null label takes the standard text.
        /// </summary>
        public ProcessedElementsWithWarningsReportViewModel(
            string caption,
            string totalLabel,
            string processedLabel,
            string notProcessedLabel,
            int total,
            int processed,
            int notProcessed,
            string note,
            List<SimpleReportItemViewModel> items)
        {
            Caption = caption;
            TotalLabel = totalLabel ?? Localization.GetString("labelReportTotalElements", "Total:");
            ProcessedLabel = processedLabel ?? Localization.GetString("labelReportProcessedElements", "Processed:");
            NotProcessedLabel = notProcessedLabel ?? Localization.GetString("labelReportNotProcessedElements", "Not processed:");
            Total = total;
            Processed = processed;
            NotProcessed = notProcessed;
            Note = note;
            Items = items;
        }

        /// <summary>Gets the heading of the report.</summary>
        public string Caption { get; }

        /// <summary>Gets the label of the total count.</summary>
        public string TotalLabel { get; }

        /// <summary>Gets the label of the processed count.</summary>
        public string ProcessedLabel { get; }

        /// <summary>Gets the label of the not processed count.</summary>
        public string NotProcessedLabel { get; }

        /// <summary>Gets the number of elements that were to be processed.</summary>
        public int Total { get; }

        /// <summary>Gets the number of elements processed.</summary>
        public int Processed { get; }

        /// <summary>Gets the number of elements not processed.</summary>
        public int NotProcessed { get; }

        /// <summary>Gets the note shown under the counts.</summary>
        public string Note { get; }

        /// <summary>Gets the report lines.</summary>
        public List<SimpleReportItemViewModel> Items { get; }
    }
}
