/*
 * Code-behind for a window that toggles between the width it first settles at and a fixed narrow
 * width of 59, through a template button named btnCollapse. The toggle swaps that button's arrow
 * icon and clears or restores the title. The first resize whose previous width is nonzero captures
 * the current width, limits SizeToContent to height and pins Width. Only then does it replay a
 * collapse requested earlier through SetStartAsCollapsed. Once the native handle exists, the
 * window asks the Desktop Window Manager not to round its corners and calls
 * HideMinimizeAndMaximizeButtons.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using ObveVex.Wpf.Preload;
using ObveVex.Wpf.Styles.Controls;
// ReSharper disable InconsistentNaming

namespace ObveVex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class CollapsableAsyncMainView
    {
        [DllImport("dwmapi.dll", PreserveSig = true)]
        private static extern int DwmSetWindowAttribute(
            IntPtr hwnd,
            int attr,
            ref DwmWindowCornerPreference data,
            int dataSize);

        /// <summary>
        /// Int-backed, so its size matches the 4 bytes passed as dataSize.
        /// </summary>
        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        /// <summary>
        /// Zero marks the start width as not yet captured; once set, it is the width restored on
        /// expand.
        /// </summary>
        private double _widthOnStart;
        private double _widthCollapsed = 59;
        /// <summary>
        /// Pending collapse request, replayed after capture because pinning Width there would
        /// otherwise undo it.
        /// </summary>
        private bool _startCollapsed;
        private string _title = string.Empty;

        public CollapsableAsyncMainView(
            AsyncMainViewModel viewModel, 
            string title = null)
        {
            _title = title;
            Preloader.Load();
            InitializeComponent();
            DataContext = viewModel;
            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }

        private void OnSourceInitialized(object? sender, EventArgs e)
        {
            var windowHandle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(windowHandle);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            DwmWindowCornerPreference attribute = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            DwmSetWindowAttribute(hwnd, 33, ref attribute, 4);
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
            => ((Window)((FrameworkElement)sender).TemplatedParent).Close();

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var width = e.NewSize.Width;
            var widthPrev = e.PreviousSize.Width;

            // The first layout reports a previous width of 0, so capture waits for the next size
            // change: 0→420 is skipped, then 420→430 stores 430.
            if (_widthOnStart == 0d && widthPrev != 0d)
            {
                _widthOnStart = width;
                // Stops width auto-sizing so the collapse and expand Width assignments hold.
                SizeToContent = SizeToContent.Height;
                Width = width;

                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }
        
        public override void OnApplyTemplate()
        {
            DependencyObject? btn = GetTemplateChild("btnCollapse");
            if (btn is not null)
            {
                ((Button)btn).Click += btnCollapseClick;
            }
            
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Narrows Width at once and, through the flag, again after capture; the icon swap is
        /// skipped until the template provides btnCollapse.
        /// </summary>
        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;
            DependencyObject? btn = GetTemplateChild("btnCollapse");
            Width = _widthCollapsed;
            if (btn is not null)
                (((XamlImage)((Button)btn).Content)!)
                .SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
        }

        public bool IsCollapsed()
        {
            // Tolerant check: a Width of 59.4 still counts as collapsed.
            return Math.Abs(Width - _widthCollapsed) < 1;
        }
        
        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // An exact match expands to the captured width; any other width collapses.
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                (((XamlImage)((Button)sender).Content)!)
                    .SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
                Title = _title;
            }
            else
            {
                Width = _widthCollapsed;
                (((XamlImage)((Button)sender).Content)!)
                    .SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
                Title = "";
            }
        }
        
        /// <summary>
        /// The base call raises SourceInitialized, so the corner handler runs before the buttons
        /// are hidden.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            this.HideMinimizeAndMaximizeButtons();
        }
    }
}
