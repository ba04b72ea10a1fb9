// Part of the device stand-in (stubs/Device.cs): settings writes. Each protected write is
// refused while the save switch is locked and the request lacks the secret code.
using System;
using Obtatix;

namespace Stubs
{
    public unsafe partial class Device
    {
        /// <summary>True where the subsystem takes no more channels and variables than configured.</summary>
        public Structures.KorrectKoeff KorrectKoeff = Neutral();
        public Structures.RasxodZavisimostChenalsKoeff RasxodKoeff = NeutralRasxod();

        static Structures.KorrectKoeff Neutral()
        {
            var k = new Structures.KorrectKoeff();
            for (int i = 0; i < 8; i++) k.obemnui_rasxod[i] = 1;
            return k;
        }

        static Structures.RasxodZavisimostChenalsKoeff NeutralRasxod()
        {
            var r = new Structures.RasxodZavisimostChenalsKoeff();
            for (int i = 0; i < 8; i++) r.rasxodKoeff[i] = 1;
            return r;
        }

        public Structures.interfaceConfigTable InterfaceConfigTable = new Structures.interfaceConfigTable
        { HardwareVersion = 12, LCD_driver = 3, LCD_TouchScreen_Config = 1, LCD_TouchScreen_Switch = 1, LCD_TouchScreen_LEFT = 200, LCD_TouchScreen_RT = 3900,
          LCD_TouchScreen_TOP = 3800, LCD_TouchScreen_BOT = 250, LCD_TouchScreen_PRESSURE = 400, WiFi_device = 1, TypeEsp32 = 2 };
        public Structures.MeasuringErrorTable MeasuringErrorTable = new Structures.MeasuringErrorTable
        { ProgramLoad_datetime = new Structures.datetime { Day = 2, Month = 11, Year = 26, Hour = 9 }, ADC = 3, ADC_datetime = new Structures.datetime { Day = 20, Month = 11, Year = 26, Hour = 4, Minute = 12 }, DS1302 = 1, DS1302_datetime = new Structures.datetime { Day = 1, Month = 12, Year = 26, Hour = 22 } };
        /// <summary>The day the clock was last corrected.</summary>
        public DateTime CorrectedOn;

        bool Fits(Structures.PodSystemaYchetaTY p)
        {
            return p.CountChenals[0] > 0
                && p.FirstUsedNumberChenal[0] + p.CountChenals[0] <= LoadTable.CountUsedNumberChenal
                && p.FirstUsedTemperaturaDavleniePeremen[0] + p.CountDeltaTemperaturaDavleniePeremen[0] <= LoadTable.CountUsedDeltaTemperaturaDavleniePeremen
                && p.FirstUsedDeltaMassaPeremen[0] + p.CountDeltaMassaPeremen[0] <= LoadTable.CountUsedDeltaMassaPeremen
                && p.FirstUsedQperemen[0] + p.CountQperemen[0] <= LoadTable.CountUsedQperemen;
        }

        static bool ColdWaterChenal(byte on, byte chenal)
        {
            return on == 0 || (chenal >= 1 && chenal <= 8);
        }

