/*
 * Declares an internal build item that exposes a thickness plus separate start and end
 * thicknesses.
 */
using SolriNia.BuildData;
using DalreLor;

namespace SolriNia.BuildStructure.Interfaces
{
    internal interface IInsulation : IBuildItem
    {
        double Thickness();
        double ThicknessStart();
        double ThicknessEnd();
    }
}
