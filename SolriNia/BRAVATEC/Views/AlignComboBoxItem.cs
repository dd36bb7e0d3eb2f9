/*
 * Pairs a display name with an Align value for use as a combo box entry, with ready-made entries
 * for Left, Center and Right.
 */
namespace SolriNia.BRAVATEC.Views
{
    public class AlignComboBoxItem
    {
        public AlignComboBoxItem(string name, Align type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }
        public Align Type { get; private set; }
    }

    public static class AlignComboBoxItems
    {
        /// <summary>
        /// Each read of these properties builds a new instance, so two reads of Left are separate
        /// objects. Comparing them by reference finds them unequal.
        /// </summary>
        public static AlignComboBoxItem Left
        {
            get
            {
                return new AlignComboBoxItem("Left", Align.Left);
            }
        }

        public static AlignComboBoxItem Center
        {
            get
            {
                return new AlignComboBoxItem("Center", Align.Center);
            }
        }

        public static AlignComboBoxItem Right
        {
            get
            {
                return new AlignComboBoxItem("Right", Align.Right);
            }
        }
    }
}