        bool AnswerSettings(ushort command, byte option1, byte option2, byte[] data)
        {
            switch (command)
            {
                case 0x0014:
                    if (WriteProtected(option1)) { Reply(command, 0, LoadTable); break; }
                    LoadTable = (Structures.LoadTable)CONVERTS.ByteToStructura(data, LoadTable);
                    Reply(command, 1, LoadTable);
                    break;
                case 0x0015:
                    if (WriteProtected(option1)) { Reply(command, 0, CalibrationTable); break; }
                    CalibrationTable = (Structures.CalibrationTable)CONVERTS.ByteToStructura(data, CalibrationTable);
                    Reply(command, 1, CalibrationTable);
                    break;
                case 120: Reply(command, 1, KorrectKoeff); break;
                case 121:
                    if (!WriteProtected(option1)) KorrectKoeff = (Structures.KorrectKoeff)CONVERTS.ByteToStructura(data, KorrectKoeff);
                    Reply(command, (byte)(WriteProtected(option1) ? 0 : 1), KorrectKoeff);
                    break;
                case 123: Reply(command, 1, RasxodKoeff); break;
                case 124:
                    if (!WriteProtected(option1)) RasxodKoeff = (Structures.RasxodZavisimostChenalsKoeff)CONVERTS.ByteToStructura(data, RasxodKoeff);
                    Reply(command, (byte)(WriteProtected(option1) ? 0 : 1), RasxodKoeff);
                    break;
                case 0x0018: Reply(command, 1, InterfaceConfigTable); break;
                case 0x0017:
                    if (!WriteProtected(option1)) InterfaceConfigTable = (Structures.interfaceConfigTable)CONVERTS.ByteToStructura(data, InterfaceConfigTable);
                    Reply(command, (byte)(WriteProtected(option1) ? 0 : 1), InterfaceConfigTable);
                    break;
                case 0x001D:
                    if (!WriteProtected(option1)) MeasuringConfigTable = (Structures.measuringConfigTable)CONVERTS.ByteToStructura(data, MeasuringConfigTable);
                    Reply(command, (byte)(WriteProtected(option1) ? 0 : 1), MeasuringConfigTable);
                    break;
                case 101: Reply(command, 1, MeasuringErrorTable); break;
                case 102:
                    MeasuringErrorTable = new Structures.MeasuringErrorTable { ProgramLoad_datetime = MeasuringErrorTable.ProgramLoad_datetime };
                    Reply(command, 1, MeasuringErrorTable);
                    break;
                case 0x0013:
                    var correct = (Structures.CorrectSecStruct)CONVERTS.ByteToStructura(data, new Structures.CorrectSecStruct());
                    if (CorrectedOn == Clock.Date) { Reply(command, 0, DateTimeOf(Clock)); break; }
                    if (Clock.Minute == 0 || Clock.Minute == 59) { Reply(command, 3, DateTimeOf(Clock)); break; }
                    ClockOffset += TimeSpan.FromSeconds(correct.CorrSecond);
                    CorrectedOn = Clock.Date;
                    Reply(command, 1, DateTimeOf(Clock));
                    break;
                case 0x0016:
                    NotSecurityOptionsTable = (Structures.NotSecurityOptionsTable)CONVERTS.ByteToStructura(data, NotSecurityOptionsTable);
                    Reply(command, 1, NotSecurityOptionsTable);
                    break;
                case 0x000E:
                    if (WriteProtected(option1)) { Reply(command, 0, null); break; }
                    var l = (Structures.LoadTable)CONVERTS.ByteToStructura(data, new Structures.LoadTable());
                    if (!ColdWaterChenal(l.switch_TemperaturaColdWater, l.NumChenal_TemperaturaColdWater) || !ColdWaterChenal(l.switch_DavlenieColdWater, l.NumChenal_DavlenieColdWater)
                        || !ColdWaterChenal(l.switch_RasxodColdWater, l.NumChenal_RasxodColdWater))
                    {
                        Reply(command, 3, null);
                        break;
                    }
                    LoadTable.switch_TemperaturaColdWater = l.switch_TemperaturaColdWater;
                    LoadTable.NumChenal_TemperaturaColdWater = l.NumChenal_TemperaturaColdWater;
                    LoadTable.switch_DavlenieColdWater = l.switch_DavlenieColdWater;
                    LoadTable.NumChenal_DavlenieColdWater = l.NumChenal_DavlenieColdWater;
                    LoadTable.switch_RasxodColdWater = l.switch_RasxodColdWater;
                    LoadTable.NumChenal_RasxodColdWater = l.NumChenal_RasxodColdWater;
                    Reply(command, 1, null);
                    break;
                case 0x000F:
                case 0x0010:
                    if (WriteProtected(option1)) { Reply(command, 2, null); break; }
                    var p = (Structures.PodSystemaYchetaTY)CONVERTS.ByteToStructura(data, new Structures.PodSystemaYchetaTY());
                    int index = command == 0x0010 ? PodSystems.Count : option2;
                    if (index > PodSystems.Count || (command == 0x000F && index == PodSystems.Count) || !Fits(p))
                    {
                        Reply(command, 0, null);
                        break;
                    }
                    if (index == PodSystems.Count) PodSystems.Add(p); else PodSystems[index] = p;
                    LoadTable.CountPodSystemsYchetaTY = (byte)PodSystems.Count;
                    Reply(command, 1, null);
                    break;
                default: return false;
            }
            return true;
        }
    }
}
