/*
 * Extends Button with three dependency properties: an image source and the flags IsActive and
 * HasDropdown, defaulting to null, false and false. The class stores these values and adds no
 * behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly.
    /// </summary>
    class ImageButton : Button
    {


        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
        /// <summary>
        /// Registered with RegisterAttached and ImageButton as owner. The instance wrapper above
        /// reads and writes it through GetValue and SetValue, like an ordinary dependency property.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.RegisterAttached("ImageSource",
                                                typeof(ImageSource),
                                                typeof(ImageButton),
                                                new UIPropertyMetadata(null));

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.RegisterAttached("IsActive",
                                                typeof(bool),
                                                typeof(ImageButton),
                                                new UIPropertyMetadata(false));

        public bool HasDropdown
        {
            get { return (bool)GetValue(HasDropdownProperty); }
            set { SetValue(HasDropdownProperty, value); }
        }
        public static readonly DependencyProperty HasDropdownProperty =
            DependencyProperty.RegisterAttached("HasDropdown",
                                                typeof(bool),
                                                typeof(ImageButton),
                                                new UIPropertyMetadata(false));
    }
}
