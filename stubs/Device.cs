// Stand-in for the heat calculator itself (its ESP32 and its measuring microcontroller), which is
// hardware and is not rebuilt here. It advertises on BleRadio with the device's service and its
// two characteristics, takes the program's framed requests on the RX characteristic, keeps its
// tables in the layouts of Obtatix.Structures, and answers each request under the same command
// number on the TX characteristic, from a thread of its own.
using System;
using System.Collections.Generic;
using Obtatix;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;

namespace Stubs
{
    public unsafe partial class Device : BleRadioDevice
    {
        public const byte SECRET_CODE = 0x19;

        public Structures.IdentificationTable IdentificationTable;
        public Structures.measuringConfigTable MeasuringConfigTable;
        public Structures.CalibrationTable CalibrationTable;
        public Structures.LoadTable LoadTable;
        public Structures.NotSecurityOptionsTable NotSecurityOptionsTable;
        public List<Structures.PodSystemaYchetaTY> PodSystems = new List<Structures.PodSystemaYchetaTY>();
        /// <summary>Names of the variables of each subsystem, as the configuration string codes them.</summary>
        public List<byte[]> PodSystemConfig = new List<byte[]>();
        public Structures.SummarnueTable SummarnueTable;
        /// <summary>
        /// What is applied to the inputs: resistance on t1..t8 and tokr (Ohm) and current on the
        /// eight current channels (mA). A try or a test sets them.
        /// </summary>
        public float[] ReferenceResistance = { 127.08f, 117.47f, 125.16f, 115.54f, 0, 0, 0, 0, 108.6f };
        public float[] ReferenceCurrent = { 12.0f, 11.4f, 12.2f, 11.0f, 0, 0, 0, 0 };
        public Structures.StatusTable StatusTable;
        /// <summary>One bit per subsystem whose loop reports an accident.</summary>
        public byte Avariya;

        /// <summary>
        /// The device clock runs with the machine's clock, shifted by what was set. Set backwards
        /// or more than two days ahead, the archives go on from the new hour.
        /// </summary>
        public TimeSpan ClockOffset;
        public DateTime Clock
        {
            get { return DateTime.Now + ClockOffset; }
            set
            {
                ClockOffset = value - DateTime.Now;
                DateTime hour = new DateTime(value.Year, value.Month, value.Day, value.Hour, 0, 0);
                if (hour < Archived || hour - Archived > TimeSpan.FromDays(2)) Archived = hour;
            }
        }

        /// <summary>Every request the device took, in order: command, Option1 and payload.</summary>
        public readonly List<Tuple<ushort, byte, byte[]>> Requests = new List<Tuple<ushort, byte, byte[]>>();

        readonly GattCharacteristic TX;
        readonly List<byte> Received = new List<byte>();
        readonly BelroRix.Protocol Frames = new BelroRix.Protocol();
        readonly BelroRix.CRC CRC = new BelroRix.CRC(BelroRix.CRC.InitialCrcValue.Zeros);
        readonly Converts CONVERTS = new Converts();

        public Device(string name, ulong address)
        {
            LocalName = name;
            Address = address;
            Rssi = -58;
            var service = new GattDeviceService { Uuid = new Guid("6e400001-b5a3-f393-e0a9-e50e24dcca9e") };
            var rx = new GattCharacteristic { Uuid = new Guid("6e400002-b5a3-f393-e0a9-e50e24dcca9e"), CharacteristicProperties = GattCharacteristicProperties.Write };
            TX = new GattCharacteristic { Uuid = new Guid("6e400003-b5a3-f393-e0a9-e50e24dcca9e"), CharacteristicProperties = GattCharacteristicProperties.Indicate };
            rx.Written = Take;
            service.Characteristics.Add(rx);
            service.Characteristics.Add(TX);
            Services.Add(service);
            Initialise(name);
        }

