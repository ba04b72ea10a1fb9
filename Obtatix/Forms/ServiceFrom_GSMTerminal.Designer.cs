using System;
using System.Drawing;
using System.Windows.Forms;
using Obtatix;


namespace Obtatix.Forms
{
	public partial class ServiceFrom_GSMTerminal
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Terminal_text = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.GSM_state_at_ok = new System.Windows.Forms.RadioButton();
			this.GSM_state_simcard = new System.Windows.Forms.RadioButton();
			this.GSM_balance_lab = new System.Windows.Forms.Label();
			this.GSM_Mode_label = new System.Windows.Forms.Label();
			this.GSM_cbc_lab = new System.Windows.Forms.Label();
			this.GSM_csq_lab = new System.Windows.Forms.Label();
			this.GSM_state_Server_connect = new System.Windows.Forms.RadioButton();
			this.GSM_state_CREG = new System.Windows.Forms.RadioButton();
			this.GSM_state_switch = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Terminal_SendSMS = new System.Windows.Forms.Button();
			this.SendSMStextBox = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Terminal_MakeStopConnectionToServer = new System.Windows.Forms.Button();
			this.Terminal_MakeConnectionToServer = new System.Windows.Forms.Button();
			this.groupBox22 = new System.Windows.Forms.GroupBox();
			this.Terminal_EnableButton = new System.Windows.Forms.Button();
			this.Terminal_ClearLogButton = new System.Windows.Forms.Button();
			this.TimerReadLog = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			this.groupBox20.SuspendLayout();
			this.groupBox2.SuspendLayout();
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
			this.Terminal_text.Size = new System.Drawing.Size(681, 546);
			this.Terminal_text.TabIndex = 53;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox20);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.groupBox22);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(681, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(247, 546);
			this.panel1.TabIndex = 52;
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.GSM_state_at_ok);
			this.groupBox20.Controls.Add(this.GSM_state_simcard);
			this.groupBox20.Controls.Add(this.GSM_balance_lab);
			this.groupBox20.Controls.Add(this.GSM_Mode_label);
			this.groupBox20.Controls.Add(this.GSM_cbc_lab);
			this.groupBox20.Controls.Add(this.GSM_csq_lab);
			this.groupBox20.Controls.Add(this.GSM_state_Server_connect);
			this.groupBox20.Controls.Add(this.GSM_state_CREG);
			this.groupBox20.Controls.Add(this.GSM_state_switch);
			this.groupBox20.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox20.Location = new System.Drawing.Point(0, 214);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(247, 175);
			this.groupBox20.TabIndex = 1;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "Состояние GSM модема";
			// 
			// GSM_state_at_ok
			// 
			this.GSM_state_at_ok.AutoCheck = false;
			this.GSM_state_at_ok.AutoSize = true;
			this.GSM_state_at_ok.Location = new System.Drawing.Point(8, 33);
			this.GSM_state_at_ok.Name = "GSM_state_at_ok";
			this.GSM_state_at_ok.Size = new System.Drawing.Size(143, 17);
			this.GSM_state_at_ok.TabIndex = 18;
			this.GSM_state_at_ok.TabStop = true;
			this.GSM_state_at_ok.Text = "GSM модем определен";
			this.GSM_state_at_ok.UseVisualStyleBackColor = true;
			// 
			// GSM_state_simcard
			// 
			this.GSM_state_simcard.AutoCheck = false;
			this.GSM_state_simcard.AutoSize = true;
			this.GSM_state_simcard.Location = new System.Drawing.Point(8, 50);
			this.GSM_state_simcard.Name = "GSM_state_simcard";
			this.GSM_state_simcard.Size = new System.Drawing.Size(141, 17);
			this.GSM_state_simcard.TabIndex = 17;
			this.GSM_state_simcard.TabStop = true;
			this.GSM_state_simcard.Text = "Сим карта определена";
			this.GSM_state_simcard.UseVisualStyleBackColor = true;
			// 
			// GSM_balance_lab
			// 
			this.GSM_balance_lab.AutoSize = true;
			this.GSM_balance_lab.Location = new System.Drawing.Point(3, 152);
			this.GSM_balance_lab.Name = "GSM_balance_lab";
			this.GSM_balance_lab.Size = new System.Drawing.Size(119, 13);
			this.GSM_balance_lab.TabIndex = 16;
			this.GSM_balance_lab.Text = "Баланс: не определен";
			// 
			// GSM_Mode_label
			// 
			this.GSM_Mode_label.AutoSize = true;
			this.GSM_Mode_label.Location = new System.Drawing.Point(3, 104);
			this.GSM_Mode_label.Name = "GSM_Mode_label";
			this.GSM_Mode_label.Size = new System.Drawing.Size(157, 13);
			this.GSM_Mode_label.TabIndex = 14;
			this.GSM_Mode_label.Text = "Режим работы: не определен";
			// 
			// GSM_cbc_lab
			// 
			this.GSM_cbc_lab.AutoSize = true;
			this.GSM_cbc_lab.Location = new System.Drawing.Point(3, 136);
			this.GSM_cbc_lab.Name = "GSM_cbc_lab";
			this.GSM_cbc_lab.Size = new System.Drawing.Size(222, 13);
			this.GSM_cbc_lab.TabIndex = 11;
			this.GSM_cbc_lab.Text = "Напряжение GSM модема: не определено";
			// 
			// GSM_csq_lab
			// 
			this.GSM_csq_lab.AutoSize = true;
			this.GSM_csq_lab.Location = new System.Drawing.Point(3, 120);
			this.GSM_csq_lab.Name = "GSM_csq_lab";
			this.GSM_csq_lab.Size = new System.Drawing.Size(170, 13);
			this.GSM_csq_lab.TabIndex = 5;
			this.GSM_csq_lab.Text = "Уровень сигнала: не определен";
			// 
			// GSM_state_Server_connect
			// 
			this.GSM_state_Server_connect.AutoCheck = false;
			this.GSM_state_Server_connect.AutoSize = true;
			this.GSM_state_Server_connect.Location = new System.Drawing.Point(8, 84);
			this.GSM_state_Server_connect.Name = "GSM_state_Server_connect";
			this.GSM_state_Server_connect.Size = new System.Drawing.Size(135, 17);
			this.GSM_state_Server_connect.TabIndex = 2;
			this.GSM_state_Server_connect.TabStop = true;
			this.GSM_state_Server_connect.Text = "Подключен к серверу";
			this.GSM_state_Server_connect.UseVisualStyleBackColor = true;
			// 
			// GSM_state_CREG
			// 
			this.GSM_state_CREG.AutoCheck = false;
			this.GSM_state_CREG.AutoSize = true;
			this.GSM_state_CREG.Location = new System.Drawing.Point(8, 67);
			this.GSM_state_CREG.Name = "GSM_state_CREG";
			this.GSM_state_CREG.Size = new System.Drawing.Size(149, 17);
			this.GSM_state_CREG.TabIndex = 1;
			this.GSM_state_CREG.TabStop = true;
			this.GSM_state_CREG.Text = "Зарегистрирован в сети";
			this.GSM_state_CREG.UseVisualStyleBackColor = true;
			// 
			// GSM_state_switch
			// 
			this.GSM_state_switch.AutoCheck = false;
			this.GSM_state_switch.AutoSize = true;
			this.GSM_state_switch.Location = new System.Drawing.Point(8, 16);
			this.GSM_state_switch.Name = "GSM_state_switch";
			this.GSM_state_switch.Size = new System.Drawing.Size(69, 17);
			this.GSM_state_switch.TabIndex = 0;
			this.GSM_state_switch.TabStop = true;
			this.GSM_state_switch.Text = "Включен";
			this.GSM_state_switch.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.Terminal_SendSMS);
			this.groupBox2.Controls.Add(this.SendSMStextBox);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(0, 141);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(247, 73);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Отправить СМС для опреления номера";
			// 
			// Terminal_SendSMS
			// 
			this.Terminal_SendSMS.Enabled = false;
			this.Terminal_SendSMS.Location = new System.Drawing.Point(11, 45);
			this.Terminal_SendSMS.Name = "Terminal_SendSMS";
			this.Terminal_SendSMS.Size = new System.Drawing.Size(224, 22);
			this.Terminal_SendSMS.TabIndex = 5;
			this.Terminal_SendSMS.Text = "Отправить СМС";
			this.Terminal_SendSMS.UseVisualStyleBackColor = true;
			this.Terminal_SendSMS.Click += new System.EventHandler(this.SendSMSbutton_Click);
			// 
			// SendSMStextBox
			// 
			this.SendSMStextBox.Location = new System.Drawing.Point(11, 19);
			this.SendSMStextBox.Name = "SendSMStextBox";
			this.SendSMStextBox.Size = new System.Drawing.Size(224, 20);
			this.SendSMStextBox.TabIndex = 0;
			this.SendSMStextBox.Text = "+79000000000";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Terminal_MakeStopConnectionToServer);
			this.groupBox1.Controls.Add(this.Terminal_MakeConnectionToServer);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 70);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(247, 71);
			this.groupBox1.TabIndex = 4;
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
			this.groupBox22.Size = new System.Drawing.Size(247, 70);
			this.groupBox22.TabIndex = 3;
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
			// ServiceFrom_GSMTerminal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(928, 546);
			this.Controls.Add(this.Terminal_text);
			this.Controls.Add(this.panel1);
			this.Name = "ServiceFrom_GSMTerminal";
			this.Text = "ServiceFrom_GSMTerminal";
			this.Load += new System.EventHandler(this.ServiceFrom_GSMTerminal_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox20.ResumeLayout(false);
			this.groupBox20.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox22.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
