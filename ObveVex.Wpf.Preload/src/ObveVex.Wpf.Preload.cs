/*
 * Forces several WPF-related assemblies to load by constructing one throwaway instance of a type
 * from each, which also runs those types' constructors.
 */
using Ac.WpfControls;
using ObveVex.HelpWindow.ToolTipModlessWindow;
using ObveVex.TreeListViewControl.TreeListViewCustom;
using ObveVex.Wpf.Common;
using ObveVex.Wpf.Controls;
using ObveVex.Wpf.Extensions;
using ObveVex.Wpf.Styles;
using Microsoft.Xaml.Behaviors.Media;

namespace ObveVex.Wpf.Preload
{
    public static class Preloader
    {

        /// <summary>
        /// Each object is discarded at once, and calling Load again constructs fresh instances each
        /// time.
        /// </summary>
        public static void Load()
        {
            new Extensions.WpfStylesPreload();
            new Styles.WpfStylesPreload();
            new Controls.Preload();
            new Common.Preload();
            new IntegerUpDown();
            new TextChangedBehavior();
            new HelpItem();
            new PlaySoundAction();
        }
    }
}
