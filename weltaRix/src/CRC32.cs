/*
 * Computes a CRC-32 as a HashAlgorithm with one table lookup per input byte, using a 256-entry
 * table built once and shared by all instances. Initialize resets the running value so that an
 * instance can be reused, and HashFinal complements that value.
 */
using System;
using System.Security.Cryptography;

namespace weltaRix
{
    /// <summary>
    /// CRC-32(IEEE多項式、zlibと同じ)。ComputeHashは上位バイトから順に4バイトを返す。
    /// </summary>
    public class CRC32 : HashAlgorithm
    {
        private static readonly uint[] table = makeTable();
        private uint crc;

        public CRC32()
        {
            HashSizeValue = 32;
            Initialize();
        }

        private static uint[] makeTable()
        {
            uint[] t = new uint[256];
            // Entry n is the result of eight reflected shift-and-xor steps on byte n, which lets
            // HashCore process a whole byte at once.
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = ((c & 1) != 0) ? (0xEDB88320 ^ (c >> 1)) : (c >> 1);
                }
                t[n] = c;
            }
            return t;
        }

        public override void Initialize()
        {
            crc = 0xFFFFFFFF;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            for (int i = ibStart; i < ibStart + cbSize; i++)
            {
                crc = table[(crc ^ array[i]) & 0xFF] ^ (crc >> 8);
            }
        }

        protected override byte[] HashFinal()
        {
            uint v = ~crc;
            return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        }
    }
}
