/*
 * Shows two cached device settings tables, ModuleClass.LoadTable and
 * ModuleClass.NotSecurityOptionsTable, as text in six list views, and edits them group by group
 * through the dialog held in ModuleClass.EditDataFrom. ShowOptions and ShowNotSecurityOptions turn
 * numeric codes into row texts. Each Change_*_but_Click builds a dialog and keeps its controls in
 * the global_* arrays; the matching *_Click_OK reads those controls back into a copy of the table,
 * stores it in ModuleClass and sends the serialized table through ModuleClass.DATAMANAGER. Row
 * indexes, combo item orders and stored codes must stay aligned across the display methods, the
 * editors and the OK handlers. OptionsForm_Load allocates the shared arrays and must run before
 * any edit button is used.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    /// <summary>
    /// Shows the cached LoadTable and NotSecurityOptionsTable in list views and edits each group
    /// through one shared EditDataFrom dialog. Each OK handler sends the whole table to the device.
    /// </summary>
    public unsafe class OptionsForm : Form
    {
        #region Класс с переменными и объектами.
        //Класс с переменными и объектами.
        TextBox[] global_text_box;
        /// <summary>
        /// Combos of the dialog opened last, in the order that dialog adds them. Change handlers
        /// and OK handlers reach them only by these fixed indexes, so adding a combo earlier in a
        /// dialog shifts every later index.
        /// </summary>
        ComboBox[] global_combo_box;
        /// <summary>
        /// Only slot 0 is used. The Wi-Fi dialog keeps its row-2 label here so
        /// WiFi_Combo_box_change can rename it between schedule and channel.
        /// </summary>
        Label[] global_Label;
        /// <summary>
        /// Slots 0 and 1 hold the heating season start and end pickers of the heat computer dialog,
        /// read by TV_settings_Click_OK.
        /// </summary>
        DateTimePicker[] global_date_time;
        #endregion

        #region Класс с конвертерами типов данных
        //Класс с конвертерами типов данных
        Converts CONVERTS = new Converts();
        #endregion

        #region For Controls
        private System.Windows.Forms.GroupBox groupBox13;
        /// <summary>
        /// Four rows in this order: server address, port, login, password. Column 1 holds the name
        /// and column 2 the value that ShowNotSecurityOptions writes.
        /// </summary>
        public System.Windows.Forms.ListView Option_Connection_View;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox14;
        /// <summary>
        /// Three rows: module switch, wait mode and connection schedule, addressed as Items[0..2]
        /// by the GSM display and editor.
        /// </summary>
        public System.Windows.Forms.ListView OptionGSMView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox15;
        /// <summary>
        /// Eight rows, Items[0..7], from work mode to the monthly archive day. ShowOptions and
        /// Change_TV_but_Click both depend on this order.
        /// </summary>
        public System.Windows.Forms.ListView Option_TV_View;
        private System.Windows.Forms.ColumnHeader columnHeader61;
        private System.Windows.Forms.ColumnHeader columnHeader62;
        private System.Windows.Forms.ColumnHeader columnHeader63;
        private System.Windows.Forms.Panel panel10;
        public System.Windows.Forms.Button Change_INF_but;
        public System.Windows.Forms.Button Change_GSM_but;
        public System.Windows.Forms.Button Change_TV_but;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Five rows: mode, power source, schedule or channel, SSID and password. Row 2's name in
        /// column 1 is rewritten at run time.
        /// </summary>
        public System.Windows.Forms.ListView OptionWiFiView;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button Change_WiFi_but;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// A single row; only Items[0] is read or written.
        /// </summary>
        public System.Windows.Forms.ListView OptionBluetoothView;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Button Change_Bluetooth_but;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// A single row; only Items[0] is read or written.
        /// </summary>
        public System.Windows.Forms.ListView OptionLoRaView;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Button Change_LoRa_but;

        #endregion

        #region Константы для универсальной загрузки формы параметров приборов
        /// <summary>
        /// Wi-Fi switch code for device mode. The editor's item "Устройство" sits at index 1, so
        /// choosing it stores this same value.
        /// </summary>
        const byte PODKLUCHEN = 1;

        #endregion

        #region OptionsForm Constructor
        //OptionsForm Constructor
        public OptionsForm()
        {
            // Builds the list views with their fixed rows. The shared control arrays are allocated
            // later, in OptionsForm_Load, not here.
            InitializeComponent();
        }
        #endregion

        #region Событие инициализации формы
        //Событие инициализации формы
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            // One set of 15 slots is shared by every edit dialog. Each dialog overwrites them from
            // index 0, so they only describe the dialog opened last. This relies on the
            // EditDataFrom guard allowing just one dialog at a time.
            global_text_box = new TextBox[15];
            global_combo_box = new ComboBox[15];
            global_date_time = new DateTimePicker[15];
            global_Label = new Label[15];
        }
        #endregion

        #region Выводит информацию по настройкам на форму(таблицы данных) из памяти
        //Выводит информацию по настройкам на форму(таблицы данных) из памяти
        public  void ShowOptions()
        {
            // Row indexes 0..7 follow the item order set in InitializeComponent.
            Structures.LoadTable tmp = ModuleClass.LoadTable;
            //Вывод информации по настройкам тепловычислителя на форму
            Option_TV_View.Items[0].SubItems[2].Text = GET_Rejim_rabot_from_num(tmp.work_function);
            // Only the listed periods in seconds have text. Any other value shows "---".
            switch(tmp.time_integrirov)
            {
                // Cases are raw seconds as stored in time_integrirov. For example 60 shows "1 мин"
                // and 300 shows "5 мин", while 45 falls to the default.
                case 5:
                    Option_TV_View.Items[1].SubItems[2].Text = "5 сек";
                break;
                case 10:
                    Option_TV_View.Items[1].SubItems[2].Text = "10 сек";
                break;
                case 30:
                    Option_TV_View.Items[1].SubItems[2].Text = "30 сек";
                break;
                case 60:
                    Option_TV_View.Items[1].SubItems[2].Text = "1 мин";
                break;
                case 120:
                    Option_TV_View.Items[1].SubItems[2].Text = "2 мин";
                break;
                case 300:
                    Option_TV_View.Items[1].SubItems[2].Text = "5 мин";
                    break;  
                case 600:
                    Option_TV_View.Items[1].SubItems[2].Text = "10 мин";
                break;  
                default:
                    Option_TV_View.Items[1].SubItems[2].Text = "---";
                break;
            }
            // This switch and the two below have no default, so an unknown code leaves the cell's
            // previous text.
            switch (tmp.CalcAverageTempPressure)
            {
                // Codes 0..2 equal the item order of combo 2 in Change_TV_but_Click, whose
                // SelectedIndex is stored back unchanged.
                case 0:
                    Option_TV_View.Items[2].SubItems[2].Text = "За период ВН и ВП";
                    break;
                case 1:
                    Option_TV_View.Items[2].SubItems[2].Text = "За ВН, если ВН = 0 и ВП != 0, то = 0";
                    break;
                case 2:
                    Option_TV_View.Items[2].SubItems[2].Text = "За ВН, если ВН = 0 и ВП != 0, то за ВП";
                    break;
            }

            // Codes 0 and 1 equal the item order of combo 3 in the editor.
            switch (tmp.HeatSwitchWinterSummer)
            {
                case 0:
                    Option_TV_View.Items[3].SubItems[2].Text = "Отключен, всегда зимнее время";
                    break;
                case 1:
                    Option_TV_View.Items[3].SubItems[2].Text = "Включен";
                    break;
            }

            try
            {
                // 2014 is a fixed non-leap year used only for display. A stored 29 February, or a
                // month or day of 0, makes the DateTime constructor throw, and the catch then
                // shows "Не назначено" for the whole season row.
                DateTime dt = new DateTime(2014, tmp.StartHeatdate.Month, tmp.StartHeatdate.Day);
                // "dd MMMM" uses the current culture, so a start of 1 October prints a two-digit
                // day, "01", followed by the month name.
                Option_TV_View.Items[4].SubItems[2].Text = "С " + dt.ToString("dd MMMM");
                DateTime dt3 = new DateTime(2014, tmp.EndHeatdate.Month, tmp.EndHeatdate.Day);
                // The end date is appended to the start text. If only this second constructor
                // throws, the catch still replaces the whole cell, so no half-built string stays.
                Option_TV_View.Items[4].SubItems[2].Text += " по " + dt3.ToString("dd MMMM");
            }
            catch
            {
                Option_TV_View.Items[4].SubItems[2].Text = "Не назначено";
            }

            // Codes 0..3 equal the item order of combo 4 in the editor.
            switch (tmp.InputGPIO)
            {
                case 0:
                    Option_TV_View.Items[5].SubItems[2].Text = "Не используется";
                    break;
                case 1:
                    Option_TV_View.Items[5].SubItems[2].Text = "Контроль питания расходомеров";
                    break;
                case 2:
                    Option_TV_View.Items[5].SubItems[2].Text = "Регистрация внешнего события (воздействия)";
                    break;
                case 3:
                    Option_TV_View.Items[5].SubItems[2].Text = "Счет импульсов";
                    break;
            }
            // The archive days are shown as the raw stored byte, 1..28 when written by
            // TV_settings_Click_OK, so no mapping table is needed.
            Option_TV_View.Items[6].SubItems[2].Text = tmp.DayToSaveInIntegralEveryMouthArxiv.ToString();
            Option_TV_View.Items[7].SubItems[2].Text = tmp.DayToSaveInMesyachnueArxiv.ToString();
        }
        #endregion


        #region Выводит информацию по незащищаемым настройкам на форму(таблицы данных) из памяти
        //Выводит информацию по незащищаемым настройкам на форму(таблицы данных) из памяти
        public void ShowNotSecurityOptions()
        {
            // Reads the cached non-secure table. The load table is read only for its serial
            // number, which builds the EspNow SSID below.
            Structures.NotSecurityOptionsTable tmp = ModuleClass.NotSecurityOptionsTable;
            Structures.LoadTable LoadTable = ModuleClass.LoadTable;
            //Вывод информации по настройкам GSM модема на форму
            if (tmp.switch_GSM_modul == 0)
            {
                // With GSM off, the wait and schedule rows show "---" whatever is stored.
                // GSM_modem_Click_OK also leaves those stored values unchanged while the modem is
                // off.
                OptionGSMView.Items[0].SubItems[2].Text = "Выключен";
                OptionGSMView.Items[1].SubItems[2].Text = "---";
                OptionGSMView.Items[2].SubItems[2].Text = "---";
            }
            else
            {
                OptionGSMView.Items[0].SubItems[2].Text = "Включен";
                // Only 1 counts as on. Any other wait value shows "Выключен".
                if (tmp.GSM_wait == 1)
                {
                    OptionGSMView.Items[1].SubItems[2].Text = "Включен";
                }
                else
                {
                    OptionGSMView.Items[1].SubItems[2].Text = "Выключен";
                }
                // Schedule code 0..6 is decoded by the same helper that Wi-Fi device mode uses.
                OptionGSMView.Items[2].SubItems[2].Text = GET_timeconnect_from_num(tmp.GSM_timeconnect);
            }

            //Вывод информации по настройкам подключения к информационному центру на форму
            Option_Connection_View.Items[0].SubItems[2].Text = CONVERTS.GetStringFromFixedBytes(tmp.INF_IP, Structures.INF_IP_MAXLen);
            // The fixed-width byte fields are read with the same MAXLen constants that
            // INF_settings_Click_OK uses to write them back.
            Option_Connection_View.Items[1].SubItems[2].Text = CONVERTS.GetStringFromFixedBytes(tmp.INF_port, Structures.INF_port_MAXLen);
            Option_Connection_View.Items[2].SubItems[2].Text = CONVERTS.GetStringFromFixedBytes(tmp.INF_Login, Structures.INF_Login_MAXLen);
            // The password is always masked and never read back from the table.
            Option_Connection_View.Items[3].SubItems[2].Text = "**********";

            // The switch value is the SelectedIndex of the Wi-Fi editor's first combo, so the
            // codes follow that combo's order: 0 off, 1 device, 2 EspNow.
            switch (tmp.switch_WiFi_modul)
            {
                // Code 1 (PODKLUCHEN) is device mode and 2 is the EspNow access point. Any other
                // code is shown as off.
                case PODKLUCHEN:
                    OptionWiFiView.Items[0].SubItems[2].Text = "Устройство";

                    // Power codes 0 and 1 follow the editor's power combo. Any other value shows
                    // "Не определено".
                    switch (tmp.WiFi_powermode)
                    {
                        case 0: OptionWiFiView.Items[1].SubItems[2].Text = "От внешнего питания"; break;
                        case 1: OptionWiFiView.Items[1].SubItems[2].Text = "От внутреннего и внешнего питания"; break;
                        default: OptionWiFiView.Items[1].SubItems[2].Text = "Не определено"; break;
                    }

                    // Row 2 is relabelled per mode: the schedule in device mode, the channel in
                    // EspNow mode.
                    OptionWiFiView.Items[2].SubItems[1].Text = "Расписание подключения";
                    OptionWiFiView.Items[2].SubItems[2].Text = GET_timeconnect_from_num(tmp.WiFi_timeconnect);
                    // The SSID comes from its fixed-width field. In device mode
                    // WiFi_settings_Click_OK writes this field from the dialog's SSID box.
                    OptionWiFiView.Items[3].SubItems[2].Text = CONVERTS.GetStringFromFixedBytes(tmp.WiFi_ssid, Structures.WiFi_ssid_MAXLen);
                    OptionWiFiView.Items[4].SubItems[2].Text = "**********";
                    break;
                case 2:
                    OptionWiFiView.Items[0].SubItems[2].Text = "Точка доступа (EspNow)";


                    switch (tmp.WiFi_powermode)
                    {
                        case 0: OptionWiFiView.Items[1].SubItems[2].Text = "От внешнего питания"; break;
                        case 1: OptionWiFiView.Items[1].SubItems[2].Text = "От внутреннего и внешнего питания"; break;
                        default: OptionWiFiView.Items[1].SubItems[2].Text = "Не определено"; break;
                    }


                    OptionWiFiView.Items[2].SubItems[1].Text = "Канал";
                    // The channel is stored as 1..13. The editor writes index + 1, so index 5
                    // stores channel 6.
                    OptionWiFiView.Items[2].SubItems[2].Text = tmp.EspNow_chenal.ToString();
                    // In EspNow mode the SSID is not stored but built from the serial number, the
                    // same way as in WiFi_Combo_box_change.
                    OptionWiFiView.Items[3].SubItems[2].Text = "Obtatix ser.N " + LoadTable.Serial_number.ToString();
                    OptionWiFiView.Items[4].SubItems[2].Text = "**********";



                break;
                default:
                    // Row 2's name in column 1 is not reset here. After EspNow mode has been shown
                    // it keeps "Канал" until device mode is shown again.
                    OptionWiFiView.Items[0].SubItems[2].Text = "Выключен";
                    OptionWiFiView.Items[1].SubItems[2].Text = "---";
                    OptionWiFiView.Items[2].SubItems[2].Text = "---";
                    OptionWiFiView.Items[3].SubItems[2].Text = "---";
                    OptionWiFiView.Items[4].SubItems[2].Text = "---";
                break;
            }

            //Вывод информации по настройкам Bluetooth модуля
            if (tmp.switch_Bluetooth_modul == 1)
            {
                // Only 1 counts as on. Any other byte shows "Выключен".
                OptionBluetoothView.Items[0].SubItems[2].Text = "Включен";
            }
            else
            {
                OptionBluetoothView.Items[0].SubItems[2].Text = "Выключен";
            }

            //Вывод информации по настройкам LoRa модуля
            if (tmp.switch_LoRa_modul == 1)
            {
                // Same rule as Bluetooth: only 1 shows "Включен".
                OptionLoRaView.Items[0].SubItems[2].Text = "Включен";
            }
            else
            {
                OptionLoRaView.Items[0].SubItems[2].Text = "Выключен";
            }
        }
        #endregion

        #region Преобразует переданное значение в строку со значением чч:мм
        //Преобразует переданное значение в строку со значением чч:мм
        private string GET_timeconnect_from_num(byte num)
        {
            // The texts equal the schedule combo items in both editors. This lets
            // Change_WiFi_but_Click find the current entry with FindString on the displayed cell
            // text.
            switch (num)
            {
                case 0: return "В 24:00";
                case 1: return "В 24:00, 7:00";
                case 2: return "В 24:00, 7:00, 12:00";
                case 3: return "В 24:00, 7:00, 16:00";
                case 4: return "В 24:00, 7:00, 12:00, 16:00";
                case 5: return "В 24:00, 7:00, 12:00, 16:00, 20:00";
                case 6: return "Каждый час";
            }
            // An unknown schedule code gives an empty cell. Codes 0..6 follow the order of the
            // editor lists.
            return "";
        }
        #endregion

        #region Преобразует переданное значение в строку с названием режима
        //Преобразует переданное значение в строку с названием режима
        private string GET_Rejim_rabot_from_num(byte num)
        {
            // Codes 0..2 follow the item order of the mode combo in Change_TV_but_Click. Any other
            // code gives an empty string.
            if (num == 0) return "Отключен";
            else
                if (num == 1) return "Тепловычислитель";
            else
                if (num == 2) return "Поверка";
            // Reached for any code above 2. The work mode row then shows an empty cell.
            return "";
        }
        #endregion

        #region Преобразует переданное значение в строку с описанием текущего режима
        //Преобразует переданное значение в строку с описанием текущего режима
        public string GET_param_temp_OKR_from_num(byte num)
        {
            // Any nonzero code reads as connected; only 0 gives "Отключен".
            if (num == 0) return "Отключен";
            else return "Подключен";
        }
        #endregion

        #region Изменение настроек GSM модема и ее обработка событий формы.
        //Изменение настроек GSM модема и ее обработка событий формы.

        //Конструктор события начала изменения параметров GSM модема
        private void Change_GSM_but_Click(object sender, EventArgs e)
        {
            // Only one edit dialog at a time. While ModuleClass.EditDataFrom is set, the click
            // does nothing.
            if (ModuleClass.EditDataFrom != null) return;

            // Sized for the longest list, 7 items. The count argument to ADD_combobox limits how
            // many entries each combo takes, so leftovers from a longer earlier list do not
            // matter.
            string[] list_input_data = new string[7];
            // Once the new dialog is stored here, the guard at the top of every Change_*_but_Click
            // refuses while this reference stays set.
            ModuleClass.EditDataFrom = new EditDataFrom();
            // Labels reuse the row names from column 1, so each dialog field carries the same name
            // as its list view row.
            ModuleClass.EditDataFrom.ADD_label(OptionGSMView.Items[0].SubItems[1].Text);
            list_input_data[0] = "Выключен";
            list_input_data[1] = "Включен";
            // Items are passed in code order. GSM_modem_Click_OK stores SelectedIndex as the code,
            // so index 1 "Включен" stores 1.
            global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 2, false, OptionGSMView.Items[0].SubItems[2]);
            // Hooked on combo 0 only. Switching the modem off or on in the dialog disables or
            // re-enables the wait and schedule combos.
            global_combo_box[0].SelectedIndexChanged += new EventHandler(GSM_modem_Combo_box_change);
            ModuleClass.EditDataFrom.ADD_label(OptionGSMView.Items[1].SubItems[1].Text);
            list_input_data[0] = "Выключен";
            list_input_data[1] = "Включен";
            global_combo_box[1] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 2, false, OptionGSMView.Items[1].SubItems[2]);
            ModuleClass.EditDataFrom.ADD_label(OptionGSMView.Items[2].SubItems[1].Text);
            list_input_data[0] = "В 24:00";
            list_input_data[1] = "В 24:00, 7:00";
            list_input_data[2] = "В 24:00, 7:00, 12:00";
            list_input_data[3] = "В 24:00, 7:00, 16:00";
            list_input_data[4] = "В 24:00, 7:00, 12:00, 16:00";
            list_input_data[5] = "В 24:00, 7:00, 12:00, 16:00, 20:00";
            list_input_data[6] = "Каждый час";
            // Seven schedule entries in code order 0..6, the same order GET_timeconnect_from_num
            // decodes.
            global_combo_box[2] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 7, false,OptionGSMView.Items[2].SubItems[2]);
            // GSM_modem_Click_OK reads from global_combo_box, so these slots must not be
            // overwritten by another dialog before it runs.
            ModuleClass.EditDataFrom.SHOW_form("Настройка GSM модема", new System.EventHandler(GSM_modem_Click_OK));
            // SelectedIndexChanged fires only on a change, so the handler is called once by hand
            // to set the initial enabled state from the current selection.
            GSM_modem_Combo_box_change(global_combo_box[0], e);
        }

        //Событие изменения состояния комбо бокса.
        private void GSM_modem_Combo_box_change(object sender, EventArgs e)
        {
            // The sender is combo 0 of the GSM dialog, either from its event or from the direct
            // call at the end of Change_GSM_but_Click.
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedIndex == 0)
            {
                global_combo_box[1].Enabled = false;
                // "---" is appended as an extra last item and selected. It is removed again only
                // if it is still the selected text when the modem is switched back on.
                global_combo_box[1].Items.Add("---");
                global_combo_box[1].SelectedIndex = global_combo_box[1].Items.Count - 1;
                global_combo_box[2].Enabled = false;
                global_combo_box[2].Items.Add("---");
                global_combo_box[2].SelectedIndex = global_combo_box[2].Items.Count - 1;
            }
            else
            {
                global_combo_box[1].Enabled = true;
                // Example: with the modem starting off, combo 1 holds "Выключен", "Включен", "---"
                // with index 2 selected. Switching on removes index 2 and leaves the two real
                // entries.
                if (global_combo_box[1].Text == "---") global_combo_box[1].Items.RemoveAt(global_combo_box[1].Items.Count - 1);   
                global_combo_box[2].Enabled = true;
                if (global_combo_box[2].Text == "---") global_combo_box[2].Items.RemoveAt(global_combo_box[2].Items.Count - 1);
            }
        }

        //Событие нажатия кнопки ОК
        private void GSM_modem_Click_OK(object sender, EventArgs e)
        {
            Structures.NotSecurityOptionsTable tmp = ModuleClass.NotSecurityOptionsTable;
            // SelectedIndex is stored as the code itself: 0 off, 1 on. Item order must stay in
            // step with ShowNotSecurityOptions.
            tmp.switch_GSM_modul = (byte)global_combo_box[0].SelectedIndex;
            // With the modem off, wait and schedule keep their previous values, so a "---"
            // placeholder index is never written.
            if (tmp.switch_GSM_modul == 1)
            {
                // Codes come straight from the indexes: wait 0 or 1, schedule 0..6 as listed in
                // Change_GSM_but_Click.
                tmp.GSM_wait = (byte)global_combo_box[1].SelectedIndex;
                tmp.GSM_timeconnect = (byte)global_combo_box[2].SelectedIndex;
            }
            // The cache is replaced before sending, so a later ShowNotSecurityOptions call shows
            // these edits.
            ModuleClass.NotSecurityOptionsTable = tmp;
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            // Serializes the whole table, so the payload has the size of the table, not of the
            // edited fields.
            byte[] temp = CONVERTS.StructuraToByte(tmp);
            // Sends the whole non-secure table, not only the GSM fields, so edits from other
            // groups held in the cache go too.
            ModuleClass.DATAMANAGER.SendData(temp, (byte)EventNames.WriteNewNotSecurityOptions, 0x00, 0x00, 0x00, 0x00);
        }

        #endregion

        #region Изменение настроек тепловычислителя и ее обработка событий формы.
        //Изменение настроек тепловычислителя и ее обработка событий формы.

        //Конструктор события начала изменения параметров Тепловычислителя
        private void Change_TV_but_Click(object sender, EventArgs e)
        {
            if (ModuleClass.EditDataFrom != null) return;

            // Read here only to seed the two date pickers.
            Structures.LoadTable LoadTable = ModuleClass.LoadTable;

            // The pickers are built here and handed to ADD_datetime. The control it returns is
            // what global_date_time keeps.
            DateTimePicker dtlet = new DateTimePicker();
            try
            {
                // Same fixed 2014 year as in ShowOptions. If the stored start date is not valid in
                // that year, the picker falls back to 1 October.
                dtlet.Value = new DateTime(2014, LoadTable.StartHeatdate.Month, LoadTable.StartHeatdate.Day);
            }
            catch
            {
                dtlet.Value = new DateTime(2014, 10, 1);
            }
            // The custom "dd MMMM" format hides the year, which is the fixed display year 2014.
            dtlet.Format = DateTimePickerFormat.Custom;
            dtlet.CustomFormat = "dd MMMM";

            DateTimePicker dtzim = new DateTimePicker();
            try
            {
                dtzim.Value = new DateTime(2014, LoadTable.EndHeatdate.Month, LoadTable.EndHeatdate.Day);
            }
            catch
            {
                // If the stored end date is not valid in 2014, the picker falls back to 1 April.
                dtzim.Value = new DateTime(2014, 4, 1);
            }
            dtzim.Format = DateTimePickerFormat.Custom;
            dtzim.CustomFormat = "dd MMMM";

            // One array is reused for every list. The count argument decides how many entries each
            // combo takes, and 30 slots hold the 28 day entries.
            string[] list_input_data = new string[30];
            ModuleClass.EditDataFrom = new EditDataFrom();
            ModuleClass.EditDataFrom.ADD_label(Option_TV_View.Items[0].SubItems[1].Text);
            list_input_data[0] = "Отключен";
            list_input_data[1] = "Тепловычислитель";
            list_input_data[2] = "Поверка";
            // Mode combo: index 0..2 is stored as work_function. Its change handler rebuilds combo
            // 1 for each mode.
            global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 3, false, Option_TV_View.Items[0].SubItems[2]);
            global_combo_box[0].SelectedIndexChanged += new EventHandler(Edit_TV_settings_Combo_box_change);
            ModuleClass.EditDataFrom.ADD_label(Option_TV_View.Items[1].SubItems[1].Text);
            list_input_data[0] = "5 сек";
            list_input_data[1] = "1 мин";
            list_input_data[2] = "2 мин";
            list_input_data[3] = "5 мин";
            list_input_data[4] = "10 мин";
            // Five period items are given here. Edit_TV_settings_Combo_box_change, called at the
            // end, replaces them to fit the current mode.
            global_combo_box[1] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 5, false, Option_TV_View.Items[1].SubItems[2]);
            ModuleClass.EditDataFrom.ADD_label(Option_TV_View.Items[2].SubItems[1].Text);
            list_input_data[0] = "За период ВН и ВП";
            list_input_data[1] = "За ВН, если ВН = 0 и ВП != 0, то = 0";
            list_input_data[2] = "За ВН, если ВН = 0 и ВП != 0, то за ВП";
            global_combo_box[2] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 3, false, Option_TV_View.Items[2].SubItems[2]);
            ModuleClass.EditDataFrom.ADD_label(Option_TV_View.Items[3].SubItems[1].Text);
            list_input_data[0] = "Отключен, всегда зимнее время";
            list_input_data[1] = "Включен";
            global_combo_box[3] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 2, false, Option_TV_View.Items[3].SubItems[2]);
            // The season row has no combo. Two fixed labels name the start and end pickers instead
            // of the row's column-1 text.
            ModuleClass.EditDataFrom.ADD_label("Начало отопительного сезона");
            global_date_time[0] = ModuleClass.EditDataFrom.ADD_datetime(dtlet);
            ModuleClass.EditDataFrom.ADD_label("Конец отопительного сезона");
            global_date_time[1] = ModuleClass.EditDataFrom.ADD_datetime(dtzim);
            ModuleClass.EditDataFrom.ADD_label(Option_TV_View.Items[5].SubItems[1].Text);
            list_input_data[0] = "Не используется";
            list_input_data[1] = "Контроль питания расходомеров";
            list_input_data[2] = "Регистрация внешнего события (воздействия)";
            list_input_data[3] = "Счет импульсов";
            // Index 0..3 is stored as InputGPIO, in the order ShowOptions decodes.
            global_combo_box[4] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 4, false, Option_TV_View.Items[5].SubItems[2]);
            ModuleClass.EditDataFrom.ADD_label(Option_TV_View.Items[6].SubItems[1].Text);
            // Fills "1".."28" into slots 0..27. With 28 as the count, the two spare slots of the
            // 30-slot array are not taken.
            for (int i = 0; i < 28; i++)
            {
                list_input_data[i] = (i+1).ToString();
            }
            // Index 0..27 maps to day 1..28 in TV_settings_Click_OK.
            global_combo_box[5] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 28, false, Option_TV_View.Items[6].SubItems[2]);
            ModuleClass.EditDataFrom.ADD_label(Option_TV_View.Items[7].SubItems[1].Text);
            for (int i = 0; i < 28; i++)
            {
                list_input_data[i] = (i + 1).ToString();
            }
            global_combo_box[6] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 28, false, Option_TV_View.Items[7].SubItems[2]);
            // TV_settings_Click_OK reads combos 0..6 and pickers 0..1 by these indexes.
            ModuleClass.EditDataFrom.SHOW_form("Настройки тепловычислителя", new System.EventHandler(TV_settings_Click_OK));
            // Direct call so combo 1 matches the current mode as soon as the dialog shows, before
            // the user touches the mode combo.
            Edit_TV_settings_Combo_box_change(global_combo_box[0], e);
        }

        //Конструктор события изменения состояния комбо бокса.
        private void Edit_TV_settings_Combo_box_change(object sender, EventArgs e)
        {
            // The sender is combo 0 of the heat computer dialog.
            ComboBox comboBox = (ComboBox)sender;
            // Mode 0 disables the period with a placeholder. Mode 1 offers only minute periods and
            // keeps the previous choice. Mode 2 forces "5 сек" and locks it.
            if (comboBox.SelectedIndex == 0)
            {
                global_combo_box[1].Enabled = false;
                global_combo_box[1].Items.Clear();
                // This exact " --- " string, with spaces, is what TV_settings_Click_OK matches to
                // store a period of 1.
                global_combo_box[1].Items.Add(" --- ");
                global_combo_box[1].SelectedIndex = global_combo_box[1].Items.Count - 1;
            }
            if (comboBox.SelectedIndex == 1)
            {
                // Saved before Clear, which drops the old items. For example, if "2 мин" was
                // selected, FindString finds it at index 1 in the new list.
                string currentSelectedText = global_combo_box[1].Text;
                global_combo_box[1].Enabled = true;
                global_combo_box[1].Items.Clear();
                global_combo_box[1].Items.Add("1 мин");
                global_combo_box[1].Items.Add("2 мин");
                global_combo_box[1].Items.Add("5 мин");
                global_combo_box[1].Items.Add("10 мин");
                // FindString returns -1 when the previous text is not in the new list, for example
                // "5 сек" or " --- ", and that leaves nothing selected.
                global_combo_box[1].SelectedIndex = global_combo_box[1].FindString(currentSelectedText);
            }
            if (comboBox.SelectedIndex == 2)
            {
                // Mode 2 allows only one period. TV_settings_Click_OK maps this item to 5.
                global_combo_box[1].Items.Clear();
                global_combo_box[1].Items.Add("5 сек");
                global_combo_box[1].SelectedIndex = global_combo_box[1].Items.Count - 1;
                // Disabled after the selection is set, so the locked "5 сек" is what the OK
                // handler reads.
                global_combo_box[1].Enabled = false;
            }
        }

        //Конструктор события нажатия кнопки ОК
        private void TV_settings_Click_OK(object sender, EventArgs e)
        {
            // Starts from the cached table, so fields this dialog does not touch keep their
            // values.
            Structures.LoadTable tmp = ModuleClass.LoadTable;
            // The mode index is stored as is. For example "Поверка" at index 2 stores 2.
            tmp.work_function = (byte)global_combo_box[0].SelectedIndex;
            // Maps by item text, not by index, because Edit_TV_settings_Combo_box_change rebuilds
            // this list per mode. " --- " (mode off) stores 1. If no case matches, the previous
            // time_integrirov stays.
            switch(global_combo_box[1].Items[global_combo_box[1].SelectedIndex] as string)
            {
                // Trace: mode 0 selects " --- ", which stores 1. ShowOptions has no case for 1, so
                // the period row then shows "---".
                case " --- ": tmp.time_integrirov = 1;break;
                case "5 сек": tmp.time_integrirov = 5; break;
                case "1 мин": tmp.time_integrirov = 60; break;
                case "2 мин": tmp.time_integrirov = 120; break;
                case "5 мин": tmp.time_integrirov = 300; break;
                case "10 мин": tmp.time_integrirov = 600; break;
            }
            // The indexes of combos 2 and 3 are the codes that ShowOptions decodes.
            tmp.CalcAverageTempPressure = (byte)global_combo_box[2].SelectedIndex;
            tmp.HeatSwitchWinterSummer = (byte)global_combo_box[3].SelectedIndex;
            // Only day and month come from the pickers. Time is zeroed and the year is always
            // stored as 14, and both readers of the date ignore the year anyway.
            tmp.StartHeatdate.Second = 0;
            tmp.StartHeatdate.Minute = 0;
            tmp.StartHeatdate.Hour = 0;
            // Day and month are cast to bytes. The picker's year is dropped.
            tmp.StartHeatdate.Day = (byte)global_date_time[0].Value.Day;
            tmp.StartHeatdate.Month = (byte)global_date_time[0].Value.Month;
            tmp.StartHeatdate.Year = 14;

            tmp.EndHeatdate.Second = 0;
            tmp.EndHeatdate.Minute = 0;
            tmp.EndHeatdate.Hour = 0;
            tmp.EndHeatdate.Day = (byte)global_date_time[1].Value.Day;
            tmp.EndHeatdate.Month = (byte)global_date_time[1].Value.Month;
            tmp.EndHeatdate.Year = 14;
            // Index 0..3 is stored as the input code.
            tmp.InputGPIO = (byte)global_combo_box[4].SelectedIndex;
            // Combo index 0..27 becomes day 1..28, so index 14 stores day 15. ShowOptions prints
            // the raw byte, so display and storage agree.
            tmp.DayToSaveInIntegralEveryMouthArxiv = (byte)(global_combo_box[5].SelectedIndex + 1);
            // Same +1 mapping for the monthly archive day: index 0 stores day 1.
            tmp.DayToSaveInMesyachnueArxiv = (byte)(global_combo_box[6].SelectedIndex + 1);

            // Stored back before sending, so the cached table holds exactly the values that were
            // sent.
            ModuleClass.LoadTable = tmp;
            // Called before SendData, the same as in every OK handler here.
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            byte[] temp = CONVERTS.StructuraToByte(tmp);
            // Passes the secret code as the third SendData argument only when
            // ModuleClass.IsSendSecretCode is set.
            byte sen = (byte)(ModuleClass.IsSendSecretCode ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            // Only this handler uses WriteSettingsTable with the load table. All other OK handlers
            // here send the non-secure table with WriteNewNotSecurityOptions.
            ModuleClass.DATAMANAGER.SendData(temp, (byte)EventNames.WriteSettingsTable, sen, 0x00, 0x00, 0x00);
        }
        #endregion

        #region Изменение настроек подключения к информационному центру(серверу) и ее обработка событий формы.
        //Изменение настроек подключения к информационному центру(серверу) и ее обработка событий формы.

        //Конструктор события начала изменения параметров подключения к информационному центру
        private void Change_INF_but_Click(object sender, EventArgs e)
        {
            if (ModuleClass.EditDataFrom != null) return;
            ModuleClass.EditDataFrom = new EditDataFrom();
            string[] list_input_data = new string[2];
            ModuleClass.EditDataFrom.ADD_label(Option_Connection_View.Items[0].SubItems[1].Text);
            // The address box is seeded from the row's value cell and given the limits 3 and 28.
            global_text_box[0] = ModuleClass.EditDataFrom.ADD_textbox(Option_Connection_View.Items[0].SubItems[2], 3, 28);
            ModuleClass.EditDataFrom.Change_type_input(0, 8, 3, 28);
            ModuleClass.EditDataFrom.ADD_label(Option_Connection_View.Items[1].SubItems[1].Text);
            // 1 and 65535 span every nonzero 16-bit port number.
            global_text_box[1] = ModuleClass.EditDataFrom.ADD_textbox(Option_Connection_View.Items[1].SubItems[2], 1, 65535);
            ModuleClass.EditDataFrom.ADD_label(Option_Connection_View.Items[2].SubItems[1].Text);
            // The login box is seeded with the login text currently shown in the row.
            global_text_box[2] = ModuleClass.EditDataFrom.ADD_pass_NEW_login(Option_Connection_View.Items[2].SubItems[2].Text, 3, 12);
            ModuleClass.EditDataFrom.ADD_label(Option_Connection_View.Items[3].SubItems[1].Text);
            // The password box starts empty because the stored password is never shown; OK writes
            // whatever is typed there.
            global_text_box[3] = ModuleClass.EditDataFrom.ADD_pass_NEW_login("", 3, 12);
            // INF_settings_Click_OK reads text boxes 0..3 in the order added here.
            ModuleClass.EditDataFrom.SHOW_form("Настройки доступа к иформационному центру", new System.EventHandler(INF_settings_Click_OK));
        }


        //Конструктор события нажатия кнопки ОК
        private void INF_settings_Click_OK(object sender, EventArgs e)
        {
            // Starts from the cached table. All four connection fields are rewritten from the
            // boxes, including the password when its box is left empty.
            Structures.NotSecurityOptionsTable tmp = ModuleClass.NotSecurityOptionsTable;
            // The byte widths 28, 6, 12 and 12 must match the fixed fields of the table and the
            // limits given to the dialog's text boxes.
            CONVERTS.GetFixedBytesFromAnsiString(global_text_box[0].Text, tmp.INF_IP, Structures.INF_IP_MAXLen);
            // The port is stored as text bytes in a fixed field, not as a number. For example
            // "8080" is written as the four characters.
            CONVERTS.GetFixedBytesFromAnsiString(global_text_box[1].Text, tmp.INF_port, Structures.INF_port_MAXLen);
            CONVERTS.GetFixedBytesFromAnsiString(global_text_box[2].Text, tmp.INF_Login, Structures.INF_Login_MAXLen);
            CONVERTS.GetFixedBytesFromAnsiString(global_text_box[3].Text, tmp.INF_Password, Structures.INF_Password_MAXLen); 
            ModuleClass.NotSecurityOptionsTable = tmp;
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            byte[] temp = CONVERTS.StructuraToByte(tmp);
            // Sends the whole non-secure table, so cached GSM, Wi-Fi, Bluetooth and LoRa values go
            // with it.
            ModuleClass.DATAMANAGER.SendData(temp, (byte)EventNames.WriteNewNotSecurityOptions, 0x00, 0x00, 0x00, 0x00);
        }


        #endregion

        #region Изменение настроек WiFi модуля и ее обработка событий формы.
        //Изменение настроек WiFi модуля и ее обработка событий формы.

        //Конструктор события начала изменения параметров WiFi модуля
        private void Change_WiFi_but_Click(object sender, EventArgs e)
        {
            if (ModuleClass.EditDataFrom != null) return;

            // 13 slots, though only up to 3 are filled here; the channel list is built separately.
            string[] list_input_data = new string[13];
            ModuleClass.EditDataFrom = new EditDataFrom();
            ModuleClass.EditDataFrom.ADD_label(OptionWiFiView.Items[0].SubItems[1].Text);
            list_input_data[0] = "Выключен";
            list_input_data[1] = "Устройство";
            list_input_data[2] = "Точка доступа (EspNow)";
            // Index 0..2 becomes switch_WiFi_modul, matching the codes ShowNotSecurityOptions
            // decodes.
            global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 3, false, OptionWiFiView.Items[0].SubItems[2]);
            global_combo_box[0].SelectedIndexChanged += new EventHandler(WiFi_Combo_box_change);
            ModuleClass.EditDataFrom.ADD_label(OptionWiFiView.Items[1].SubItems[1].Text);
            list_input_data[0] = "От внешнего питания";
            list_input_data[1] = "От внутреннего и внешнего питания";
            global_combo_box[1] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 2, false, OptionWiFiView.Items[1].SubItems[2]);
            // The returned label is kept so the change handler can rename this field per mode.
            global_Label[0] = ModuleClass.EditDataFrom.ADD_label(OptionWiFiView.Items[2].SubItems[1].Text);
            // Created with no items; WiFi_Combo_box_change fills it for the selected mode.
            global_combo_box[2] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 0, false, OptionWiFiView.Items[2].SubItems[2]);
            ModuleClass.EditDataFrom.ADD_label(OptionWiFiView.Items[3].SubItems[1].Text);
            // Seeded from the SSID row, which in EspNow mode already shows the serial-based name.
            global_text_box[0] = ModuleClass.EditDataFrom.ADD_pass_NEW_login(OptionWiFiView.Items[3].SubItems[2].Text, 1, 28);
            ModuleClass.EditDataFrom.ADD_label(OptionWiFiView.Items[4].SubItems[1].Text);
            // Starts empty, like the server password. OK writes whatever is typed here in device
            // and EspNow modes.
            global_text_box[1] = ModuleClass.EditDataFrom.ADD_pass_NEW_login("", 8, 12);
            ModuleClass.EditDataFrom.SHOW_form("Настройка Wi-Fi модуля", new System.EventHandler(WiFi_settings_Click_OK));
            WiFi_Combo_box_change(global_combo_box[0], e);
            // Must run after WiFi_Combo_box_change, because that call repopulates the items this
            // searches.
            global_combo_box[2].SelectedIndex = global_combo_box[2].FindString(OptionWiFiView.Items[2].SubItems[2].Text);
        }

        //Конструктор события изменения состояния комбо бокса.
        private void WiFi_Combo_box_change(object sender, EventArgs e)
        {
            // Read only for the serial number in the EspNow SSID.
            Structures.LoadTable LoadTable = ModuleClass.LoadTable;
            ComboBox comboBox = (ComboBox)sender;
            switch (comboBox.SelectedIndex)
            {
                case 1:
                    global_combo_box[1].Enabled = true;
                    // Removes the "---" that the off branch appended, but only while it is still
                    // the selected text.
                    if (global_combo_box[1].Text == "---") global_combo_box[1].Items.RemoveAt(global_combo_box[1].Items.Count - 1); 
                    global_Label[0].Text = "Расписание";
                    global_combo_box[2].Enabled = true;
                    // Rebuilt in schedule code order 0..6, which WiFi_settings_Click_OK stores as
                    // the index.
                    global_combo_box[2].Items.Clear();
                    global_combo_box[2].Items.Add("В 24:00");
                    global_combo_box[2].Items.Add("В 24:00, 7:00");
                    global_combo_box[2].Items.Add("В 24:00, 7:00, 12:00");
                    global_combo_box[2].Items.Add("В 24:00, 7:00, 16:00");
                    global_combo_box[2].Items.Add("В 24:00, 7:00, 12:00, 16:00");
                    global_combo_box[2].Items.Add("В 24:00, 7:00, 12:00, 16:00, 20:00");
                    global_combo_box[2].Items.Add("Каждый час");
                    global_text_box[0].Enabled = true;
                    global_text_box[1].Enabled = true;

                    break;
                case 2:
                    global_combo_box[1].Enabled = true;
                    if (global_combo_box[1].Text == "---") global_combo_box[1].Items.RemoveAt(global_combo_box[1].Items.Count - 1);
                    global_Label[0].Text = "Канал";
                    global_combo_box[2].Enabled = true;
                    global_combo_box[2].Items.Clear();
                    // Channels "1".."13" sit at indexes 0..12. For example channel 6 is index 5.
                    for (int i = 1; i <= 13; i++) global_combo_box[2].Items.Add(i.ToString());
                    global_text_box[0].Enabled = false;
                    // The SSID box is locked to the serial-based name. WiFi_settings_Click_OK does
                    // not write the SSID in mode 2.
                    global_text_box[0].Text = "Obtatix ser.N " + LoadTable.Serial_number.ToString();
                    global_text_box[1].Enabled = true;
                    break;
                default:
                    global_combo_box[1].Enabled = false;
                    // Unlike combo 2, the power combo is not cleared, so its real entries stay for
                    // when the module is switched back on.
                    global_combo_box[1].Items.Add("---");
                    global_combo_box[1].SelectedIndex = global_combo_box[1].Items.Count - 1;
                    global_combo_box[2].Enabled = false;
                    // Unlike the power combo, the schedule/channel combo is cleared, because both
                    // modes rebuild it anyway.
                    global_combo_box[2].Items.Clear();
                    global_combo_box[2].Items.Add("---");
                    global_combo_box[2].SelectedIndex = global_combo_box[2].Items.Count - 1;
                    global_text_box[0].Enabled = false;
                    // The boxes are emptied, but WiFi_settings_Click_OK writes nothing in mode 0,
                    // so the stored SSID and password are not overwritten with these empty texts.
                    global_text_box[0].Text = "";
                    global_text_box[1].Enabled = false;
                    global_text_box[1].Text = "";
                    break;
            }
        }

        //Конструктор события нажатия кнопки ОК
        private void WiFi_settings_Click_OK(object sender, EventArgs e)
        {
            // Starts from the cached table, so fields not written in the chosen mode keep their
            // values.
            Structures.NotSecurityOptionsTable tmp = ModuleClass.NotSecurityOptionsTable;
            tmp.switch_WiFi_modul = (byte)global_combo_box[0].SelectedIndex;
            // In mode 0 only the switch changes, and power mode, schedule, SSID and password keep
            // their previous values.
            switch (tmp.switch_WiFi_modul)
            {
                // Device mode writes power, schedule, SSID and password.
                case 1:
                    tmp.WiFi_powermode = (byte)global_combo_box[1].SelectedIndex;
                    tmp.WiFi_timeconnect = (byte)global_combo_box[2].SelectedIndex;
                    CONVERTS.GetFixedBytesFromAnsiString(global_text_box[0].Text, tmp.WiFi_ssid, Structures.WiFi_ssid_MAXLen);
                    CONVERTS.GetFixedBytesFromAnsiString(global_text_box[1].Text, tmp.WiFi_Password, Structures.WiFi_Password_MAXLen);
                break;
                case 2:
                    // EspNow mode writes power, channel and password. The stored SSID field is
                    // left as it was.
                    tmp.WiFi_powermode = (byte)global_combo_box[1].SelectedIndex;
                    // Index 0..12 becomes channel 1..13.
                    tmp.EspNow_chenal = (byte)(global_combo_box[2].SelectedIndex + 1);
                    CONVERTS.GetFixedBytesFromAnsiString(global_text_box[1].Text, tmp.WiFi_Password, Structures.WiFi_Password_MAXLen);
                break;
            }
            // The cache is replaced before sending, as in the other non-secure OK handlers.
            ModuleClass.NotSecurityOptionsTable = tmp;
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            byte[] temp = CONVERTS.StructuraToByte(tmp);
            ModuleClass.DATAMANAGER.SendData(temp, (byte)EventNames.WriteNewNotSecurityOptions, 0x00, 0x00, 0x00, 0x00);
        }

        #endregion

        #region Изменение настроек Bluetooth модуля и ее обработка событий формы.
        //Изменение настроек Bluetooth модуля и ее обработка событий формы.

        //Начало изменения параметров Bluetooth модуля
        private void Change_Bluetooth_but_Click(object sender, EventArgs e)
        {
            // Same single-dialog guard as the other groups.
            if (ModuleClass.EditDataFrom != null) return;
            string[] list_input_data = new string[2];
            ModuleClass.EditDataFrom = new EditDataFrom();
            ModuleClass.EditDataFrom.ADD_label(OptionBluetoothView.Items[0].SubItems[1].Text);
            list_input_data[0] = "Выключен";
            list_input_data[1] = "Включен";
            // Items in code order: index 0 off, index 1 on.
            global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 2, false, OptionBluetoothView.Items[0].SubItems[2]);
            ModuleClass.EditDataFrom.SHOW_form("Настройка Bluetooth модуля", new System.EventHandler(Bluetooth_settings_Click_OK));
        }


        //Нажатия кнопки ОК
        private void Bluetooth_settings_Click_OK(object sender, EventArgs e)
        {
            Structures.NotSecurityOptionsTable tmp = ModuleClass.NotSecurityOptionsTable;
            // Index 0 or 1 is stored. ShowNotSecurityOptions treats only 1 as on.
            tmp.switch_Bluetooth_modul = (byte)global_combo_box[0].SelectedIndex;
            ModuleClass.NotSecurityOptionsTable = tmp;
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            byte[] temp = CONVERTS.StructuraToByte(tmp);
            // Sends the whole non-secure table, not only the Bluetooth switch.
            ModuleClass.DATAMANAGER.SendData(temp, (byte)EventNames.WriteNewNotSecurityOptions, 0x00, 0x00, 0x00, 0x00);
        }


        #endregion

        #region Изменение настроек LoRa модуля и ее обработка событий формы.
        //Изменение настроек LoRa модуля и ее обработка событий формы.

        private void Change_LoRa_but_Click(object sender, EventArgs e)
        {
            // Same single-dialog guard as the other groups.
            if (ModuleClass.EditDataFrom != null) return;
            string[] list_input_data = new string[2];
            ModuleClass.EditDataFrom = new EditDataFrom();
            ModuleClass.EditDataFrom.ADD_label(OptionLoRaView.Items[0].SubItems[1].Text);
            list_input_data[0] = "Выключен";
            list_input_data[1] = "Включен";
            // Items in code order: index 0 off, index 1 on.
            global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(list_input_data, 2, false, OptionLoRaView.Items[0].SubItems[2]);
            ModuleClass.EditDataFrom.SHOW_form("Настройка LoRa модуля", new System.EventHandler(LoRa_settings_Click_OK));
        }


        //Конструктор события нажатия кнопки ОК
        private void LoRa_settings_Click_OK(object sender, EventArgs e)
        {
            Structures.NotSecurityOptionsTable tmp = ModuleClass.NotSecurityOptionsTable;
            // Index 0 or 1 is stored. ShowNotSecurityOptions treats only 1 as on.
            tmp.switch_LoRa_modul = (byte)global_combo_box[0].SelectedIndex;
            ModuleClass.NotSecurityOptionsTable = tmp;
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            byte[] temp = CONVERTS.StructuraToByte(tmp);
            // Sends the whole non-secure table, not only the LoRa switch.
            ModuleClass.DATAMANAGER.SendData(temp, (byte)EventNames.WriteNewNotSecurityOptions, 0x00, 0x00, 0x00, 0x00);
        }


        #endregion

        #region МУСОР
        /// <summary>
        /// Designer container. Nothing in this form adds to it, so it stays null unless set
        /// elsewhere.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the container only when disposing is true and it exists. The child controls are
        /// disposed through base.Dispose as part of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the list items here fixes the row indexes used by ShowOptions,
        /// ShowNotSecurityOptions and the edit dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Адрес сервера",
            ""}, 8);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Порт сервера",
            ""}, 8);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Логин",
            ""}, 8);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Пароль",
            ""}, 8);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "GSM передатчик",
            "Отключен"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Режим ожидания",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Расписание подключения",
            ""}, 8);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Режим работы",
            "Нормальный"}, 8);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Период измерения",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Расчет средних значений",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Переход на летнее/зимнее время",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Зимнее время (отопительный сезон)",
            "С 1 Октября по 1 Апреля"}, -1);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Дискретный канал входа (IN)",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "День записи интеграл. помесячного архива",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "День записи месячного архива",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Wi-Fi модуль",
            "Отключен"}, -1);
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Режим работы",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Расписание подключения",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Точка доступа (SSID)",
            ""}, 8);
            System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Пароль",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Bluetooth модуль",
            "Отключен"}, -1);
            System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "LoRa модуль",
            "Отключен"}, -1);
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.Option_Connection_View = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.panel6 = new System.Windows.Forms.Panel();
            this.Change_INF_but = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.OptionGSMView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel7 = new System.Windows.Forms.Panel();
            this.Change_GSM_but = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.Option_TV_View = new System.Windows.Forms.ListView();
            this.columnHeader61 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader62 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader63 = new System.Windows.Forms.ColumnHeader();
            this.panel10 = new System.Windows.Forms.Panel();
            this.Change_TV_but = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OptionWiFiView = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Change_WiFi_but = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.OptionBluetoothView = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Change_Bluetooth_but = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.OptionLoRaView = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Change_LoRa_but = new System.Windows.Forms.Button();
            this.groupBox13.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Option_Connection_View);
            this.groupBox13.Controls.Add(this.panel6);
            this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox13.Location = new System.Drawing.Point(3, 311);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox13.Size = new System.Drawing.Size(523, 127);
            this.groupBox13.TabIndex = 36;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Подключение к информационному центру (серверу)";
            // 
            // Option_Connection_View
            // 
            this.Option_Connection_View.BackgroundImageTiled = true;
            this.Option_Connection_View.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.Option_Connection_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Option_Connection_View.FullRowSelect = true;
            this.Option_Connection_View.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Option_Connection_View.HideSelection = false;
            listViewItem1.ToolTipText = "0";
            listViewItem2.ToolTipText = "1";
            listViewItem3.ToolTipText = "2";
            listViewItem4.ToolTipText = "3";
            this.Option_Connection_View.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.Option_Connection_View.Location = new System.Drawing.Point(6, 16);
            this.Option_Connection_View.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Option_Connection_View.MultiSelect = false;
            this.Option_Connection_View.Name = "Option_Connection_View";
            this.Option_Connection_View.Size = new System.Drawing.Size(511, 84);
            this.Option_Connection_View.TabIndex = 35;
            this.Option_Connection_View.TileSize = new System.Drawing.Size(1, 1);
            this.Option_Connection_View.UseCompatibleStateImageBehavior = false;
            this.Option_Connection_View.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "";
            this.columnHeader11.Width = 1;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Имя";
            this.columnHeader12.Width = 179;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Параметр";
            this.columnHeader13.Width = 192;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.Change_INF_but);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(6, 100);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(511, 21);
            this.panel6.TabIndex = 34;
            // 
            // Change_INF_but
            // 
            this.Change_INF_but.Dock = System.Windows.Forms.DockStyle.Right;
            this.Change_INF_but.Location = new System.Drawing.Point(250, 0);
            this.Change_INF_but.Name = "Change_INF_but";
            this.Change_INF_but.Size = new System.Drawing.Size(261, 21);
            this.Change_INF_but.TabIndex = 34;
            this.Change_INF_but.Text = "Изменить параметры подключения к серверу";
            this.Change_INF_but.UseVisualStyleBackColor = true;
            this.Change_INF_but.Click += new System.EventHandler(this.Change_INF_but_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.OptionGSMView);
            this.groupBox14.Controls.Add(this.panel7);
            this.groupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox14.Location = new System.Drawing.Point(3, 198);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox14.Size = new System.Drawing.Size(523, 111);
            this.groupBox14.TabIndex = 33;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "GSM передатчик";
            // 
            // OptionGSMView
            // 
            this.OptionGSMView.BackgroundImageTiled = true;
            this.OptionGSMView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.OptionGSMView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionGSMView.FullRowSelect = true;
            this.OptionGSMView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.OptionGSMView.HideSelection = false;
            listViewItem7.ToolTipText = "2";
            this.OptionGSMView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem5,
            listViewItem6,
            listViewItem7});
            this.OptionGSMView.Location = new System.Drawing.Point(6, 16);
            this.OptionGSMView.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.OptionGSMView.MultiSelect = false;
            this.OptionGSMView.Name = "OptionGSMView";
            this.OptionGSMView.Size = new System.Drawing.Size(511, 68);
            this.OptionGSMView.TabIndex = 35;
            this.OptionGSMView.TileSize = new System.Drawing.Size(1, 1);
            this.OptionGSMView.UseCompatibleStateImageBehavior = false;
            this.OptionGSMView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 1;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Имя";
            this.columnHeader2.Width = 177;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Параметр";
            this.columnHeader3.Width = 192;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.Change_GSM_but);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(6, 84);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(511, 21);
            this.panel7.TabIndex = 34;
            // 
            // Change_GSM_but
            // 
            this.Change_GSM_but.Dock = System.Windows.Forms.DockStyle.Right;
            this.Change_GSM_but.Location = new System.Drawing.Point(250, 0);
            this.Change_GSM_but.Name = "Change_GSM_but";
            this.Change_GSM_but.Size = new System.Drawing.Size(261, 21);
            this.Change_GSM_but.TabIndex = 34;
            this.Change_GSM_but.Text = "Изменить параметры GSM передатчика";
            this.Change_GSM_but.UseVisualStyleBackColor = true;
            this.Change_GSM_but.Click += new System.EventHandler(this.Change_GSM_but_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.Option_TV_View);
            this.groupBox15.Controls.Add(this.panel10);
            this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox15.Location = new System.Drawing.Point(3, 2);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox15.Size = new System.Drawing.Size(523, 194);
            this.groupBox15.TabIndex = 40;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Тепловычислитель";
            // 
            // Option_TV_View
            // 
            this.Option_TV_View.BackgroundImageTiled = true;
            this.Option_TV_View.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader61,
            this.columnHeader62,
            this.columnHeader63});
            this.Option_TV_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Option_TV_View.FullRowSelect = true;
            this.Option_TV_View.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Option_TV_View.HideSelection = false;
            listViewItem8.ToolTipText = "1";
            this.Option_TV_View.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15});
            this.Option_TV_View.Location = new System.Drawing.Point(6, 16);
            this.Option_TV_View.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.Option_TV_View.MultiSelect = false;
            this.Option_TV_View.Name = "Option_TV_View";
            this.Option_TV_View.Size = new System.Drawing.Size(511, 151);
            this.Option_TV_View.TabIndex = 35;
            this.Option_TV_View.TileSize = new System.Drawing.Size(1, 1);
            this.Option_TV_View.UseCompatibleStateImageBehavior = false;
            this.Option_TV_View.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader61
            // 
            this.columnHeader61.Text = "";
            this.columnHeader61.Width = 1;
            // 
            // columnHeader62
            // 
            this.columnHeader62.Text = "Имя";
            this.columnHeader62.Width = 240;
            // 
            // columnHeader63
            // 
            this.columnHeader63.Text = "Параметр";
            this.columnHeader63.Width = 250;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.Change_TV_but);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(6, 167);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(511, 21);
            this.panel10.TabIndex = 34;
            // 
            // Change_TV_but
            // 
            this.Change_TV_but.Dock = System.Windows.Forms.DockStyle.Right;
            this.Change_TV_but.Location = new System.Drawing.Point(250, 0);
            this.Change_TV_but.Name = "Change_TV_but";
            this.Change_TV_but.Size = new System.Drawing.Size(261, 21);
            this.Change_TV_but.TabIndex = 34;
            this.Change_TV_but.Text = "Изменить параметры тепловычислителя";
            this.Change_TV_but.UseVisualStyleBackColor = true;
            this.Change_TV_but.Click += new System.EventHandler(this.Change_TV_but_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OptionWiFiView);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(3, 440);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox1.Size = new System.Drawing.Size(523, 145);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wi-Fi модуль";
            // 
            // OptionWiFiView
            // 
            this.OptionWiFiView.BackgroundImageTiled = true;
            this.OptionWiFiView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.OptionWiFiView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionWiFiView.FullRowSelect = true;
            this.OptionWiFiView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.OptionWiFiView.HideSelection = false;
            listViewItem19.ToolTipText = "2";
            this.OptionWiFiView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem16,
            listViewItem17,
            listViewItem18,
            listViewItem19,
            listViewItem20});
            this.OptionWiFiView.Location = new System.Drawing.Point(6, 16);
            this.OptionWiFiView.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.OptionWiFiView.MultiSelect = false;
            this.OptionWiFiView.Name = "OptionWiFiView";
            this.OptionWiFiView.Size = new System.Drawing.Size(511, 102);
            this.OptionWiFiView.TabIndex = 35;
            this.OptionWiFiView.TileSize = new System.Drawing.Size(1, 1);
            this.OptionWiFiView.UseCompatibleStateImageBehavior = false;
            this.OptionWiFiView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 1;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Имя";
            this.columnHeader5.Width = 177;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Параметр";
            this.columnHeader6.Width = 250;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Change_WiFi_but);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(6, 118);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(511, 21);
            this.panel1.TabIndex = 34;
            // 
            // Change_WiFi_but
            // 
            this.Change_WiFi_but.Dock = System.Windows.Forms.DockStyle.Right;
            this.Change_WiFi_but.Location = new System.Drawing.Point(250, 0);
            this.Change_WiFi_but.Name = "Change_WiFi_but";
            this.Change_WiFi_but.Size = new System.Drawing.Size(261, 21);
            this.Change_WiFi_but.TabIndex = 34;
            this.Change_WiFi_but.Text = "Изменить параметры Wi-Fi модуля";
            this.Change_WiFi_but.UseVisualStyleBackColor = true;
            this.Change_WiFi_but.Click += new System.EventHandler(this.Change_WiFi_but_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.OptionBluetoothView);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(532, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox2.Size = new System.Drawing.Size(483, 82);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bluetooth модуль";
            // 
            // OptionBluetoothView
            // 
            this.OptionBluetoothView.BackgroundImageTiled = true;
            this.OptionBluetoothView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.OptionBluetoothView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionBluetoothView.FullRowSelect = true;
            this.OptionBluetoothView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.OptionBluetoothView.HideSelection = false;
            this.OptionBluetoothView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem21});
            this.OptionBluetoothView.Location = new System.Drawing.Point(6, 16);
            this.OptionBluetoothView.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.OptionBluetoothView.MultiSelect = false;
            this.OptionBluetoothView.Name = "OptionBluetoothView";
            this.OptionBluetoothView.Size = new System.Drawing.Size(471, 39);
            this.OptionBluetoothView.TabIndex = 35;
            this.OptionBluetoothView.TileSize = new System.Drawing.Size(1, 1);
            this.OptionBluetoothView.UseCompatibleStateImageBehavior = false;
            this.OptionBluetoothView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 1;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Имя";
            this.columnHeader8.Width = 177;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Параметр";
            this.columnHeader9.Width = 180;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Change_Bluetooth_but);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(6, 55);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(471, 21);
            this.panel2.TabIndex = 34;
            // 
            // Change_Bluetooth_but
            // 
            this.Change_Bluetooth_but.Dock = System.Windows.Forms.DockStyle.Right;
            this.Change_Bluetooth_but.Location = new System.Drawing.Point(210, 0);
            this.Change_Bluetooth_but.Name = "Change_Bluetooth_but";
            this.Change_Bluetooth_but.Size = new System.Drawing.Size(261, 21);
            this.Change_Bluetooth_but.TabIndex = 34;
            this.Change_Bluetooth_but.Text = "Изменить параметры Bluetooth модуля";
            this.Change_Bluetooth_but.UseVisualStyleBackColor = true;
            this.Change_Bluetooth_but.Click += new System.EventHandler(this.Change_Bluetooth_but_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.OptionLoRaView);
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(532, 85);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox3.Size = new System.Drawing.Size(483, 76);
            this.groupBox3.TabIndex = 43;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "LoRa модуль";
            // 
            // OptionLoRaView
            // 
            this.OptionLoRaView.BackgroundImageTiled = true;
            this.OptionLoRaView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader14,
            this.columnHeader15});
            this.OptionLoRaView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionLoRaView.FullRowSelect = true;
            this.OptionLoRaView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.OptionLoRaView.HideSelection = false;
            this.OptionLoRaView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem22});
            this.OptionLoRaView.Location = new System.Drawing.Point(6, 16);
            this.OptionLoRaView.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.OptionLoRaView.MultiSelect = false;
            this.OptionLoRaView.Name = "OptionLoRaView";
            this.OptionLoRaView.Size = new System.Drawing.Size(471, 33);
            this.OptionLoRaView.TabIndex = 35;
            this.OptionLoRaView.TileSize = new System.Drawing.Size(1, 1);
            this.OptionLoRaView.UseCompatibleStateImageBehavior = false;
            this.OptionLoRaView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "";
            this.columnHeader10.Width = 1;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Имя";
            this.columnHeader14.Width = 177;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Параметр";
            this.columnHeader15.Width = 180;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.Change_LoRa_but);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(6, 49);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(471, 21);
            this.panel3.TabIndex = 34;
            // 
            // Change_LoRa_but
            // 
            this.Change_LoRa_but.Dock = System.Windows.Forms.DockStyle.Right;
            this.Change_LoRa_but.Location = new System.Drawing.Point(210, 0);
            this.Change_LoRa_but.Name = "Change_LoRa_but";
            this.Change_LoRa_but.Size = new System.Drawing.Size(261, 21);
            this.Change_LoRa_but.TabIndex = 34;
            this.Change_LoRa_but.Text = "Изменить параметры LoRa модуля";
            this.Change_LoRa_but.UseVisualStyleBackColor = true;
            this.Change_LoRa_but.Click += new System.EventHandler(this.Change_LoRa_but_Click);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1017, 603);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.groupBox15);
            this.Name = "OptionsForm";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.groupBox13.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
