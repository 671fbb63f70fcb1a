/*
 * Declares two Prism pub-sub event types that carry a CustomConnectionBase payload, one for top
 * cover blocks and one for bottom pad blocks. Publishers and subscribers get an event through the
 * event aggregator by its type. Because each channel is a distinct class, a message published on
 * one never reaches subscribers of the other, even though the payload type is the same.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Prism.Commands;
using Prism.Events;
using System.Windows;
using Microsoft.Xaml.Behaviors;
using ObveVex.Revit.FramingDimensioning.Classes;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.Commands;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.Services;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.StudsBuilder.Model;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.BottomPad;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.PreserveUnattachedCuts;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.TopCover;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.TopCover.Model;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.TopCover.View;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.View;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.View;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.ViewModel;
using ObveVex.Wpf.Extensions.Command;
using ObveVex.Wpf.Extensions.ViewModel;
using ObveVex.Common.DynamicTrace;
using ObveVex.Revit.Extensions.Selection.Filters;
using ObveVex.Wpf.Extensions.Extensions;
using ObveVex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ObveVex.BimCore.Enums;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.CompositePlates.Model;
using ObveVex.Exceptions;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.AlignTo;
using ObveVex.Wpf.Extensions;
using ObveVex.Revit.FramingDimensioning;
using ObveVex.CollectionExtensions;
using ObveVex.GeometryAnalyzer;
using ObveVex.Revit.FramingDimensioning.Services;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;
using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model.BottomPadBlocks;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model.TopCoverBlocks;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter.ViewModel;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.View.Updaters;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel;
using ObveVex.Revit.FramingExtensions4D.Classes.Joins.Model;
using ObveVex.Revit.FramingExtensions4D.Utilities;
using MessageBox = ObveVex.MessageBox;
using ObveVex.Revit.FramingExtensions4D.Utilities.FilterMessageSerialization;
using ObveVex.Wpf.Extensions.BindingProxy;
using ObveVex.BimCore;
using ObveVex.BimCore.DataClasses;
using ObveVex.BimCore.Extentions;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Extensions.Selection;
using ObveVex.Revit.FramingDimensioning.Classes.Filters.Abstract;
using ObveVex.Revit.FramingDimensioning.Services.FramingChangeDetectorNs;
using ObveVex.Revit.FramingDimensioning.Services.TopBottomPlatesChangeDetectorNs;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.CompositePlates.Services;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.CustomClasses;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.StudsBuilder.Services;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.View.ContextMenuItems;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.View.StudsBuilder;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.View.TopCover;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.ViewModel.ProgressbarRows;
using ObveVex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model.Connections;
using ObveVex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model.StudConnectionFilteredStudsServices;
using ObveVex.Revit.Extensions.Enums;
using ObveVex.Revit.Extensions.Utilities;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model.TopCoverBlocks.TopPosts;
using ObveVex.Revit.FramingExtensions4D.Classes.WindowsApi;
using ObveVex.Wpf.Controls;
using Ac.Wpf.Commands;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Dimensioning.RightclickMenu;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model.BottomPadBlocks.PositionIndependentBlock;
using ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model.TopCoverBlocks.PositionIndependentBlock;
using ObveVex.Revit.Extensions.Selection.Filters.Joins;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel;

/// <summary>
/// Has no members of its own; the class exists so GetEvent can tell this channel apart. The payload
/// is only the connection and carries no flag for whether it was added or removed.
/// </summary>
public class TopCoverBlockItemsAddedOrRemovedEvent : PubSubEvent<CustomConnectionBase>
{
}
/// <summary>
/// Same payload and behaviour as the top cover event, but a separate type, so bottom pad block
/// changes go to their own subscribers.
/// </summary>
public class BottomPadBlockItemsAddedOrRemovedEvent :PubSubEvent<CustomConnectionBase>
{
}
