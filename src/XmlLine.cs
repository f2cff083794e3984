/*
 * Serializable copy of an AutoCAD line as two points, rebuilt into a new Line by ToCAD.
 */
using System.Runtime.CompilerServices;

namespace obsaNex
{
	public class XmlLine
	{
		public XmlPoint3d StartPoint { get; set; }

		public XmlPoint3d EndPoint { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlLine()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlLine(Autodesk.AutoCAD.DatabaseServices.Line line)
		{
			// Both points lose their Z values through XmlPoint3d, so a rebuilt line lies flat at Z
			// 0.
			StartPoint = new XmlPoint3d(line.StartPoint);
			EndPoint = new XmlPoint3d(line.EndPoint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Autodesk.AutoCAD.DatabaseServices.Line ToCAD()
		{
			return new Autodesk.AutoCAD.DatabaseServices.Line(StartPoint.ToCAD(), EndPoint.ToCAD());
		}
	}
}
