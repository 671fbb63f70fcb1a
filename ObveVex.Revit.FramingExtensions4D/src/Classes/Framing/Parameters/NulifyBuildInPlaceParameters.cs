using System.Collections.Generic;
using Autodesk.Revit.DB;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses;
using ObveVex.Revit.FramingExtensions4D.Classes.Mark;
using ObveVex.Revit.FramingExtensions4D.Classes.Services.GetFrameElement;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Parameters
{
    /// <summary>
    /// Provides functionality to set parameters for beams to not build in place.
    /// </summary>
    public class NulifyBuildInPlaceParameters
    {
        private readonly TotalFrame _frame;
        private readonly Document _doc;

        /// <summary>
        /// Initializes an instance of the <see cref="NulifyBuildInPlaceParameters" /> class.
        /// </summary>
        /// <param name="frame">The frame.</param>
        /// <param name="doc">The document.</param>
        public NulifyBuildInPlaceParameters(TotalFrame frame, Document doc)
        {
            // The frame and document are kept together because each member lookup reads the
            // frame's beams from this document.
            _frame = frame;
            _doc = doc;
        }

        public void SetBuildInPlaceToFalse()
        {
        }

        /// <summary>
        /// Get list of nodes that built in place.
        /// </summary>
        private List<FamilyInstance> GetBeamsToNulify()
        {
            // Only members of the StudType values listed here are returned. Any type not in this
            // list is left out, so a new kind of framing member has to be added here to be
            // included.
            return _frame.GetBeams(_doc, new List<StudType>
            {
                StudType.VerticalStud,
                StudType.RidgeStud,
                StudType.TopCover,
                StudType.BottomPad,
                StudType.TopCrippleStud,
                StudType.TopCrippleRidgeStud,
                StudType.BottomCripleStud,
                StudType.BottomTrimmerStud,
                StudType.TopTrimmerStud,
            }, null);
        }
    }
}
