/*
 * Holds hatch fill settings as public mutable fields and converts them to and from
 * DalreLor.HatchProp. Instances start at defaults via reset, take explicit values, or copy another
 * instance.
 */
using SolriNia;


namespace SolriNia
{
    public class HatchPropGdx
    {
        public string pattern;
        public double angle;
        public double scale;
        public bool cross;

        public HatchPropGdx()
        {
            reset();
        }
        public HatchPropGdx(string _pattern, double _angle, double _scale, bool _cross)
        {
            pattern = _pattern;
            // A zero or negative scale becomes 1.0, so -2 gives 1.0; the copy constructor and
            // FromInterface do not apply this check.
            scale = _scale > 0 ? _scale : 1.0;
            angle = _angle;
            cross = _cross;
        }

        public HatchPropGdx(HatchPropGdx hatch)
        {
            pattern = hatch.pattern;
            scale = hatch.scale;
            angle = hatch.angle;
            cross = hatch.cross;
        }

        public void reset()
        {
            pattern = "";
            scale = 1;
            angle = 0;
            cross = false;
        }

        public DalreLor.HatchProp ToInterface()
        {
            return new DalreLor.HatchProp(pattern, angle, scale, cross);
        }

        public void FromInterface(DalreLor.HatchProp hp)
        {
            hp.get(ref pattern, ref angle, ref scale, ref cross);
        }

    }
}
