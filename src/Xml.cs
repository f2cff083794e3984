/*
 * Saves and loads an object of type T as XML with XmlSerializer; T needs a public parameterless
 * constructor and public read-write members.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace obsaNex
{
	public class Xml<T>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Serializer(T t, string filePath)
		{
			// The target folder is created first, nested folders included, and an existing file is
			// overwritten.
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
			using (var writer = new StreamWriter(filePath))
			{
				new XmlSerializer(typeof(T)).Serialize(writer, t);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T Deserializer(string filePath)
		{
			using (var reader = new StreamReader(filePath))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
			}
		}
	}
}
