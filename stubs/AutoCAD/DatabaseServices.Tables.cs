// Stand-in for AutoCAD's .NET API (Autodesk.AutoCAD.DatabaseServices: symbol tables and their records): a plain replacement so obsaNex builds and runs without AutoCAD.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum AnnotativeStates
    {
    }

    public enum LineWeight
    {
        ByLayer = -1, LineWeight009 = 9
    }

    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    public abstract class SymbolTable : DBObject
    {
        private readonly List<SymbolTableRecord> records = new List<SymbolTableRecord>();

        private SymbolTableRecord Find(string name) =>
            records.FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));

        public bool Has(string name) => Find(name) != null;

        /// <summary>
        /// A name that is not in the table throws KeyNotFoundException in this stub, unlike
        /// AutoCAD, which throws its Autodesk.AutoCAD.Runtime.Exception with eKeyNotFound.
        /// </summary>
        public ObjectId this[string name] => (Find(name) ?? throw new KeyNotFoundException("eKeyNotFound: " + name)).ObjectId;

        public ObjectId Add(SymbolTableRecord record)
        {
            if (Has(record.Name))
            {
                // A duplicate name throws ArgumentException in this stub, unlike AutoCAD, which
                // throws its Autodesk.AutoCAD.Runtime.Exception with eDuplicateRecordName.
                throw new ArgumentException("eDuplicateRecordName: " + record.Name);
            }
            records.Add(record);
            return record.Attach(Database);
        }
    }

    public class BlockTable : SymbolTable
    {
    }

    public class LayerTable : SymbolTable
    {
    }

    public class LinetypeTable : SymbolTable
    {
    }

    public class TextStyleTable : SymbolTable
    {
    }

    public class DimStyleTable : SymbolTable
    {
    }

    public class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>
    {
        public static string ModelSpace => "*Model_Space";
        public static string PaperSpace => "*Paper_Space";

        private readonly List<Entity> entities = new List<Entity>();

        public Point3d Origin { get; set; }

        public ObjectId AppendEntity(Entity entity)
        {
            entities.Add(entity);
            return entity.Attach(Database);
        }

        public IEnumerator<ObjectId> GetEnumerator() => entities.Select(e => e.ObjectId).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByAci, 7);
        public ObjectId LinetypeObjectId { get; set; }
    }

    public class LinetypeTableRecord : SymbolTableRecord
    {
    }

    public class TextStyleTableRecord : SymbolTableRecord
    {
        public string FileName { get; set; }
        public string BigFontFileName { get; set; }
        public double TextSize { get; set; }
        public double XScale { get; set; } = 1;
        public double ObliquingAngle { get; set; }
        public bool IsVertical { get; set; }
        public byte FlagBits { get; set; } // 2 = backwards, 4 = upside down
        public AnnotativeStates Annotative { get; set; }

        // The stand-in does not keep the paper orientation.
        public void SetPaperOrientation(bool value)
        {
        }
    }

    public class DimStyleTableRecord : SymbolTableRecord
    {
        public double Dimscale { get; set; } = 1;
        public double Dimlfac { get; set; } = 1;
        public ObjectId Dimblk { get; set; }
        public ObjectId Dimtxsty { get; set; }
    }
}
