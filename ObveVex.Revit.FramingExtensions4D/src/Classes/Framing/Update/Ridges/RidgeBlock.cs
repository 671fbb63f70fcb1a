/*
 * Pairs a ridge connection with its option flags; settings start as a fresh object with both flags
 * true.
 */
using ObveVex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges {
    public class RidgeBlock {
        public RidgeBlockSettings BlockSettings { get; set; } = new RidgeBlockSettings();
        public RidgeBlock() {
        }

        /// <summary>
        /// The constructor leaves this null, so readers see null until a caller assigns it.
        /// </summary>
        public CustomConnectionBase Block { get; set; }

    }

    public class RidgeBlockSettings {
        public bool RotateFacingOfStudToOutsideOfFrame { get; set; } = true;
        public bool AllowOnlyOneHighestRidge { get; set; } = true;

    }
}
