using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace obsaNex
{
	/// <summary>
	/// XML-saveable copy of a set of drawn curves, split by type into lines, arcs and circles.
	/// </summary>
	public class XmlCurves
	{
		public List<XmlLine> XmlLines { get; set; }

		public List<XmlArc> XmlArcs { get; set; }

		public List<XmlCircle> XmlCircles { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlCurves()
		{
		}

		/// <summary>
		/// Takes database curves; only lines, arcs and circles have list entries here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlCurves(List<Curve> Curves)
		{
		}

		/// <summary>
		/// Builds new CAD entities that are not yet in any drawing database.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<Curve> ToCAD()
		{
			return null;
		}
	}
}
