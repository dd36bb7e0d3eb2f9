/*
 * ComboBoxItem pairs an enum value with its display text. GenericComboBoxVM builds one item per
 * member of enum T, using a Description attribute when one is present and the member name
 * otherwise, and starts with the first item selected. Selection can be set through SelectedItem or
 * SelectedValue. Only values that match an existing item are accepted, and each accepted change
 * invokes the callback before the notifications are raised.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace SolriNia.BRAVATEC.VMs {
    class ComboBoxItem<T> where T : struct, IConvertible {
        public ComboBoxItem( string name, T value ) {
            Name = name;
            Value = value;
        }
        public string Name { get; private set; }
        public T Value { get; private set; }
        public override string ToString() {
            return Name;
        }
    }
    class GenericComboBoxVM<T> : BaseVM where T : struct, IConvertible {
        ObservableCollection<ComboBoxItem<T>> m_Items;
        ComboBoxItem<T> m_SelectedItem;

        public GenericComboBoxVM( Action onSelectionChangedAction ) {
            this.OnSelectionChangedAction = onSelectionChangedAction;
            PopulateItems();
            // First throws for an enum with no members. The initial selection is written to the
            // field, so the callback does not run during construction.
            m_SelectedItem = Items.First();
        }

        private void PopulateItems() {
            Items = new ObservableCollection<ComboBoxItem<T>>();
            foreach( T item in Enum.GetValues( typeof( T ) ) ) {
                var newItem = new ComboBoxItem<T>( GetDescriptionFrom( item ), item );
                Items.Add( newItem );
            }
        }

        private string GetDescriptionFrom( T item ) {
            // The field is looked up by the member's name, and the Description attribute is read
            // from it without looking at inherited attributes.
            var fi = ( item.GetType().GetField( item.ToString() ) );
            var attributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes( typeof( System.ComponentModel.DescriptionAttribute ), false );
            if( attributes.Length > 0 ) {
                return attributes[0].Description;
            } else {
                return item.ToString();
            }
        }

        public ObservableCollection<ComboBoxItem<T>> Items {
            get {
                return m_Items;
            }

            private set {
                m_Items = value;
                NotifyPropertyChanged( "Items" );
            }
        }
        public ComboBoxItem<T> SelectedItem {
            get {
                return m_SelectedItem;
            }

            set {
                foreach( var item in Items ) {
                    // ComboBoxItem does not override Equals, so only the very instances held in
                    // Items match. Reselecting the current item still runs the callback and raises
                    // the notifications.
                    if( item.Equals( value ) ) {
                        m_SelectedItem = item;
                        OnSelectionChangedAction.Invoke();
                        NotifyPropertyChanged( "SelectedItem" );
                        NotifyPropertyChanged( "SelectedValue" );
                        break;
                    }
                }
            }
        }
        public Action OnSelectionChangedAction { get; private set; }

        public T SelectedValue {
            get {
                // SelectedItem is never null after construction, because the setter only ever
                // stores items found in Items.
                return ( SelectedItem ).Value;
            }

            set {
                foreach( var item in Items ) {
                    // A value with no matching item leaves the selection unchanged, without any
                    // error.
                    if( item.Value.Equals( value ) ) {
                        this.SelectedItem = item;
                        break;
                    }
                }
            }
        }
    }
}
