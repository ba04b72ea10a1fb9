// Part of the device stand-in (stubs/Device.cs): its GSM modem and Wi-Fi module, whose states
// follow the terminal's requests, and the log of what each did, kept as a ring buffer.
using System;
using System.Text;
using Obtatix;

namespace Stubs
{
    /// <summary>
    /// A log in a ring buffer. A read returns what was written since the last read as it lies in
    /// the buffer: when it wraps past the end, the bytes from the start of the buffer come first
    /// and the start index tells where the oldest byte is.
    /// </summary>
    public class LogRing
    {
        /// <summary>
        /// Write appends the text plus CRLF, overwriting the oldest bytes once the buffer is full.
        /// Read hands back the unread bytes and marks them read. The device's GSM and Wi-Fi states
        /// change only on commands 92/93 and 112/113. A status read moves GSM from connection to
        /// TCP/IP once more than a second has passed, and reports fixed signal, battery and balance
        /// values.
        /// </summary>
        readonly byte[] Buffer;
        int Head, Unread;

        public LogRing(int size) { Buffer = new byte[size]; }

        public void Write(string text)
        {
            lock (Buffer)
                foreach (byte b in Encoding.ASCII.GetBytes(text + "\r\n"))
                {
                    Buffer[Head] = b;
                    Head = (Head + 1) % Buffer.Length;
                    Unread = Math.Min(Unread + 1, Buffer.Length);
                }
        }

        public byte[] Read(out byte Start)
        {
            lock (Buffer)
            {
                int tail = (Head - Unread + Buffer.Length) % Buffer.Length;
                byte[] block = new byte[Unread];
                if (Unread > 0 && tail >= Head)
                {
                    Array.Copy(Buffer, 0, block, 0, Head);
                    Array.Copy(Buffer, tail, block, Head, Buffer.Length - tail);
                    Start = (byte)Head;
                }
                else
                {
                    Array.Copy(Buffer, tail, block, 0, Unread);
                    Start = 0;
                }
                Unread = 0;
                return block;
            }
        }
    }

    public unsafe partial class Device
    {
        public const byte GSM_mode_CONNECTION = 2, GSM_mode_TCPIP = 3, GSM_mode_WAIT = 4;
        public byte GsmMode = GSM_mode_WAIT;
        public byte WifiSwitch;
        DateTime GsmConnectAt, WifiConnectAt;
        public readonly LogRing GsmLog = new LogRing(96);
        public readonly LogRing WifiLog = new LogRing(96);

        /// <summary>A connection takes a second: connecting first, then connected.</summary>
        bool Connected(DateTime since) { return DateTime.Now - since > TimeSpan.FromSeconds(1); }

        public Structures.GSMStatus GsmStatus()
        {
            var g = new Structures.GSMStatus();
            if (GsmMode == GSM_mode_CONNECTION && Connected(GsmConnectAt))
            {
                GsmMode = GSM_mode_TCPIP;
                GsmLog.Write("TCP connected");
            }
            g.GSM_NowMode[0] = GsmMode;
            g.GSM_ATOK[0] = 1;
            g.AT_CSMINS[0] = 1;
            g.AT_CREG[0] = 1;
            g.AT_CSQ[0] = 71;
            g.AT_CBC[0] = 86;
            g.IsConnectedToServer[0] = (byte)(GsmMode == GSM_mode_TCPIP ? 1 : 0);
            g.AT_BALANCE[0] = 152.37f;
            return g;
        }

        public Structures.WIFIStatus WifiStatus()
        {
            var w = new Structures.WIFIStatus();
            bool connected = WifiSwitch == 1 && Connected(WifiConnectAt);
            w.SwitchModule[0] = WifiSwitch;
            w.Status[0] = WifiSwitch == 0 ? Structures.WIFIStatus.StatusWIFI.STATION_CONNECT_FAIL
                : connected ? Structures.WIFIStatus.StatusWIFI.STATION_CONNECT_TO_ADDRESS_OK : Structures.WIFIStatus.StatusWIFI.STATION_CONNECTING;
            w.IsConnectedToSSID[0] = w.IsConnectedToServer[0] = (byte)(connected ? 1 : 0);
            if (connected)
            {
                w.RSSI = -61;
                CONVERTS.GetFixedBytesFromAnsiString("192.168.1.57", w.IP, Structures.WIFIStatus_MAXIPLEN);
            }
            return w;
        }

        /// <summary>Answers the terminals' requests; false for any other command.</summary>
        bool AnswerModems(ushort command, byte[] data)
        {
            byte start;
            switch (command)
            {
                case 90: Reply(command, 1, GsmStatus()); break;
                case 91: Reply(command, 1, GsmLog.Read(out start), start); break;
                case 92:
                    GsmMode = GSM_mode_CONNECTION;
                    GsmConnectAt = DateTime.Now;
                    GsmLog.Write("Connecting to server");
                    Reply(command, 1, null);
                    break;
                case 93:
                    GsmMode = GSM_mode_WAIT;
                    GsmLog.Write("Stopped, waiting");
                    Reply(command, 1, null);
                    break;
                case 94:
                    string number = Encoding.ASCII.GetString(data).TrimEnd('\0');
                    bool valid = number.Length == 12 && number.StartsWith("+7") && ulong.TryParse(number.Substring(1), out ulong digits);
                    GsmLog.Write(valid ? "SMS to " + number : "Bad number");
                    Reply(command, (byte)(valid ? 1 : 0), null);
                    break;
                case 110: Reply(command, 1, WifiStatus()); break;
                case 111: Reply(command, 1, WifiLog.Read(out start), start); break;
                case 112:
                    WifiSwitch = 1;
                    WifiConnectAt = DateTime.Now;
                    WifiLog.Write("Wi-Fi on, connecting");
                    Reply(command, 1, null);
                    break;
                case 113:
                    WifiSwitch = 0;
                    WifiLog.Write("Wi-Fi off");
                    Reply(command, 1, null);
                    break;
                default: return false;
            }
            return true;
        }
    }
}
