
/*
 * Linear interpolation of one value, or of two arrays item by item.
 */
namespace obsaNex
{
	public partial class MathFunL
	{
		/// <summary>
		/// Linear interpolation: A at a = 0, B at a = 1.
		/// </summary>
		public static double Interpolation(double A, double B, double a)
		{
			return A + (B - A) * a;
		}

		/// <summary>
		/// When a is 0 or 1, returns A or B itself rather than a copy. Otherwise it builds a new
		/// array; for example, A {0,10}, B {2,20} and a 0.5 give {1,15}. B needs at least A.Length
		/// items.
		/// </summary>
		public static double[] Interpolation2(double[] A, double[] B, double a)
		{
			double[] result;
			if (a == 0.0)
			{
				result = A;
			}
			else
			{
				if (a == 1.0)
				{
					result = B;
				}
				else
				{
					double[] array = new double[A.Length];
					for (int i = 0; i < A.Length; i++)
					{
						array[i] = MathFunL.Interpolation(A[i], B[i], a);
					}
					result = array;
				}
			}
			return result;
		}
	}
}
