/*
 * Runs a service terminal for a GSM modem. While the terminal is active, a timer sends one command
 * per tick through ModuleClass.DATAMANAGER, and ShowGSMStatus and ShowTerminalLog draw the modem
 * state and log text into the form. Button clicks send nothing themselves: each sets one of three
 * pending flags and disables its button, and the next tick sends the matching command and clears
 * that flag. ShowGSMStatus reads the same flags and the enable button's caption to decide which
 * control buttons to enable, so the captions and flags act as shared state. In this class the
 * timer is started only when the terminal is activated, so activation has to come before any
 * command goes out.
 */
using System;
using System.Windows.Forms;
using Obtatix;


namespace Obtatix.Forms
{
    public partial class ServiceFrom_GSMTerminal: System.Windows.Forms.Form
    {
        /// <summary>
        /// Mode codes compared with GSMStatus.GSM_NowMode[0] in ShowGSMStatus. Any other byte
        /// leaves the mode label, the power radio and the buttons as they were.
        /// </summary>
        const byte GSM_mode_OFF = 0x00;
        const byte GSM_mode_ON = 0x01;
        const byte GSM_mode_CONNECTION = 0x02;
        const byte GSM_mode_TCPIP = 0x03;
        const byte GSM_mode_WAIT = 0x04;
        public System.Windows.Forms.TextBox Terminal_text;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox22;
        public System.Windows.Forms.Button Terminal_EnableButton;
        private System.Windows.Forms.Button Terminal_ClearLogButton;
        public System.Windows.Forms.Button Terminal_MakeConnectionToServer;
        private System.Windows.Forms.GroupBox groupBox20;
        public System.Windows.Forms.Label GSM_balance_lab;
        public System.Windows.Forms.Label GSM_Mode_label;
        public System.Windows.Forms.Label GSM_cbc_lab;
        public System.Windows.Forms.Label GSM_csq_lab;
        public System.Windows.Forms.RadioButton GSM_state_Server_connect;
        public System.Windows.Forms.RadioButton GSM_state_CREG;
        public System.Windows.Forms.RadioButton GSM_state_switch;
        public System.Windows.Forms.Timer TimerReadLog;
        public System.Windows.Forms.RadioButton GSM_state_simcard;
        public System.Windows.Forms.RadioButton GSM_state_at_ok;
        public System.Windows.Forms.Button Terminal_MakeStopConnectionToServer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Button Terminal_SendSMS;
        private System.Windows.Forms.TextBox SendSMStextBox;
        Converts CONVERTS = new Converts();
        /// <summary>
        /// Pending requests: a button click sets one, and TimerReadLog_Tick sends and clears it.
        /// While the connect or stop flag is set, ShowGSMStatus leaves the control buttons alone.
        /// </summary>
        bool ISTerminal_MakeConnectionToServer;
        bool ISTerminal_MakeStopConnectionToServer;
        bool ISTerminal_SendSMS;
        #region Init block
        public ServiceFrom_GSMTerminal()
        {
            InitializeComponent();
            ISTerminal_MakeConnectionToServer = false;
            ISTerminal_MakeStopConnectionToServer = false;
            ISTerminal_SendSMS = false;
        }

