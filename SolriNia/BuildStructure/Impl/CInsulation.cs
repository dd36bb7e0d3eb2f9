/*
 * Builds an insulation item from item data: a thickness is read under key D, start and end
 * thicknesses under S and E fall back to that thickness when missing, and the label is rebuilt
 * from the text fields N, V, E and U.
 */
using SolriNia.BuildData;
using SolriNia.BuildStructure.Interfaces;
using DalreLor;
using System.Resources;

namespace SolriNia.BuildStructure.Impl
{
    internal class CInsulation : CBuildItemImpl, IInsulation
    {
        public CInsulation() : base("Insulation") { }
        #region methods IInsulation
        private double _Thickness;
        public double Thickness()
        {
            return _Thickness;
        }

        private double _ThicknessStart;
        public double ThicknessStart()
        {
            return _ThicknessStart;
        }

        private double _ThicknessEnd;
        public double ThicknessEnd()
        {
            return _ThicknessEnd;
        }
        #endregion

        #region methods CBuildItemImpl
        public override void InitFrom(CItemData aItemData)
        {
            base.InitFrom(aItemData);
            aItemData.Get("D", ref _Thickness, true);

            // Get reports false when S is absent, so start thickness copies D; for example D=50
            // with no S gives ThicknessStart 50.
            if(!aItemData.Get("S", ref _ThicknessStart, false))
            {
                _ThicknessStart = _Thickness;
            }

            if(!aItemData.Get("E", ref _ThicknessEnd, false))
            {
                _ThicknessEnd = _Thickness;
            }

            string dataholder = "";
            // Label is reset before assembly so a repeated InitFrom does not append to an old
            // label; N and V get a trailing space while E and U are joined directly, so N=A, V=B,
            // E=C, U=D yields "A B CD".
            _Label = "";

            if(aItemData.GetTXT("N", ref dataholder, true))
            {
                _Label += dataholder;
                _Label += ' ';
            }

            if(aItemData.GetTXT("V", ref dataholder, true))
            {
                _Label += dataholder;
                _Label += ' ';
            }

            if (aItemData.GetTXT("E", ref dataholder, true))
            {
                _Label += dataholder;
            }

            if (aItemData.GetTXT("U", ref dataholder, true))
            {
                _Label += dataholder;
            }
        }
        #endregion
    }
}
