/*
 * Declares the single Name accessor shared by build objects.
 */
namespace SolriNia.BuildStructure.Interfaces
{
    public interface IBuildObject
    {
        string Name();
    }
}