        private void Terminal_EnableButton_Click(object sender, System.EventArgs e)
        {
            // The caption doubles as the terminal's on/off state. ShowGSMStatus compares against
            // the same literal, so the text must stay identical in both places.
            if (Terminal_EnableButton.Text == "Активировать терминал")
            {
                ModuleClass.MAINFORM.SetStatus("Включение терминала...");
                Terminal_EnableButton.Text = "Деактивировать терминал";
                
                // From here each tick of the 500 ms timer sends either a pending command or the
                // default 0x5A request.
                TimerReadLog.Enabled = true;
                ModuleClass.MAINFORM.DisableAllButtonOnForms();
            }
            else
            {
                // Pending flags are not cleared on deactivation, so a queued request is still sent
                // on the first tick after the terminal is activated again.
                ModuleClass.MAINFORM.EnableAllButtonOnForms();
                
                Terminal_EnableButton.Text = "Активировать терминал";
                TimerReadLog.Enabled = false;
                Terminal_MakeConnectionToServer.Enabled = false;
                Terminal_MakeStopConnectionToServer.Enabled = false;
                Terminal_SendSMS.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Disabling the button blocks a second request before the tick consumes the flag.
        /// ShowGSMStatus does not re-enable it while the flag is set.
        /// </summary>
        private void Terminal_MakeConnectionToServer_Click(object sender, System.EventArgs e)
        {
            Terminal_SendSMS.Enabled = false;
            Terminal_MakeConnectionToServer.Enabled = false;
            ISTerminal_MakeConnectionToServer = true;
        }
        /// <summary>
        /// Works like the connect click: queue the stop request and lock the button until the tick
        /// sends it.
        /// </summary>
        private void Terminal_MakeStopConnectionToServer_Click(object sender, System.EventArgs e)
		{
            Terminal_SendSMS.Enabled = false;
            Terminal_MakeStopConnectionToServer.Enabled = false;
            ISTerminal_MakeStopConnectionToServer = true;
        }

        private void Terminal_ClearLogButton_Click(object sender, System.EventArgs e)
		{
			Terminal_text.Clear();
        }

        public unsafe void ShowGSMStatus()
        {
            Structures.GSMStatus GSMstatus = ModuleClass.GSMStatus;
            // The first switch sets only the mode text and the power radio. Mode 0x00 unchecks the
            // radio, and modes 0x01 to 0x04 check it.
            switch(GSMstatus.GSM_NowMode[0])
            {
                case GSM_mode_OFF:
                    GSM_Mode_label.Text = "Режим работы: отключен";
                    GSM_state_switch.Checked = false;
                    break;
                case GSM_mode_ON:
                    GSM_Mode_label.Text = "Режим работы: включение модема";
                    GSM_state_switch.Checked = true;
                    break;
                case GSM_mode_CONNECTION:
                    GSM_Mode_label.Text = "Режим работы: соединение с сервером";
                    GSM_state_switch.Checked = true;
                    break;
                case GSM_mode_TCPIP:
                    GSM_Mode_label.Text = "Режим работы: передача по TCP/IP";
                    GSM_state_switch.Checked = true;
                    break;
                case GSM_mode_WAIT:
                    GSM_Mode_label.Text = "Режим работы: ожидание";
                    GSM_state_switch.Checked = true;
                    break;
                default:
                    break;
            }            
            // The second switch decides which control buttons are enabled. For example, mode 0x03
            // with the terminal active and nothing pending enables only the stop button.
            switch (GSMstatus.GSM_NowMode[0])
            {
                case GSM_mode_OFF:
                case GSM_mode_WAIT:
                    // The terminal is inactive, so every control button stays off whatever the
                    // modem reports.
                    if (Terminal_EnableButton.Text == "Активировать терминал")
                    {
                        Terminal_MakeConnectionToServer.Enabled = false;
                        Terminal_MakeStopConnectionToServer.Enabled = false;
                        Terminal_SendSMS.Enabled = false;
                    }
                    else
                    {
                        //если терминал включен, активны кнопки управления 
                        if ((ISTerminal_MakeConnectionToServer == false) && (ISTerminal_MakeStopConnectionToServer == false))
                        { 
                            // An idle or waiting modem can be told to connect or to send an SMS,
                            // but there is nothing to stop.
                            Terminal_MakeConnectionToServer.Enabled = true;
                            Terminal_MakeStopConnectionToServer.Enabled = false;
                            Terminal_SendSMS.Enabled = true;
                        }
                    }
                    break;
                case GSM_mode_ON:
                    // While the modem is switching on, all control buttons are off whether or not
                    // the terminal is active.
                    Terminal_SendSMS.Enabled = false;
                    Terminal_MakeConnectionToServer.Enabled = false;
                    Terminal_MakeStopConnectionToServer.Enabled = false;
                    break;
                case GSM_mode_CONNECTION:
                case GSM_mode_TCPIP:
                    if (Terminal_EnableButton.Text == "Активировать терминал")
                    {
                        Terminal_MakeConnectionToServer.Enabled = false;
                        Terminal_MakeStopConnectionToServer.Enabled = false;
                        Terminal_SendSMS.Enabled = false;
                    }
                    else
                    {
                        if ((ISTerminal_MakeConnectionToServer == false) && (ISTerminal_MakeStopConnectionToServer == false))
                        {
                            Terminal_MakeConnectionToServer.Enabled = false;
                            Terminal_MakeStopConnectionToServer.Enabled = true;
                            Terminal_SendSMS.Enabled = false ;
                        }
                    }
                    break;
                default:
                    break;
            }

            // Only exactly 0x01 counts as true. Any other byte, such as 0x02, unchecks the radio.
            // The next three checks follow the same rule.
            if (GSMstatus.GSM_ATOK[0] == 0x01)
                GSM_state_at_ok.Checked = true;
            else
                GSM_state_at_ok.Checked = false;

            if (GSMstatus.AT_CSMINS[0] == 0x01)
                GSM_state_simcard.Checked = true;
            else
                GSM_state_simcard.Checked = false;
            
            if (GSMstatus.AT_CREG[0] == 0x01)
                GSM_state_CREG.Checked = true;
            else
                GSM_state_CREG.Checked = false;
            
            if (GSMstatus.IsConnectedToServer[0] == 0x01)
                GSM_state_Server_connect.Checked = true;
            else
                GSM_state_Server_connect.Checked = false;
            
            // Zero means not yet read. Any other byte is shown as a number, so 75 gives
            // "Напряжение GSM модема: 75 %". Signal level is handled the same way.
            if (GSMstatus.AT_CBC[0] == 0x00)
                GSM_cbc_lab.Text = "Напряжение GSM модема: не определено";
            else
                GSM_cbc_lab.Text = "Напряжение GSM модема: " + 
                    GSMstatus.AT_CBC[0].ToString()+" %";
            if (GSMstatus.AT_CSQ[0] == 0x00)
                GSM_csq_lab.Text = "Уровень сигнала: не определен";
            else
                GSM_csq_lab.Text = "Уровень сигнала: " +
                    GSMstatus.AT_CSQ[0].ToString() + " %";

            // A balance of exactly 0.00 means not yet read. Other values are rounded to two
            // decimals, so 123.456 shows as 123.46 руб.
            if (GSMstatus.AT_BALANCE[0] == 0.00f)
                GSM_balance_lab.Text = "Баланс: не определен";
            else
                GSM_balance_lab.Text = "Баланс: "+ Math.Round(GSMstatus.AT_BALANCE[0],2)+" руб";
        }        

        public void ShowTerminalLog(byte [] LogData, byte LogStart)
        {
            // An empty array adds nothing. Otherwise the buffer is unrolled as a ring with
            // LogStart as its first byte: for a length of 8 and LogStart 3, bytes 3 to 7 are
            // appended and then bytes 0 to 2.
            if (LogData.Length != 0)
            {
                Terminal_text.Text += CONVERTS.GetStringFromBytes(LogData, LogStart, LogData.Length - LogStart);
                Terminal_text.Text += CONVERTS.GetStringFromBytes(LogData, 0, LogStart);
                // Moving the caret to the end and scrolling keeps the newest log text in view.
                Terminal_text.SelectionStart = Terminal_text.Text.Length;
                Terminal_text.ScrollToCaret();
            }
        }
        private void TimerReadLog_Tick(object sender, System.EventArgs e)
        {
            // The timer is switched off before sending, and this method never switches it back on.
            TimerReadLog.Enabled = false;
            byte[] Data = new byte[2];
            // Only one command goes out per tick, in priority order: connect, then stop, then SMS,
            // then the 0x5A request when nothing is pending. Connect, stop and the default request
            // all send the same two-byte buffer as payload.
            if (ISTerminal_MakeConnectionToServer == true)
            {
                ISTerminal_MakeConnectionToServer = false;
                ModuleClass.MAINFORM.SetStatus("Установка соединения с сервером ...");
                ModuleClass.DATAMANAGER.SendData(Data, 0x5C, 0, 0, 0, 0);
            }
            else if (ISTerminal_MakeStopConnectionToServer == true)
            {
                ISTerminal_MakeStopConnectionToServer = false;
                ModuleClass.MAINFORM.SetStatus("Остановка GSM ...");
                ModuleClass.DATAMANAGER.SendData(Data, 0x5D, 0, 0, 0, 0);
            }
            else if (ISTerminal_SendSMS == true)
            {
                ISTerminal_SendSMS = false;
                ModuleClass.MAINFORM.SetStatus("Отправка СМС ...");
                // The SMS command carries the phone number text as ASCII bytes instead of the
                // two-byte buffer.
                byte [] Info = CONVERTS.GetBytesFromASCIIString(SendSMStextBox.Text);
                ModuleClass.DATAMANAGER.SendData(Info, 0x5E, 0, 0, 0, 0);
            }
            else
                ModuleClass.DATAMANAGER.SendData(Data, 0x5A, 0, 0, 0, 0);
        }        
        
        private void SendSMSbutton_Click(object sender, EventArgs e)
        {
            // An ordinal prefix check, so a number such as "89001234567" is rejected with a
            // message and nothing is queued.
            if(SendSMStextBox.Text.StartsWith("+7", StringComparison.Ordinal))
            {
                Terminal_SendSMS.Enabled = false;
                ISTerminal_SendSMS = true;
                Terminal_MakeStopConnectionToServer.Enabled = false;
                // A pending stop would be sent before the SMS under the tick's priority order, so
                // it is dropped here and the SMS goes out on the next tick.
                ISTerminal_MakeStopConnectionToServer = false;
            }
            else
            {
                MessageBox.Show("Номер телефона должен начинаться на +7");
            }
        }
        private void ServiceFrom_GSMTerminal_Load(object sender, EventArgs e)
        {

        }
    }

}
