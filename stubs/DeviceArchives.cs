// Part of the device stand-in (stubs/Device.cs): its archives, written as its clock passes each
// hour, day and month, read by date, and its event list.
using System;
using System.Collections.Generic;
using System.Linq;
using Obtatix;

namespace Stubs
{
    public unsafe partial class Device
    {
        /// <summary>
        /// Keeps in-memory hourly, daily, monthly and integral archives and an event list.
        /// InitialiseArchives backdates the last archived hour by 33 days, so Archive has past
        /// hours to fill. Archive then steps one hour at a time up to the clock, adding each hour's
        /// flow, mass, work time and energy into SummarnueTable and appending snapshots at midnight
        /// and on the first of a month. A clock set earlier by command 43 moves the archived hour
        /// back but removes no records. Archive reads go through ReplyRecord, which uses Find to
        /// pick the earliest record that fits: mode 1 means at or after the asked hour, mode 2
        /// means after it, and any other mode means exactly that hour. When the asked date is
        /// invalid or nothing fits, it replies with status 0 and an empty record.
        /// </summary>
        public readonly List<Structures.PokazaniyaTable> Hourly = new List<Structures.PokazaniyaTable>();
        public readonly List<Structures.PokazaniyaTable> Daily = new List<Structures.PokazaniyaTable>();
        public readonly List<Structures.PokazaniyaTable> Monthly = new List<Structures.PokazaniyaTable>();
        public readonly List<Structures.SummarnueTable> IntegralDaily = new List<Structures.SummarnueTable>();
        public readonly List<Structures.SummarnueTable> IntegralMonthly = new List<Structures.SummarnueTable>();
        public readonly List<Structures.EventTable> Events = new List<Structures.EventTable>();
        /// <summary>The last full hour the archives were written for.</summary>
        DateTime Archived;

        /// <summary>Starts with 33 days of archives and a few events.</summary>
        void InitialiseArchives()
        {
            DateTime now = Clock;
            Archived = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0).AddDays(-33);
            Archive(now);
            for (int i = 0; i < 5; i++)
                AddEvent(now.AddDays(-30 + 6 * i), (ushort)(i + 1));
        }

        public void AddEvent(DateTime date, ushort number)
        {
            Events.Add(new Structures.EventTable { date_time = DateTimeOf(date), EventNum = number });
        }

