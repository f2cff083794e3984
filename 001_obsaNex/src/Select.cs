using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace obsaNex
{
    public static partial class Select
    {
        /// <summary>
        /// Extension on Database, so any open drawing's database can be passed, not only the
        /// working one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Curve> GetCurvesSelection(this Database db)
        {
            return default;
        }
    }
}
