// Replaces the deflate port's OutputBuffer (Unity.IO.Compression), as CopyEncoder calls it:
// a writer over a caller-supplied array, bits least-significant first, 16-bit values little-endian.
namespace Unity.IO.Compression
{
    public class OutputBuffer
    {
        private byte[] _buffer;
        private int _position;
        private uint _bitBuf;
        private int _bitCount;

        public OutputBuffer(byte[] output)
        {
            UpdateBuffer(output);
        }

        public void UpdateBuffer(byte[] output)
        {
            _buffer = output;
            _position = 0;
        }

        public int FreeBytes
        {
            get { return _buffer.Length - _position; }
        }

        /// <summary>Bytes the pending bits take once flushed.</summary>
        public int BitsInBuffer
        {
            get { return (_bitCount + 7) / 8; }
        }

        public void WriteBits(int n, uint bits)
        {
            _bitBuf |= (bits & ((1u << n) - 1)) << _bitCount;
            _bitCount += n;
            while (_bitCount >= 8)
            {
                _buffer[_position++] = (byte)_bitBuf;
                _bitBuf >>= 8;
                _bitCount -= 8;
            }
        }

        public void FlushBits()
        {
            if (_bitCount > 0)
            {
                _buffer[_position++] = (byte)_bitBuf;
            }

            _bitBuf = 0;
            _bitCount = 0;
        }

        public void WriteUInt16(ushort value)
        {
            _buffer[_position++] = (byte)value;
            _buffer[_position++] = (byte)(value >> 8);
        }

        public void WriteBytes(byte[] array, int offset, int count)
        {
            global::System.Array.Copy(array, offset, _buffer, _position, count);
            _position += count;
        }
    }
}
