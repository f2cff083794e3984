using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace obsaNex
{
    public static class StyDef
    {
        /// <summary>
        /// Static readonly fields on a struct belong to the type, so every instance shares them and
        /// none can reassign them after type initialization.
        /// </summary>
        public struct DimArrowBlock
        {
            public static readonly string ClosedFilled;

            public static readonly string Dot;

            public static readonly string DotSmall;

            public static readonly string DotBlank;

            public static readonly string Origin;

            public static readonly string Origin2;

            public static readonly string Open;

            public static readonly string RightAngle;

            public static readonly string Angle30;

            public static readonly string Closed;

            public static readonly string DotSmallBlank;

            public static readonly string None;

            public static readonly string Oblique;

            public static readonly string BoxFilled;

            public static readonly string Box;

            public static readonly string ClosedBlank;

            public static readonly string TriangleFilled;

            public static readonly string Triangle;

            public static readonly string Integral;

            public static readonly string ArchitecturalTick;
        }

        /// <summary>
        /// Overloads: this one takes only a dimension scale; the other also takes a drawing scale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectIdCollection AddStyle(double DimScale)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectIdCollection AddStyle(double DimScale, double DwgScale)
        {
            return null;
        }

        /// <summary>
        /// ArrowStyle is a string, meant to take one of the DimArrowBlock names above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddDimStyle(this Database db, string styleName, double scale, string ArrowStyle, double Factor)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddLayer(this Database db, string layerName)
        {
            return default;
        }

        /// <summary>
        /// The bool result lets a caller tell whether the named layer was updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayerColor(this Database db, string layerName, short colorIndex)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayerLinetype(this Database db, string layerName, string linetype)
        {
            return true;
        }

        /// <summary>
        /// Returns nothing, so a caller cannot tell from the call whether the linetype was loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadLinetype(this Database db, string lineName)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddLineType(this Database db, string typeName)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddTextStyle(this Database db, string styleName, string fontFilename)
        {
            return default;
        }

        /// <summary>
        /// Overload that also takes a big-font file for multi-byte text; the other takes only the
        /// main font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddTextStyle(this Database db, string styleName, string fontFilename, string bigFontFilename)
        {
            return default;
        }

        /// <summary>
        /// Extension on the style's ObjectId rather than on Database, so it acts on a style already
        /// created, for example by AddTextStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTextStyleProp(this ObjectId styleId, double textSize, double xscale, double obliquingAngle, bool isVertical, bool upsideDown, bool backwards, AnnotativeStates annotative, bool paperOrientation)
        {
        }
    }
}
