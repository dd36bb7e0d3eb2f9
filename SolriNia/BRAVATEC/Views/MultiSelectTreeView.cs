/*
 * Extends the WPF TreeView so several nodes can be selected at once, and keeps that selection in
 * two synchronized forms: a set of realized TreeViewItem containers flagged through the attached
 * IsItemSelected property, and a bindable SelectedItems collection holding their data contexts.
 * Mouse clicks go through SelectedItemChangedInternal, which applies plain, Ctrl-toggle or
 * Shift-range rules and writes both forms through SetSelection. SetSelection unsubscribes from the
 * collection's change event while it edits, so its own edits do not echo back. Edits made to
 * SelectedItems from outside flow the other way: containers are located by data context, expanding
 * nodes as needed, and then flagged. An optional rule keeps every selected node under one parent,
 * and arrow keys are swallowed before the base TreeView can move its own single selection.
 */
using NetBase.ExtendedData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// Represents an MultiSelectTreeView.
    /// Optionally restricts the selection to children of the same parent node.
    /// Supports all basic TreeView selection functionality (shift, ctrl, etc)
    /// Supports binding to an ObservableCollection SelectedItems
    /// </summary>
    internal class MultiSelectTreeView : TreeView
    {
        #region Private data

        /// <summary>
        /// Anchor for Shift ranges and keyboard stepping. It is paired with
        /// _LastSelectedItemContext so that the container can be found again after its DataContext
        /// has been disconnected.
        /// </summary>
        private TreeViewItem _LastSelectedItem;
        private object _LastSelectedItemContext;
        /// <summary>
        /// Decides whether a Shift range selects or deselects. A Ctrl-click that leaves its item
        /// unselected sets it false, so a following Ctrl+Shift click removes the range.
        /// ClearSelectedItems and SelectTreeViewItems set it back to true.
        /// </summary>
        private bool _SelectOnShiftPressed = true;

        /// <summary>
        /// Holds the containers currently flagged as selected. Entries are added and removed only
        /// by OnIsItemSelectedChanged, apart from the bulk Clear in ClearSelectedTreeViewItems.
        /// </summary>
        private ISet<TreeViewItem> _SelectedTreeItems = new HashSet<TreeViewItem>();
        /// <summary>
        /// Pointer position at left button down, measured relative to the window root. Button up
        /// compares against it to tell a click from a drag.
        /// </summary>
        private Point _leftMouseButtonDown = new Point();
        /// <summary>
        /// Set when button down has already applied the selection, so that button up does not apply
        /// it a second time.
        /// </summary>
        bool _isSelectionHandled;

        #endregion Private data

        #region Public fields

        /// <summary>
        /// Dependency property: Indicates whether only children of the same 
        /// parent as the currently selected node can be selected.
        /// </summary>
        public static readonly DependencyProperty AreTreeItemsOnlyInOneNodeSelectableProperty =
            DependencyProperty.RegisterAttached("AreTreeItemsOnlyInOneNodeSelectable", typeof(bool), typeof(MultiSelectTreeView), new UIPropertyMetadata(false));

        /// <summary>
        /// Dependency property: Gets/sets the selected items.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.RegisterAttached("SelectedItems", typeof(RangeObservableCollection<object>), typeof(MultiSelectTreeView), new FrameworkPropertyMetadata()
            {
                DefaultValue = new RangeObservableCollection<object>(),
                BindsTwoWayByDefault = true,
                DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });

        /// <summary>
        /// Dependency property: Indicates whether there are multiple tree view items selected.
        /// </summary>
        public static readonly DependencyProperty AreMultipleItemsSelectedProperty =
            DependencyProperty.RegisterAttached("AreMultipleItemsSelected", typeof(bool), typeof(MultiSelectTreeView), new UIPropertyMetadata(false));

        /// <summary>
        /// Dependency property: Indicates whether a tve/tvi is selected.
        /// </summary>
        public static readonly DependencyProperty IsItemSelectedProperty =
            DependencyProperty.RegisterAttached("IsItemSelected", typeof(bool), typeof(MultiSelectTreeView), new PropertyMetadata(OnIsItemSelectedChanged));

        #endregion Public fields

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MultiSelectTreeView()
            : base()
        {
            // Metadata DefaultValue is one shared instance across every tree, so each tree gets
            // its own collection here. SetCurrentValue stores it without replacing a binding set
            // on the property.
            SetCurrentValue(SelectedItemsProperty, new RangeObservableCollection<object>());
            // TargetUpdated is raised only by bindings that set NotifyOnTargetUpdated. Removing
            // the handler before adding it keeps at most one subscription however often the
            // DataContext changes, and none while the DataContext is null.
            DataContextChanged += (sender, e) =>
                {
                    TargetUpdated -= SelectedItemsBindingUpdated;
                    if (e.NewValue != null)
                    {
                        TargetUpdated += SelectedItemsBindingUpdated;
                    }
                };
        }
        #endregion Constructor

        #region Private event handlers

        /// <summary>
        /// Runs when a binding pushes a new SelectedItems collection. It drops the container flags,
        /// listens to the new collection, and flags the containers for its contents. If they cannot
        /// all be found, the collection is emptied so it never lists items the tree does not show
        /// as selected.
        /// </summary>
        void SelectedItemsBindingUpdated(object sender, DataTransferEventArgs e)
        {
            if (e.Property == SelectedItemsProperty)
            {
                ClearSelectedTreeViewItems();
                SelectedItems.CollectionChanged += SelectedItemsCollectionHasChanged;
                // Returns false when the first item has no container, or when several items cannot
                // all be found under that item's parent.
                if (!SelectTreeViewItems(SelectedItems))
                {
                    ClearSelectedItems();
                }
                UpdateAreMultipleItemsSelected();
            }
        }

        /// <summary>
        /// Empties both forms of the selection. The handler is detached around Clear so the
        /// resulting Reset event does not clear the containers a second time. Removing a handler
        /// that is not attached does nothing, so the -= then += pair always leaves exactly one
        /// subscription.
        /// </summary>
        private void ClearSelectedItems()
        {
            ClearSelectedTreeViewItems();
            SelectedItems.CollectionChanged -= SelectedItemsCollectionHasChanged;
            SelectedItems.Clear();
            SelectedItems.CollectionChanged += SelectedItemsCollectionHasChanged;
            // A fresh selection always starts in select mode for Shift ranges.
            _SelectOnShiftPressed = true;
        }

        private void ClearSelectedTreeViewItems()
        {
            // Iterates a copy because clearing the flag runs OnIsItemSelectedChanged, which
            // removes the item from the live set; changing a HashSet while enumerating it throws.
            foreach (TreeViewItem item in new HashSet<TreeViewItem>(SelectedTreeItems))
            {
                SetIsItemSelected(item, false);
            }
            // Also drops any entries the change handler left behind, which happens when it cannot
            // walk from a container up to this tree.
            SelectedTreeItems.Clear();
        }

        /// <summary>
        /// Mirrors edits made to SelectedItems outside this class onto the containers. Replace and
        /// Move actions change no flags and only refresh AreMultipleItemsSelected. The event lists
        /// are copied because SelectTreeViewItems needs Count and First.
        /// </summary>
        void SelectedItemsCollectionHasChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    // A failed lookup is ignored here; only a binding update empties the
                    // collection on failure.
                    SelectTreeViewItems(new List<object>(e.NewItems.Cast<object>())); break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    DeselectTreeViewItems(new List<object>(e.OldItems.Cast<object>())); break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    ClearSelectedTreeViewItems(); break;
            }
            UpdateAreMultipleItemsSelected();
        }

        /// <summary>
        /// Clears the flag on each selected container whose DataContext is in the list. Contexts
        /// with no flagged container are skipped, and the loop iterates a copy for the same reason
        /// as ClearSelectedTreeViewItems.
        /// </summary>
        private void DeselectTreeViewItems(IList<object> contextList)
        {
            foreach (TreeViewItem item in new HashSet<TreeViewItem>(SelectedTreeItems))
            {
                if (contextList.Contains(item.DataContext))
                {
                    SetIsItemSelected(item, false);
                }
            }
        }

        /// <summary>
        /// Flags containers only and leaves SelectedItems alone, because the contexts come from it.
        /// An empty list returns true with no change. One context is searched for anywhere in the
        /// tree. Several are searched for only among the direct children of the first one's parent,
        /// and every one must be found: with three contexts and two matches it returns false, after
        /// the two found containers' parent has already been expanded.
        /// </summary>
        private bool SelectTreeViewItems(IList<object> contextList)
        {
            if (contextList.Count > 0)
            {
                var item = GetTreeViewItem(this, contextList.First());
                if (item == null)
                {
                    return false;
                }
                _SelectOnShiftPressed = true;
                if (contextList.Count == 1)
                {
                    item.BringIntoView();
                    SetIsItemSelected(item, true);
                    LastSelectedItem = item;
                }
                else
                {
                    // Top-level items have no TreeViewItem parent, so the tree itself is searched.
                    ItemsControl parent = FindParent(item) ?? (ItemsControl)this;
                    ICollection<TreeViewItem> treeViewItems = GetTreeViewItems(parent, contextList);
                    if (treeViewItems == null || treeViewItems.Count != contextList.Count)
                    {
                        return false;
                    }
                    // The last found container is scrolled into view and then becomes the Shift
                    // anchor.
                    treeViewItems.Last().BringIntoView();
                    foreach (TreeViewItem treeViewItem in treeViewItems)
                    {
                        SetIsItemSelected(treeViewItem, true);
                    }
                    LastSelectedItem = treeViewItems.Last();
                }
            }
            return true;
        }

        /// <summary>
        /// Keeps track of the selected treeview items.
        /// </summary>
        public static void OnIsItemSelectedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Keeps SelectedTreeItems in step with the IsItemSelected flag whatever set it,
            // including styles or bindings. Senders that are not TreeViewItems, or that are not
            // inside a MultiSelectTreeView, are ignored.
            TreeViewItem item = sender as TreeViewItem;
            if (item != null)
            {
                MultiSelectTreeView treeView = FindTreeView(item);
                if (treeView == null) { return; }
                bool isSelected = (bool)e.NewValue;
                if (isSelected)
                {
                    if (!treeView.SelectedTreeItems.Contains(item))
                    {
                        treeView.SelectedTreeItems.Add(item);
                    }
                }
                else
                {
                    if (treeView.SelectedTreeItems.Contains(item))
                    {
                        treeView.SelectedTreeItems.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Climbs from each container to the ItemsControl that generated it until it reaches one
        /// that is not a TreeViewItem. It returns that control if it is a MultiSelectTreeView,
        /// otherwise null.
        /// </summary>
        private static MultiSelectTreeView FindTreeView(TreeViewItem treeViewItem)
        {
            DependencyObject parent = ItemsControl.ItemsControlFromItemContainer(treeViewItem);

            if (parent is TreeViewItem)
            {
                return FindTreeView(parent as TreeViewItem);
            }
            else
            {
                return parent as MultiSelectTreeView;
            }
        }
        #endregion Private event handlers

        #region Public properties

        private TreeViewItem LastSelectedItem
        {
            get
            {
                // A virtualized container that has been recycled reports
                // BindingOperations.DisconnectedSource as its DataContext. The remembered context
                // is then searched for again, which can expand nodes. If it is not found, the
                // setter stores null for both the container and its context, and the anchor is
                // lost.
                if (_LastSelectedItem != null && object.Equals(_LastSelectedItem.DataContext, BindingOperations.DisconnectedSource))
                {
                    LastSelectedItem = GetTreeViewItem(this, _LastSelectedItemContext);
                }
                return _LastSelectedItem;
            }
            set
            {
                // The context is captured at assignment time so the getter can search for it again
                // later.
                _LastSelectedItem = value;
                if (value != null)
                {
                    _LastSelectedItemContext = value.DataContext;
                }
                else
                {
                    _LastSelectedItemContext = null;
                }
            }
        }

        /// <summary>
        /// Gets/sets whether only children of the same 
        /// parent as the currently selected node can be selected.
        /// </summary>
        public bool AreTreeItemsOnlyInOneNodeSelectable
        {
            get { return (bool)GetValue(AreTreeItemsOnlyInOneNodeSelectableProperty); }
            set { SetValue(AreTreeItemsOnlyInOneNodeSelectableProperty, value); }
        }

        /// <summary>
        /// Gets/sets the selected items.
        /// </summary>
        public RangeObservableCollection<object> SelectedItems
        {
            get { return (RangeObservableCollection<object>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        /// <summary>
        /// Indicates whether there are multiple tree view items selected.
        /// </summary>
        public bool AreMultipleItemsSelected
        {
            get { return (bool)GetValue(AreMultipleItemsSelectedProperty); }
            set { SetValue(AreMultipleItemsSelectedProperty, value); }
        }

        /// <summary>
        /// Indicates whether the element is selected.
        /// </summary>
        public static bool GetIsItemSelected(UIElement element)
        {
            return (bool)element.GetValue(IsItemSelectedProperty);
        }

        /// <summary>
        /// Sets whether the element is selected.
        /// </summary>
        public static void SetIsItemSelected(UIElement element, bool value)
        {
            element.SetValue(IsItemSelectedProperty, value);
        }

        /// <summary>
        /// Exposes the live set the class itself mutates, not a copy.
        /// </summary>
        public ISet<TreeViewItem> SelectedTreeItems
        {
            get
            {
                return _SelectedTreeItems;
            }
        }
        #endregion Public properties

        #region Keyboard/mouse event handlers
        private static bool IsCtrlPressed
        {
            get
            {
                // The keyboard state is read at the moment of the call, not taken from the event
                // arguments.
                return Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
            }
        }

        private static bool IsShiftPressed
        {
            get
            {
                return Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);
            }
        }

        /// <summary>
        /// Selection is applied on button down only for a plain click on an unselected node. Every
        /// other click waits for button up, so pressing on an already selected node to start a drag
        /// does not collapse a multi-selection, and modified clicks are applied once.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            _leftMouseButtonDown = e.GetPosition(null);
            TreeViewItem itemClicked = null;
            FrameworkElement element = e.OriginalSource as FrameworkElement;

            if (element != null)
            {
                // Finds the container that owns whatever element was hit, such as a text block
                // inside the item template.
                itemClicked = GetTreeViewItemClicked(element);
            }
            if (itemClicked != null && !IsCtrlPressed && !IsShiftPressed && !SelectedTreeItems.Contains(itemClicked))
            {
                SelectedItemChangedInternal(itemClicked);
                _isSelectionHandled = true;
            }
            else
            {
                _isSelectionHandled = false;
            }
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            Vector diff = _leftMouseButtonDown - e.GetPosition(null);
            // Button down has already handled this click.
            if (_isSelectionHandled) return;
            // A release counts as a drag when either axis exceeds the system drag distance; in
            // that case selection is left unchanged.
            if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }

            FrameworkElement element = e.OriginalSource as FrameworkElement;
            // When OriginalSource is not a FrameworkElement, element is null, the helper returns
            // null, and nothing changes.
            TreeViewItem itemClicked = GetTreeViewItemClicked(element);

            if (itemClicked != null)
            {
                // A plain release on a node that is already selected reaches here and reduces the
                // selection to that node alone.
                SelectedItemChangedInternal(itemClicked);
            }
        }

        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseRightButtonDown(e);
        }

        protected override void OnPreviewMouseRightButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseRightButtonUp(e);
            // A right-click on an unselected node selects it under the usual modifier rules, so a
            // context menu acts on that node. A right-click on a selected node keeps the current
            // multi-selection.
            var itemClicked = GetTreeViewItemClicked((FrameworkElement)e.OriginalSource);
            if (itemClicked != null && !GetIsItemSelected(itemClicked))
            {
                SelectedItemChangedInternal(itemClicked);
            }
        }

        /// <summary>
        /// Marking the arrow keys handled in preview keeps the base TreeView from moving its own
        /// single selection and focus. All other keys pass through unchanged.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Left:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                    e.Handled = true;
                    break;
                default:
                    base.OnPreviewKeyDown(e);
                    break;
            }
        }

        /// <summary>
        /// Applies the same arrow-key filter to the bubbling key-down event.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Left:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                    e.Handled = true;
                    break;
                default:
                    base.OnKeyDown(e);
                    break;
            }
        }

        /// <summary>
        /// Arrow-key releases are not forwarded to the base class; every other key release is.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Left:
                    break;
                case Key.Up:
                    break;
                case Key.Right:
                    break;
                case Key.Down:
                    break;
                default:
                    base.OnKeyUp(e);
                    break;
            }
        }

        private void HandleArrowKeys()
        {
            // Searches, from the first top-level container, for the container of the base class's
            // SelectedItem and applies it through the normal selection rules.
            var firstItem = (TreeViewItem)ItemContainerGenerator.ContainerFromIndex(0);
            var newSelectedTreeViewItem = ContainerFromItemRecursive(firstItem.ItemContainerGenerator, SelectedItem);
            SelectedItemChangedInternal(newSelectedTreeViewItem);
        }

        /// <summary>
        /// Checks the generator's direct containers first, then recurses into each child
        /// container's generator. Only containers that have already been realized can be found.
        /// </summary>
        public static TreeViewItem ContainerFromItemRecursive(ItemContainerGenerator root, object item)
        {
            var treeViewItem = root.ContainerFromItem(item) as TreeViewItem;
            if (treeViewItem != null)
                return treeViewItem;
            foreach (var subItem in root.Items)
            {
                treeViewItem = root.ContainerFromItem(subItem) as TreeViewItem;
                var search = ContainerFromItemRecursive(treeViewItem.ItemContainerGenerator, item);
                if (search != null) return search;
            }
            return null;
        }

        private void HandleKeyDown(KeyEventArgs e)
        {
            FindAndSetSelectedItem(FindNextTreeViewItem);
        }

        /// <summary>
        /// Steps from the anchor with the supplied finder and applies the result under the current
        /// modifier keys. Nothing happens when there is no anchor or no neighbour.
        /// </summary>
        private void FindAndSetSelectedItem(Func<TreeViewItem, bool, TreeViewItem> findFunction)
        {
            var lastSelectedItem = LastSelectedItem;
            if (lastSelectedItem != null)
            {
                var newSelectedItem = findFunction(lastSelectedItem, true);
                if (newSelectedItem != null)
                {
                    SelectedItemChangedInternal(newSelectedItem);
                }
            }
        }

        /// <summary>
        /// Finds the next node in display order. That is the first child of an expanded node, when
        /// descending is allowed; otherwise the next enabled sibling; otherwise the same search
        /// from the parent with descending turned off, so the finished subtree is not entered
        /// again. It returns null past the last node.
        /// </summary>
        private TreeViewItem FindNextTreeViewItem(TreeViewItem currentItem, bool walkIntoSubtree)
        {
            if (walkIntoSubtree && currentItem.IsExpanded)
            {
                var firstSubItem = currentItem.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;
                if (firstSubItem != null)
                {
                    // A disabled first child is not returned; the search moves on to its next
                    // sibling without entering it.
                    if (firstSubItem.IsEnabled)
                        return firstSubItem;
                    else
                        return FindNextTreeViewItem(firstSubItem, false);
                }
            }

            var parent = ItemsControlFromItemContainer(currentItem);
            if (parent != null)
            {
                var currentIndex = parent.ItemContainerGenerator.IndexFromContainer(currentItem);
                var itemCount = parent.Items.Count;
                TreeViewItem next;
                while (currentIndex < itemCount)
                {
                    currentIndex++;
                    next = parent.ItemContainerGenerator.ContainerFromIndex(currentIndex) as TreeViewItem;
                    if (next != null && next.IsEnabled)
                        return next;
                }
                var parentItem = parent as TreeViewItem;
                if (parentItem != null)
                    return FindNextTreeViewItem(parentItem, false);
                return null;
            }
            return null;
        }

        private void HandleKeyUp(KeyEventArgs e)
        {
            FindAndSetSelectedItem(FindPreviousTreeViewItem);
        }

        private TreeViewItem FindPreviousTreeViewItem(TreeViewItem currentItem, bool walkIntoSubtree)
        {
            // The previous node in display order is the deepest last visible descendant of the
            // previous enabled sibling, or the parent when there is no such sibling.
            var previous = FindPrevious(currentItem);
            if (previous != null)
                return FindBottomSuccessor(previous);
            return FindParent(currentItem);
        }

        /// <summary>
        /// Returns the owning TreeViewItem, or null for a top-level node, whose owner is the tree
        /// itself. Two top-level nodes therefore compare as having the same parent.
        /// </summary>
        private TreeViewItem FindParent(TreeViewItem item)
        {
            return ItemsControl.ItemsControlFromItemContainer(item) as TreeViewItem;
        }

        /// <summary>
        /// Scans backwards from the item's index for an enabled sibling. It looks only among
        /// children of a TreeViewItem, so it returns null for a top-level node.
        /// </summary>
        private TreeViewItem FindPrevious(TreeViewItem item)
        {
            var parentItemControl = FindParent(item);
            if (parentItemControl != null)
            {
                var itemIndex = parentItemControl.ItemContainerGenerator.IndexFromContainer(item);
                while (itemIndex > 0)
                {
                    itemIndex--;
                    var found = parentItemControl.ItemContainerGenerator.ContainerFromIndex(itemIndex) as TreeViewItem;
                    if (found != null && found.IsEnabled)
                        return found;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Descends through expanded nodes to the last realized child at each level; a collapsed
        /// node is its own answer. Unrealized trailing children are skipped: with three children
        /// where index 2 has no container and index 1 is collapsed, it returns child 1. An expanded
        /// node with no realized children yields null.
        /// </summary>
        private TreeViewItem FindBottomSuccessor(TreeViewItem item)
        {
            if (item == null)
                return null;
            if (item.IsExpanded)
            {
                var count = item.ItemContainerGenerator.Items.Count;
                TreeViewItem last = null;
                for (var i = count; last == null && i > 0; )
                {
                    i--;
                    last = item.ItemContainerGenerator.ContainerFromIndex(i) as TreeViewItem;
                }
                if (last != null && last.IsExpanded)
                {
                    return FindBottomSuccessor(last);
                }
                return last;
            }
            return item;
        }


        private void SwitchSelection(TreeViewItem item)
        {
            var currentState = GetIsItemSelected(item);
            // Toggles the flag; selecting can still be refused by CanSetSelection.
            SetSelection(item, currentState == false);
        }

        /// <summary>
        /// Deselecting is always allowed, while selecting needs CanSetSelection. SelectedItems
        /// holds data contexts, and the Contains checks keep a context from being added twice. The
        /// change handler is detached during the edit so this Add or Remove does not re-enter
        /// SelectedItemsCollectionHasChanged and flag the containers again.
        /// </summary>
        private void SetSelection(TreeViewItem item, bool isSelected)
        {
            if (CanSetSelection(item) || !isSelected)
            {
                SelectedItems.CollectionChanged -= SelectedItemsCollectionHasChanged;
                SetIsItemSelected(item, isSelected);
                if (isSelected && !SelectedItems.Contains(item.DataContext))
                {
                    SelectedItems.Add(item.DataContext);
                }
                else if (!isSelected && SelectedItems.Contains(item.DataContext))
                {
                    SelectedItems.Remove(item.DataContext);
                }
                SelectedItems.CollectionChanged += SelectedItemsCollectionHasChanged;
                UpdateAreMultipleItemsSelected();
            }
        }

        private void UpdateAreMultipleItemsSelected()
        {
            // Counts flagged containers, not entries in SelectedItems.
            AreMultipleItemsSelected = SelectedTreeItems.Count > 1;
        }

        /// <summary>
        /// All or nothing: if any item fails CanSetSelection, no item changes, even when
        /// deselecting. Changed contexts are gathered into one AddRange or RemoveRange call.
        /// </summary>
        private void SetSelection(ICollection<TreeViewItem> items, bool isSelected)
        {
            foreach (TreeViewItem item in items)
            {
                if (!CanSetSelection(item)) { return; }
            }

            SelectedItems.CollectionChanged -= SelectedItemsCollectionHasChanged;
            var itemsChanged = new List<object>();
            foreach (TreeViewItem item in items)
            {
                SetIsItemSelected(item, isSelected);
                // The XOR keeps only real changes. When selecting, it collects contexts not yet
                // present; when deselecting, contexts still present. Selecting A, B and C while B
                // is already present gives [A, C].
                if (isSelected ^ SelectedItems.Contains(item.DataContext))
                {
                    itemsChanged.Add(item.DataContext);
                }
            }
            if (isSelected)
            {
                SelectedItems.AddRange(itemsChanged);
            }
            else
            {
                SelectedItems.RemoveRange(itemsChanged);
            }
            SelectedItems.CollectionChanged += SelectedItemsCollectionHasChanged;
            UpdateAreMultipleItemsSelected();
        }

        /// <summary>
        /// Indicates whether the user can select the specified item
        /// </summary>
        /// <param name="item">The item in question</param>
        /// <returns>Returns true if the user can select the specified item.  Otherwise, returns false.</returns>
        private bool CanSetSelection(TreeViewItem item)
        {
            // With the one-parent rule on, an item is allowed when nothing is selected or when it
            // shares a parent with a selected container. The reference container is the first one,
            // in set order, whose DataContext is still connected, since a recycled container no
            // longer reports its real parent. If all are disconnected, the set's first entry is
            // used.
            if (AreTreeItemsOnlyInOneNodeSelectable)
            {
                if (SelectedTreeItems.Count == 0)
                {
                    return true;
                }
                else
                {
                    TreeViewItem firstSelectedItem = SelectedTreeItems.First();
                    foreach (TreeViewItem selectedTreeViewItem in SelectedTreeItems)
                    {
                        //Check to make sure that the item is connected to its source
                        if (selectedTreeViewItem.DataContext != BindingOperations.DisconnectedSource)
                        {
                            firstSelectedItem = selectedTreeViewItem;
                            break;
                        }
                    }
                    DependencyObject selectedTreeViewParent = FindParent(firstSelectedItem);
                    // Two top-level items both give null here and so count as siblings.
                    if (selectedTreeViewParent == FindParent(item)) return true;
                    return false;
                }
            }
            return true;
        }

        private void SelectedItemChangedInternal(TreeViewItem tvItem)
        {
            // A Shift range runs from the anchor to the clicked node. Without Ctrl, the selection
            // is cleared first, which also resets the mode, so a plain Shift range always selects.
            // With Ctrl, the range is added, or removed if the last Ctrl-click deselected. The
            // anchor then moves to the clicked node. An empty range changes nothing. Shift with no
            // anchor falls through to the Ctrl or plain branch.
            if (IsShiftPressed && LastSelectedItem != null)
            {
                var items = GetTreeViewItemRange(LastSelectedItem, tvItem);
                if (items.Count > 0)
                {
                    if (!IsCtrlPressed)
                    {
                        ClearSelectedItems();
                    }
                    SetSelection(items, _SelectOnShiftPressed);
                    LastSelectedItem = tvItem;
                }
            }
            else if (IsCtrlPressed)
            {
                // A Ctrl-click toggles the node when the one-parent rule allows it and records
                // whether it ended up selected, which decides what a later Ctrl+Shift range does.
                if (CanSetSelection(tvItem))
                {
                    SwitchSelection(tvItem);
                    LastSelectedItem = tvItem;
                    if (GetIsItemSelected(tvItem)) { _SelectOnShiftPressed = true; }
                    else { _SelectOnShiftPressed = false; }
                }
            }
            else
            {
                // A plain click replaces the whole selection with the clicked node.
                ClearSelectedItems();
                SetSelection(tvItem, true);
                LastSelectedItem = tvItem;
            }
        }
        #endregion Keyboard event handlers

        private static TreeViewItem GetTreeViewItemClicked(DependencyObject sender)
        {
            // Walks visual parents up to the nearest TreeViewItem. A null start, or no
            // TreeViewItem ancestor, returns null.
            while (sender != null)
            {
                if (sender is TreeViewItem)
                {
                    return (TreeViewItem)sender;
                }
                sender = VisualTreeHelper.GetParent(sender);
            }
            return null;
        }

        /// <summary>
        /// Returns the child nodes of parentItem
        /// </summary>
        /// <param name="parentItem">The parent TreeViewItem</param>
        /// <param name="withDescendants">True = return all descendants.  False = return one level of descendants.</param>
        /// <returns>Returns a list of all of the children TreeViewItems</returns>
        private static List<TreeViewItem> GetTreeViewItems(ItemsControl parentItem, bool withDescendants)
        {
            return GetViewableTreeViewItems(parentItem, withDescendants);
        }

        /// <summary>
        /// Lists containers in top-to-bottom display order: each direct child container, followed
        /// straight away by the visible descendants of any expanded child. With A expanded over A1
        /// and A2, followed by B, the result is [A, A1, A2, B]. Only realized containers appear,
        /// and a null parent returns null.
        /// </summary>
        private static List<TreeViewItem> GetViewableTreeViewItems(ItemsControl parentItem, bool withDescendants)
        {
            if (parentItem == null)
            {
                return null;
            }
            var viewableTreeViewItemsList = new List<TreeViewItem>();

            //Keep track of all encountered TreeViewItems
            var childItems = new List<TreeViewItem>();

            // Fills childItems with the nearest TreeViewItem descendants of the parent, which are
            // its direct child containers.
            GetChildTreeViewItems(parentItem, ref childItems);
            foreach (TreeViewItem childItem in childItems)
            {
                viewableTreeViewItemsList.Add(childItem);
                if (withDescendants && childItem.IsExpanded)
                {
                    foreach (TreeViewItem grandChild in GetViewableTreeViewItems(childItem, withDescendants))
                    {
                        viewableTreeViewItemsList.Add(grandChild);
                    }
                }
            }
            return viewableTreeViewItemsList;
        }

        /// <summary>
        /// Descends the visual tree but stops at each TreeViewItem it meets, so nested containers
        /// are not included. A null visual returns a new empty list and leaves result unchanged.
        /// </summary>
        private static List<TreeViewItem> GetChildTreeViewItems(Visual v, ref  List<TreeViewItem> result)
        {
            if (v == null || result == null)
            {
                return (new List<TreeViewItem>());
            }

            //Get all children visual objects
            var childrenVisualList = GetVisualChildren(v);

            foreach (var childVisualObject in childrenVisualList)
            {
                if (childVisualObject is TreeViewItem)
                {
                    result.Add(childVisualObject as TreeViewItem);
                }
                else
                {
                    //Keep recursing through tree until you find a Visual that is a TreeViewItem
                    GetChildTreeViewItems(childVisualObject, ref result);
                }
            }
            //Return only TreeViewItem
            return result;
        }

        /// <summary>
        /// Gets all children visual items. * Important * - Applies visual template.
        /// </summary>
        /// <param name="v">Parent visual</param>
        /// <returns>Returns a list of all children visual items.  (Obs: these are not neccessarily TreeViewItems).</returns>
        private static List<Visual> GetVisualChildren(Visual v)
        {
            //Keep track of Visual Items (not neccessarily TreeViewItems).
            List<Visual> visualItemList = new List<Visual>();

            // Applying the template first makes the template's visuals exist, so a control that
            // has not yet been laid out does not report zero children.
            if (v is FrameworkElement)
            {
                ((FrameworkElement)v).ApplyTemplate();
            }
            Visual childVisual = null;
            int childrenCount = VisualTreeHelper.GetChildrenCount(v);

            //Iterate over all Visual children
            for (int index = 0; index < childrenCount; index++)
            {
                childVisual = VisualTreeHelper.GetChild(v, index) as Visual;
                if (childVisual != null)
                {
                    visualItemList.Add(childVisual);
                }
            }
            return visualItemList;
        }

        /// <summary>
        /// Gets the range of TreeViewItems between start and end.
        /// </summary>
        /// <param name="start">The first specified node.</param>
        /// <param name="end">The second specified node.</param>
        /// <returns>Returns a List of TreeViewItems containing only the range of TreeViewItems between start and end.  (Note: start and end must have the same parent, else returns an empty list).</returns>
        private List<TreeViewItem> GetTreeViewItemRange(TreeViewItem start, TreeViewItem end)
        {
            // With the one-parent rule, the endpoints must share a parent and the range is taken
            // from that parent's direct children. Without the rule, it is taken from the flattened
            // list of visible nodes.
            List<TreeViewItem> items = null;
            if (AreTreeItemsOnlyInOneNodeSelectable)
            {
                if (FindParent(start) != FindParent(end))
                {
                    return new List<TreeViewItem>();
                }
                ItemsControl parent = FindParent(start) ?? (ItemsControl)this;
                items = GetTreeViewItems(parent, false);
            }
            else
            {
                // Without the restriction, the range runs over every realized item in visual
                // order, descendants of expanded items included, so it can cross levels.
                items = GetTreeViewItems(this, true);
            }

            var indexStart = items.IndexOf(start);
            var indexEnd = items.IndexOf(end);
            // The lower index starts the range and the count spans both ends: start at 5 and end
            // at 2 give GetRange(2, 4), which is items 2 to 5.
            var firstIndex = (indexStart > indexEnd || indexStart == -1) ? indexEnd : indexStart;
            var count = indexStart > indexEnd ? indexStart - indexEnd + 1 : indexEnd - indexStart + 1;
            // If neither end is in the list, the range is empty. When only the start is missing,
            // for example an anchor that has been collapsed away, firstIndex is the end's index
            // and the range is that one node.
            if (indexStart == -1 && indexEnd == -1)
            {
                count = 0;
            }
            else if (indexStart == -1 || indexEnd == -1)
            {
                count = 1;
            }
            if (count <= 0)
            {
                return new List<TreeViewItem>();
            }
            return items.GetRange(firstIndex, count);
        }

        /// <summary>
        /// Replaces the selection with the single node whose DataContext is the given item,
        /// searching the whole tree and expanding its ancestors, and then scrolls to it. If the
        /// node is not found, it returns false and the selection is unchanged.
        /// </summary>
        public bool TryFocus(object item)
        {
            var treeViewItem = GetTreeViewItem(this, item);
            if (treeViewItem != null)
            {
                ClearSelectedItems();
                SetSelection(treeViewItem, true);
                treeViewItem.BringIntoView();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The selection is cleared before the search, so it ends up empty if nothing is found. For
        /// several items, only the direct children of the first item's parent are searched and
        /// partial matches are accepted; if the first item is not found, there is no parent and the
        /// result is false. The anchor is not moved.
        /// </summary>
        public bool TryFocus(IList<object> items)
        {
            bool result = false;
            if (items != null && items.Count > 0)
            {
                ClearSelectedItems();
                TreeViewItem treeViewItem = GetTreeViewItem(this, items.First());
                if (items.Count == 1 && treeViewItem != null)
                {
                    SetSelection(treeViewItem, true);
                    treeViewItem.BringIntoView();
                    result = true;
                }
                else
                {
                    ItemsControl parent = treeViewItem == null ? null : (FindParent(treeViewItem) ?? (ItemsControl)this);
                    ICollection<TreeViewItem> treeViewItems = GetTreeViewItems(parent, items);
                    if (treeViewItems != null && treeViewItems.Count > 0)
                    {
                        treeViewItems.First().BringIntoView();
                        // Uses the all-or-nothing batch path, which also fills SelectedItems.
                        SetSelection(treeViewItems, true);
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A depth-first search for the container whose DataContext is the same reference as item.
        /// Each TreeViewItem visited is expanded so its children get containers, and its previous
        /// expansion is restored when the item is not beneath it. The ancestors of a found node are
        /// therefore left expanded. In a large tree this can realize many containers.
        /// </summary>
        private TreeViewItem GetTreeViewItem(ItemsControl container, object item)
        {
            if (container != null && item != null)
            {
                // When the tree itself has that DataContext, the cast gives null and the search
                // stops there.
                if ((container.DataContext) == item)
                {
                    return container as TreeViewItem;
                }
                var wasExpanded = false;
                // Expand the current container
                if (container is TreeViewItem)
                {
                    wasExpanded = ((TreeViewItem)container).IsExpanded;
                    if (!((TreeViewItem)container).IsExpanded)
                    {
                        ((TreeViewItem)container).IsExpanded = true;
                    }
                }
                // Try to generate the ItemsPresenter and the ItemsPanel.
                // by calling ApplyTemplate.  Note that in the 
                // virtualizing case even if the item is marked 
                // expanded we still need to do this step in order to 
                // regenerate the visuals because they may have been virtualized away.
                container.ApplyTemplate();
                ItemsPresenter itemsPresenter = (ItemsPresenter)container.Template.FindName("ItemsHost", container);
                if (itemsPresenter != null)
                {
                    itemsPresenter.ApplyTemplate();
                }
                else
                {
                    // The Tree template has not named the ItemsPresenter, 
                    // so walk the descendents and find the child.
                    itemsPresenter = FindVisualChild<ItemsPresenter>(container);
                    if (itemsPresenter == null)
                    {
                        container.UpdateLayout();
                        itemsPresenter = FindVisualChild<ItemsPresenter>(container);
                    }
                }
                if (itemsPresenter != null)
                {
                    // The items host panel is taken to be the presenter's first visual child.
                    Panel itemsHostPanel = (Panel)VisualTreeHelper.GetChild(itemsPresenter, 0);
                    if (itemsHostPanel != null)
                    {
                        var children = itemsHostPanel.Children;

                        var virtualizingPanel = itemsHostPanel as MyVirtualizingStackPanel;
                        for (int i = 0, count = container.Items.Count; i < count; i++)
                        {
                            TreeViewItem subContainer;
                            // Only a MyVirtualizingStackPanel host gets each index brought into
                            // view before its container is read. With other panels, children
                            // without a container are skipped.
                            if (virtualizingPanel != null)
                            {
                                //BringIntoView causes the item to be be layed out
                                virtualizingPanel.BringIntoView(i);
                                subContainer = (TreeViewItem)container.ItemContainerGenerator.ContainerFromIndex(i);
                            }
                            else
                            {
                                subContainer = (TreeViewItem)container.ItemContainerGenerator.ContainerFromIndex(i);
                            }
                            // Search the next level for the object.
                            if (subContainer != null)
                            {
                                TreeViewItem resultContainer = GetTreeViewItem(subContainer, item);
                                if (resultContainer != null)
                                {
                                    return resultContainer;
                                }
                            }
                        }
                    }
                }
                //The object is not under this TreeViewItem so restore its expanded state.
                if (container is TreeViewItem)
                {
                    ((TreeViewItem)container).IsExpanded = wasExpanded;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches one level only: it expands the container, realizes its children, and collects
        /// the direct child containers whose DataContext is in items, in child order rather than
        /// list order. A null container returns null. The container stays expanded only if
        /// something matched.
        /// </summary>
        ICollection<TreeViewItem> GetTreeViewItems(ItemsControl container, IList<object> items)
        {
            if (AreTreeItemsOnlyInOneNodeSelectable)
            {
                if (container != null)
                {
                    var foundTreeViewItems = new List<TreeViewItem>() as ICollection<TreeViewItem>;
                    bool wasExpanded = false;
                    // Expand the current container
                    if (container is TreeViewItem)
                    {
                        wasExpanded = ((TreeViewItem)container).IsExpanded;
                        if (!((TreeViewItem)container).IsExpanded)
                        {
                            ((TreeViewItem)container).IsExpanded = true;
                        }
                    }
                    // Try to generate the ItemsPresenter and the ItemsPanel.
                    // by calling ApplyTemplate.  Note that in the 
                    // virtualizing case even if the item is marked 
                    // expanded we still need to do this step in order to 
                    // regenerate the visuals because they may have been virtualized away.
                    container.ApplyTemplate();
                    ItemsPresenter itemsPresenter = (ItemsPresenter)container.Template.FindName("ItemsHost", container);
                    if (itemsPresenter != null)
                    {
                        itemsPresenter.ApplyTemplate();
                    }
                    else
                    {
                        // The Tree template has not named the ItemsPresenter, 
                        // so walk the descendents and find the child.
                        itemsPresenter = FindVisualChild<ItemsPresenter>(container);
                        if (itemsPresenter == null)
                        {
                            container.UpdateLayout();

                            itemsPresenter = FindVisualChild<ItemsPresenter>(container);
                        }
                    }
                    bool hasSubChildAlready = false;
                    if (itemsPresenter != null)
                    {
                        Panel itemsHostPanel = (Panel)VisualTreeHelper.GetChild(itemsPresenter, 0);
                        if (itemsHostPanel != null)
                        {
                            var children = itemsHostPanel.Children;

                            var virtualizingPanel = itemsHostPanel as MyVirtualizingStackPanel;
                            for (int i = 0, count = container.Items.Count; i < count; i++)
                            {
                                TreeViewItem subContainer;
                                if (virtualizingPanel != null)
                                {
                                    //BringIntoView causes the item to be be layed out
                                    virtualizingPanel.BringIntoView(i);
                                    subContainer = (TreeViewItem)container.ItemContainerGenerator.ContainerFromIndex(i);
                                }
                                else
                                {
                                    subContainer = (TreeViewItem)container.ItemContainerGenerator.ContainerFromIndex(i);
                                }

                                // Search the next level for the object.
                                if (subContainer != null)
                                {
                                    // Matching uses the list's Contains, whereas GetTreeViewItem
                                    // compares references with ==.
                                    if (items.Contains(subContainer.DataContext))
                                    {
                                        hasSubChildAlready = true;
                                        foundTreeViewItems.Add(subContainer);
                                    }
                                }
                            }
                        }
                    }
                    //None of the objects is under this TreeViewItem so restore its expanded state.
                    if ((container is TreeViewItem) && !hasSubChildAlready)
                    {
                        ((TreeViewItem)container).IsExpanded = wasExpanded;
                    }
                    return foundTreeViewItems;
                }
                return null;
            }
            else
            {
                throw new NotImplementedException("GetTreeViewItems is not fully implemented yet!");
            }
        }

        /// <summary>
        /// A depth-first, pre-order search that returns the first visual descendant of type T. Each
        /// child is tested before its own children, and no templates are applied on the way.
        /// </summary>
        private T FindVisualChild<T>(Visual visual) where T : Visual
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(visual); i++)
            {
                Visual child = (Visual)VisualTreeHelper.GetChild(visual, i);
                if (child != null)
                {
                    T correctlyTyped = child as T;
                    if (correctlyTyped != null)
                    {
                        return correctlyTyped;
                    }
                    T descendent = FindVisualChild<T>(child);
                    if (descendent != null)
                    {
                        return descendent;
                    }
                }
            }
            return null;
        }
    }
}
