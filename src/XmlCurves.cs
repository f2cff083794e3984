/*
 * Holds lines, arcs and circles in three typed lists so XmlSerializer can write a mixed set of
 * curves, and converts between that form and a list of AutoCAD curves.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace obsaNex
{
	public class XmlCurves
	{
		public List<XmlLine> XmlLines { get; set; }

		public List<XmlArc> XmlArcs { get; set; }

		public List<XmlCircle> XmlCircles { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			XmlLines.Clear();
			XmlArcs.Clear();
			XmlCircles.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlCurves()
		{
			XmlLines = new List<XmlLine>();
			XmlArcs = new List<XmlArc>();
			XmlCircles = new List<XmlCircle>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlCurves(List<Curve> Curves) : this()
		{
			// Curves of any other type, such as polylines or ellipses, are skipped.
			foreach (Curve curve in Curves)
			{
				if (curve is Line line)
				{
					XmlLines.Add(new XmlLine(line));
				}
				else if (curve is Arc arc)
				{
					XmlArcs.Add(new XmlArc(arc));
				}
				else if (curve is Circle circle)
				{
					XmlCircles.Add(new XmlCircle(circle));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<Curve> ToCAD()
		{
			// Curves come back grouped by kind, lines then arcs then circles, so the original
			// order of a mixed list is not kept.
			List<Curve> curves = new List<Curve>();
			XmlLines.ForEach(l => curves.Add(l.ToCAD()));
			XmlArcs.ForEach(a => curves.Add(a.ToCAD()));
			XmlCircles.ForEach(c => curves.Add(c.ToCAD()));
			return curves;
		}
	}
}
