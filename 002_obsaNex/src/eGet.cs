using Autodesk.AutoCAD.DatabaseServices;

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
        /// The block of that name in the working drawing.
        /// </summary>
        public static ObjectId LocalBlockNameEvent(string blockName)
        {
            return ObjectId.Null;
        }
    }

    /// <summary>
    /// Places the given block at the point.
    /// </summary>
    public class fGetPoint
    {
        public double PointX { get; set; }

        public double PointY { get; set; }

        public double PointZ { get; set; }

        public ObjectId GivenEnt { get; set; }

        public void befPointForShape100()
        {
        }
    }
}
