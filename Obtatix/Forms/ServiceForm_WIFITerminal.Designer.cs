namespace Obtatix.Forms
{
    partial class ServiceForm_WIFITerminal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Terminal_text = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.WIFI_state_connect_to_SSID = new System.Windows.Forms.RadioButton();
            this.WIFI_state_connect_to_server = new System.Windows.Forms.RadioButton();
            this.WIFI_IP_label = new System.Windows.Forms.Label();
            this.WIFI_RSSI_label = new System.Windows.Forms.Label();
            this.WIFI_state_switch = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Terminal_MakeStopConnectionToServer = new System.Windows.Forms.Button();
            this.Terminal_MakeConnectionToServer = new System.Windows.Forms.Button();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.Terminal_EnableButton = new System.Windows.Forms.Button();
            this.Terminal_ClearLogButton = new System.Windows.Forms.Button();
            this.TimerReadLog = new System.Windows.Forms.Timer(this.components);
            this.WIFI_Status_label = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.SuspendLayout();
            // 
            // Terminal_text
            // 
            this.Terminal_text.BackColor = System.Drawing.SystemColors.Window;
            this.Terminal_text.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Terminal_text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Terminal_text.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Terminal_text.Location = new System.Drawing.Point(0, 0);
            this.Terminal_text.Multiline = true;
            this.Terminal_text.Name = "Terminal_text";
            this.Terminal_text.ReadOnly = true;
            this.Terminal_text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Terminal_text.Size = new System.Drawing.Size(634, 585);
            this.Terminal_text.TabIndex = 54;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox20);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox22);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(634, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(248, 585);
            this.panel1.TabIndex = 55;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.WIFI_Status_label);
            this.groupBox20.Controls.Add(this.WIFI_state_connect_to_SSID);
            this.groupBox20.Controls.Add(this.WIFI_state_connect_to_server);
            this.groupBox20.Controls.Add(this.WIFI_IP_label);
            this.groupBox20.Controls.Add(this.WIFI_RSSI_label);
            this.groupBox20.Controls.Add(this.WIFI_state_switch);
            this.groupBox20.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox20.Location = new System.Drawing.Point(0, 141);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(248, 122);
            this.groupBox20.TabIndex = 6;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Состояние Wi-Fi модуля";
            // 
            // WIFI_state_connect_to_SSID
            // 
            this.WIFI_state_connect_to_SSID.AutoCheck = false;
            this.WIFI_state_connect_to_SSID.AutoSize = true;
            this.WIFI_state_connect_to_SSID.Location = new System.Drawing.Point(8, 33);
            this.WIFI_state_connect_to_SSID.Name = "WIFI_state_connect_to_SSID";
            this.WIFI_state_connect_to_SSID.Size = new System.Drawing.Size(165, 17);
            this.WIFI_state_connect_to_SSID.TabIndex = 18;
            this.WIFI_state_connect_to_SSID.TabStop = true;
            this.WIFI_state_connect_to_SSID.Text = "Подключен к точке доступа";
            this.WIFI_state_connect_to_SSID.UseVisualStyleBackColor = true;
            // 
            // WIFI_state_connect_to_server
            // 
            this.WIFI_state_connect_to_server.AutoCheck = false;
            this.WIFI_state_connect_to_server.AutoSize = true;
            this.WIFI_state_connect_to_server.Location = new System.Drawing.Point(8, 50);
            this.WIFI_state_connect_to_server.Name = "WIFI_state_connect_to_server";
            this.WIFI_state_connect_to_server.Size = new System.Drawing.Size(135, 17);
            this.WIFI_state_connect_to_server.TabIndex = 17;
            this.WIFI_state_connect_to_server.TabStop = true;
            this.WIFI_state_connect_to_server.Text = "Подключен к серверу";
            this.WIFI_state_connect_to_server.UseVisualStyleBackColor = true;
            // 
            // WIFI_IP_label
            // 
            this.WIFI_IP_label.AutoSize = true;
            this.WIFI_IP_label.Location = new System.Drawing.Point(3, 70);
            this.WIFI_IP_label.Name = "WIFI_IP_label";
            this.WIFI_IP_label.Size = new System.Drawing.Size(125, 13);
            this.WIFI_IP_label.TabIndex = 14;
            this.WIFI_IP_label.Text = "IP адрес: не определен";
            // 
            // WIFI_RSSI_label
            // 
            this.WIFI_RSSI_label.AutoSize = true;
            this.WIFI_RSSI_label.Location = new System.Drawing.Point(3, 86);
            this.WIFI_RSSI_label.Name = "WIFI_RSSI_label";
            this.WIFI_RSSI_label.Size = new System.Drawing.Size(170, 13);
            this.WIFI_RSSI_label.TabIndex = 5;
            this.WIFI_RSSI_label.Text = "Уровень сигнала: не определен";
            // 
            // WIFI_state_switch
            // 
            this.WIFI_state_switch.AutoCheck = false;
            this.WIFI_state_switch.AutoSize = true;
            this.WIFI_state_switch.Location = new System.Drawing.Point(8, 16);
            this.WIFI_state_switch.Name = "WIFI_state_switch";
            this.WIFI_state_switch.Size = new System.Drawing.Size(69, 17);
            this.WIFI_state_switch.TabIndex = 0;
            this.WIFI_state_switch.TabStop = true;
            this.WIFI_state_switch.Text = "Включен";
            this.WIFI_state_switch.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Terminal_MakeStopConnectionToServer);
            this.groupBox1.Controls.Add(this.Terminal_MakeConnectionToServer);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(248, 71);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Управление";
            // 
            // Terminal_MakeStopConnectionToServer
            // 
            this.Terminal_MakeStopConnectionToServer.Enabled = false;
            this.Terminal_MakeStopConnectionToServer.Location = new System.Drawing.Point(120, 19);
            this.Terminal_MakeStopConnectionToServer.Name = "Terminal_MakeStopConnectionToServer";
            this.Terminal_MakeStopConnectionToServer.Size = new System.Drawing.Size(121, 41);
            this.Terminal_MakeStopConnectionToServer.TabIndex = 46;
            this.Terminal_MakeStopConnectionToServer.Text = "Остановить соединение";
            this.Terminal_MakeStopConnectionToServer.UseVisualStyleBackColor = true;
            this.Terminal_MakeStopConnectionToServer.Click += new System.EventHandler(this.Terminal_MakeStopConnectionToServer_Click);
            // 
            // Terminal_MakeConnectionToServer
            // 
            this.Terminal_MakeConnectionToServer.Enabled = false;
            this.Terminal_MakeConnectionToServer.Location = new System.Drawing.Point(11, 19);
            this.Terminal_MakeConnectionToServer.Name = "Terminal_MakeConnectionToServer";
            this.Terminal_MakeConnectionToServer.Size = new System.Drawing.Size(106, 41);
            this.Terminal_MakeConnectionToServer.TabIndex = 4;
            this.Terminal_MakeConnectionToServer.Text = "Установить соединение";
            this.Terminal_MakeConnectionToServer.UseVisualStyleBackColor = true;
            this.Terminal_MakeConnectionToServer.Click += new System.EventHandler(this.Terminal_MakeConnectionToServer_Click);
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.Terminal_EnableButton);
            this.groupBox22.Controls.Add(this.Terminal_ClearLogButton);
            this.groupBox22.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox22.Location = new System.Drawing.Point(0, 0);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(248, 70);
            this.groupBox22.TabIndex = 4;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Терминал";
            // 
            // Terminal_EnableButton
            // 
            this.Terminal_EnableButton.Location = new System.Drawing.Point(7, 14);
            this.Terminal_EnableButton.Name = "Terminal_EnableButton";
            this.Terminal_EnableButton.Size = new System.Drawing.Size(234, 21);
            this.Terminal_EnableButton.TabIndex = 45;
            this.Terminal_EnableButton.Text = "Активировать терминал";
            this.Terminal_EnableButton.UseVisualStyleBackColor = true;
            this.Terminal_EnableButton.Click += new System.EventHandler(this.Terminal_EnableButton_Click);
            // 
            // Terminal_ClearLogButton
            // 
            this.Terminal_ClearLogButton.Location = new System.Drawing.Point(8, 41);
            this.Terminal_ClearLogButton.Name = "Terminal_ClearLogButton";
            this.Terminal_ClearLogButton.Size = new System.Drawing.Size(233, 21);
            this.Terminal_ClearLogButton.TabIndex = 44;
            this.Terminal_ClearLogButton.Text = "Очистить лог";
            this.Terminal_ClearLogButton.UseVisualStyleBackColor = true;
            this.Terminal_ClearLogButton.Click += new System.EventHandler(this.Terminal_ClearLogButton_Click);
            // 
            // TimerReadLog
            // 
            this.TimerReadLog.Interval = 500;
            this.TimerReadLog.Tick += new System.EventHandler(this.TimerReadLog_Tick);
            // 
            // WIFI_Status_label
            // 
            this.WIFI_Status_label.AutoSize = true;
            this.WIFI_Status_label.Location = new System.Drawing.Point(3, 102);
            this.WIFI_Status_label.Name = "WIFI_Status_label";
            this.WIFI_Status_label.Size = new System.Drawing.Size(116, 13);
            this.WIFI_Status_label.TabIndex = 19;
            this.WIFI_Status_label.Text = "Статус: не определен";
            // 
            // ServiceForm_WIFITerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 585);
            this.Controls.Add(this.Terminal_text);
            this.Controls.Add(this.panel1);
            this.Name = "ServiceForm_WIFITerminal";
            this.Text = "ServiceForm_WIFITerminal";
            this.panel1.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.TextBox Terminal_text;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox22;
        public System.Windows.Forms.Button Terminal_EnableButton;
        private System.Windows.Forms.Button Terminal_ClearLogButton;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Button Terminal_MakeStopConnectionToServer;
        public System.Windows.Forms.Button Terminal_MakeConnectionToServer;
        private System.Windows.Forms.GroupBox groupBox20;
        public System.Windows.Forms.RadioButton WIFI_state_connect_to_SSID;
        public System.Windows.Forms.RadioButton WIFI_state_connect_to_server;
        public System.Windows.Forms.Label WIFI_IP_label;
        public System.Windows.Forms.Label WIFI_RSSI_label;
        public System.Windows.Forms.RadioButton WIFI_state_switch;
        public System.Windows.Forms.Timer TimerReadLog;
        public System.Windows.Forms.Label WIFI_Status_label;
    }
}
