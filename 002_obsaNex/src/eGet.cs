using Autodesk.AutoCAD.DatabaseServices;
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
        /// The block of that name in the working drawing; ObjectId.Null when it has none.
        /// </summary>
        public static ObjectId LocalBlockNameEvent(string blockName)
        {
            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                return blocks.Has(blockName) ? blocks[blockName] : ObjectId.Null;
            }
        }
    }

    /// <summary>
    /// Places the given block at the point, in model space of the working drawing.
    /// </summary>
    public class fGetPoint
    {
        public double PointX { get; set; }

        public double PointY { get; set; }

        public double PointZ { get; set; }

        public ObjectId GivenEnt { get; set; }

        public void befPointForShape100()
        {
            if (GivenEnt.IsNull)
            {
                return;
            }
            BaseModel.ToModelSpace(new List<Entity> { new BlockReference(new Point3d(PointX, PointY, PointZ), GivenEnt) });
        }
    }
}
