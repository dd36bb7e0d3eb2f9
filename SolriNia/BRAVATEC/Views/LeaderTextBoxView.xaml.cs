/*
 * Makes a vertical list of text boxes, one per Item in the view model's Items collection, behave
 * like the lines of one document. The PreviewKeyDown handler does four things: Backspace at the
 * start of a line merges it into the nearest editable line above, Return splits a line at the
 * caret, and Up and Down move between lines. Focus moves by keyboard traversal rather than by
 * finding the target box, and the caret is then placed in whichever TextBox receives focus.
 */
using SolriNia.BRAVATEC.VMs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// LeaderTextBoxView.xaml の相互作用ロジック
    /// </summary>
    public partial class LeaderTextBoxView : UserControl
    {
        public LeaderTextBoxView()
        {
            InitializeComponent();
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // Each TextBox is bound to one Item, and the control itself is bound to the view model
            // that owns the collection.
            Item item = (Item)textBox.DataContext;
            var vm = (LeaderTextBoxVM)
            DataContext;
            var collection = vm.Items;
            var index = collection.IndexOf(item);

            // Merging only happens with the caret at position 0, no selection, and some editable
            // item above.
            if (e.Key == Key.Back && textBox.SelectionStart == 0 &&
                textBox.SelectionLength == 0 && index > 0 && HasEditableItemBefore(collection, index))
            {
                var text = item.Text;
                var item0 = GetEditableItemBefore(collection, index);
                // The old length is the join point. For example, "ab" plus "cd" gives "abcd", and
                // the caret goes to 2.
                var length0 = item0.Text.Length;
                item0.Text += text;

                // 再描画を行う
                UpdateLayout();
                MoveFocusUp(length0);

                // The item is removed only after focus has left its box.
                vm.RemoveCommand.Execute(item);

                // Marking the key handled stops the TextBox from also applying the Backspace.
                e.Handled = true;
            }

            if (e.Key == Key.Return)
            {
                // Splitting "abcd" with the caret at 1 keeps "a" here and gives "bcd" to the new
                // line.
                string text0 = item.Text.Substring(0, textBox.CaretIndex);
                string text1 = item.Text.Substring(textBox.CaretIndex);

                vm.InsertAfterCommand.Execute(item);
                item.Text = text0;

                // This reads the inserted item at index + 1.
                var item1 = collection.ElementAt(index + 1);
                item1.Text = text1;

                MoveFocusDown(0);
            }

            if (e.Key == Key.Up)
            {
                // The caret column is kept, but it is clamped to the neighbour's length. For
                // example, caret 5 over a 3-character line lands at 3.
                var caretIndex = textBox.CaretIndex;
                if (index != 0)
                {
                    var item0 = collection.ElementAt(index - 1);
                    var length0 = item0.Text.Length;
                    if (caretIndex > length0)
                    {
                        MoveFocusUp(length0);
                        return;
                    }

                    MoveFocusUp(caretIndex);
                }
            }

            if (e.Key == Key.Down)
            {
                var caretIndex = textBox.CaretIndex;
                if (index < collection.Count - 1)
                {
                    var item0 = collection.ElementAt(index + 1);
                    var length0 = item0.Text.Length;
                    if (caretIndex > length0)
                    {
                        MoveFocusDown(length0);
                        return;
                    }

                    MoveFocusDown(caretIndex);
                }
            }
        }

        /// <summary>
        /// This scans backwards from index - 1 down to 0.
        /// </summary>
        private bool HasEditableItemBefore(ICollection<Item> collection, int index)
        {
            for (; index > 0; index--)
            {
                var item = collection.ElementAt(index - 1);
                if (item.IsEditable)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This uses the same backward scan and returns null when nothing is editable. The caller
        /// checks HasEditableItemBefore first.
        /// </summary>
        private Item GetEditableItemBefore(ICollection<Item> collection, int index)
        {
            for (; index > 0; index--)
            {
                var item = collection.ElementAt(index - 1);
                if (item.IsEditable)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// 上のテキストボックスにフォーカスを移動させる
        /// </summary>
        /// <param name="caretIndex"></param>
        private void MoveFocusUp(int caretIndex)
        {
            MoveFocus(FocusNavigationDirection.Up, caretIndex);
        }

        /// <summary>
        /// 下のテキストボックスにフォーカスを移動させる
        /// </summary>
        /// <param name="caretIndex"></param>
        private void MoveFocusDown(int caretIndex)
        {
            MoveFocus(FocusNavigationDirection.Down, caretIndex);
        }

        /// <summary>
        /// 指定した方向のテキストボックスにフォーカスを移動させる
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="caretIndex"></param>
        private void MoveFocus(FocusNavigationDirection direction, int caretIndex)
        {
            // The focused box is captured before the layout pass, so traversal starts from it.
            TextBox tb0 = Keyboard.FocusedElement as TextBox;

            // 再描画を行う
            UpdateLayout();

            tb0.MoveFocus(new TraversalRequest(direction));
            TextBox tb1 = Keyboard.FocusedElement as TextBox;

            // The caret is set only if focus actually landed on a TextBox.
            if (tb1 != null)
            {
                // カーソル位置を変更する
                tb1.CaretIndex = caretIndex;
            }
        }
    }
}
