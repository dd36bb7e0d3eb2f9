// Stand-in for the old Xbim toolkit's model layer (Xbim.XbimExtensions): the in-memory IFC model
// that NetBase's export fills (New<T>, the default owner histories, transactions) and the ISO 10303-21
// (STEP) writer behind XbimDocument.Save. Only the members NetBase calls are public.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Xbim.Ifc;
using Xbim.Ifc.ActorResource;
using Xbim.Ifc.Kernel;
using Xbim.Ifc.UtilityResource;

namespace Xbim.Ifc
{
    /// <summary>Every IFC entity of the model; the STEP writer asks it for its attributes in schema order.</summary>
    public abstract class IfcBaseEntity
    {
        internal int EntityLabel;
        internal abstract object[] StepValues();
    }

    /// <summary>A STEP enumeration value (.NAME.) that has no enum type of its own here.</summary>
    internal sealed class StepEnum
    {
        internal StepEnum(string name) { Name = name; }
        internal readonly string Name;
        internal static readonly StepEnum NotDefined = new StepEnum("NOTDEFINED");
    }

    /// <summary>A value written with its type name, as a SELECT attribute needs: IFCLABEL('x').</summary>
    internal sealed class StepTyped
    {
        internal StepTyped(string type, object value) { Type = type; Value = value; }
        internal readonly string Type;
        internal readonly object Value;
    }

    /// <summary>An attribute that a subtype redeclares as derived; written as *.</summary>
    internal sealed class StepDerived
    {
        internal static readonly StepDerived Value = new StepDerived();
    }

    internal static class StepWriter
    {
        const string GuidChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";

        /// <summary>IfcGloballyUniqueId: the 128 bits of a new GUID in 22 characters of 6 bits (the first holds 2).</summary>
        internal static string NewGlobalId()
        {
            byte[] b = Guid.NewGuid().ToByteArray();
            // Byte order of the GUID's text form (its first three fields are stored little-endian).
            byte[] n = { b[3], b[2], b[1], b[0], b[5], b[4], b[7], b[6], b[8], b[9], b[10], b[11], b[12], b[13], b[14], b[15] };
            ulong hi = 0, lo = 0;
            for (int i = 0; i < 8; i++) { hi = (hi << 8) | n[i]; lo = (lo << 8) | n[i + 8]; }
            char[] id = new char[22];
            for (int i = 21; i >= 0; i--)
            {
                id[i] = GuidChars[(int)(lo & 63)];
                lo = (lo >> 6) | (hi << 58);
                hi >>= 6;
            }
            return new string(id);
        }

        internal static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\'') sb.Append("''");
                else if (c == '\\') sb.Append("\\\\");
                else if (c >= 32 && c <= 126) sb.Append(c);
                else sb.Append("\\X2\\").Append(((int)c).ToString("X4")).Append("\\X0\\");
            }
            return sb.ToString();
        }

        internal static string Real(double d)
        {
            string r = d.ToString("R", CultureInfo.InvariantCulture);
            if (r.IndexOf('.') < 0)
            {
                int e = r.IndexOfAny(new[] { 'E', 'e' });
                r = e < 0 ? r + "." : r.Insert(e, ".");
            }
            return r;
        }

        internal static string Format(object v)
        {
            switch (v)
            {
                case null: return "$";
                case StepDerived _: return "*";
                case string s: return "'" + Escape(s) + "'";
                case bool b: return b ? ".T." : ".F.";
                case Enum e: return "." + e + ".";
                case StepEnum e: return "." + e.Name + ".";
                case StepTyped t: return t.Type + "(" + Format(t.Value) + ")";
                case int i: return i.ToString(CultureInfo.InvariantCulture);
                case double d: return Real(d);
                case IfcBaseEntity ent: return "#" + ent.EntityLabel;
                case IEnumerable list: return "(" + string.Join(",", list.Cast<object>().Select(Format)) + ")";
                default: throw new ArgumentException("no STEP form for " + v.GetType().Name);
            }
        }

        internal static string Line(IfcBaseEntity ent)
        {
            return "#" + ent.EntityLabel + "=IFC" + ent.GetType().Name.Substring(3).ToUpperInvariant()
                 + "(" + string.Join(",", ent.StepValues().Select(Format)) + ");";
        }

        internal static void Write(TextWriter w, IEnumerable<IfcBaseEntity> entities, string fileName, string viewDefinition,
                                   string author, string organization, string originatingSystem)
        {
            w.NewLine = "\n";
            w.WriteLine("ISO-10303-21;");
            w.WriteLine("HEADER;");
            w.WriteLine("FILE_DESCRIPTION((" + Format(viewDefinition) + "),'2;1');");
            w.WriteLine("FILE_NAME(" + string.Join(",", new object[] {
                Path.GetFileName(fileName), DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                new[] { author }, new[] { organization }, "stubs/Xbim", originatingSystem, "" }.Select(Format)) + ");");
            w.WriteLine("FILE_SCHEMA(('IFC2X3'));");
            w.WriteLine("ENDSEC;");
            w.WriteLine("DATA;");
            foreach (IfcBaseEntity ent in entities) w.WriteLine(Line(ent));
            w.WriteLine("ENDSEC;");
            w.WriteLine("END-ISO-10303-21;");
        }
    }
}

