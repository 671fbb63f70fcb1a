namespace ObveVex.Revit.Extentions.VB
{
    /// <summary>
    /// Only ConnectionType_RuleParameterName is public. A public const is copied into other
    /// assemblies when they compile, so changing its value means rebuilding them too.
    /// </summary>
    public class GlobalConstantsIE
    {
        internal const string RulesConfigurationChangesVersion = "1.1";
        internal const string RulesConfigurationFileName = "_RulesConfiguration.xml";
        internal const string RulesConfigurationChangesFileName = "_RulesConfigurationChanges.xml";

        internal const string ElementGroupingRoomNumber = "RoomNumber";

        /// <summary>
        /// The room reads its power from a different parameter name than the element type does.
        /// </summary>
        internal const string RoomPowerParameterName = "Design Heating Load";
        internal const string ElementTypePowerParameterName = "Power";

        internal const string HostID = "HostID";
        internal const string BeamDetailType = "Beam Detail Type";
        internal const string H3 = "H3";

        internal const string ColumnDetailType = "Column Detail Type";

        internal const string DistanceTo_ParameterName = "Distance To";
        internal const string ConnectionRotation_ParameterName = "Connection Rotation";

        // Connections Parameters
        /// <summary>
        /// 1) V - Vertical Allow to cut / connect with all Elements / not cut with elements that
        ///             Allow only  2 parameters /    Vertical  and   Horizontal  (if not exists it means vertical)
        /// 2) H - Horizontal
        /// </summary>
        public const string ConnectionType_RuleParameterName = "ConnectionType";
        /// <summary>
        /// ConnectionType accepts only these two values. Per the summary above, a missing value
        /// counts as vertical.
        /// </summary>
        internal const string ConnectionType_V_RuleParameterName = "V";
        internal const string ConnectionType_H_RuleParameterName = "H";

        /// <summary>
        /// The connection direction
        /// <para> 1)	DoAlignmen = when place or move in the project, the element will align with pipes in nonparallel direction </para>
        /// <para> 2)	NotAlignment = when we place or move in the project the element not going to change his location and rotation</para>
        /// </summary>
        internal const string ConnectionDirection_RuleParameterName = "ConnectionDirection";

        /// <summary>
        /// 1) All - allow element to allign with all categories
        /// 2) Pipes - allow only to connect with Pipe Category
        /// 3) Air Terminal - allow only with Air Terminal
        /// </summary>
        internal const string Connect2Category_RuleParameterName = "Connect2Category";

        /// <summary>
        /// 1) All - allow element to allign with all categories
        /// 2) Pipes - allow only to connect with Pipe Curves Category, it allow also with fittings or accesories with  'Feature' to drop item near an Connection to Pipe Fitting  in the project with same 'Size' value
        /// 3) Air Terminal - allow only with Air Terminal
        /// </summary>
        internal const string IntersectionCategory_RuleParameterName = "IntersectionCategory";

        /// <summary>
        /// 1)For Elbow and Tee - allow or not entering new family by the type name of the connection pipe fitting
        /// 2)For Coupling - allow only two famylies: 
        /// a)	[When size of the duct or the pipe less equal 29] = Unit coupling concrete cable insulation (should know to where to connect concrete or ...)
        /// b)	[When size of the duct or the pipe Bigger then 29] = Face coupling concrete cable insulation
        /// </summary>
        internal const string IntersectionFamilyType_RuleParameterName = "IntersectionFamilyType";

        /// <summary>
        /// To limit the max distance from the 'Distance To' parameter that controls the faces
        /// </summary>
        internal const string IntersectionMaxDistance_RuleParameterName = "IntersectionMaxDistance";

        // Function Settings
        /// <summary>
        /// flag to be allow vertical elements in faces of Horizontal hosts
        /// <para> --> Walls = vertical</para>
        /// <para> --> Floors = Horizontal</para>
        /// </summary>
        internal const bool AllowVerticalElementsInHorizontalFaceInsert = true;

        /// <summary>
        /// flag to be allow vertical elements in Reference lines with Split command
        /// </summary>
        internal const bool AllowVerticalElementsInSplit = true;

        internal const string Rule_FieldName = "Rule";

        /// <summary>
        /// These are static fields rather than constants, so these flags can be switched at run
        /// time and the new value is shared by all callers.
        /// </summary>
        internal static bool ShowAdditionalParameters = true;
        internal static bool IsSmartHangers = false;

        /// <summary>
        /// The last five entries repeat the rule parameter name constants above as literals, so
        /// renaming one of those constants means editing this list too. Because this is a static
        /// mutable list, a change to it is seen by every later reader in the same process.
        /// </summary>
        internal static System.Collections.Generic.List<string> SmartHangersRulesOrder = new System.Collections.Generic.List<string>(
            new[]
{
    "LayoutRule",
    "LayoutRuleValue",
    "Justification",
    "SEExtension",
    "SEExtensionOption",
    "Offset",
    "ConnectionType",
    "ConnectionDirection",
    "Connect2Category",
    "IntersectionCategory",
    "IntersectionFamilyType"});
    }
}