        /// <summary>A plausible state of its own: two metering subsystems on five channels.</summary>
        void Initialise(string name)
        {
            fixed (Structures.IdentificationTable* id = &IdentificationTable)
            {
                CONVERTS.GetFixedBytesFromAnsiString(name, id->ID_name, Structures.ID_name_Len);
                CONVERTS.GetFixedBytesFromAnsiString("20417", id->ID_METRO_serial_number, Structures.ID_METRO_serial_number_Len);
                CONVERTS.GetFixedBytesFromAnsiString("IF-0038211", id->ID_ITERF_serial_number, Structures.ID_ITERF_serial_number_Len);
                CONVERTS.GetFixedBytesFromAnsiString("2.4.17", id->VersionESP32, Structures.VersionESP32_Len);
                CONVERTS.GetFixedBytesFromAnsiString("1.3.0", id->VersionBootLoader, Structures.VersionBootLoader_Len);
                id->VersionProtocol = 7;
                id->METROLOGcrc = 0x5A3C;
            }
            MeasuringConfigTable = new Structures.measuringConfigTable { Ethernet_Switch = 0, Chenals_Count = 3, DeviceID = 0x601C, udid1 = 0x1A2B, udid2 = 0x3C4D, udid3 = 0x5E6F, udid4 = 0x7081, udid5 = 0x92A3 };

            fixed (Structures.CalibrationTable* c = &CalibrationTable)
            {
                for (int i = 0; i < 8; i++)
                {
                    c->Calibrovka_resistance_K_50[i] = c->Calibrovka_resistance_K_100[i] = c->Calibrovka_resistance_K_500[i] = c->Calibrovka_resistance_K_1000[i] = 1.0f + i * 0.001f;
                    c->Calibrovka_resistance_B_50[i] = c->Calibrovka_resistance_B_100[i] = c->Calibrovka_resistance_B_500[i] = c->Calibrovka_resistance_B_1000[i] = -0.01f * i;
                    c->Calibrovka_current_K[i] = 1.002f;
                    c->Calibrovka_current_B[i] = 0.003f;
                }
                c->Calibrovka_tokr_K = 1.0f;
                c->Calibrovka_tokr_B = 0.1f;
            }

            fixed (Structures.LoadTable* l = &LoadTable)
            {
                l->Serial_number = 20417;
                l->time_integrirov = 60;
                l->work_function = 1;
                l->CalcAverageTempPressure = 0;
                l->HeatSwitchWinterSummer = 1;
                l->StartHeatdate = new Structures.datetime { Day = 15, Month = 10, Year = 14 };
                l->EndHeatdate = new Structures.datetime { Day = 15, Month = 4, Year = 14 };
                l->DayToSaveInIntegralEveryMouthArxiv = 1;
                l->DayToSaveInMesyachnueArxiv = 1;
                l->tx_summer = 15; l->tx_winter = 5; l->Px_summer = 0.2f; l->Px_winter = 0.2f;
                for (int i = 0; i < 4; i++)
                {
                    l->switch_temperatura[i] = 1;
                    l->Ro_datchikov_temperatur[i] = 2;
                    l->type_datchikov_temperatur[i] = 1;
                    l->temperatura_MaxValue[i] = 150; l->temperatura_MinValue[i] = 0;
                    l->switch_davlenie[i] = 1;
                    l->davlenie_P_max[i] = 1.6f; l->davlenie_Io[i] = 4; l->davlenie_Imax[i] = 20;
                    l->switch_volume[i] = 1;
                    l->rasxod_Bimpulsa[i] = 10; l->rasxod_MaxValue[i] = 30; l->rasxod_MinValue[i] = 0.3f;
                }
                l->CountUsedNumberChenal = 6;
                l->CountUsedDeltaTemperaturaDavleniePeremen = 6;
                l->CountUsedDeltaMassaPeremen = 6;
                l->CountUsedQperemen = 3;
                l->CountPodSystemsYchetaTY = 2;
            }

            fixed (Structures.NotSecurityOptionsTable* n = &NotSecurityOptionsTable)
            {
                n->switch_GSM_modul = 1; n->GSM_wait = 1; n->GSM_timeconnect = 2;
                CONVERTS.GetFixedBytesFromAnsiString("127.0.0.1", n->INF_IP, Structures.INF_IP_MAXLen);
                CONVERTS.GetFixedBytesFromAnsiString("5020", n->INF_port, Structures.INF_port_MAXLen);
                CONVERTS.GetFixedBytesFromAnsiString("heat042", n->INF_Login, Structures.INF_Login_MAXLen);
                CONVERTS.GetFixedBytesFromAnsiString("secret", n->INF_Password, Structures.INF_Password_MAXLen);
                n->switch_WiFi_modul = 1; n->WiFi_powermode = 0; n->WiFi_timeconnect = 1;
                CONVERTS.GetFixedBytesFromAnsiString("boiler-room", n->WiFi_ssid, Structures.WiFi_ssid_MAXLen);
                CONVERTS.GetFixedBytesFromAnsiString("12345678", n->WiFi_Password, Structures.WiFi_Password_MAXLen);
                n->switch_Bluetooth_modul = 1;
                n->switch_LoRa_modul = 0;
            }

            GsmLog.Write("Modem ready, SIM OK");
            WifiLog.Write("Wi-Fi module ready");
            AddPodSystem("Отопление", 0, 0, 2);
            AddPodSystem("ГВС", 2, 2, 2);

            fixed (Structures.SummarnueTable* s = &SummarnueTable)
                for (int i = 0; i < 4; i++)
                {
                    s->volume[i] = 1520.5f + 100 * i;
                    s->massa[i] = 1498.25f + 100 * i;
                    s->energi[i] = 85.125f + 10 * i;
                    s->timeWork[i] = 4380 + i;
                    s->timeNotWork[i] = 12 + i;
                }
            InitialiseArchives();
            fixed (Structures.StatusTable* st = &StatusTable)
            {
                st->SwitchSaveButton = 0;
                st->PowerAccumPercent = 87;
                st->PowerSource = 1;
                st->TemperaturaCore = 31.5f;
                st->TemperaturaOkr = 22.25f;
            }
        }

