/*
 * Builds the settings tree for the smart assemblies window and keeps each tab's images in step
 * with the settings. The constructor stores the settings object, hooks SettingsChangeed to change
 * events on it and on several of its sub-objects, then calls TestInit. TestInit creates four nodes
 * of tab providers and runs one refresh at its end. SettingsChangeed ignores which property
 * changed and walks every tab of every node, calling each tab's RefreshTabImages by reflection
 * with the current settings, so each tab recomputes its own images.
 */
using ObveVex.Wpf.Extensions.ObservableCollections;
using ObveVex.Common;
using ObveVex.CommonControls.UI.TreeConfiguration.Classes;
using ObveVex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ObveVex.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using Ac.Mui;
using ObveVex.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using ObveVex.Revit.FramingExtensions4D.Forms.SmartAssemblies.Help;
using ObveVex.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using Autodesk.Revit.DB;
using Prism.Events;
using System.ComponentModel;

namespace ObveVex.Revit.FramingExtensions4D.Forms
{
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument { get; set; }

        /// <summary>
        /// The constructor replaces this instance with its argument; the property below reads and
        /// writes this same field, so SettingsChangeed passes whatever object it holds at call
        /// time.
        /// </summary>
        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();
        /// <summary>Main settings generator</summary>
        public SmartAssembliesSettingsVM SAS
        {
            get { return _sas; }
            set { _sas = value; }
        }

        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null) 
            : base(sas)
        {
            // The aggregator is stored on the settings object before any handler is attached; with
            // the default argument it is set to null.
            sas._eventAggregator = eventAggregator;
            //Declare current settings
            _sas = sas;

            //Set the notify property changed of settings to declared function, which properly refresh tree providers
            _sas.PropertyChanged += SettingsChangeed;
            // If the priorities object or its collection is null, the exception is caught and only
            // this subscription is skipped; the hooks after it still run.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch { }

            // Removing the handler before adding it keeps the visibility settings' own handler
            // attached once, even if this settings object was already passed to an earlier window.
            _sas.VisibilityMainElement.PropertyChanged -= _sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Only the priority items present at this point are hooked; a property change on any
            // of them triggers a full refresh.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;

            // Runs after every hook is in place, and its final refresh reads the settings stored
            // above.
            TestInit();
        }

        /// <summary>Function, which manually inits tree</summary>
        private void TestInit()
        {
            //Common Dimensioning in View
            CommonDimensioningInViewTabProvider winfo1 = new CommonDimensioningInViewTabProvider();
            //Dimensioning Rules
            DimensioningRulesTabProvider winfo2 = new DimensioningRulesTabProvider();
            //Non Standard Cuts
            NonStandartCutsTabProvider winfo3 = new NonStandartCutsTabProvider();
            //Standard Cuts
            StandartCutsTabProvider winfo4 = new StandartCutsTabProvider();
            //Openings
            OpeningsTabProvider winfo5 = new OpeningsTabProvider();
            //Me Slit on Equality
            MeSlitOnEqualityTabProvider winfo6 = new MeSlitOnEqualityTabProvider();

            //Main Element Geaomery
            TreeViewNodeProvider tn1 = new TreeViewNodeProvider("Main Element Geometry",
               new ObservableCollectionEx<ITreeViewTabProvider>() {
                   winfo1,
                   winfo2,
                   winfo3,
                   winfo4,
                   winfo5,
                   winfo6
               }
            , "MainElementGeometry");
            tn1.ImageResourceName = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";

            //Smart Dimensions
            SmartDimensioningTabProvider smartDims = new SmartDimensioningTabProvider();
            TreeViewNodeProvider tn2 = new TreeViewNodeProvider("Smart Dimensions",
               new ObservableCollectionEx<ITreeViewTabProvider>() {
                   smartDims
               }
            , "SmartDimensions");
            tn2.ImageResourceName = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";


            //Add tree node first
            TreeNodes.Add(tn1);
            TreeNodes.Add(tn2);

            //Dimensioning Priority 
            DimensionPriorityTabProvider winfo7 = new DimensionPriorityTabProvider();
            TreeViewNodeProvider tn3 = new TreeViewNodeProvider("Dimensioning Priority & Notes",
               new ObservableCollectionEx<ITreeViewTabProvider>() {
                   winfo7
               }
            , "DimPriority");
            tn3.ImageResourceName = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";
            TreeNodes.Add(tn3);
            //Note Positioning
            NotePositioningTabProvider winfo8 = new NotePositioningTabProvider();
            TreeViewNodeProvider tn4 = new TreeViewNodeProvider("Note Positioning",
               new ObservableCollectionEx<ITreeViewTabProvider>() {
                   winfo8
               }
            , "DimPriority");
            tn4.ImageResourceName = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";
            TreeNodes.Add(tn4);

            // One refresh with null arguments sets every tab's images from the current settings
            // before any change event arrives; the arguments are never read, so null is accepted.
            SettingsChangeed(null, null);
        }

        /// <summary>Function, which determinates when settings changes</summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            // Any failure while walking the nodes is caught, so a change event does not pass an
            // exception back to the settings object that raised it.
            try
            {
                //Iterate over all tree Providejrs
                foreach (var node in TreeNodes)
                {
                    //Iterate over all inner tabss
                    foreach (var tab in node.TabsProvider)
                    {
                        // The method is looked up by name on the tab's runtime type, so tab types
                        // without a public RefreshTabImages are skipped by the null check; a
                        // failure in one tab is caught here and the loop goes on to the next.
                        try
                        {
                            //Try to invoke the refresh method
                            tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab, new object[] { SAS });
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
    }
}
