using System.Runtime.CompilerServices;

namespace obsaNex
{
	/// <summary>
	/// Generic XML save and load through XmlSerializer; T needs a public parameterless constructor
	/// and public read-write properties.
	/// </summary>
	public class Xml<T>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Serializer(T t, string filePath)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T Deserializer(string filePath)
		{
			return default(T);
		}
	}
}
