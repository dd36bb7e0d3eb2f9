// Stand-in for AutoCAD's drawing database (Autodesk.AutoCAD.DatabaseServices): an in-memory
// drawing whose objects have ids and handles, a block table with model space, a layer table,
// and transactions that undo their changes when aborted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead = 0, ForWrite = 1 }

    public enum DxfCode { Start = 0, LayerName = 8, Operator = -4 }

    public struct Handle
    {
        public Handle(long value) { Value = value; }
        public long Value { get; }
        public override string ToString() => Value.ToString("X");
    }

    public struct ObjectId : IEquatable<ObjectId>
    {
        private readonly long _id;
        public ObjectId(IntPtr oldId) { _id = oldId.ToInt64(); }
        public static ObjectId Null => default(ObjectId);
        public bool IsNull => _id == 0;
        public bool IsValid => DBObject.Find(this) != null;
        public bool IsErased => DBObject.Find(this)?.IsErased ?? false;
        public IntPtr OldIdPtr => new IntPtr(_id);
        public long OldId => _id;
        public Handle Handle => DBObject.Find(this)?.Handle ?? new Handle(0);
        public Database Database => DBObject.Find(this)?.Database;
        public bool Equals(ObjectId o) => _id == o._id;
        public override bool Equals(object o) => o is ObjectId id && Equals(id);
        public override int GetHashCode() => _id.GetHashCode();
        public static bool operator ==(ObjectId a, ObjectId b) => a._id == b._id;
        public static bool operator !=(ObjectId a, ObjectId b) => a._id != b._id;
        public override string ToString() => "(" + _id + ")";
    }

    public class ObjectIdCollection : List<ObjectId>
    {
        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] ids) : base(ids) { }
    }

    public class DBObjectCollection : List<DBObject> { }

    public class DBObject : IDisposable
    {
        private static readonly Dictionary<long, DBObject> _All = new Dictionary<long, DBObject>();
        private static long _NextId = 0x40000000; // apart from the engine's own object names (small numbers)

        public ObjectId ObjectId { get; private set; }
        public ObjectId OwnerId { get; internal set; }
        public Handle Handle { get; private set; }
        public Database Database { get; private set; }
        public bool IsErased { get; private set; }

        internal static DBObject Find(ObjectId id)
        {
            DBObject o;
            return _All.TryGetValue(id.OldId, out o) ? o : null;
        }

        /// <summary>Makes the object database-resident: gives it an id and a handle.</summary>
        internal ObjectId AddTo(Database db, ObjectId owner)
        {
            if (!ObjectId.IsNull) throw new Runtime.Exception("eAlreadyInDb");
            ObjectId = new ObjectId(new IntPtr(_NextId += 8));
            _All[ObjectId.OldId] = this;
            Handle = db.NextHandle();
            Database = db;
            OwnerId = owner;
            Transaction.Current?.Created(this);
            return ObjectId;
        }

        /// <summary>Takes a database-resident object out again (an aborted creation).</summary>
        internal void Remove()
        {
            _All.Remove(ObjectId.OldId);
            ObjectId = ObjectId.Null;
            Database = null;
        }

        public virtual RXClass GetRXClass() => new RXClass("AcDb" + GetType().Name, GetType().Name.ToUpperInvariant());
        /// <summary>
        /// Does nothing here; in AutoCAD it switches an object opened for read to write, while here
        /// every object is writable however it was opened.
        /// </summary>
        public void UpgradeOpen() { }
        public void Erase() { Erase(true); }
        public virtual void Erase(bool erasing) { IsErased = erasing; }

        /// <summary>A non-resident copy; for an entity, drawn or exploded without touching the original.</summary>
        public virtual object Clone()
        {
            var c = (DBObject)Snapshot();
            c.ObjectId = ObjectId.Null;
            c.Database = null;
            return c;
        }

        /// <summary>A field-by-field copy with list fields copied too, for undo and clones.</summary>
        internal object Snapshot()
        {
            object c = MemberwiseClone();
            CopyFields(this, c);
            return c;
        }

        internal void Restore(object snapshot) { CopyFields(snapshot, this); }

        private static void CopyFields(object from, object to)
        {
            for (Type t = from.GetType(); t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    if (v is IList && v.GetType().IsGenericType) v = Activator.CreateInstance(v.GetType(), v);
                    f.SetValue(to, v);
                }
        }

        public void Dispose() { }
    }

    public partial class Entity : DBObject
    {
        public string Layer { get; set; } = "0";
        public bool Visible { get; set; } = true;
        public virtual Matrix3d Ecs => Matrix3d.Identity;
        public ObjectId BlockId => OwnerId;

        public ObjectId LayerId
        {
            get
            {
                var lt = Database == null ? null : (LayerTable)DBObject.Find(Database.LayerTableId);
                return lt != null && lt.Has(Layer) ? lt[Layer] : ObjectId.Null;
            }
        }

        public virtual Extents3d GeometricExtents { get { throw new Runtime.Exception("eNullExtents"); } }
        /// <summary>
        /// Does nothing for entity types that don't override it, whereas every AutoCAD entity moves
        /// with the matrix.
        /// </summary>
        public virtual void TransformBy(Matrix3d m) { }
        public virtual void Explode(DBObjectCollection entitySet) { throw new Runtime.Exception("eNotApplicable"); }
    }

    /// <summary>An insert of a block: its entities drawn at Position, turned by Rotation and scaled.</summary>
    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
        }

        public Point3d Position { get; set; }
        public double Rotation { get; set; }
        public Scale3d ScaleFactors { get; set; } = new Scale3d(1, 1, 1);
        public ObjectId BlockTableRecord { get; }
        public string Name => (DBObject.Find(BlockTableRecord) as BlockTableRecord)?.Name;
        public override RXClass GetRXClass() => new RXClass("AcDbBlockReference", "INSERT");

        public Matrix3d BlockTransform
        {
            get
            {
                double c = Math.Cos(Rotation), s = Math.Sin(Rotation);
                Scale3d f = ScaleFactors;
                return new Matrix3d(new double[] { c * f.X, -s * f.Y, 0, Position.X, s * f.X, c * f.Y, 0, Position.Y, 0, 0, f.Z, Position.Z, 0, 0, 0, 1 });
            }
        }

        /// <summary>
        /// Only Position and Rotation follow the matrix here; a scaling matrix leaves ScaleFactors
        /// unchanged, unlike AutoCAD.
        /// </summary>
        public override void TransformBy(Matrix3d m)
        {
            Vector3d x = Vector3d.XAxis.RotateBy(Rotation, Vector3d.ZAxis).TransformBy(m);
            Position = Position.TransformBy(m);
            Rotation = Math.Atan2(x.Y, x.X);
        }

        private IEnumerable<Entity> Parts()
        {
            var btr = DBObject.Find(BlockTableRecord) as BlockTableRecord;
            return btr == null ? Enumerable.Empty<Entity>() : btr.Cast<ObjectId>().Select(DBObject.Find).OfType<Entity>().Where(e => !e.IsErased);
        }

        public override void Explode(DBObjectCollection entitySet)
        {
            foreach (Entity e in Parts())
            {
                var c = (Entity)e.Clone();
                c.TransformBy(BlockTransform);
                entitySet.Add(c);
            }
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                var ext = new Extents3d(Position, Position);
                var parts = new DBObjectCollection();
                Explode(parts);
                foreach (Entity e in parts)
                    try { ext.AddExtents(e.GeometricExtents); } catch (Runtime.Exception) { }
                return ext;
            }
        }
    }

    /// <summary>A line from StartPoint to EndPoint.</summary>
    public class Line : Entity
    {
        public Line(Point3d start, Point3d end) { StartPoint = start; EndPoint = end; }
        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }
        public override void TransformBy(Matrix3d m) { StartPoint = StartPoint.TransformBy(m); EndPoint = EndPoint.TransformBy(m); }
        public override Extents3d GeometricExtents { get { var e = new Extents3d(StartPoint, StartPoint); e.AddPoint(EndPoint); return e; } }
    }

    public struct Extents3d
    {
        private bool _set;
        public Extents3d(Point3d min, Point3d max) { MinPoint = min; MaxPoint = max; _set = true; }
        public Point3d MinPoint { get; private set; }
        public Point3d MaxPoint { get; private set; }

        public void AddPoint(Point3d p)
        {
            if (!_set) { MinPoint = MaxPoint = p; _set = true; return; }
            MinPoint = new Point3d(Math.Min(MinPoint.X, p.X), Math.Min(MinPoint.Y, p.Y), Math.Min(MinPoint.Z, p.Z));
            MaxPoint = new Point3d(Math.Max(MaxPoint.X, p.X), Math.Max(MaxPoint.Y, p.Y), Math.Max(MaxPoint.Z, p.Z));
        }

        public void AddExtents(Extents3d e)
        {
            if (!e._set) return;
            AddPoint(e.MinPoint);
            AddPoint(e.MaxPoint);
        }

        /// <summary>The box around the eight transformed corners.</summary>
        public void TransformBy(Matrix3d m)
        {
            if (!_set) return;
            Point3d a = MinPoint, b = MaxPoint;
            _set = false;
            foreach (double x in new[] { a.X, b.X })
                foreach (double y in new[] { a.Y, b.Y })
                    foreach (double z in new[] { a.Z, b.Z })
                        AddPoint(new Point3d(x, y, z).TransformBy(m));
        }
    }

    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public bool IsLocked { get; set; }
    }

    public class BlockTableRecord : SymbolTableRecord, IEnumerable
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";
        private List<ObjectId> _entities = new List<ObjectId>();
        public bool IsAnonymous => Name != null && Name.StartsWith("*") && !Name.StartsWith("*Model") && !Name.StartsWith("*Paper");

        public ObjectId AppendEntity(Entity entity)
        {
            _entities.Add(entity.AddTo(Database, ObjectId));
            return entity.ObjectId;
        }

        public IEnumerator GetEnumerator() => _entities.GetEnumerator();
    }

    public class ViewTableRecord : SymbolTableRecord
    {
        public double Width { get; set; } = 100;
        public double Height { get; set; } = 100;
        public Point3d Target { get; set; }
        public Vector3d ViewDirection { get; set; } = Vector3d.ZAxis;
    }

    public abstract class SymbolTable : DBObject, IEnumerable
    {
        private List<ObjectId> _records = new List<ObjectId>();

        private SymbolTableRecord Record(ObjectId id) => (SymbolTableRecord)DBObject.Find(id);

        public bool Has(string name) => _records.Any(id => !Record(id).IsErased && string.Equals(Record(id).Name, name, StringComparison.OrdinalIgnoreCase));

        public ObjectId this[string name]
        {
            get
            {
                foreach (ObjectId id in _records)
                    if (!Record(id).IsErased && string.Equals(Record(id).Name, name, StringComparison.OrdinalIgnoreCase)) return id;
                throw new Runtime.Exception("eKeyNotFound");
            }
        }

        /// <summary>Adds a record; a block named "*U" gets the next free anonymous name.</summary>
        public ObjectId Add(SymbolTableRecord record)
        {
            if (record.Name == "*U")
            {
                int n = 1;
                while (Has("*U" + n)) n++;
                record.Name = "*U" + n;
            }
            SymbolUtilityServices.ValidateSymbolName(record.Name, record.Name.StartsWith("*"));
            if (Has(record.Name)) throw new Runtime.Exception("eDuplicateRecordName");
            _records.Add(record.AddTo(Database, ObjectId));
            return record.ObjectId;
        }

        public IEnumerator GetEnumerator() => _records.GetEnumerator();
    }

    public class BlockTable : SymbolTable { }
    public class LayerTable : SymbolTable { }

    public static class SymbolUtilityServices
    {
        public static void ValidateSymbolName(string name, bool allowVerticalBar)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(("<>/\\\":;?,=`" + (allowVerticalBar ? "" : "|")).ToCharArray()) >= 0
                || (!allowVerticalBar && name.Contains("*")))
                throw new Runtime.Exception("eInvalidSymbolTableName");
        }
    }

    public partial class Database : IDisposable
    {
        private long _nextHandle = 0x10;

        public Database() : this(true, false) { }

        /// <summary>
        /// Builds only the block table, with model and paper space, and the layer table, with layer
        /// 0. AutoCAD's default drawing also holds linetypes, text styles and further tables;
        /// noDocument is ignored here.
        /// </summary>
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            BlockTableId = new BlockTable().AddTo(this, ObjectId.Null);
            LayerTableId = new LayerTable().AddTo(this, ObjectId.Null);
            TransactionManager = new TransactionManager();
            if (!buildDefaultDrawing) return;
            ((SymbolTable)DBObject.Find(BlockTableId)).Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
            ((SymbolTable)DBObject.Find(BlockTableId)).Add(new BlockTableRecord { Name = BlockTableRecord.PaperSpace });
            ((SymbolTable)DBObject.Find(LayerTableId)).Add(new LayerTableRecord { Name = "0" });
        }

        internal Handle NextHandle() => new Handle(_nextHandle++);

        public ObjectId BlockTableId { get; }
        public ObjectId LayerTableId { get; }
        /// <summary>
        /// Always model space here, whatever TileMode says; in AutoCAD it is the paper space block
        /// while a layout is current.
        /// </summary>
        public ObjectId CurrentSpaceId => ((SymbolTable)DBObject.Find(BlockTableId))[BlockTableRecord.ModelSpace];
        public TransactionManager TransactionManager { get; }
        public bool TileMode { get; set; } = true;

        /// <summary>The objects of this drawing that are not erased.</summary>
        internal IEnumerable<DBObject> Objects => AllObjects().Where(o => !o.IsErased);

        private IEnumerable<DBObject> AllObjects()
        {
            var bt = (SymbolTable)DBObject.Find(BlockTableId);
            foreach (ObjectId b in bt)
            {
                yield return DBObject.Find(b);
                foreach (ObjectId e in (BlockTableRecord)DBObject.Find(b)) yield return DBObject.Find(e);
            }
            foreach (ObjectId l in (SymbolTable)DBObject.Find(LayerTableId)) yield return DBObject.Find(l);
        }

        /// <summary>
        /// createIfNotFound and identifier are ignored, so an unknown handle always throws here,
        /// unlike AutoCAD, which can create an id when createIfNotFound is true.
        /// </summary>
        public ObjectId GetObjectId(bool createIfNotFound, Handle objHandle, int identifier)
        {
            DBObject o = AllObjects().FirstOrDefault(x => x.Handle.Value == objHandle.Value);
            if (o == null) throw new Runtime.Exception("eUnknownHandle");
            return o.ObjectId;
        }

        /// <summary>Keeps in ids only what nothing references: a layer no entity is on, a
        /// block no insert shows.</summary>
        public void Purge(ObjectIdCollection ids)
        {
            var entities = Objects.OfType<Entity>().ToList();
            ids.RemoveAll(id =>
            {
                var o = DBObject.Find(id);
                if (o is LayerTableRecord l)
                    return l.Name == "0" || entities.Any(e => string.Equals(e.Layer, l.Name, StringComparison.OrdinalIgnoreCase));
                if (o is BlockTableRecord b)
                    return !b.IsAnonymous && b.Name.StartsWith("*") || entities.OfType<BlockReference>().Any(r => r.BlockTableRecord == id);
                return true;
            });
        }

        public void Dispose() { }
    }

    public static class HostApplicationServices
    {
        private static Database _working;
        public static Database WorkingDatabase
        {
            get { return _working ?? ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.Database; }
            set { _working = value; }
        }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction() => new Transaction();
    }

    /// <summary>Opened objects are recorded as they were; Abort, or Dispose without Commit,
    /// puts them back and takes out the objects created meanwhile.</summary>
    public class Transaction : IDisposable
    {
        [ThreadStatic] private static List<Transaction> _open;
        private readonly Dictionary<DBObject, object> _before = new Dictionary<DBObject, object>();
        private readonly List<DBObject> _created = new List<DBObject>();
        private bool _done;

        internal static Transaction Current => _open != null && _open.Count > 0 ? _open[_open.Count - 1] : null;

        internal Transaction() { (_open ?? (_open = new List<Transaction>())).Add(this); }

        internal void Created(DBObject o) { _created.Add(o); }

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => GetObject(id, mode, openErased, false);

        /// <summary>
        /// The open mode and forceOpenOnLockedLayer are ignored, so an entity on a locked layer
        /// opens for write here, where AutoCAD throws eOnLockedLayer unless the open is forced.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            DBObject o = DBObject.Find(id);
            if (o == null) throw new Runtime.Exception("eNullObjectId");
            if (o.IsErased && !openErased) throw new Runtime.Exception("eWasErased");
            if (!_before.ContainsKey(o)) _before[o] = o.Snapshot();
            return o;
        }

        /// <summary>
        /// Empty here because AddTo already records each new object with the innermost open
        /// transaction; in AutoCAD this call is what ties a new object to the transaction.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { }

        public void Commit() { End(); }

        public void Abort()
        {
            if (_done) return;
            foreach (var kv in _before) kv.Key.Restore(kv.Value);
            foreach (DBObject o in _created) o.Remove();
            End();
        }

        private void End()
        {
            _done = true;
            _open.Remove(this);
        }

        public void Dispose() { Abort(); }
    }
}
