/*
 * Serializable copy of an AutoCAD circle, storing its center and radius.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Runtime.CompilerServices;

namespace obsaNex
{
	public class XmlCircle
	{
		public XmlPoint3d CenterPoint { get; set; }

		public double Radius { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlCircle()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlCircle(Circle circle)
		{
			CenterPoint = new XmlPoint3d(circle.Center);
			Radius = circle.Radius;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Circle ToCAD()
		{
			// The rebuilt circle always gets the Z axis as its normal and a center at Z 0,
			// whatever the original's normal or elevation.
			return new Circle(CenterPoint.ToCAD(), Vector3d.ZAxis, Radius);
		}
	}
}
