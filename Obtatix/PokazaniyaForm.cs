/*
 * Shows the readings of one metering subsystem on three tabs: current values, accumulated values
 * and primary measurements. PriparePokazViewFromConfigurationString parses the configuration
 * string into PodSystemsList and fills the combo box. Each change of choice redraws the current
 * and accumulated tabs from ModuleClass.TekyshieTable and SummarnueTable, listing only the
 * variables whose codes the chosen subsystem carries. Reading is a single request, 0x1E, through
 * DATAMANAGER: the button sends it once, and the check box repeats it on a timer. The primary tab
 * is drawn by ShowItemsAndGroupsForADSMeasurementPokaz from the table its caller passes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obtatix.Forms.Item;

namespace Obtatix
{
    /// <summary>
    /// Readings: current, accumulated and primary values of the chosen metering subsystem. The
    /// configuration string (ModuleClass.ConfigurationVaribleString) names each subsystem and the
    /// codes of its variables: for each subsystem its name (UTF-8, ending with a zero byte), the
    /// count of its codes and the codes. 0xA0 is the date and time, 0xA1 and 0xA2 the work and idle
    /// time; for variable i, 0x00+i temperature, 0x10+i pressure, 0x20+i volume flow, 0x60+i mass
    /// flow and 0x70+i thermal power are current values, and 0x30+i volume, 0x40+i mass and 0x50+i
    /// energy are accumulated values.
    /// </summary>
    public unsafe class PokazaniyaForm : Form
    {
        public ComboBox PodSystemComboBox;
        public ListView TekyshieView;
        public ListView SummView;
        public ListView PervichView;
        public Label NoDataInTekyshieLabel;
        public Label NoDataInNakoplenLabel;
        public Label TekyshieAlarmLabel;
        public CheckBox ReadValuesCheckBox;
        public Button ReadValuesButton;
        public Timer TimerReadValues;
        /// <summary>
        /// Rebuilt on each parse. Its index matches the combo box index and the subsystem's bit in
        /// avariya_contur.
        /// </summary>
        public List<PodSystemItem> PodSystemsList = new List<PodSystemItem>();

        /// <summary>
        /// These captions double as group headers: AddRow groups the rows by them, and timeED picks
        /// which of the first two heads the time rows.
        /// </summary>
        public string TekyshiePeremenDateAndTime_SEC_ed = "Дата и время (время работы в сек)";
        public string TekyshiePeremenDateAndTime_MIN_ed = "Дата и время (время работы в мин)";
        public string TekyshieTemperatura = "Температура";
        public string TekyshieDavlenie = "Давление";
        public string TekyshieObemnui_rasxod = "Объемный расход";
        public string TekyshieMassovui_rasxod = "Массовый расход";
        public string TekyshieEnergi = "Тепловая мощность";

        public PokazaniyaForm()
        {
            PodSystemComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            PodSystemComboBox.SelectedIndexChanged += PodSystemComboBox_SelectedIndexChanged;
            ReadValuesButton = new Button { Text = "Считать показания", AutoSize = true };
            ReadValuesButton.Click += ReadValuesButton_Click;
            ReadValuesCheckBox = new CheckBox { Text = "Непрерывное чтение", AutoSize = true };
            ReadValuesCheckBox.CheckedChanged += ReadValuesCheckBox_CheckedChanged;
            // This is a Windows Forms timer, so each tick runs ReadValues on the UI thread. It
            // calls ReadValues rather than the button handler, so the buttons are not disabled
            // again on every tick.
            TimerReadValues = new Timer { Interval = 3000 };
            TimerReadValues.Tick += (s, e) => ReadValues();
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            top.Controls.AddRange(new Control[] { new Label { Text = "Подсистема учета:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, PodSystemComboBox, ReadValuesButton, ReadValuesCheckBox });

            TekyshieView = NewView();
            SummView = NewView();
            PervichView = NewView();
            NoDataInTekyshieLabel = NewNoDataLabel();
            NoDataInNakoplenLabel = NewNoDataLabel();
            TekyshieAlarmLabel = new Label { Text = "Авария в подсистеме учета!", ForeColor = Color.Red, Dock = DockStyle.Top, Visible = false };

            TabControl pages = new TabControl { Dock = DockStyle.Fill };
            pages.TabPages.Add(NewPage("Текущие", TekyshieView, NoDataInTekyshieLabel, TekyshieAlarmLabel));
            pages.TabPages.Add(NewPage("Накопленные", SummView, NoDataInNakoplenLabel));
            pages.TabPages.Add(NewPage("Первичные", PervichView));
            // The filling control goes in first. Windows Forms docks the last-added control first,
            // so the top strip takes its 30 pixels and the tabs fill what remains; if the order
            // were reversed, the tabs would lie under the strip.
            Controls.Add(pages);
            Controls.Add(top);
        }

        static ListView NewView()
        {
            ListView view = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
            // An empty first column, 22 pixels wide; AddRow always puts an empty string in it.
            view.Columns.Add("", 22);
            view.Columns.Add("Имя", 235);
            view.Columns.Add("Значение", 213);
            view.Columns.Add("Единица измерения", 150);
            return view;
        }

        static Label NewNoDataLabel()
        {
            return new Label { Text = "Нет данных", TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Fill, Visible = false };
        }

        static TabPage NewPage(string caption, params Control[] controls)
        {
            TabPage page = new TabPage(caption);
            page.Controls.AddRange(controls);
            return page;
        }

        /// <summary>
        /// Reads the subsystems from the configuration string into PodSystemsList and lists their
        /// names in the combo box, keeping its choice where it still exists.
        /// </summary>
        public void PriparePokazViewFromConfigurationString(ComboBox PodSystemComboBox)
        {
            // Walks the records one after the other. Example: the bytes 0x41, 0x00, 0x02, 0xA0,
            // 0x10 give the name "A" (the bytes before the zero), configLen 2 and codes {0xA0,
            // 0x10}. Then pos = 1 + 2 + 2 = 5, the end of the array, so the loop stops.
            byte[] s = ModuleClass.ConfigurationVaribleString;
            PodSystemsList = new List<PodSystemItem>();
            int pos = 0;
            while (s != null && pos < s.Length)
            {
                int end = Array.IndexOf(s, (byte)0, pos);
                // Stops at trailing bytes that have no zero byte, or at a zero byte with no count
                // after it; such bytes give no subsystem.
                if (end < 0 || end + 1 >= s.Length) break;
                PodSystemItem item = new PodSystemItem();
                item.name = System.Text.Encoding.UTF8.GetString(s, pos, end - pos);
                item.configLen = s[end + 1];
                item.config = new byte[item.configLen];
                // When the count claims more codes than remain, only the remaining ones are copied
                // and the rest of config stays zero. pos then passes the end, so the loop ends.
                Array.Copy(s, end + 2, item.config, 0, Math.Min(item.configLen, s.Length - end - 2));
                PodSystemsList.Add(item);
                pos = end + 2 + item.configLen;
            }
            // The index is saved before Clear, which drops the selection. Setting SelectedIndex
            // afterwards raises SelectedIndexChanged, so the tabs redraw for the kept subsystem or
            // for the first one.
            int selected = PodSystemComboBox.SelectedIndex;
            PodSystemComboBox.Items.Clear();
            foreach (PodSystemItem item in PodSystemsList)
                PodSystemComboBox.Items.Add(item.name);
            if (PodSystemsList.Count > 0)
                PodSystemComboBox.SelectedIndex = (selected >= 0 && selected < PodSystemsList.Count) ? selected : 0;
        }

        private void PodSystemComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both tabs are drawn from the tables as they stand; nothing is read from the device
            // here.
            ShowPokazaniyaTable(TekyshieView, PodSystemComboBox.SelectedIndex, ModuleClass.TekyshieTable, NoDataInTekyshieLabel, TekyshieAlarmLabel,
                ModuleClass.TekyshieTable.timeED == 0 ? TekyshiePeremenDateAndTime_SEC_ed : TekyshiePeremenDateAndTime_MIN_ed,
                TekyshieTemperatura, TekyshieDavlenie, TekyshieObemnui_rasxod, TekyshieMassovui_rasxod, TekyshieEnergi);
            ShowSummarnueTable(SummView, PodSystemComboBox.SelectedIndex, ModuleClass.SummarnueTable, NoDataInNakoplenLabel);
        }

        static void AddRow(ListView View, string Group, string Name, string Value, string Unit)
        {
            // Finds the group by its header text. On first use it creates the group with the
            // header as its key as well, so all rows of one caption gather under one group.
            ListViewGroup group = null;
            foreach (ListViewGroup g in View.Groups)
                if (g.Header == Group) group = g;
            if (group == null) group = View.Groups.Add(Group, Group);
            View.Items.Add(new ListViewItem(new[] { "", Name, Value, Unit }, group));
        }

        /// <summary>
        /// Clears the view; true when PodSystem is one of the configuration string's subsystems,
        /// otherwise the no-data label shows instead.
        /// </summary>
        bool PripareView(ListView View, int PodSystem, Label NoDataLabel)
        {
            View.Items.Clear();
            View.Groups.Clear();
            // HasData only checks that the index names a subsystem, not that a table was read, so
            // a table that was never filled still shows rows of zeros.
            bool HasData = PodSystem >= 0 && PodSystem < PodSystemsList.Count;
            NoDataLabel.Visible = !HasData;
            View.Visible = HasData;
            return HasData;
        }

        static string DateOf(Structures.datetime d)
        {
            try
            {
                // Year holds the years after 2000. Out-of-range fields, such as month 0 in a
                // zeroed table, make DateTime throw, and the row then shows ---. The text follows
                // the current culture.
                return new DateTime(2000 + d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second).ToString();
            }
            catch
            {
                return "---";
            }
        }

        public void ShowPokazaniyaTable(ListView View, int PodSystem, Structures.PokazaniyaTable Table, Label NoDataLabel, Label AlarmLabel,
            string DateAndTimeCaption, string Temperatura, string Davlenie, string Obemnui_rasxod, string Massovui_rasxod, string Energi)
        {
            // Hidden first, so the alarm stays off when the subsystem index has no data.
            AlarmLabel.Visible = false;
            if (!PripareView(View, PodSystem, NoDataLabel)) return;
            // avariya_contur holds one bit per subsystem.
            AlarmLabel.Visible = ((Table.avariya_contur >> PodSystem) & 1) != 0;
            string TimeUnit = Table.timeED == 0 ? "сек" : "мин";
            foreach (byte code in PodSystemsList[PodSystem].config)
            {
                // The low nibble is the variable index and the high nibble is the kind. Code 0x23,
                // for example, falls in case 0x20 with i = 3 and adds row Gv4 from
                // obemnui_rasxod[3].
                int i = code & 0x0F;
                switch (code & 0xF0)
                {
                    // In this group only 0xA0 to 0xA2 add rows. Kinds with no case here, such as
                    // the accumulated 0x30 to 0x50, add none, so one code list serves both tabs.
                    case 0xA0:
                        if (code == 0xA0) AddRow(View, DateAndTimeCaption, "Показания на", DateOf(Table.date_time), "");
                        // Work and idle times are indexed by subsystem, not by the code's variable
                        // index; their unit follows timeED.
                        if (code == 0xA1) AddRow(View, DateAndTimeCaption, "Наработка", Table.timeWork[PodSystem].ToString(), TimeUnit);
                        if (code == 0xA2) AddRow(View, DateAndTimeCaption, "Простой", Table.timeNotWork[PodSystem].ToString(), TimeUnit);
                        break;
                    // Variable indices from 13 on (from 12 for thermal power) add no row.
                    case 0x00: if (i < 13) AddRow(View, Temperatura, "t" + (i + 1), Table.temperatura[i].ToString(), "°C"); break;
                    case 0x10: if (i < 13) AddRow(View, Davlenie, "P" + (i + 1), Table.davlenie[i].ToString(), "МПа"); break;
                    case 0x20: if (i < 13) AddRow(View, Obemnui_rasxod, "Gv" + (i + 1), Table.obemnui_rasxod[i].ToString(), "м3/ч"); break;
                    case 0x60: if (i < 13) AddRow(View, Massovui_rasxod, "Gm" + (i + 1), Table.massovui_rasxod[i].ToString(), "т/ч"); break;
                    case 0x70: if (i < 12) AddRow(View, Energi, "Q" + (i + 1), Table.energi[i].ToString(), "Гкал/ч"); break;
                }
            }
        }

        public void ShowSummarnueTable(ListView View, int PodSystem, Structures.SummarnueTable Table, Label NoDataLabel)
        {
            ShowItemsAndGroupsForSummarnuePokaz(View, PodSystem, Table, NoDataLabel);
        }

        /// <summary>
        /// Lists the editable accumulated values of the subsystem in the order of its codes, as
        /// ServiceForm_KorrectValues.SetValuesButton_Click reads them back.
        /// </summary>
        public void ShowItemsAndGroupsForSummarnuePokaz(ListView View, int PodSystem, Structures.SummarnueTable Table, Label NoDataLabel)
        {
            if (!PripareView(View, PodSystem, NoDataLabel)) return;
            foreach (byte code in PodSystemsList[PodSystem].config)
            {
                int i = code & 0x0F;
                // The rows keep the order of the codes. On this tab the time rows are always in
                // hours.
                if (code == 0xA0) AddRow(View, "Время и дата", "Показания на", DateOf(Table.date_time), "");
                else if (code == 0xA1) AddRow(View, "Время и дата", "Наработка (ВН)", Table.timeWork[PodSystem].ToString(), "час");
                else if (code == 0xA2) AddRow(View, "Время и дата", "Простой (ВП)", Table.timeNotWork[PodSystem].ToString(), "час");
                else if ((code & 0xF0) == 0x30 && i < 13) AddRow(View, "Объем", "V" + (i + 1), Table.volume[i].ToString(), "м3");
                else if ((code & 0xF0) == 0x40 && i < 13) AddRow(View, "Масса", "M" + (i + 1), Table.massa[i].ToString(), "т");
                else if ((code & 0xF0) == 0x50 && i < 12) AddRow(View, "Энергия", "Q" + (i + 1), Table.energi[i].ToString(), "Гкал");
            }
        }

        /// <summary>
        /// Unlike the other tabs, this one ignores the subsystem and the no-data label. It always
        /// lists 36 rows: 3 supply rows, 9 resistances, 8 currents, 8 pulse counts and 8 line
        /// states.
        /// </summary>
        public void ShowItemsAndGroupsForADSMeasurementPokaz(ListView View, Structures.ADSMeasurementdata Table)
        {
            string[] Line = { "Норма", "Обрыв", "Замыкание" };
            View.Items.Clear();
            View.Groups.Clear();
            AddRow(View, "Питание", "Напряжение питания", Table.power_ADS.ToString(), "В");
            AddRow(View, "Питание", "Напряжение батареи", Table.power_battery_3_6V.ToString(), "В");
            AddRow(View, "Питание", "Температура платы", Table.temperatura_ADS.ToString(), "°C");
            // The ninth resistance, index 8, is labelled Rokr rather than R9.
            for (int i = 0; i < 9; i++)
                AddRow(View, "Сопротивление", i < 8 ? "R" + (i + 1) : "Rokr", Table.canals_resistance[i].ToString(), "Ом");
            for (int i = 0; i < 8; i++)
                AddRow(View, "Ток", "I" + (i + 1), Table.canals_current[i].ToString(), "мА");
            for (int i = 0; i < 8; i++)
                AddRow(View, "Импульсы", "N" + (i + 1), Table.CountImpuls[i].ToString(), "");
            for (int i = 0; i < 8; i++)
            {
                byte status = Table.temperatura_statusLine[i];
                // Status values 0, 1 and 2 map to the names in Line; any other value shows as its
                // number, so 5 shows as "5".
                AddRow(View, "Состояние линий", "t" + (i + 1), status < Line.Length ? Line[status] : status.ToString(), "");
            }
        }

        /// <summary>
        /// Reads the current, accumulated and primary values and the status again.
        /// </summary>
        public void ReadValuesButton_Click(object sender, EventArgs e)
        {
            // Disables the buttons across the forms. Within this form, only unticking the check
            // box enables them again.
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            ReadValues();
        }

        void ReadValues()
        {
            // The tabs are not redrawn here; they change only when SelectedIndexChanged fires or a
            // Show method is called.
            ModuleClass.MAINFORM.SetStatus("Загрузка показаний...");
            ModuleClass.DATAMANAGER.SendData(null, 0x1E, 0x00, 0x00, 0x00, 0x00);  //=> ReadPokData
        }

        /// <summary>
        /// While ticked, the values are read again every few seconds and the buttons stay
        /// disabled; unticking ends it and enables them.
        /// </summary>
        private void ReadValuesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The timer is set first, and then a read is sent at once instead of waiting for the
            // first 3-second tick.
            TimerReadValues.Enabled = ReadValuesCheckBox.Checked;
            if (ReadValuesCheckBox.Checked)
                ReadValuesButton_Click(null, null);
            else
                ModuleClass.MAINFORM.EnableAllButtonOnForms();
        }
    }
}

namespace Obtatix.Forms.Item
{
    /// <summary>
    /// One metering subsystem of the configuration string: its name and its variable codes.
    /// </summary>
    public class PodSystemItem
    {
        public string name;
        /// <summary>
        /// A byte, so a subsystem holds at most 255 codes. config always has this length, even when
        /// the string held fewer codes.
        /// </summary>
        public byte configLen;
        public byte[] config;
    }
}
