/*
 * Registers the AutoCAD command ERC, which calls Start.
 */
using Autodesk.AutoCAD.Runtime;

namespace obsaNex
{
    public partial class MainStart : IExtensionApplication
    {
        [CommandMethod("ERC")]
        public void ERC()
        {
            Start();
        }
    }
}
