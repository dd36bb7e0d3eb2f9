/*
 * Declares a visual object that can produce item data, fill a bounding box through its min and max
 * corners, and supply a thumbnail image.
 */
using SolriNia.BuildData;
using DalreLor;
using System.Windows.Media.Imaging;

namespace SolriNia.BuildStructure.Interfaces
{
    public interface IVisualObject
    {
        #region methods
        CItemData GenerateItemData();
        void GetBBox(ref Point3d min, ref Point3d max);
        BitmapImage Thumbnail();
        #endregion
    }
}
