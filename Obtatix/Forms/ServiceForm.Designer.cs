namespace Obtatix.Forms
{
    partial class ServiceForm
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { "", "P1", "", "", "" }, 8);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] { "", "P2", "", "", "" }, 8);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] { "", "P3", "", "", "" }, 8);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] { "", "P4", "", "", "" }, 8);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] { "", "P5", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] { "", "P6", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] { "", "P7", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] { "", "P8", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] { "", "t1", "", "", "", "", "", "", "", "" }, 8);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] { "", "t2", "", "", "", "", "", "", "", "" }, 8);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] { "", "t3", "", "", "", "", "", "", "", "" }, 8);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] { "", "t4", "", "", "", "", "", "", "", "" }, 8);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new string[] { "", "t5", "", "", "", "", "", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new string[] { "", "t6", "", "", "", "", "", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] { "", "t7", "", "", "", "", "", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] { "", "t8", "", "", "", "", "", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] { "", "tоkr", "", "", "", "", "", "", "", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] { "", "ProgramLoad_datetime", "" }, 8);
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem(new string[] { "", "ADC", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem(new string[] { "", "ADC_datetime", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem(new string[] { "", "Quartz32768", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem(new string[] { "", "Quartz32768_datetime", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem23 = new System.Windows.Forms.ListViewItem(new string[] { "", "DS1302", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem24 = new System.Windows.Forms.ListViewItem(new string[] { "", "DS1302_datetime", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem25 = new System.Windows.Forms.ListViewItem(new string[] { "", "FlashOutside", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem26 = new System.Windows.Forms.ListViewItem(new string[] { "", "FlashOutside_datetime", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem27 = new System.Windows.Forms.ListViewItem(new string[] { "", "QuartzHIGHspeed", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem28 = new System.Windows.Forms.ListViewItem(new string[] { "", "QuartzHIGHspeed_datetime", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem29 = new System.Windows.Forms.ListViewItem(new string[] { "", "Esp32DataTransfer", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem30 = new System.Windows.Forms.ListViewItem(new string[] { "", "Esp32DataTransfer_datetime", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem31 = new System.Windows.Forms.ListViewItem(new string[] { "", "Ethernet_Switch", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem32 = new System.Windows.Forms.ListViewItem(new string[] { "", "Chenals_Count", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem33 = new System.Windows.Forms.ListViewItem(new string[] { "", "DeviceID", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem34 = new System.Windows.Forms.ListViewItem(new string[] { "", "Unique Device Identifier", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem35 = new System.Windows.Forms.ListViewItem(new string[] { "", "HardwareVersion", "" }, 8);
            System.Windows.Forms.ListViewItem listViewItem36 = new System.Windows.Forms.ListViewItem(new string[] { "", "LCD_driver", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem37 = new System.Windows.Forms.ListViewItem(new string[] { "", "LCD_Inversion", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem38 = new System.Windows.Forms.ListViewItem(new string[] { "", "LCD_TouchScreen_Switch", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem39 = new System.Windows.Forms.ListViewItem(new string[] { "", "LCD_TouchScreen_Config", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem40 = new System.Windows.Forms.ListViewItem(new string[] { "", "LCD_TouchScreen_LEFT", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem41 = new System.Windows.Forms.ListViewItem(new string[] { "", "LCD_TouchScreen_RT", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem42 = new System.Windows.Forms.ListViewItem(new string[] { "", "LCD_TouchScreen_TOP", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem43 = new System.Windows.Forms.ListViewItem(new string[] { "", "LCD_TouchScreen_BOT", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem44 = new System.Windows.Forms.ListViewItem(new string[] { "", "LCD_TouchScreen_PRESSURE", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem45 = new System.Windows.Forms.ListViewItem(new string[] { "", "LoRa_Switch", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem46 = new System.Windows.Forms.ListViewItem(new string[] { "", "LoRa_Frequency", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem47 = new System.Windows.Forms.ListViewItem(new string[] { "", "WiFi_device", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem48 = new System.Windows.Forms.ListViewItem(new string[] { "", "WiFi_hotspot", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem49 = new System.Windows.Forms.ListViewItem(new string[] { "", "TypeEsp32", "" }, -1);
            this.ServiceTabControl = new System.Windows.Forms.TabControl();
            this.CalibrTabPage = new System.Windows.Forms.TabPage();
            this.CalibrationChenalButton = new System.Windows.Forms.Button();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.Calib_Izmerenie_toka = new System.Windows.Forms.ListView();
            this.columnHeader175 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader176 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader177 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader178 = new System.Windows.Forms.ColumnHeader();
            this.panel13 = new System.Windows.Forms.Panel();
            this.Calibrovat_davlenie_but = new System.Windows.Forms.Button();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.Calib_soprotiv_view = new System.Windows.Forms.ListView();
            this.columnHeader183 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader184 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader185 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader186 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader187 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader188 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader189 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader190 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader191 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader192 = new System.Windows.Forms.ColumnHeader();
            this.panel14 = new System.Windows.Forms.Panel();
            this.Calibrovat_temperat_but = new System.Windows.Forms.Button();
            this.ZavodOptionsTabPage = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.StopOfCheckMagazin = new System.Windows.Forms.Button();
            this.CheckMagazin_EndPeriodDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.CheckMagazin_StartPeriodDate = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.StartOfCheckMagazin = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CheckMagazin_ChasovueLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Magazin_CheckList = new System.Windows.Forms.ListView();
            this.columnHeader253 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader254 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader255 = new System.Windows.Forms.ColumnHeader();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.CheckMemory_DataCheck = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.CheckMemory_StopPeriodDate = new System.Windows.Forms.DateTimePicker();
            this.label70 = new System.Windows.Forms.Label();
            this.CheckMemory_stopCheck = new System.Windows.Forms.Button();
            this.CheckMemory_StartPeriodDate = new System.Windows.Forms.DateTimePicker();
            this.label71 = new System.Windows.Forms.Label();
            this.CheckMemory_startCheck = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DeleteBootLoaderForMCbutton = new System.Windows.Forms.Button();
            this.UpdateFirmwareForESP32 = new System.Windows.Forms.Button();
            this.UpdateBootLoaderForMCbutton = new System.Windows.Forms.Button();
            this.UpdateSoftForMCbutton = new System.Windows.Forms.Button();
            this.SerialNumberBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Change_serial_number_but = new System.Windows.Forms.Button();
            this.Current_serial_number = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.GSMterminalPage = new System.Windows.Forms.TabPage();
            this.WiFiterminalPage = new System.Windows.Forms.TabPage();
            this.FunctionPage = new System.Windows.Forms.TabPage();
            this.ClearArxivGroupBox = new System.Windows.Forms.GroupBox();
            this.ClearEventArxivButton = new System.Windows.Forms.Button();
            this.MEASURING_ErrorGroupBox = new System.Windows.Forms.GroupBox();
            this.MEASURING_Errors_listView = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.MEASURING_ClearErrors = new System.Windows.Forms.Button();
            this.MEASURING_ReadErrors = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.CorrectUpDown = new System.Windows.Forms.DomainUpDown();
            this.MakeCorrectSecButton = new System.Windows.Forms.Button();
            this.MEASURING_ZavodParamGroupBox = new System.Windows.Forms.GroupBox();
            this.MEASURING_ZavodConfig_listView = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.MEASURING_ReadZavodConfigBut = new System.Windows.Forms.Button();
            this.MEASURING_WriteZavodConfigBut = new System.Windows.Forms.Button();
            this.INTERFACE_ZavodParamGroupBox = new System.Windows.Forms.GroupBox();
            this.INTERFACE_ZavodConfig_listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.INTERFACE_SetCTPconfigBut = new System.Windows.Forms.Button();
            this.INTERFACE_ReadZavodConfigBut = new System.Windows.Forms.Button();
            this.INTERFACE_WriteZavodConfigBut = new System.Windows.Forms.Button();
            this.CalibrationLCDgroupBox = new System.Windows.Forms.GroupBox();
            this.CalibrationLCDbutton = new System.Windows.Forms.Button();
            this.ReloadFirmwareGroupBox = new System.Windows.Forms.GroupBox();
            this.ResetMKButton = new System.Windows.Forms.Button();
            this.ResetESP32Button = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ClearNacoplenPokazButton = new System.Windows.Forms.Button();
            this.ClearArxivDeviceButton = new System.Windows.Forms.Button();
            this.SetCorrectPage = new System.Windows.Forms.TabPage();
            this.TimerForCheckMagazin = new System.Windows.Forms.Timer(this.components);
            this.ServiceTabControl.SuspendLayout();
            this.CalibrTabPage.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.panel13.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.panel14.SuspendLayout();
            this.ZavodOptionsTabPage.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SerialNumberBox.SuspendLayout();
            this.FunctionPage.SuspendLayout();
            this.ClearArxivGroupBox.SuspendLayout();
            this.MEASURING_ErrorGroupBox.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.MEASURING_ZavodParamGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.INTERFACE_ZavodParamGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.CalibrationLCDgroupBox.SuspendLayout();
            this.ReloadFirmwareGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ServiceTabControl
            // 
            this.ServiceTabControl.Controls.Add(this.CalibrTabPage);
            this.ServiceTabControl.Controls.Add(this.ZavodOptionsTabPage);
            this.ServiceTabControl.Controls.Add(this.GSMterminalPage);
            this.ServiceTabControl.Controls.Add(this.WiFiterminalPage);
            this.ServiceTabControl.Controls.Add(this.FunctionPage);
            this.ServiceTabControl.Controls.Add(this.SetCorrectPage);
            this.ServiceTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ServiceTabControl.Location = new System.Drawing.Point(0, 0);
            this.ServiceTabControl.Name = "ServiceTabControl";
            this.ServiceTabControl.SelectedIndex = 0;
            this.ServiceTabControl.Size = new System.Drawing.Size(1003, 656);
            this.ServiceTabControl.TabIndex = 37;
            // 
            // CalibrTabPage
            // 
            this.CalibrTabPage.Controls.Add(this.CalibrationChenalButton);
            this.CalibrTabPage.Controls.Add(this.groupBox23);
            this.CalibrTabPage.Controls.Add(this.groupBox24);
            this.CalibrTabPage.Location = new System.Drawing.Point(4, 22);
            this.CalibrTabPage.Name = "CalibrTabPage";
            this.CalibrTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.CalibrTabPage.Size = new System.Drawing.Size(995, 630);
            this.CalibrTabPage.TabIndex = 0;
            this.CalibrTabPage.Text = "Калибровка каналов";
            this.CalibrTabPage.UseVisualStyleBackColor = true;
            // 
            // CalibrationChenalButton
            // 
            this.CalibrationChenalButton.Location = new System.Drawing.Point(9, 460);
            this.CalibrationChenalButton.Name = "CalibrationChenalButton";
            this.CalibrationChenalButton.Size = new System.Drawing.Size(180, 27);
            this.CalibrationChenalButton.TabIndex = 39;
            this.CalibrationChenalButton.Text = "Запустить калибровку каналов";
            this.CalibrationChenalButton.UseVisualStyleBackColor = true;
            this.CalibrationChenalButton.Click += new System.EventHandler(this.CalibrationChenalButton_Click);
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.Calib_Izmerenie_toka);
            this.groupBox23.Controls.Add(this.panel13);
            this.groupBox23.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox23.Location = new System.Drawing.Point(3, 239);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox23.Size = new System.Drawing.Size(989, 215);
            this.groupBox23.TabIndex = 38;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Измерение тока";
            // 
            // Calib_Izmerenie_toka
            // 
            this.Calib_Izmerenie_toka.BackgroundImageTiled = true;
            this.Calib_Izmerenie_toka.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader175,
            this.columnHeader176,
            this.columnHeader177,
            this.columnHeader178});
            this.Calib_Izmerenie_toka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Calib_Izmerenie_toka.FullRowSelect = true;
            this.Calib_Izmerenie_toka.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.Calib_Izmerenie_toka.HideSelection = false;
            listViewItem1.ToolTipText = "0";
            listViewItem2.ToolTipText = "1";
            listViewItem3.ToolTipText = "2";
            listViewItem4.ToolTipText = "3";
            this.Calib_Izmerenie_toka.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8});
            this.Calib_Izmerenie_toka.Location = new System.Drawing.Point(6, 16);
            this.Calib_Izmerenie_toka.Margin = new System.Windows.Forms.Padding(6);
            this.Calib_Izmerenie_toka.MultiSelect = false;
            this.Calib_Izmerenie_toka.Name = "Calib_Izmerenie_toka";
            this.Calib_Izmerenie_toka.Size = new System.Drawing.Size(977, 172);
            this.Calib_Izmerenie_toka.TabIndex = 36;
            this.Calib_Izmerenie_toka.TileSize = new System.Drawing.Size(1, 1);
            this.Calib_Izmerenie_toka.UseCompatibleStateImageBehavior = false;
            this.Calib_Izmerenie_toka.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader175
            // 
            this.columnHeader175.Text = "";
            this.columnHeader175.Width = 10;
            // 
            // columnHeader176
            // 
            this.columnHeader176.Text = "Канал";
            this.columnHeader176.Width = 80;
            // 
            // columnHeader177
            // 
            this.columnHeader177.Text = "Коэфф. k";
            this.columnHeader177.Width = 80;
            // 
            // columnHeader178
            // 
            this.columnHeader178.Text = "Коэфф. b";
            this.columnHeader178.Width = 80;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.Calibrovat_davlenie_but);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel13.Location = new System.Drawing.Point(6, 188);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(977, 21);
            this.panel13.TabIndex = 35;
            // 
            // Calibrovat_davlenie_but
            // 
            this.Calibrovat_davlenie_but.Dock = System.Windows.Forms.DockStyle.Right;
            this.Calibrovat_davlenie_but.Location = new System.Drawing.Point(826, 0);
            this.Calibrovat_davlenie_but.Margin = new System.Windows.Forms.Padding(0);
            this.Calibrovat_davlenie_but.Name = "Calibrovat_davlenie_but";
            this.Calibrovat_davlenie_but.Size = new System.Drawing.Size(151, 21);
            this.Calibrovat_davlenie_but.TabIndex = 36;
            this.Calibrovat_davlenie_but.Text = "Калибровать";
            this.Calibrovat_davlenie_but.UseVisualStyleBackColor = true;
            this.Calibrovat_davlenie_but.Click += new System.EventHandler(this.Calibrovat_davlenie_but_Click);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.Calib_soprotiv_view);
            this.groupBox24.Controls.Add(this.panel14);
            this.groupBox24.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox24.Location = new System.Drawing.Point(3, 3);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox24.Size = new System.Drawing.Size(989, 236);
            this.groupBox24.TabIndex = 37;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Измерение сопротивления";
            // 
            // Calib_soprotiv_view
            // 
            this.Calib_soprotiv_view.BackgroundImageTiled = true;
            this.Calib_soprotiv_view.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader183,
            this.columnHeader184,
            this.columnHeader185,
            this.columnHeader186,
            this.columnHeader187,
            this.columnHeader188,
            this.columnHeader189,
            this.columnHeader190,
            this.columnHeader191,
            this.columnHeader192});
            this.Calib_soprotiv_view.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Calib_soprotiv_view.FullRowSelect = true;
            this.Calib_soprotiv_view.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.Calib_soprotiv_view.HideSelection = false;
            listViewItem9.ToolTipText = "0";
            listViewItem10.ToolTipText = "1";
            listViewItem11.ToolTipText = "2";
            listViewItem12.ToolTipText = "3";
            this.Calib_soprotiv_view.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17});
            this.Calib_soprotiv_view.Location = new System.Drawing.Point(6, 16);
            this.Calib_soprotiv_view.Margin = new System.Windows.Forms.Padding(6);
            this.Calib_soprotiv_view.MultiSelect = false;
            this.Calib_soprotiv_view.Name = "Calib_soprotiv_view";
            this.Calib_soprotiv_view.Size = new System.Drawing.Size(977, 193);
            this.Calib_soprotiv_view.TabIndex = 35;
            this.Calib_soprotiv_view.TileSize = new System.Drawing.Size(1, 1);
            this.Calib_soprotiv_view.UseCompatibleStateImageBehavior = false;
            this.Calib_soprotiv_view.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader183
            // 
            this.columnHeader183.Text = "";
            this.columnHeader183.Width = 10;
            // 
            // columnHeader184
            // 
            this.columnHeader184.Text = "Канал";
            this.columnHeader184.Width = 80;
            // 
            // columnHeader185
            // 
            this.columnHeader185.Text = "k (50 Ом)";
            this.columnHeader185.Width = 80;
            // 
            // columnHeader186
            // 
            this.columnHeader186.Text = "b (50 Ом)";
            this.columnHeader186.Width = 80;
            // 
            // columnHeader187
            // 
            this.columnHeader187.Text = "k (100 Ом)";
            this.columnHeader187.Width = 80;
            // 
            // columnHeader188
            // 
            this.columnHeader188.Text = "b (100 Ом)";
            this.columnHeader188.Width = 80;
            // 
            // columnHeader189
            // 
            this.columnHeader189.Text = "k (500 Ом)";
            this.columnHeader189.Width = 80;
            // 
            // columnHeader190
            // 
            this.columnHeader190.Text = "b (500 Ом)";
            this.columnHeader190.Width = 80;
            // 
            // columnHeader191
            // 
            this.columnHeader191.Text = "k (1000 Ом)";
            this.columnHeader191.Width = 80;
            // 
            // columnHeader192
            // 
            this.columnHeader192.Text = "b (1000 Ом)";
            this.columnHeader192.Width = 80;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.Calibrovat_temperat_but);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(6, 209);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(977, 21);
            this.panel14.TabIndex = 34;
            // 
            // Calibrovat_temperat_but
            // 
            this.Calibrovat_temperat_but.Dock = System.Windows.Forms.DockStyle.Right;
            this.Calibrovat_temperat_but.Location = new System.Drawing.Point(826, 0);
            this.Calibrovat_temperat_but.Margin = new System.Windows.Forms.Padding(0);
            this.Calibrovat_temperat_but.Name = "Calibrovat_temperat_but";
            this.Calibrovat_temperat_but.Size = new System.Drawing.Size(151, 21);
            this.Calibrovat_temperat_but.TabIndex = 35;
            this.Calibrovat_temperat_but.Text = "Калибровать";
            this.Calibrovat_temperat_but.UseVisualStyleBackColor = true;
            this.Calibrovat_temperat_but.Click += new System.EventHandler(this.Calibrovat_temperat_but_Click);
            // 
            // ZavodOptionsTabPage
            // 
            this.ZavodOptionsTabPage.Controls.Add(this.groupBox6);
            this.ZavodOptionsTabPage.Controls.Add(this.groupBox5);
            this.ZavodOptionsTabPage.Controls.Add(this.groupBox3);
            this.ZavodOptionsTabPage.Controls.Add(this.SerialNumberBox);
            this.ZavodOptionsTabPage.Location = new System.Drawing.Point(4, 22);
            this.ZavodOptionsTabPage.Name = "ZavodOptionsTabPage";
            this.ZavodOptionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ZavodOptionsTabPage.Size = new System.Drawing.Size(995, 630);
            this.ZavodOptionsTabPage.TabIndex = 1;
            this.ZavodOptionsTabPage.Text = "Заводские настройки";
            this.ZavodOptionsTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.StopOfCheckMagazin);
            this.groupBox6.Controls.Add(this.CheckMagazin_EndPeriodDate);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.CheckMagazin_StartPeriodDate);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.StartOfCheckMagazin);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.CheckMagazin_ChasovueLabel);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.Magazin_CheckList);
            this.groupBox6.Location = new System.Drawing.Point(491, 5);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(258, 619);
            this.groupBox6.TabIndex = 51;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Проверка журнала МК";
            // 
            // StopOfCheckMagazin
            // 
            this.StopOfCheckMagazin.Enabled = false;
            this.StopOfCheckMagazin.Location = new System.Drawing.Point(119, 140);
            this.StopOfCheckMagazin.Name = "StopOfCheckMagazin";
            this.StopOfCheckMagazin.Size = new System.Drawing.Size(129, 23);
            this.StopOfCheckMagazin.TabIndex = 68;
            this.StopOfCheckMagazin.Text = "Остановить проверку";
            this.StopOfCheckMagazin.UseVisualStyleBackColor = true;
            // 
            // CheckMagazin_EndPeriodDate
            // 
            this.CheckMagazin_EndPeriodDate.CustomFormat = "dd.MM.yyyy HH";
            this.CheckMagazin_EndPeriodDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CheckMagazin_EndPeriodDate.Location = new System.Drawing.Point(68, 41);
            this.CheckMagazin_EndPeriodDate.Name = "CheckMagazin_EndPeriodDate";
            this.CheckMagazin_EndPeriodDate.Size = new System.Drawing.Size(180, 20);
            this.CheckMagazin_EndPeriodDate.TabIndex = 67;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 66;
            this.label3.Text = "по:";
            // 
            // CheckMagazin_StartPeriodDate
            // 
            this.CheckMagazin_StartPeriodDate.CustomFormat = "dd.MM.yyyy HH";
            this.CheckMagazin_StartPeriodDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CheckMagazin_StartPeriodDate.Location = new System.Drawing.Point(68, 15);
            this.CheckMagazin_StartPeriodDate.Name = "CheckMagazin_StartPeriodDate";
            this.CheckMagazin_StartPeriodDate.Size = new System.Drawing.Size(180, 20);
            this.CheckMagazin_StartPeriodDate.TabIndex = 65;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 64;
            this.label8.Text = "Период с:";
            // 
            // StartOfCheckMagazin
            // 
            this.StartOfCheckMagazin.Location = new System.Drawing.Point(9, 140);
            this.StartOfCheckMagazin.Name = "StartOfCheckMagazin";
            this.StartOfCheckMagazin.Size = new System.Drawing.Size(104, 23);
            this.StartOfCheckMagazin.TabIndex = 63;
            this.StartOfCheckMagazin.Text = "Начать проверку";
            this.StartOfCheckMagazin.UseVisualStyleBackColor = true;
            this.StartOfCheckMagazin.Click += new System.EventHandler(this.StartOfCheckMagazin_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(142, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 13);
            this.label6.TabIndex = 62;
            this.label6.Text = "01.04.2020 00:00:00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 13);
            this.label7.TabIndex = 61;
            this.label7.Text = "Дата загрузки месячных:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(142, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 13);
            this.label4.TabIndex = 60;
            this.label4.Text = "21.04.2020 00:00:00";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 13);
            this.label5.TabIndex = 59;
            this.label5.Text = "Дата загрузки суточных:";
            // 
            // CheckMagazin_ChasovueLabel
            // 
            this.CheckMagazin_ChasovueLabel.AutoSize = true;
            this.CheckMagazin_ChasovueLabel.Location = new System.Drawing.Point(142, 73);
            this.CheckMagazin_ChasovueLabel.Name = "CheckMagazin_ChasovueLabel";
            this.CheckMagazin_ChasovueLabel.Size = new System.Drawing.Size(106, 13);
            this.CheckMagazin_ChasovueLabel.TabIndex = 58;
            this.CheckMagazin_ChasovueLabel.Text = "21.04.2020 11:00:00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 13);
            this.label2.TabIndex = 52;
            this.label2.Text = "Дата загрузки часовых:";
            // 
            // Magazin_CheckList
            // 
            this.Magazin_CheckList.BackgroundImageTiled = true;
            this.Magazin_CheckList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader253,
            this.columnHeader254,
            this.columnHeader255});
            this.Magazin_CheckList.FullRowSelect = true;
            this.Magazin_CheckList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.Magazin_CheckList.HideSelection = false;
            this.Magazin_CheckList.Location = new System.Drawing.Point(6, 175);
            this.Magazin_CheckList.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Magazin_CheckList.MultiSelect = false;
            this.Magazin_CheckList.Name = "Magazin_CheckList";
            this.Magazin_CheckList.Size = new System.Drawing.Size(242, 438);
            this.Magazin_CheckList.TabIndex = 50;
            this.Magazin_CheckList.TileSize = new System.Drawing.Size(1, 1);
            this.Magazin_CheckList.UseCompatibleStateImageBehavior = false;
            this.Magazin_CheckList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader253
            // 
            this.columnHeader253.Text = "";
            this.columnHeader253.Width = 6;
            // 
            // columnHeader254
            // 
            this.columnHeader254.Text = "Дата";
            this.columnHeader254.Width = 110;
            // 
            // columnHeader255
            // 
            this.columnHeader255.Text = "Статус";
            this.columnHeader255.Width = 70;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.CheckMemory_DataCheck);
            this.groupBox5.Controls.Add(this.label67);
            this.groupBox5.Controls.Add(this.CheckMemory_StopPeriodDate);
            this.groupBox5.Controls.Add(this.label70);
            this.groupBox5.Controls.Add(this.CheckMemory_stopCheck);
            this.groupBox5.Controls.Add(this.CheckMemory_StartPeriodDate);
            this.groupBox5.Controls.Add(this.label71);
            this.groupBox5.Controls.Add(this.CheckMemory_startCheck);
            this.groupBox5.Location = new System.Drawing.Point(272, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(213, 158);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Форсирование времени (1 ч/10 с)";
            // 
            // CheckMemory_DataCheck
            // 
            this.CheckMemory_DataCheck.AutoSize = true;
            this.CheckMemory_DataCheck.Location = new System.Drawing.Point(91, 135);
            this.CheckMemory_DataCheck.Name = "CheckMemory_DataCheck";
            this.CheckMemory_DataCheck.Size = new System.Drawing.Size(76, 13);
            this.CheckMemory_DataCheck.TabIndex = 57;
            this.CheckMemory_DataCheck.Text = "21.04.2020 11";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(5, 135);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(82, 13);
            this.label67.TabIndex = 56;
            this.label67.Text = "Форсир. даты:";
            // 
            // CheckMemory_StopPeriodDate
            // 
            this.CheckMemory_StopPeriodDate.CustomFormat = "dd.MM.yyyy HH";
            this.CheckMemory_StopPeriodDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CheckMemory_StopPeriodDate.Location = new System.Drawing.Point(63, 45);
            this.CheckMemory_StopPeriodDate.Name = "CheckMemory_StopPeriodDate";
            this.CheckMemory_StopPeriodDate.Size = new System.Drawing.Size(139, 20);
            this.CheckMemory_StopPeriodDate.TabIndex = 55;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(42, 47);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(22, 13);
            this.label70.TabIndex = 54;
            this.label70.Text = "по:";
            // 
            // CheckMemory_stopCheck
            // 
            this.CheckMemory_stopCheck.Enabled = false;
            this.CheckMemory_stopCheck.Location = new System.Drawing.Point(7, 100);
            this.CheckMemory_stopCheck.Name = "CheckMemory_stopCheck";
            this.CheckMemory_stopCheck.Size = new System.Drawing.Size(195, 23);
            this.CheckMemory_stopCheck.TabIndex = 53;
            this.CheckMemory_stopCheck.Text = "Остановить форсирование";
            this.CheckMemory_stopCheck.UseVisualStyleBackColor = true;
            this.CheckMemory_stopCheck.Click += new System.EventHandler(this.CheckMemory_stopCheck_Click);
            // 
            // CheckMemory_StartPeriodDate
            // 
            this.CheckMemory_StartPeriodDate.CustomFormat = "dd.MM.yyyy HH";
            this.CheckMemory_StartPeriodDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CheckMemory_StartPeriodDate.Location = new System.Drawing.Point(63, 19);
            this.CheckMemory_StartPeriodDate.Name = "CheckMemory_StartPeriodDate";
            this.CheckMemory_StartPeriodDate.Size = new System.Drawing.Size(139, 20);
            this.CheckMemory_StartPeriodDate.TabIndex = 52;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(5, 22);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(57, 13);
            this.label71.TabIndex = 51;
            this.label71.Text = "Период с:";
            // 
            // CheckMemory_startCheck
            // 
            this.CheckMemory_startCheck.Location = new System.Drawing.Point(7, 71);
            this.CheckMemory_startCheck.Name = "CheckMemory_startCheck";
            this.CheckMemory_startCheck.Size = new System.Drawing.Size(195, 23);
            this.CheckMemory_startCheck.TabIndex = 49;
            this.CheckMemory_startCheck.Text = "Начать форсирование";
            this.CheckMemory_startCheck.UseVisualStyleBackColor = true;
            this.CheckMemory_startCheck.Click += new System.EventHandler(this.CheckMemory_startCheck_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.DeleteBootLoaderForMCbutton);
            this.groupBox3.Controls.Add(this.UpdateFirmwareForESP32);
            this.groupBox3.Controls.Add(this.UpdateBootLoaderForMCbutton);
            this.groupBox3.Controls.Add(this.UpdateSoftForMCbutton);
            this.groupBox3.Location = new System.Drawing.Point(8, 106);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(258, 132);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Прошивка";
            // 
            // DeleteBootLoaderForMCbutton
            // 
            this.DeleteBootLoaderForMCbutton.Location = new System.Drawing.Point(8, 14);
            this.DeleteBootLoaderForMCbutton.Name = "DeleteBootLoaderForMCbutton";
            this.DeleteBootLoaderForMCbutton.Size = new System.Drawing.Size(243, 23);
            this.DeleteBootLoaderForMCbutton.TabIndex = 6;
            this.DeleteBootLoaderForMCbutton.Text = "Удалить Boot загрузчик для МК";
            this.DeleteBootLoaderForMCbutton.UseVisualStyleBackColor = true;
            this.DeleteBootLoaderForMCbutton.Click += new System.EventHandler(this.DeleteBootLoaderForMCbutton_Click);
            // 
            // UpdateFirmwareForESP32
            // 
            this.UpdateFirmwareForESP32.Location = new System.Drawing.Point(8, 101);
            this.UpdateFirmwareForESP32.Name = "UpdateFirmwareForESP32";
            this.UpdateFirmwareForESP32.Size = new System.Drawing.Size(243, 23);
            this.UpdateFirmwareForESP32.TabIndex = 5;
            this.UpdateFirmwareForESP32.Text = "Установить прошивку для ESP32";
            this.UpdateFirmwareForESP32.UseVisualStyleBackColor = true;
            this.UpdateFirmwareForESP32.Click += new System.EventHandler(this.UpdateFirmwareForESP32_Click);
            // 
            // UpdateBootLoaderForMCbutton
            // 
            this.UpdateBootLoaderForMCbutton.Location = new System.Drawing.Point(8, 43);
            this.UpdateBootLoaderForMCbutton.Name = "UpdateBootLoaderForMCbutton";
            this.UpdateBootLoaderForMCbutton.Size = new System.Drawing.Size(243, 23);
            this.UpdateBootLoaderForMCbutton.TabIndex = 4;
            this.UpdateBootLoaderForMCbutton.Text = "Установить Boot загрузчик для МК";
            this.UpdateBootLoaderForMCbutton.UseVisualStyleBackColor = true;
            this.UpdateBootLoaderForMCbutton.Click += new System.EventHandler(this.UpdateBootLoaderForMCbutton_Click);
            // 
            // UpdateSoftForMCbutton
            // 
            this.UpdateSoftForMCbutton.Location = new System.Drawing.Point(8, 72);
            this.UpdateSoftForMCbutton.Name = "UpdateSoftForMCbutton";
            this.UpdateSoftForMCbutton.Size = new System.Drawing.Size(243, 23);
            this.UpdateSoftForMCbutton.TabIndex = 3;
            this.UpdateSoftForMCbutton.Text = "Установить прошивку для МК";
            this.UpdateSoftForMCbutton.UseVisualStyleBackColor = true;
            this.UpdateSoftForMCbutton.Click += new System.EventHandler(this.UpdateSoftForMCbutton_Click);
            // 
            // SerialNumberBox
            // 
            this.SerialNumberBox.Controls.Add(this.label1);
            this.SerialNumberBox.Controls.Add(this.Change_serial_number_but);
            this.SerialNumberBox.Controls.Add(this.Current_serial_number);
            this.SerialNumberBox.Controls.Add(this.label31);
            this.SerialNumberBox.Location = new System.Drawing.Point(8, 6);
            this.SerialNumberBox.Name = "SerialNumberBox";
            this.SerialNumberBox.Size = new System.Drawing.Size(258, 93);
            this.SerialNumberBox.TabIndex = 1;
            this.SerialNumberBox.TabStop = false;
            this.SerialNumberBox.Text = "Серийный номер";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(225, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Если сер. № 0 - настройки не сохраняются";
            // 
            // Change_serial_number_but
            // 
            this.Change_serial_number_but.Location = new System.Drawing.Point(9, 38);
            this.Change_serial_number_but.Name = "Change_serial_number_but";
            this.Change_serial_number_but.Size = new System.Drawing.Size(243, 23);
            this.Change_serial_number_but.TabIndex = 2;
            this.Change_serial_number_but.Text = "Изменить серийный номер";
            this.Change_serial_number_but.UseVisualStyleBackColor = true;
            this.Change_serial_number_but.Click += new System.EventHandler(this.Change_serial_number_but_Click);
            // 
            // Current_serial_number
            // 
            this.Current_serial_number.AutoSize = true;
            this.Current_serial_number.Location = new System.Drawing.Point(151, 18);
            this.Current_serial_number.Name = "Current_serial_number";
            this.Current_serial_number.Size = new System.Drawing.Size(37, 13);
            this.Current_serial_number.TabIndex = 1;
            this.Current_serial_number.Text = "65535";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 18);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(143, 13);
            this.label31.TabIndex = 0;
            this.label31.Text = "Текущий серийный номер:";
            // 
            // GSMterminalPage
            // 
            this.GSMterminalPage.Location = new System.Drawing.Point(4, 22);
            this.GSMterminalPage.Name = "GSMterminalPage";
            this.GSMterminalPage.Padding = new System.Windows.Forms.Padding(3);
            this.GSMterminalPage.Size = new System.Drawing.Size(995, 630);
            this.GSMterminalPage.TabIndex = 2;
            this.GSMterminalPage.Text = "GSM терминал";
            this.GSMterminalPage.UseVisualStyleBackColor = true;
            // 
            // WiFiterminalPage
            // 
            this.WiFiterminalPage.Location = new System.Drawing.Point(4, 22);
            this.WiFiterminalPage.Name = "WiFiterminalPage";
            this.WiFiterminalPage.Padding = new System.Windows.Forms.Padding(3);
            this.WiFiterminalPage.Size = new System.Drawing.Size(995, 630);
            this.WiFiterminalPage.TabIndex = 4;
            this.WiFiterminalPage.Text = "Wi-Fi терминал";
            this.WiFiterminalPage.UseVisualStyleBackColor = true;
            // 
            // FunctionPage
            // 
            this.FunctionPage.Controls.Add(this.ClearArxivGroupBox);
            this.FunctionPage.Controls.Add(this.MEASURING_ErrorGroupBox);
            this.FunctionPage.Controls.Add(this.groupBox1);
            this.FunctionPage.Controls.Add(this.MEASURING_ZavodParamGroupBox);
            this.FunctionPage.Controls.Add(this.INTERFACE_ZavodParamGroupBox);
            this.FunctionPage.Controls.Add(this.CalibrationLCDgroupBox);
            this.FunctionPage.Controls.Add(this.ReloadFirmwareGroupBox);
            this.FunctionPage.Controls.Add(this.groupBox2);
            this.FunctionPage.Location = new System.Drawing.Point(4, 22);
            this.FunctionPage.Name = "FunctionPage";
            this.FunctionPage.Padding = new System.Windows.Forms.Padding(3);
            this.FunctionPage.Size = new System.Drawing.Size(995, 630);
            this.FunctionPage.TabIndex = 3;
            this.FunctionPage.Text = "Функции";
            this.FunctionPage.UseVisualStyleBackColor = true;
            // 
            // ClearArxivGroupBox
            // 
            this.ClearArxivGroupBox.Controls.Add(this.ClearEventArxivButton);
            this.ClearArxivGroupBox.Location = new System.Drawing.Point(6, 313);
            this.ClearArxivGroupBox.Name = "ClearArxivGroupBox";
            this.ClearArxivGroupBox.Size = new System.Drawing.Size(258, 50);
            this.ClearArxivGroupBox.TabIndex = 58;
            this.ClearArxivGroupBox.TabStop = false;
            this.ClearArxivGroupBox.Text = "Архив событий";
            // 
            // ClearEventArxivButton
            // 
            this.ClearEventArxivButton.Location = new System.Drawing.Point(9, 19);
            this.ClearEventArxivButton.Name = "ClearEventArxivButton";
            this.ClearEventArxivButton.Size = new System.Drawing.Size(243, 23);
            this.ClearEventArxivButton.TabIndex = 5;
            this.ClearEventArxivButton.Text = "Очистить архив событий";
            this.ClearEventArxivButton.UseVisualStyleBackColor = true;
            this.ClearEventArxivButton.Click += new System.EventHandler(this.ClearEventArxivButton_Click);
            // 
            // MEASURING_ErrorGroupBox
            // 
            this.MEASURING_ErrorGroupBox.Controls.Add(this.MEASURING_Errors_listView);
            this.MEASURING_ErrorGroupBox.Controls.Add(this.panel3);
            this.MEASURING_ErrorGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MEASURING_ErrorGroupBox.Location = new System.Drawing.Point(643, 6);
            this.MEASURING_ErrorGroupBox.Name = "MEASURING_ErrorGroupBox";
            this.MEASURING_ErrorGroupBox.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.MEASURING_ErrorGroupBox.Size = new System.Drawing.Size(341, 304);
            this.MEASURING_ErrorGroupBox.TabIndex = 57;
            this.MEASURING_ErrorGroupBox.TabStop = false;
            this.MEASURING_ErrorGroupBox.Text = "Ошибки измерительной платы";
            // 
            // MEASURING_Errors_listView
            // 
            this.MEASURING_Errors_listView.BackgroundImageTiled = true;
            this.MEASURING_Errors_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.MEASURING_Errors_listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MEASURING_Errors_listView.FullRowSelect = true;
            this.MEASURING_Errors_listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.MEASURING_Errors_listView.HideSelection = false;
            listViewItem18.ToolTipText = "0";
            this.MEASURING_Errors_listView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem18,
            listViewItem19,
            listViewItem20,
            listViewItem21,
            listViewItem22,
            listViewItem23,
            listViewItem24,
            listViewItem25,
            listViewItem26,
            listViewItem27,
            listViewItem28,
            listViewItem29,
            listViewItem30});
            this.MEASURING_Errors_listView.Location = new System.Drawing.Point(6, 16);
            this.MEASURING_Errors_listView.Margin = new System.Windows.Forms.Padding(6);
            this.MEASURING_Errors_listView.MultiSelect = false;
            this.MEASURING_Errors_listView.Name = "MEASURING_Errors_listView";
            this.MEASURING_Errors_listView.Size = new System.Drawing.Size(329, 261);
            this.MEASURING_Errors_listView.TabIndex = 36;
            this.MEASURING_Errors_listView.TileSize = new System.Drawing.Size(1, 1);
            this.MEASURING_Errors_listView.UseCompatibleStateImageBehavior = false;
            this.MEASURING_Errors_listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 10;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Параметр";
            this.columnHeader8.Width = 162;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Значение";
            this.columnHeader9.Width = 146;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.MEASURING_ClearErrors);
            this.panel3.Controls.Add(this.MEASURING_ReadErrors);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(6, 277);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(329, 21);
            this.panel3.TabIndex = 34;
            // 
            // MEASURING_ClearErrors
            // 
            this.MEASURING_ClearErrors.Dock = System.Windows.Forms.DockStyle.Right;
            this.MEASURING_ClearErrors.Location = new System.Drawing.Point(27, 0);
            this.MEASURING_ClearErrors.Margin = new System.Windows.Forms.Padding(0);
            this.MEASURING_ClearErrors.Name = "MEASURING_ClearErrors";
            this.MEASURING_ClearErrors.Size = new System.Drawing.Size(151, 21);
            this.MEASURING_ClearErrors.TabIndex = 37;
            this.MEASURING_ClearErrors.Text = "Сбросить ошибки";
            this.MEASURING_ClearErrors.UseVisualStyleBackColor = true;
            this.MEASURING_ClearErrors.Click += new System.EventHandler(this.MEASURING_ClearErrors_Click);
            // 
            // MEASURING_ReadErrors
            // 
            this.MEASURING_ReadErrors.Dock = System.Windows.Forms.DockStyle.Right;
            this.MEASURING_ReadErrors.Location = new System.Drawing.Point(178, 0);
            this.MEASURING_ReadErrors.Margin = new System.Windows.Forms.Padding(0);
            this.MEASURING_ReadErrors.Name = "MEASURING_ReadErrors";
            this.MEASURING_ReadErrors.Size = new System.Drawing.Size(151, 21);
            this.MEASURING_ReadErrors.TabIndex = 36;
            this.MEASURING_ReadErrors.Text = "Прочитать значения";
            this.MEASURING_ReadErrors.UseVisualStyleBackColor = true;
            this.MEASURING_ReadErrors.Click += new System.EventHandler(this.MEASURING_ReadErrors_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.CorrectUpDown);
            this.groupBox1.Controls.Add(this.MakeCorrectSecButton);
            this.groupBox1.Location = new System.Drawing.Point(6, 92);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(258, 80);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Корректировка суточного хода часов";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(126, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 13);
            this.label10.TabIndex = 58;
            this.label10.Text = "сек";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 57;
            this.label9.Text = "Значение";
            // 
            // CorrectUpDown
            // 
            this.CorrectUpDown.Items.Add("+10");
            this.CorrectUpDown.Items.Add("+9");
            this.CorrectUpDown.Items.Add("+8");
            this.CorrectUpDown.Items.Add("+7");
            this.CorrectUpDown.Items.Add("+6");
            this.CorrectUpDown.Items.Add("+5");
            this.CorrectUpDown.Items.Add("+4");
            this.CorrectUpDown.Items.Add("+3");
            this.CorrectUpDown.Items.Add("+2");
            this.CorrectUpDown.Items.Add("+1");
            this.CorrectUpDown.Items.Add("-1");
            this.CorrectUpDown.Items.Add("-2");
            this.CorrectUpDown.Items.Add("-3");
            this.CorrectUpDown.Items.Add("-4");
            this.CorrectUpDown.Items.Add("-5");
            this.CorrectUpDown.Items.Add("-6");
            this.CorrectUpDown.Items.Add("-7");
            this.CorrectUpDown.Items.Add("-8");
            this.CorrectUpDown.Items.Add("-9");
            this.CorrectUpDown.Items.Add("-10");
            this.CorrectUpDown.Location = new System.Drawing.Point(69, 22);
            this.CorrectUpDown.Name = "CorrectUpDown";
            this.CorrectUpDown.Size = new System.Drawing.Size(51, 20);
            this.CorrectUpDown.TabIndex = 57;
            this.CorrectUpDown.Text = "+10";
            this.CorrectUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MakeCorrectSecButton
            // 
            this.MakeCorrectSecButton.Location = new System.Drawing.Point(9, 51);
            this.MakeCorrectSecButton.Name = "MakeCorrectSecButton";
            this.MakeCorrectSecButton.Size = new System.Drawing.Size(243, 23);
            this.MakeCorrectSecButton.TabIndex = 3;
            this.MakeCorrectSecButton.Text = "Скорректировать";
            this.MakeCorrectSecButton.UseVisualStyleBackColor = true;
            this.MakeCorrectSecButton.Click += new System.EventHandler(this.MakeCorrectSecButton_Click);
            // 
            // MEASURING_ZavodParamGroupBox
            // 
            this.MEASURING_ZavodParamGroupBox.Controls.Add(this.MEASURING_ZavodConfig_listView);
            this.MEASURING_ZavodParamGroupBox.Controls.Add(this.panel2);
            this.MEASURING_ZavodParamGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MEASURING_ZavodParamGroupBox.Location = new System.Drawing.Point(270, 372);
            this.MEASURING_ZavodParamGroupBox.Name = "MEASURING_ZavodParamGroupBox";
            this.MEASURING_ZavodParamGroupBox.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.MEASURING_ZavodParamGroupBox.Size = new System.Drawing.Size(367, 150);
            this.MEASURING_ZavodParamGroupBox.TabIndex = 55;
            this.MEASURING_ZavodParamGroupBox.TabStop = false;
            this.MEASURING_ZavodParamGroupBox.Text = "Заводские параметры измерительной платы";
            // 
            // MEASURING_ZavodConfig_listView
            // 
            this.MEASURING_ZavodConfig_listView.BackgroundImageTiled = true;
            this.MEASURING_ZavodConfig_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.MEASURING_ZavodConfig_listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MEASURING_ZavodConfig_listView.FullRowSelect = true;
            this.MEASURING_ZavodConfig_listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.MEASURING_ZavodConfig_listView.HideSelection = false;
            this.MEASURING_ZavodConfig_listView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem31,
            listViewItem32,
            listViewItem33,
            listViewItem34});
            this.MEASURING_ZavodConfig_listView.Location = new System.Drawing.Point(6, 16);
            this.MEASURING_ZavodConfig_listView.Margin = new System.Windows.Forms.Padding(6);
            this.MEASURING_ZavodConfig_listView.MultiSelect = false;
            this.MEASURING_ZavodConfig_listView.Name = "MEASURING_ZavodConfig_listView";
            this.MEASURING_ZavodConfig_listView.Size = new System.Drawing.Size(355, 107);
            this.MEASURING_ZavodConfig_listView.TabIndex = 35;
            this.MEASURING_ZavodConfig_listView.TileSize = new System.Drawing.Size(1, 1);
            this.MEASURING_ZavodConfig_listView.UseCompatibleStateImageBehavior = false;
            this.MEASURING_ZavodConfig_listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 10;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Параметр";
            this.columnHeader5.Width = 134;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Значение";
            this.columnHeader6.Width = 201;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.MEASURING_ReadZavodConfigBut);
            this.panel2.Controls.Add(this.MEASURING_WriteZavodConfigBut);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(6, 123);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(355, 21);
            this.panel2.TabIndex = 34;
            // 
            // MEASURING_ReadZavodConfigBut
            // 
            this.MEASURING_ReadZavodConfigBut.Dock = System.Windows.Forms.DockStyle.Right;
            this.MEASURING_ReadZavodConfigBut.Location = new System.Drawing.Point(53, 0);
            this.MEASURING_ReadZavodConfigBut.Margin = new System.Windows.Forms.Padding(0);
            this.MEASURING_ReadZavodConfigBut.Name = "MEASURING_ReadZavodConfigBut";
            this.MEASURING_ReadZavodConfigBut.Size = new System.Drawing.Size(151, 21);
            this.MEASURING_ReadZavodConfigBut.TabIndex = 36;
            this.MEASURING_ReadZavodConfigBut.Text = "Прочитать значения";
            this.MEASURING_ReadZavodConfigBut.UseVisualStyleBackColor = true;
            this.MEASURING_ReadZavodConfigBut.Click += new System.EventHandler(this.MEASURING_ReadZavodConfigBut_Click);
            // 
            // MEASURING_WriteZavodConfigBut
            // 
            this.MEASURING_WriteZavodConfigBut.Dock = System.Windows.Forms.DockStyle.Right;
            this.MEASURING_WriteZavodConfigBut.Location = new System.Drawing.Point(204, 0);
            this.MEASURING_WriteZavodConfigBut.Margin = new System.Windows.Forms.Padding(0);
            this.MEASURING_WriteZavodConfigBut.Name = "MEASURING_WriteZavodConfigBut";
            this.MEASURING_WriteZavodConfigBut.Size = new System.Drawing.Size(151, 21);
            this.MEASURING_WriteZavodConfigBut.TabIndex = 35;
            this.MEASURING_WriteZavodConfigBut.Text = "Изменить значения";
            this.MEASURING_WriteZavodConfigBut.UseVisualStyleBackColor = true;
            this.MEASURING_WriteZavodConfigBut.Click += new System.EventHandler(this.MEASURING_WriteZavodConfigBut_Click);
            // 
            // INTERFACE_ZavodParamGroupBox
            // 
            this.INTERFACE_ZavodParamGroupBox.Controls.Add(this.INTERFACE_ZavodConfig_listView);
            this.INTERFACE_ZavodParamGroupBox.Controls.Add(this.panel1);
            this.INTERFACE_ZavodParamGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.INTERFACE_ZavodParamGroupBox.Location = new System.Drawing.Point(270, 6);
            this.INTERFACE_ZavodParamGroupBox.Name = "INTERFACE_ZavodParamGroupBox";
            this.INTERFACE_ZavodParamGroupBox.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.INTERFACE_ZavodParamGroupBox.Size = new System.Drawing.Size(367, 357);
            this.INTERFACE_ZavodParamGroupBox.TabIndex = 54;
            this.INTERFACE_ZavodParamGroupBox.TabStop = false;
            this.INTERFACE_ZavodParamGroupBox.Text = "Заводские параметры интерфейсной платы";
            // 
            // INTERFACE_ZavodConfig_listView
            // 
            this.INTERFACE_ZavodConfig_listView.BackgroundImageTiled = true;
            this.INTERFACE_ZavodConfig_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.INTERFACE_ZavodConfig_listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.INTERFACE_ZavodConfig_listView.FullRowSelect = true;
            this.INTERFACE_ZavodConfig_listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.INTERFACE_ZavodConfig_listView.HideSelection = false;
            listViewItem35.ToolTipText = "0";
            this.INTERFACE_ZavodConfig_listView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem35,
            listViewItem36,
            listViewItem37,
            listViewItem38,
            listViewItem39,
            listViewItem40,
            listViewItem41,
            listViewItem42,
            listViewItem43,
            listViewItem44,
            listViewItem45,
            listViewItem46,
            listViewItem47,
            listViewItem48,
            listViewItem49});
            this.INTERFACE_ZavodConfig_listView.Location = new System.Drawing.Point(6, 16);
            this.INTERFACE_ZavodConfig_listView.Margin = new System.Windows.Forms.Padding(6);
            this.INTERFACE_ZavodConfig_listView.MultiSelect = false;
            this.INTERFACE_ZavodConfig_listView.Name = "INTERFACE_ZavodConfig_listView";
            this.INTERFACE_ZavodConfig_listView.Size = new System.Drawing.Size(355, 291);
            this.INTERFACE_ZavodConfig_listView.TabIndex = 36;
            this.INTERFACE_ZavodConfig_listView.TileSize = new System.Drawing.Size(1, 1);
            this.INTERFACE_ZavodConfig_listView.UseCompatibleStateImageBehavior = false;
            this.INTERFACE_ZavodConfig_listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 10;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Параметр";
            this.columnHeader2.Width = 174;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Значение";
            this.columnHeader3.Width = 158;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.INTERFACE_SetCTPconfigBut);
            this.panel1.Controls.Add(this.INTERFACE_ReadZavodConfigBut);
            this.panel1.Controls.Add(this.INTERFACE_WriteZavodConfigBut);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(6, 307);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 44);
            this.panel1.TabIndex = 34;
            // 
            // INTERFACE_SetCTPconfigBut
            // 
            this.INTERFACE_SetCTPconfigBut.Location = new System.Drawing.Point(53, 21);
            this.INTERFACE_SetCTPconfigBut.Margin = new System.Windows.Forms.Padding(0);
            this.INTERFACE_SetCTPconfigBut.Name = "INTERFACE_SetCTPconfigBut";
            this.INTERFACE_SetCTPconfigBut.Size = new System.Drawing.Size(302, 21);
            this.INTERFACE_SetCTPconfigBut.TabIndex = 37;
            this.INTERFACE_SetCTPconfigBut.Text = "Установить настройки для CTP дисплея";
            this.INTERFACE_SetCTPconfigBut.UseVisualStyleBackColor = true;
            this.INTERFACE_SetCTPconfigBut.Click += new System.EventHandler(this.INTERFACE_SetCTPconfigBut_Click);
            // 
            // INTERFACE_ReadZavodConfigBut
            // 
            this.INTERFACE_ReadZavodConfigBut.Location = new System.Drawing.Point(53, 0);
            this.INTERFACE_ReadZavodConfigBut.Margin = new System.Windows.Forms.Padding(0);
            this.INTERFACE_ReadZavodConfigBut.Name = "INTERFACE_ReadZavodConfigBut";
            this.INTERFACE_ReadZavodConfigBut.Size = new System.Drawing.Size(151, 21);
            this.INTERFACE_ReadZavodConfigBut.TabIndex = 36;
            this.INTERFACE_ReadZavodConfigBut.Text = "Прочитать значения";
            this.INTERFACE_ReadZavodConfigBut.UseVisualStyleBackColor = true;
            this.INTERFACE_ReadZavodConfigBut.Click += new System.EventHandler(this.ReadZavodConfigBut_Click);
            // 
            // INTERFACE_WriteZavodConfigBut
            // 
            this.INTERFACE_WriteZavodConfigBut.Location = new System.Drawing.Point(204, 0);
            this.INTERFACE_WriteZavodConfigBut.Margin = new System.Windows.Forms.Padding(0);
            this.INTERFACE_WriteZavodConfigBut.Name = "INTERFACE_WriteZavodConfigBut";
            this.INTERFACE_WriteZavodConfigBut.Size = new System.Drawing.Size(151, 21);
            this.INTERFACE_WriteZavodConfigBut.TabIndex = 35;
            this.INTERFACE_WriteZavodConfigBut.Text = "Изменить значения";
            this.INTERFACE_WriteZavodConfigBut.UseVisualStyleBackColor = true;
            this.INTERFACE_WriteZavodConfigBut.Click += new System.EventHandler(this.ZavodConfigBut_Click);
            // 
            // CalibrationLCDgroupBox
            // 
            this.CalibrationLCDgroupBox.Controls.Add(this.CalibrationLCDbutton);
            this.CalibrationLCDgroupBox.Location = new System.Drawing.Point(6, 178);
            this.CalibrationLCDgroupBox.Name = "CalibrationLCDgroupBox";
            this.CalibrationLCDgroupBox.Size = new System.Drawing.Size(258, 50);
            this.CalibrationLCDgroupBox.TabIndex = 53;
            this.CalibrationLCDgroupBox.TabStop = false;
            this.CalibrationLCDgroupBox.Text = "Калибровка дисплея";
            // 
            // CalibrationLCDbutton
            // 
            this.CalibrationLCDbutton.Location = new System.Drawing.Point(9, 19);
            this.CalibrationLCDbutton.Name = "CalibrationLCDbutton";
            this.CalibrationLCDbutton.Size = new System.Drawing.Size(243, 23);
            this.CalibrationLCDbutton.TabIndex = 5;
            this.CalibrationLCDbutton.Text = "Запустить калибровку LCD";
            this.CalibrationLCDbutton.UseVisualStyleBackColor = true;
            this.CalibrationLCDbutton.Click += new System.EventHandler(this.CalibrationLCDbutton_Click);
            // 
            // ReloadFirmwareGroupBox
            // 
            this.ReloadFirmwareGroupBox.Controls.Add(this.ResetMKButton);
            this.ReloadFirmwareGroupBox.Controls.Add(this.ResetESP32Button);
            this.ReloadFirmwareGroupBox.Location = new System.Drawing.Point(6, 228);
            this.ReloadFirmwareGroupBox.Name = "ReloadFirmwareGroupBox";
            this.ReloadFirmwareGroupBox.Size = new System.Drawing.Size(258, 82);
            this.ReloadFirmwareGroupBox.TabIndex = 6;
            this.ReloadFirmwareGroupBox.TabStop = false;
            this.ReloadFirmwareGroupBox.Text = "Перезагрузка";
            // 
            // ResetMKButton
            // 
            this.ResetMKButton.Location = new System.Drawing.Point(9, 48);
            this.ResetMKButton.Name = "ResetMKButton";
            this.ResetMKButton.Size = new System.Drawing.Size(243, 23);
            this.ResetMKButton.TabIndex = 6;
            this.ResetMKButton.Text = "Перезапустить МК";
            this.ResetMKButton.UseVisualStyleBackColor = true;
            this.ResetMKButton.Click += new System.EventHandler(this.ResetMKButton_Click);
            // 
            // ResetESP32Button
            // 
            this.ResetESP32Button.Location = new System.Drawing.Point(9, 19);
            this.ResetESP32Button.Name = "ResetESP32Button";
            this.ResetESP32Button.Size = new System.Drawing.Size(243, 23);
            this.ResetESP32Button.TabIndex = 5;
            this.ResetESP32Button.Text = "Перезапустить ESP32";
            this.ResetESP32Button.UseVisualStyleBackColor = true;
            this.ResetESP32Button.Click += new System.EventHandler(this.ResetESP32Button_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ClearNacoplenPokazButton);
            this.groupBox2.Controls.Add(this.ClearArxivDeviceButton);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(258, 80);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Сброс устройства";
            // 
            // ClearNacoplenPokazButton
            // 
            this.ClearNacoplenPokazButton.Location = new System.Drawing.Point(9, 48);
            this.ClearNacoplenPokazButton.Name = "ClearNacoplenPokazButton";
            this.ClearNacoplenPokazButton.Size = new System.Drawing.Size(243, 23);
            this.ClearNacoplenPokazButton.TabIndex = 4;
            this.ClearNacoplenPokazButton.Text = "Очистить накопленные показания";
            this.ClearNacoplenPokazButton.UseVisualStyleBackColor = true;
            this.ClearNacoplenPokazButton.Click += new System.EventHandler(this.ClearNacoplenPokazButton_Click);
            // 
            // ClearArxivDeviceButton
            // 
            this.ClearArxivDeviceButton.Location = new System.Drawing.Point(9, 19);
            this.ClearArxivDeviceButton.Name = "ClearArxivDeviceButton";
            this.ClearArxivDeviceButton.Size = new System.Drawing.Size(243, 23);
            this.ClearArxivDeviceButton.TabIndex = 3;
            this.ClearArxivDeviceButton.Text = "Очистить журнал";
            this.ClearArxivDeviceButton.UseVisualStyleBackColor = true;
            this.ClearArxivDeviceButton.Click += new System.EventHandler(this.ClearArxivDeviceButton_Click);
            // 
            // SetCorrectPage
            // 
            this.SetCorrectPage.Location = new System.Drawing.Point(4, 22);
            this.SetCorrectPage.Name = "SetCorrectPage";
            this.SetCorrectPage.Padding = new System.Windows.Forms.Padding(3);
            this.SetCorrectPage.Size = new System.Drawing.Size(995, 630);
            this.SetCorrectPage.TabIndex = 5;
            this.SetCorrectPage.Text = "Корректировка значений";
            this.SetCorrectPage.UseVisualStyleBackColor = true;
            this.SetCorrectPage.Click += new System.EventHandler(this.KorrectKoeffPage_Click);
            // 
            // TimerForCheckMagazin
            // 
            this.TimerForCheckMagazin.Interval = 10000;
            this.TimerForCheckMagazin.Tick += new System.EventHandler(this.TimerForCheckMagazin_Tick);
            // 
            // ServiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1003, 656);
            this.Controls.Add(this.ServiceTabControl);
            this.Name = "ServiceForm";
            this.Text = "ServiceForm";
            this.Load += new System.EventHandler(this.ServiceForm_Load);
            this.ServiceTabControl.ResumeLayout(false);
            this.CalibrTabPage.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.ZavodOptionsTabPage.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.SerialNumberBox.ResumeLayout(false);
            this.SerialNumberBox.PerformLayout();
            this.FunctionPage.ResumeLayout(false);
            this.ClearArxivGroupBox.ResumeLayout(false);
            this.MEASURING_ErrorGroupBox.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.MEASURING_ZavodParamGroupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.INTERFACE_ZavodParamGroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.CalibrationLCDgroupBox.ResumeLayout(false);
            this.ReloadFirmwareGroupBox.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage CalibrTabPage;
        private System.Windows.Forms.GroupBox groupBox23;
        public System.Windows.Forms.ListView Calib_Izmerenie_toka;
        private System.Windows.Forms.ColumnHeader columnHeader175;
        private System.Windows.Forms.ColumnHeader columnHeader176;
        private System.Windows.Forms.ColumnHeader columnHeader177;
        private System.Windows.Forms.ColumnHeader columnHeader178;
        private System.Windows.Forms.Panel panel13;
        public System.Windows.Forms.Button Calibrovat_davlenie_but;
        private System.Windows.Forms.GroupBox groupBox24;
        public System.Windows.Forms.ListView Calib_soprotiv_view;
        private System.Windows.Forms.ColumnHeader columnHeader183;
        private System.Windows.Forms.ColumnHeader columnHeader184;
        private System.Windows.Forms.ColumnHeader columnHeader185;
        private System.Windows.Forms.ColumnHeader columnHeader186;
        private System.Windows.Forms.ColumnHeader columnHeader187;
        private System.Windows.Forms.ColumnHeader columnHeader188;
        private System.Windows.Forms.ColumnHeader columnHeader189;
        private System.Windows.Forms.ColumnHeader columnHeader190;
        private System.Windows.Forms.ColumnHeader columnHeader191;
        private System.Windows.Forms.ColumnHeader columnHeader192;
        private System.Windows.Forms.Panel panel14;
        public System.Windows.Forms.Button Calibrovat_temperat_but;
        private System.Windows.Forms.GroupBox SerialNumberBox;
        private System.Windows.Forms.Button Change_serial_number_but;
        public System.Windows.Forms.Label Current_serial_number;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button UpdateSoftForMCbutton;
        private System.Windows.Forms.Button UpdateBootLoaderForMCbutton;
        private System.Windows.Forms.Button UpdateFirmwareForESP32;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.Label CheckMemory_DataCheck;
        private System.Windows.Forms.Label label67;
        public System.Windows.Forms.DateTimePicker CheckMemory_StopPeriodDate;
        private System.Windows.Forms.Label label70;
        public System.Windows.Forms.Button CheckMemory_stopCheck;
        public System.Windows.Forms.DateTimePicker CheckMemory_StartPeriodDate;
        private System.Windows.Forms.Label label71;
        public System.Windows.Forms.ListView Magazin_CheckList;
        private System.Windows.Forms.ColumnHeader columnHeader253;
        private System.Windows.Forms.ColumnHeader columnHeader254;
        private System.Windows.Forms.ColumnHeader columnHeader255;
        public System.Windows.Forms.Button CheckMemory_startCheck;
        private System.Windows.Forms.Timer TimerForCheckMagazin;
        private System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label CheckMagazin_ChasovueLabel;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button StartOfCheckMagazin;
        public System.Windows.Forms.DateTimePicker CheckMagazin_EndPeriodDate;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker CheckMagazin_StartPeriodDate;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Button StopOfCheckMagazin;
        private System.Windows.Forms.TabPage GSMterminalPage;
        private System.Windows.Forms.TabPage FunctionPage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button ResetMKButton;
        private System.Windows.Forms.Button ResetESP32Button;
        private System.Windows.Forms.Button CalibrationLCDbutton;
        public System.Windows.Forms.Button CalibrationChenalButton;
        public System.Windows.Forms.TabControl ServiceTabControl;
        public System.Windows.Forms.TabPage ZavodOptionsTabPage;
        public System.Windows.Forms.GroupBox ReloadFirmwareGroupBox;
        public System.Windows.Forms.GroupBox CalibrationLCDgroupBox;
        public System.Windows.Forms.Button ClearNacoplenPokazButton;
        public System.Windows.Forms.Button ClearArxivDeviceButton;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button INTERFACE_WriteZavodConfigBut;
        public System.Windows.Forms.Button INTERFACE_ReadZavodConfigBut;
        public System.Windows.Forms.GroupBox INTERFACE_ZavodParamGroupBox;
        private System.Windows.Forms.TabPage WiFiterminalPage;
        public System.Windows.Forms.GroupBox MEASURING_ZavodParamGroupBox;
        public System.Windows.Forms.ListView MEASURING_ZavodConfig_listView;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Button MEASURING_ReadZavodConfigBut;
        public System.Windows.Forms.Button MEASURING_WriteZavodConfigBut;
        public System.Windows.Forms.TabPage SetCorrectPage;
        private System.Windows.Forms.Button DeleteBootLoaderForMCbutton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DomainUpDown CorrectUpDown;
        public System.Windows.Forms.Button MakeCorrectSecButton;
        public System.Windows.Forms.ListView INTERFACE_ZavodConfig_listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        public System.Windows.Forms.GroupBox MEASURING_ErrorGroupBox;
        public System.Windows.Forms.ListView MEASURING_Errors_listView;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Button MEASURING_ReadErrors;
        public System.Windows.Forms.Button MEASURING_ClearErrors;
        public System.Windows.Forms.Button INTERFACE_SetCTPconfigBut;
        public System.Windows.Forms.GroupBox ClearArxivGroupBox;
        private System.Windows.Forms.Button ClearEventArxivButton;
    }
}
