using DalreLor;

namespace SolriNia.BuildData
{
    /// <summary>
    /// The data of a drawing object that a build item is initialised from (IVisualObject.GenerateItemData):
    /// the object's database key and its data record, read by key.
    /// </summary>
    public class CItemData
    {
        private readonly string _DBKey;
        private readonly DataItem _Data;

        public CItemData(string DBKey, DataItem Data)
        {
            _DBKey = DBKey;
            _Data = Data ?? new DataItem();
        }

        public string DBKey
        {
            get { return _DBKey; }
        }

        /// <summary>
        /// Reads a number; false (and the value unchanged) where the record has no such key.
        /// The callers pass true for the keys the item needs and false for the optional ones.
        /// </summary>
        public bool Get(string Key, ref double Value, bool Required)
        {
            return _Data.get(Key, ref Value);
        }

        /// <summary>
        /// Reads a text; false (and the text unchanged) where the record has no such key.
        /// </summary>
        public bool GetTXT(string Key, ref string Value, bool Required)
        {
            return _Data.get(Key, ref Value);
        }
    }

    /// <summary>
    /// Item data of a piece, which carries its length directly.
    /// </summary>
    public class CPieceItemData : CItemData
    {
        public CPieceItemData(string DBKey, DataItem Data, double Length) : base(DBKey, Data)
        {
            Lenght = Length;
        }

        public double Lenght { get; }
    }
}
