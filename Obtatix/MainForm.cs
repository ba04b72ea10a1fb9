/*
 * The device window. Its constructor registers itself in ModuleClass.MAINFORM and creates every
 * form kept there. It embeds six of them as tab pages and builds the clock row, the information
 * and status panel and the bottom status line. The Show and Set methods display device data that
 * ModuleClass already holds. DisableAllButtonOnForms and EnableAllButtonOnForms lock and unlock
 * buttons across every page during a transfer. The RX and TX boxes are cleared by their own timers
 * 150 ms after they are enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obtatix.Forms;

namespace Obtatix
{
    /// <summary>
    /// The device window: the device's forms as pages, its clock, identification and status, and
    /// a status line with the link indicators.
    /// </summary>
    public unsafe class MainForm : Form
    {
        public TabControl PagesTabControl;
        public Label StatusLabel;
        public ProgressBar StatusProgressBar;
        public CheckBox RXstat;
        public CheckBox TXstat;
        /// <summary>
        /// Each timer clears its indicator and disables itself on the first tick, so it fires once
        /// per enabling.
        /// </summary>
        public Timer TimerRXstat;
        public Timer TimerTXstat;
        public Label DateTimeLabel;
        public DateTimePicker NewDateTimePicker;
        public Button SetDateTimeButton;
        public ListView InformationView;
        public ListView StatusView;

        Converts CONVERTS = new Converts();

        public MainForm()
        {
            // Set before any form is created, so each form constructed below already finds this
            // window in ModuleClass.
            ModuleClass.MAINFORM = this;
            ModuleClass.PokazaniyaForm = new PokazaniyaForm();
            ModuleClass.MagazinForm = new MagazinForm();
            ModuleClass.AlgoritmsForm = new AlgoritmsForm();
            ModuleClass.OptionsForm = new OptionsForm();
            ModuleClass.DatchikiForm = new DatchikiForm();
            // The two terminals and the correction form are created but not added as pages here.
            ModuleClass.ServiceFrom_GSMTerminal = new ServiceFrom_GSMTerminal();
            ModuleClass.ServiceForm_WIFITerminal = new ServiceForm_WIFITerminal();
            ModuleClass.ServiceForm_KorrectValues = new ServiceForm_KorrectValues();
            // ServiceForm is created after the forms it embeds.
            ModuleClass.ServiceForm = new ServiceForm();

            PagesTabControl = new TabControl { Dock = DockStyle.Fill };
            AddPage("Показания", ModuleClass.PokazaniyaForm);
            AddPage("Архивы", ModuleClass.MagazinForm);
            AddPage("Подсистемы учета", ModuleClass.AlgoritmsForm);
            AddPage("Настройки", ModuleClass.OptionsForm);
            AddPage("Датчики", ModuleClass.DatchikiForm);
            AddPage("Сервис", ModuleClass.ServiceForm);

            DateTimeLabel = new Label { AutoSize = true, Text = "Дата и время: ---", Padding = new Padding(0, 6, 12, 0) };
            NewDateTimePicker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm:ss", Width = 150 };
            SetDateTimeButton = new Button { Text = "Установить дату и время", AutoSize = true };
            SetDateTimeButton.Click += SetDateTimeButton_Click;
            FlowLayoutPanel clock = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            clock.Controls.AddRange(new Control[] { DateTimeLabel, NewDateTimePicker, SetDateTimeButton });

            InformationView = NewView("Информация");
            StatusView = NewView("Состояние");
            Panel info = new Panel { Dock = DockStyle.Right, Width = 330 };
            // Within the panel, StatusView is added first, so it fills what the 200-pixel
            // InformationView at the top leaves.
            StatusView.Dock = DockStyle.Fill;
            InformationView.Dock = DockStyle.Top;
            InformationView.Height = 200;
            info.Controls.Add(StatusView);
            info.Controls.Add(InformationView);

            StatusLabel = new Label { AutoSize = true, Padding = new Padding(0, 4, 0, 0) };
            StatusProgressBar = new ProgressBar { Width = 160, Height = 18 };
            RXstat = new CheckBox { Text = "RX", AutoCheck = false, AutoSize = true };
            TXstat = new CheckBox { Text = "TX", AutoCheck = false, AutoSize = true };
            FlowLayoutPanel status = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 28 };
            status.Controls.AddRange(new Control[] { RXstat, TXstat, StatusProgressBar, StatusLabel });

            // 150 ms is how long an indicator stays checked after being enabled.
            TimerRXstat = new Timer { Interval = 150 };
            TimerRXstat.Tick += (s, e) => { RXstat.Checked = false; TimerRXstat.Enabled = false; };
            TimerTXstat = new Timer { Interval = 150 };
            TimerTXstat.Tick += (s, e) => { TXstat.Checked = false; TimerTXstat.Enabled = false; };

            // PagesTabControl is added first, so it docks last and fills the space left by the
            // info panel, clock row and status line.
            Controls.Add(PagesTabControl);
            Controls.Add(info);
            Controls.Add(clock);
            Controls.Add(status);
            Text = "Тепловычислитель";
            Size = new Size(1280, 800);
            FormClosed += MainForm_FormClosed;
        }

        /// <summary>
        /// Embeds a form as a page, as ServiceForm embeds its terminals.
        /// </summary>
        void AddPage(string caption, Form form)
        {
            // A Form must stop being top-level before it can be placed inside another control;
            // WinForms throws otherwise.
            form.TopLevel = false;
            form.Visible = true;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            TabPage page = new TabPage(caption);
            page.Controls.Add(form);
            PagesTabControl.TabPages.Add(page);
        }

        ListView NewView(string caption)
        {
            ListView view = new ListView { View = View.Details, FullRowSelect = true };
            view.Columns.Add(caption, 150);
            view.Columns.Add("Значение", 170);
            return view;
        }

        /// <summary>
        /// Closing the device window ends the program; a window replaced by a new connection
        /// (ModuleClass.MAINFORM no longer this one) does not.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the program only if this is the window ModuleClass currently holds.
            if (ModuleClass.MAINFORM == this) Application.Exit();
        }

        public void SetStatus(string text)
        {
            StatusLabel.Text = text;
        }

        public void ShowMessage(string text)
        {
            MessageBox.Show(this, text);
        }

        public void ShowDateTime(Structures.datetime datetime)
        {
            DateTimeLabel.Text = "Дата и время: " + string.Format("{0:00}.{1:00}.{2:0000} {3:00}:{4:00}:{5:00}",
                datetime.Day, datetime.Month, 2000 + datetime.Year, datetime.Hour, datetime.Minute, datetime.Second);
        }

        private void SetDateTimeButton_Click(object sender, EventArgs e)
        {
            DateTime value = NewDateTimePicker.Value;
            Structures.datetime DT = new Structures.datetime();
            // The year is stored minus 2000 in a byte. For example, 2025 becomes 25, and years
            // outside 2000..2255 wrap.
            DT.Year = (byte)(value.Year - 2000);
            DT.Month = (byte)value.Month;
            DT.Day = (byte)value.Day;
            DT.Hour = (byte)value.Hour;
            DT.Minute = (byte)value.Minute;
            DT.Second = (byte)value.Second;
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            SetStatus("Установка даты и времени...");
            // Sends all six fields with command 0x0019, flagged with the secret-code option when
            // set.
            ModuleClass.DATAMANAGER.SendData(CONVERTS.StructuraToByte(DT), 0x0019, Option1, 0, 0, 0);  //=> WriteDateTime
        }

        static void SetRows(ListView view, string[][] rows)
        {
            view.Items.Clear();
            // The view is replaced row by row, and each string array becomes one row.
            foreach (string[] row in rows)
                view.Items.Add(new ListViewItem(row));
        }

        public void ShowInformation()
        {
            Structures.IdentificationTable id = ModuleClass.IdentificationTable;
            Structures.LoadTable load = ModuleClass.LoadTable;
            // work_function indexes these names. Any value from 3 upward shows "---".
            string[] modes = { "Отключен", "Тепловычислитель", "Поверка" };
            SetRows(InformationView, new[]
            {
                new[] { "Устройство", CONVERTS.GetStringFromFixedBytes(id.ID_name, Structures.ID_name_Len) },
                new[] { "Серийный номер", load.Serial_number.ToString() },
                new[] { "Номер изм. платы", CONVERTS.GetStringFromFixedBytes(id.ID_METRO_serial_number, Structures.ID_METRO_serial_number_Len) },
                new[] { "Номер интерф. платы", CONVERTS.GetStringFromFixedBytes(id.ID_ITERF_serial_number, Structures.ID_ITERF_serial_number_Len) },
                new[] { "Версия ESP32", CONVERTS.GetStringFromFixedBytes(id.VersionESP32, Structures.VersionESP32_Len) },
                new[] { "Версия загрузчика", CONVERTS.GetStringFromFixedBytes(id.VersionBootLoader, Structures.VersionBootLoader_Len) },
                new[] { "Версия протокола", id.VersionProtocol.ToString() },
                new[] { "CRC метрологии", "0x" + id.METROLOGcrc.ToString("X4") },
                new[] { "Режим работы", load.work_function < modes.Length ? modes[load.work_function] : "---" },
            });
        }

        static string DateOf(Structures.datetime d)
        {
            // Month 0 marks an unset date and shows "---". Only the hour is shown, with minutes as
            // "00".
            return d.Month == 0 ? "---" : string.Format("{0:00}.{1:00}.{2:0000} {3:00}:00", d.Day, d.Month, 2000 + d.Year, d.Hour);
        }

        public void ShowStatus()
        {
            Structures.StatusTable st = ModuleClass.StatusTable;
            SetRows(StatusView, new[]
            {
                new[] { "Защита от записи", st.SwitchSaveButton != 0 ? "Установлена" : "Снята" },
                new[] { "Питание", st.PowerSource != 0 ? "Внешнее" : "Батарея" },
                new[] { "Заряд батареи", st.PowerAccumPercent + " %" },
                new[] { "Температура платы", st.TemperaturaCore.ToString("0.0") + " °C" },
                new[] { "Температура окр. среды", st.TemperaturaOkr.ToString("0.0") + " °C" },
                new[] { "Часовой архив", st.CountChasovueArxivZap + ": " + DateOf(st.StartChasovueMagazinZapDateTime) + " - " + DateOf(st.EndChasovueMagazinZapDateTime) },
                new[] { "Суточный архив", st.CountSytochnueArxivZap + ": " + DateOf(st.StartSytochnueMagazinZapDateTime) + " - " + DateOf(st.EndSytochnueMagazinZapDateTime) },
                new[] { "Месячный архив", st.CountMesyachnueArxivZap + ": " + DateOf(st.StartMesyachnueMagazinZapDateTime) + " - " + DateOf(st.EndMesyachnueMagazinZapDateTime) },
                new[] { "Интегр. суточный", st.CountIntegralEveryDayArxivZap + ": " + DateOf(st.StartIntegralEveryDayMagazinZapDateTime) + " - " + DateOf(st.EndIntegralEveryDayMagazinZapDateTime) },
                new[] { "Интегр. месячный", st.CountIntegralEveryMouthArxivZap + ": " + DateOf(st.StartIntegralEveryMouthMagazinZapDateTime) + " - " + DateOf(st.EndIntegralEveryMouthMagazinZapDateTime) },
                new[] { "Архив событий", st.CountEventsArxivZap + ": последнее " + DateOf(st.LastEventDateTime) },
            });
            // Sets the event count that ReadEventsButton_Click checks before reading the journal.
            ModuleClass.MagazinForm.CountEventsLabel.Text = st.CountEventsArxivZap.ToString();
        }

        /// <summary>
        /// Buttons whose state follows a running task of their own: the stops of the journal
        /// checks, saving the archives and the terminals.
        /// </summary>
        bool OwnsItsState(Control control)
        {
            // The GSM and WIFI terminals are matched as whole forms, so no button inside them is
            // touched either.
            return control == ModuleClass.ServiceForm.StopOfCheckMagazin || control == ModuleClass.ServiceForm.CheckMemory_stopCheck
                || control == ModuleClass.MagazinForm.SaveToFileButton
                || control == ModuleClass.ServiceFrom_GSMTerminal || control == ModuleClass.ServiceForm_WIFITerminal;
        }

        void SetButtons(Control parent, bool enabled)
        {
            foreach (Control control in parent.Controls)
            {
                // Skips both the control and everything inside it.
                if (OwnsItsState(control)) continue;
                // Only Buttons change state. Other controls are just searched for nested buttons,
                // to any depth.
                if (control is Button) control.Enabled = enabled;
                SetButtons(control, enabled);
            }
        }

        public void EnableAllButtonOnForms()
        {
            // Unlocks every button except those OwnsItsState names.
            SetButtons(this, true);
        }

        public void DisableAllButtonOnForms()
        {
            SetButtons(this, false);
        }
    }
}
