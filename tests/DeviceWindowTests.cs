/*
 * Checks the main window against the simulated device. It covers the full request sequence sent on
 * connect, the values filled into the information, status and option views, and setting the clock
 * with and without the write-protect switch. It also checks the resend that follows a reply with
 * code 200. Sent requests are read from App.Device.Requests as tuples, compared by their first
 * item against command numbers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obtatix;
using Xunit;

namespace Tests
{
    public unsafe class DeviceWindowTests
    {
        [Fact]
        public void ConnectOpensTheWindowAndRunsTheWholeLoadChain()
        {
            // An open main window is closed first so that connecting again replays the whole load
            // chain from its first request.
            if (App.Ui(() => ModuleClass.MAINFORM != null)) new BelroRix.Protocol().MakeCloseConnect();
            int before = App.Device.Requests.Count;
            MainForm main = App.Connected();

            // Requests with code 0x0005 are mapped to 0x0500 plus their second item, so each
            // subsystem's read becomes its own number; for example, subsystem 1 becomes 0x0501.
            var chain = App.RequestsSince(before).Select(r => r.Item1 == 0x0005 ? 0x0500 + r.Item2 : r.Item1).ToArray();
            var subsystems = Enumerable.Range(0x0500, App.Device.PodSystems.Count);
            // Requiring at least two subsystems makes the chain check cover more than one pass
            // over them.
            Assert.True(subsystems.Count() >= 2);
            Assert.Equal(new[] { 0x0001, 0x001B, 0x0002, 0x001A, 0x0003, 0x0004, 0x0009 }.Concat(subsystems).Concat(new[] { 0x0007, 0x001E, 0x0020, 0x000A, 0x0006 }), chain);
            Assert.True(App.Ui(() => main.Visible && ModuleClass.OptionsForm.Change_TV_but.Enabled));

            Func<ListView, string, string> value = (view, name) => App.Ui(() => view.Items.Cast<ListViewItem>().First(i => i.Text == name).SubItems[1].Text);
            Structures.LoadTable load = App.Device.LoadTable;
            Structures.NotSecurityOptionsTable options = App.Device.NotSecurityOptionsTable;
            // work_function indexes the three mode captions; the information view and the options
            // view must show the same caption.
            string mode = new[] { "Отключен", "Тепловычислитель", "Поверка" }[load.work_function];
            Assert.Equal(load.Serial_number.ToString(), value(main.InformationView, "Серийный номер"));
            Assert.Equal("2.4.17", value(main.InformationView, "Версия ESP32"));
            Assert.Equal(mode, value(main.InformationView, "Режим работы"));
            Assert.Equal("87 %", value(main.StatusView, "Заряд батареи"));
            Assert.StartsWith("Дата и время: " + App.Device.Clock.ToString("dd.MM.yyyy"), App.Ui(() => main.DateTimeLabel.Text));
            Assert.Equal(mode, App.Ui(() => ModuleClass.OptionsForm.Option_TV_View.Items[0].SubItems[2].Text));
            // The connection view must show the INF_IP buffer turned into text by the same
            // Converts helper.
            Assert.Equal(new Converts().GetStringFromFixedBytes(options.INF_IP, Structures.INF_IP_MAXLen), App.Ui(() => ModuleClass.OptionsForm.Option_Connection_View.Items[0].SubItems[2].Text));
            Assert.Equal(load.Serial_number.ToString(), App.Ui(() => ModuleClass.ServiceForm.Current_serial_number.Text));
            Assert.Equal("9Т-8Д-8Р", App.Ui(() => ModuleClass.ServiceForm.MEASURING_ZavodConfig_listView.Items[1].SubItems[2].Text));
            Assert.Equal("PIC24FJ1024GB606", App.Ui(() => ModuleClass.ServiceForm.MEASURING_ZavodConfig_listView.Items[2].SubItems[2].Text));
        }

        [Fact]
        public void SetDateTimeTakesTheValueUnlessTheSaveSwitchIsLocked()
        {
            MainForm main = App.Connected();
            DateTime chosen = new DateTime(2025, 3, 5, 14, 30, 0);
            App.Ui(() => { main.NewDateTimePicker.Value = chosen; main.SetDateTimeButton.PerformClick(); });
            App.WaitUntil(() => App.Ui(() => main.StatusLabel.Text) == "Дата и время успешно установлено");
            // The clock keeps running between the set and this check, so a difference of up to 10
            // seconds is allowed.
            Assert.InRange((App.Device.Clock - chosen).TotalSeconds, 0, 10);
            Assert.StartsWith("Дата и время: 05.03.2025 14:3", App.Ui(() => main.DateTimeLabel.Text));

            // With the switch locked, setting the clock must show the protection message and leave
            // the year at 2025.
            App.Device.StatusTable.SwitchSaveButton = 1;
            try
            {
                App.Ui(() => { main.NewDateTimePicker.Value = new DateTime(2026, 1, 1); main.SetDateTimeButton.PerformClick(); });
                Assert.Equal("Установлена защита от записи!", App.Message());
                Assert.Equal(2025, App.Device.Clock.Year);
            }
            finally
            {
                // Runs even when an assert fails, so later tests start with the switch unlocked
                // and the clock at the present time.
                App.Device.StatusTable.SwitchSaveButton = 0;
                App.Device.Clock = DateTime.Now;
            }
        }

        [Fact]
        public void Reply200ResendsTheLastPacketUnchanged()
        {
            MainForm main = App.Connected();
            int before = App.Device.Requests.Count;
            App.Ui(() => main.SetDateTimeButton.PerformClick());
            App.WaitUntil(() => App.Device.Requests.Count == before + 1);
            // Answering the pending request with code 200 must make the app send one more request.
            App.Device.Reply(200, 0, null);
            App.WaitUntil(() => App.Device.Requests.Count == before + 2);
            var sent = App.RequestsSince(before);
            // The repeat has the same code, 0x0019, and third item equal to the original's.
            Assert.Equal((ushort)0x0019, sent[1].Item1);
            Assert.Equal(sent[0].Item3, sent[1].Item3);
            // The picker's value was just sent to the device, so the clock is reset for the
            // following tests.
            App.Device.Clock = DateTime.Now;
        }
    }
}
