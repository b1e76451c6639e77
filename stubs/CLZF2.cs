// Stand-in for the CLZF2 compression library that the save code calls: hands on to Deflate.
using System.IO;
using System.IO.Compression;

public static class CLZF2
{
    public static byte[] Compress(byte[] inputBytes)
    {
        using MemoryStream output = new MemoryStream();
        using (DeflateStream deflate = new DeflateStream(output, CompressionLevel.Optimal))
        {
            deflate.Write(inputBytes, 0, inputBytes.Length);
        }
        return output.ToArray();
    }

    public static byte[] Decompress(byte[] inputBytes)
    {
        using DeflateStream deflate = new DeflateStream(new MemoryStream(inputBytes), CompressionMode.Decompress);
        using MemoryStream output = new MemoryStream();
        deflate.CopyTo(output);
        return output.ToArray();
    }
}
