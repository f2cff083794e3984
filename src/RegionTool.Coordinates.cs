/*
 * Captures the working database, the active document's editor, and the current UCS origin and axes
 * into shared static fields for the region tool's other members to use.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using AcAp = Autodesk.AutoCAD.ApplicationServices;

namespace obsaNex
{
    public static partial class RegionTool
    {
        private static readonly Database database;

        private static readonly Editor editor;

        private static CoordinateSystem3d userCoordinateSystem;

        private static Point3d origin;

        private static Vector3d xAxis;

        private static Vector3d yAxis;

        /// <summary>
        /// The static constructor runs once, before RegionTool is first used, so these values
        /// reflect the document and UCS active at that moment.
        /// </summary>
        static RegionTool()
        {
            database = HostApplicationServices.WorkingDatabase;
            editor = AcAp.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            userCoordinateSystem = editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
            origin = userCoordinateSystem.Origin;
            xAxis = userCoordinateSystem.Xaxis;
            yAxis = userCoordinateSystem.Yaxis;
        }
    }
}
