/*
 * Supplies a XAML attribute value by passing Key and Default to Main.msgGet when the markup is
 * evaluated.
 */
using DalreLor;
using System;
using System.Windows.Markup;

namespace SolriNia.BRAVATEC.Views
{
    public class Localize : MarkupExtension
    {
        public Localize()
        {
        }

        public string Key { get; set; }

        public string Default { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return Main.msgGet(Key, Default);
        }
    }
}