        /// <summary>
        /// Writes the records of every full hour up to the clock: hourly each hour, daily and
        /// integral daily at midnight, monthly and integral monthly on the first of a month. The
        /// accumulated values grow with the flow of each hour.
        /// </summary>
        void Archive(DateTime clock)
        {
            DateTime hour = new DateTime(clock.Year, clock.Month, clock.Day, clock.Hour, 0, 0);
            if (hour < Archived) Archived = hour;
            while (Archived < hour)
            {
                Archived = Archived.AddHours(1);
                Structures.PokazaniyaTable record = Pokazaniya(Archived);
                fixed (Structures.SummarnueTable* s = &SummarnueTable)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        s->volume[i] += record.obemnui_rasxod[i];
                        s->massa[i] += record.massovui_rasxod[i];
                        s->timeWork[i] += 1;
                    }
                    for (int q = 0; q < 2; q++) s->energi[q] += record.energi[q];
                    s->date_time = record.date_time;
                }
                Hourly.Add(record);
                if (Archived.Hour == 0)
                {
                    Daily.Add(record);
                    IntegralDaily.Add(SummarnueTable);
                    if (Archived.Day == 1)
                    {
                        Monthly.Add(record);
                        IntegralMonthly.Add(SummarnueTable);
                    }
                }
            }
        }

        /// <summary>
        /// The record of an archive by date: Option1 1 the first at or after it, 2 the first after
        /// it, 3 the one at exactly that hour. The index is -1 where there is none.
        /// </summary>
        static int Find(List<DateTime> dates, DateTime date, byte mode)
        {
            int found = -1;
            for (int i = 0; i < dates.Count; i++)
            {
                bool fits = mode == 1 ? dates[i] >= date : mode == 2 ? dates[i] > date : dates[i] == date;
                if (fits && (found < 0 || dates[i] < dates[found])) found = i;
            }
            return found;
        }

        void ReplyRecord<T>(ushort command, byte mode, byte[] data, List<T> archive, Func<T, Structures.datetime> dateOf) where T : struct
        {
            var asked = (Structures.datetime)CONVERTS.ByteToStructura(data, new Structures.datetime());
            DateTime date;
            try { date = new DateTime(2000 + asked.Year, asked.Month, asked.Day, asked.Hour, 0, 0); }
            catch { Reply(command, 0, new T()); return; }
            int i = Find(archive.Select(r => { var d = dateOf(r); return new DateTime(2000 + d.Year, d.Month, d.Day, d.Hour, 0, 0); }).ToList(), date, mode);
            if (i < 0) Reply(command, 0, new T());
            else Reply(command, 1, archive[i]);
        }

        /// <summary>Counts and first and last dates of the archives.</summary>
        void StatusOfArchives()
        {
            Func<IEnumerable<Structures.datetime>, bool, Structures.datetime> edge = (dates, last) =>
                dates.Any() ? (last ? dates.OrderBy(DateTimeOf).Last() : dates.OrderBy(DateTimeOf).First()) : new Structures.datetime();
            StatusTable.CountChasovueArxivZap = (ushort)Hourly.Count;
            StatusTable.CountSytochnueArxivZap = (ushort)Daily.Count;
            StatusTable.CountMesyachnueArxivZap = (ushort)Monthly.Count;
            StatusTable.CountIntegralEveryDayArxivZap = (ushort)IntegralDaily.Count;
            StatusTable.CountIntegralEveryMouthArxivZap = (ushort)IntegralMonthly.Count;
            StatusTable.CountEventsArxivZap = (ushort)Events.Count;
            StatusTable.StartChasovueMagazinZapDateTime = edge(Hourly.Select(r => r.date_time), false);
            StatusTable.EndChasovueMagazinZapDateTime = edge(Hourly.Select(r => r.date_time), true);
            StatusTable.StartSytochnueMagazinZapDateTime = edge(Daily.Select(r => r.date_time), false);
            StatusTable.EndSytochnueMagazinZapDateTime = edge(Daily.Select(r => r.date_time), true);
            StatusTable.StartMesyachnueMagazinZapDateTime = edge(Monthly.Select(r => r.date_time), false);
            StatusTable.EndMesyachnueMagazinZapDateTime = edge(Monthly.Select(r => r.date_time), true);
            StatusTable.StartIntegralEveryDayMagazinZapDateTime = edge(IntegralDaily.Select(r => r.date_time), false);
            StatusTable.EndIntegralEveryDayMagazinZapDateTime = edge(IntegralDaily.Select(r => r.date_time), true);
            StatusTable.StartIntegralEveryMouthMagazinZapDateTime = edge(IntegralMonthly.Select(r => r.date_time), false);
            StatusTable.EndIntegralEveryMouthMagazinZapDateTime = edge(IntegralMonthly.Select(r => r.date_time), true);
            StatusTable.LastEventDateTime = edge(Events.Select(r => r.date_time), true);
        }

        bool AnswerArchives(ushort command, byte option1, byte[] data)
        {
            switch (command)
            {
                case 0x0032: ReplyRecord(command, option1, data, Hourly, r => r.date_time); break;
                case 0x0034: ReplyRecord(command, option1, data, Daily, r => r.date_time); break;
                case 0x0036: ReplyRecord(command, option1, data, Monthly, r => r.date_time); break;
                case 0x0038: ReplyRecord(command, option1, data, IntegralDaily, r => r.date_time); break;
                case 0x003A: ReplyRecord(command, option1, data, IntegralMonthly, r => r.date_time); break;
                case 45:
                    int n = data[0] | (data[1] << 8);
                    if (n < Events.Count) Reply(command, 1, Events[n]);
                    else Reply(command, 0, new Structures.EventTable());
                    break;
                case 43:
                    Clock = DateTimeOf((Structures.datetime)CONVERTS.ByteToStructura(data, new Structures.datetime()));
                    Archive(Clock);
                    Reply(command, 1, null);
                    break;
                case 41:
                    if (WriteProtected(option1)) { Reply(command, 0, null); break; }
                    Hourly.Clear(); Daily.Clear(); Monthly.Clear(); IntegralDaily.Clear(); IntegralMonthly.Clear();
                    Reply(command, 1, null);
                    break;
                case 42:
                    if (WriteProtected(option1)) { Reply(command, 0, null); break; }
                    SummarnueTable = new Structures.SummarnueTable { date_time = DateTimeOf(Clock) };
                    Reply(command, 1, null);
                    break;
                case 46:
                    Events.Clear();
                    Reply(command, 1, null);
                    break;
                default: return false;
            }
            return true;
        }
    }
}
