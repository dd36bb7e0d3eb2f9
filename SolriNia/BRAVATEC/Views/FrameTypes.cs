/*
 * Value types behind the label combo boxes: frame shapes, text alignment, and a fill entry pairing
 * a display name with a color.
 */
namespace SolriNia.BRAVATEC.Views
{
    //!< Rahmenformen einer Beschriftung (FrameComboBox); H/V: waagrecht/senkrecht
    public enum FrameTypes
    {
        /// <summary>
        /// NoType is the first member, so it is the enum's default value 0.
        /// </summary>
        NoType, Square, SquareH, SquareV, Circle, CircleH, CircleV, Rhomb, RhombH, RhombV, Hexagon, HexagonH, HexagonV, Rectangle, RectangleH, RectangleV, Slot, SlotH, SlotV, AngledSlot, AngledSlotH, AngledSlotV
    }

    //!< Textausrichtung (AlignComboBox)
    public enum Align
    {
        Left,
        Center,
        Right
    }

    //!< Eintrag der FillComboBox: Bezeichnung und Farbe
    public class ColorComboboxItem
    {
        public ColorComboboxItem(string name, DalreLor.Color color)
        {
            Name = name;
            Color = color;
        }

        public string Name { get; private set; }
        public DalreLor.Color Color { get; private set; }
    }
}
