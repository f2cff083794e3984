/*
 * Forwards each call unchanged to StyleDefinitions and returns its result. The methods for layers,
 * linetypes, dimension styles and text styles are extension methods on Database, or on ObjectId
 * for text style settings, so they read as db.AddLayer(name). DimArrowBlock republishes the arrow
 * block names as static fields.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace obsaNex
{
    public static class StyDef
    {
        /// <summary>
        /// The struct holds no instance data. Its static readonly fields take their values from
        /// StyleDefinitions.DimArrowBlock when the type is first initialized. They are strings, so
        /// they fit the ArrowStyle parameter of AddDimStyle.
        /// </summary>
        public struct DimArrowBlock
        {
            public static readonly string ClosedFilled = StyleDefinitions.DimArrowBlock.ClosedFilled;

            public static readonly string Dot = StyleDefinitions.DimArrowBlock.Dot;

            public static readonly string DotSmall = StyleDefinitions.DimArrowBlock.DotSmall;

            public static readonly string DotBlank = StyleDefinitions.DimArrowBlock.DotBlank;

            public static readonly string Origin = StyleDefinitions.DimArrowBlock.Origin;

            public static readonly string Origin2 = StyleDefinitions.DimArrowBlock.Origin2;

            public static readonly string Open = StyleDefinitions.DimArrowBlock.Open;

            public static readonly string RightAngle = StyleDefinitions.DimArrowBlock.RightAngle;

            public static readonly string Angle30 = StyleDefinitions.DimArrowBlock.Angle30;

            public static readonly string Closed = StyleDefinitions.DimArrowBlock.Closed;

            public static readonly string DotSmallBlank = StyleDefinitions.DimArrowBlock.DotSmallBlank;

            public static readonly string None = StyleDefinitions.DimArrowBlock.None;

            public static readonly string Oblique = StyleDefinitions.DimArrowBlock.Oblique;

            public static readonly string BoxFilled = StyleDefinitions.DimArrowBlock.BoxFilled;

            public static readonly string Box = StyleDefinitions.DimArrowBlock.Box;

            public static readonly string ClosedBlank = StyleDefinitions.DimArrowBlock.ClosedBlank;

            public static readonly string TriangleFilled = StyleDefinitions.DimArrowBlock.TriangleFilled;

            public static readonly string Triangle = StyleDefinitions.DimArrowBlock.Triangle;

            public static readonly string Integral = StyleDefinitions.DimArrowBlock.Integral;

            public static readonly string ArchitecturalTick = StyleDefinitions.DimArrowBlock.ArchitecturalTick;
        }

        /// <summary>
        /// NoInlining keeps each wrapper as its own frame in call stacks instead of letting the JIT
        /// fold it into the caller. This overload passes only the dimension scale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectIdCollection AddStyle(double DimScale)
        {
            return StyleDefinitions.AddStyle(DimScale);
        }

        /// <summary>
        /// The drawing scale is passed separately from the dimension scale, both unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectIdCollection AddStyle(double DimScale, double DwgScale)
        {
            return StyleDefinitions.AddStyle(DimScale, DwgScale);
        }

        /// <summary>
        /// Returns the ObjectId produced by StyleDefinitions. The scale, arrow name and Factor are
        /// passed through without checks here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddDimStyle(this Database db, string styleName, double scale, string ArrowStyle, double Factor)
        {
            return StyleDefinitions.AddDimStyle(db, styleName, scale, ArrowStyle, Factor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddLayer(this Database db, string layerName)
        {
            return StyleDefinitions.AddLayer(db, layerName);
        }

        /// <summary>
        /// The bool result comes straight from StyleDefinitions. The colour index goes through as
        /// given, with no range check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayerColor(this Database db, string layerName, short colorIndex)
        {
            return StyleDefinitions.SetLayerColor(db, layerName, colorIndex);
        }

        /// <summary>
        /// The linetype name is passed as given; this wrapper does not load the linetype first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayerLinetype(this Database db, string layerName, string linetype)
        {
            return StyleDefinitions.SetLayerLinetype(db, layerName, linetype);
        }

        /// <summary>
        /// Unlike AddLineType, this returns nothing, so callers get no ObjectId back from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadLinetype(this Database db, string lineName)
        {
            StyleDefinitions.LoadLinetype(db, lineName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddLineType(this Database db, string typeName)
        {
            return StyleDefinitions.AddLineType(db, typeName);
        }

        /// <summary>
        /// The two-argument form sets only the main font file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddTextStyle(this Database db, string styleName, string fontFilename)
        {
            return StyleDefinitions.AddTextStyle(db, styleName, fontFilename);
        }

        /// <summary>
        /// This overload adds a big-font file alongside the main font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddTextStyle(this Database db, string styleName, string fontFilename, string bigFontFilename)
        {
            return StyleDefinitions.AddTextStyle(db, styleName, fontFilename, bigFontFilename);
        }

        /// <summary>
        /// Applies the settings to the text style whose id it is called on. All eight settings are
        /// passed in the same order, without validation here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTextStyleProp(this ObjectId styleId, double textSize, double xscale, double obliquingAngle, bool isVertical, bool upsideDown, bool backwards, AnnotativeStates annotative, bool paperOrientation)
        {
            StyleDefinitions.SetTextStyleProp(styleId, textSize, xscale, obliquingAngle, isVertical, upsideDown, backwards, annotative, paperOrientation);
        }
    }
}
