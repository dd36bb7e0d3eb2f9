/*
 * Adds or removes many items at once. It raises one Count and indexer change and one Reset
 * notification instead of an event per item, so bound views rebuild once.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace NetBase.ExtendedData
{
    /// <summary>
    /// ObservableCollection, die mehrere Elemente auf einmal aufnimmt oder entfernt und danach nur
    /// eine Aenderung (Reset) meldet.
    /// </summary>
    public class RangeObservableCollection<T> : ObservableCollection<T>
    {
        public void AddRange(IEnumerable<T> items)
        {
            // Writing to Items skips the per-item events that Add would raise. A single reset
            // follows, even for an empty sequence.
            foreach (T item in items)
                Items.Add(item);
            NotifyReset();
        }

        public void RemoveRange(IEnumerable<T> items)
        {
            // The items are copied first, so a sequence that enumerates this collection is not
            // changed while it is being read.
            foreach (T item in new List<T>(items))
                Items.Remove(item);
            NotifyReset();
        }

        void NotifyReset()
        {
            // The same property names that ObservableCollection raises itself are used, so
            // bindings on Count and on the indexer refresh.
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
