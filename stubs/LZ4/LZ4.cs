// Stand-in for the LZ4 compression plugin: Encode and Decode hand on to K4os.Compression.LZ4,
// whose pickle format carries the original length with the compressed bytes.
using K4os.Compression.LZ4;

public static class LZ4
{
    public static byte[] Encode(byte[] data) { return LZ4Pickler.Pickle(data); }

    public static byte[] Decode(byte[] data) { return LZ4Pickler.Unpickle(data); }
}
