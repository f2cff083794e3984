using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace obsaNex
{
    public static partial class Select
    {
    }
}
