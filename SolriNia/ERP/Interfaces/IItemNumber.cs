/*
 * Declares an item number contract with a getter, setting from a number and a source, an emptiness
 * test and an equality check.
 */
namespace SolriNia.ERP.Interfaces
{
    public interface IItemNumber
    {
        string GetValue();
        void Set(string Number, string Source);
        bool IsEmpty();
        bool IsEqual(IItemNumber Other);
    }
}
