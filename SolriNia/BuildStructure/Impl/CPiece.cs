/*
 * Initialises a piece from item data along one of two paths: a CPieceItemData supplies the length
 * directly, while any other item data supplies it under key LEN and also rebuilds the label from
 * the text fields N, S, E, C and L.
 */
using SolriNia.BuildData;
using SolriNia.BuildStructure.Interfaces;
using DalreLor;
using System.Resources;

namespace SolriNia.BuildStructure.Impl
{
    internal class CPiece : CBuildItemImpl, IPiece
    {
        #region constructors/destructor
        public CPiece() : base("Piece") { }
        #endregion

        #region methods IPiece
        private double _Length;
        public double Length()
        {
            return _Length;
        }
        #endregion

        #region methods CBuildItemImpl
        public override void InitFrom(CItemData aItemData)
        {
            base.InitFrom(aItemData);

            // A CPieceItemData takes the else branch, which sets only the length and leaves the
            // label as base.InitFrom left it.
            CPieceItemData pieceItemData = aItemData as CPieceItemData;
            if (pieceItemData == null)
            {
                aItemData.Get("LEN", ref _Length, true);

                string DataHolder = "";
                // Label is cleared first; N, S, E and C each get a trailing space and L does not,
                // so N=P with only L=2 also present gives "P 2".
                _Label = "";

                if(aItemData.GetTXT("N", ref DataHolder, true))
                {
                    _Label += DataHolder;
                    _Label += ' ';
                }

                if (aItemData.GetTXT("S", ref DataHolder, true))
                {
                    _Label += DataHolder;
                    _Label += ' ';
                }

                if (aItemData.GetTXT("E", ref DataHolder, true))
                {
                    _Label += DataHolder;
                    _Label += ' ';
                }

                if (aItemData.GetTXT("C", ref DataHolder, true))
                {
                    _Label += DataHolder;
                    _Label += ' ';
                }

                if (aItemData.GetTXT("L", ref DataHolder, true))
                {
                    _Label += DataHolder;
                }
            }
            else
            {
                _Length = pieceItemData.Lenght;
            }
        }
        #endregion
    }
}
