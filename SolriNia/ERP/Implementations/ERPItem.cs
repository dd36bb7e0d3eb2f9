/*
 * Wraps an article number and its source system id as an IArticelItem. The item counts as empty
 * when its number is null or empty, and Number then reads as an empty string rather than null.
 */
namespace SolriNia.ERP.Implementations
{
    public class ERPItem : SolriNia.ERP.Interfaces.IArticelItem
    {
        public string Number
        {
            get
            {
                if (this.IsEmpty())
                    return "";

                return _Number;
            }
        }
        public SolriNia.ERP.Interfaces.ArticelQuantityType QuantityType { get { return _QuantityType; } }

        private string _Number = "";
        private string _Source = "";
        private SolriNia.ERP.Interfaces.ArticelQuantityType _QuantityType;

        public ERPItem(string aNumber, string aSource)
        {
            _Number = aNumber;
            _Source = aSource;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(_Number);
        }
    }
}
