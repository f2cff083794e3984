// Stand-in for AutoCAD's .NET API (Autodesk.AutoCAD.GraphicsSystem): a plain replacement so obsaNex builds and runs without AutoCAD.
namespace Autodesk.AutoCAD.GraphicsSystem
{
    // AutoCAD's view reports its size differently; the stand-in exposes Width and Height as obsaNex reads them.
    public class View
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
