/*
 * Makes VirtualizingStackPanel's protected BringIndexIntoView callable from outside, so an item
 * can be scrolled into view by its index.
 */
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views {
    internal class MyVirtualizingStackPanel : VirtualizingStackPanel {
        public void BringIntoView( int index ) {
            BringIndexIntoView( index );
        }
    }
}
