/*
 * Converts between managed values and raw byte layouts: marshalled structures, four-byte integers,
 * single-byte and UTF-8 text in fixed-size fields, and lists of objects stored as one
 * deflate-compressed binary-formatted stream. The class keeps no state, so each method stands
 * alone. The pairs that round-trip must be called with matching sizes, field lengths and object
 * counts.
 */
namespace Obtatix
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.IO;
    using System.IO.Compression;
    public class Converts
    {
        public byte[] StructuraToByte(Object structura)
        {
            // Marshal.SizeOf gives the unmanaged size, so the array follows the structure's
            // declared layout and packing. StructureToPtr gets false because the new block holds
            // no earlier structure to release.
            int Size = Marshal.SizeOf(structura);
            byte[] ArrOut = new byte[Size];
            IntPtr Mem = Marshal.AllocHGlobal(Size);
            Marshal.StructureToPtr(structura, Mem, false);
            Marshal.Copy(Mem, ArrOut, 0, Size);
            Marshal.FreeHGlobal(Mem);

            return ArrOut;
        }

        public unsafe Object ByteToStructura(Byte[] data, Object structura)
        {
            // The object, usually a boxed structure, is pinned so its address stays fixed while
            // data is written over it from its first field on. The same filled object is returned.
            // All data.Length bytes are written, so data must not be longer than the structure.
            GCHandle MyHandle = GCHandle.Alloc(structura, GCHandleType.Pinned);
            byte* ptr = (byte*)MyHandle.AddrOfPinnedObject();

            for (int i = 0; i < data.Length; i++)
            {
                *ptr = data[i];
                ptr++;
            }
            MyHandle.Free(); 

            return structura;
        }

        public unsafe byte[] ConvertULONGtoBYTES(ulong value) {

            // Only the first four bytes in memory of the eight-byte value are copied. On a
            // little-endian machine these are the low 32 bits, so 0x100000002 gives {2,0,0,0}.
            byte[] BytesULong = new byte[4];

            BytesULong[0] = *((byte*)&value);
            BytesULong[1] = *(((byte*)&value) + 1);
            BytesULong[2] = *(((byte*)&value) + 2);
            BytesULong[3] = *(((byte*)&value) + 3);

            return BytesULong;
        }
        
        public unsafe ulong ConvertBYTEStoULONG(Byte[] Data) {

            ulong LongVar;

            *((byte*)&LongVar) = Data[0];
            *(((byte*)&LongVar) + 1) = Data[1];
            *(((byte*)&LongVar) + 2)= Data[2];
            *(((byte*)&LongVar) + 3) = Data[3];

            return LongVar;
        }

        public byte[] SerializeAndCompress(object[] content) {

            BinaryFormatter BF = new BinaryFormatter();
            byte[] Out;

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // leaveOpen is true so the memory stream outlives the deflate stream. Disposing
                // the deflate stream flushes the last compressed block, which is why the array is
                // read only after the inner block ends.
                using (DeflateStream deflateStream = new DeflateStream(memoryStream, CompressionLevel.Optimal, true))
                {
                    for (int i = 0; i < content.Count(); i++)
                    {
                        BF.Serialize(deflateStream, content[i]);
                    }
                }

                memoryStream.Position = 0;
                Out = memoryStream.ToArray();
            }
            return Out;
        }

        /// <summary>
        /// Objects come back in the order SerializeAndCompress wrote them. count must equal the
        /// number that was written.
        /// </summary>
        public object[] DeserializeAndDeCompress(byte[] content, int count)
        {
            object[] Out = new object[count];
            BinaryFormatter BF = new BinaryFormatter();

            using (MemoryStream memoryStream = new MemoryStream(content))
            {
                using (DeflateStream deflateStream = new DeflateStream(memoryStream, CompressionMode.Decompress, true))
                {
                    for (int i = 0; i < count; i++)
                    {
                        Out[i] = BF.Deserialize(deflateStream);
                    }
                }
            }
            return Out;
        }

        public byte[] GetBytesFromASCIIString(string Str) {
            
            // Each character keeps only its low eight bits, and a zero byte is appended. So "AB"
            // gives {0x41, 0x42, 0x00}.
            byte[] buffer = new byte[Str.Length + 1];
            int i;

            for (i = 0; i < Str.Length; i++)
            {
                buffer[i] = (byte)Str[i];
            }
            buffer[Str.Length] = 0x00;

            return buffer;
        }

        public unsafe string GetStringFromFixedBytes(SByte* buffer, int bufferMAXLen) {
            string st = "";
            bool AllRight = false;

            // A carriage return or a zero byte ends the text. If neither appears within
            // bufferMAXLen bytes, "" is returned. So 'O','K',0x0D gives "OK", but a full field
            // with no terminator gives "".
            for (int i = 0; i < bufferMAXLen; i++)
            {
                if ((buffer[i] == 0x0D) || (buffer[i] == 0x00))
                {
                    AllRight = true;
                    break;
                }

                st = st + ((char)buffer[i]).ToString();
            }

            if (AllRight)
                return st;
            else
                return "";
        }

        public string GetStringFromBytes(byte[] buffer) {
            string st = "";

            // Each byte becomes the character with the same code, with no decoding; the overload
            // below does the same for Len bytes from Start.
            for (int i = 0; i < buffer.Length; i++)
            {
                st = st + ((char)buffer[i]).ToString();
            }

            return st;
        }

        public string GetStringFromBytes(byte[] buffer, int Start, int Len) {
            string st = "";

            for (int i = Start; i < Start + Len; i++)
            {
                st = st + ((char)buffer[i]).ToString();
            }

            return st;
        }

        public unsafe void GetFixedBytesFromAnsiString(string str, SByte* data, int MaxLenData) {

            int i = 0;

            // Characters past MaxLenData are dropped and the rest of the field is filled with
            // zeros. A string of MaxLenData or more characters leaves no zero byte, so
            // GetStringFromFixedBytes over the same length reads it back as "".
            for (i = 0; i < str.Length && i < MaxLenData; i++)
                data[i] = (SByte)str[i];
            
            for (; i < MaxLenData; i++)
                data[i] = 0;
        }

        public unsafe string GetUniStringFromFixedBytes(byte* buffer, int bufferMAXLen)
        {
            UTF8Encoding Utf8 = new UTF8Encoding();
            byte[] buf = new byte[bufferMAXLen];

            for (int i = 0; i < bufferMAXLen; i++)
            {
                buf[i] = buffer[i];
            }

            // The writer pads the field with zero bytes; they are not part of the text.
            return Utf8.GetString(buf).TrimEnd('\0');
        }

        public unsafe void GetUniFixedBytesFromString(string str, byte* data, int StartDataIndex, int MaxLenData)
        {
            UTF8Encoding Utf8 = new UTF8Encoding();
            // A text longer than the field loses whole characters from its end.
            while (Utf8.GetByteCount(str) > MaxLenData) str = str.Remove(str.Length - 1);
            byte[] buffer = Utf8.GetBytes(str);
            int i = 0;

            // Both loops write from StartDataIndex on, so exactly MaxLenData bytes from that
            // offset are overwritten.
            for (i = 0; i < buffer.Length; i++)
                data[i + StartDataIndex] = buffer[i];

            for (; i < MaxLenData; i++)
                data[i + StartDataIndex] = 0;
        }

        
    }
}
