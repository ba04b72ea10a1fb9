/*
 * Runs the GSM and Wi-Fi terminals of the service form against App.Device. Turning a terminal on
 * starts periodic requests that fill its labels and check boxes. Connect and stop buttons change
 * the mode the device reports, and the device's log lines are appended to the terminal text. Count
 * and App.RequestsSince measure which commands went out after a given point, and the GSM test
 * shows that turning the terminal off stops the requests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obtatix;
using Xunit;

namespace Tests
{
    public class TerminalTests
    {
        /// <summary>
        /// This counts the requests with the given command sent after the first since requests.
        /// </summary>
        static int Count(int since, ushort command)
        {
            return App.RequestsSince(since).Count(r => r.Item1 == command);
        }

        [Fact]
        public void GsmTerminalPollsFollowsConnectAndStopAndSendsSms()
        {
            App.Connected();
            App.Show(ModuleClass.ServiceForm);
            var gsm = ModuleClass.ServiceFrom_GSMTerminal;
            App.Show(gsm.Terminal_EnableButton);
            int since = App.Device.Requests.Count;
            App.Ui(() => gsm.Terminal_EnableButton.PerformClick());
            // Command 91 is sent repeatedly while the terminal is on, and three of them show the
            // polling is periodic. The options change button is off for as long as the terminal
            // runs.
            App.WaitUntil(() => Count(since, 91) >= 3);
            Assert.False(App.Ui(() => ModuleClass.OptionsForm.Change_TV_but.Enabled));
            Assert.Equal("Режим работы: ожидание", App.Ui(() => gsm.GSM_Mode_label.Text));
            Assert.Equal("Уровень сигнала: 71 %", App.Ui(() => gsm.GSM_csq_lab.Text));
            Assert.Equal("Напряжение GSM модема: 86 %", App.Ui(() => gsm.GSM_cbc_lab.Text));
            // The balance is joined with the current culture, matching how the form formats it.
            Assert.Equal("Баланс: " + 152.37 + " руб", App.Ui(() => gsm.GSM_balance_lab.Text));
            Assert.True(App.Ui(() => gsm.GSM_state_simcard.Checked && gsm.GSM_state_CREG.Checked && gsm.Terminal_MakeConnectionToServer.Enabled));

            App.Ui(() => gsm.Terminal_MakeConnectionToServer.PerformClick());
            App.WaitUntil(() => App.Ui(() => gsm.GSM_Mode_label.Text) == "Режим работы: передача по TCP/IP");
            App.WaitUntil(() => App.Ui(() => gsm.Terminal_MakeStopConnectionToServer.Enabled && !gsm.Terminal_MakeConnectionToServer.Enabled && gsm.GSM_state_Server_connect.Checked));
            App.Ui(() => gsm.Terminal_MakeStopConnectionToServer.PerformClick());
            App.WaitUntil(() => App.Ui(() => gsm.GSM_Mode_label.Text == "Режим работы: ожидание" && gsm.Terminal_MakeConnectionToServer.Enabled));
            Assert.Equal(Stubs.Device.GSM_mode_WAIT, App.Device.GsmMode);

            // The number box is a private field read by reflection, so renaming SendSMStextBox in
            // the form breaks this test.
            TextBox number = (TextBox)typeof(Obtatix.Forms.ServiceFrom_GSMTerminal).GetField("SendSMStextBox", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(gsm);
            App.Ui(() => number.Text = "89161234567");
            App.Click(gsm.Terminal_SendSMS);
            // A number without the +7 prefix is refused by a message and is not sent.
            Assert.Equal("Номер телефона должен начинаться на +7", App.Message());
            App.Ui(() => number.Text = "+79161234567");
            App.Ui(() => gsm.Terminal_SendSMS.PerformClick());
            App.WaitUntil(() => App.Ui(() => ModuleClass.MAINFORM.StatusLabel.Text) == "СМС отправляется...");
            Assert.Equal(1, Count(since, 94));
            // The payload of command 94 is the number in ASCII followed by a terminating zero.
            Assert.Equal("+79161234567\0", System.Text.Encoding.ASCII.GetString(App.RequestsSince(since).Single(r => r.Item1 == 94).Item3));
            App.WaitUntil(() => App.Ui(() => gsm.Terminal_text.Text).Contains("SMS to +79161234567\r\n"));

            App.Ui(() => gsm.Terminal_EnableButton.PerformClick());
            // The first pause lets a request already in flight finish. No new request may appear
            // in the next 1200 ms, and the options button is on again.
            System.Threading.Thread.Sleep(700);
            int after = App.Device.Requests.Count;
            System.Threading.Thread.Sleep(1200);
            Assert.Equal(after, App.Device.Requests.Count);
            Assert.True(App.Ui(() => ModuleClass.OptionsForm.Change_TV_but.Enabled));
            string log = App.Ui(() => gsm.Terminal_text.Text);
            // The log keeps the device's lines in order, each ended by CRLF.
            Assert.Contains("Connecting to server\r\nTCP connected\r\nStopped, waiting\r\nSMS to +79161234567\r\n", log);
        }

        [Fact]
        public void WifiTerminalShowsStatusConnectsAndDisconnects()
        {
            App.Connected();
            App.Show(ModuleClass.ServiceForm);
            var wifi = ModuleClass.ServiceForm_WIFITerminal;
            App.Show(wifi.Terminal_EnableButton);
            App.Ui(() => wifi.Terminal_EnableButton.PerformClick());
            // Turning the terminal on first shows the disconnected status with the connect button
            // enabled.
            App.WaitUntil(() => App.Ui(() => wifi.WIFI_Status_label.Text == "Статус: отключен" && wifi.Terminal_MakeConnectionToServer.Enabled));
            Assert.Equal("IP адрес: не определен", App.Ui(() => wifi.WIFI_IP_label.Text));

            App.Ui(() => wifi.Terminal_MakeConnectionToServer.PerformClick());
            App.WaitUntil(() => App.Ui(() => wifi.WIFI_Status_label.Text) == "Статус: соединен с WiFi-сетью");
            Assert.Equal("IP адрес: 192.168.1.57", App.Ui(() => wifi.WIFI_IP_label.Text));
            Assert.Equal("Уровень сигнала: -61 dB", App.Ui(() => wifi.WIFI_RSSI_label.Text));
            Assert.True(App.Ui(() => wifi.WIFI_state_switch.Checked && wifi.WIFI_state_connect_to_SSID.Checked && wifi.WIFI_state_connect_to_server.Checked && wifi.Terminal_MakeStopConnectionToServer.Enabled));

            App.Ui(() => wifi.Terminal_MakeStopConnectionToServer.PerformClick());
            App.WaitUntil(() => App.Ui(() => wifi.WIFI_Status_label.Text == "Статус: отключен" && !wifi.WIFI_state_switch.Checked));
            App.Ui(() => wifi.Terminal_EnableButton.PerformClick());
            Assert.Contains("Wi-Fi on, connecting\r\nWi-Fi off\r\n", App.Ui(() => wifi.Terminal_text.Text));
        }

        [Fact]
        public void LogThatWrapsInTheRingAppearsOldestFirst()
        {
            App.Connected();
            App.Show(ModuleClass.ServiceForm);
            var wifi = ModuleClass.ServiceForm_WIFITerminal;
            App.Show(wifi.Terminal_EnableButton);
            // The ring is drained, filled with 60 bytes and drained again, so the next writes
            // start 60 bytes in. The two lines, of 21 and 22 characters, are placed this way to
            // cross the end of the ring.
            App.Device.WifiLog.Read(out byte ignored);
            App.Device.WifiLog.Write(new string('a', 60));
            App.Device.WifiLog.Read(out ignored);
            App.Device.WifiLog.Write("first line 0123456789");
            App.Device.WifiLog.Write("second line 0123456789");
            // The terminal is cleared so only text from this run is compared.
            App.Ui(() => wifi.Terminal_text.Clear());
            App.Ui(() => wifi.Terminal_EnableButton.PerformClick());
            App.WaitUntil(() => App.Ui(() => wifi.Terminal_text.Text).Length > 0);
            App.Ui(() => wifi.Terminal_EnableButton.PerformClick());
            // The wrapped lines appear oldest first, each ended by CRLF.
            Assert.Equal("first line 0123456789\r\nsecond line 0123456789\r\n", App.Ui(() => wifi.Terminal_text.Text));
        }
    }
}
