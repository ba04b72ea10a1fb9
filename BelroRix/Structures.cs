/*
 * Holds a device identification record whose text fields are fixed sbyte arrays sized by the class
 * constants, followed by two 16-bit values.
 */
using System;
using System.Runtime.InteropServices;

namespace BelroRix
{
    public class Structures
    {
        public const int ID_name_Len = 16;
        public const int ID_METRO_serial_number_Len = 6;
        public const int ID_ITERF_serial_number_Len = 10;
        public const int VersionESP32_Len = 10;
        public const int VersionBootLoader_Len = 10;

        /// <summary>
        /// The five arrays total 52 bytes, an even count, so Pack = 2 adds no padding:
        /// VersionProtocol sits at offset 52, METROLOGcrc at 54, and the struct is 56 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public unsafe struct IdentificationTable
        {
            public fixed sbyte ID_name[ID_name_Len];
            public fixed sbyte ID_METRO_serial_number[ID_METRO_serial_number_Len];
            public fixed sbyte ID_ITERF_serial_number[ID_ITERF_serial_number_Len];
            public fixed sbyte VersionESP32[VersionESP32_Len];
            public fixed sbyte VersionBootLoader[VersionBootLoader_Len];
            public UInt16 VersionProtocol;
            public UInt16 METROLOGcrc;
        }
    }



}
