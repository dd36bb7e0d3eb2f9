/*
 * Declares a build item that also exposes a length value.
 */
using SolriNia.BuildData;
using DalreLor;

namespace SolriNia.BuildStructure.Interfaces
{
    public interface IBuildBar : IBuildItem
    {
        double Length();
    }
}
