/*
 * Helper conversions between .NET values and raw bytes: marshalling structs to and from byte
 * arrays, copying 32-bit integers byte by byte, serializing object arrays through a Deflate
 * stream, and moving strings in and out of fixed-size byte fields. The fixed-field methods work on
 * raw pointers and pad with zeros. The ANSI reader stops at a zero byte or carriage return, and
 * the UTF-8 reader trims trailing zeros. The class keeps no state, so one instance can serve any
 * caller.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;

namespace BelroRix
{
    public class Converts
    {
        //Упаковка структуры в массив байт
        public byte[] StructuraToByte(object structura)
        {
            // Size and byte layout come from the marshaller, not from the managed object, so
            // attributes such as StructLayout decide the result.
            int size = Marshal.SizeOf(structura);
            //создаем область памяти для ффайла
            byte[] data = new byte[size];
            //выделяем неуправляемый участок памяти
            IntPtr buff = Marshal.AllocHGlobal(size);
            //копируем данные в неуправляемый блок
            Marshal.StructureToPtr(structura, buff, false);
            //копируем данные из неуправляемого блока в данные файла, т.е. в data
            Marshal.Copy(buff, data, 0, size);
            //очищаем неуправляемый блок
            Marshal.FreeHGlobal(buff);
            //возвращаем данные
            return data;
        }
        //Распаковка массива байт в структуру
        public unsafe object ByteToStructura(byte[] data, object structura)
        {
            // Pins the passed object so its address stays fixed while bytes are written straight
            // into it; the same object is returned with its contents overwritten.
            GCHandle h = GCHandle.Alloc(structura, GCHandleType.Pinned);
            // создаем обычный указатель
            IntPtr pfile_data_local = h.AddrOfPinnedObject();
            // Copies only as many bytes as both sides hold: 10 data bytes into a 6-byte structure
            // copy 6, while 4 bytes copy 4 and leave the rest as it was.
            int size = Math.Min(data.Length, Marshal.SizeOf(structura));
            for (int i = 0; i < size; i++)
                ((byte*)pfile_data_local)[i] = data[i]; // переписываем данные в локальную копию
            // освобождаем память
            h.Free();
            return structura;
        }

        //32мяти битное целое беззнаковое -> 4-х байтовый массив
        public unsafe byte[] ConvertULONGtoBYTES(ulong value)
        {
            // Takes the first four bytes of the value in memory; on a little-endian machine these
            // are the low 32 bits, least significant first, so 0x01020304 gives 04 03 02 01.
            byte[] Data = new byte[4];
            Data[0] = ((byte*)(&value))[0];
            Data[1] = ((byte*)(&value))[1];
            Data[2] = ((byte*)(&value))[2];
            Data[3] = ((byte*)(&value))[3];
            return Data;
        }

        //4-х байтовый массив -> 32мяти битное целое беззнаковое
        public unsafe ulong ConvertBYTEStoULONG(byte[] Data)
        {
            // Writes Data[0..3] into the first four bytes of value, reversing ConvertULONGtoBYTES;
            // Data needs at least four elements.
            ulong value;
            ((byte*)(&value))[0] = Data[0];
            ((byte*)(&value))[1] = Data[1];
            ((byte*)(&value))[2] = Data[2];
            ((byte*)(&value))[3] = Data[3];
            return value;
        }

        // Сериализация и компресия - массив - > поток байтов
        public byte[] SerializeAndCompress(Object[] content)
        {
            // All elements are serialized one after another into a single Deflate stream, so
            // DeserializeAndDeCompress reads them back in the same order and needs their count.
            BinaryFormatter bf = new BinaryFormatter();
            byte[] data;
            using (MemoryStream mso = new MemoryStream())
            {
                // leaveOpen is true, so disposing the Deflate stream flushes its last block into
                // mso without closing it, and ToArray then sees the finished data.
                using (DeflateStream gs = new DeflateStream(mso, CompressionLevel.Optimal, true))
                {
                    for (int i = 0; i < content.Count(); i++)
                        bf.Serialize(gs, content[i]);
                }
                mso.Position = 0;
                data = mso.ToArray();
            }
            return data;
        }
        // Декомпресия и десериализация
        public Object[] DeserializeAndDeCompress(byte[] content,int count)
        {
            Object[] data = new Object[count];
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream mso = new MemoryStream(content))
            {
                using (DeflateStream gs = new DeflateStream(mso, CompressionMode.Decompress,true))
                {
                    for (int i = 0; i < count; i++)
                    {
                        data[i] = bf.Deserialize(gs);
                    }
                }
            }
            return data;
        }

        //ASCII строка -> массив байт с завершающим нулем
        public byte[] GetBytesFromASCIIString(string Str)
        {
            // преобразовываем имя
            byte[] data = new byte[Str.Length+1];

            // Each char is cast to byte, keeping its low 8 bits, and a zero is appended: "AB"
            // gives 65, 66, 0.
            for (int i = 0; i < Str.Length; i++)
            {
                data[i] = (byte)Str[i];
            }
            data[Str.Length] = 0;
            return data;
        }

        /// <summary>
        /// Reads chars up to the first carriage return or zero byte. If neither appears within
        /// bufferMAXLen bytes, the result is an empty string rather than the text read so far, so a
        /// field filled completely by GetFixedBytesFromAnsiString reads back as empty.
        /// </summary>
        public unsafe string GetStringFromFixedBytes(sbyte* buffer, int bufferMAXLen)
        {
            string strData = "";
            bool fZero = false;
            for (int i = 0; i < bufferMAXLen; i++)
            {
                if (buffer[i] == '\r' || buffer[i] == '\0' || buffer[i] == 0)
                {
                    fZero = true;
                    break;
                }
                else strData = strData + (unchecked((char)buffer[i]));
            }
            if (fZero)
                return strData;
            else return "";
        }

        /// <summary>
        /// Maps each byte to the char with the same code, 0 to 255, with no terminator handling.
        /// </summary>
        public string GetStringFromBytes(byte[] buffer)
        {
            string strData = "";
            for (int i = 0; i < buffer.Length; i++)
            {
                strData = strData + (unchecked((char)buffer[i]));
            }
            return strData;
        }

        /// <summary>
        /// Reads Len bytes starting at buffer[Start]; Start plus Len must not pass the end of the
        /// array.
        /// </summary>
        public string GetStringFromBytes(byte[] buffer,int Start, int Len)
        {
            string strData = "";
            for (int i = Start; i < Start + Len; i++)
            {
                strData = strData + (unchecked((char)buffer[i]));
            }
            return strData;
        }

        /// <summary>
        /// Copies up to MaxLenData chars, each cut to 8 bits, and zero-fills the rest: "Hi" into 4
        /// bytes gives H, i, 0, 0, while "Hello" into 3 gives H, e, l with no terminator.
        /// </summary>
        public unsafe void GetFixedBytesFromAnsiString(string str, sbyte* data, int MaxLenData)
        {
            int i;
            for (i = 0; i < str.Length && i < MaxLenData; i++) data[i] = unchecked((sbyte)str[i]);
            for (; i < MaxLenData; i++) data[i] = 0;
        }

        /// <summary>
        /// Decodes all bufferMAXLen bytes as UTF-8, padding included, before the trim.
        /// </summary>
        public unsafe string GetUniStringFromFixedBytes(byte* buffer, int bufferMAXLen)
        {
            UTF8Encoding decoder = new UTF8Encoding();
            byte[] str = new byte[bufferMAXLen];
            for (int i = 0; i < bufferMAXLen; i++)
            {
                str[i] = buffer[i];
            }
            // The writer pads the field with zero bytes; they are not part of the text.
            return decoder.GetString(str).TrimEnd('\0');
        }

        /// <summary>
        /// Writes the UTF-8 bytes of str into data from StartDataIndex, cut by byte count: with
        /// MaxLenData 2, "aé" (3 bytes) keeps "a" and only the first byte of "é". Unused bytes up
        /// to MaxLenData are zeroed.
        /// </summary>
        public unsafe void GetUniFixedBytesFromString(string str, byte* data, int StartDataIndex, int MaxLenData)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] Sdata = encoding.GetBytes(str);
            int i;
            for (i = 0; i < Sdata.Length && i < MaxLenData; i++)
                data[i + StartDataIndex] = Sdata[i];
            for (; i < MaxLenData; i++) data[i + StartDataIndex] = 0; // дополняем строку нулями
        }
    }
}
