/*
 * Defines the tab providers placed in the smart assemblies settings tree. Each constructor sets a
 * tag, a display name and pack URIs for the side image and, for some tabs, the inner image. Each
 * RefreshTabImages builds an image file name from a fixed base plus letter suffixes read from the
 * current settings, in a fixed order. It stores the result in TabInnerImage, or in TabOutterImage
 * for the dimension priority tab. The tree window view model calls these methods by reflection
 * after each settings change, and exceptions are caught inside each method rather than passed back
 * to the caller.
 */
using System.Text;
using ObveVex.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using ObveVex.CommonControls.UI.TreeConfiguration.Classes;
using ObveVex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ObveVex.CollectionExtensions;
using System.ComponentModel;
using System.Windows.Controls;
using ObveVex.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace ObveVex.Revit.FramingExtensions4D.Forms
{
    #region BigCollectionTabs
    /// <summary>Tab provider for dimension priority and notes positioning</summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        /// <summary>Constructor</summary>
        public DimensionPriorityTabProvider()
        {
            // The inner image is fixed here; RefreshTabImages for this tab only replaces the side
            // image.
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            // Side images come from the TabSide folder and inner images from the Tabs folder;
            // RefreshTabImages later rebuilds the side path from the same TabSide folder.
            TabOutterImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            TabInnerImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }

        /// <summary>Refresh Method, which refreshes the images of the tab</summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                //Set side default image
                // set default image path
                string sideImageName = "DimensionPrioritySide";

                // try to determine current priority item
                try
                {
                    // Takes the first priority item marked selected; if none is, or reading the
                    // priorities fails, the base name stays and the default side image is set
                    // below. Example: a selected HorizontalBeam gives DimensionPrioritySideHE.png.
                    var pr = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (pr != null)
                    {
                        switch (pr.Item)
                        {
                            // HorizontalElement and HorizontalBeam share one image; item types not
                            // listed in the switch keep the base name.
                            case DimensionableItemType.HorizontalElement:
                            case DimensionableItemType.HorizontalBeam:
                                sideImageName += "HE";
                                break;
                            case DimensionableItemType.OutterOpening:
                                sideImageName += "OO";
                                break;
                            case DimensionableItemType.HorizontalHole:
                                sideImageName += "HH";
                                break;
                            case DimensionableItemType.SpecialCut:
                                sideImageName += "SC";
                                break;
                            case DimensionableItemType.NonStandartCut:
                                sideImageName += "NC";
                                break;
                            case DimensionableItemType.ReferencePointBottom:
                                sideImageName += "RB";
                                break;
                            case DimensionableItemType.WeldingSeam:
                                sideImageName += "WS";
                                break;
                            case DimensionableItemType.PolyContour:
                                sideImageName += "PC";
                                break;
                            case DimensionableItemType.TutorialDimension:
                                sideImageName += "TD";
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch { }


                // Unlike the inner images of the other tabs, which are relative paths, this side
                // image is written as a full pack URI.
                TabOutterImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + sideImageName + ".png";
            }
            catch { }
        }
    }

    /// <summary>Tab provider for note positioning</summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        /// <summary>Constructor</summary>
        public NotePositioningTabProvider()
        {
            // No inner image is set here; the first RefreshTabImages call supplies one.
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }

        /// <summary>Update images to match current settings</summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                //Previews
                string ImageName = "NotePositioning";
                //Get part one of section Note underlines
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    // The four side letters are appended only when underlines are on, always in
                    // the order T, B, L, R; with underlines off these flags are not read.
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                        ImageName += "T";

                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                        ImageName += "B";

                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                        ImageName += "L";

                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                        ImageName += "R";
                }
                //Set part two
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                    ImageName += "C";

                // Example: underlines on with top and right set and corners joined gives
                // NotePositioningTRC.png; with everything off the name is NotePositioning.png.
                ImageName += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + ImageName;
            }
            catch { }
        }
    }

    /// <summary>Class, which contains the options of openings</summary>
    public class OpeningsSettings
    {
        private string CurrentNode = "Main", CurrentTab = "InView";
        //Constructor
        public OpeningsSettings()
        {

        }
    }
    #endregion

    #region TreeVMTabProviders

    /// <summary>Tab provider for common dimensioning in view</summary>
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        /// <summary>Constructor</summary>
        public CommonDimensioningInViewTabProvider()
        {
            // Only the side image is set here; the inner image comes from the first refresh.
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        }

        /// <summary>Update images to match current settings</summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                //Previews
                string ImageName = "CommonDimensioning";

                // Letters are added in the order F, S, B for each view the main element priorities
                // report; all three true gives CommonDimensioningFSB.png, none gives
                // CommonDimensioning.png.
                if (settings.MainElementPriorities.Front()) ImageName += "F";
                if (settings.MainElementPriorities.Side()) ImageName += "S";
                if (settings.MainElementPriorities.Back()) ImageName += "B";

                ImageName += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + ImageName;
            }
            catch { }
        }
    }

    /// <summary>Tab provider for dimensioning rules</summary>
    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        /// <summary>Constructor</summary>
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }

        /// <summary>Update images to match current settings</summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                //Previews
                string ImageName = "DimensioningRules";

                // Both checks compare the same value, so at most one suffix is added; any other
                // positioning rule leaves the plain DimensioningRules.png.
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft)
                    ImageName += "TL";

                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.NearSide)
                    ImageName += "NS";

                ImageName += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + ImageName;
            }
            catch { }
        }
    }

    /// <summary>Tab provider for non standart cuts</summary>
    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        /// <summary>Constructor</summary>
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }

        /// <summary>Update images to match current settings</summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                //Previews
                string ImageName = "NonStandartCuts";

                // Rule suffix first, then the join letter: NearSide with joining on gives
                // NonStandartCutsNSJ.png.
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft)
                    ImageName += "TL";
                else if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.NearSide)
                    ImageName += "NS";

                // J is added independently of the rule, so with a rule that matches neither value
                // the name is NonStandartCutsJ.png.
                if (settings.JoinNonStandartCuts)
                    ImageName += "J";

                ImageName += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + ImageName;
            }
            catch { }
        }
    }

    /// <summary>Tab provider for standart cuts</summary>
    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        /// <summary>Constructor</summary>
        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
        }

        /// <summary>Update images to match current settings</summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                //Previews
                string ImageName = "StandartCuts";

                // The else if means TL and NS can never both appear in the name.
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft)
                    ImageName += "TL";
                else if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.NearSide)
                    ImageName += "NS";

                // Joining standard with non-standard cuts takes precedence, and when it is on
                // JoinStandartCuts is not read. Example: TopLeft with both flags on gives
                // StandartCutsTLJALL.png.
                if (settings.JoinStandartAndNonStandartCuts)
                    ImageName += "JALL";
                else if (settings.JoinStandartCuts)
                    ImageName += "J";

                ImageName += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + ImageName;
            }
            catch { }
        }
    }

    /// <summary>Tab provider for openings</summary>
    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        /// <summary>Constructor</summary>
        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }

        /// <summary>Update images to match current settings</summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                //Previews
                string ImageName = "Openings";

                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft)
                    ImageName += "TL";
                else if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.NearSide)
                    ImageName += "NS";

                // The J for openings joined in one line sits between the rule suffix and the DO or
                // DC suffix.
                if (settings.JoinOpeningsInOneLine)
                    ImageName += "J";

                // Exactly one of DO or DC is always appended, so every name for this tab ends with
                // one of them. A value of 5 gives DO and 4 or less gives DC; TopLeft, joined
                // openings and 5 give OpeningsTLJDO.png.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                    ImageName += "DO";
                else
                    ImageName += "DC";
                ImageName += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + ImageName;
            }
            catch { }
        }
    }

    /// <summary>Tab provider for me slit on equality</summary>
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        /// <summary>Constructor</summary>
        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
        }

        /// <summary>Update images to match current settings</summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                //Previews
                string ImageName = "JointDimensions";

                // The name uses the JointDimensions base rather than the tag, so split on gives
                // JointDimensionsJ.png and split off gives JointDimensions.png.
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                    ImageName += "J";

                ImageName += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + ImageName;
            }
            catch { }
        }
    }

    /// <summary>Tab provider for smart dimensions</summary>
    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        /// <summary>Constructor</summary>
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            // The display name comes from the localization lookup for this key, unlike the fixed
            // English names of the other tabs.
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            // Both images are set only here; this tab's RefreshTabImages has an empty body, so the
            // reflection call finds it but changes nothing.
            TabInnerImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
        }

        /// <summary>Update images to match current settings</summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

        }
    }
    #endregion
}
