#region using Directives ...


using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

#endregion using Directives ...

namespace obsaNex
{
    public static class StyleDefinitions
    {
        /// <summary>
        /// Standard AutoCAD arrowhead block names, keyed by the arrowhead they draw. Callers pass
        /// these names, for example as the ArrowStyle argument of AddDimStyle.
        /// </summary>
        public struct DimArrowBlock
        {
            public static readonly string ClosedFilled = "";
            public static readonly string Dot = "_DOT";
            public static readonly string DotSmall = "_DOTSMALL";
            public static readonly string DotBlank = "_DOTBLANK";
            public static readonly string Origin = "_ORIGIN";
            public static readonly string Origin2 = "_ORIGIN2";
            public static readonly string Open = "_OPEN";
            public static readonly string RightAngle = "_OPEN90";
            public static readonly string Angle30 = "_OPEN30";
            public static readonly string Closed = "_CLOSED";
            public static readonly string DotSmallBlank = "_SMALL";
            public static readonly string None = "_NONE";
            public static readonly string Oblique = "_OBLIQUE";
            public static readonly string BoxFilled = "_BOXFILLED";
            public static readonly string Box = "_BOXBLANK";
            public static readonly string ClosedBlank = "_CLOSEDBLANK";
            public static readonly string TriangleFilled = "_TRIANGLEFILLED";
            public static readonly string Triangle = "_TRIANGLEBLANK";
            public static readonly string Integral = "_INTEGRAL";
            /// <summary>
            /// This holds the same block name as Box, so choosing either gives the same arrowhead.
            /// </summary>
            public static readonly string ArchitecturalTick = "_BOXBLANK";
        }
        /// <summary>
        /// Overload that takes only the dimension scale. The other overload also takes the drawing
        /// scale.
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
        /// Extension on Database that creates a dimension style named styleName. ArrowStyle is
        /// expected to be one of the DimArrowBlock names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddDimStyle(this Database db,
            string styleName, double scale, string ArrowStyle, double Factor)
        {
            return default;
        }
        #region Layer utility functions ...

        /// <summary>
        /// Extension on Database for creating a layer by name. It returns the layer's ObjectId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddLayer(this Database db, string layerName)
        {
            return default;
        }
        /// <summary>
        /// The bool result reports whether the colour was applied to the named layer. colorIndex is
        /// an AutoCAD colour index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayerColor(this Database db, string layerName, short colorIndex)
        {
            return true;
        }
        /// <summary>
        /// The bool result reports whether the linetype was applied to the named layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayerLinetype(this Database db, string layerName, string linetype)
        {
            return true;
        }
        #endregion Layer utility functions ...

        #region Linetype utility functions ...

        /// <summary>
        /// Loads the named linetype into the database so that layers can refer to it.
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
        #endregion Linetype utility functions ...

        #region Text style utility functions ...

        /// <summary>
        /// Overload without a big font. Use the four-argument overload when the style needs a big
        /// font file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddTextStyle(this Database db, string styleName, string fontFilename)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddTextStyle(this Database db, string styleName, string fontFilename, string bigFontFilename)
        {
            return default;
        }
        /// <summary>
        /// Extension on a text style's ObjectId that sets the style's size, width factor, oblique
        /// angle, orientation flags and annotative state together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTextStyleProp(this ObjectId styleId, double textSize, double xscale, double obliquingAngle,
            bool isVertical, bool upsideDown, bool backwards, AnnotativeStates annotative, bool paperOrientation)
        {
        }
        #endregion Text style utility functions ...
    }
}
