/*
 * Static helpers: MapCar projects an array element by element, LabelFormatVal turns a number into
 * display text by type tag and format, and objGenObjPropSync copies a stored object-property set
 * over a target. For types in group0 the target is a configuration entry. For types in group1 it
 * is the generic data of the object chosen by editObj. In both cases the property set is found
 * under "*ATH_OBJ_PROP*" by the key objKey yields, merged in with mergeFrom and written back.
 */
using System;
using System.Collections.Generic;
using DalreLor;
using static DalreLor.Main;


namespace SolriNia
{
	public class Methods
	{
		/// <summary>
		/// Applies func to each element in index order and returns a new array of the same length.
		/// An empty input gives an empty array.
		/// </summary>
		static public TOut[] MapCar<TIn, TOut>( TIn[] mapArray, Func<TIn, TOut> func)
		{
			List<TOut> temp = new List<TOut>();
			for (var i = 0; i < mapArray.Length; i++)
				temp.Add(func(mapArray[i]));
			return temp.ToArray();
		}

		/// <summary>
		/// "kInt" truncates through the int cast, so 2.9 gives "2". "kFloat" uses the precision
		/// resolved by precision(). "kAngle" converts with gDeg and appends a degree sign. Any
		/// other tag leaves s untouched unless format is kDfixz.
		/// </summary>
		static public void LabelFormatVal( ref string s, double d, string type, int prec, lFormat format, bool nullVisible = true)
		{
			if (type == "kInt")
				s = ((int)d).ToString();
			else if (type == "kFloat")
			{
				prec = precision(prec, lUnit.kUnsignedUnit, format);
				lFormat valFormat = format;
				if (format == lFormat.kDfcm)
				{
					prec = Math.Min(8, prec);
					// Values too small for this precision switch to fixed format. With prec 3 the
					// threshold is 1/8 = 0.125, so 0.1 uses kDfix, while 0.2 and 0 keep kDfcm.
					if (Math.Abs(d) > 0d && Math.Abs(d) < 1.0 / (1 << prec))
						valFormat = lFormat.kDfix;
				}
				else if (format == lFormat.kDfcmz)
				{
					prec = Math.Min(8, prec);
					if (Math.Abs(d) > 0d && Math.Abs(d) < 1.0 / (1 << prec))
						valFormat = lFormat.kDfixz;
				}
				cplRtoS(ref s, d, valFormat, prec);
			}
			else if (type == "kAngle")
			{
				cplRtoS(ref s, gDeg(d), lFormat.kDfixz, prec);
				s += "°";
			}

			// For kDfixz the text is rebuilt, replacing any earlier result. nullVisible picks '0'
			// or '#' per digit, so prec 2 gives "{0:0.00}" or "{0:0.##}".
			if (format == lFormat.kDfixz)
			{
				string fmt = "{0:0.";
				for (var i = 0; i < prec; i++)
					fmt += nullVisible ? "0" : "#";
				fmt += "}";

				s = string.Format(fmt, type == "kAngle" ? gDeg(d) : d);

				if (type == "kAngle")
					s += "°";
			}
		}

		static public void objGenObjPropSync(string type)
		{
			string[] group0 = new string[0];
			group0 = CplArray.Append(group0, "DRILL");
			group0 = CplArray.Append(group0, "OUTLINE");
			group0 = CplArray.Append(group0, "EXTR");

			object[] path = new object[0];
			if (type == "DRILL")
			{
				path = new object[] { "*HZ_DRILL*" };
			}
			else
				if (type == "OUTLINE")
			{
				path = new object[] { "*OUTL*" };
			}
			else
				if (type == "EXTR")
			{
				path = new object[] { "*EXTR*", "DATA" };
			}

			string[] group1 = new string[0];
			group1 = CplArray.Append(group1, "SHELL");
			group1 = CplArray.Append(group1, "WALL");
			group1 = CplArray.Append(group1, "FRONT");

			if (CplArray.Contains(group0, type))
			{
				if (path.Length > 0)
				{
					DataItem cfg = cfgGet(path);
					string key = objKey(cfg, 3);
					DataItem item = cfgGet(new object[] { "*ATH_OBJ_PROP*", key });
					if (item != null)
					{
						cfg.mergeFrom(item, true);
						cfgSet(path, cfg);
					}

				}
			}
			else
				if (CplArray.Contains(group1, type))
			{
				Ename e = new Ename();
				DtaFilePointer pGen = new DtaFilePointer();
				if (editObj(ref e, type))
				{
					pGen = DtaFilePointer.open(DtaType.kXref, DtaFilePointer.kReadWrite, e);
				}

				DataItem item = pGen.get();
				string key = objKey(item, 3);
				// Falls back to the type name, so "WALL" looks up "*ATH_OBJ_PROP*","WALL".
				if (key == null || key.Length == 0)
				{
					key = type;
				}
				DataItem cfg = cfgGet(new object[] { "*ATH_OBJ_PROP*", key });
				if (cfg != null)
				{
					// For FRONT only the SETTING/LAYER sub-item receives the merged properties.
					if (type == "FRONT")
					{
						if (item != null)
						{
							DataItem layer = item.get(new object[] { "SETTING", "LAYER" });
							if (layer != null)
							{
								layer.mergeFrom(cfg, true);
								item.set(new object[] { "SETTING", "LAYER" }, layer);
							}
						}
					}
					else if (item != null)
					{
						item.mergeFrom(cfg, true);
					}
					pGen.set(item);

				}
				DtaFilePointer.close(ref pGen);
			}
		}
	}
}
