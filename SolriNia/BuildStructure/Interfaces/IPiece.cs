/*
 * Declares a build item exposing a length, the same shape as IBuildBar.
 */
using SolriNia.BuildData;
using DalreLor;

namespace SolriNia.BuildStructure.Interfaces
{
    public interface IPiece : IBuildItem
    {
        double Length();
    }
}
