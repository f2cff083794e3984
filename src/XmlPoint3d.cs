/*
 * Stores only the X and Y of an AutoCAD point, as serializable properties.
 */
using System.Runtime.CompilerServices;

namespace obsaNex
{
	public class XmlPoint3d
	{
		public double X { get; set; }

		public double Y { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlPoint3d()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlPoint3d(Autodesk.AutoCAD.Geometry.Point3d Point3d)
		{
			X = Point3d.X;
			Y = Point3d.Y;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Autodesk.AutoCAD.Geometry.Point3d ToCAD()
		{
			// Z is fixed at 0 on the way back, so a point saved at Z 5 returns at Z 0.
			return new Autodesk.AutoCAD.Geometry.Point3d(X, Y, 0);
		}
	}
}
