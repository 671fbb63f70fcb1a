/*
 * Gives configuration tabs a 2D inner image and a 3D outer image that react to the mouse.
 * Subclasses set BaseImagePath and BaseImageName and then call SetDefaultImages. Each path is the
 * folder, plus the name, plus _2D or _3D, plus an optional underscore and suffix, plus .png.
 * GetBaseImagePath rewrites the folder according to GLOBAL_STATE's host type and the steel tool.
 * MouseEnterCommand applies the suffixes from a UiGroupCaption, and MouseLeaveCommand restores the
 * defaults.
 */
using System.Xml.Serialization;
using ObveVex.CommonControls.UI.TreeConfiguration.Classes;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using ObveVex.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Windows.Input;
using ObveVex.Wpf.Extensions.Base;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        /// <summary>
        /// Stored only; nothing in this class reads it.
        /// </summary>
        public int SelectedTypeTabIndex { get; set; }
        /// <summary>
        /// The folder of the tab images. Set it and BaseImageName before SetDefaultImages, because
        /// the values are read only when the images are rebuilt.
        /// </summary>
        public string BaseImagePath = "";
        public string BaseImageName = "";

        #region Constructors

        /// <summary>
        /// Subclasses such as CncNailingTab use this constructor implicitly, so their tabs are
        /// created with null add and remove actions.
        /// </summary>
        public MouseMoveChangeImageTabBase() : base(null, null) { }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {
        }

        /// <summary>
        /// Rebuilds both images with no suffix, reading BaseImagePath, BaseImageName and
        /// GLOBAL_STATE at this moment; later changes to these take effect only on the next
        /// rebuild.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage(string.Empty);
            SetPrimaryImage(string.Empty);
        }

        /// <summary>
        /// With BaseImageName CNC_Nailing_Tab1 and parameter A, TabOutterImage becomes the folder
        /// plus CNC_Nailing_Tab1_3D_A.png; a null or whitespace parameter gives
        /// CNC_Nailing_Tab1_3D.png.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            else
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D" + ".png";
        }

        /// <summary>
        /// Folder prefixes used by GetBaseImagePath: the two default locations are the strings
        /// searched for, and the rest are their replacements.
        /// </summary>
        string _defaultImageLocation = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";
        string _defaultNonSheathingLocation = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
        string _floorWoodLocation = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood";
        string _floorMetalLocation = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal";
        string _wallMetalLocation = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM";
        string _nonSheathingFloorMetal = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal";
        string _nonSheathingWallMetal = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM";
        string _nonSheathingFloor = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood";

        /// <summary>
        /// Paths containing NonSheathingParts swap the non-sheathing prefix, and other paths swap
        /// the plain Images prefix. A host other than Walls picks a floor folder, metal or wood; a
        /// Walls host picks the M folder only with the steel tool and otherwise keeps the path as
        /// it is. For example, Images\Tabs\CNC\ on a non-Walls host with the steel tool becomes
        /// ImagesFloorMetal\Tabs\CNC\. A path without the searched prefix comes back unchanged.
        /// </summary>
        private string GetBaseImagePath()
        {
            var from = _defaultImageLocation;
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                from = _defaultNonSheathingLocation;
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FRAME_HOST_TYPE.Walls)
                {
                    return (GLOBAL_STATE.IsSteelTool()) ? BaseImagePath.Replace(from, _nonSheathingFloorMetal) : BaseImagePath.Replace(from, _nonSheathingFloor);
                }
                return (GLOBAL_STATE.IsSteelTool() ? BaseImagePath.Replace(from, _nonSheathingWallMetal) : BaseImagePath);
            }

            if (GLOBAL_STATE.FRAME_HOST_TYPE != FRAME_HOST_TYPE.Walls)
            {
                return GLOBAL_STATE.IsSteelTool() ? BaseImagePath.Replace(from, _floorMetalLocation) : BaseImagePath.Replace(from, _floorWoodLocation);
            }
            return GLOBAL_STATE.IsSteelTool() ? BaseImagePath.Replace(from, _wallMetalLocation) : BaseImagePath;
        }

        /// <summary>
        /// Same pattern as SetSecondaryImage, using _2D and writing TabInnerImage.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            else
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D" + ".png";
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Built lazily on first read; XmlIgnore keeps it out of XML serialization, and assigning
        /// null makes the next read create a fresh command.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {
                if (_mouseEnterCommand == null)
                    _mouseEnterCommand = new RelayCommandWithRS(param => MouseEnter(param));
                return _mouseEnterCommand;
            }
            set { _mouseEnterCommand = value; }
        }

        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                    _mouseLeaveCommand = new RelayCommandWithRS(param => MouseLeave(param));
                return _mouseLeaveCommand;
            }
            set { _mouseLeaveCommand = value; }
        }

        /// <summary>
        /// Only a UiGroupCaption argument changes the images; null or any other type leaves them as
        /// they are. A caption with DisplayImage B and a blank DisplayImageSecondary sets the 2D
        /// image to the _2D_B.png variant and resets the 3D image to its default. Exceptions are
        /// swallowed, so a failure leaves whichever image had already been updated.
        /// </summary>
        private void MouseEnter(object param)
        {
            try
            {
                if (param != null)
                {
                    if (param is UiGroupCaption caption)
                    {
                        if (!string.IsNullOrWhiteSpace(caption.DisplayImage))
                            SetPrimaryImage(caption.DisplayImage);
                        else
                            SetPrimaryImage(string.Empty);

                        if (!string.IsNullOrWhiteSpace(caption.DisplayImageSecondary))
                            SetSecondaryImage(caption.DisplayImageSecondary);
                        else
                            SetSecondaryImage(string.Empty);
                    }
                }
            }
            catch { }
        } 
        #endregion

        /// <summary>
        /// Ignores its argument and restores both default images, reading GLOBAL_STATE again in the
        /// process.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }

        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;
    }
}
