/*
 * Serializable copy of an AutoCAD arc, holding center, radius and angles, that can be rebuilt into
 * a new Arc.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace obsaNex
{
	public class XmlArc
	{
		public XmlPoint3d CenterPoint { get; set; }

		public double Radius { get; set; }

		public double StartAngle { get; set; }

		public double EndAngle { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlArc()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlArc(Arc arc)
		{
			// The center keeps only X and Y, so ToCAD rebuilds the arc at Z 0; the angles stay in
			// radians as AutoCAD stores them.
			CenterPoint = new XmlPoint3d(arc.Center);
			Radius = arc.Radius;
			StartAngle = arc.StartAngle;
			EndAngle = arc.EndAngle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Arc ToCAD()
		{
			return new Arc(CenterPoint.ToCAD(), Radius, StartAngle, EndAngle);
		}
	}
}
