namespace Unity.IO.Compression
{
    using System;

    internal class CopyEncoder
    {
        // Block to store when data cannot be compressed must be less than 64K and not empty
        private const int PaddingSize = 5;
        private const int MaxUncompressedBlockSize = 65536;

        public void GetBlock(DeflateInput input, OutputBuffer output, bool isFinal)
        {
            int bytes = 0;
            if (input != null)
            {
                bytes = Math.Min(input.Count, output.FreeBytes - PaddingSize - output.BitsInBuffer);
                if (bytes > MaxUncompressedBlockSize - PaddingSize)
                {
                    // The cap of 65531 keeps the count within LEN's 16 bits.
                    bytes = MaxUncompressedBlockSize - PaddingSize;
                }
            }

            // write BFINAL and BTYPE;
            if (isFinal)
            {
                // Three header bits: BFINAL, then BTYPE 00 for a stored block.
                output.WriteBits(3, 0x1);
            }
            else
            {
                output.WriteBits(3, 0x0);
            }

            // flush the bits and start at the beginnging of the byte
            output.FlushBits();

            WriteLenNLen((ushort)bytes, output);

            // A null input still writes an empty block: header, LEN 0, NLEN 0xFFFF.
            if (input != null && bytes > 0)
            {
                output.WriteBytes(input.Buffer, input.StartIndex, bytes);
                input.ConsumeBytes(bytes);
            }
        }

        private void WriteLenNLen(ushort len, OutputBuffer output)
        {
            output.WriteUInt16(len);
            // NLEN is the ones' complement of LEN, so LEN 0x0005 gives NLEN 0xFFFA.
            ushort negLen = (ushort)~len;
            output.WriteUInt16(negLen);
        }
    }
}
