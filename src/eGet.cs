using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using obsaNex;
using System.Collections.Generic;

namespace eGet
{
    public static class NullableExtensions
    {
        /// <summary>
        /// The value, or the fallback when it is null.
        /// </summary>
        public static int NotNull(this int? value, int fallback)
        {
            return value ?? fallback;
        }
    }

    public static class eBlock
    {
        /// <summary>
        /// The block of that name in the working drawing; ObjectId.Null when it has none or no
        /// name is given.
        /// </summary>
        public static ObjectId FindBlock(string blockName)
        {
            if (string.IsNullOrEmpty(blockName))
            {
                return ObjectId.Null;
            }
            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                return blocks.Has(blockName) ? blocks[blockName] : ObjectId.Null;
            }
        }
    }

    /// <summary>
    /// Asks the user for an insertion point, with PointX, PointY, PointZ as the base point of the
    /// pick, and places the given block there, in model space of the working drawing.
    /// </summary>
    public class fGetPoint
    {
        public double PointX { get; set; }

        public double PointY { get; set; }

        public double PointZ { get; set; }

        public ObjectId GivenEnt { get; set; }

        /// <summary>
        /// A cancelled pick places nothing.
        /// </summary>
        public void InsertAtPickedPoint()
        {
            if (GivenEnt.IsNull)
            {
                return;
            }
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            var options = new PromptPointOptions("\n插入点: ") { BasePoint = new Point3d(PointX, PointY, PointZ), UseBasePoint = true };
            PromptPointResult result = editor.GetPoint(options);
            if (result.Status != PromptStatus.OK)
            {
                return;
            }
            // The pick is in the user coordinate system; the block goes in at its world point.
            Point3d position = result.Value.TransformBy(editor.CurrentUserCoordinateSystem);
            BaseModel.ToModelSpace(new List<Entity> { new BlockReference(position, GivenEnt) });
        }
    }
}
