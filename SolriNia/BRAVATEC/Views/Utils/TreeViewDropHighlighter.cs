using System.Windows;
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views.Utils {
    /// <summary>
    /// Helper class to highlight TreeView drag drop event.
    /// </summary>
    internal class TreeViewDropHighlighter {
        // Keep track of current drop target.
        static private TreeViewItem m_currentItem = null;

        // Flag to determine whether current target is valid.
        static private bool m_dropPossible = false;

        // Custom dependency property to set with the attached property.
        static readonly private DependencyPropertyKey IsPossibleDropTargetKey =
            DependencyProperty.RegisterAttachedReadOnly("IsPossibleDropTarget", typeof( bool ),
            typeof( TreeViewDropHighlighter ),
            new FrameworkPropertyMetadata( null,
            new CoerceValueCallback( CalculateIsPossibleDropTarget ) ) );

        // Attached property to access the attached state from the TreeViewItem.
        static readonly public DependencyProperty IsPossibleDropTargetProperty =
            IsPossibleDropTargetKey.DependencyProperty;

        // Getter
        static public bool GetIsPossibleDropTarget( DependencyObject obj ) {
            return ( (bool)obj.GetValue( IsPossibleDropTargetProperty ) );
        }

        // Calculate the value of the attached property based on the state of the current
        // item and the drop possibility flag.
        static private object CalculateIsPossibleDropTarget( DependencyObject item, object value ) {
            // Only the single tracked item reports true, and only while the last drag event
            // allowed some effect; every other item coerces to false.
            if( item == m_currentItem && m_dropPossible ) {
                return ( true );
            }

            return ( false );
        }

        // Add class handlers to register interest in drop events.
        static TreeViewDropHighlighter() {
            // Attach handlers to track drop events
            EventManager.RegisterClassHandler( typeof( TreeViewItem ),
            TreeViewItem.PreviewDragEnterEvent,
            new DragEventHandler( OnDragEvent ), true );

            // Leave and Drop both reset the state, while Enter and Over share one handler that
            // re-evaluates the target.
            EventManager.RegisterClassHandler( typeof( TreeViewItem ),
            TreeViewItem.PreviewDragLeaveEvent,
            new DragEventHandler( OnDragLeave ), true );

            EventManager.RegisterClassHandler( typeof( TreeViewItem ),
            TreeViewItem.PreviewDragOverEvent,
            new DragEventHandler( OnDragEvent ), true );

            EventManager.RegisterClassHandler( typeof( TreeViewItem ),
            TreeViewItem.PreviewDropEvent,
            new DragEventHandler( OnDropEvent ), true );
        }

        static private void OnDragEvent( object sender, DragEventArgs args ) {
            // The shared static state is guarded by locking on the property object, so every path
            // that touches m_currentItem or m_dropPossible must take this same lock.
            lock( IsPossibleDropTargetProperty ) {
                // Default to false and override if allowed.
                m_dropPossible = false;
                // If the old item was not the current drop target it should be
                // reset.
                if( m_currentItem != null ) {
                    // We must clear the reference to the m_currentItem before the invalidation
                    // is done, otherwise we will end up in a circular recalculation and
                    // coerce all the items in the tree that gets invalidated.
                    CurrentItemIsNotPossibleDropTarget();
                }
                // Check the drop effects of the source.
                if( args.Effects != DragDropEffects.None ) {
                    // There are possible drop effects.
                    m_dropPossible = true;
                }

                // This is the current target.
                var item = sender as TreeViewItem;

                // If the sender is not a TreeViewItem, the old target has still been cleared and
                // no item stays highlighted.
                if( item != null ) {
                    // Keep a local reference so we can properly clear old references.
                    m_currentItem = item;

                    // Validate the current drop target. This will invoke the calculation 
                    // of the attached property.
                    m_currentItem.InvalidateProperty( IsPossibleDropTargetProperty );
                }
            }
        }

        /// <summary>
        /// Resets the drop item and invalidates its drop state. 
        /// This method is assuming a lock is in place for the
        /// IsPossibleDropTargetProperty.
        /// </summary>
        static private void CurrentItemIsNotPossibleDropTarget() {
            // Keep a local reference to reset possible subsequent attaches
            DependencyObject obj = m_currentItem;

            // Resetting before invalidation prevents a a circular recalculation, since the 
            // evaluation method is using this reference.
            m_currentItem = null;

            // To ensure the change is registered it is important to invalidate
            // the attached property for the previous target after it has been reset.
            obj.InvalidateProperty( IsPossibleDropTargetProperty );
        }

        /// <summary>
        /// Resets the drop target.
        /// </summary>
        static private void ResetPossibleDropTarget( object sender ) {
            // On leave or drop the flag is false before the sender is made current, so
            // invalidating it coerces to false and removes the highlight.
            lock( IsPossibleDropTargetProperty ) {
                // Assuming that all drag/drop operations has to be valid drops.
                m_dropPossible = false;

                // If the old item was not the current drop target it should be
                // reset.
                if( m_currentItem != null ) {
                    // We must clear the reference to the m_currentItem before the invalidation
                    // is done, otherwise we will end up in a circular recalculation and
                    // coerce all the items in the tree that gets invalidated.
                    CurrentItemIsNotPossibleDropTarget();
                }

                // This is the new current drop target.
                var item = sender as TreeViewItem;

                if( item != null ) {
                    // Keep a local reference so we can properly clear old references.
                    m_currentItem = item;

                    // Validate the current drop target. This will invoke the calculation 
                    // of the attached property.
                    item.InvalidateProperty( IsPossibleDropTargetProperty );
                }
            }
        }

        /// <summary>
        /// A leave event still stores the sender as the current item, but it evaluates to false
        /// until the next drag event sets the flag.
        /// </summary>
        static private void OnDragLeave( object sender, DragEventArgs args ) {
            ResetPossibleDropTarget( sender );
        }

        static private void OnDropEvent( object sender, DragEventArgs args ) {
            ResetPossibleDropTarget( sender );
        }
    }
}
