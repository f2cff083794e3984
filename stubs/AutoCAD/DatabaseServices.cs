// Stand-in for AutoCAD's .NET API (Autodesk.AutoCAD.DatabaseServices: ids, objects, database, transactions): a plain replacement so obsaNex builds and runs without AutoCAD.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode
    {
        ForRead, ForWrite, ForNotify
    }

    // Names the object directly: everything is kept in memory.
    public struct ObjectId
    {
        internal readonly DBObject Target;

        internal ObjectId(DBObject target)
        {
            Target = target;
        }

        public static ObjectId Null => default;
        public bool IsNull => Target == null;
        public bool IsValid => Target != null;
        public Database Database => Target?.Database;

        public DBObject GetObject(OpenMode mode)
        {
            DBObject target = Target ?? throw new InvalidOperationException("eNullObjectId");
            if (mode == OpenMode.ForWrite)
            {
                target.Database?.CheckWrite();
            }
            return target;
        }

        public static bool operator ==(ObjectId a, ObjectId b) => ReferenceEquals(a.Target, b.Target);
        public static bool operator !=(ObjectId a, ObjectId b) => !ReferenceEquals(a.Target, b.Target);
        public override bool Equals(object obj) => obj is ObjectId id && id == this;
        public override int GetHashCode() => Target == null ? 0 : Target.GetHashCode();
    }

    public class ObjectIdCollection : IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> items = new List<ObjectId>();

        public int Add(ObjectId id)
        {
            items.Add(id);
            return items.Count - 1;
        }

        public int Count => items.Count;
        public ObjectId this[int index] => items[index];
        public bool Contains(ObjectId id) => items.Contains(id);
        public IEnumerator<ObjectId> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DBObjectCollection : IEnumerable<DBObject>
    {
        private readonly List<DBObject> items = new List<DBObject>();

        public int Add(DBObject obj)
        {
            items.Add(obj);
            return items.Count - 1;
        }

        public int Count => items.Count;
        public DBObject this[int index] => items[index];
        public IEnumerator<DBObject> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class DBObject : IDisposable
    {
        internal ObjectId Owner;

        public ObjectId ObjectId { get; private set; }
        public Database Database { get; private set; }
        public bool IsNewObject { get; internal set; } = true;
        public bool IsErased { get; private set; }

        public void UpgradeOpen() => Database?.CheckWrite();

        public void Erase() => IsErased = true;

        public virtual object Clone()
        {
            DBObject copy = (DBObject)MemberwiseClone();
            copy.ObjectId = ObjectId.Null;
            copy.Database = null;
            copy.Owner = ObjectId.Null;
            copy.IsNewObject = true;
            copy.IsErased = false;
            return copy;
        }

        public void Dispose()
        {
        }

        internal ObjectId Attach(Database database, ObjectId owner)
        {
            Database = database;
            Owner = owner;
            ObjectId = new ObjectId(this);
            return ObjectId;
        }
    }

    public class Database : IDisposable
    {
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            BlockTableId = new BlockTable().Attach(this, ObjectId.Null);
            LayerTableId = new LayerTable().Attach(this, ObjectId.Null);
            LinetypeTableId = new LinetypeTable().Attach(this, ObjectId.Null);
            TextStyleTableId = new TextStyleTable().Attach(this, ObjectId.Null);
            DimStyleTableId = new DimStyleTable().Attach(this, ObjectId.Null);
            if (!buildDefaultDrawing)
            {
                return;
            }
            Table(BlockTableId).Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
            Table(BlockTableId).Add(new BlockTableRecord { Name = BlockTableRecord.PaperSpace });
            foreach (string name in new[] { "ByBlock", "ByLayer", "Continuous" })
            {
                LoadLineTypeFile(name, null);
            }
            Clayer = Table(LayerTableId).Add(new LayerTableRecord
            {
                Name = "0",
                Color = Color.FromColorIndex(ColorMethod.ByAci, 7),
                LinetypeObjectId = Table(LinetypeTableId)["Continuous"]
            });
            Textstyle = Table(TextStyleTableId).Add(new TextStyleTableRecord { Name = "Standard", FileName = "txt.shx" });
            Dimstyle = Table(DimStyleTableId).Add(new DimStyleTableRecord { Name = "Standard", Dimtxsty = Textstyle });
            foreach (ObjectId tableId in new[] { BlockTableId, LayerTableId, LinetypeTableId, TextStyleTableId, DimStyleTableId })
            {
                tableId.Target.IsNewObject = false;
                foreach (ObjectId id in Table(tableId))
                {
                    id.Target.IsNewObject = false;
                }
            }
        }

        public ObjectId BlockTableId { get; }
        public ObjectId LayerTableId { get; }
        public ObjectId LinetypeTableId { get; }
        public ObjectId TextStyleTableId { get; }
        public ObjectId DimStyleTableId { get; }
        public ObjectId Clayer { get; set; }
        public ObjectId Textstyle { get; set; }
        public ObjectId Dimstyle { get; set; }
        public TransactionManager TransactionManager { get; } = new TransactionManager();

        // The document whose drawing this is: its objects open for write only while it is locked
        // (AutoCAD locks it for a command; a modeless window locks it itself).
        internal ApplicationServices.Document Document;

        // The DIMBLK system variable: the name of the dimension arrow's block, "" for the closed filled one.
        internal string Dimblk = "";

        internal void CheckWrite()
        {
            if (Document != null && Document.Locks == 0)
            {
                throw new InvalidOperationException("eLockViolation");
            }
        }

        // Stands in for reading the .lin file: only the name is recorded; "*" loads nothing more.
        public void LoadLineTypeFile(string linetypeName, string filename)
        {
            SymbolTable table = Table(LinetypeTableId);
            if (linetypeName != "*" && !table.Has(linetypeName))
            {
                table.Add(new LinetypeTableRecord { Name = linetypeName, AsciiDescription = linetypeName });
            }
        }

        public void Dispose()
        {
        }

        private static SymbolTable Table(ObjectId id) => (SymbolTable)id.Target;
    }

    public static class HostApplicationServices
    {
        private static Database working;

        public static Database WorkingDatabase
        {
            get => working ?? ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            set => working = value;
        }
    }

    public class TransactionManager
    {
        internal TransactionManager()
        {
        }

        public Transaction StartTransaction() => new Transaction();
    }

    // Objects are live in memory: changes take effect at once, and Abort does not roll them back.
    public class Transaction : IDisposable
    {
        private readonly List<DBObject> added = new List<DBObject>();

        internal Transaction()
        {
        }

        public DBObject GetObject(ObjectId id, OpenMode mode) => id.GetObject(mode);

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (add)
            {
                added.Add(obj);
            }
        }

        public void Commit()
        {
            added.ForEach(o => o.IsNewObject = false);
            added.Clear();
        }

        public void Abort() => added.Clear();

        public void Dispose() => Abort();
    }
}
