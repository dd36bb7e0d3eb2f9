/*
 * Shows a Gdx graphic through the DisplayImage element: assigning Graphic hands the new value to
 * DisplayImage and zooms it to its extents.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolriNia.BRAVATEC.Views
{
    /// <summary>
    /// Interaction logic for GdxView.xaml
    /// </summary>
    public partial class GdxView : UserControl
    {
        public GdxView()
        {
            InitializeComponent();
        }


        // Using a DependencyProperty as the backing store for Graphic.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty GraphicProperty =
            DependencyProperty.Register("Graphic",
                typeof(Gdx),
                typeof(GdxView),
                new FrameworkPropertyMetadata(
                    new PropertyChangedCallback(GraphicChangedCallback),
                    new CoerceValueCallback(GraphicValueCallback)));

        public Gdx Graphic
        {
            get { return (Gdx)GetValue(GraphicProperty); }
            set { SetValue(GraphicProperty, value); }
        }

        /// <summary>
        /// The property is registered only for GdxView, so d is a GdxView here. SetGdx runs before
        /// zoomExtents so that the zoom fits the new graphic.
        /// </summary>
        private static void GraphicChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GdxView self = d as GdxView;
            self.DisplayImage.SetGdx((Gdx)e.NewValue);
            self.DisplayImage.zoomExtents();
        }

        /// <summary>
        /// Never alters the value: it returns baseValue unchanged and only calls zoomExtents on
        /// DisplayImage when the value is non-null.
        /// </summary>
        private static object GraphicValueCallback(DependencyObject d, object baseValue)
        {
            if (baseValue != null)
            {
                GdxView self = d as GdxView;
                self.DisplayImage.zoomExtents();
            }
            return baseValue;
        }
    }
}
