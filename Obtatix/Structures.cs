/*
 * Declares fixed-size binary layouts for identification, configuration, calibration, measurement,
 * status, archive and event tables. Each table is a struct with sequential layout packed to 2
 * bytes, so fields sit in declaration order and no field is padded past a 2-byte boundary. Fixed
 * buffers keep arrays and text inline in the struct rather than as references, which is why most
 * structs are unsafe. The length constants size several of those buffers, and the 6-byte datetime
 * struct is embedded in many tables, so changing either shifts every later offset.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtatix
{
    /// <summary>
    /// Acts only as a container for the constants and nested struct types; it holds no instance
    /// state.
    /// </summary>
    public class Structures
    {
        /// <summary>
        /// Fixed buffer lengths must be compile-time constants, so these values set struct sizes
        /// directly. Raising one grows its struct and moves every field declared after the buffer.
        /// </summary>
        public const int ID_name_Len = 16;
        public const int ID_METRO_serial_number_Len = 6;
        public const int ID_ITERF_serial_number_Len = 10;
        public const int VersionESP32_Len = 10;
        public const int VersionBootLoader_Len = 10;
        /// <summary>
        /// Text buffers are fixed sbyte arrays with no separate length field, so any conversion to
        /// a string must stop within these bounds.
        /// </summary>
        public const int INF_IP_MAXLen = 28;
        public const int INF_port_MAXLen = 6;
        public const int INF_Login_MAXLen = 12;
        public const int INF_Password_MAXLen = 12;
        public const int WiFi_ssid_MAXLen = 28;
        public const int WiFi_Password_MAXLen = 12;
        public const int NamePodSystem_Len = 18;
        /// <summary>
        /// Sizes the IP buffer in WIFIStatus, 16 bytes.
        /// </summary>
        public const int WIFIStatus_MAXIPLEN = 16;

        /// <summary>
        /// Occupies 56 bytes: the five text buffers take 16+6+10+10+10 = 52, then the two ushorts
        /// sit at offsets 52 and 54.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public unsafe struct IdentificationTable
        {
            public fixed sbyte ID_name[ID_name_Len];

            public fixed sbyte ID_METRO_serial_number[ID_METRO_serial_number_Len];

            public fixed sbyte ID_ITERF_serial_number[ID_ITERF_serial_number_Len];

            public fixed sbyte VersionESP32[VersionESP32_Len];
            public fixed sbyte VersionBootLoader[VersionBootLoader_Len];
            /// <summary>
            /// Both ushorts land on even offsets, so Pack = 2 adds no padding here.
            /// </summary>
            public ushort VersionProtocol;
            public ushort METROLOGcrc;
        }
        /// <summary>
        /// Four bytes, then five ushorts at offsets 4 to 13, then six bytes at 14 to 19, so Temp
        /// starts at 20 and the struct ends at 98 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public unsafe struct interfaceConfigTable
        {
            public byte HardwareVersion;
            public byte LCD_driver;
            public byte LCD_TouchScreen_Config;
            public byte LCD_TouchScreen_Switch;
            public ushort LCD_TouchScreen_LEFT;
            public ushort LCD_TouchScreen_RT;
            public ushort LCD_TouchScreen_TOP;
            public ushort LCD_TouchScreen_BOT;
            public ushort LCD_TouchScreen_PRESSURE;
            public byte LoRa_Switch;
            public byte LoRa_Frequency;
            public byte WiFi_device;
            public byte WiFi_hotspot;
            public byte LCD_Inversion;
            public byte TypeEsp32;
            /// <summary>
            /// Temp fills the rest of the 98-byte table and is not interpreted by any shown code.
            /// </summary>
            public fixed byte Temp[78];
        }

        /// <summary>
        /// Contains no fixed buffers, so it needs no unsafe modifier. Two bytes and a ushort fill
        /// offsets 0 to 3, and the five uints follow at 4 to 23, giving 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct measuringConfigTable
        {
            public byte Ethernet_Switch;
            public byte Chenals_Count;
            public ushort DeviceID;

            /// <summary>
            /// The five uints together form a 20-byte block starting at offset 4.
            /// </summary>
            public uint udid1;
            public uint udid2;
            public uint udid3;
            public uint udid4;
            public uint udid5;
        }


        /// <summary>
        /// Each one-element fixed buffer takes the same single byte a plain byte field would, but
        /// is read through its pointer at index 0. The eight bytes fill offsets 0 to 7 and the
        /// float follows at 8, for 12 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct GSMStatus
        {

            public fixed byte GSM_NowMode[1];

            public fixed byte GSM_TOMode[1];

            public fixed byte GSM_ATOK[1];

            public fixed byte AT_CSMINS[1];

            public fixed byte AT_CSQ[1];

            public fixed byte AT_CBC[1];

            public fixed byte AT_CREG[1];

            public fixed byte IsConnectedToServer[1];
                
            /// <summary>
            /// The float starts at offset 8, which is already even, so no padding precedes it.
            /// </summary>
            public fixed float AT_BALANCE[1];
        }

        /// <summary>
        /// Four status bytes at 0 to 3, RSSI at 4 to 7 and the 16-byte IP buffer at 8 to 23 give 24
        /// bytes. The nested constants class adds nothing to this layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct WIFIStatus
        {
            public fixed byte SwitchModule[1];

            public fixed byte Status[1];

            public fixed byte IsConnectedToSSID[1];

            public fixed byte IsConnectedToServer[1];

            /// <summary>
            /// RSSI is a signed 4-byte int, so negative readings are representable.
            /// </summary>
            public int RSSI;

            public fixed sbyte IP[WIFIStatus_MAXIPLEN];

            /// <summary>
            /// The values of the Status byte.
            /// </summary>
            public static class StatusWIFI
            {
                /// <summary>
                /// These are plain byte constants rather than an enum, so a Status byte outside 0
                /// to 6 matches none of them and needs its own handling.
                /// </summary>
                public const byte STATION_IDLE = 0;
                public const byte STATION_CONNECTING = 1;
                public const byte STATION_WRONG_PASSWORD = 2;
                public const byte STATION_NO_AP_FOUND = 3;
                public const byte STATION_CONNECT_FAIL = 4;
                public const byte STATION_CONNECT_TO_ADDRESS_OK = 5;
                public const byte STATION_CONNECT_TO_SERVER_LOST = 6;
            }
        }

        /// <summary>
        /// Occupies 532 bytes. Two ushorts and two bytes fill 0 to 5, the two 9-byte buffers fill 6
        /// to 23, and the 98 floats that follow start at 24.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct LoadTable
        {
            public ushort Serial_number;
            public ushort time_integrirov;
            public byte work_function;
            public byte CalcAverageTempPressure;
            /// <summary>
            /// Some per-channel arrays here have 9 elements and others 8, so a loop over one group
            /// cannot reuse the bound of another.
            /// </summary>
            public fixed byte Ro_datchikov_temperatur[9];
            public fixed byte type_datchikov_temperatur[9];
            public fixed float temperatura_value[8];
            public fixed float temperatura_MaxValue[9];
            public fixed float temperatura_MinValue[9];
            public fixed float davlenie_P_max[8];
            public fixed float davlenie_Io[8];
            public fixed float davlenie_Imax[8];
            public fixed float davlenie_value[8];
            public fixed float rasxod_value[8];
            public fixed float rasxod_Bimpulsa[8];
            public fixed float rasxod_MaxValue[8];
            public fixed float rasxod_MinValue[8];
            public fixed float rasxod_PerValue[8];

            /// <summary>
            /// Six single bytes at offsets 416 to 421 follow the float block, which ends at 415.
            /// </summary>
            public byte switch_TemperaturaColdWater;
            public byte NumChenal_TemperaturaColdWater;
            public byte switch_DavlenieColdWater;
            public byte NumChenal_DavlenieColdWater;
            public byte switch_RasxodColdWater;
            public byte NumChenal_RasxodColdWater;

            /// <summary>
            /// These 25 switch bytes fill offsets 422 to 446, followed by the four count bytes and
            /// CountPodSystemsYchetaTY up to offset 451.
            /// </summary>
            public fixed byte switch_temperatura[9];
            public fixed byte switch_davlenie[8];
            public fixed byte switch_volume[8];

            public byte CountUsedNumberChenal;
            public byte CountUsedDeltaTemperaturaDavleniePeremen;
            public byte CountUsedDeltaMassaPeremen;
            public byte CountUsedQperemen;

            public byte CountPodSystemsYchetaTY;

            /// <summary>
            /// Each datetime is six bytes with byte alignment, so the pair fills 452 to 463. The
            /// four floats then start at the even offset 464.
            /// </summary>
            public datetime StartHeatdate;
            public datetime EndHeatdate;

            public float tx_summer;
            public float tx_winter;
            public float Px_summer;
            public float Px_winter;
            public byte DayToSaveInIntegralEveryMouthArxiv;
            public byte DayToSaveInMesyachnueArxiv;

            /// <summary>
            /// Six 8-byte buffers fill 482 to 529; InputGPIO and HeatSwitchWinterSummer end the
            /// struct at 532.
            /// </summary>
            public fixed byte control_temperatura[8];
            public fixed byte control_davlenie[8];
            public fixed byte control_volume[8];
            public fixed byte Source_temperatura[8];
            public fixed byte Source_davlenie[8];
            public fixed byte Source_volume[8];

            public byte InputGPIO;
            public byte HeatSwitchWinterSummer;
        }


        /// <summary>
        /// Eight arrays of 8 floats take 256 bytes, the two single floats take 8 more, and the last
        /// two arrays add 64, for 328 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct CalibrationTable
        {
            public fixed float Calibrovka_resistance_K_50[8];
            public fixed float Calibrovka_resistance_B_50[8];
            public fixed float Calibrovka_resistance_K_100[8];
            public fixed float Calibrovka_resistance_B_100[8];
            public fixed float Calibrovka_resistance_K_500[8];
            public fixed float Calibrovka_resistance_B_500[8];
            public fixed float Calibrovka_resistance_K_1000[8];
            public fixed float Calibrovka_resistance_B_1000[8];
            /// <summary>
            /// These two floats are single values, not per-channel arrays like the fields around
            /// them.
            /// </summary>
            public float Calibrovka_tokr_K;
            public float Calibrovka_tokr_B;
            public fixed float Calibrovka_current_K[8];
            public fixed float Calibrovka_current_B[8];
        }
        /// <summary>
        /// Two arrays of 8 floats, 64 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct KorrectKoeff
        {
            public fixed float temperatura[8];
            public fixed float obemnui_rasxod[8];
        }
        /// <summary>
        /// The three floats fill 0 to 11, resistance 12 to 47, current 48 to 79, CountImpuls 80 to
        /// 95 and the status bytes 96 to 103, giving 104 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct ADSMeasurementdata //приходит от esp32 - последние измеренные значения
        {
            public float power_ADS;
            public float power_battery_3_6V;
            public float temperatura_ADS;

            public fixed float canals_resistance[9];
            public fixed float canals_current[8];
            /// <summary>
            /// Pulse counts are ushorts, so each holds at most 65535.
            /// </summary>
            public fixed ushort CountImpuls[8];
            public fixed byte temperatura_statusLine[8];
        }
        /// <summary>
        /// After the leading datetime, each of the six checks takes two bytes plus a 6-byte
        /// datetime, so 6 + 6×8 = 54 bytes precede reserv and the struct totals 114.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct MeasuringErrorTable
        {
            public datetime ProgramLoad_datetime;

            public byte ADC;
            public byte ADC_reserv;
            public datetime ADC_datetime;

            public byte Quartz32768;
            public byte Quartz32768_reserv;
            public datetime Quartz32768_datetime;

            public byte DS1302;
            public byte DS1302_reserv;
            public datetime DS1302_datetime;

            public byte FlashOutside;
            public byte FlashOutside_reserv;
            public datetime FlashOutside_datetime;

            public byte QuartzHIGHspeed;
            public byte QuartzHIGHspeed_reserv;
            public datetime QuartzHIGHspeed_datetime;

            public byte Esp32DataTransfer;
            public byte Esp32DataTransfer_reserv;
            public datetime Esp32DataTransfer_datetime;
            /// <summary>
            /// reserv fills the table out and carries no meaning in the shown code.
            /// </summary>
            public fixed byte reserv[60];
        }

        /// <summary>
        /// Has no StructLayout attribute, so it gets the default sequential layout for a C# struct.
        /// With only byte fields it is 6 bytes with 1-byte alignment, which lets it start at any
        /// offset inside the packed tables.
        /// </summary>
        public struct datetime
        {
            public byte Second;
            public byte Minute;
            public byte Hour;
            public byte Day;
            public byte Month;
            public byte Year;
        }


        /// <summary>
        /// Four bytes, two floats at 4 to 11, six ushorts at 12 to 23 and thirteen datetimes at 24
        /// to 101 lead to temp2 at 102 and a size of 104 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct StatusTable
        {
            public byte SwitchSaveButton;
            public byte Temp;
            public byte PowerAccumPercent;
            public byte PowerSource;
            public float TemperaturaCore;
            public float TemperaturaOkr;

            /// <summary>
            /// Each archive record counter is a ushort, so it tops out at 65535.
            /// </summary>
            public ushort CountChasovueArxivZap;
            public ushort CountSytochnueArxivZap;
            public ushort CountMesyachnueArxivZap;
            public ushort CountIntegralEveryDayArxivZap;
            public ushort CountIntegralEveryMouthArxivZap;
            public ushort CountEventsArxivZap;

            public datetime LastModDateTime;
            public datetime StartMagazinZapDateTime;

            public datetime LastEventDateTime;

            public datetime StartChasovueMagazinZapDateTime;
            public datetime StartSytochnueMagazinZapDateTime;
            public datetime StartMesyachnueMagazinZapDateTime;
            public datetime StartIntegralEveryDayMagazinZapDateTime;
            public datetime StartIntegralEveryMouthMagazinZapDateTime;

            public datetime EndChasovueMagazinZapDateTime;
            public datetime EndSytochnueMagazinZapDateTime;
            public datetime EndMesyachnueMagazinZapDateTime;
            public datetime EndIntegralEveryDayMagazinZapDateTime;
            public datetime EndIntegralEveryMouthMagazinZapDateTime;
            /// <summary>
            /// temp2 is private and has no accessor here, so code outside the struct cannot read or
            /// set these two bytes.
            /// </summary>
            private fixed byte temp2[2];
        }

        /// <summary>
        /// Occupies 512 bytes. The datetime fills 0 to 5 and the 72 error bytes 6 to 77, then
        /// avariya_contur and timeED 78 to 79. The 56 ushorts fill 80 to 191 and the 80 floats fill
        /// 192 to 511.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct PokazaniyaTable
        {
            public datetime date_time;

            /// <summary>
            /// The error arrays share their lengths with the value arrays below (13, 13, 13, 13,
            /// 12, 8), so index i of one matches index i of the other.
            /// </summary>
            public fixed byte errors_temperatura[13];
            public fixed byte errors_davlenie[13];
            public fixed byte errors_volume[13];
            public fixed byte errors_massa[13];
            public fixed byte errors_energi[12];
            public fixed byte errors_power[8];

            public byte avariya_contur;
            public byte timeED;
            public fixed ushort timeWork[8];
            public fixed ushort timeNotWork[8];
            /// <summary>
            /// These 7 time arrays are ushorts here, while SummarnueTable declares the same names
            /// as floats, so values cannot be copied between them byte for byte.
            /// </summary>
            public fixed ushort time_Tdt[8];
            public fixed ushort time_Tep[8];
            public fixed ushort time_Tf[8];
            public fixed ushort time_Tmin[8];
            public fixed ushort time_Tmax[8];

            public fixed float temperatura[13];
            public fixed float davlenie[13];
            public fixed float obemnui_rasxod[13];
            public fixed float massovui_rasxod[13];
            public fixed float energi[12];
            public fixed float energi_min[8];
            public fixed float energi_max[8];
        }

        /// <summary>
        /// The datetime and temp fill 0 to 7, the 56 time floats 8 to 231 and the 54 remaining
        /// floats 232 to 447, for 448 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct SummarnueTable
        {
            public datetime date_time;

            /// <summary>
            /// Pack = 2 would already let a float start at 6, so these two bytes are what move the
            /// floats to offset 8.
            /// </summary>
            public fixed byte temp[2];

            public fixed float timeWork[8];
            public fixed float timeNotWork[8];
            public fixed float time_Tdt[8];
            public fixed float time_Tep[8];
            public fixed float time_Tf[8];
            public fixed float time_Tmin[8];
            public fixed float time_Tmax[8];

            public fixed float volume[13];
            public fixed float massa[13];
            public fixed float energi[12];
            public fixed float energi_min[8];
            public fixed float energi_max[8];
        }


        /// <summary>
        /// The datetime takes offsets 0 to 5 and EventNum sits at 6, so each event is 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public struct EventTable
        {
            public datetime date_time;
            public ushort EventNum;
        }

        /// <summary>
        /// The name takes 0 to 17, eight one-byte buffers 18 to 25, temp 26, the two Algoritm
        /// buffers 27 to 36 and eleven more bytes 37 to 43, so the float lands at 44 and the struct
        /// ends at 52.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct PodSystemaYchetaTY
        {
            public fixed byte NamePodSystem[NamePodSystem_Len];

            public fixed byte FirstUsedNumberChenal[1];
            public fixed byte FirstUsedTemperaturaDavleniePeremen[1];
            public fixed byte FirstUsedDeltaMassaPeremen[1];
            public fixed byte FirstUsedQperemen[1];

            public fixed byte CountChenals[1];
            public fixed byte CountDeltaTemperaturaDavleniePeremen[1];
            public fixed byte CountDeltaMassaPeremen[1];
            public fixed byte CountQperemen[1];

            /// <summary>
            /// A private byte with no accessor here; removing it would shift every later field one
            /// byte earlier.
            /// </summary>
            private byte temp;

            public fixed byte AlgoritmQ[5];
            public fixed byte AlgoritmMassa[5];

            public fixed byte UseTemperatAndDavlenColdWater[1];

            public byte MinDeltaTemperatura;
            public byte ControlDeltaTemperatura;
            public byte ControlDeltaMassSwitch;
            public byte ControlDeltaVolume;
            private fixed byte Reserv[2];
            /// <summary>
            /// The two Reserv bytes before this float place it at the even offset 44.
            /// </summary>
            public float ControlDeltaMassFormulaMaxValue;
            public byte ControlResultQ;
            public byte ControlPower;
            public byte CalcQminQmax;
            public byte GPIOchenalToOutAlarm;
        }


        /// <summary>
        /// Four bytes fill 0 to 3, the four INF text buffers 4 to 61, four WiFi bytes 62 to 65,
        /// ssid 66 to 93, the WiFi password 94 to 105 and the last four bytes 106 to 109, giving
        /// 110.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct NotSecurityOptionsTable
        {
            public byte switch_GSM_modul;
            public byte GSM_wait;
            public byte GSM_timeconnect;
            public byte GSM_temp;
            /// <summary>
            /// IP and port are held as text, not as numbers, limited to 28 and 6 bytes.
            /// </summary>
            public fixed sbyte INF_IP[INF_IP_MAXLen];
            public fixed sbyte INF_port[INF_port_MAXLen];
            public fixed sbyte INF_Login[INF_Login_MAXLen];
            public fixed sbyte INF_Password[INF_Password_MAXLen];
            public byte switch_WiFi_modul;
            public byte WiFi_powermode;
            public byte WiFi_timeconnect;
            public byte EspNow_chenal;
            public fixed sbyte WiFi_ssid[WiFi_ssid_MAXLen];
            public fixed sbyte WiFi_Password[WiFi_Password_MAXLen];
            public byte switch_Bluetooth_modul;
            public byte Bluetooth_temp;
            public byte switch_LoRa_modul;
            public byte LoRa_temp;
        }

        /// <summary>
        /// The 8 dependency bytes fill 0 to 7, so the float array starts aligned at 8 and the
        /// struct is 40 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Unicode)]
        public unsafe struct RasxodZavisimostChenalsKoeff
        {
            public fixed byte zavisimost[8];
            public fixed float rasxodKoeff[8];
        }

        /// <summary>
        /// Has no StructLayout attribute; its single signed 16-bit field makes it 2 bytes and
        /// allows corrections from -32768 to 32767.
        /// </summary>
        public struct CorrectSecStruct
        {
            public Int16 CorrSecond;
        }
    }
}
