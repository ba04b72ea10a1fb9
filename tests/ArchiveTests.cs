using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obtatix;
using Xunit;

namespace Tests
{
    public class ArchiveTests
    {
        /// <summary>
        /// Read from ModuleClass on each use, so it always gives the archive form of the currently
        /// connected window.
        /// </summary>
        static MagazinForm Magazin { get { return ModuleClass.MagazinForm; } }

        /// <summary>
        /// Drops minutes, seconds and smaller parts, so 14:37:12.5 becomes 14:00:00, the form that
        /// hourly archive stamps take here.
        /// </summary>
        static DateTime Hour(DateTime d)
        {
            return new DateTime(d.Year, d.Month, d.Day, d.Hour, 0, 0);
        }

        /// <summary>
        /// The device stores the year as an offset added to 2000 and the minutes are dropped, so
        /// Year 26, Month 11, Day 20, Hour 4 becomes 2026-11-20 04:00.
        /// </summary>
        static List<DateTime> Dates(IEnumerable<Structures.datetime> dates)
        {
            return dates.Select(d => new DateTime(2000 + d.Year, d.Month, d.Day, d.Hour, 0, 0)).ToList();
        }

        /// <summary>
        /// The wait needs both the final status and a re-enabled button, so the status alone does
        /// not end it while the read button is still disabled; the limit is 180 seconds rather than
        /// the default 20.
        /// </summary>
        static void Read(DateTime start, DateTime end)
        {
            App.Show(Magazin.ReadArxivButton);
            App.Ui(() => { Magazin.ArxivStartDateTimePicker.Value = start; Magazin.ArxivEndDateTimePicker.Value = end; });
            App.Ui(() => Magazin.ReadArxivButton.PerformClick());
            App.WaitUntil(() => App.Status() == "Загрузка архива успешно завершена" && App.Ui(() => Magazin.ReadArxivButton.Enabled), 180);
        }

        [Fact]
        public void ReadArchivesOverARangeViewARecordAndSaveThem()
        {
            App.Connected();
            DateTime end = Hour(App.Device.Clock.AddDays(-1)), start = end.AddDays(-31);
            Read(start, end);
            // Keeps only dates within the range, counting both ends, and sorts them, so each list
            // the program shows must match the device's records in that range exactly and in
            // ascending order.
            Func<List<DateTime>, List<DateTime>> inside = l => l.Where(d => d >= start && d <= end).OrderBy(d => d).ToList();
            Assert.Equal(inside(Dates(App.Device.Hourly.Select(r => r.date_time))), Dates(Magazin.ChasovueArxiv.Select(r => r.date_time)));
            Assert.Equal(inside(Dates(App.Device.Daily.Select(r => r.date_time))), Dates(Magazin.SytochnueArxiv.Select(r => r.date_time)));
            Assert.Equal(inside(Dates(App.Device.Monthly.Select(r => r.date_time))), Dates(Magazin.MesyachnueArxiv.Select(r => r.date_time)));
            Assert.Equal(inside(Dates(App.Device.IntegralDaily.Select(r => r.date_time))), Dates(Magazin.IntegralSytochenArxiv.Select(r => r.date_time)));
            Assert.Equal(inside(Dates(App.Device.IntegralMonthly.Select(r => r.date_time))), Dates(Magazin.IntegralMesyachenArxiv.Select(r => r.date_time)));
            // Each tree root is an archive kind with its record count, and the roots are expected
            // in this fixed order.
            Assert.Equal(new[] { "Часовой архив 745", "Суточный архив 31", "Месячный архив 1", "Интегральный суточный архив 31", "Интегральный месячный архив 1" },
                App.Ui(() => Magazin.ArxivTree.Nodes.Cast<TreeNode>().Select(n => n.Text + " " + n.Nodes.Count).ToArray()));
            Assert.Equal(start.ToString("dd.MM.yyyy HH:00"), App.Ui(() => Magazin.ArxivTree.Nodes[0].Nodes[0].Text));
            Assert.True(App.Ui(() => Magazin.SaveToFileButton.Enabled));

            Structures.PokazaniyaTable record = Magazin.ChasovueArxiv[5];
            // Subsystem index 1 is chosen before node 5 is selected, and the view is expected to
            // show the same record as index 5 of the program's hourly list.
            App.Ui(() => { Magazin.PodSystemComboBox.SelectedIndex = 1; Magazin.ArxivTree.SelectedNode = Magazin.ArxivTree.Nodes[0].Nodes[5]; });
            var rows = App.Rows(Magazin.ArxivView);
            // The row named t3 shows temperatura[2], the third element of the zero-based array.
            unsafe { Assert.Equal(record.temperatura[2].ToString(), rows.First(r => r[0] == "t3")[1]); }
            // Node 5 is the sixth hour, start plus 5 hours, because the list runs upward from
            // start.
            Assert.Equal(start.AddHours(5).ToString(), rows.First(r => r[0] == "Показания на")[1]);

            string path = Path.Combine(Path.GetTempPath(), "archive-test.csv");
            // Deleting the file first means the import below can only read what this save writes.
            File.Delete(path);
            // The save opens a modal file dialog, so the press must not wait; ChooseFile then
            // types the path and confirms it.
            App.Click(Magazin.SaveToFileButton);
            App.ChooseFile(path);
            App.WaitUntil(() => App.Status() == "Архив сохранен в файл " + path);
            // The table is rebuilt from the form and compared with the reread CSV by column names
            // and by each row joined with '|', in order.
            var saved = App.Ui(() => Magazin.ArxivToTable());
            var read = new Obtatix.Modules.CSV().ImportFromCSV(path, true);
            Assert.Equal(saved.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName), read.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(saved.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)), read.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // The import leaves the file closed.
            using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }

