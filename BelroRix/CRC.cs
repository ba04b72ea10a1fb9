/*
 * Computes a 16-bit CRC with polynomial 0x1021, most significant bit first, from a 256-entry table
 * built once in the constructor, and an MD5 digest of a whole file. ComputeChecksum runs the table
 * step over a buffer from a zero register; LoadbyteCrcNextByte applies the same step to one byte,
 * so a caller can carry a running value across calls.
 */
namespace BelroRix
{
    public class CRC
    {
        public enum InitialCrcValue { Zeros, NonZero1 = 0xffff, NonZero2 = 0x1D0F }

        ushort[] crc16Table;

        public CRC(InitialCrcValue initialValue)
        {
            uint poly = 0x1021;

            ushort temp, a;

            crc16Table = new ushort[256];

            for (int i = 0; i < crc16Table.Length; ++i)
            {

                // Entry i is the CRC of the single byte i from a zero register; for i = 1 the set
                // bit reaches 0x8000 only on the eighth step, so the entry is 0x1021.
                temp = 0;

                a = (ushort)(i << 8);

                for (int j = 0; j < 8; ++j)
                {

                    if (((temp ^ a) & 0x8000) != 0)
                    {

                        temp = (ushort)((temp << 1) ^ poly);

                    }

                    else
                    {

                        temp <<= 1;

                    }

                    a <<= 1;

                }

                crc16Table[i] = temp;

            }
        }

        public ushort ComputeChecksum(byte[] bytes, int count)
        {

            ushort crc = 0;

            for (int i = 0; i < count; ++i)
            {

                // crc >> 8 is at most 255, so the index stays within the table; count must not
                // exceed bytes.Length, and a count of 0 returns 0.
                crc = (ushort)((crc << 8) ^ crc16Table[(crc >> 8) ^ bytes[i]]);

            }

            return crc;

        }

        public ushort LoadbyteCrcNextByte(ushort crc, byte NextBite)
        {
            return (ushort)((crc << 8) ^ crc16Table[(crc >> 8) ^ NextBite]);
        }

        /// <summary>
        /// The MD5 of a whole file, which the device checks a received file against.
        /// </summary>
        public byte[] ComputeMD5Checksum(string path)
        {
            // OpenRead throws if the path cannot be opened; the hash reads the stream to its end.
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var stream = System.IO.File.OpenRead(path))
                return md5.ComputeHash(stream);
        }
    }
}
