using System.Collections.Generic;
using System.Windows.Controls;
using SolriNia.BRAVATEC.Views;
using SolriNia.Models.AthProject;
using SolriNia.VMs.ProjectTree;

namespace SolriNia.Helpers
{
    /// <summary>
    /// Ansichten der Eigenschaften-Palette (AthItemPropsView) fuer den aktiven Eintrag des
    /// Projektbrowsers: ein Abschnitt mit seiner Beschriftung und, fuer Positionen, je eine Zeile
    /// pro Eigenschaft (Item.DataProps).
    /// </summary>
    public static class ItemPropsViewFactory
    {
        public static IList<UserControl> GenerateViewList(TreeItemVM activeItem)
        {
            if (activeItem == null)
                return null;

            IList<UserControl> views = new List<UserControl>();
            StackPanel lines = new StackPanel();
            views.Add(new ItemPropView() { Header = activeItem.Label, Content = lines });

            Item item = (activeItem.Model.IsReference ? activeItem.Model.ReferencedItem : activeItem.Model) as Item;
            if (item != null)
            {
                foreach (ItemDataProp prop in item.DataProps)
                    lines.Children.Add(new LabeledItemView() { Label = prop.Name, Content = new TextBlock() { Text = prop.Value } });
            }
            return views;
        }
    }
}
