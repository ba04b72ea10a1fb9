/*
 * Turns an Intel HEX image into fixed-size binary records. ImportHexFile fills 87552 program
 * words, each holding 24 bits in a uint and spanning four byte addresses, starting from 0xFFFFFF.
 * OpenAndPripareFileMicroprograms then keeps each 128-word row that has any word changed, packs it
 * into a ProgramsStack, and writes the records back to back. ProgramsStackS and
 * SendedProgramsStackS are public state that each conversion replaces and resets.
 */
namespace Obtatix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.IO;

    public unsafe class UpdateFirmWare
    {
        /// <summary>
        /// Pack = 2 gives a 388-byte record: the four-byte address, then 384 data bytes, which is
        /// 128 words of three bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct ProgramsStack
        {
            public uint adress; 
            public unsafe fixed byte Data[384];
        };

        public const int FirmWareProgram = 3;
        public const int BootLoaderProgram = 2;

        public List<ProgramsStack> ProgramsStackS;
        public int SendedProgramsStackS;

        private Converts CONVERTS = new Converts();
        public bool ImportHexFile(string filePath, out uint[] ProgramMemory)
        {
            const uint ProgmemSize = 87552;
            ProgramMemory = new uint[ProgmemSize];

            const int C_CONFIG_ADDRESS = 0x557F4;

            const int MAX_NUM_CONFIG_VALUES = 3;
            uint[] ConfigBits = new uint[MAX_NUM_CONFIG_VALUES];

            UInt16[] default_cfg = new UInt16[3];
            UInt16[] cfg_unkeybits = new UInt16[3];

            default_cfg[0] = 0xFFFF;
            default_cfg[1] = 0xF7FF;
            default_cfg[2] = 0x3FFF;
            cfg_unkeybits[0] = 0xE1FF;
            cfg_unkeybits[1] = 0xF7FB;
            cfg_unkeybits[2] = 0x3BDF;

            FileInfo HexFileInfo = new FileInfo(filePath);
            TextReader LFile = HexFileInfo.OpenText();
            
            int i;
            int extended;
            bool hexprocess;
            bool Warning;
            int wCONFIG = 3;
            bool[] config_set = new bool[wCONFIG];
            int addrinc = 4;
            
            uint StartOffset = 0;
            // 350208 byte addresses are 87552 words of four address units each, so EndOffset
            // matches the array size.
            uint EndOffset = 350208;
            uint BootFlashAddress;
            string line = null;

            Warning = false;
            hexprocess = true;
            extended = 0;

            for (i = 0; i < ProgramMemory.Count(); i++)
            {
                ProgramMemory[i] = 16777215;
            }

            line = LFile.ReadLine();
            while (line != null)
            {

                if (line.Length >= 11 && line[0] == ':')
                {
                    int CurrentByteCount   = int.Parse(line.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                    int RecAddress         = extended + int.Parse(line.Substring(3, 4), System.Globalization.NumberStyles.HexNumber);
                    int RecType            = int.Parse(line.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);
                    if (RecType == 0) // record type 0 is data, record type 1 is end-of-file
                    {
                        if (line.Length >= 11 + 2 * CurrentByteCount)
                        {
                            for (i = 0; i < CurrentByteCount; i++)
                            {
                                int laddr_i = RecAddress + i;
                                // Each HEX byte goes to word laddr_i / 4 at byte lane laddr_i % 4.
                                // The shifts below put it in that lane with 0xFF everywhere else,
                                // so the AND changes only that lane. For address 0x105 and byte
                                // 0x12, index is 65, shift is 1 and datum is 0xFFFF12FF. A byte in
                                // lane 3 lands above bit 23, and since every word starts as
                                // 0x00FFFFFF, ANDing it changes nothing.
                                int index = (int)((laddr_i - StartOffset) / addrinc);
                                int shift = laddr_i % addrinc;
                                uint datum = 0xFFFFFF00 | uint.Parse(line.Substring(9 + 2 * i, 2), System.Globalization.NumberStyles.HexNumber);

                                for (int index2 = 0; index2 < shift; index2++)
                                {
                                    datum <<= 8;
                                    datum |= 0xFF;
                                }

                                hexprocess = true;
                                if ((laddr_i >= StartOffset) && (laddr_i < EndOffset))
                                {
                                    ProgramMemory[index] &= datum;
                                    hexprocess = false;
                                }

                                // The three words at C_CONFIG_ADDRESS, 0x557F4 to 0x557FF, are the
                                // last three of the array. There the word is ANDed with
                                // default_cfg. Then bits 16 to 23 are forced to 1, along with the
                                // bits that are set in default_cfg but clear in cfg_unkeybits.
                                if (laddr_i >= C_CONFIG_ADDRESS && wCONFIG > 0)
                                {
                                    int k = (laddr_i - C_CONFIG_ADDRESS) / addrinc;
                                    if (k < MAX_NUM_CONFIG_VALUES)
                                    {
                                        hexprocess = false;
                                        config_set[k] = true;
                                        ConfigBits[k] &= datum;
                                        if (laddr_i < EndOffset)
                                        {
                                            BootFlashAddress = 0xFF0000 | (default_cfg[k] & ~(uint)cfg_unkeybits[k]);
                                            ProgramMemory[index] &= datum & default_cfg[k];
                                            ProgramMemory[index] |= BootFlashAddress;
                                        }
                                    }
                                }
                            }
                        }

                        // hexprocess holds the result for the record's last byte. A data record
                        // ending outside both ranges sets Warning, and the method then returns
                        // false, though parsing still runs to the end.
                        if (hexprocess)
                            Warning = true;
                    }

                    if ((RecType == 2) || (RecType == 4))
                    {

                        // Type 2 gives a base shifted left by 4 and type 4 one shifted left by 16,
                        // and it is added to later record addresses. Data 0001 in a type 4 record
                        // makes extended 0x10000.
                        if (line.Length >= 11 + (2 * CurrentByteCount))
                            extended = int.Parse(line.Substring(9, 4), System.Globalization.NumberStyles.HexNumber);

                        if (RecType == 2)
                            extended <<= 4;
                        else
                            extended <<= 16;
                    }


                    // process end-of-file record
                    if (RecType == 1)
                        break;

                    // For a .NUM file, reading stops after the first well-formed record.
                    if (HexFileInfo.Extension.ToUpper() == ".NUM")
                        break;
                }

                line = LFile.ReadLine();
            }

            LFile.Close();

            if (Warning)
                return false;
            
            return true;
        }

        /// <summary>
        /// Converts the .hex file of a microcontroller program (TypeProgram FirmWareProgram or
        /// BootLoaderProgram) into the .bin that the transfer sends: one ProgramsStack record per
        /// row of 128 program words that the file fills, with the row's program address (two
        /// address units per word) and its words as three bytes each, low byte first. A file that
        /// ImportHexFile reports bad leaves no .bin; the user is told and false is returned.
        /// </summary>
        public bool OpenAndPripareFileMicroprograms(string HexFilePath, string BinFilePath, int TypeProgram)
        {
            File.Delete(BinFilePath);
            uint[] ProgramMemory;
            // Short-circuit evaluation rejects an unsupported TypeProgram before the file is
            // parsed.
            if ((TypeProgram != FirmWareProgram && TypeProgram != BootLoaderProgram) || !ImportHexFile(HexFilePath, out ProgramMemory))
            {
                System.Windows.Forms.MessageBox.Show("Файл прошивки содержит ошибки и не может быть отправлен");
                return false;
            }
            ProgramsStackS = new List<ProgramsStack>();
            SendedProgramsStackS = 0;
            for (int row = 0; row < ProgramMemory.Length; row += 128)
            {
                // Rows whose words are all still 0xFFFFFF are left out. 87552 words split into
                // exactly 684 rows.
                if (ProgramMemory.Skip(row).Take(128).All(word => word == 0xFFFFFF)) continue;
                ProgramsStack stack = new ProgramsStack();
                // The row starting at word 256 gets adress 512.
                stack.adress = (uint)(row * 2);
                for (int i = 0; i < 128 && row + i < ProgramMemory.Length; i++)
                {
                    stack.Data[i * 3] = (byte)ProgramMemory[row + i];
                    stack.Data[i * 3 + 1] = (byte)(ProgramMemory[row + i] >> 8);
                    stack.Data[i * 3 + 2] = (byte)(ProgramMemory[row + i] >> 16);
                }
                ProgramsStackS.Add(stack);
            }
            // Each record marshals to 388 bytes, so the .bin is 388 bytes times the number of rows
            // kept.
            using (FileStream F = File.Create(BinFilePath))
                foreach (ProgramsStack stack in ProgramsStackS)
                {
                    byte[] Record = CONVERTS.StructuraToByte(stack);
                    F.Write(Record, 0, Record.Length);
                }
            return true;
        }
    }
}
