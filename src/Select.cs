/*
 * Prompts the user in the active drawing to pick lines, arcs, circles and lightweight polylines,
 * then reads the picked objects through a transaction on the given database and returns them as
 * curves.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace obsaNex
{
    public static partial class Select
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Curve> GetCurvesSelection(this Database db)
        {
            List<Curve> curves = new List<Curve>();
            // DxfCode.Start filters on entity type name, and several names go in one
            // comma-separated string.
            SelectionFilter filter = new SelectionFilter(new[] { new TypedValue((int)DxfCode.Start, "LINE,ARC,CIRCLE,LWPOLYLINE") });
            PromptSelectionResult result = AcApp.DocumentManager.MdiActiveDocument.Editor.GetSelection(filter);
            // A cancelled or failed prompt returns the empty list rather than null, so callers can
            // loop over the result without a check.
            if (result.Status != PromptStatus.OK)
            {
                return curves;
            }
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in result.Value.GetObjectIds())
                {
                    // Each object is opened only for read.
                    curves.Add((Curve)tr.GetObject(id, OpenMode.ForRead));
                }
                tr.Commit();
            }
            return curves;
        }
    }
}
