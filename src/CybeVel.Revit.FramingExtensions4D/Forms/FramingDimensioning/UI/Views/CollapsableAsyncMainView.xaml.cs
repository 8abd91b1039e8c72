/*
 * Hosts a view model in a window that a template button shrinks to a fixed narrow width and widens
 * again, clearing the title while collapsed and restoring it afterwards. The constructor hooks
 * SizeChanged, which records the window's full width the first time it changes from a nonzero
 * width. OnApplyTemplate wires the template button to the toggle. SetStartAsCollapsed can be
 * called before that width is known; the size handler then collapses once it is. After the native
 * handle exists, the window asks the desktop window manager for unrounded corners and hides its
 * minimize and maximize buttons.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CybeVel.Wpf.Extensions;
using CybeVel.Wpf.Preload;
using CybeVel.Wpf.Styles.Controls;

namespace CybeVel.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for CollapsableAsyncMainView.xaml
    /// </summary>
    public partial class CollapsableAsyncMainView : Window
    {
        /// <summary>
        /// Values passed by reference to DwmSetWindowAttribute; the int underlying type is why the
        /// size argument is sizeof(int).
        /// </summary>
        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        #region Ctor

        /// <summary>
        /// The title is stored before anything else so a collapse and expand can put it back, since
        /// collapsing sets Title to an empty string.
        /// </summary>
        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            _title = title;

            Preloader.Load();

            InitializeComponent();
            DataContext = viewModel;

            // SourceInitialized is raised from the base call in the OnSourceInitialized override
            // below, so the corner setting runs after the hide-buttons setup's base step.
            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            var hwnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }

        [SuppressMessage("Interoperability", "CA1401:P/Invokes sollten nicht sichtbar sein", Justification = "<Ausstehend>")]
        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(
            IntPtr hwnd,
            int attr,
            ref DwmWindowCornerPreference data,
            int dataSize);

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            var preference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // The returned HRESULT is ignored, so a failed call leaves the window's corners
            // unchanged without any error.
            DwmSetWindowAttribute(hwnd, 33, ref preference, sizeof(int));
        }

        #endregion

        #region Collapserdetail

        /// <summary>
        /// Width in device-independent pixels that the window takes while collapsed; the toggle and
        /// IsCollapsed both compare against it.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Stays 0 until the first size change from a nonzero width, and is the width the expand
        /// toggle restores.
        /// </summary>
        private double _widthOnStart;

        private string _title = String.Empty;

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            ((sender as FrameworkElement)?.TemplatedParent as Window)?.Close();
        }

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var newSize = e.NewSize.Width;
            var oldSize = e.PreviousSize.Width;

            // The first layout, from 0 to say 420, is skipped because oldSize is 0; a later change
            // from 420 to 430 records 430. Switching SizeToContent to Height then pins the width
            // so collapsing can change it.
            if (_widthOnStart == 0 && oldSize != 0)
            {
                _widthOnStart = newSize;
                SizeToContent = SizeToContent.Height;
                Width = newSize;

                if (_startCollapsed)
                {
                    // SetStartAsCollapsed sets the flag again, so it is cleared right after; this
                    // branch runs only once because _widthOnStart is now nonzero.
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }

        private bool _startCollapsed;

        /// <summary>
        /// If the template has no Button named btnCollapse, nothing toggles the width.
        /// </summary>
        public override void OnApplyTemplate()
        {
            if (GetTemplateChild("btnCollapse") is Button btn)
            {
                btn.Click += btnCollapseClick;
            }
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Before the template is applied the button is null, so only the width and flag are set
        /// and the icon is left alone. If the button's content is not a XamlImage, a
        /// NullReferenceException is thrown.
        /// </summary>
        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;
            var btn = GetTemplateChild("btnCollapse") as Button;

            Width = _widthCollapsed;

            if (btn != null)
            {
                ((btn.Content as XamlImage)
                    ?? throw new NullReferenceException())
                        .SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
            }
        }

        public bool IsCollapsed()
        {
            // Allows up to 1 pixel of difference, so 59.4 counts as collapsed, whereas the toggle
            // handler compares for exact equality.
            return Math.Abs(Width - _widthCollapsed) < 1;
        }

        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // Expanding restores the recorded start width, the left-arrow icon and the saved
            // title; any other width collapses to 59 with the right-arrow icon and an empty title.
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                ((((sender as Button).Content
                    as XamlImage)
                    ?? throw new NullReferenceException()))
                        .SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
                Title = _title;
                return;
            }
            Width = _widthCollapsed;
            (((sender as Button)?.Content as XamlImage) ?? throw new NullReferenceException())
                .SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
            Title = "";
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            this.HideMinimizeAndMaximizeButtons();
        }

        #endregion
    }
}
