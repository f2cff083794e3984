// Stand-in for AutoCAD's .NET API (Autodesk.AutoCAD.Colors): a plain replacement so obsaNex builds and runs without AutoCAD.
namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod
    {
        ByLayer = 192, ByBlock = 193, ByAci = 195
    }

    public class Color
    {
        private Color(ColorMethod method, short index)
        {
            ColorMethod = method;
            ColorIndex = index;
        }

        public static Color FromColorIndex(ColorMethod method, short index) => new Color(method, index);

        public short ColorIndex { get; }
        public ColorMethod ColorMethod { get; }
    }
}
