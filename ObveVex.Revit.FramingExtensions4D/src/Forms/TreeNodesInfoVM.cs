/*
 * Builds the caption, icon pack URI, preview key and visibility of each node in a framing settings
 * tree, and pushes them onto the dialog's tabs. Every tree starts from the wall defaults set by
 * the field initializers and the parameterless constructor. Static factories then overwrite what
 * differs per host and configuration, and some build on another factory's result: siding on log,
 * and vertical siding and batten on siding. The two-argument constructor adopts a floor or roof
 * tree through SetTo, which shares node references. GetPreviewImage and SetTabNames read Ct and
 * Ft, and several steps read global state at the moment they run.
 */
#region namespaces

using System;
using System.ComponentModel;
using System.Linq;

using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using ObveVex.Revit.FramingExtensions4D.Classes.Mark;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Revit.FramingExtensions4D.Forms.RP;

using Autodesk.Revit.DB.Structure;

#endregion

namespace ObveVex.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds twenty node descriptors, one per settings tab, plus the host type and configuration
    /// that GetPreviewImage and GetTabName read. A fresh instance gets fresh nodes from the field
    /// initializers, but after SetTo two instances can hold the same node objects.
    /// </summary>
    public class TreeNodesInfoVM
    {
        private const string AssemblyName = "ObveVex.Revit.FramingExtensions4D";

        /// <summary>
        /// Defaults to FloorFrame, and the parameterless constructor does not change it. A tree
        /// built with new TreeNodesInfoVM() therefore holds wall nodes yet reports FloorFrame until
        /// a factory or the two-argument constructor assigns Ft. With Ct set to Wood, that default
        /// makes GetPreviewImage add the "Floor" prefix.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;

        /// <summary>
        /// Read by GetPreviewImage only when Ct is Wood, where any value other than WallFrame
        /// selects the "Floor" prefix. SetTo copies it along with the nodes.
        /// </summary>
        public FrameHostType Ft
        {
            get => _ft;
            set => _ft = value;
        }

        /// <summary>
        /// Has no initializer, so it keeps the enum's default value until a factory or SetTo
        /// assigns it. The two-argument constructor never assigns it for wall hosts; only non-wall
        /// hosts pick up Wood from the copied tree.
        /// </summary>
        private ConfigurationType ct;

        /// <summary>
        /// Selects the preview prefix in GetPreviewImage and is passed to GetTabName when naming
        /// rule providers. The visibility helpers take it as an argument but do not read it.
        /// </summary>
        public ConfigurationType Ct
        {
            get => ct;
            set => ct = value;
        }

        /// <summary>
        /// The caption is looked up when the instance is created, so it follows the language active
        /// at that moment. Every static factory replaces this icon; only a wall tree from the
        /// constructors keeps it.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\Common_Settings.png", "CommonSettings", "WallFrame");

        public TreeNodeInfoVM CommonSettings
        {
            get => _commonSettings;
            set => _commonSettings = value;
        }

        /// <summary>
        /// The literal caption here never reaches the screen. The parameterless constructor, which
        /// every instance runs, replaces it with the host string plus the framing caption, or with
        /// the roof plate caption. The wall icon reuses the common-settings image until the floor,
        /// roof, log and nailer factories give the node its own.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM(
            "Wall Framing",
            @"pack://application:,,,/" + AssemblyName
                                       + @";component\Forms\Resources\Images\Tree\Common_Settings.png",
            "WallFraming",
            "OpeningFrame");

        public TreeNodeInfoVM WallFraming
        {
            get => _wallFraming;
            set => _wallFraming = value;
        }

        /// <summary>
        /// Window framing is the opening node that floor, roof and flooring trees force visible,
        /// while they hide door framing.
        /// </summary>
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\Window_Framing.png", "WindowFraming",
            "OpeningFrame");

        public TreeNodeInfoVM WindowFraming
        {
            get => _windowFraming;
            set => _windowFraming = value;
        }

        /// <summary>
        /// Hidden by the floor and roof factories and by the flooring branch of GetSidingInfo,
        /// which floor batten trees inherit. Wall layouts leave its visibility at the node's
        /// initial value.
        /// </summary>
        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\Door_Framing.png", "DoorFraming",
            "DoorFraming");

        public TreeNodeInfoVM DoorFraming
        {
            get => _doorFraming;
            set => _doorFraming = value;
        }


        /// <summary>
        /// GetPreviewImage falls back to this node's preview key only when its own switch throws.
        /// The "OpeningFraming" tag itself is served by the window-framing branch there.
        /// </summary>
        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\Opening_Framing.png", "OpeningFraming",
            "OpeningFrame");

        public TreeNodeInfoVM OpeningFraming
        {
            get => _openingFraming;
            set => _openingFraming = value;
        }

        /// <summary>
        /// Called here with only the key. The parameterless constructor looks the same key up again
        /// with an empty fallback and overwrites this caption before any factory runs.
        /// </summary>
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionLConnection"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\L_Connections.png", "LConnection",
            "OpeningFrame");

        public TreeNodeInfoVM LConnection
        {
            get => _lConnection;
            set => _lConnection = value;
        }


        /// <summary>
        /// Nailer trees hide and then show this node. Floor, roof, flooring and floor batten trees
        /// hide it.
        /// </summary>
        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionTConnection"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\T_Connections.png", "TConnection",
            "OpeningFrame");

        public TreeNodeInfoVM TConnection
        {
            get => _tConnection;
            set => _tConnection = value;
        }

        /// <summary>
        /// The free-end connection is left at its initial visibility by the floor and roof
        /// factories, while log, flooring, siding and batten trees force it visible.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\Free_End_Connection.png", "FConnection",
            "OpeningFrame");

        public TreeNodeInfoVM FConnection
        {
            get => _fConnection;
            set => _fConnection = value;
        }

        /// <summary>
        /// Hidden on floor and roof trees and in the flooring branch of GetSidingInfo. Log trees
        /// and wall siding trees show it.
        /// </summary>
        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\V_Connections.png", "VConnection",
            "OpeningFrame");

        public TreeNodeInfoVM VConnection
        {
            get => _vConnection;
            set => _vConnection = value;
        }

        /// <summary>
        /// Ridge visibility varies most between layouts: floor and roof show it, log hides it, and
        /// siding and batten trees make it follow IsConcreteVisible.
        /// </summary>
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionRidgeStud"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\Ridge.png", "Ridge", "OpeningFrame");

        public TreeNodeInfoVM Ridge
        {
            get => _ridge;
            set => _ridge = value;
        }

        /// <summary>
        /// Every nogging icon file the factories use is spelled with "Noging", so a new layout
        /// folder must use that exact name. A steel material in the two-argument constructor swaps
        /// this icon for the bridging one.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionNogging1", ""),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\Noging.png", "Nogging", "Nogging");

        public TreeNodeInfoVM Nogging
        {
            get => _nogging;
            set => _nogging = value;
        }

        /// <summary>
        /// Shares its icon file with the nogging node. The two-argument constructor later sets this
        /// node's preview key to "Bridging" for every material and host.
        /// </summary>
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionNogging2"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\Noging.png", "Nogging",
            "Bridging");

        public TreeNodeInfoVM Nogging2
        {
            get => _nogging2;
            set => _nogging2 = value;
        }

        /// <summary>
        /// Its icon file varies by layout. For example, SecondaryNoging.png is used here and in log
        /// trees, ContinuousNoging.png on floor and roof trees, FLFlooring.png on flooring trees,
        /// and VerticalNoging.png in vertical siding trees.
        /// </summary>
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\SecondaryNoging.png", "Nogging",
            "SecondaryNoggingNotAlternating");

        public TreeNodeInfoVM VerticalNogging
        {
            get => _verticalNogging;
            set => _verticalNogging = value;
        }

        /// <summary>
        /// Floor and roof trees replace this caption with the "tabHorizontalServiceHolesFloor" key.
        /// Siding and batten trees always show the node, while log and nailer trees hide it.
        /// </summary>
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\CutOpenings.png", "Nogging",
            "HorizontalServiceHoles");

        public TreeNodeInfoVM CutOpenings
        {
            get => _cutOpenings;
            set => _cutOpenings = value;
        }


        /// <summary>
        /// Horizontal additional elements keep this caption in every layout, and log, nailer,
        /// siding and batten trees force the node visible. SetTabNames never renames providers
        /// inside the "HorAdditionalElements" tab.
        /// </summary>
        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\AddHor.png", "Nogging",
            "AddHorElement");

        public TreeNodeInfoVM HorAdditionalElements
        {
            get => _horAdditionalElements;
            set => _horAdditionalElements = value;
        }

        /// <summary>
        /// SetTo pushes this node onto the tab tagged "VerHoleElements", not onto a tab named after
        /// this property. Log, nailer, siding and batten trees hide it.
        /// </summary>
        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabVerticalServiceHoles"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\VerticalHoles.png", "Nogging",
            "AddVerHoles");

        public TreeNodeInfoVM VertHolesElements
        {
            get => _vertHolesElements;
            set => _vertHolesElements = value;
        }

        /// <summary>
        /// Uses the vertical-holes icon in the wall defaults, while floor and roof trees give it
        /// the details-on-horizontal icon. Its last constructor argument is the same as on the
        /// details-on-horizontal node.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnStud"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\VerticalHoles.png", "Nogging",
            "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnStud
        {
            get => _detailsOnStud;
            set => _detailsOnStud = value;
        }


        /// <summary>
        /// Log, nailer, siding and batten trees hide this node, and SetTabNames never renames
        /// providers inside the "DetailsOnHorElements" tab.
        /// </summary>
        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\DetailsOnHorizontal.png", "Nogging",
            "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get => _detailsOnHorElements;
            set => _detailsOnHorElements = value;
        }

        /// <summary>
        /// The floor and roof factories set the same caption key again with an empty fallback. Log,
        /// nailer, siding and batten trees force the node visible.
        /// </summary>
        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\AddVer.png", "Nogging",
            "AddVerElement");

        public TreeNodeInfoVM VerAdditionalElements
        {
            get => _verAdditionalElements;
            set => _verAdditionalElements = value;
        }


        /// <summary>
        /// Brace is hidden in log and nailer trees. GetSidingInfo, which starts from the log tree,
        /// resets it through IsBraceVisible, and batten trees keep siding's value.
        /// </summary>
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionBracing"),
            @"pack://application:,,,/" + AssemblyName + ";"
            + @"component\Forms\Resources\Images\Tree\Bracing.png", "Brace", "Bracing");

        public TreeNodeInfoVM Brace
        {
            get => _brace;
            set => _brace = value;
        }

        #region constructors

        /// <summary>
        /// Builds the tree for one host type. The parameterless constructor runs first, so the
        /// caption logic there applies before anything below. Wall frames keep the field defaults,
        /// and any host that is not a roof takes the floor layout.
        /// </summary>
        public TreeNodesInfoVM(
            FrameHostType ft,
            StructuralMaterialType mt = StructuralMaterialType.Wood)
            : this()
        {
            // The base constructor has already built wall nodes at this point. For non-wall hosts,
            // SetTo below overwrites Ft with the borrowed tree's value. A host type with no case
            // of its own therefore ends with Ft set to FloorFrame, while the icon-folder block
            // further down still uses the passed-in ft.
            Ft = ft;

            // Wall hosts keep the nodes built by the parameterless constructor. Every other host
            // replaces all twenty node references, so the wall nodes built a moment earlier are
            // dropped.
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    break;
                case FrameHostType.RoofFrame:
                    // The factory builds a separate instance, and SetTo copies its node references
                    // into this one. From here on, the node fields point at the factory's nodes,
                    // so the material and host overrides below change those nodes.
                    GetRoofInfo().SetTo(this);
                    break;
                case FrameHostType.FloorFrame:
                // Any host type that has no case of its own falls through to the floor layout.
                default:
                    // GetFloorInfo runs its own parameterless constructor, so the captions that
                    // read global state are computed a second time for the borrowed nodes.
                    GetFloorInfo().SetTo(this);
                    break;
            }

            // Steel swaps the nogging icons for the bridging ones. For non-wall hosts, the block
            // below runs afterwards and overwrites both ResourceImage values again, so steel keeps
            // only the TAG and preview changes there.
            if (mt == StructuralMaterialType.Steel)
            {
                // Wall hosts keep this bridging icon, because they skip the folder block below.
                // Example: a steel wall ends with Bridging.png on both nogging nodes, while a
                // steel floor ends with FloorFrame\Noging.png and FloorFrame\ContinuousNoging.png.
                _nogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\Bridging.png";
                _nogging2.TAG = "Nogging";
            }

            // Runs for every material and host, so Nogging2 always ends with the "Bridging"
            // preview here. Any floor or roof "Floor"/"Roof" prefix set by the factory is
            // replaced.
            _nogging2.PreviewResourceImage = "Bridging";

            // Picks host-specific nogging icons from a folder named after the enum value. For
            // example, RoofFrame gives "...\Tree\RoofFrame\Noging.png". Each FrameHostType that
            // reaches this block needs a folder of that exact name.
            if (ft != FrameHostType.WallFrame)
            {
                // The enum member name becomes a folder name, so renaming a FrameHostType member
                // also changes the folder the icons are looked up in.
                string s = ft.ToString();

                // For FloorFrame and RoofFrame, this rebuilds the same path their factory already
                // set, so the net effect is to undo the steel icon swap. For a host type handled
                // by the default case, the folder is that type's own name, even though the rest of
                // the tree carries FloorFrame icons.
                _nogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + s + @"\Noging.png";
                // Nogging2 takes ContinuousNoging.png from the same folder, so the bridging icon
                // from the steel block does not survive on any non-wall host.
                _nogging2.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + s
                    + @"\ContinuousNoging.png";
            }
        }


        /// <summary>
        /// Sets captions that depend on global state. Every factory goes through this constructor,
        /// so the captions reflect GLOBAL_STATE at the moment of construction, not the host type
        /// the factory later assigns.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // Prefixes the host name to the framing caption, for example "<host> " + "<framing
            // caption>".
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " "
                                       + FramingLocalizationUtils.GetString(
                                           "globalCaptionFraming", "");

            // For roofs, the plain plate caption replaces the composed one. This check reads
            // global state, not Ft.
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName =
                    FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }

            // Repeats the connection captions with an explicit fallback argument. This overrides
            // the values from the field initializers.
            LConnection.DisplayName =
                FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName =
                FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName =
                FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            // Uses the key "globalCaptionFConnection", which differs from the
            // "globalCaptionFreeEndConnection" key in the field initializer, so the free-end
            // caption shown comes from this key.
            FConnection.DisplayName =
                FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        #endregion

        // ReSharper disable once FunctionComplexityOverflow
        #region static functions

        public static TreeNodesInfoVM GetFloorInfo()
        {
            // Starts from the wall defaults and overwrites only what differs for floors. Nodes not
            // touched here keep their wall icon, caption and visibility.
            TreeNodesInfoVM treeInfo = new TreeNodesInfoVM();

            // These values are what the two-argument constructor inherits through SetTo. With Wood
            // on a FloorFrame host, GetPreviewImage prefixes stud previews with "Floor", for
            // example "FloorWindowFraming_Sill".
            treeInfo.Ft = FrameHostType.FloorFrame;
            treeInfo.Ct = ConfigurationType.Wood;


            // The icons in this method move to the FloorFrame folder, mostly under the wall
            // default's file name. For example, Tree\Common_Settings.png becomes
            // Tree\FloorFrame\Common_Settings.png.
            treeInfo.CommonSettings.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\Common_Settings.png";

            // Wall framing is an exception: its wall default reuses Common_Settings.png, but the
            // floor tree points at a separate Wall_Framing.png.
            treeInfo.WallFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\Wall_Framing.png";

            treeInfo.WindowFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\Window_Framing.png";

            treeInfo.DoorFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\Door_Framing.png";

            treeInfo.OpeningFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\Opening_Framing.png";

            treeInfo.LConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\L_Connections.png";

            treeInfo.TConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\T_Connections.png";

            treeInfo.FConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\Free_End_Connection.png";

            treeInfo.VConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\V_Connections.png";

            treeInfo.Ridge.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\Ridge.png";

            treeInfo.Nogging.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\Noging.png";

            treeInfo.Nogging2.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";

            // Vertical nogging takes the continuous-nogging icon here, not the SecondaryNoging.png
            // used by wall trees, so it shares its image with Nogging2.
            treeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame"
                + @"\ContinuousNoging.png";

            treeInfo.Brace.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame"
                + @"\Bracing.png";

            treeInfo.HorAdditionalElements.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame"
                + @"\AddHor.png";

            treeInfo.VerAdditionalElements.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame"
                + @"\AddVer.png";

            treeInfo.CutOpenings.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame"
                + @"\CutOpenings.png";

            treeInfo.DetailsOnHorElements.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame"
                + @"\DetailsOnHorizontal.png";

            // DetailsOnStud and DetailsOnHorElements both show DetailsOnHorizontal.png on floors,
            // whereas the wall default gives DetailsOnStud the vertical-holes image.
            treeInfo.DetailsOnStud.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame"
                + @"\DetailsOnHorizontal.png";

            treeInfo.VertHolesElements.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\FloorFrame"
                + @"\VerticalHoles.png";

            // The preview keys below are prefixed with "Floor". Common settings is set to the full
            // key directly instead.
            treeInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // Repeats the field's caption key, now with an empty fallback argument. The next four
            // captions switch to the floor-specific keys ending in "Floor".
            treeInfo.VerAdditionalElements.DisplayName =
                FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            treeInfo.DetailsOnStud.DisplayName =
                FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            treeInfo.DetailsOnHorElements.DisplayName =
                FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            treeInfo.CutOpenings.DisplayName =
                FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            treeInfo.VertHolesElements.DisplayName =
                FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Visibility on floors: window framing and ridge are shown; door, L, T and V
            // connections are hidden. Free-end connection keeps its default.
            treeInfo.WindowFraming.IsVisible = true; // Может запутать
            treeInfo.DoorFraming.IsVisible = false;
            treeInfo.Ridge.IsVisible = true;
            treeInfo.LConnection.IsVisible = false;
            treeInfo.TConnection.IsVisible = false;
            treeInfo.VConnection.IsVisible = false;

            // Ridge gets a floor-specific caption, and the roof factory reuses this same key.
            treeInfo.Ridge.DisplayName =
                FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Prefixes the wall preview keys. For example, OpeningFraming's "OpeningFrame" becomes
            // "FloorOpeningFrame" and Nogging's "Nogging" becomes "FloorNogging". Each prefixed
            // key must exist as a preview resource.
            string fn = "Floor";
            treeInfo.WallFraming.PreviewResourceImage = fn + treeInfo.WallFraming.PreviewResourceImage;
            treeInfo.WindowFraming.PreviewResourceImage =
                fn + treeInfo.WindowFraming.PreviewResourceImage;
            treeInfo.DoorFraming.PreviewResourceImage = fn + treeInfo.DoorFraming.PreviewResourceImage;
            treeInfo.OpeningFraming.PreviewResourceImage =
                fn + treeInfo.OpeningFraming.PreviewResourceImage;
            treeInfo.LConnection.PreviewResourceImage =
                fn + treeInfo.LConnection.PreviewResourceImage;
            treeInfo.TConnection.PreviewResourceImage =
                fn + treeInfo.TConnection.PreviewResourceImage;
            treeInfo.FConnection.PreviewResourceImage =
                fn + treeInfo.FConnection.PreviewResourceImage;
            treeInfo.VConnection.PreviewResourceImage =
                fn + treeInfo.VConnection.PreviewResourceImage;
            treeInfo.Ridge.PreviewResourceImage =
                fn + treeInfo.Ridge.PreviewResourceImage;
            // Only the nodes listed in this block get the prefix. Common settings is set directly
            // above, and the cut-opening, hole, detail and additional-element nodes keep their
            // wall keys on floor and roof trees.
            treeInfo.Nogging.PreviewResourceImage =
                fn + treeInfo.Nogging.PreviewResourceImage;
            // This prefix does not last when the two-argument constructor adopts the tree, because
            // that constructor resets Nogging2's key to "Bridging" afterwards. A tree used
            // straight from this method keeps the prefixed key.
            treeInfo.Nogging2.PreviewResourceImage =
                fn + treeInfo.Nogging2.PreviewResourceImage;
            treeInfo.VerticalNogging.PreviewResourceImage =
                fn + treeInfo.VerticalNogging.PreviewResourceImage;
            // Brace keeps its unprefixed preview key.
            treeInfo.Brace.PreviewResourceImage =
                treeInfo.Brace.PreviewResourceImage;
            // Each call returns a new tree and nothing is cached, so the two-argument constructor
            // gets nodes that no other tree holds.
            return treeInfo;
        }

        /// <summary>
        /// Like GetFloorInfo, each call builds a new tree with its own nodes, which the
        /// two-argument constructor adopts for RoofFrame hosts.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            // Mirrors GetFloorInfo with "RoofFrame" icon folders and a "Roof" preview prefix. The
            // ridge caption and the service-hole captions reuse the floor resource keys.
            TreeNodesInfoVM treeInfo = new TreeNodesInfoVM();

            // SetTo copies Ct Wood and Ft RoofFrame into the constructor's tree together with the
            // nodes.
            treeInfo.Ft = FrameHostType.RoofFrame;
            treeInfo.Ct = ConfigurationType.Wood;


            // Uses the same file names as the floor tree, under the RoofFrame folder, so a missing
            // roof image affects only roof trees.
            treeInfo.CommonSettings.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\Common_Settings.png";

            treeInfo.WallFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\Wall_Framing.png";

            treeInfo.WindowFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\Window_Framing.png";

            treeInfo.DoorFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\Door_Framing.png";

            treeInfo.OpeningFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\Opening_Framing.png";

            treeInfo.LConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\L_Connections.png";

            treeInfo.TConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\T_Connections.png";

            treeInfo.FConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\Free_End_Connection.png";

            treeInfo.VConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\V_Connections.png";

            treeInfo.Ridge.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\Ridge.png";

            // The two-argument constructor recomputes this exact path for RoofFrame, so the path
            // also holds after the steel icon swap.
            treeInfo.Nogging.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\Noging.png";

            treeInfo.Nogging2.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";

            treeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame"
                + @"\ContinuousNoging.png";

            treeInfo.Brace.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame"
                + @"\Bracing.png";

            treeInfo.HorAdditionalElements.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame"
                + @"\AddHor.png";

            treeInfo.VerAdditionalElements.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame"
                + @"\AddVer.png";

            treeInfo.CutOpenings.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame"
                + @"\CutOpenings.png";

            treeInfo.DetailsOnHorElements.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame"
                + @"\DetailsOnHorizontal.png";

            treeInfo.DetailsOnStud.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame"
                + @"\DetailsOnHorizontal.png";

            treeInfo.VertHolesElements.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\RoofFrame"
                + @"\VerticalHoles.png";

            // Set to the full key, like the floor tree's "FloorWallFrame", because the prefix
            // block below does not touch common settings.
            treeInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";

            treeInfo.VerAdditionalElements.DisplayName =
                FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            treeInfo.DetailsOnStud.DisplayName =
                FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            treeInfo.DetailsOnHorElements.DisplayName =
                FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            treeInfo.CutOpenings.DisplayName =
                FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            treeInfo.VertHolesElements.DisplayName =
                FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Roof visibility matches the floor tree node for node: window framing and ridge are
            // shown, and door framing and the L, T and V connections are hidden.
            treeInfo.WindowFraming.IsVisible = true; // Может запутать
            treeInfo.DoorFraming.IsVisible = false;
            treeInfo.Ridge.IsVisible = true;
            treeInfo.LConnection.IsVisible = false;
            treeInfo.TConnection.IsVisible = false;
            treeInfo.VConnection.IsVisible = false;

            treeInfo.Ridge.DisplayName =
                FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // The prefix here is "Roof", but GetPreviewImage builds stud-level keys with "Floor"
            // for any non-wall Wood tree. Stud previews and node previews use different prefixes
            // on roofs.
            string fn = "Roof";
            treeInfo.WallFraming.PreviewResourceImage = fn + treeInfo.WallFraming.PreviewResourceImage;
            treeInfo.WindowFraming.PreviewResourceImage =
                fn + treeInfo.WindowFraming.PreviewResourceImage;
            treeInfo.DoorFraming.PreviewResourceImage = fn + treeInfo.DoorFraming.PreviewResourceImage;
            treeInfo.OpeningFraming.PreviewResourceImage =
                fn + treeInfo.OpeningFraming.PreviewResourceImage;
            treeInfo.LConnection.PreviewResourceImage =
                fn + treeInfo.LConnection.PreviewResourceImage;
            treeInfo.TConnection.PreviewResourceImage =
                fn + treeInfo.TConnection.PreviewResourceImage;
            treeInfo.FConnection.PreviewResourceImage =
                fn + treeInfo.FConnection.PreviewResourceImage;
            treeInfo.VConnection.PreviewResourceImage =
                fn + treeInfo.VConnection.PreviewResourceImage;
            treeInfo.Ridge.PreviewResourceImage =
                fn + treeInfo.Ridge.PreviewResourceImage;
            // As in the floor tree, Nogging2's prefixed key is replaced by "Bridging" when the
            // two-argument constructor adopts this tree.
            treeInfo.Nogging.PreviewResourceImage =
                fn + treeInfo.Nogging.PreviewResourceImage;
            treeInfo.Nogging2.PreviewResourceImage =
                fn + treeInfo.Nogging2.PreviewResourceImage;
            treeInfo.VerticalNogging.PreviewResourceImage =
                fn + treeInfo.VerticalNogging.PreviewResourceImage;
            treeInfo.Brace.PreviewResourceImage =
                treeInfo.Brace.PreviewResourceImage;
            // GetSidingInfo and GetBattenInfo do not start from this tree, even for RoofFrame;
            // they start from the log tree.
            return treeInfo;
        }

        /// <summary>
        /// Always starts from the wall tree whatever ft is passed in, so log layouts use wall nodes
        /// with "Log" icons. GetSidingInfo, GetVerticalSidingInfo and GetBattenInfo build on this
        /// result.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // The wall constructor runs with the default Wood material, so no steel bridging icons
            // apply, and Ft stays WallFrame for every ft. The ft parameter is not read anywhere in
            // this method.
            TreeNodesInfoVM treeInfo =
                new TreeNodesInfoVM(FrameHostType.WallFrame);

            // Replaces the enum default Ct that the wall constructor leaves. With WoodLog,
            // GetPreviewImage prefixes stud keys with "Log", for example "LogWindowFraming_Sill"
            // for tag "WindowFraming" and SillStud.
            treeInfo.Ct = ConfigurationType.WoodLog;

            treeInfo.CommonSettings.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\Common_Settings.png";

            // Wall framing's own preview key is left at the wall default in log trees, unlike the
            // opening, nogging and connection nodes set below.
            treeInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";
            treeInfo.WallFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\Wall_Framing.png";

            treeInfo.WindowFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\Window_Framing.png";

            // Log trees share one preview key, "LogOpeningFrame", for most nodes instead of
            // per-node keys.
            treeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

            treeInfo.DoorFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\Door_Framing.png";

            treeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.OpeningFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\Opening_Framing.png";

            treeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.LConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\L_Connections.png";

            treeInfo.TConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\T_Connections.png";

            treeInfo.FConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\Free_End_Connection.png";

            treeInfo.VConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\V_Connections.png";

            // Ridge still gets a Log icon, although the node is hidden further down.
            treeInfo.Ridge.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\Ridge.png";

            treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.Nogging.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\Noging.png";

            treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.Nogging2.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\Noging.png";

            treeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";


            // This caption is a literal, not a localization key.
            treeInfo.Nogging.DisplayName =
                "Wood Log";
            // Brace gets a Log icon here and is hidden below. GetSidingInfo later decides brace
            // visibility again for the trees built on this one.
            treeInfo.Brace.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Log\Bracing.png";

            // Log walls hide brace, ridge and the service-hole and detail tabs. All four
            // connection types are shown.
            treeInfo.Brace.IsVisible = false;
            treeInfo.Ridge.IsVisible = false;
            treeInfo.LConnection.IsVisible = true;
            treeInfo.TConnection.IsVisible = true;
            // The wall branch of GetSidingInfo does not set V connection visibility, so siding,
            // vertical siding and batten wall trees keep this true value.
            treeInfo.VConnection.IsVisible = true;
            treeInfo.FConnection.IsVisible = true;

            // These six assignments set which extra tabs log walls show. GetSidingInfo later shows
            // cut openings and keeps the other five as set here.
            treeInfo.CutOpenings.IsVisible = false;
            treeInfo.HorAdditionalElements.IsVisible = true;
            treeInfo.DetailsOnStud.IsVisible = false;
            treeInfo.VerAdditionalElements.IsVisible = true;
            treeInfo.VertHolesElements.IsVisible = false;
            treeInfo.DetailsOnHorElements.IsVisible = false;

            // Door framing gets the bottom-plate-cut preview. This overrides the "LogOpeningFrame"
            // set above.
            treeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            // The four connection nodes share the opening-frame preview. The prefixed stud keys
            // from GetPreviewImage are separate from these node keys.
            treeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // Final Nogging2 icon is the shared root image, replacing the Log folder icon set
            // above.
            treeInfo.Nogging2.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Noging.png";
            // Ct is WoodLog and Ft is WallFrame on return. GetSidingInfo changes Ct but never Ft.
            return treeInfo;
        }

        /// <summary>
        /// Always starts from the wall tree. Ct is set to the caller's configuration before
        /// IsHorizontalNoggingVisible reads it.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
        {
            // Ft is always WallFrame here, and ft is not read. The preview prefix therefore
            // depends only on cf: for example, cf Wood gives no prefix, while cf WoodLog gives
            // "Log".
            TreeNodesInfoVM treeInfo =
                new TreeNodesInfoVM(FrameHostType.WallFrame);

            // Assigned before the visibility helper call below, so Ct already holds cf there,
            // although the helper's result does not depend on it.
            treeInfo.Ct = cf;

            treeInfo.CommonSettings.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\Common_Settings.png";

            // Only common settings receives a nailer preview key; every other node keeps the key
            // the wall constructor gave it.
            treeInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            treeInfo.WallFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\Wall_Framing.png";

            treeInfo.WindowFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\Window_Framing.png";

            treeInfo.DoorFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\Door_Framing.png";

            treeInfo.OpeningFraming.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\Opening_Framing.png";

            treeInfo.LConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\L_Connections.png";

            treeInfo.TConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\T_Connections.png";

            treeInfo.FConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\Free_End_Connection.png";

            treeInfo.VConnection.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\V_Connections.png";

            treeInfo.Ridge.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\Ridge.png";

            treeInfo.Nogging.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\Noging.png";

            // Nogging2 reuses Nail\Noging.png, so both nogging nodes show the same icon.
            treeInfo.Nogging2.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\Noging.png";

            treeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\SecondaryNoging.png";

            treeInfo.Brace.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Nail\Bracing.png";

            // Brace is hidden in nailer trees whatever the tool. In siding trees, by contrast,
            // brace follows IsBraceVisible.
            treeInfo.Brace.IsVisible = false;
            // Horizontal nogging visibility follows IsConcreteVisible, so it is hidden in the
            // concrete tool unless OPEN_ALL_TREE is set.
            treeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(treeInfo.Ct);
            // The second nogging node is always shown in nailer trees, independent of global
            // state.
            treeInfo.Nogging2.IsVisible = true;
            treeInfo.TConnection.IsVisible = false;

            // Of the extra tabs, only the horizontal and vertical additional elements are shown in
            // nailer trees.
            treeInfo.DetailsOnStud.IsVisible = false;
            treeInfo.CutOpenings.IsVisible = false;
            treeInfo.HorAdditionalElements.IsVisible = true;
            treeInfo.VerAdditionalElements.IsVisible = true;
            treeInfo.VertHolesElements.IsVisible = false;
            treeInfo.DetailsOnHorElements.IsVisible = false;
            // This is the last assignment to TConnection visibility in the method, so the node
            // ends visible.
            treeInfo.TConnection.IsVisible = true;

            // Ridge, window, door and opening framing, and the L, V and free-end connections keep
            // the visibility the nodes started with.
            return treeInfo;
        }

        /// <summary>
        /// Builds on the siding tree for the same host, then re-tags it as VerticalSiding. Siding's
        /// visibility decisions were made while Ct was Siding; the helpers ignore ct, so the result
        /// is the same.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // Starts from the siding tree for the same ft, so floor and roof hosts keep the
            // flooring icons and visibility except where they are overwritten below. Ft remains
            // WallFrame.
            TreeNodesInfoVM treeInfo =
                GetSidingInfo(ft);

            // Changes the GetPreviewImage prefix from "Log" to "VerticalSiding", for example
            // "VerticalSidingDoorFraming_Header" for a door header stud.
            treeInfo.Ct = ConfigurationType.VerticalSiding;

            // For floor and roof hosts, this replaces the "FlooringWallFrame" key that
            // GetSidingInfo set.
            treeInfo.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";

            // WindowFraming and VConnection are not in this list, so they keep the
            // "LogOpeningFrame" key that GetSidingInfo left for every host.
            treeInfo.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeInfo.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            // The shared root nogging icon replaces whatever GetSidingInfo chose for Nogging2.
            treeInfo.Nogging2.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\Noging.png";

            // The nogging nodes keep the log opening-frame preview in vertical siding trees.
            // Vertical nogging's preview stays as GetSidingInfo left it:
            // "VerticalSidingOpeningFrame" on walls and "LogOpeningFrame" on floors and roofs.
            treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            treeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";

            // Of the two VerticalNogging icon assignments, this later one is the image that stays.
            treeInfo.VerticalNogging.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

            // Common settings reuses the vertical nogging icon.
            treeInfo.CommonSettings.ResourceImage =
                @"pack://application:,,,/" + AssemblyName + ";"
                + @"component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

            // The icons set here apply for every host. A vertical siding floor therefore shows
            // vertical-siding icons on vertical nogging and common settings, and the root icon on
            // Nogging2, among otherwise flooring images.
            return treeInfo;
        }

        /// <summary>
        /// Builds on the log tree, which is always a wall tree. For floor and roof hosts, the block
        /// below swaps in the "&lt;Floor|Roof&gt;_Flooring" icons and flooring captions.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // Inherits the log tree's Ft of WallFrame. The ft passed here only chooses folders and
            // visibility below.
            TreeNodesInfoVM treeInfo = GetLogInfo(ft);
            // With Siding, GetPreviewImage still uses the "Log" prefix, the same as for log trees.
            treeInfo.Ct = ConfigurationType.Siding;
            // Wall siding keeps this key, while the floor and roof branch replaces it with
            // "FlooringWallFrame".
            treeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Second argument is the fallback text passed to the localization lookup.
            treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Flooring");
            // On floor and roof hosts, both this caption and the nogging caption above are
            // replaced by the flooring captions inside the branch.
            treeInfo.VerticalNogging.DisplayName =
                FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");
            // Any non-wall host other than RoofFrame uses the "Floor" folders. For example,
            // RoofFrame gives "...\Tree\Roof_Flooring\Common_Settings.png".
            if (ft != FrameHostType.WallFrame)
            {
                // Only WallFrame skips this branch; every other host takes the flooring layout.
                string fn = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    fn = "Roof";
                }

                treeInfo.CommonSettings.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"_Flooring\Common_Settings.png";

                treeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                treeInfo.WallFraming.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Flooring\Wall_Framing.png";

                treeInfo.WindowFraming.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"_Flooring\Window_Framing.png";

                // Window, door and opening framing get the log opening-frame preview for the
                // flooring layout as well.
                treeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.DoorFraming.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Flooring\Door_Framing.png";

                treeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.OpeningFraming.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"_Flooring\Opening_Framing.png";

                treeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.LConnection.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"_Flooring\L_Connections.png";

                treeInfo.TConnection.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"_Flooring\T_Connections.png";

                treeInfo.FConnection.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"_Flooring\Free_End_Connection.png";

                treeInfo.VConnection.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"_Flooring\V_Connections.png";

                // Ridge gets a flooring icon here, while the shared assignment after the branch
                // settles its visibility.
                treeInfo.Ridge.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Flooring\Ridge.png";

                treeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both nogging nodes reuse the flooring common-settings icon.
                treeInfo.Nogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Flooring\Common_Settings.png";

                treeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.Nogging2.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Flooring\Common_Settings.png";

                treeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                // Vertical nogging uses a dedicated FLFlooring.png icon from the flooring folder.
                treeInfo.VerticalNogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Flooring\FLFlooring.png";

                // This caption is a literal, not a localization key.
                treeInfo.Nogging2.DisplayName = "Flooring";
                treeInfo.Brace.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Flooring\Bracing.png";

                treeInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // Flooring visibility shows wall framing, window framing and free-end connections,
                // and hides door framing and the L, T and V connections.
                treeInfo.WallFraming.IsVisible = true;
                treeInfo.WindowFraming.IsVisible = true;
                treeInfo.DoorFraming.IsVisible = false;
                treeInfo.LConnection.IsVisible = false;
                treeInfo.FConnection.IsVisible = true;
                // Ridge visibility is set again after the if/else, so the shared assignment below
                // decides the final value.
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
                treeInfo.VConnection.IsVisible = false;
                treeInfo.TConnection.IsVisible = false;

                // Nogging2 and vertical nogging are always shown on flooring trees; only the first
                // nogging node depends on the concrete-tool check below.
                treeInfo.Nogging2.IsVisible = true;
                // This false is overwritten by the IsBraceVisible call after the branch, so
                // flooring trees show brace outside the concrete tool.
                treeInfo.Brace.IsVisible = false;

                treeInfo.VerticalNogging.IsVisible = true;
                // Horizontal nogging is hidden in the concrete tool unless OPEN_ALL_TREE is set.
                treeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(treeInfo.Ct);

                // These two captions replace the ones set before the branch. On floors and roofs,
                // Nogging uses the transverse flooring caption and VerticalNogging the
                // longitudinal one.
                treeInfo.VerticalNogging.DisplayName =
                    FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                treeInfo.Nogging.DisplayName =
                    FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");

                // The additional-element and cut-opening icons come from the plain
                // "FloorFrame"/"RoofFrame" folders, not "_Flooring". For example, "Roof" +
                // "Frame\AddVer.png" gives "RoofFrame\AddVer.png".
                treeInfo.VerAdditionalElements.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"Frame\AddVer.png";

                treeInfo.HorAdditionalElements.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"Frame\AddHor.png";


                treeInfo.CutOpenings.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"Frame\CutOpenings.png";
            }
            else
            {
                // Wall siding uses vertical-siding previews and the shared root nogging icon.
                treeInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                // The wall branch keeps the log icons for framing and connections and changes only
                // nogging-related nodes and previews.
                treeInfo.VerticalNogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";

                // Gives the second nogging node its own non-alternating preview key on siding
                // walls, replacing the log opening-frame key.
                treeInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                treeInfo.Nogging2.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\Noging.png";

                // This later VerticalNogging image replaces the one set at the start of this
                // branch.
                treeInfo.VerticalNogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

                // Door and connection previews use the same log keys that GetLogInfo set, and the
                // L, T and free-end connections are shown.
                treeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                treeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";
                treeInfo.LConnection.IsVisible = true;
                treeInfo.FConnection.IsVisible = true;
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
                treeInfo.TConnection.IsVisible = true;
            }

            // Applies to every host after the branch, so these values win over any set inside it.
            // Cut openings are always shown, and the detail and vertical-hole tabs are always
            // hidden.
            treeInfo.CutOpenings.IsVisible = true;
            treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
            treeInfo.HorAdditionalElements.IsVisible = true;
            treeInfo.VerAdditionalElements.IsVisible = true;
            // Brace follows IsBraceVisible for every host, which overrides the false from
            // GetLogInfo and from the flooring branch. For example, outside the concrete tool
            // brace ends visible.
            treeInfo.Brace.IsVisible = IsBraceVisible(treeInfo.Ct);
            treeInfo.DetailsOnStud.IsVisible = false;
            treeInfo.VertHolesElements.IsVisible = false;
            treeInfo.DetailsOnHorElements.IsVisible = false;

            // Ct is Siding and Ft is WallFrame on return. GetVerticalSidingInfo and GetBattenInfo
            // change only Ct.
            return treeInfo;
        }

        /// <summary>
        /// The ct argument is not read. The result depends only on global state, through
        /// IsConcreteVisible.
        /// </summary>
        private static bool IsRidgeVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Uses the same rule as IsRidgeVisible, so ridge, brace and horizontal nogging are shown
        /// or hidden together wherever these helpers decide them.
        /// </summary>
        private static bool IsBraceVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// True outside the concrete tool. Inside it, true only when OPEN_ALL_TREE is set.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            // Example: in the concrete tool with OPEN_ALL_TREE false, this returns false and hides
            // the nodes that use it. With OPEN_ALL_TREE true, it returns true, and SetTo also
            // leaves the tabs' visibility as it is.
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// Builds on the siding tree, so it inherits siding's visibility. Ct becomes Batting only
        /// after that, which changes the prefix GetPreviewImage uses to "Batten".
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // Inherits everything GetSidingInfo set for this ft, including brace and ridge
            // visibility, and then changes Ct, previews, icons and captions.
            TreeNodesInfoVM treeInfo =
                GetSidingInfo(ft);

            // After this, GetPreviewImage uses the "Batten" prefix, for example
            // "BattenWindowFraming_Sill" for tag "WindowFraming" and SillStud.
            treeInfo.Ct = ConfigurationType.Batting;

            treeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Both branches below replace this caption: floor and roof trees with the literal
            // "Batten", and wall trees with the horizontal nailer caption.
            treeInfo.Nogging.DisplayName = "Flooring";

            // These wall-level batten previews are set before the branch. The floor/roof branch
            // then overrides common settings and the L, T and free-end connections.
            treeInfo.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeInfo.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            // Any non-wall host other than RoofFrame uses the "Floor_Batten" folders. The vertical
            // nogging icon instead comes from "<fn>Frame\ContinuousNoging.png".
            if (ft != FrameHostType.WallFrame)
            {
                // As in GetSidingInfo, only RoofFrame gets "Roof", and every other non-wall host
                // uses "Floor".
                string fn = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    fn = "Roof";
                }

                // Icons come from "<fn>_Batten", for example "Roof_Batten\Common_Settings.png" for
                // RoofFrame, replacing the flooring icons from the siding tree.
                treeInfo.CommonSettings.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"_Batten\Common_Settings.png";

                treeInfo.WallFraming.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\Wall_Framing.png";

                treeInfo.WindowFraming.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\Window_Framing.png";

                treeInfo.DoorFraming.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\Door_Framing.png";

                treeInfo.OpeningFraming.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\Opening_Framing.png";

                treeInfo.LConnection.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\L_Connections.png";

                treeInfo.TConnection.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\T_Connections.png";

                treeInfo.FConnection.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"_Batten\Free_End_Connection.png";

                treeInfo.VConnection.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\V_Connections.png";

                treeInfo.Ridge.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\Ridge.png";

                // Both nogging nodes use the batten Noging.png, although Nogging2 is hidden in
                // this branch.
                treeInfo.Nogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\Noging.png";

                treeInfo.Nogging2.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\Noging.png";

                treeInfo.VerticalNogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn
                    + @"Frame\ContinuousNoging.png";

                treeInfo.Brace.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\" + fn + @"_Batten\Bracing.png";

                // Overrides the "SidingWallFrame" key set before the branch.
                treeInfo.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                // This caption is a literal, not a localization key.
                treeInfo.Nogging.DisplayName =
                    "Batten";
                // The free-end preview is used for the L, T and free-end connections, while the V
                // connection keeps "BattenOpeningFrame".
                treeInfo.LConnection.PreviewResourceImage = "BattenFreeEnd";
                treeInfo.TConnection.PreviewResourceImage = "BattenFreeEnd";
                treeInfo.FConnection.PreviewResourceImage = "BattenFreeEnd";
                treeInfo.WallFraming.IsVisible = true; //Может запутать
                // L and T connections are hidden and free-end is shown. V connection and door
                // framing keep the hidden state from the flooring branch of GetSidingInfo.
                treeInfo.LConnection.IsVisible = false;
                treeInfo.FConnection.IsVisible = true;
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
                treeInfo.TConnection.IsVisible = false;
                // Floor and roof batten trees hide the second nogging node and show vertical
                // nogging.
                treeInfo.Nogging2.IsVisible = false;
                treeInfo.VerticalNogging.IsVisible = true;
            }
            else
            {
                // Wall batten trees take the log secondary-nogging icon for vertical nogging,
                // replacing the vertical-siding icon that GetSidingInfo chose.
                treeInfo.VerticalNogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";

                // GetString is called with only the key here, unlike most captions in this class,
                // which pass an empty fallback.
                treeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                treeInfo.Nogging2.DisplayName =
                    FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");

                treeInfo.Nogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\"
                    + @"Noging.png";

                // Of the two Nogging icon assignments, this later "HorizontalNailer" one is the
                // image that stays.
                treeInfo.Nogging.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\HorizontalNailer\"
                    + @"Noging.png";

                // On wall batten trees, common settings shares the horizontal nailer nogging icon.
                treeInfo.CommonSettings.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\HorizontalNailer\"
                    + @"Noging.png";

                // Nogging2 gets the shared root icon, the same path GetSidingInfo already gave
                // wall trees.
                treeInfo.Nogging2.ResourceImage =
                    @"pack://application:,,,/" + AssemblyName + ";"
                    + @"component\Forms\Resources\Images\Tree\"
                    + @"Noging.png";

                treeInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                // L and free-end connections are shown, and the T and V connections stay shown as
                // the siding wall tree left them.
                treeInfo.LConnection.IsVisible = true;
                treeInfo.FConnection.IsVisible = true;
                treeInfo.Ridge.IsVisible = IsRidgeVisible(treeInfo.Ct);
            }


            // Applies to both branches. It overwrites the vertical-siding caption that
            // GetSidingInfo set.
            treeInfo.VerticalNogging.DisplayName =
                FramingLocalizationUtils.GetString(
                    "globalCaptionVerticalNoggingTree");

            // Ct is Batting and Ft is WallFrame on return, for every ft.
            return treeInfo;
        }

        #endregion

        #region functions

        /// <summary>
        /// Copies node references, not node copies. After this call, both trees share the same
        /// TreeNodeInfoVM objects, so changing a node through either tree changes both. A null
        /// target does nothing.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            // A null target is left completely untouched, including its Ct and Ft.
            if (TreeInfo != null)
            {
                // Ct and Ft travel with the nodes, so the target reports the source's
                // configuration and host. The two-argument constructor relies on this to get Ct
                // Wood for non-wall hosts.
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;
                // Assigns through the public setters, which write the backing fields, so
                // constructor code that later uses the fields sees the shared nodes. A node
                // property added to the class must also be copied here, or adopted trees keep the
                // wall default node for it.
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// Pushes captions, icons and visibility onto the dialog tabs by TAG. A tag with no
        /// matching tab gives null from FirstOrDefault, and the per-node SetTo skips it. Each tag
        /// has its own try, so a failure on one tab does not stop the rest. A null collection
        /// throws inside each try and is swallowed.
        /// </summary>
        internal void SetTo(ObveVex.Wpf.Extensions.ObservableCollections.ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            // The outer try guards only code outside the per-tag blocks; each push already has its
            // own try.
            try
            {
                try
                {
                    // FirstOrDefault takes the first tab with the tag, so if two tabs share a tag,
                    // only the first is updated. Matching uses these literal strings, not the TAG
                    // stored on the node.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"),
                        CommonSettings);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"),
                        WallFraming);
                }
                catch
                {
                }


                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"),
                        WindowFraming);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"),
                        DoorFraming);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"),
                        OpeningFraming);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"),
                        LConnection);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"),
                        TConnection);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"),
                        FConnection);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"),
                        VConnection);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"),
                        Ridge);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"),
                        Nogging);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"),
                        Nogging2);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"),
                        VerticalNogging);
                }
                catch
                {
                }

                try
                {
                    // "Bridging" and "Bridging2" tabs take the Nogging and Nogging2 node info, so
                    // the same node drives both the nogging and bridging tabs.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"),
                        Nogging);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"),
                        Nogging2);
                }
                catch
                {
                }


                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"),
                        CutOpenings);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"),
                        Brace);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"),
                        HorAdditionalElements);
                }
                catch
                {
                }


                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"),
                        VerAdditionalElements);
                }
                catch
                {
                }

                try
                {
                    // The tab tag is "VerHoleElements", which differs from the property name
                    // VertHolesElements. Renaming either breaks the match.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"),
                        VertHolesElements);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"),
                        DetailsOnHorElements);
                }
                catch
                {
                }

                try
                {
                    // Tabs whose tag is not in this sequence are left untouched, including tags
                    // such as "AdditionalDetails" that SetTabNames recognises.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"),
                        DetailsOnStud);
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies caption and icon onto one tab. When OPEN_ALL_TREE is set, the tab's visibility is
        /// left as it is, so every tab stays as the dialog made it. Exceptions are swallowed.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                // A null tab, which FirstOrDefault returns for a missing tag, is skipped without
                // any change.
                if (realNode != null)
                {
                    // A null nodeInfo throws on this line before any property of the tab changes,
                    // and the exception is swallowed. If a later setter throws, the assignments
                    // before it stay applied.
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    // OPEN_ALL_TREE is read on every push, so changing it between pushes changes
                    // which tabs get their visibility updated.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a tab tag and stud type to a preview resource key, prefixed by configuration. Log
        /// and Siding give "Log", VerticalSiding gives "VerticalSiding", Batting gives "Batten".
        /// Wood gives "Floor" on any non-wall host, otherwise no prefix. For example, Batting with
        /// "DoorFraming" and KingStud gives "BattenDoorFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {

            // Stays empty unless Ct matches a case below. For example, a Wood tree on a wall host
            // gets no prefix, so the door header key is plain "DoorFraming_Header".
            string fn = "";
            // Configurations with no case here keep the empty prefix.
            switch (Ct)
            {
                // Siding shares the log prefix, so a siding tree with tag "DoorFraming" and
                // TrimmerStud gives "LogDoorFraming_Trimmer_Studs".
                case ConfigurationType.WoodLog:
                case ConfigurationType.Siding:
                    fn = "Log";
                    break;
                case ConfigurationType.VerticalSiding:
                    fn = "VerticalSiding";
                    break;
                case ConfigurationType.Batting:
                    fn = "Batten";
                    break;
                // Ft matters only for Wood. Floor and roof trees both get "Floor", so a roof door
                // header maps to "FloorDoorFraming_Header".
                case ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                    {
                        fn = "Floor";
                    }

                    break;
            }


            try
            {
                // The tag switch is case-sensitive, and a null tag falls to the default branch,
                // where it is handled like any other non-opening tag.
                switch (tag)
                {
                    // Both opening tags map to the same window keys, so opening framing has no
                    // separate stud previews. Unlisted stud types for either tag fall back to
                    // WindowFraming's node key.
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                // HeaderStud and TopSupportHeaderStud share the header preview.
                                return fn + "WindowFraming_Header";
                            case StudType.KingStud:
                                return fn + "WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return fn + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return fn + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return fn + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return fn + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return fn + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return fn + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.TopSupportHeaderStud:
                                return fn + "WindowFraming_Header";
                        }

                        // Stud types not listed above fall back to the node's own preview key,
                        // without the prefix.
                        return WindowFraming.PreviewResourceImage;

                    // Door framing lists fewer stud types than windows. For example,
                    // BottomCripleStud on a door tab falls to the default case and returns
                    // DoorFraming's node key without the prefix.
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return fn + "DoorFraming_Header";
                            case StudType.KingStud:
                                return fn + "DoorFraming_King_Studs";
                            case StudType.SillStud:
                                // Door sills reuse the window sill preview.
                                return fn + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return fn + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return fn + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return fn + "DoorFraming_Top_Cripple_Studs";
                            default:
                                return DoorFraming.PreviewResourceImage;
                        }

                    // Every tag other than the three opening tags lands here, and the stud type
                    // alone decides the key, apart from the bottom-plate and nogging cases.
                    default:
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return fn + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // For bottom plates, the tag carries the cut variant, not a tab
                                // name. For example, Wood on a wall with "Bottom_Plate_Cut" gives
                                // "WallFraming_Bottom_Plate_Cut".
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return fn + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return fn + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return fn + "WallFraming_Bottom_Plate";
                                }

                            case StudType.NoggingStud:
                                // Nogging previews are keyed by the tag itself. For example, Log
                                // with tag "Nogging" gives "LogNogging".
                                return fn + tag;
                            case StudType.VerticalStud:
                                return fn + "WallFraming_Vertical_Stud";
                            // Any other stud type gets the prefixed opening-frame key, for example
                            // "BattenOpeningFrame" on a batten tree, which matches the node key
                            // GetBattenInfo sets.
                            default:
                                return fn + "OpeningFrame";
                        }
                }
            }
            catch
            {
            }


            // Reached only when the switch above throws, because every branch returns.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Rewrites the display names of rule providers inside each tab from stud type,
        /// configuration and material. Detail, hole and additional-element tabs keep their names,
        /// and so do custom-named entries. A null collection or null provider list is skipped, and
        /// failures in one tab do not stop the others.
        /// </summary>
        public void SetTabNames(ObveVex.Wpf.Extensions.ObservableCollections.ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs,
            StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    // Each tab is handled in its own try. An exception, such as one from a null
                    // entry in a tab's provider list, abandons the rest of that tab and moves on
                    // to the next.
                    foreach (var nameIRuleParameterProviderExtended in treeTabs)
                    {
                        try
                        {
                            // Tabs tagged "DetailsOnHorElements", "VerHoleElements",
                            // "DetailsOnStud", "AdditionalDetails" or "HorAdditionalElements" are
                            // skipped whole. The vertical additional-elements tab, which SetTo
                            // addresses as "VerAdditionalElements", is not in this list and is
                            // renamed.
                            if (nameIRuleParameterProviderExtended?.RuleParamProvider != null &&
                                nameIRuleParameterProviderExtended.TAG != "DetailsOnHorElements" &&
                                nameIRuleParameterProviderExtended.TAG != "VerHoleElements" &&
                                nameIRuleParameterProviderExtended.TAG != "DetailsOnStud" &&
                                nameIRuleParameterProviderExtended.TAG != "AdditionalDetails" &&
                                nameIRuleParameterProviderExtended.TAG != "HorAdditionalElements")
                                foreach (var irp in nameIRuleParameterProviderExtended.RuleParamProvider)
                                {
                                    // Custom display names are user-set and are never overwritten
                                    // here.
                                    if (irp.TAG != "CustomDisplayName")
                                    {
                                        // These tags are not renamed at this level, but their
                                        // nested providers below are still processed.
                                        if (irp.TAG != "CustomHeaderSill" &&
                                            irp.TAG != "JoinedOpeningBottomTrimmer" &&
                                            irp.TAG != "JoinedTrimmerCustomType")
                                        {
                                            // Uses the tree's Ct, so a wall tree built only by the
                                            // two-argument constructor still passes the enum
                                            // default. The provider's group name is the fallback
                                            // when the stud type gives no name.
                                            string tabName = GetTabName(Ct, irp.TAG, irp.GroupName, irp.StudsType, mt);

                                            if (irp is NoggingInfoVM noggingInfoVM)
                                            {
                                                // Nogging entries get a Roman-numeral suffix from
                                                // their index. The "SkipFirst" helper decides what
                                                // the first index gets.
                                                irp.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVM.Index);
                                            }
                                            else if (irp is NoggingBlockVm noggingBlockVm)
                                            {
                                                // Nogging blocks append their own index text instead
                                                // of a Roman numeral.
                                                irp.DisplayName = tabName + noggingBlockVm.GetIndexString();
                                            }
                                            else
                                            {
                                                irp.DisplayName = tabName;
                                            }
                                        }

                                        // Double-tab opening providers keep further providers
                                        // inside parameter values, and those need the same naming.
                                        // Only values that are provider collections are visited.
                                        if (irp is DoubleTabOpeningRuleParameterProviderBase)
                                        {
                                            try
                                            {
                                                // An exception here abandons only the remaining
                                                // parameters of this provider; the loop over the
                                                // tab's other providers continues.
                                                foreach (var nris in (irp as DoubleTabOpeningRuleParameterProviderBase).RuleParameters)
                                                {
                                                    // Parameters whose value is anything other than a
                                                    // provider collection are ignored.
                                                    if (nris.ValueObject is ObveVex.Wpf.Extensions.ObservableCollections.ObservableCollectionEx<IRuleParameterExtendedProvider> nmrist)
                                                    {
                                                        foreach (var nmri in nmrist)
                                                        {
                                                            // At this nested level, only "CustomHeaderSill" and
                                                            // "CustomDisplayName" are protected. Providers
                                                            // tagged "JoinedOpeningBottomTrimmer" or
                                                            // "JoinedTrimmerCustomType" are renamed here, even
                                                            // though the outer level leaves them alone. A null
                                                            // entry is skipped and does not stop the loop.
                                                            if (nmri != null && nmri.TAG != "CustomHeaderSill" && nmri.TAG != "CustomDisplayName")
                                                            {
                                                                // Uses the same Ct and material as the outer level,
                                                                // so nested providers are named by the same rule.
                                                                string tabName = GetTabName(Ct, nmri.TAG, nmri.GroupName, nmri.StudsType, mt);

                                                                if (nmri is NoggingInfoVM noggingInfoVM)
                                                                {
                                                                    nmri.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVM.Index);
                                                                }
                                                                else if (nmri is NoggingBlockVm noggingBlockVm)
                                                                {
                                                                    nmri.DisplayName = tabName + noggingBlockVm.GetIndexString();
                                                                }
                                                                else
                                                                {
                                                                    nmri.DisplayName = tabName;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the stud-type name when one exists, otherwise defaultValue, which callers pass
        /// as the provider's GroupName. INVALID, a blank name or an exception all fall back to
        /// defaultValue.
        /// </summary>
        private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st,
            StructuralMaterialType mt)
        {
            try
            {
                // INVALID skips the lookup entirely, so such providers always keep their group
                // name.
                if (st != StudType.INVALID)
                {
                    // The lookup receives the configuration, material and tab tag as well as the
                    // stud type. A null, empty or whitespace result falls through to defaultValue.
                    string n = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(n))
                    {
                        return n;
                    }
                }
            }
            catch
            {
            }

            return defaultValue;
        }

        #endregion
    }
}
