// Stand-in for AutoCAD's .NET API (Autodesk.AutoCAD.DatabaseServices: ids, objects, database, transactions): a plain replacement so obsaNex builds and runs without AutoCAD.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode
    {
        ForRead, ForWrite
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
        public Database Database => Target?.Database;

        public DBObject GetObject(OpenMode mode)
        {
            // This stub returns the object itself without needing a transaction, unlike AutoCAD,
            // where ObjectId.GetObject opens it through the top transaction. A null id throws
            // InvalidOperationException here, not AutoCAD's Runtime.Exception.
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

    public class ObjectIdCollection
    {
        private readonly List<ObjectId> items = new List<ObjectId>();

        public int Add(ObjectId id)
        {
            items.Add(id);
            return items.Count - 1;
        }
    }

    public class DBObjectCollection : IEnumerable<DBObject>
    {
        private readonly List<DBObject> items = new List<DBObject>();

        public int Add(DBObject obj)
        {
            items.Add(obj);
            return items.Count - 1;
        }

        public DBObject this[int index] => items[index];
        public IEnumerator<DBObject> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class DBObject
    {
        public ObjectId ObjectId { get; private set; }
        public Database Database { get; private set; }

        public void UpgradeOpen() => Database?.CheckWrite();

        public virtual object Clone()
        {
            DBObject copy = (DBObject)MemberwiseClone();
            copy.ObjectId = ObjectId.Null;
            copy.Database = null;
            return copy;
        }

        internal ObjectId Attach(Database database)
        {
            Database = database;
            ObjectId = new ObjectId(this);
            return ObjectId;
        }
    }

    public class Database
    {
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            BlockTableId = new BlockTable().Attach(this);
            LayerTableId = new LayerTable().Attach(this);
            LinetypeTableId = new LinetypeTable().Attach(this);
            TextStyleTableId = new TextStyleTable().Attach(this);
            DimStyleTableId = new DimStyleTable().Attach(this);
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
            Table(LayerTableId).Add(new LayerTableRecord
            {
                Name = "0",
                Color = Color.FromColorIndex(ColorMethod.ByAci, 7),
                LinetypeObjectId = Table(LinetypeTableId)["Continuous"]
            });
            Textstyle = Table(TextStyleTableId).Add(new TextStyleTableRecord { Name = "Standard", FileName = "txt.shx" });
            Table(DimStyleTableId).Add(new DimStyleTableRecord { Name = "Standard", Dimtxsty = Textstyle });
        }

        public ObjectId BlockTableId { get; }
        public ObjectId LayerTableId { get; }
        public ObjectId LinetypeTableId { get; }
        public ObjectId TextStyleTableId { get; }
        public ObjectId DimStyleTableId { get; }
        public ObjectId Textstyle { get; set; }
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
                // This stub throws InvalidOperationException, unlike AutoCAD, which reports a lock
                // violation as its Autodesk.AutoCAD.Runtime.Exception with eLockViolation.
                throw new InvalidOperationException("eLockViolation");
            }
        }

        // Stands in for reading the .lin file: only the name is recorded; "*" loads nothing more.
        public void LoadLineTypeFile(string linetypeName, string filename)
        {
            SymbolTable table = Table(LinetypeTableId);
            if (linetypeName != "*" && !table.Has(linetypeName))
            {
                table.Add(new LinetypeTableRecord { Name = linetypeName });
            }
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

    // Objects are live in memory: changes take effect at once, and nothing is rolled back.
    public class Transaction : IDisposable
    {
        internal Transaction()
        {
        }

        public DBObject GetObject(ObjectId id, OpenMode mode) => id.GetObject(mode);

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
        }

        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }
}
