// Part of the device stand-in (stubs/Device.cs): files sent to the device (ESP32 firmware,
// microcontroller firmware and boot loader), checked against the MD5 sent after them, and the
// resets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Stubs
{
    public unsafe partial class Device
    {
        /// <summary>The file being received, and the last one whose MD5 matched.</summary>
        public readonly List<byte> ReceivingFile = new List<byte>();
        public byte[] ReceivedFile;
        /// <summary>What was installed last: "ESP32", "MK" or "BOOT"; and the count of MK resets.</summary>
        public string Installed;
        public int ResetsMK;

        bool AnswerFiles(ushort command, byte[] data)
        {
            switch (command)
            {
                case 0x0046:
                case 0x0050:
                    ReceivingFile.Clear();
                    Reply(command, 1, null);
                    break;
                case 0x0047:
                case 0x0051:
                    ReceivingFile.AddRange(data);
                    Reply(command, 1, null);
                    break;
                case 0x0048:
                case 0x0052:
                    byte[] file = ReceivingFile.ToArray();
                    bool same;
                    using (var md5 = MD5.Create()) same = md5.ComputeHash(file).SequenceEqual(data);
                    if (same) ReceivedFile = file;
                    if (same && command == 0x0048) Installed = "ESP32";
                    Reply(command, (byte)(same ? 1 : 0), null);
                    break;
                case 0x0053: Reply(command, 1, null); break;
                case 0x0055:
                case 0x0056:
                case 0x0057:
                    Installed = command == 0x0056 ? "BOOT" : command == 0x0057 ? "MK" : "ESP32";
                    if (command == 0x0056) SetBootLoaderVersion("1.4.0");
                    Reply(command, (byte)(ReceivedFile != null ? 1 : 0), null);
                    break;
                case 0x0054:
                    SetBootLoaderVersion("");
                    Reply(command, 1, null);
                    break;
                case 100:
                    ResetsMK++;
                    Reply(command, 1, null);
                    break;
                default: return false;
            }
            return true;
        }

        void SetBootLoaderVersion(string version)
        {
            fixed (Obtatix.Structures.IdentificationTable* id = &IdentificationTable)
                CONVERTS.GetFixedBytesFromAnsiString(version, id->VersionBootLoader, Obtatix.Structures.VersionBootLoader_Len);
        }
    }
}
