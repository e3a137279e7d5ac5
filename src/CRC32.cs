using System;
using System.Text;

namespace ObjecTEXT
{
    /// <summary>
    /// Standard CRC-32 (reflected polynomial 0xEDB88320) of a string's UTF-8 bytes.
    /// "123456789" gives 0xCBF43926.
    /// </summary>
    class CRC32
    {
        static uint[] Table = CreateTable();

        static uint[] CreateTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }

        /// <summary>
        /// Returns the 32 bits of the checksum as int, so it can be negative.
        /// </summary>
        public static int Compute(string Text)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(Text))
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return unchecked((int)(crc ^ 0xFFFFFFFF));
        }
    }
}
