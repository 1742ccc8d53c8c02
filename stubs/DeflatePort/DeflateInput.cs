// Replaces the deflate port's DeflateInput (Unity.IO.Compression), as CopyEncoder calls it:
// a window over a byte array that ConsumeBytes advances.
namespace Unity.IO.Compression
{
    public class DeflateInput
    {
        public byte[] Buffer { get; set; }

        public int StartIndex { get; set; }

        public int Count { get; set; }

        public void ConsumeBytes(int n)
        {
            StartIndex += n;
            Count -= n;
        }
    }
}