        void AddPodSystem(string name, byte firstChenal, byte firstPeremen, byte count)
        {
            var p = new Structures.PodSystemaYchetaTY();
            CONVERTS.GetUniFixedBytesFromString(name, p.NamePodSystem, 0, Structures.NamePodSystem_Len);
            p.FirstUsedNumberChenal[0] = firstChenal;
            p.FirstUsedTemperaturaDavleniePeremen[0] = firstPeremen;
            p.FirstUsedDeltaMassaPeremen[0] = firstPeremen;
            p.FirstUsedQperemen[0] = (byte)PodSystems.Count;
            p.CountChenals[0] = count;
            p.CountDeltaTemperaturaDavleniePeremen[0] = count;
            p.CountDeltaMassaPeremen[0] = count;
            p.CountQperemen[0] = 1;
            p.AlgoritmQ[0] = 1;
            p.AlgoritmMassa[0] = 1;
            PodSystems.Add(p);
        }

        /// <summary>
        /// The configuration string: for each subsystem its name (UTF-8, ending with a zero byte),
        /// the count of its variable codes and the codes: 0xA0 date and time; 0xA1 and 0xA2 work
        /// and idle time; 0x00+i temperature, 0x10+i pressure, 0x20+i volume flow, 0x60+i mass
        /// flow and 0x70+i thermal power of variable i (current values); 0x30+i volume, 0x40+i
        /// mass and 0x50+i energy of variable i (accumulated values).
        /// </summary>
        public byte[] ConfigurationString()
        {
            var s = new List<byte>();
            foreach (var p in PodSystems)
            {
                Structures.PodSystemaYchetaTY pod = p;
                s.AddRange(System.Text.Encoding.UTF8.GetBytes(CONVERTS.GetUniStringFromFixedBytes(pod.NamePodSystem, Structures.NamePodSystem_Len).TrimEnd('\0')));
                s.Add(0);
                var codes = new List<byte> { 0xA0, 0xA1, 0xA2 };
                int first = pod.FirstUsedTemperaturaDavleniePeremen[0], count = pod.CountChenals[0];
                for (int i = first; i < first + count; i++) codes.AddRange(new byte[] { (byte)i, (byte)(0x10 + i), (byte)(0x20 + i), (byte)(0x60 + i) });
                codes.Add((byte)(0x70 + pod.FirstUsedQperemen[0]));
                for (int i = first; i < first + count; i++) codes.AddRange(new byte[] { (byte)(0x30 + i), (byte)(0x40 + i) });
                codes.Add((byte)(0x50 + pod.FirstUsedQperemen[0]));
                s.Add((byte)codes.Count);
                s.AddRange(codes);
            }
            return s.ToArray();
        }

