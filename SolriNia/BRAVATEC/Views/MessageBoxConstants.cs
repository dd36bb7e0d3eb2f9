/*
 * Supplies the icons for the confirm, message and error boxes. Each Image read builds a new
 * BitmapImage from the URI that ResourceGetter.ByAssembly.Uri gives for the matching resource, so
 * nothing is cached between reads.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using SolriNia.BRAVATEC.Application;
using Res = SolriNia.BRAVATEC.Properties.Resources;

namespace SolriNia.BRAVATEC.Views
{
    internal class MessageBoxConstants
    {
        internal static class Confirm
        {
            public static BitmapImage Image
            {
                get
                {
                    return new BitmapImage(ResourceGetter.ByAssembly.Uri(Res.Confirm));
                }
            }
        }


        internal static class Message
        {
            public static BitmapImage Image
            {
                get
                {
                    return new BitmapImage(ResourceGetter.ByAssembly.Uri(Res.Message));
                }
            }
        }


        internal static class Error
        {
            public static BitmapImage Image
            {
                get
                {
                    return new BitmapImage(ResourceGetter.ByAssembly.Uri(Res.Error));
                }
            }
        }
    }
}