namespace Xbim.XbimExtensions
{
    public enum ValidationFlags { Properties }

    /// <summary>An aggregate attribute of an entity (LIST/SET in the schema).</summary>
    public class StepList<T> : List<T>
    {
        /// <summary>
        /// In this stub Add_Reversible only appends. In Xbim it also records the change with the
        /// open transaction, so the change can be undone.
        /// </summary>
        public void Add_Reversible(T item) { Add(item); }
    }

    /// <summary>Changes are applied as they are made; disposing the transaction keeps them.</summary>
    public sealed class XbimReadWriteTransaction : IDisposable
    {
        /// <summary>
        /// Dispose does nothing in this stub, so every change stays. In Xbim a read-write
        /// transaction disposed without Commit rolls its changes back.
        /// </summary>
        public void Dispose() { }
    }

    public interface IModel
    {
        T New<T>() where T : IfcBaseEntity, new();
        T New<T>(Action<T> init) where T : IfcBaseEntity, new();
        XbimReadWriteTransaction BeginTransaction(string name);
        IfcProject IfcProject { get; }
        IfcPersonAndOrganization DefaultOwningUser { get; }
        IfcApplication DefaultOwningApplication { get; }
        IfcOwnerHistory OwnerHistoryAddObject { get; }
        IfcOwnerHistory OwnerHistoryModifyObject { get; }
    }

    internal sealed class XbimModel : IModel
    {
        internal readonly List<IfcBaseEntity> Entities = new List<IfcBaseEntity>();
        /// <summary>The owner history that each new IfcRoot gets.</summary>
        internal IfcOwnerHistory CurrentOwnerHistory;

        public T New<T>() where T : IfcBaseEntity, new()
        {
            T ent = new T();
            Entities.Add(ent);
            ent.EntityLabel = Entities.Count;
            if (ent is IfcRoot root)
            {
                root.GlobalId = StepWriter.NewGlobalId();
                root.OwnerHistory = CurrentOwnerHistory;
            }
            return ent;
        }

        public T New<T>(Action<T> init) where T : IfcBaseEntity, new()
        {
            T ent = New<T>();
            init(ent);
            return ent;
        }

        public XbimReadWriteTransaction BeginTransaction(string name) { return new XbimReadWriteTransaction(); }

        public IfcProject IfcProject { get; internal set; }
        public IfcPersonAndOrganization DefaultOwningUser { get; internal set; }
        public IfcApplication DefaultOwningApplication { get; internal set; }
        public IfcOwnerHistory OwnerHistoryAddObject { get; internal set; }
        public IfcOwnerHistory OwnerHistoryModifyObject { get; internal set; }

        internal IfcOwnerHistory NewOwnerHistory(string changeAction)
        {
            return New<IfcOwnerHistory>(h =>
            {
                h.OwningUser = DefaultOwningUser;
                h.OwningApplication = DefaultOwningApplication;
                h.ChangeAction = new StepEnum(changeAction);
                h.CreationDate = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            });
        }
    }
}