            // A named table's title line is not taken for the header; an empty file is an empty table.
            saved.TableName = "Архив";
            // After this export only the column names and the row count are compared, not the cell
            // values.
            Assert.True(new Obtatix.Modules.CSV().ExportToCSV(path, saved));
            read = new Obtatix.Modules.CSV().ImportFromCSV(path, true);
            Assert.Equal(saved.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName), read.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(saved.Rows.Count, read.Rows.Count);
            File.WriteAllText(path, "");
            Assert.Empty(new Obtatix.Modules.CSV().ImportFromCSV(path, true).Columns);

            // This range is expected to return nothing, so the read must replace the earlier
            // results: empty lists, no tree nodes and a disabled save button.
            Read(new DateTime(2021, 1, 1), new DateTime(2021, 2, 1));
            Assert.Empty(Magazin.ChasovueArxiv);
            Assert.Empty(Magazin.IntegralMesyachenArxiv);
            Assert.False(App.Ui(() => Magazin.SaveToFileButton.Enabled || Magazin.ArxivTree.Nodes.Count > 0));
        }

        [Fact]
        public void ReadEventsListsEachDateAndNumber()
        {
            App.Connected();
            App.Ui(() => ModuleClass.PokazaniyaForm.ReadValuesButton_Click(null, null));
            App.WaitUntil(() => App.Ui(() => Magazin.ReadEventsButton.Enabled) && App.Ui(() => Magazin.CountEventsLabel.Text) == App.Device.Events.Count.ToString());
            App.Show(Magazin.ReadEventsButton);
            App.Ui(() => Magazin.ReadEventsButton.PerformClick());
            App.WaitUntil(() => App.Status() == "Загрузка архива событий завершена");
            var rows = App.Ui(() => Magazin.EventsView.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text).ToList());
            Assert.Equal(App.Device.Events.Select(e => Stubs.Device.DateTimeOf(e.date_time).ToString("dd.MM.yyyy HH:mm:ss") + " " + e.EventNum), rows);
        }

        [Fact]
        public void JournalCheckListsEachHourAndRefusesAReversedPeriod()
        {
            App.Connected();
            App.Show(ModuleClass.ServiceForm);
            var service = ModuleClass.ServiceForm;
            App.Show(service.StartOfCheckMagazin);
            // The latest hourly stamp the device holds. The request count is taken so the test can
            // show the refused period sends nothing.
            DateTime last = Dates(App.Device.Hourly.Select(r => r.date_time)).Max();
            int since = App.Device.Requests.Count;
            // The start is one hour after the end. The message box is modal, so the press goes
            // through App.Click, and an unchanged request count proves the check stops before
            // contacting the device.
            App.Ui(() => { service.CheckMagazin_StartPeriodDate.Value = last.AddHours(1); service.CheckMagazin_EndPeriodDate.Value = last; });
            App.Click(service.StartOfCheckMagazin);
            Assert.Equal("Не верно задан период!", App.Message());
            Assert.Equal(since, App.Device.Requests.Count);

            // The expected rows run newest first, from last plus 1 hour, which has no record, down
            // to last minus 2 hours; each found hour shows its record's stamp.
            App.Ui(() => { service.CheckMagazin_StartPeriodDate.Value = last.AddHours(-2); service.CheckMagazin_EndPeriodDate.Value = last.AddHours(1); });
            App.Ui(() => service.StartOfCheckMagazin.PerformClick());
            App.WaitUntil(() => App.Ui(() => service.StartOfCheckMagazin.Enabled));
            var rows = App.Rows(service.Magazin_CheckList, 1, 2).Select(r => r[0] + " " + r[1]).ToList();
            Assert.Equal(new[]
            {
                last.AddHours(1).ToString("dd.MM.yyyy HH:00:00") + " Не найдено",
                last.ToString("dd.MM.yyyy HH:00:00") + " " + last.ToString("dd.MM.yyyy HH"),
                last.AddHours(-1).ToString("dd.MM.yyyy HH:00:00") + " " + last.AddHours(-1).ToString("dd.MM.yyyy HH"),
                last.AddHours(-2).ToString("dd.MM.yyyy HH:00:00") + " " + last.AddHours(-2).ToString("dd.MM.yyyy HH"),
            }, rows);
        }

        [Fact]
        public void TimeForcingStepsTheDeviceClockAnHourPerTickAndArchivesEachHour()
        {
            App.Connected();
            var service = ModuleClass.ServiceForm;
            App.Show(service);
            App.Show(service.CheckMemory_startCheck);
            // The private timer is read by reflection so its interval can be cut to 300 ms; the
            // finally block sets it to 10000.
            var timer = (Timer)typeof(Obtatix.Forms.ServiceForm).GetField("TimerForCheckMagazin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(service);
            // One day after the device clock, so the whole forced period lies ahead of the
            // device's current time.
            DateTime start = Hour(App.Device.Clock.AddDays(1));
            try
            {
                App.Ui(() => { timer.Interval = 300; service.CheckMemory_StartPeriodDate.Value = start; service.CheckMemory_StopPeriodDate.Value = start.AddHours(2); });
                int since = App.Device.Requests.Count;
                App.Ui(() => service.CheckMemory_startCheck.PerformClick());
                App.WaitUntil(() => App.Ui(() => service.CheckMemory_startCheck.Enabled));
                // Requests with command 43 carry a datetime structure, decoded here into the times
                // the program forced.
                var forced = App.RequestsSince(since).Where(r => r.Item1 == 43).Select(r => Stubs.Device.DateTimeOf((Structures.datetime)new Converts().ByteToStructura(r.Item3, new Structures.datetime()))).ToList();
                // One forcing per hour of the inclusive three-hour period, each 6 seconds before
                // that hour ends, for example start plus 59:54, then 1:59:54 and 2:59:54.
                Assert.Equal(new[] { start.AddMinutes(59).AddSeconds(54), start.AddMinutes(119).AddSeconds(54), start.AddMinutes(179).AddSeconds(54) }, forced);
                // The device clock must have run on no more than 5 seconds past the last forced
                // time.
                Assert.InRange((App.Device.Clock - forced[2]).TotalSeconds, 0, 5);
                var hours = Dates(App.Device.Hourly.Select(r => r.date_time));
                // The last three hourly records must be the three forced hours, one archived as
                // each hour boundary was crossed.
                Assert.Equal(new[] { start, start.AddHours(1), start.AddHours(2) }, hours.Skip(hours.Count - 3));
            }
            finally
            {
                App.Ui(() => timer.Interval = 10000);
                App.Device.Clock = DateTime.Now;
            }
        }

        [Fact]
        public void ClearingJournalAccumulatedValuesAndEventsAfterYes()
        {
            App.Connected();
            App.Show(ModuleClass.ServiceForm);
            int since = App.Device.Requests.Count;
            Button journal = App.Button(ModuleClass.ServiceForm, "ClearArxivDeviceButton");
            App.Show(journal);
            App.Click(journal);
            Assert.Equal("Вы действительно хотите очистить журнал?", App.Answer(DialogResult.No));
            // The pause gives the handler time to send a request if it were going to, so the
            // unchanged count shows that No sends nothing.
            System.Threading.Thread.Sleep(300);
            Assert.Equal(since, App.Device.Requests.Count);

            App.Click(journal);
            App.Answer(DialogResult.Yes);
            App.WaitUntil(() => App.Status() == "Журнал с МК успешно очищен");
            Assert.Empty(App.Device.Hourly);
            // Waiting for the button to be enabled again lets this clearing finish before the next
            // one starts.
            App.WaitUntil(() => App.Ui(() => journal.Enabled));

            App.Click(App.Button(ModuleClass.ServiceForm, "ClearNacoplenPokazButton"));
            App.Answer(DialogResult.Yes);
            App.WaitUntil(() => App.Status() == "Накопленные показания успешно очищены");
            // Only the first accumulated volume is checked, and it must be exactly zero after
            // clearing.
            unsafe { Structures.SummarnueTable s = App.Device.SummarnueTable; Assert.Equal(0f, s.volume[0]); }

            App.Click(App.Button(ModuleClass.ServiceForm, "ClearEventArxivButton"));
            App.Answer(DialogResult.Yes);
            App.WaitUntil(() => App.Status() == "Архив событий успешно очищен");
            Assert.Empty(App.Device.Events);
        }
    }
}
