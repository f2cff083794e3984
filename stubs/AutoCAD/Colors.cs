// Stand-in for AutoCAD's .NET API (Autodesk.AutoCAD.Colors): a plain replacement so obsaNex builds and runs without AutoCAD.
namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod
    {
        ByAci = 195
    }

    public class Color
    {
        private Color(short index)
        {
            ColorIndex = index;
        }

        public static Color FromColorIndex(ColorMethod method, short index) => new Color(index);

        public short ColorIndex { get; }
    }
}
