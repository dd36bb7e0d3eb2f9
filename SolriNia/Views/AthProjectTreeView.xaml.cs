/*
 * Presents the project tree and handles its context menus, double-click palette command and
 * drag-and-drop moves. Left button down records the start point, the clicked element and the view
 * model's selected items. A mouse move past the system drag distance starts DoDragDrop with that
 * set and runs the view model's command to disable foreign projects. DragEnter and DragOver set
 * the allowed effect through CanMoveTo, and Drop checks CanContain before MoveTo. StopDragging
 * clears all drag state and re-enables all projects. While dragging, the list scrolls when the
 * pointer is within 40 pixels of its top or bottom edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using SolriNia.BRAVATEC.Views;
using SolriNia.VMs;
using SolriNia.VMs.ProjectTree;
using System.ComponentModel;
using System.Globalization;

namespace SolriNia.Views
{
    /// <summary>
    /// Interaction logic for ProjectTreeView.xaml
    /// </summary>
    public partial class AthProjectTreeView : UserControl
    {
        /// <summary>
        /// Mouse position at left button down, relative to the root element, compared against later
        /// moves to detect a drag.
        /// </summary>
        private Point _dragStart = new Point();
        /// <summary>
        /// Last pointer position during DragOver, relative to projectTreeView, read by the
        /// auto-scroll check.
        /// </summary>
        private Point _currentMousePosition = new Point();
        /// <summary>
        /// Height in pixels of the bands at the top and bottom edges that trigger auto-scroll.
        /// </summary>
        private const double AutoScrollTolerance = 40;
        /// <summary>
        /// Pixels scrolled for each QueryContinueDrag while the pointer is in a band.
        /// </summary>
        private const double ScrollOffset = 20;

        /// <summary>
        /// Set on every left button down, even off an item; StartDragging checks for an item before
        /// dragging.
        /// </summary>
        private bool _isDragging;
        /// <summary>
        /// Snapshot of the selection taken at button down; this set is what travels in the
        /// DataObject.
        /// </summary>
        private ISet<TreeItemVM> _draggedTreeItemVMs;
        private DependencyObject _clickedObjectAtDragStart;

        /// <summary>
        /// Cached by projectTreeViewScrollViewer after the first successful lookup.
        /// </summary>
        private ScrollViewer m_scrollViewer;

        public AthProjectTreeView()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Opens the button's context menu below it on a normal click, and does nothing while that
        /// menu is already visible.
        /// </summary>
        private void MouseContextMenu_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if(btn != null && btn.ContextMenu != null && btn.ContextMenu.IsVisible == false)
            {
                btn.ContextMenu.PlacementTarget = btn;
                btn.ContextMenu.Placement = PlacementMode.Bottom;
                btn.ContextMenu.IsOpen = true;
            }
        }



        /// <summary>
        /// Marking the event handled keeps it from bubbling past this control after focus moves to
        /// the tree.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);

            //Sichererstellen Sie den Fokus geht immer auf dem TreeView
            projectTreeView.Focus();
            e.Handled = true;
        }
        /// <summary>
        /// A click on an item focuses it only when it is not already selected, so right-clicking
        /// inside a multi-selection keeps it intact.
        /// </summary>
        private void projectTreeView_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Controls.TreeViewItem item = FindAncestor<System.Windows.Controls.TreeViewItem>(e.OriginalSource as DependencyObject);
            if (item == null)
            {
                FrameworkElement treeView = sender as FrameworkElement;
                var point = e.GetPosition(treeView);
                var htResult = treeView.InputHitTest(point);
                //This is the else case where the user clicked on the white space
                //Find the TreeViewItem depending on where they clicked
                while (item == null && htResult != null)
                {
                    // Steps left 5 pixels at a time; for a click at X=200 the tests run at 195,
                    // 190 and so on until an item is hit or the test finds nothing.
                    point.X -= 5;
                    htResult = treeView.InputHitTest(point);
                    item = FindAncestor<TreeViewItem>(htResult as DependencyObject);
                }

                //A TreeViewItem was found so we can manipulate the ContextMenu and focus the item
                if (item != null)
                {
                    // The menu and focus go to the item enclosing the one found; a found item with
                    // no enclosing TreeViewItem opens nothing.
                    TreeViewItem parent = FindAncestor<TreeViewItem>(VisualTreeHelper.GetParent(item));
                    if (parent != null)
                    {
                        MultiSelectTreeView view = treeView as MultiSelectTreeView;
                        if (view != null)
                        {
                            view.TryFocus(parent.DataContext);

                            if (parent.ContextMenu == null)
                            {
                                String menuName = "";
                                // A ProjectVM with a parent gets "ProjectMenu" and one without
                                // gets "TreeRootMenu"; a GroupVM gets "GroupMenu"; other types
                                // leave the name empty.
                                if (parent.DataContext is ProjectVM)
                                {
                                    menuName = (parent.DataContext as ProjectVM).HasParent ? "ProjectMenu" : "TreeRootMenu";
                                }
                                else if (parent.DataContext is GroupVM)
                                {
                                    menuName = "GroupMenu";
                                }

                                ContextMenu menu = treeView.TryFindResource(menuName) as ContextMenu;
                                if (menu != null)
                                {
                                    menu.PlacementTarget = parent;
                                    menu.Placement = PlacementMode.MousePoint;
                                    menu.IsOpen = true;
                                }
                            }
                            else
                            {
                                parent.ContextMenu.Placement = PlacementMode.MousePoint;
                                parent.ContextMenu.IsOpen = true;
                            }

                            // Handled only when the sender is a MultiSelectTreeView; otherwise the
                            // event goes on to default handling.
                            e.Handled = true;
                        }
                    }
                }
            }
            else
            {
                if(!projectTreeView.SelectedItems.Contains(item))
                {
                    item.Focus();
                }
                e.Handled = true;
            }

        }

        /// <summary>
        /// Only double-clicks inside a tree item run the palette command, and only when it can
        /// execute.
        /// </summary>
        private void projectTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Controls.TreeViewItem item = FindAncestor<System.Windows.Controls.TreeViewItem>(e.OriginalSource as DependencyObject);
            if (item != null)
            {
                var vm = this.DataContext as AthProjectBrowserVM;
                if (vm != null)
                {
                    if (vm.CmdPalette.CanExecute(null))
                    {
                        vm.CmdPalette.Execute(null);
                    }
                }
            }
        }

        private void projectTreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _isDragging = true;
            _dragStart = e.GetPosition(null);
            _clickedObjectAtDragStart = e.OriginalSource as DependencyObject;

            var vm = this.DataContext as AthProjectBrowserVM;
            if (vm != null)
            {
                _draggedTreeItemVMs = vm.GetSelectedItemsAsTreeItemVMs();
            }
        }

        /// <summary>
        /// Releasing the button ends any drag state, even if no drag ever started.
        /// </summary>
        private void projectTreeView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && _isDragging)
            {
                Point currentPosition = e.GetPosition(null);
                if (HasTraveledMinimumDragDistance(_dragStart, currentPosition))
                {
                    this.StartDragging(sender, e);

                }
            }
            else if (e.LeftButton != MouseButtonState.Pressed)
            {
                this.StopDragging();
            }
        }

        /// <summary>
        /// Either axis alone suffices: with a threshold of 4, a move of 10 pixels right and 0 down
        /// starts a drag.
        /// </summary>
        private bool HasTraveledMinimumDragDistance(Point start, Point current)
        {
            Vector diff = start - current;

            return Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                   Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance;
        }

        /// <summary>
        /// DoDragDrop blocks until the drop ends; state is then reset by Drop or by the next move
        /// with the button released.
        /// </summary>
        private void StartDragging(object sender, MouseEventArgs e)
        {
            TreeView tree = sender as TreeView;

            System.Windows.Controls.TreeViewItem item = FindAncestor<System.Windows.Controls.TreeViewItem>(_clickedObjectAtDragStart as DependencyObject);
            if (tree != null && item != null && _isDragging)
            {
                if (_draggedTreeItemVMs != null && _draggedTreeItemVMs.Count > 0)
                {
                    // The DataObject stores the set under its type's full name, which is why
                    // GetISetFrom reads the first format.
                    DataObject obj = new DataObject(_draggedTreeItemVMs);
                    // The disabling done here is undone by StopDragging through
                    // CmdEnableAllProjects.
                    DisableForeignProjects(_draggedTreeItemVMs.First());

                    DragDrop.DoDragDrop(item, obj, DragDropEffects.All);
                }
                else
                {
                    StopDragging();
                }
            }
            else
            {
                StopDragging();
            }
        }

        private void DisableForeignProjects(TreeItemVM treeItemVM)
        {
            var vm = this.DataContext as AthProjectBrowserVM;
            if (vm != null)
            {
                vm.CmdDisableForeignProjects.Execute(null);
            }
        }

        private void EnableAllProjects()
        {
            var vm = this.DataContext as AthProjectBrowserVM;
            if (vm != null)
            {
                vm.CmdEnableAllProjects.Execute(null);
            }
        }

        private void StopDragging()
        {
            _draggedTreeItemVMs = null;
            _isDragging = false;
            this._clickedObjectAtDragStart = null;
            EnableAllProjects();
        }

        private void projectTreeView_DragEnter(object sender, DragEventArgs e)
        {
            this.AdjustDropEffect(e);

            e.Handled = true;
        }

        /// <summary>
        /// Gives Move or None; if DataContext is not an AthProjectBrowserVM, the effect is left
        /// unchanged.
        /// </summary>
        private void AdjustDropEffect(DragEventArgs e)
        {
            var draggedTreeItemVMs = GetISetFrom(e);
            var dropTargetTreeItemVM = GetDropTarget(e);
            var vm = this.DataContext as AthProjectBrowserVM;
            if (vm != null)
            {
                if (vm.CanMoveTo(draggedTreeItemVMs, dropTargetTreeItemVM))
                {
                    e.Effects = DragDropEffects.Move;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                }
            }
        }

        private void projectTreeView_DragOver(object sender, DragEventArgs e)
        {
            // Stored for the auto-scroll check, which gets no position of its own.
            this._currentMousePosition = e.GetPosition(projectTreeView);
            this.AdjustDropEffect(e);

            e.Handled = true;
        }

        private void projectTreeView_DragLeave(object sender, DragEventArgs e)
        {
            e.Handled = true;
        }

        private TreeItemVM GetItemVmFrom(DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            if (formats.Length > 0)
            {
                return e.Data.GetData(formats[0]) as TreeItemVM;
            }

            return null;
        }

        private ISet<TreeItemVM> GetISetFrom(DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            if (formats.Length > 0)
            {
                return e.Data.GetData(formats[0]) as ISet<TreeItemVM>;
            }

            return null;
        }

        /// <summary>
        /// Uses the Header of the nearest TreeViewItem under the pointer as the target, or null
        /// over empty space.
        /// </summary>
        private TreeItemVM GetDropTarget(DragEventArgs e)
        {
            System.Windows.Controls.TreeViewItem item = FindAncestor<TreeViewItem>(e.OriginalSource as DependencyObject);

            if (item != null)
            {
                return item.Header as TreeItemVM;
            }

            return null;
        }

        /// <summary>
        /// Runs only for a drag begun in this control; CanContain takes the target first, the
        /// reverse of MoveTo's order.
        /// </summary>
        private void projectTreeView_Drop(object sender, DragEventArgs e)
        {
            if (_isDragging)
            {
                var draggedTreeItemVMs = GetISetFrom(e);

                var dropTarget = GetDropTarget(e);

                var vm = this.DataContext as AthProjectBrowserVM;
                if (vm != null)
                {
                    if (vm.CanContain(dropTarget, draggedTreeItemVMs))
                    {
                        vm.MoveTo(draggedTreeItemVMs, dropTarget);
                    }
                }
                StopDragging();
            }
        }

        /// <summary>
        /// With ActualHeight 500, a pointer at Y=470 is past 460 and scrolls down 20; at Y=30 it is
        /// under 40 and scrolls up 20.
        /// </summary>
        private void projectTreeView_PreviewQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            var grid = sender as FrameworkElement;
            if (grid == null)
            {
                return;
            }

            var scrollViewer = projectTreeViewScrollViewer;
            if (scrollViewer == null)
            {
                return;
            }
            var position = this._currentMousePosition.Y;

            if (position < AutoScrollTolerance)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - ScrollOffset);
            }
            else if (position > (grid.ActualHeight - AutoScrollTolerance))
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + ScrollOffset);
            }
        }

        /// <summary>
        /// Helper to search up the VisualTree
        /// </summary>
        private static T FindAncestor<T>(DependencyObject current)
            where T : DependencyObject
        {
            // Returns the start element itself when it already is a T, and null when no visual
            // ancestor matches.
            while (current != null)
            {
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current as DependencyObject);
            }
            return null;
        }

        /// <summary>
        /// Relies on the tree's template putting a border first and the ScrollViewer as its first
        /// child; null if the layout differs, and looked up again on the next call.
        /// </summary>
        private ScrollViewer projectTreeViewScrollViewer
        {
            get
            {
                if (m_scrollViewer == null)
                {
                    DependencyObject border = VisualTreeHelper.GetChild(projectTreeView, 0);
                    if (border != null)
                    {
                        m_scrollViewer = VisualTreeHelper.GetChild(border, 0) as ScrollViewer;
                    }
                }
                return m_scrollViewer;
            }
        }

        /// <summary>
        /// Maps true to normal weight and false to bold; ConvertBack leaves the source unchanged.
        /// </summary>
        public class BoolToFontWeightConverter : DependencyObject, IValueConverter
        {
            public object Convert(object value,
                Type targetType,
                object parameter,
                CultureInfo culture)
            {
                return (bool)value ? FontWeights.Normal : FontWeights.Bold;
            }

            public object ConvertBack(object value,
                Type targetType,
                object parameter,
                CultureInfo culture)
            {
                return Binding.DoNothing;
            }
        }

    }
}
