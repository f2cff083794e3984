/*
 * Writes the byte array the method is called on into the file at path, creating the file or
 * overwriting it.
 */
using System.IO;

namespace obsaNex
{
    public static class BitmapTool
    {
        public static void SaveBitmap(this byte[] bytes, string path)
        {
            FileStream outputFs = new FileStream(path, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(outputFs);
            bw.Write(bytes);
            bw.Close();
            outputFs.Close();
        }
    }
}
