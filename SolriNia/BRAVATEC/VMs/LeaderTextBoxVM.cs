/*
 * Edits the TXT attribute, an array of strings read and written through an AttributeMgr, as an
 * observable list of Item objects. The constructor hooks collection changes before loading, so
 * every added item, including the loaded ones, gets its PropertyChanged wired to a handler that
 * writes the whole list back. RemoveCommand deletes an item and writes back at once.
 * InsertAfterCommand adds an empty item without writing anything.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using DalreLor;

namespace SolriNia.BRAVATEC.VMs {
    class LeaderTextBoxVM : BaseVM {
        const string TxtKey = "TXT";
        AttributeMgr m_Mgr;
        private ICommand m_RemoveCommand;
        private ICommand m_InsertAfterCommand;
        ObservableCollection<Item> m_Items;

        public LeaderTextBoxVM( AttributeMgr mgr ) {
            m_Mgr = mgr;
            // The subscription must come before PopulateItemsWithMgr; otherwise the loaded items
            // would not get their PropertyChanged handler.
            Items.CollectionChanged += ItemsCollectionChanged;
            PopulateItemsWithMgr();
        }

        void ItemsCollectionChanged( object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e ) {
            if( e.NewItems != null ) {
                foreach( Item newItem in e.NewItems ) {
                    newItem.PropertyChanged += ItemPropertyChanged;
                }
            }
            if( e.OldItems != null ) {
                foreach( Item oldItem in e.OldItems ) {
                    oldItem.PropertyChanged -= ItemPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Any edit or removal rewrites the whole TXT attribute from all items. Adding items alone
        /// does not write it back.
        /// </summary>
        private void ItemPropertyChanged( object sender, PropertyChangedEventArgs e ) {
            var translations = new List<string>();
            foreach( var item in Items ) {
                translations.Add( item.exportToString() );
            }
            // The array is written in the current list order, replacing the stored TXT value
            // completely.
            m_Mgr.att_set( TxtKey, translations.ToArray() );
        }

        public virtual ICommand RemoveCommand {
            get {
                return m_RemoveCommand ?? ( m_RemoveCommand = new RelayCommand( o =>
                {
                    Item item = o as Item;
                    if( item != null ) {
                        Items.Remove( item );
                        // Removal only unhooks the item, so the write-back is triggered by hand.
                        // The null event args are never read by the handler.
                        ItemPropertyChanged( item, null );
                    }
                } ) );
            }
        }
        public virtual ICommand InsertAfterCommand {
            get {
                return m_InsertAfterCommand ?? ( m_InsertAfterCommand = new RelayCommand( o =>
                {
                    Item item = o as Item;
                    if( item != null ) {
                        // IndexOf returns -1 for an item not in the list, which makes the insert
                        // go to the front. An item at index 2 gets the new empty item at index 3.
                        int index = Items.IndexOf( item ) + 1;
                        Items.Insert( index, new Item( "" ) );
                    }
                } ) );
            }
        }

        void PopulateItemsWithMgr() {
            // The array is passed by ref, so items are built from whatever array att_get leaves in
            // it; if it is left as is, the list stays empty.
            var translations = new string[] { };
            m_Mgr.att_get( TxtKey, ref translations );
            foreach( var translation in translations ) {
                Items.Add( new Item( translation ) );
            }
        }

        public ObservableCollection<Item> Items {
            get {
                if( m_Items == null )
                    m_Items = new ObservableCollection<Item>();
                return m_Items;
            }
            set {
                // The CollectionChanged handler attached in the constructor stays on the previous
                // collection, so items in an assigned collection are not hooked.
                this.m_Items = value;
            }
        }
    }

}
