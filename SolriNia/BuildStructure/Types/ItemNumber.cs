/*
 * Holds an item number together with its source text, and both can be replaced through Set.
 * IsEmpty is true only when both strings are null or empty, so a number whose source alone is set
 * does not count as empty.
 */
using SolriNia.BuildStructure.Interfaces;
using System;

namespace SolriNia.BuildStructure.Types
{
    public class ItemNumber
    {
        /// <summary>
        /// Source defaults to an empty string, so new ItemNumber("") reports IsEmpty as true.
        /// </summary>
        public ItemNumber(string Number, string Source = "")
        {
            _Number = Number;
            _Source = Source;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(this._Number) && string.IsNullOrEmpty(this._Source);
        }

        public string Value(bool Full = false)
        {
            if (Full)
            {
                throw new Exception("Not implemented yet");
            }

            return this._Number;
        }

        public void Set(string Number, string Source = "")
        {
            _Number = Number;
            _Source = Source;
        }

        #region members
        private string _Number;
        private string _Source;
        #endregion
    }
}
