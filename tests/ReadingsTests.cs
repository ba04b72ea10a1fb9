/*
 * Checks the readings form and the accumulated-value editor against the simulated device. It
 * covers the current, accumulated and primary tables listed per subsystem, the alarm and no-data
 * labels, reading again and continuous reading. Editing accumulated volume is checked as well,
 * including a reordered config and a date that is not yet valid. Pokaz returns the readings form
 * held by ModuleClass. Rows from App.Rows are string arrays per list row, with the name first and
 * the value second, so checks pick rows by name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obtatix;
using Xunit;

namespace Tests
{
    public unsafe class ReadingsTests
    {
        static PokazaniyaForm Pokaz { get { return ModuleClass.PokazaniyaForm; } }

        [Fact]
        public void CurrentValuesListEachSubsystemsVariablesWithAlarmAndNoData()
        {
            App.Connected();
            App.Show(Pokaz.ReadValuesButton);
            // Alarm value 2 is set only for this read and cleared afterwards, so ModuleClass's
            // stored table keeps it while later reads do not.
            App.Device.Avariya = 2;
            App.Ui(() => Pokaz.ReadValuesButton.PerformClick());
            // Waiting also for the button to re-enable means the whole read has finished before
            // the views are inspected.
            App.WaitUntil(() => ModuleClass.TekyshieTable.avariya_contur == 2 && App.Ui(() => Pokaz.ReadValuesButton.Enabled));
            App.Device.Avariya = 0;
            Structures.PokazaniyaTable t = ModuleClass.TekyshieTable;

            App.Ui(() => Pokaz.PodSystemComboBox.SelectedIndex = 0);
            var rows = App.Rows(Pokaz.TekyshieView);
            // Subsystem 0 lists channels 1 and 2 with Q1 and subsystem 1 lists 3 and 4 with Q2, so
            // row 7 here is temperature index 1 and row 4 below is pressure index 2.
            Assert.Equal(new[] { "Показания на", "Наработка", "Простой", "t1", "P1", "Gv1", "Gm1", "t2", "P2", "Gv2", "Gm2", "Q1" }, rows.Select(r => r[0]));
            Assert.Equal(Pokaz.TekyshiePeremenDateAndTime_MIN_ed, rows[0][2]);
            Assert.Equal(t.temperatura[1].ToString(), rows[7][1]);
            Assert.Equal(t.energi[0].ToString(), rows[11][1]);
            // With avariya_contur 2, the alarm label must stay hidden for subsystem 0 and show for
            // subsystem 1.
            Assert.False(App.Ui(() => Pokaz.TekyshieAlarmLabel.Visible));

            App.Ui(() => Pokaz.PodSystemComboBox.SelectedIndex = 1);
            rows = App.Rows(Pokaz.TekyshieView);
            Assert.Equal(new[] { "Показания на", "Наработка", "Простой", "t3", "P3", "Gv3", "Gm3", "t4", "P4", "Gv4", "Gm4", "Q2" }, rows.Select(r => r[0]));
            Assert.Equal(t.davlenie[2].ToString(), rows[4][1]);
            // The table stores the year as an offset from 2000.
            Assert.Equal(new DateTime(2000 + t.date_time.Year, t.date_time.Month, t.date_time.Day, t.date_time.Hour, t.date_time.Minute, t.date_time.Second).ToString(), rows[0][1]);
            Assert.True(App.Ui(() => Pokaz.TekyshieAlarmLabel.Visible));

            // Index -1 selects no subsystem; the list must end up empty and the no-data label
            // shown.
            App.Ui(() => Pokaz.ShowPokazaniyaTable(Pokaz.TekyshieView, -1, ModuleClass.TekyshieTable, Pokaz.NoDataInTekyshieLabel, Pokaz.TekyshieAlarmLabel, "", "", "", "", "", ""));
            Assert.True(App.Ui(() => Pokaz.NoDataInTekyshieLabel.Visible && Pokaz.TekyshieView.Items.Count == 0));
        }

        [Fact]
        public void AccumulatedAndPrimaryValuesComeFromTheDevicesTables()
        {
            App.Connected();
            App.Show(Pokaz.ReadValuesButton);
            App.Ui(() => Pokaz.PodSystemComboBox.SelectedIndex = 1);
            var rows = App.Rows(Pokaz.SummView);
            Structures.SummarnueTable s = App.Device.SummarnueTable;
            Assert.Equal(new[] { "Показания на", "Наработка (ВН)", "Простой (ВП)", "V3", "M3", "V4", "M4", "Q2" }, rows.Select(r => r[0]));
            Assert.Equal(s.timeWork[1].ToString(), rows[1][1]);
            Assert.Equal(s.volume[3].ToString(), rows[5][1]);
            Assert.Equal(s.energi[1].ToString(), rows[7][1]);

            rows = App.Rows(Pokaz.PervichView);
            Structures.ADSMeasurementdata a = App.Device.Measurement();
            // There are 36 primary rows; values are matched by name, and the t1 line-state row is
            // picked by its third cell.
            Assert.Equal(36, rows.Count);
            Assert.Equal(a.power_battery_3_6V.ToString(), rows.First(r => r[0] == "Напряжение батареи")[1]);
            Assert.Equal(a.canals_resistance[0].ToString(), rows.First(r => r[0] == "R1")[1]);
            Assert.Equal(a.canals_current[2].ToString(), rows.First(r => r[0] == "I3")[1]);
            Assert.Equal("Норма", rows.First(r => r[0] == "t1" && r[2] == "Состояние линий")[1]);
        }

        [Fact]
        public void ReadAgainAndContinuousReading()
        {
            App.Connected();
            App.Show(Pokaz.ReadValuesButton);
            // Passing through -1 makes selecting 0 a real change, so the list is filled afresh.
            App.Ui(() => Pokaz.PodSystemComboBox.SelectedIndex = -1);
            App.Ui(() => Pokaz.PodSystemComboBox.SelectedIndex = 0);
            string before = App.Rows(Pokaz.TekyshieView)[0][1];
            // More than a second passes, so the next reading's time differs from the one shown.
            System.Threading.Thread.Sleep(1100);
            int count = App.Device.Requests.Count;
            App.Ui(() => Pokaz.ReadValuesButton.PerformClick());
            App.WaitUntil(() => App.RequestsSince(count).Any(r => r.Item1 == 0x0006) && App.Ui(() => Pokaz.ReadValuesButton.Enabled));
            // Reading again sends only these four requests, not the whole connect chain.
            Assert.Equal(new ushort[] { 0x001E, 0x0020, 0x000A, 0x0006 }, App.RequestsSince(count).Select(r => r.Item1));
            Assert.NotEqual(before, App.Rows(Pokaz.TekyshieView)[0][1]);

            count = App.Device.Requests.Count;
            App.Ui(() => Pokaz.ReadValuesCheckBox.Checked = true);
            // Two final requests show that reading repeats; meanwhile both buttons must stay
            // disabled.
            App.WaitUntil(() => App.RequestsSince(count).Count(r => r.Item1 == 0x0006) >= 2);
            Assert.False(App.Ui(() => Pokaz.ReadValuesButton.Enabled || ModuleClass.OptionsForm.Change_TV_but.Enabled));
            App.Ui(() => Pokaz.ReadValuesCheckBox.Checked = false);
            App.WaitUntil(() => App.Ui(() => Pokaz.ReadValuesButton.Enabled && ModuleClass.OptionsForm.Change_TV_but.Enabled));
            // A cycle already under way may still finish, so the count is taken after half a
            // second and must not grow over the next 3.5 seconds.
            System.Threading.Thread.Sleep(500);
            count = App.Device.Requests.Count;
            System.Threading.Thread.Sleep(3500);
            Assert.Equal(count, App.Device.Requests.Count);
        }

        [Fact]
        public void EditedAccumulatedVolumeReachesTheDeviceAndNonNumbersAreRefused()
        {
            App.Connected();
            App.Show(Pokaz.ReadValuesButton);
            var korrect = ModuleClass.ServiceForm_KorrectValues;
            App.Show(ModuleClass.ServiceForm);
            App.Show(korrect.SummView);
            App.Ui(() => korrect.PodSystemComboBox.SelectedIndex = 0);

            int count = App.Device.Requests.Count;
            App.Ui(() => korrect.SetValuesButton.PerformClick());
            // Box 2 holds V1; text that is not a number shows a message and sends nothing.
            App.Edit((boxes, combos, dates) => boxes[2].Text = "abc");
            Assert.StartsWith("Введено некорректное значение", App.Message());
            App.CancelEdit();
            Assert.Equal(count, App.Device.Requests.Count);

            App.Ui(() => korrect.SetValuesButton.PerformClick());
            // Formatted in the current culture so the editor parses it; the editor's list and the
            // readings form must then both show 2000.5.
            App.Edit((boxes, combos, dates) => boxes[2].Text = 2000.5.ToString());
            App.WaitUntil(() => App.Ui(() => ModuleClass.MAINFORM.StatusLabel.Text) == "Новые накопленные значения успешно установлены");
            Assert.Equal(2000.5f, App.Device.SummarnueTable.volume[0]);
            Assert.Equal(2000.5.ToString(), App.Rows(korrect.SummView).First(r => r[0] == "V1")[1]);
            App.Ui(() => Pokaz.PodSystemComboBox.SelectedIndex = 0);
            Assert.Equal(2000.5.ToString(), App.Rows(Pokaz.SummView).First(r => r[0] == "V1")[1]);

            // The date field takes the date row's value when a current value's code comes before it.
            byte[] config = App.Ui(() => Pokaz.PodSystemsList[0].config);
            // Swapping config bytes 0 and 3 reorders the subsystem's codes, and selecting 1 then 0
            // refreshes the list; running the same swap again restores the order.
            Action swap = () => { byte c = config[0]; config[0] = config[3]; config[3] = c; korrect.PodSystemComboBox.SelectedIndex = 1; korrect.PodSystemComboBox.SelectedIndex = 0; };
            App.Ui(swap);
            try
            {
                string shown = App.Rows(korrect.SummView).First(r => r[0] == "Показания на")[1];
                App.Ui(() => ModuleClass.MAINFORM.SetStatus(""));
                App.Ui(() => korrect.SetValuesButton.PerformClick());
                App.Edit((boxes, combos, dates) => { });
                App.WaitUntil(() => App.Status() == "Новые накопленные значения успешно установлены");
                Structures.datetime d = App.Device.SummarnueTable.date_time;
                // Only the date and hour are compared, since the device value is rebuilt with
                // minutes and seconds set to zero.
                Assert.Equal(shown.Substring(0, 13), new DateTime(2000 + d.Year, d.Month, d.Day, d.Hour, 0, 0).ToString("dd.MM.yyyy HH"));
            }
            finally
            {
                App.Ui(swap);
            }

            // Before the values are read the date is not valid ("---"), and the editor still opens.
            App.Ui(() => { Structures.SummarnueTable t = ModuleClass.SummarnueTable; t.date_time = new Structures.datetime(); ModuleClass.SummarnueTable = t; korrect.PodSystemComboBox.SelectedIndex = 1; korrect.PodSystemComboBox.SelectedIndex = 0; });
            Assert.Equal("---", App.Rows(korrect.SummView).First(r => r[0] == "Показания на")[1]);
            App.Ui(() => korrect.SetValuesButton.PerformClick());
            Assert.NotNull(App.Ui(() => ModuleClass.EditDataFrom));
            App.CancelEdit();
            // Reading again puts valid values back for the tests that follow.
            App.Ui(() => Pokaz.ReadValuesButton_Click(null, null));
            App.WaitUntil(() => App.Ui(() => Pokaz.ReadValuesButton.Enabled));
        }
    }
}
