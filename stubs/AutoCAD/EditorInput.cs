// Stand-in for AutoCAD's .NET API (Autodesk.AutoCAD.EditorInput): a plain replacement so obsaNex builds and runs without AutoCAD.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus
    {
        OK = 5100, Cancel = -5002, Error = -5001
    }

    public enum DxfCode
    {
        Start = 0
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; }
        public object Value { get; }
    }

    public class SelectionFilter
    {
        private readonly TypedValue[] values;

        public SelectionFilter(TypedValue[] value)
        {
            values = value;
        }

        public TypedValue[] GetFilter() => values;
    }

    public class SelectionSet
    {
        private readonly ObjectId[] ids;

        internal SelectionSet(ObjectId[] ids)
        {
            this.ids = ids;
        }

        public ObjectId[] GetObjectIds() => (ObjectId[])ids.Clone();
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public class PromptPointOptions
    {
        // The stand-in shows no prompt: the message is not kept.
        public PromptPointOptions(string message)
        {
        }

        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
    }

    public class PromptPointResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; }
        public Point3d Value { get; }
    }

    // A prompt from a modeless window runs inside one of these; there is no window to hide here.
    public sealed class EditorUserInteraction : IDisposable
    {
        public void End()
        {
        }

        public void Dispose()
        {
        }
    }

    public class Editor
    {
        internal Editor(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
        public Matrix3d CurrentUserCoordinateSystem { get; set; } = Matrix3d.Identity;

        // Stands in for the user's picks: the points queued beforehand, in order; a cancelled pick when none is left.
        public Queue<Point3d> PointsToPick { get; } = new Queue<Point3d>();

        public PromptPointResult GetPoint(PromptPointOptions options) => PointsToPick.Count > 0
            ? new PromptPointResult(PromptStatus.OK, PointsToPick.Dequeue())
            : new PromptPointResult(PromptStatus.Cancel, Point3d.Origin);

        public EditorUserInteraction StartUserInteraction(System.Windows.Window window) => new EditorUserInteraction();

        public void WriteMessage(string message) => Console.Write(message);

        // Stands in for the user picking: every entity of model space that the filter accepts.
        public PromptSelectionResult GetSelection(SelectionFilter filter)
        {
            Database db = Document.Database;
            SymbolTable blocks = (SymbolTable)db.BlockTableId.GetObject(OpenMode.ForRead);
            BlockTableRecord model = (BlockTableRecord)blocks[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            ObjectId[] ids = model.Where(id => filter.GetFilter().All(v => Accepts((Entity)id.GetObject(OpenMode.ForRead), v))).ToArray();
            return ids.Length > 0
                ? new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids))
                : new PromptSelectionResult(PromptStatus.Error, null);
        }

        // Only the entity type (0) code is read: a comma-separated list of names with * and ? wildcards.
        private static bool Accepts(Entity entity, TypedValue value)
        {
            string name = value.TypeCode == (short)DxfCode.Start ? DxfName(entity) : null;
            return name == null || Convert.ToString(value.Value).Split(',').Any(pattern =>
                Regex.IsMatch(name, "^" + Regex.Escape(pattern.Trim()).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase));
        }

        private static string DxfName(Entity entity) => entity switch
        {
            Line _ => "LINE",
            Arc _ => "ARC",
            Circle _ => "CIRCLE",
            Polyline _ => "LWPOLYLINE",
            Region _ => "REGION",
            DBText _ => "TEXT",
            BlockReference _ => "INSERT",
            Dimension _ => "DIMENSION",
            _ => ""
        };
    }
}
