/*
 * Rebuilds a panel of property controls whenever the "ActiveItem" of the current data context
 * changes. Each time DataContext changes, the handler is detached from the old view model, the
 * panel is emptied, and the handler is attached to the new one. A synthetic "ActiveItem"
 * notification is then raised so the panel fills at once. For each change, ItemPropsViewFactory
 * supplies the controls for the browser view model's active item and they are added to _Panel.
 * Clearing moves focus off the focused child and unbinds every removed control.
 */
using SolriNia.Helpers;
using SolriNia.VMs;
using NetBase.Views;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SolriNia.Views
{
    /// <summary>
    /// Interaktionslogik für ItemPropsView.xaml
    /// </summary>
    public partial class AthItemPropsView : UserControl
    {
        /// <summary>
        /// The view model currently subscribed to, kept so its PropertyChanged handler can be
        /// removed when DataContext changes again.
        /// </summary>
        INotifyPropertyChanged _vm;

        public AthItemPropsView()
        {
            InitializeComponent();
            this.DataContextChanged += (sender, args) =>
            {
                SubscribeToVMChanges(args.NewValue as INotifyPropertyChanged);
            };
        }

        private void SubscribeToVMChanges(INotifyPropertyChanged vm)
        {
            if (_vm != null)
            {
                _vm.PropertyChanged -= ItemChanged;
                ClearChildren();
            }

            _vm = vm;
            if (vm != null)
            {
                vm.PropertyChanged += ItemChanged;
                // Raised by hand so the panel reflects the new view model's current item without
                // waiting for its next change.
                ItemChanged(vm, new PropertyChangedEventArgs("ActiveItem"));
            }
        }

        private void ItemChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveItem")
            {
                // Only an AthProjectBrowserVM sender is handled; any other data context keeps its
                // subscription but never fills the panel.
                AthProjectBrowserVM cvs = sender as AthProjectBrowserVM;
                if (cvs != null)
                {
                    ClearChildren();
                    IList<UserControl> _childs = ItemPropsViewFactory.GenerateViewList(cvs.ActiveItem);
                    // A null list leaves the panel empty, since it was already cleared above.
                    if (_childs != null)
                    {
                        foreach (UserControl ctrl in _childs)
                        {
                            _Panel.Children.Add(ctrl);
                        }
                    }
                }
            }
        }

        private void ClearChildren()
        {
            // Focus is taken off a focused child first, so focus does not stay on a control that
            // is about to be removed.
            Control c = System.Windows.Input.FocusManager.GetFocusedElement(this) as Control;
            if (c != null)
            {
                WPFHelper.UnfocusElement(c);
            }

            UserControl ctrl_temp = null;
            foreach(var ctrl in _Panel.Children)
            {
                ctrl_temp = ctrl as UserControl;
                if(ctrl_temp != null)
                {
                    // Nulling DataContext detaches each removed control's bindings from the
                    // previous item.
                    ctrl_temp.DataContext = null;
                }
            }

            this._Panel.Children.Clear();
        }
    }
}