        /// <summary>Current values, computed from the device clock so that each read differs.</summary>
        public Structures.PokazaniyaTable Pokazaniya(DateTime now)
        {
            var t = new Structures.PokazaniyaTable();
            t.date_time = DateTimeOf(now);
            t.timeED = 1;
            t.avariya_contur = Avariya;
            double phase = now.TimeOfDay.TotalSeconds;
            for (int i = 0; i < 4; i++)
            {
                t.temperatura[i] = (float)Math.Round((i % 2 == 0 ? 70 : 45) + Math.Sin(phase / 60 + i), 2);
                t.davlenie[i] = (float)Math.Round(0.6 - 0.05 * (i % 2) + 0.01 * Math.Cos(phase / 30), 3);
                t.obemnui_rasxod[i] = (float)Math.Round(2.5 + i * 0.1 + 0.2 * Math.Sin(phase / 45), 3);
                t.massovui_rasxod[i] = (float)Math.Round(t.obemnui_rasxod[i] * 0.98, 3);
                t.timeWork[i] = (ushort)(now.Minute);
            }
            for (int q = 0; q < 2; q++)
                t.energi[q] = (float)Math.Round(0.05 + 0.01 * q + 0.002 * Math.Sin(phase / 20), 4);
            return t;
        }

        /// <summary>
        /// The primary values: each input measured with the board's own gain and offset error,
        /// then corrected by the calibration the device holds for the channel's range.
        /// </summary>
        public Structures.ADSMeasurementdata Measurement()
        {
            var a = new Structures.ADSMeasurementdata { power_ADS = 3.31f, power_battery_3_6V = 3.58f, temperatura_ADS = StatusTable.TemperaturaCore };
            fixed (Structures.CalibrationTable* c = &CalibrationTable)
            fixed (Structures.LoadTable* l = &LoadTable)
            {
                for (int i = 0; i < 9; i++)
                {
                    float raw = ReferenceResistance[i] * (1 + 0.004f * (i + 1)) + (0.3f - 0.1f * i);
                    float k = c->Calibrovka_tokr_K, b = c->Calibrovka_tokr_B;
                    if (i < 8)
                        switch (l->Ro_datchikov_temperatur[i])
                        {
                            case 1: k = c->Calibrovka_resistance_K_50[i]; b = c->Calibrovka_resistance_B_50[i]; break;
                            case 2: k = c->Calibrovka_resistance_K_100[i]; b = c->Calibrovka_resistance_B_100[i]; break;
                            case 3: k = c->Calibrovka_resistance_K_500[i]; b = c->Calibrovka_resistance_B_500[i]; break;
                            default: k = c->Calibrovka_resistance_K_1000[i]; b = c->Calibrovka_resistance_B_1000[i]; break;
                        }
                    a.canals_resistance[i] = k * raw + b;
                }
                for (int i = 0; i < 8; i++)
                {
                    a.canals_current[i] = c->Calibrovka_current_K[i] * (ReferenceCurrent[i] * 0.995f + 0.02f) + c->Calibrovka_current_B[i];
                    a.CountImpuls[i] = (ushort)((int)Clock.TimeOfDay.TotalSeconds / (i + 1));
                }
            }
            return a;
        }

        public static Structures.datetime DateTimeOf(DateTime d)
        {
            return new Structures.datetime { Second = (byte)d.Second, Minute = (byte)d.Minute, Hour = (byte)d.Hour, Day = (byte)d.Day, Month = (byte)d.Month, Year = (byte)(d.Year - 2000) };
        }

        public static DateTime DateTimeOf(Structures.datetime d)
        {
            return new DateTime(2000 + d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);
        }

