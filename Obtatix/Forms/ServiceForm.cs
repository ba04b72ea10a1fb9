/*
 * Drives the device service window: channel calibration, factory settings, firmware loading,
 * resets, clock correction, an hour-by-hour time-forcing run and an hour-by-hour walk through the
 * device journal. Most edits follow one pattern: take a table from ModuleClass, open the shared
 * EditDataFrom editor, and in its OK callback write the edited values back, serialize the table
 * with CONVERTS.StructuraToByte and pass it with a command code to
 * ModuleClass.DATAMANAGER.SendData. Reads go the other way: a button sends a request command, and
 * the public Show methods refill the list views from the tables held in ModuleClass. The row order
 * fixed in the designer is the index every method uses, and the string arrays at the end map the
 * stored byte codes to the texts shown in those rows. The journal walk steps back one hour per
 * CheckMagazin call, while the time forcing steps forward one hour per timer tick.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public partial class ServiceForm : Form
    {
        /// <summary>
        /// Slots filled by whichever editor was opened last and read by that editor's OK handler,
        /// so text box 0 means the serial number in one dialog and the k coefficient in another.
        /// </summary>
        TextBox[] global_text_box;
        ComboBox[] global_combo_box;
        Label[] global_Label;
        DateTimePicker[] global_date_time;

        /// <summary>
        /// Shared serializer that turns the Structures tables into the byte buffers passed to
        /// SendData.
        /// </summary>
        Converts CONVERTS = new Converts();
        /// <summary>
        /// Used in this form only to compute the MD5 of a firmware file before it is sent.
        /// </summary>
        CRC CRC = new CRC(Obtatix.CRC.InitialCrcValue.Zeros);

        /// <summary>
        /// InitializeComponent must run first so the designer's controls and list rows exist; each
        /// slot array gets 20 entries, more than any dialog here fills (at most 5 text boxes and 9
        /// combo boxes).
        /// </summary>
        public ServiceForm()
        {
            InitializeComponent();

            global_text_box = new TextBox[20];
            global_combo_box = new ComboBox[20];
            global_date_time = new DateTimePicker[20];
            global_Label = new Label[20];
        }

        /// <summary>
        /// Refreshes the serial number label from the current load table; the serial number editor
        /// starts from this label's text.
        /// </summary>
        public void ShowZavodOptions()
        {
            Structures.LoadTable curLoad = ModuleClass.LoadTable;
            Current_serial_number.Text = (curLoad.Serial_number).ToString();
        }

        /// <summary>
        /// The editor opens only while no other EditDataFrom is open; a click while one is set does
        /// nothing. The text box is limited to 0..65535, the range Convert.ToUInt16 in
        /// Serial_number_OK accepts.
        /// </summary>
        private void Change_serial_number_but_Click(object sender, EventArgs e)
        {
            //Изменить серийный номер
            if (ModuleClass.EditDataFrom == null)
            {
                ModuleClass.EditDataFrom = new EditDataFrom();

                ModuleClass.EditDataFrom.ADD_label("Cерийный номер:");
                global_text_box[0] = ModuleClass.EditDataFrom.ADD_textbox(Current_serial_number.Text, 0, 65535);

                ModuleClass.EditDataFrom.SHOW_form("Изменить серийный номер прибора ", Serial_number_OK);
            }
        }

        /// <summary>
        /// Copies the load table, replaces only Serial_number, stores the copy back in ModuleClass
        /// and sends the whole table with UPDATE_LOAD_TABLE. Option1 carries IS_SECRET_CODE when
        /// ModuleClass.IsSendSecretCode is set, the same rule every secured command in this form
        /// follows.
        /// </summary>
        public void Serial_number_OK(object sender, EventArgs e)
        {
            Structures.LoadTable NewLoad = ModuleClass.LoadTable;
            // Text that is not a whole number in 0..65535 makes Convert.ToUInt16 throw before
            // anything is stored or sent.
            NewLoad.Serial_number = Convert.ToUInt16(global_text_box[0].Text);
            ModuleClass.LoadTable = NewLoad;

            byte[] bufer = CONVERTS.StructuraToByte(NewLoad);
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(bufer, (byte)TX_ALL_COMMANDS.UPDATE_LOAD_TABLE, Option1, 0, 0, 0);
        }

        /// <summary>
        /// Hosts three separate forms inside tab pages, borderless and docked to fill the page.
        /// TopLevel must be false before a Form can be added to another control's Controls, and the
        /// indices 2, 3 and 5 match the order in which the designer adds GSMterminalPage,
        /// WiFiterminalPage and SetCorrectPage, so reordering the tabs needs these indices changed
        /// too.
        /// </summary>
        private void ServiceForm_Load(object sender, EventArgs e)
        {
            ModuleClass.ServiceFrom_GSMTerminal.TopLevel = false;
            ModuleClass.ServiceFrom_GSMTerminal.Visible = true;
            ModuleClass.ServiceFrom_GSMTerminal.FormBorderStyle = FormBorderStyle.None;
            ModuleClass.ServiceFrom_GSMTerminal.Dock = DockStyle.Fill;
            ServiceTabControl.TabPages[2].Controls.Add(ModuleClass.ServiceFrom_GSMTerminal);

            ModuleClass.ServiceForm_WIFITerminal.TopLevel = false;
            ModuleClass.ServiceForm_WIFITerminal.Visible = true;
            ModuleClass.ServiceForm_WIFITerminal.FormBorderStyle = FormBorderStyle.None;
            ModuleClass.ServiceForm_WIFITerminal.Dock = DockStyle.Fill;
            ServiceTabControl.TabPages[3].Controls.Add(ModuleClass.ServiceForm_WIFITerminal);

            ModuleClass.ServiceForm_KorrectValues.TopLevel = false;
            ModuleClass.ServiceForm_KorrectValues.Visible = true;
            ModuleClass.ServiceForm_KorrectValues.FormBorderStyle = FormBorderStyle.None;
            ModuleClass.ServiceForm_KorrectValues.Dock = DockStyle.Fill;
            ServiceTabControl.TabPages[5].Controls.Add(ModuleClass.ServiceForm_KorrectValues);
        }

        /// <summary>
        /// Rows 0 to 7 of Calib_soprotiv_view are channels t1 to t8 and go to
        /// Edit_Calibrovat_Datchiki_temperatyru with the list view; row 8, the last row, has its
        /// own editor for the ambient sensor.
        /// </summary>
        private void Calibrovat_temperat_but_Click(object sender, EventArgs e)
        {
            if (Calib_soprotiv_view.SelectedItems.Count == 0)
                MessageBox.Show("Выберите канал измерения сопротивления");
            else
            {
                // MultiSelect is off in the designer, so SelectedItems[0] is the single selected
                // row.
                if (Calib_soprotiv_view.SelectedItems[0].Index == 8)
                {
                    Edit_Calibrovat_Datchik_okr_sredu();
                }
                else
                {
                    Edit_Calibrovat_Datchiki_temperatyru(Calib_soprotiv_view, sender, e);
                }
            }
        }
        //Калибровка Датчика внешней температуры
        public void Edit_Calibrovat_Datchik_okr_sredu()
        {
            // Prefills k and b from the current calibration table and passes the limits 0..3 and
            // -10..10 to the editor's text boxes in slots 0 and 1.
            if (ModuleClass.EditDataFrom == null)
            {
                ModuleClass.EditDataFrom = new EditDataFrom();

                Structures.CalibrationTable curCalibDATA = ModuleClass.CalibrationTable;

                ModuleClass.EditDataFrom.ADD_label("Линейный коэффициент k:");
                global_text_box[0] = ModuleClass.EditDataFrom.ADD_textbox(curCalibDATA.Calibrovka_tokr_K.ToString(), 0, 3);
                ModuleClass.EditDataFrom.ADD_label("Линейный Коэффициент b:");
                global_text_box[1] = ModuleClass.EditDataFrom.ADD_textbox(curCalibDATA.Calibrovka_tokr_B.ToString(), -10, 10);

                ModuleClass.EditDataFrom.SHOW_form("Параметры датчика температуры окр. среды", Edit_Calibrovat_Datchik_okr_sredu_Click_OK);
            }
        }
        private void Edit_Calibrovat_Datchik_okr_sredu_Click_OK(object sender, EventArgs e)
        {
            Structures.CalibrationTable NewCalibDATA = ModuleClass.CalibrationTable;
            NewCalibDATA.Calibrovka_tokr_K = (float)Convert.ToDouble(global_text_box[0].Text);
            NewCalibDATA.Calibrovka_tokr_B = (float)Convert.ToDouble(global_text_box[1].Text);
            ModuleClass.CalibrationTable = NewCalibDATA;

            byte[] buffer = CONVERTS.StructuraToByte(NewCalibDATA);
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(buffer, (byte)TX_ALL_COMMANDS.UPDATE_CALIB_TABLE, Option1, 0, 0, 0);
        }
        //Калибровать датчики давления
        private void Calibrovat_davlenie_but_Click(object sender, EventArgs e)
        {
            // Any row of the current list can be calibrated, so the only check is that one is
            // selected; the list view itself is passed on to the editor method.
            if (Calib_Izmerenie_toka.SelectedItems.Count == 0)
                MessageBox.Show("Выберите канал измерения тока");
            else
            {
                Edit_Calibrovat_Datchiki_davleniya(Calib_Izmerenie_toka, sender, e);
            }
        }

        private void SaveDataBaseButton_Click(object sender, EventArgs e)
        {

        }

        private void LoadDataBaseButton_Click(object sender, EventArgs e)
        {

        }
        //Очистить внутреннюю БД
        private void ClearInnerMemoryDeviceButton_Click(object sender, EventArgs e)
        {

        }
        //Очистить архив устройства
        private void ClearArxivDeviceButton_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first, and No leaves the device untouched. On Yes all buttons
            // are disabled through MAINFORM and a status is shown before CLEAR_INTERNAL_MEMORY
            // goes out with no payload; nothing in this handler enables the buttons again.
            if (MessageBox.Show("Вы действительно хотите очистить журнал?", "Очистка журнала",
            MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ModuleClass.MAINFORM.DisableAllButtonOnForms();
                ModuleClass.MAINFORM.SetStatus("Идет очистка журнала... подождите...");
                byte Options1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
                ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.CLEAR_INTERNAL_MEMORY, Options1, 0, 0, 0);
            }
        }
        //Очистить накопленные показания
        private void ClearNacoplenPokazButton_Click(object sender, EventArgs e)
        {
            // Same confirm, disable, status and send order as the journal clear, with
            // CLEAR_NACOPLEN_POKAZ.
            if (MessageBox.Show("Вы действительно хотите сбросить накопленные значения?", "Сброс накопленных значений",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ModuleClass.MAINFORM.DisableAllButtonOnForms();
                ModuleClass.MAINFORM.SetStatus("Идет сброс накопленных значений... подождите...");
                byte Options1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
                ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.CLEAR_NACOPLEN_POKAZ, Options1, 0, 0, 0);
            }
        }
        //Очистить архив базы данных
        private void ClearArxivDataBaseButton_Click(object sender, EventArgs e)
        {

        }
        //Обновить прошивку (в файле .bin) для контроллера ESP32
        private void UpdateFirmwareForESP32_Click(object sender, EventArgs e)
        {
            // The transfer parameters live in ModuleClass.STORAGEFiles and are all set before
            // SendData, which carries no payload: type 1, offset 0, and the size and MD5 of the
            // chosen .bin. This command is sent without the secret-code option.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "ESP32 BIN file (*.bin)|*.bin";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                ModuleClass.STORAGEFiles.LoadTypeFile = 1;
                ModuleClass.STORAGEFiles.LoadOffsetFile = 0;
                ModuleClass.STORAGEFiles.LoadFilePathName = openFileDialog1.FileName;
                ModuleClass.STORAGEFiles.LoadSizeFile = ModuleClass.STORAGEFiles.GetSizeOfFile(ModuleClass.STORAGEFiles.LoadFilePathName);
                ModuleClass.STORAGEFiles.LoadMD5File = CRC.ComputeMD5Checksum(ModuleClass.STORAGEFiles.LoadFilePathName);
                ModuleClass.MAINFORM.SetStatus("Идет отправка файла прошивки для ESP32...");
                ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.UPDATE_FIRMARE_ESP32, 0, 0, 0, 0);
            }
        }


        //Обновить ПО для Микроконтроллера
        private void UpdateSoftForMCbutton_Click(object sender, EventArgs e)
        {
            // The chosen .hex is converted to a .bin with the same folder and name, so main.hex
            // yields main.bin, and that .bin is the file sized, hashed and sent. If
            // OpenAndPripareFileMicroprograms returns false the method returns and STORAGEFiles
            // stays unchanged.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Firmware files (*.hex)|*.hex";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                string binfilename = System.IO.Path.ChangeExtension(filename, ".bin");
                // The type passed to the converter, FirmWareProgram, is the LoadTypeFile set below.
                if (!ModuleClass.UPDATEFirmWare.OpenAndPripareFileMicroprograms(filename, binfilename, UpdateFirmWare.FirmWareProgram)) return;

                // Must match the type passed to the converter above; the bootloader handler below
                // sends the same SEND_SOFT_TO_UPDATE command, and only LoadTypeFile and the file
                // differ between the two.
                ModuleClass.STORAGEFiles.LoadTypeFile = UpdateFirmWare.FirmWareProgram;
                ModuleClass.STORAGEFiles.LoadOffsetFile = 0;
                ModuleClass.STORAGEFiles.LoadFilePathName = binfilename;
                ModuleClass.STORAGEFiles.LoadSizeFile = ModuleClass.STORAGEFiles.GetSizeOfFile(ModuleClass.STORAGEFiles.LoadFilePathName);
                ModuleClass.STORAGEFiles.LoadMD5File = CRC.ComputeMD5Checksum(ModuleClass.STORAGEFiles.LoadFilePathName);
                ModuleClass.MAINFORM.SetStatus("Идет отправка прошивки для МК...");
                ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.SEND_SOFT_TO_UPDATE, 0, 0, 0, 0);
            }

        }
        //Обновить загрузчик для микроконтроллера
        private void UpdateBootLoaderForMCbutton_Click(object sender, EventArgs e)
        {
            // Same steps as the firmware update, with BootLoaderProgram used for both the
            // conversion and LoadTypeFile.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Bootloader files (*.hex)|*.hex";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                string binfilename = System.IO.Path.ChangeExtension(filename, ".bin");
                // The bootloader path uses BootLoaderProgram both for the conversion and for LoadTypeFile.
                if (!ModuleClass.UPDATEFirmWare.OpenAndPripareFileMicroprograms(filename, binfilename, UpdateFirmWare.BootLoaderProgram)) return;

                ModuleClass.STORAGEFiles.LoadTypeFile = UpdateFirmWare.BootLoaderProgram;
                ModuleClass.STORAGEFiles.LoadOffsetFile = 0;
                ModuleClass.STORAGEFiles.LoadFilePathName = binfilename;
                ModuleClass.STORAGEFiles.LoadSizeFile = ModuleClass.STORAGEFiles.GetSizeOfFile(ModuleClass.STORAGEFiles.LoadFilePathName);
                ModuleClass.STORAGEFiles.LoadMD5File = CRC.ComputeMD5Checksum(ModuleClass.STORAGEFiles.LoadFilePathName);
                ModuleClass.MAINFORM.SetStatus("Идет отправка BOOT прошивки для МК...");
                ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.SEND_SOFT_TO_UPDATE, 0, 0, 0, 0);
            }

        }

        private void UpdateSoftForRaspberry_Click(object sender, EventArgs e)
        {

        }

        //Перезапусить ESP32
        private void ResetESP32Button_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the whole process with code 0 as soon as the user closes the
            // message box.
            ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.RESET_ESP_PROCESSOR, 0, 0, 0, 0);
            MessageBox.Show("Программа будет закрыта");
            Environment.Exit(0);
        }

        //Перезапусить МК
        private void ResetMKButton_Click(object sender, EventArgs e)
        {
            // Unlike the ESP32 reset, the program keeps running after this request.
            ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.RESET_MIK_PROCESSOR, 0, 0, 0, 0);
        }

        private void CheckMemory_startCheck_Click(object sender, EventArgs e)
        {
            // Ticks are 100 ns, so the added 10000 is 1 ms of slack: a start equal to the stop
            // passes, a start later than the stop by more than 1 ms is refused. A start before
            // 2020 is also refused, which keeps Year - 2000 in the tick handler from going
            // negative.
            if (CheckMemory_StartPeriodDate.Value.Ticks > (CheckMemory_StopPeriodDate.Value.Ticks + 10000) ||
                CheckMemory_StartPeriodDate.Value.Year < 2020)
            {
                MessageBox.Show("Не верно задан период!");
            }
            else
            {
                // Clears Magazin_CheckList, the list the journal walk fills; the pickers and the
                // start button stay disabled until CheckMemory_stopCheck_Click runs.
                Magazin_CheckList.Items.Clear();
                CheckMemory_stopCheck.Enabled = true;
                CheckMemory_startCheck.Enabled = false;
                CheckMemory_StopPeriodDate.Enabled = false;
                CheckMemory_StartPeriodDate.Enabled = false;
                // The label holds the current forced hour, with minutes and seconds fixed at
                // 59:54. Example: a start of 21.04.2020 11 gives 21.04.2020 11:59:54.
                CheckMemory_DataCheck.Text = CheckMemory_StartPeriodDate.Value.ToString("dd.MM.yyyy HH:59:54");
                // The designer sets the interval to 10000 ms, so one hour is sent every 10 s,
                // matching the 1 h/10 s in the group title.
                TimerForCheckMagazin.Start();
            }
        }

        /// <summary>
        /// Each tick parses the label back with Convert.ToDateTime, which uses the current culture,
        /// so that culture must read the dd.MM.yyyy HH:mm:ss text written earlier. The result is
        /// sent as a Structures.datetime with READ_DATE_TIME_CHENAL, with the year stored as an
        /// offset from 2000, so 2020 becomes 20.
        /// </summary>
        private void TimerForCheckMagazin_Tick(object sender, EventArgs e)
        {
            //Структура запроса: структура date_time
            Structures.datetime DT = new Structures.datetime();
            DT.Year = (byte)((Convert.ToDateTime(CheckMemory_DataCheck.Text)).Date.Year - 2000);
            DT.Month = (byte)((Convert.ToDateTime(CheckMemory_DataCheck.Text)).Date.Month);
            DT.Day = (byte)((Convert.ToDateTime(CheckMemory_DataCheck.Text)).Date.Day);
            DT.Hour = (byte)((Convert.ToDateTime(CheckMemory_DataCheck.Text)).Hour);
            DT.Minute = (byte)((Convert.ToDateTime(CheckMemory_DataCheck.Text)).Minute);
            DT.Second = (byte)((Convert.ToDateTime(CheckMemory_DataCheck.Text)).Second);
            byte[] buffer;
            buffer = CONVERTS.StructuraToByte(DT);
            ModuleClass.DATAMANAGER.SendData(buffer, (byte)TX_ALL_COMMANDS.READ_DATE_TIME_CHENAL, 0, 0, 0, 0);

            // Compares texts, not DateTime values, against the stop picker formatted the same way.
            // The stop hour is still sent on its tick before the timer stops. Example: from 11 to
            // 13, ticks send 11, 12 and 13, and the third tick ends the run.
            if (CheckMemory_StopPeriodDate.Value.ToString("dd.MM.yyyy HH:59:54") != CheckMemory_DataCheck.Text)
            {
                CheckMemory_DataCheck.Text = (Convert.ToDateTime(CheckMemory_DataCheck.Text)).AddHours(1).ToString("dd.MM.yyyy HH:59:54");
            }
            else
                CheckMemory_stopCheck_Click(null, null);
        }

        /// <summary>
        /// Also called by the tick handler with null arguments after the last hour is sent. It only
        /// restores the controls and stops the timer, and the forced hour label keeps its last
        /// value.
        /// </summary>
        private void CheckMemory_stopCheck_Click(object sender, EventArgs e)
        {
            CheckMemory_stopCheck.Enabled = false;
            CheckMemory_startCheck.Enabled = true;
            CheckMemory_StopPeriodDate.Enabled = true;
            CheckMemory_StartPeriodDate.Enabled = true;
            TimerForCheckMagazin.Stop();
        }

        /// <summary>
        /// Uses the same period check as the forcing, but this walk runs backwards from the end of
        /// the period to its start, one request at a time.
        /// </summary>
        private void StartOfCheckMagazin_Click(object sender, EventArgs e)
        {
            if (CheckMagazin_StartPeriodDate.Value.Ticks > (CheckMagazin_EndPeriodDate.Value.Ticks + 10000) ||
                CheckMagazin_StartPeriodDate.Value.Year < 2020)
            {
                MessageBox.Show("Не верно задан период!");
            }
            else
            {
                Magazin_CheckList.Items.Clear();
                StopOfCheckMagazin.Enabled = true;
                StartOfCheckMagazin.Enabled = false;
                CheckMagazin_EndPeriodDate.Enabled = false;
                CheckMagazin_StartPeriodDate.Enabled = false;
                // The current hour starts at the end date with minutes and seconds set to 00:00.
                // Example: an end of 21.04.2020 11 gives 21.04.2020 11:00:00.
                CheckMagazin_ChasovueLabel.Text = CheckMagazin_EndPeriodDate.Value.ToString("dd.MM.yyyy HH:00:00");
                SendDataForCheckMagazin();
            }
        }

        /// <summary>
        /// Builds the request from the current hour label the same way the timer tick does and
        /// sends READ_DATE_TIME_MAGAZIN with option value 3. No timer drives this walk; the next
        /// request is sent from CheckMagazin.
        /// </summary>
        private void SendDataForCheckMagazin()
        {
            //Структура запроса: структура date_time
            Structures.datetime DT = new Structures.datetime();
            DT.Year = (byte)((Convert.ToDateTime(CheckMagazin_ChasovueLabel.Text)).Date.Year - 2000);
            DT.Month = (byte)((Convert.ToDateTime(CheckMagazin_ChasovueLabel.Text)).Date.Month);
            DT.Day = (byte)((Convert.ToDateTime(CheckMagazin_ChasovueLabel.Text)).Date.Day);
            DT.Hour = (byte)((Convert.ToDateTime(CheckMagazin_ChasovueLabel.Text)).Hour);
            DT.Minute = (byte)((Convert.ToDateTime(CheckMagazin_ChasovueLabel.Text)).Minute);
            DT.Second = (byte)((Convert.ToDateTime(CheckMagazin_ChasovueLabel.Text)).Second);
            byte[] buffer;
            buffer = CONVERTS.StructuraToByte(DT);
            ModuleClass.DATAMANAGER.SendData(buffer, (byte)TX_ALL_COMMANDS.READ_DATE_TIME_MAGAZIN, 3, 0, 0, 0);
        }

        /// <summary>
        /// Each call adds one row for the hour in the label, then either steps one hour back and
        /// sends the next request or, at the start hour, re-enables the controls. Only Option1
        /// equal to 1 reads the record's date, and any other value marks the row Не найдено.
        /// Example: end 11 and start 09 request 11, 10 and 09 and leave three rows.
        /// </summary>
        public void CheckMagazin(byte Option1)
        {
            Structures.PokazaniyaTable pok = ModuleClass.ReadArxivPokazaniyaTable;
            // The row text is empty to fill the narrow first column; the two subitems added next
            // fill the Дата and Статус columns.
            Magazin_CheckList.Items.Add("");

            Magazin_CheckList.Items[Magazin_CheckList.Items.Count - 1].SubItems.Add(CheckMagazin_ChasovueLabel.Text);

            if (Option1 != 1)
            {
                Magazin_CheckList.Items[Magazin_CheckList.Items.Count - 1].SubItems.Add("Не найдено");
            }
            else
            {
                // A month of 0 or above 12, a day of 0 or past the month's end, or an hour, minute
                // or second out of range would make the DateTime constructor throw. Such records
                // are listed as "ERROR".
                if ((pok.date_time.Month == 0 || pok.date_time.Month > 12) || pok.date_time.Day == 0
                    || pok.date_time.Day > DateTime.DaysInMonth(2000 + pok.date_time.Year, pok.date_time.Month)
                    || pok.date_time.Hour > 23 || pok.date_time.Minute > 59 || pok.date_time.Second > 59)
                {
                    // Example: Year 21, Month 2, Day 29 fails because DaysInMonth(2021, 2) is 28.
                    // The month test comes first in the || chain, so DaysInMonth is never called
                    // with month 0 or 13.
                    Magazin_CheckList.Items[Magazin_CheckList.Items.Count - 1].SubItems.Add("ERROR");
                }
                else
                {
                    DateTime DT = new DateTime(2000 + pok.date_time.Year, pok.date_time.Month, pok.date_time.Day,
                    pok.date_time.Hour, pok.date_time.Minute, pok.date_time.Second);
                    // The record's hour is shown in the same dd.MM.yyyy HH form the pickers use,
                    // next to the requested hour in the Дата column.
                    Magazin_CheckList.Items[Magazin_CheckList.Items.Count - 1].SubItems.Add(DT.ToString("dd.MM.yyyy HH"));
                }
            }
            // Compares text against the start picker formatted like the label, so the start hour
            // itself gets a row before the walk ends.
            if (CheckMagazin_StartPeriodDate.Value.ToString("dd.MM.yyyy HH:00:00") != CheckMagazin_ChasovueLabel.Text)
            {
                CheckMagazin_ChasovueLabel.Text = (Convert.ToDateTime(CheckMagazin_ChasovueLabel.Text)).AddHours(-1).ToString("dd.MM.yyyy HH:00:00");
                SendDataForCheckMagazin();
            }
            else
            {
                StopOfCheckMagazin.Enabled = false;
                StartOfCheckMagazin.Enabled = true;
                CheckMagazin_EndPeriodDate.Enabled = true;
                CheckMagazin_StartPeriodDate.Enabled = true;
            }
        }

        private void CalibrationLCDbutton_Click(object sender, EventArgs e)
        {
            // Sent without payload and with the option fixed at NOTHING, unlike the secured
            // commands.
            ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.START_CALIBRATE_LCD, (byte)TX_ALL_OPTIONS.NOTHING, 0, 0, 0);
        }





        private void LoadFirmwareForESP32FromMemory_Click(object sender, EventArgs e)
        {

        }

        private void StartLoadedFirmwareForESP32_Click(object sender, EventArgs e)
        {

        }

        private void StartBootLoaderOnMK_Click(object sender, EventArgs e)
        {

        }

        private void CalibrationChenalButton_Click(object sender, EventArgs e)
        {
            // A new calibration window is created and its reference stored on every click; earlier
            // windows are not closed here.
            ModuleClass.ManualCalibrationChenalsForm = new ManualCalibrationChenalsForm();
            ModuleClass.ManualCalibrationChenalsForm.Show();
        }

        /// <summary>
        /// Builds the interface factory-settings editor from the current cells of
        /// INTERFACE_ZavodConfig_listView: combo boxes for coded values and text boxes limited to
        /// 0..2000 for the touch-screen numbers. Only rows 0 to 13 are offered; row 14, TypeEsp32,
        /// is display only.
        /// </summary>
        private void ZavodConfigBut_Click(object sender, EventArgs e)
        {
            //задать начальную инициализацию для устройства
            if (ModuleClass.EditDataFrom == null)
            {
                ModuleClass.EditDataFrom = new EditDataFrom();

                ModuleClass.EditDataFrom.ADD_label("HardwareVersion");
                global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(HardwareVersion, HardwareVersion.Count(), false, INTERFACE_ZavodConfig_listView.Items[0].SubItems[2]);
                ModuleClass.EditDataFrom.ADD_label("LCD_driver");
                global_combo_box[1] = ModuleClass.EditDataFrom.ADD_combobox(LCD_driver, LCD_driver.Count(), false, INTERFACE_ZavodConfig_listView.Items[1].SubItems[2]);
                ModuleClass.EditDataFrom.ADD_label("LCD_Inversion");
                global_combo_box[2] = ModuleClass.EditDataFrom.ADD_combobox(Switch_On_Off, Switch_On_Off.Count(), false, INTERFACE_ZavodConfig_listView.Items[2].SubItems[2]);
                ModuleClass.EditDataFrom.ADD_label("LCD_TouchScreen_Switch");
                global_combo_box[3] = ModuleClass.EditDataFrom.ADD_combobox(Switch_On_Off, Switch_On_Off.Count(), false, INTERFACE_ZavodConfig_listView.Items[3].SubItems[2]);
                ModuleClass.EditDataFrom.ADD_label("LCD_TouchScreen_Config");
                global_combo_box[4] = ModuleClass.EditDataFrom.ADD_combobox(LCD_TouchScreen_Config, LCD_TouchScreen_Config.Count(), false, INTERFACE_ZavodConfig_listView.Items[4].SubItems[2]);
                ModuleClass.EditDataFrom.ADD_label("LCD_TouchScreen_LEFT");
                global_text_box[0] = ModuleClass.EditDataFrom.ADD_textbox(INTERFACE_ZavodConfig_listView.Items[5].SubItems[2], 0, 2000);
                ModuleClass.EditDataFrom.ADD_label("LCD_TouchScreen_RT");
                global_text_box[1] = ModuleClass.EditDataFrom.ADD_textbox(INTERFACE_ZavodConfig_listView.Items[6].SubItems[2], 0, 2000);
                ModuleClass.EditDataFrom.ADD_label("LCD_TouchScreen_TOP");
                global_text_box[2] = ModuleClass.EditDataFrom.ADD_textbox(INTERFACE_ZavodConfig_listView.Items[7].SubItems[2], 0, 2000);
                ModuleClass.EditDataFrom.ADD_label("LCD_TouchScreen_BOT");
                global_text_box[3] = ModuleClass.EditDataFrom.ADD_textbox(INTERFACE_ZavodConfig_listView.Items[8].SubItems[2], 0, 2000);
                ModuleClass.EditDataFrom.ADD_label("LCD_TouchScreen_PRESSURE");
                global_text_box[4] = ModuleClass.EditDataFrom.ADD_textbox(INTERFACE_ZavodConfig_listView.Items[9].SubItems[2], 0, 2000);
                ModuleClass.EditDataFrom.ADD_label("LoRa_Switch");
                global_combo_box[5] = ModuleClass.EditDataFrom.ADD_combobox(Switch_On_Off, Switch_On_Off.Count(), false, INTERFACE_ZavodConfig_listView.Items[10].SubItems[2]);
                ModuleClass.EditDataFrom.ADD_label("LoRa_Frequency");
                global_combo_box[6] = ModuleClass.EditDataFrom.ADD_combobox(LoRa_Frequency, LoRa_Frequency.Count(), false, INTERFACE_ZavodConfig_listView.Items[11].SubItems[2]);
                ModuleClass.EditDataFrom.ADD_label("WiFi_device");
                global_combo_box[7] = ModuleClass.EditDataFrom.ADD_combobox(Switch_On_Off, Switch_On_Off.Count(), false, INTERFACE_ZavodConfig_listView.Items[12].SubItems[2]);
                ModuleClass.EditDataFrom.ADD_label("WiFi_hotspot");
                global_combo_box[8] = ModuleClass.EditDataFrom.ADD_combobox(Switch_On_Off, Switch_On_Off.Count(), false, INTERFACE_ZavodConfig_listView.Items[13].SubItems[2]);

                // ZavodConfig_OK is the callback the editor is given for confirmation.
                ModuleClass.EditDataFrom.SHOW_form("Заводские параметры", ZavodConfig_OK);
            }
        }

        /// <summary>
        /// Reads the edited values back from the list view cells handed to the editor, not from the
        /// slot arrays, maps texts to codes with GetNumFromStringArray and parses the five touch
        /// values as UInt16. Fields not set here, such as TypeEsp32, keep the values of the current
        /// table, and the updated table is stored and sent with UPDATE_INTERFACE_ZAVOD_CONFIG.
        /// </summary>
        private void ZavodConfig_OK(object sender, EventArgs e)
        {
            Structures.interfaceConfigTable NewInterfaceConfigTable = ModuleClass.InterfaceConfigTable;
            NewInterfaceConfigTable.HardwareVersion = GetNumFromStringArray(HardwareVersion, INTERFACE_ZavodConfig_listView.Items[0].SubItems[2].Text);
            NewInterfaceConfigTable.LCD_driver = GetNumFromStringArray(LCD_driver, INTERFACE_ZavodConfig_listView.Items[1].SubItems[2].Text);
            NewInterfaceConfigTable.LCD_Inversion = GetNumFromStringArray(Switch_On_Off, INTERFACE_ZavodConfig_listView.Items[2].SubItems[2].Text);
            NewInterfaceConfigTable.LCD_TouchScreen_Switch = GetNumFromStringArray(Switch_On_Off, INTERFACE_ZavodConfig_listView.Items[3].SubItems[2].Text);
            NewInterfaceConfigTable.LCD_TouchScreen_Config = GetNumFromStringArray(LCD_TouchScreen_Config, INTERFACE_ZavodConfig_listView.Items[4].SubItems[2].Text);
            // A touch value that is not a whole number in 0..65535 makes Convert.ToUInt16 throw,
            // and then nothing is stored or sent.
            NewInterfaceConfigTable.LCD_TouchScreen_LEFT = Convert.ToUInt16(INTERFACE_ZavodConfig_listView.Items[5].SubItems[2].Text);
            NewInterfaceConfigTable.LCD_TouchScreen_RT = Convert.ToUInt16(INTERFACE_ZavodConfig_listView.Items[6].SubItems[2].Text);
            NewInterfaceConfigTable.LCD_TouchScreen_TOP = Convert.ToUInt16(INTERFACE_ZavodConfig_listView.Items[7].SubItems[2].Text);
            NewInterfaceConfigTable.LCD_TouchScreen_BOT = Convert.ToUInt16(INTERFACE_ZavodConfig_listView.Items[8].SubItems[2].Text);
            NewInterfaceConfigTable.LCD_TouchScreen_PRESSURE = Convert.ToUInt16(INTERFACE_ZavodConfig_listView.Items[9].SubItems[2].Text);
            NewInterfaceConfigTable.LoRa_Switch = GetNumFromStringArray(Switch_On_Off, INTERFACE_ZavodConfig_listView.Items[10].SubItems[2].Text);
            NewInterfaceConfigTable.LoRa_Frequency = GetNumFromStringArray(LoRa_Frequency, INTERFACE_ZavodConfig_listView.Items[11].SubItems[2].Text);
            NewInterfaceConfigTable.WiFi_device = GetNumFromStringArray(Switch_On_Off, INTERFACE_ZavodConfig_listView.Items[12].SubItems[2].Text);
            NewInterfaceConfigTable.WiFi_hotspot = GetNumFromStringArray(Switch_On_Off, INTERFACE_ZavodConfig_listView.Items[13].SubItems[2].Text);
            ModuleClass.InterfaceConfigTable = NewInterfaceConfigTable;
            byte[] buffer = CONVERTS.StructuraToByte(NewInterfaceConfigTable);
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(buffer, (byte)TX_ALL_COMMANDS.UPDATE_INTERFACE_ZAVOD_CONFIG, Option1, 0, 0, 0);
        }

        /// <summary>
        /// Returns the index of the first exact match, or 0 when the text is absent, which is the
        /// same code as the first entry. Example: включен in Switch_On_Off gives 1, and an empty
        /// cell gives 0, the code for отключен.
        /// </summary>
        private byte GetNumFromStringArray(string[] Texts, string findStr)
        {
            for (int i = 0; i < Texts.Count(); i++)
            {
                if (Texts[i] == findStr)
                    return (byte)i;
            }
            return 0;
        }
        /// <summary>
        /// Reverse of GetNumFromStringArray: codes past the end fall back to entry 0. Example: a
        /// LoRa_Frequency code of 5 shows 420-450MHz, because that array has 3 entries.
        /// </summary>
        public string GetStrFromNumArray(string[] Texts, int num)
        {
            if (num < Texts.Count())
            {
                return Texts[num];
            }
            else
                return Texts[0];
        }
        /// <summary>
        /// Any field the DateTime constructor rejects, such as month 0 or hour 24, lands in the
        /// catch and shows Отсутствует. A valid date uses the current culture's short date and long
        /// time formats.
        /// </summary>
        private string GetDateTimeStringFromStruct(Structures.datetime DT)
        {
            try
            {
                DateTime MyDate = new DateTime(2000 + DT.Year, DT.Month, DT.Day, DT.Hour, DT.Minute, DT.Second);
                return MyDate.ToShortDateString() + " " + MyDate.ToLongTimeString();
            }
            catch
            {
                return "Отсутствует";
            }
        }
        /// <summary>
        /// Fills rows 0 to 14 in the designer's order, including row 14 (TypeEsp32), which the
        /// editor does not offer. A code past an array's end shows that array's first text.
        /// </summary>
        public void INTERFACE_ShowZavodParam()
        {
            Structures.interfaceConfigTable curInterfaceConfigTable = ModuleClass.InterfaceConfigTable;

            INTERFACE_ZavodConfig_listView.Items[0].SubItems[2].Text = GetStrFromNumArray(HardwareVersion, curInterfaceConfigTable.HardwareVersion);
            INTERFACE_ZavodConfig_listView.Items[1].SubItems[2].Text = GetStrFromNumArray(LCD_driver, curInterfaceConfigTable.LCD_driver);
            INTERFACE_ZavodConfig_listView.Items[2].SubItems[2].Text = GetStrFromNumArray(Switch_On_Off, curInterfaceConfigTable.LCD_Inversion);
            INTERFACE_ZavodConfig_listView.Items[3].SubItems[2].Text = GetStrFromNumArray(Switch_On_Off, curInterfaceConfigTable.LCD_TouchScreen_Switch);
            INTERFACE_ZavodConfig_listView.Items[4].SubItems[2].Text = GetStrFromNumArray(LCD_TouchScreen_Config, curInterfaceConfigTable.LCD_TouchScreen_Config);
            INTERFACE_ZavodConfig_listView.Items[5].SubItems[2].Text = curInterfaceConfigTable.LCD_TouchScreen_LEFT.ToString();
            INTERFACE_ZavodConfig_listView.Items[6].SubItems[2].Text = curInterfaceConfigTable.LCD_TouchScreen_RT.ToString();
            INTERFACE_ZavodConfig_listView.Items[7].SubItems[2].Text = curInterfaceConfigTable.LCD_TouchScreen_TOP.ToString();
            INTERFACE_ZavodConfig_listView.Items[8].SubItems[2].Text = curInterfaceConfigTable.LCD_TouchScreen_BOT.ToString();
            INTERFACE_ZavodConfig_listView.Items[9].SubItems[2].Text = curInterfaceConfigTable.LCD_TouchScreen_PRESSURE.ToString();
            INTERFACE_ZavodConfig_listView.Items[10].SubItems[2].Text = GetStrFromNumArray(Switch_On_Off, curInterfaceConfigTable.LoRa_Switch);
            INTERFACE_ZavodConfig_listView.Items[11].SubItems[2].Text = GetStrFromNumArray(LoRa_Frequency, curInterfaceConfigTable.LoRa_Frequency);
            INTERFACE_ZavodConfig_listView.Items[12].SubItems[2].Text = GetStrFromNumArray(Switch_On_Off, curInterfaceConfigTable.WiFi_device);
            INTERFACE_ZavodConfig_listView.Items[13].SubItems[2].Text = GetStrFromNumArray(Switch_On_Off, curInterfaceConfigTable.WiFi_hotspot);
            INTERFACE_ZavodConfig_listView.Items[14].SubItems[2].Text = GetStrFromNumArray(TypeEsp32, curInterfaceConfigTable.TypeEsp32);
        }
        /// <summary>
        /// Fills the four rows of the measuring-board list; the Ethernet switch and the channel
        /// count are shown through the arrays below.
        /// </summary>
        public void MEASURING_ShowZavodParam()
        {
            Structures.measuringConfigTable curMeasuringConfigTable = ModuleClass.MeasuringConfigTable;

            MEASURING_ZavodConfig_listView.Items[0].SubItems[2].Text = GetStrFromNumArray(Switch_On_Off, curMeasuringConfigTable.Ethernet_Switch);
            MEASURING_ZavodConfig_listView.Items[1].SubItems[2].Text = GetStrFromNumArray(Chenals_Count, curMeasuringConfigTable.Chenals_Count);
            // Two known IDs map to names in DeviceID, 0x6014 to entry 0 and 0x601C to entry 1; any
            // other ID is shown as hex with a 0x prefix, so 0x1234 shows as 0x1234.
            switch (curMeasuringConfigTable.DeviceID)
            {
                case 0x6014:
                    {
                        MEASURING_ZavodConfig_listView.Items[2].SubItems[2].Text = DeviceID[0];
                        break;
                    }
                case 0x601C:
                    {
                        MEASURING_ZavodConfig_listView.Items[2].SubItems[2].Text = DeviceID[1];
                        break;
                    }
                default:
                    {
                        MEASURING_ZavodConfig_listView.Items[2].SubItems[2].Text = "0x" + curMeasuringConfigTable.DeviceID.ToString("X");
                        break;
                    }
            }
            // The five udid parts are printed in hex without zero padding and joined by dashes, so
            // a part of 0x0A shows as A, not 0A.
            MEASURING_ZavodConfig_listView.Items[3].SubItems[2].Text =
                curMeasuringConfigTable.udid1.ToString("X") + '-' +
                curMeasuringConfigTable.udid2.ToString("X") + '-' +
                curMeasuringConfigTable.udid3.ToString("X") + '-' +
                curMeasuringConfigTable.udid4.ToString("X") + '-' +
                curMeasuringConfigTable.udid5.ToString("X");
        }
        /// <summary>
        /// After row 0, which holds the program load date, rows alternate between a counter and its
        /// date. Dates go through GetDateTimeStringFromStruct, so a blank or invalid date shows
        /// Отсутствует.
        /// </summary>
        public void MEASURING_ShowErrors()
        {
            Structures.MeasuringErrorTable curError = ModuleClass.MeasuringErrorTable;

            MEASURING_Errors_listView.Items[0].SubItems[2].Text =
                GetDateTimeStringFromStruct(curError.ProgramLoad_datetime);
            MEASURING_Errors_listView.Items[1].SubItems[2].Text =
                curError.ADC.ToString();
            MEASURING_Errors_listView.Items[2].SubItems[2].Text =
                GetDateTimeStringFromStruct(curError.ADC_datetime);
            MEASURING_Errors_listView.Items[3].SubItems[2].Text =
                curError.Quartz32768.ToString();
            MEASURING_Errors_listView.Items[4].SubItems[2].Text =
                GetDateTimeStringFromStruct(curError.Quartz32768_datetime);
            MEASURING_Errors_listView.Items[5].SubItems[2].Text =
                curError.DS1302.ToString();
            MEASURING_Errors_listView.Items[6].SubItems[2].Text =
                GetDateTimeStringFromStruct(curError.DS1302_datetime);
            MEASURING_Errors_listView.Items[7].SubItems[2].Text =
                curError.FlashOutside.ToString();
            MEASURING_Errors_listView.Items[8].SubItems[2].Text =
                GetDateTimeStringFromStruct(curError.FlashOutside_datetime);
            MEASURING_Errors_listView.Items[9].SubItems[2].Text =
                curError.QuartzHIGHspeed.ToString();
            MEASURING_Errors_listView.Items[10].SubItems[2].Text =
                GetDateTimeStringFromStruct(curError.QuartzHIGHspeed_datetime);
            MEASURING_Errors_listView.Items[11].SubItems[2].Text =
                curError.Esp32DataTransfer.ToString();
            MEASURING_Errors_listView.Items[12].SubItems[2].Text =
                GetDateTimeStringFromStruct(curError.Esp32DataTransfer_datetime);
        }

        //Получить заводские настройки
        private void ReadZavodConfigBut_Click(object sender, EventArgs e)
        {
            // Only requests the table; the list view is refilled by INTERFACE_ShowZavodParam, not
            // here.
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.READ_INTERFACE_ZAVOD_CONFIG, Option1, 0, 0, 0);
        }
        //Получить заводские настройки измерительной платы
        private void MEASURING_ReadZavodConfigBut_Click(object sender, EventArgs e)
        {
            // Only requests the table; MEASURING_ShowZavodParam refills the list.
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.READ_MEASURING_ZAVOD_CONFIG, Option1, 0, 0, 0);
        }

        //Установить заводские настройки измерительной платы
        private void MEASURING_WriteZavodConfigBut_Click(object sender, EventArgs e)
        {
            //задать начальную инициализацию для устройства
            if (ModuleClass.EditDataFrom == null)
            {
                // Only the first two rows are editable; the DeviceID and UDID rows stay read-only.
                ModuleClass.EditDataFrom = new EditDataFrom();

                ModuleClass.EditDataFrom.ADD_label("Ethernet_Switch");
                global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(Switch_On_Off, Switch_On_Off.Count(), false, MEASURING_ZavodConfig_listView.Items[0].SubItems[2]);
                ModuleClass.EditDataFrom.ADD_label("Chenals_Count");
                global_combo_box[1] = ModuleClass.EditDataFrom.ADD_combobox(Chenals_Count, Chenals_Count.Count(), false, MEASURING_ZavodConfig_listView.Items[1].SubItems[2]);

                ModuleClass.EditDataFrom.SHOW_form("Заводские параметры измерительной платы", MEASURING_ZavodConfig_OK);
            }
        }
        /// <summary>
        /// Reads the two edited cells back, keeps DeviceID and the udid parts from the current
        /// table, and sends the whole table with UPDATE_MEASURING_ZAVOD_CONFIG.
        /// </summary>
        private void MEASURING_ZavodConfig_OK(object sender, EventArgs e)
        {
            Structures.measuringConfigTable NewMeasuringConfigTable = ModuleClass.MeasuringConfigTable;
            NewMeasuringConfigTable.Ethernet_Switch = GetNumFromStringArray(Switch_On_Off, MEASURING_ZavodConfig_listView.Items[0].SubItems[2].Text);
            NewMeasuringConfigTable.Chenals_Count = GetNumFromStringArray(Chenals_Count, MEASURING_ZavodConfig_listView.Items[1].SubItems[2].Text);
            ModuleClass.MeasuringConfigTable = NewMeasuringConfigTable;
            byte[] buffer = CONVERTS.StructuraToByte(NewMeasuringConfigTable);
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(buffer, (byte)TX_ALL_COMMANDS.UPDATE_MEASURING_ZAVOD_CONFIG, Option1, 0, 0, 0);
        }


        /// <summary>
        /// Wired to SetCorrectPage.Click in the designer; the body is empty, so clicks on that page
        /// do nothing here.
        /// </summary>
        private void KorrectKoeffPage_Click(object sender, EventArgs e)
        {

        }

        private void KorrectKoeffReadButton_Click(object sender, EventArgs e)
        {

        }

        private void KorrectKoeffWriteButton_Click(object sender, EventArgs e)
        {

        }

        private void DeleteBootLoaderForMCbutton_Click(object sender, EventArgs e)
        {
            // Sent without the secret-code option and without a confirmation prompt.
            ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.DELETE_BOOT_LOADER_MK, 0, 0, 0, 0);
        }

        private void MakeCorrectSecButton_Click(object sender, EventArgs e)
        {
            // CorrectUpDown holds whole seconds from +10 to -10, and Convert.ToInt16 accepts the
            // leading sign, so +10 becomes 10 and -3 stays -3. Typed text that is not a number or
            // lies outside Int16 throws before anything is sent.
            Structures.CorrectSecStruct CorrectSec = new Structures.CorrectSecStruct();
            CorrectSec.CorrSecond = Convert.ToInt16(CorrectUpDown.Text);
            byte[] buffer = CONVERTS.StructuraToByte(CorrectSec);
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(buffer, (byte)TX_ALL_COMMANDS.CORRECT_SEC_KOEF, Option1, 0, 0, 0);

        }

        /// <summary>
        /// Only requests the error table; MEASURING_ShowErrors fills the list.
        /// </summary>
        private void MEASURING_ReadErrors_Click(object sender, EventArgs e)
        {
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.REQEST_MEASURING_ERRORS, Option1, 0, 0, 0);
        }

        /// <summary>
        /// Sends the clear request with no payload; the list keeps its old values until the errors
        /// are read again.
        /// </summary>
        private void MEASURING_ClearErrors_Click(object sender, EventArgs e)
        {
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.CLEAR_MEASURING_ERRORS, Option1, 0, 0, 0);
        }

        /// <summary>
        /// Overwrites the cells for inversion, touch type and the five touch values with a fixed
        /// CTP preset, then opens the same editor so the preset can be checked before it is sent.
        /// If another editor is already open, the cells are still changed but no dialog appears and
        /// nothing is sent.
        /// </summary>
        private void INTERFACE_SetCTPconfigBut_Click(object sender, EventArgs e)
        {
            INTERFACE_ZavodConfig_listView.Items[2].SubItems[2].Text = Switch_On_Off[1];        //LCD_Inversion включен
            INTERFACE_ZavodConfig_listView.Items[4].SubItems[2].Text = LCD_TouchScreen_Config[2];   //LCD TouchScreen CTP
            INTERFACE_ZavodConfig_listView.Items[5].SubItems[2].Text = "10"; //LCD_TouchScreen_LEFT
            INTERFACE_ZavodConfig_listView.Items[6].SubItems[2].Text = "469"; //LCD_TouchScreen_RT
            INTERFACE_ZavodConfig_listView.Items[7].SubItems[2].Text = "309"; //LCD_TouchScreen_TOP
            INTERFACE_ZavodConfig_listView.Items[8].SubItems[2].Text = "11"; //LCD_TouchScreen_BOT
            INTERFACE_ZavodConfig_listView.Items[9].SubItems[2].Text = "100"; //LCD_TouchScreen_PRESSURE
            ZavodConfigBut_Click(null, null);
        }

        private void ClearEventArxivButton_Click(object sender, EventArgs e)
        {

            // Same confirm, disable, status and send steps as the journal clear, with
            // CLEAR_EVENT_ARXIV.
            if (MessageBox.Show("Вы действительно хотите очистить архив событий?", "Очистка архива событий",
            MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ModuleClass.MAINFORM.DisableAllButtonOnForms();
                ModuleClass.MAINFORM.SetStatus("Идет очистка архива событий... подождите...");
                byte Options1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
                ModuleClass.DATAMANAGER.SendData(null, (byte)TX_ALL_COMMANDS.CLEAR_EVENT_ARXIV, Options1, 0, 0, 0);
            }
        }

        /// <summary>
        /// The position of a text in each array is the byte code stored in the device tables:
        /// GetStrFromNumArray reads codes through it and GetNumFromStringArray writes them, so
        /// inserting or reordering entries changes which code is sent. Entry 0 is also the text
        /// shown for unknown codes.
        /// </summary>
        public string[] HardwareVersion = { "----", "v1.0.X", "v2.0.X", "v3.0.X", "v3.1.X", "v3.0.0", "v3.0.1", "v3.0.2", "v3.0.3", "v3.0.4", "v3.0.5", "v3.0.6", "v3.1.0", "v3.1.1", "v3.1.2", "v3.1.3", "v3.1.4", "v3.1.5", "v3.1.6" };
        public string[] LCD_driver = { "----","ILI9486_parall", "R61581_parall", "ILI9488_parall"};
        public string[] LCD_TouchScreen_Config = { "----", "Resistiv", "CTP", "Resistiv_v1", "Resistiv_v2" };
        public string[] LoRa_Frequency = { "420-450MHz", "433MHz", "868MHz" };
        public string[] Switch_On_Off = { "отключен", "включен" };
        /// <summary>
        /// Channel layouts are coded 0 to 6, with 0 shown as не настроено.
        /// </summary>
        public string[] Chenals_Count = { "не настроено", "5Т-4Д-4Р", "5Т-4Д-8Р", "9Т-8Д-8Р", "4Т-4Д-4Р", "4Т-4Д-8Р", "8Т-8Д-8Р" };
        /// <summary>
        /// Indexed directly by the DeviceID switch, not through GetStrFromNumArray.
        /// </summary>
        public string[] DeviceID = {"PIC24FJ512GB606", "PIC24FJ1024GB606" };
        public string[] TypeEsp32 = {"Не определен", "ESP32", "ESP32S3" };

        private int index_Selected_ListView = 0;

    }
}
