/*
 * Holds show/hide flags for wall-editing fields; the constructor sets the defaults, and
 * GetForFraming returns an instance that reveals the framing fields.
 */
namespace ObveVex.Revit.FramingExtensions4D.ViewModels.SmartWalls
{
    public class VisibilityOfFields
    {
        public bool HidePartTypeCombobox { get; set; } = true;

        /// <summary>
        /// Starts as true, but the constructor sets HideCreateWall to false, so every new instance
        /// shows the create-wall field.
        /// </summary>
        private bool _hideCreateWall = true;

        public VisibilityOfFields()
        {
            HideFramingLayer = true;
            HideFramingConfiguration = true;
            ShowLinkToWallType = true;
            HideCreateWall = false;
            HidePartTypeCombobox = !GLOBAL_STATE.IsRockwoolTool;
        }

        /// <summary>
        /// The constructor runs before this initializer, so only the listed flags differ from the
        /// defaults.
        /// </summary>
        public static VisibilityOfFields GetForFraming() => new VisibilityOfFields
        {
            HidePartTypeCombobox = !GLOBAL_STATE.IsRockwoolTool,
            HideFramingLayer = false,
            HideFramingConfiguration = false
        }; 

        public bool HideFramingLayer { get; set; }

        public bool HideFramingConfiguration { get; set; }

        public bool ShowLinkToWallType { get; set; }

        public bool HideCreateWall
        {
            get { return _hideCreateWall; }
            set { _hideCreateWall = value; }
        }
    }
}