        /// <summary>True while the save switch is locked and the request lacks the secret code.</summary>
        bool WriteProtected(byte option1)
        {
            return StatusTable.SwitchSaveButton != 0 && option1 != SECRET_CODE;
        }

        /// <summary>Collects the bytes of the RX characteristic and answers each whole frame.</summary>
        void Take(byte[] bytes)
        {
            lock (Received)
            {
                Received.AddRange(bytes);
                while (true)
                {
                    int start = Received.IndexOf(0xEF);
                    if (start < 0) { Received.Clear(); return; }
                    Received.RemoveRange(0, start);
                    if (Received.Count < 12) return;
                    int len = Received[1] | (Received[2] << 8);
                    if (Received.Count < len + 12) return;
                    byte[] frame = Received.GetRange(0, len + 12).ToArray();
                    Received.RemoveRange(0, len + 12);
                    byte[] data = new byte[len];
                    Array.Copy(frame, 9, data, 0, len);
                    if (frame[len + 11] != 0xEE || CRC.ComputeChecksum(data, len) != (ushort)(frame[len + 9] | (frame[len + 10] << 8)))
                        continue;
                    ushort command = (ushort)(frame[3] | (frame[4] << 8));
                    lock (Requests) Requests.Add(Tuple.Create(command, frame[5], data));
                    Answer(command, frame[5], frame[6], data);
                }
            }
        }

        /// <summary>Sends one reply frame, in indications of at most 244 bytes.</summary>
        public void Reply(ushort command, byte option1, object table, byte option2 = 0)
        {
            byte[] data = table == null ? null : table as byte[] ?? CONVERTS.StructuraToByte(table);
            byte[] frame = Frames.MakeSendData(data, command, option1, option2, 0, 0);
            for (int pos = 0; pos < frame.Length; pos += 244)
            {
                byte[] part = new byte[Math.Min(244, frame.Length - pos)];
                Array.Copy(frame, pos, part, 0, part.Length);
                TX.Indicate(part);
            }
        }

        void Answer(ushort command, byte option1, byte option2, byte[] data)
        {
            Archive(Clock);
            if (AnswerModems(command, data) || AnswerFiles(command, data) || AnswerArchives(command, option1, data)
                || AnswerSettings(command, option1, option2, data)) return;
            switch (command)
            {
                case 0x0001:
                case 0x0002: Reply(command, 1, IdentificationTable); break;
                case 0x001B: Reply(command, 1, MeasuringConfigTable); break;
                case 0x001A: Reply(command, 1, DateTimeOf(Clock)); break;
                case 0x0003: Reply(command, 1, CalibrationTable); break;
                case 0x0004: Reply(command, 1, LoadTable); break;
                case 0x0009: Reply(command, 1, NotSecurityOptionsTable); break;
                case 0x0005:
                    if (option1 < PodSystems.Count) Reply(command, option1, PodSystems[option1]);
                    break;
                case 0x0007: Reply(command, 1, ConfigurationString()); break;
                case 0x001E: Reply(command, 1, Pokazaniya(Clock)); break;
                case 0x0020:
                    SummarnueTable.date_time = DateTimeOf(Clock);
                    Reply(command, 1, SummarnueTable);
                    break;
                case 0x000A:
                case 35: Reply(command, 1, Measurement()); break;
                case 0x0006:
                    StatusOfArchives();
                    Reply(command, 1, StatusTable);
                    break;
                case 122:
                    if (WriteProtected(option1)) { Reply(command, 0, SummarnueTable); break; }
                    SummarnueTable = (Structures.SummarnueTable)CONVERTS.ByteToStructura(data, SummarnueTable);
                    Reply(command, 1, SummarnueTable);
                    break;
                case 0x0019:
                    if (WriteProtected(option1)) { Reply(command, 0, DateTimeOf(Clock)); break; }
                    Clock = DateTimeOf((Structures.datetime)CONVERTS.ByteToStructura(data, new Structures.datetime()));
                    AddEvent(Clock, 10);
                    Archive(Clock);
                    Reply(command, 1, DateTimeOf(Clock));
                    break;
            }
        }
    }
}
