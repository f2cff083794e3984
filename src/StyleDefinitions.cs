/*
 * Creates and edits symbol table records in an AutoCAD database: dimension styles, layers,
 * linetypes and text styles. Each table-adding method goes through AddRecord, which returns the
 * record already stored under the same name instead of adding a second, so repeated calls are
 * idempotent by name but never update an existing record. AddDimStyle may first load an arrow
 * block by briefly changing the DIMBLK system variable, and layers take their linetype from
 * AddLineType, which loads it from acad.lin on demand. Each helper runs its own transaction and
 * commits it when it changes something.
 */
#region using Directives ...


using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

#endregion using Directives ...

namespace obsaNex
{
    public static class StyleDefinitions
    {
        /// <summary>
        /// Each name is an arrow block in the form DIMBLK takes; AddDimStyle looks it up in the
        /// block table and loads it when absent.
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
            public static readonly string ArchitecturalTick = "_ARCHTICK";
        }
        /// <summary>
        /// A DwgScale of 1 makes the style report lengths as drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectIdCollection AddStyle(double DimScale)
        {
            return AddStyle(DimScale, 1);
        }
        /// <summary>
        /// Adds to the working drawing a dimension style named after both scales: DimScale sizes
        /// the dimensions, DwgScale multiplies the measured lengths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectIdCollection AddStyle(double DimScale, double DwgScale)
        {
            ObjectIdCollection ids = new ObjectIdCollection();
            // The style name joins both scales as the doubles print: DimScale 50 with DwgScale 1
            // gives DIM50_1, so asking again for the same pair returns the same style.
            ids.Add(AddDimStyle(HostApplicationServices.WorkingDatabase, "DIM" + DimScale + "_" + DwgScale, DimScale, DimArrowBlock.ClosedFilled, DwgScale));
            return ids;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddDimStyle(this Database db,
            string styleName, double scale, string ArrowStyle, double Factor)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // A drawing holds an arrow's block only once DIMBLK has named it: a missing one is
                // loaded that way and DIMBLK put back ("." for the closed filled arrow).
                BlockTable blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                if (ArrowStyle.Length > 0 && !blocks.Has(ArrowStyle))
                {
                    // The current DIMBLK is saved first so the temporary setting is undone right
                    // after the block is loaded.
                    string dimblk = (string)Application.GetSystemVariable("DIMBLK");
                    Application.SetSystemVariable("DIMBLK", ArrowStyle);
                    Application.SetSystemVariable("DIMBLK", dimblk.Length > 0 ? dimblk : ".");
                }
                // If a style of this name already exists, AddRecord returns its id and these
                // scale, factor and arrow values are never applied.
                ObjectId id = AddRecord(db, db.DimStyleTableId, new DimStyleTableRecord
                {
                    Name = styleName,
                    Dimscale = scale,
                    Dimlfac = Factor,
                    Dimblk = blocks.Has(ArrowStyle) ? blocks[ArrowStyle] : ObjectId.Null,
                    Dimtxsty = db.Textstyle
                });
                tr.Commit();
                return id;
            }
        }

        /// <summary>
        /// Adds record to the symbol table tableId; a record of that name already there is kept.
        /// </summary>
        private static ObjectId AddRecord(Database db, ObjectId tableId, SymbolTableRecord record)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                SymbolTable table = (SymbolTable)tr.GetObject(tableId, OpenMode.ForRead);
                // Returning here disposes the transaction without a commit, which changes nothing
                // and leaves record unused.
                if (table.Has(record.Name))
                {
                    return table[record.Name];
                }
                // The table was opened for read to check the name; it is upgraded to write only
                // when a record is really added.
                table.UpgradeOpen();
                ObjectId id = table.Add(record);
                // Handing the new record to the transaction makes the commit persist it.
                tr.AddNewlyCreatedDBObject(record, true);
                tr.Commit();
                return id;
            }
        }
        #region Layer utility functions ...

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddLayer(this Database db, string layerName)
        {
            // A layer already there under this name is returned as is, keeping its color and
            // linetype.
            return AddRecord(db, db.LayerTableId, new LayerTableRecord { Name = layerName });
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayerColor(this Database db, string layerName, short colorIndex)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                if (!layers.Has(layerName))
                {
                    // A missing layer is not created: the caller gets false and the drawing is
                    // unchanged.
                    return false;
                }
                ((LayerTableRecord)tr.GetObject(layers[layerName], OpenMode.ForWrite)).Color = Color.FromColorIndex(ColorMethod.ByAci, colorIndex);
                tr.Commit();
                return true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayerLinetype(this Database db, string layerName, string linetype)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                if (!layers.Has(layerName))
                {
                    return false;
                }
                ((LayerTableRecord)tr.GetObject(layers[layerName], OpenMode.ForWrite)).LinetypeObjectId = AddLineType(db, linetype);
                tr.Commit();
                return true;
            }
        }
        #endregion Layer utility functions ...

        #region Linetype utility functions ...

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadLinetype(this Database db, string lineName)
        {
            AddLineType(db, lineName);
        }


        /// <summary>
        /// Returns the linetype's id, loading it from acad.lin if the drawing does not hold it yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddLineType(this Database db, string typeName)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LinetypeTable linetypes = (LinetypeTable)tr.GetObject(db.LinetypeTableId, OpenMode.ForRead);
                if (!linetypes.Has(typeName))
                {
                    db.LoadLineTypeFile(typeName, "acad.lin");
                }
                tr.Commit();
                // Indexing by name gives the linetype's id whether it was already there or was
                // just loaded.
                return linetypes[typeName];
            }
        }
        #endregion Linetype utility functions ...

        #region Text style utility functions ...

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddTextStyle(this Database db, string styleName, string fontFilename)
        {
            return AddTextStyle(db, styleName, fontFilename, "");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ObjectId AddTextStyle(this Database db, string styleName, string fontFilename, string bigFontFilename)
        {
            return AddRecord(db, db.TextStyleTableId, new TextStyleTableRecord { Name = styleName, FileName = fontFilename, BigFontFileName = bigFontFilename });
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTextStyleProp(this ObjectId styleId, double textSize, double xscale, double obliquingAngle,
            bool isVertical, bool upsideDown, bool backwards, AnnotativeStates annotative, bool paperOrientation)
        {
            // The database comes from the id itself, so no Database argument is needed.
            using (Transaction tr = styleId.Database.TransactionManager.StartTransaction())
            {
                TextStyleTableRecord style = (TextStyleTableRecord)tr.GetObject(styleId, OpenMode.ForWrite);
                style.TextSize = textSize;
                style.XScale = xscale;
                style.ObliquingAngle = obliquingAngle;
                style.IsVertical = isVertical;
                // Flag bits: 2 = backwards, 4 = upside down.
                style.FlagBits = (byte)((backwards ? 2 : 0) | (upsideDown ? 4 : 0));
                style.Annotative = annotative;
                style.SetPaperOrientation(paperOrientation);
                tr.Commit();
            }
        }
        #endregion Text style utility functions ...
    }
}
