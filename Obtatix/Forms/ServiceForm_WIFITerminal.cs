/*
 * Runs a Wi-Fi service terminal window. Activating it starts a half-second timer that sends one
 * request to the device per tick. The connect and stop buttons only set flags, and the next tick
 * turns a set flag into a command in place of the usual status query. ShowWIFIStatus and
 * ShowTerminalLog refresh the controls from ModuleClass.WIFIStatus and from received log bytes.
 * The activate button's caption doubles as the terminal's on/off state, and ShowWIFIStatus reads
 * it back.
 */
using System;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public partial class ServiceForm_WIFITerminal : Form
    {
        #region Вспомогательные переменные

        /// <summary>
        /// Pending-command flags, set by the two connection buttons and cleared by the tick that
        /// sends the command. While either is set, ShowWIFIStatus does not re-enable the connect
        /// button in the off state, so a queued request is not offered again.
        /// </summary>
        private bool ISTerminal_MakeConnectionToServer = false;
        private bool ISTerminal_MakeStopConnectionToServer = false;

        private Converts CONVERTS = new Converts();

        /// <summary>
        /// Expected values of SwitchModule[0]. Any other value matches no case in ShowWIFIStatus,
        /// and the switch and button controls keep their previous state.
        /// </summary>
        private const byte WIFI_switch_OFF              = 0;
        private const byte WIFI_switch_ON_Device        = 1;
        private const byte WIFI_switch_ON_HotSpot       = 2;

        #endregion

        public ServiceForm_WIFITerminal()
        {
            InitializeComponent();
        }

        private void Terminal_ClearLogButton_Click(object sender, EventArgs e)
        {
            Terminal_text.Clear();
        }

        private void Terminal_EnableButton_Click(object sender, EventArgs e)
        {
            // The caption is the terminal's state. ShowWIFIStatus compares against the same
            // literal, so changing the text here means changing it there as well.
            if (Terminal_EnableButton.Text == "Активировать терминал")
            {
                ModuleClass.MAINFORM.SetStatus("Включение терминала...");

                Terminal_EnableButton.Text = "Деактивировать терминал";

                TimerReadLog.Enabled = true;

                // Activation disables buttons across forms through the main form, and deactivation
                // re-enables them.
                ModuleClass.MAINFORM.DisableAllButtonOnForms();
            }
            else
            {
                ModuleClass.MAINFORM.EnableAllButtonOnForms();

                Terminal_EnableButton.Text = "Активировать терминал";

                TimerReadLog.Enabled = false;

                // Both connection buttons are turned off when the terminal is deactivated.
                Terminal_MakeConnectionToServer.Enabled = false;
                Terminal_MakeStopConnectionToServer.Enabled = false;
            }
        }

        private void TimerReadLog_Tick(object sender, System.EventArgs e)
        {
            // The timer is switched off first, so each tick sends at most one request. Nothing in
            // this class switches it back on after a tick.
            TimerReadLog.Enabled = false;

            // A two-byte zero payload. Only the header type passed to SendData distinguishes
            // connect, disconnect and status.
            byte[] NullByteArray = new byte[2];

            // Connect is checked before stop. If both flags are set, this tick sends only the
            // connect, and the stop flag waits for a later tick.
            if (ISTerminal_MakeConnectionToServer)
            {
                ISTerminal_MakeConnectionToServer = false;
                ModuleClass.MAINFORM.SetStatus("Установка соединения с сервером ...");
                ModuleClass.DATAMANAGER.SendData(NullByteArray, (int)DataHeaderType.C_WIFISave_Connect, 0, 0, 0, 0);
            }
            else if (ISTerminal_MakeStopConnectionToServer)
            {
                ISTerminal_MakeStopConnectionToServer = false;
                ModuleClass.MAINFORM.SetStatus("Остановка Wi-Fi ...");
                ModuleClass.DATAMANAGER.SendData(NullByteArray, (int)DataHeaderType.C_WIFISave_Disconnect, 0, 0, 0, 0);
            }
            else
                ModuleClass.DATAMANAGER.SendData(NullByteArray, (int)DataHeaderType.C_WIFISave_GetStatus, 0, 0, 0, 0);
        }

        public unsafe void ShowWIFIStatus()
        {
            var WIFI_Status = ModuleClass.WIFIStatus;

            switch (WIFI_Status.SwitchModule[0])
            {
                case WIFI_switch_OFF:
                    WIFI_state_switch.Checked = false;
                    // When the module is off and the terminal is inactive, both buttons are
                    // disabled. When the terminal is active and nothing is queued, only connect is
                    // offered.
                    if (Terminal_EnableButton.Text == "Активировать терминал")
                    {
                        Terminal_MakeConnectionToServer.Enabled = false;
                        Terminal_MakeStopConnectionToServer.Enabled = false;
                    }
                    else
                    {
                        if (!ISTerminal_MakeConnectionToServer && !ISTerminal_MakeStopConnectionToServer)
                        {
                            Terminal_MakeConnectionToServer.Enabled = true;
                            Terminal_MakeStopConnectionToServer.Enabled = false;
                        }
                    }
                    break;
                //---------------------
                case WIFI_switch_ON_Device:
                    WIFI_state_switch.Checked = true;
                    WIFI_state_switch.Text = "Включен (Устройство)";
                    Terminal_MakeConnectionToServer.Enabled = false;
                    Terminal_MakeStopConnectionToServer.Enabled = true;

                    break;
                //---------------------
                case WIFI_switch_ON_HotSpot:
                    WIFI_state_switch.Checked = true;
                    WIFI_state_switch.Text = "Включен (Точка доступа - EspNow)";
                    Terminal_MakeConnectionToServer.Enabled = false;
                    Terminal_MakeStopConnectionToServer.Enabled = false;

                    break;
            }

            if (WIFI_Status.IsConnectedToSSID[0] == 1)
                WIFI_state_connect_to_SSID.Checked = true;
            else
                WIFI_state_connect_to_SSID.Checked = false;

            if (WIFI_Status.IsConnectedToServer[0] == 1)
                WIFI_state_connect_to_server.Checked = true;
            else
                WIFI_state_connect_to_server.Checked = false;


            // An RSSI of zero is shown as unknown rather than as 0 dB.
            if (WIFI_Status.RSSI == 0)
                WIFI_RSSI_label.Text = "Уровень сигнала: не определен";
            else
                WIFI_RSSI_label.Text = "Уровень сигнала: " + WIFI_Status.RSSI.ToString() + " dB";

            // A zero first IP byte means there is no address. Otherwise the fixed buffer is
            // converted with WIFIStatus_MAXIPLEN as its length.
            if (WIFI_Status.IP[0] == 0)
                WIFI_IP_label.Text = "IP адрес: не определен";
            else
                WIFI_IP_label.Text = "IP адрес: " + CONVERTS.GetStringFromFixedBytes(WIFI_Status.IP, Structures.WIFIStatus_MAXIPLEN);

            // Status values not listed here leave the label with its previous text.
            switch (WIFI_Status.Status[0])
            {
                case Structures.WIFIStatus.StatusWIFI.STATION_IDLE:
                    WIFI_Status_label.Text = "Статус: включение Wi-Fi...";
                    break;

                case Structures.WIFIStatus.StatusWIFI.STATION_CONNECTING:
                    WIFI_Status_label.Text = "Статус: подключение к Wi-Fi сети...";
                    break;

                case Structures.WIFIStatus.StatusWIFI.STATION_WRONG_PASSWORD:
                case Structures.WIFIStatus.StatusWIFI.STATION_NO_AP_FOUND:
                case Structures.WIFIStatus.StatusWIFI.STATION_CONNECT_FAIL:
                    WIFI_Status_label.Text = "Статус: отключен";
                    break;

                case Structures.WIFIStatus.StatusWIFI.STATION_CONNECT_TO_ADDRESS_OK:
                case Structures.WIFIStatus.StatusWIFI.STATION_CONNECT_TO_SERVER_LOST:
                    WIFI_Status_label.Text = "Статус: соединен с WiFi-сетью";
                    break;
            }
        }

        public void ShowTerminalLog(byte[] LogData, byte LogStart)
        {
            // LogData is read as a ring buffer whose oldest byte is at LogStart. For example, with
            // length 8 and LogStart 3, bytes 3 to 7 are appended first, then bytes 0 to 2. An
            // empty array appends nothing.
            if (LogData.Length != 0)
            {
                Terminal_text.Text += CONVERTS.GetStringFromBytes(LogData, LogStart, LogData.Length - LogStart);
                Terminal_text.Text += CONVERTS.GetStringFromBytes(LogData, 0, LogStart);
                
                // Moving the caret to the end and scrolling keeps the newest log text in view.
                Terminal_text.SelectionStart = Terminal_text.Text.Length;
                Terminal_text.ScrollToCaret();
            }

        }

        private void Terminal_MakeConnectionToServer_Click(object sender, EventArgs e)
        {
            // The click only disables the button and queues the request. The command is sent on
            // the next timer tick.
            Terminal_MakeConnectionToServer.Enabled = false;
            ISTerminal_MakeConnectionToServer = true;
        }

        private void Terminal_MakeStopConnectionToServer_Click(object sender, EventArgs e)
        {
            // Queued the same way as connect, but the tick handler sends it only when no connect
            // request is pending.
            Terminal_MakeStopConnectionToServer.Enabled = false;
            ISTerminal_MakeStopConnectionToServer = true;
        }
    }
}
