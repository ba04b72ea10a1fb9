/*
 * Lets a user read and edit two sets of device settings on two tabs: correction coefficients and
 * accumulated totals. Read buttons only send a request through ModuleClass.DATAMANAGER or hand off
 * to ModuleClass.PokazaniyaForm, and nothing in these handlers fills the lists. Each write button
 * builds the single shared ModuleClass.EditDataFrom dialog from the values already shown in a
 * list. It keeps the inputs it creates in the global_* arrays by slot index, then shows the dialog
 * with an OK handler. Load must run before any write click, because Load allocates those arrays.
 */
using System;
using System.Windows.Forms;
using Obtatix.Forms.Item;

namespace Obtatix.Forms
{
    public partial class ServiceForm_KorrectValues : Form
    {
        #region Поля и коструктор
        //=====================================
        // Compnent Cons
        //=====================================
        private TextBox[] global_text_box;
        /// <summary>
        /// Slots are reused across dialogs. Each write click overwrites only the low indexes it
        /// needs, so a slot's content belongs to whichever dialog was built last.
        /// </summary>
        private ComboBox[] global_combo_box;
        private Label[] global_Label;
        private DateTimePicker[] global_date_time;

        private TabControl PokazTabControl;
        private TabPage KorrectTabPage;
        public Button KorrectKoeffWriteButton;
        public Button KorrectKoeffReadButton;
        /// <summary>
        /// Holds 16 fixed rows: t1..t8 at positions 0..7 and V1..V8 at 8..15. The write dialog
        /// reads each current value from subitem 2 by these positions.
        /// </summary>
        public ListView KorrectKoeffListView;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private TabPage NacoplenTabPage;
        /// <summary>
        /// SetValuesButton_Click reads rows by position: subitem 1 gives the label text and subitem
        /// 2 the current value.
        /// </summary>
        public ListView SummView;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader25;
        private ColumnHeader columnHeader26;
        private Panel panel4;
        public Button ReadValuesButton;
        public Button SetValuesButton;
        /// <summary>
        /// SelectedIndex picks the entry in PokazaniyaForm.PodSystemsList and is also passed to the
        /// totals listing.
        /// </summary>
        public ComboBox PodSystemComboBox;
        public Label label9;
        public Label NoDataInNakoplenLabel;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        public Button RasxodKorrectWriteButton;
        public Button RasxodKorrectReadButton;
        /// <summary>
        /// Columns are added in the order columnHeader1, 2, 4, 3, so subitem 2 is the "Зависит от"
        /// column and subitem 3 is the coefficient value.
        /// </summary>
        public ListView RasxodZavisimostChenalsKoeffListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;

        private Converts CONVERTS = new Converts();

        ColumnHeader columnHeader3;
        /// <summary>
        /// Starts at 0 and is overwritten by each dependency write click with the row that dialog
        /// edits.
        /// </summary>
        int index_Selected_RasxodZavisimostChenalsKoeffListView = 0;

        private System.ComponentModel.IContainer components = null;

        public ServiceForm_KorrectValues()
        {
            InitializeComponent();
        }
        #endregion
        #region --==Корректирующие коэффициенты==--
        private void KorrectKoeffReadButton_Click(object sender, EventArgs e)
        {
            // The code byte is sent only when IsSendSecretCode is set; otherwise zero is sent.
            // This only sends the request; nothing here fills the list.
            byte SecrCode = (byte)(ModuleClass.IsSendSecretCode ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(null, 0x78, SecrCode, 0x00, 0x00, 0x00);
        }
        /// <summary>
        /// Builds a 16-field dialog with one text box per list row, each prefilled from the shown
        /// value, and opens it with KorrectKoeff_OK. It sends nothing itself.
        /// </summary>
        private void KorrectKoeffWriteButton_Click(object sender, EventArgs e)
        {
            // Only one edit dialog exists at a time. While ModuleClass.EditDataFrom is set, a
            // second click does nothing.
            if (ModuleClass.EditDataFrom != null) return;
            ModuleClass.EditDataFrom = new EditDataFrom();

            Structures.KorrectKoeff korrectKoeff = ModuleClass.KorrectKoeff;
            // Rows 0-7 are t1..t8. Each absolute coefficient must stay within -6..6, and its text
            // box goes into the slot with the same index as its row.
            for (int i = 0; i < 8; i++)
            {
                ModuleClass.EditDataFrom.ADD_label("Абсолютный коефф. t" + (i + 1));
                global_text_box[i] =
                    ModuleClass.EditDataFrom.ADD_textbox(KorrectKoeffListView.Items[i].SubItems[2].Text, -6f,
                        6f);
            }
            // Rows 8-15 are V1..V8. Each relative coefficient must stay within 0.2..2 and goes
            // into slot i + 8, so slot and row indexes stay equal.
            for (int i = 0; i < 8; i++)
            {
                ModuleClass.EditDataFrom.ADD_label("Относительный коефф. V" + (i + 1));
                global_text_box[i + 8] =
                    ModuleClass.EditDataFrom.ADD_textbox(KorrectKoeffListView.Items[i + 8].SubItems[2].Text, 0.2f,
                        2f);
            }

            // The 16 boxes stay in global_text_box slots 0..15 after this returns, where the OK
            // handler can reach them.
            ModuleClass.EditDataFrom.SHOW_form("Корректирующие коэффициенты", KorrectKoeff_OK);
        }
        #endregion
        #region --==Накопленные значения==--
        private void ServiceForm_KorrectValues_Load(object sender, EventArgs e)
        {
            // The label fills the whole tab so that "Нет данных" covers the empty list.
            NoDataInNakoplenLabel.Dock = DockStyle.Fill;

            // Each array has 30 slots, filled by index by the edit dialogs. The coefficient dialog
            // uses 16 of them, and the totals dialog must not produce more than 30 editable
            // entries.
            global_text_box = new TextBox[30];
            global_combo_box = new ComboBox[30];
            global_date_time = new DateTimePicker[30];
            global_Label = new Label[30];
        }
        /// <summary>
        /// Hands this form's SummView, the chosen subsystem index, ModuleClass.SummarnueTable and
        /// the no-data label to PokazaniyaForm's listing method. The rows shown here therefore come
        /// from that method.
        /// </summary>
        void PodSystemComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModuleClass.PokazaniyaForm.ShowItemsAndGroupsForSummarnuePokaz(SummView,
                        PodSystemComboBox.SelectedIndex, ModuleClass.SummarnueTable, NoDataInNakoplenLabel);
        }

        /// <summary>
        /// Reuses PokazaniyaForm's own read handler, passing null for both sender and arguments.
        /// </summary>
        void ReadValuesButton_Click(object sender, EventArgs e)
        {
            ModuleClass.PokazaniyaForm.ReadValuesButton_Click(null, null);
        }

        /// <summary>
        /// Builds one input per editable config byte of the selected subsystem and opens the dialog
        /// with SetValuesNacoplen_OK.
        /// </summary>
        void SetValuesButton_Click(object sender, EventArgs e)
        {
            if (ModuleClass.EditDataFrom != null) return;
            ModuleClass.EditDataFrom = new EditDataFrom();


            // items_counter counts only the editable config entries. It indexes both the SummView
            // rows and the slots, so the SummView rows must follow the same order as those
            // entries.
            int items_counter = 0;
            // This needs a subsystem to be selected in PodSystemComboBox.
            for (int cnt = 0; cnt < ModuleClass.PokazaniyaForm.PodSystemsList[PodSystemComboBox.SelectedIndex].configLen; cnt++)
            {
                byte config_line = ModuleClass.PokazaniyaForm.PodSystemsList[PodSystemComboBox.SelectedIndex].config[cnt];
                // Example: config bytes A0, 31, 10, A1 give a date picker in slot 0 from row 0 and
                // a text box in slot 1 from row 1. Byte 10 gets nothing, and A1 gives a text box
                // in slot 2 from row 2.
                switch (config_line)
                {
                    case 0xA0:
                        DateTimePicker MyDateTimePicker = new DateTimePicker();
                        // A date that is not valid ("---") leaves the picker at the current time.
                        DateTime Date;
                        if (DateTime.TryParse(SummView.Items[items_counter].SubItems[2].Text, out Date))
                            MyDateTimePicker.Value = Date;
                        MyDateTimePicker.Format = DateTimePickerFormat.Custom;
                        // The format shows hours only, so minutes and seconds cannot be set here.
                        MyDateTimePicker.CustomFormat = "dd.MM.yyyy HH";
                        ModuleClass.EditDataFrom.ADD_label(SummView.Items[items_counter].SubItems[1].Text);
                        // Date pickers and text boxes share one index space, so this dialog fills
                        // each slot in only one of global_date_time and global_text_box.
                        global_date_time[items_counter] = ModuleClass.EditDataFrom.ADD_datetime(MyDateTimePicker);

                        items_counter++;
                        break;
                    default:
                        // Config bytes 0xA1, 0xA2 and 0x30..0x5F get a text box for a number that is
                        // not negative. Every other byte gets no field and does not advance
                        // items_counter.
                        if (config_line == 0xa1 || config_line == 0xa2 || (config_line >= 0x30 && config_line < 0x60))
                        {
                            ModuleClass.EditDataFrom.ADD_label(SummView.Items[items_counter].SubItems[1].Text);
                            global_text_box[items_counter] =
                                ModuleClass.EditDataFrom.ADD_textbox(SummView.Items[items_counter].SubItems[2].Text, 0, float.MaxValue);
                            items_counter++;
                        }
                        break;
                }
            }

            // When the dialog opens, slots 0..items_counter-1 hold its inputs in the order the
            // labels were added.
            ModuleClass.EditDataFrom.SHOW_form("Редактирование накоплен. значений", SetValuesNacoplen_OK);

        }


        private void RasxodKorrectReadButton_Click(object sender, EventArgs e)
        {
            byte SecrCode = (byte)(ModuleClass.IsSendSecretCode ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            // Same code-byte rule as the per-channel read, with request 0x7B.
            ModuleClass.DATAMANAGER.SendData(null, 0x7B, SecrCode, 0x00, 0x00, 0x00);
        }
        /// <summary>
        /// Edits only the selected channel row. This list has MultiSelect off, so SelectedItems[0]
        /// is the one selected row.
        /// </summary>
        private void RasxodKorrectWriteButton_Click(object sender, EventArgs e)
        {
            if (RasxodZavisimostChenalsKoeffListView.SelectedItems.Count == 0)
                MessageBox.Show("Выберите канал измерения расхода");
            else
            {
                if (ModuleClass.EditDataFrom != null) return;
                ModuleClass.EditDataFrom = new EditDataFrom();

                Structures.RasxodZavisimostChenalsKoeff rz = ModuleClass.RasxodZavisimostChenalsKoeff;
                // The combo box and the K text box go into slot 0 of their arrays, overwriting
                // what an earlier dialog left there.
                ModuleClass.EditDataFrom.ADD_label("Зависит от канала:");
                // Item 0 means no dependency, and items 1..8 stand for V1..V8.
                global_combo_box[0] = ModuleClass.EditDataFrom.ADD_combobox(new string[] { "Отсутствует",
                "V1", "V2",	"V3", "V4",	"V5", "V6", "V7", "V8"}, 9, false,
                RasxodZavisimostChenalsKoeffListView.SelectedItems[0].SubItems[2]);

                ModuleClass.EditDataFrom.ADD_label("Относительный коефф. K:");
                // The relative coefficient K must stay within 0.1..1.9.
                global_text_box[0] =
                    ModuleClass.EditDataFrom.ADD_textbox(RasxodZavisimostChenalsKoeffListView.SelectedItems[0].SubItems[3].Text, 0.1f,
                        1.9f);
                // The row index is stored because the OK handler runs later, when the selection
                // may already have changed.
                index_Selected_RasxodZavisimostChenalsKoeffListView = RasxodZavisimostChenalsKoeffListView.SelectedItems[0].Index;

                // The title names the channel from subitem 1 of the row, which the designer fills
                // with V1..V8.
                ModuleClass.EditDataFrom.SHOW_form("Канал "
                        + RasxodZavisimostChenalsKoeffListView.SelectedItems[0].SubItems[1].Text + ". Зависимость расхода ",
                        RasxodZavisimostChenalsKoeff_Click_OK);
            }
        }
        #endregion
        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on explicit disposal; the base call runs
            // either way.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates both tabs and their fixed rows, whose positions the handlers rely on: 16
        /// coefficient rows, 21 grouped total rows and 8 dependency rows V1..V8. Two SummView
        /// groups share the header "Энергия" but have different names.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewItem listViewItem4 = new ListViewItem(new string[] {
            "",
            "t1",
            ""}, 8);
            ListViewItem listViewItem5 = new ListViewItem(new string[] {
            "",
            "t2",
            ""}, -1);
            ListViewItem listViewItem6 = new ListViewItem(new string[] {
            "",
            "t3",
            ""}, -1);
            ListViewItem listViewItem7 = new ListViewItem(new string[] {
            "",
            "t4",
            ""}, -1);
            ListViewItem listViewItem8 = new ListViewItem(new string[] {
            "",
            "t5",
            ""}, -1);
            ListViewItem listViewItem9 = new ListViewItem(new string[] {
            "",
            "t6",
            ""}, -1);
            ListViewItem listViewItem10 = new ListViewItem(new string[] {
            "",
            "t7",
            ""}, -1);
            ListViewItem listViewItem11 = new ListViewItem(new string[] {
            "",
            "t8",
            ""}, -1);
            ListViewItem listViewItem12 = new ListViewItem(new string[] {
            "",
            "V1",
            ""}, -1);
            ListViewItem listViewItem13 = new ListViewItem(new string[] {
            "",
            "V2",
            ""}, -1);
            ListViewItem listViewItem14 = new ListViewItem(new string[] {
            "",
            "V3",
            ""}, -1);
            ListViewItem listViewItem15 = new ListViewItem(new string[] {
            "",
            "V4",
            ""}, -1);
            ListViewItem listViewItem16 = new ListViewItem(new string[] {
            "",
            "V5",
            ""}, -1);
            ListViewItem listViewItem17 = new ListViewItem(new string[] {
            "",
            "V6",
            ""}, -1);
            ListViewItem listViewItem18 = new ListViewItem(new string[] {
            "",
            "V7",
            ""}, -1);
            ListViewItem listViewItem19 = new ListViewItem(new string[] {
            "",
            "V8",
            ""}, -1);
            ListViewGroup listViewGroup1 = new ListViewGroup("Время и дата", HorizontalAlignment.Left);
            ListViewGroup listViewGroup2 = new ListViewGroup("Температура", HorizontalAlignment.Left);
            ListViewGroup listViewGroup3 = new ListViewGroup("Давление", HorizontalAlignment.Left);
            ListViewGroup listViewGroup4 = new ListViewGroup("Объемный расход", HorizontalAlignment.Left);
            ListViewGroup listViewGroup5 = new ListViewGroup("Плотность", HorizontalAlignment.Left);
            ListViewGroup listViewGroup6 = new ListViewGroup("Энтальпия", HorizontalAlignment.Left);
            ListViewGroup listViewGroup7 = new ListViewGroup("Массовый расход", HorizontalAlignment.Left);
            ListViewGroup listViewGroup8 = new ListViewGroup("Энергия", HorizontalAlignment.Left);
            ListViewGroup listViewGroup9 = new ListViewGroup("Объем", HorizontalAlignment.Left);
            ListViewGroup listViewGroup10 = new ListViewGroup("Масса", HorizontalAlignment.Left);
            ListViewGroup listViewGroup11 = new ListViewGroup("Энергия", HorizontalAlignment.Left);
            ListViewItem listViewItem20 = new ListViewItem(new string[] {
            "",
            "Показания на",
            "",
            ""}, -1);
            ListViewItem listViewItem21 = new ListViewItem(new string[] {
            "",
            "Наработка (ВНo)",
            "",
            "час"}, -1);
            ListViewItem listViewItem22 = new ListViewItem(new string[] {
            "",
            "Наработка (ВНg)",
            "",
            "час"}, -1);
            ListViewItem listViewItem23 = new ListViewItem(new string[] {
            "",
            "Простой (ВПo)",
            "",
            "час"}, -1);
            ListViewItem listViewItem24 = new ListViewItem(new string[] {
            "",
            "Простой (ВПg)",
            "",
            "час"}, -1);
            ListViewItem listViewItem25 = new ListViewItem(new string[] {
            "",
            "V1",
            "",
            "м3"}, -1);
            ListViewItem listViewItem26 = new ListViewItem(new string[] {
            "",
            "V2",
            "",
            "м3"}, -1);
            ListViewItem listViewItem27 = new ListViewItem(new string[] {
            "",
            "V3",
            "",
            "м3"}, -1);
            ListViewItem listViewItem28 = new ListViewItem(new string[] {
            "",
            "V4",
            "",
            "м3"}, -1);
            ListViewItem listViewItem29 = new ListViewItem(new string[] {
            "",
            "Vx",
            "",
            "м3"}, -1);
            ListViewItem listViewItem30 = new ListViewItem(new string[] {
            "",
            "Vo",
            "",
            "м3"}, -1);
            ListViewItem listViewItem31 = new ListViewItem(new string[] {
            "",
            "Vg",
            "",
            "м3"}, -1);
            ListViewItem listViewItem32 = new ListViewItem(new string[] {
            "",
            "M1",
            "",
            "тонна"}, -1);
            ListViewItem listViewItem33 = new ListViewItem(new string[] {
            "",
            "M2",
            "",
            "тонна"}, -1);
            ListViewItem listViewItem34 = new ListViewItem(new string[] {
            "",
            "M3",
            "",
            "тонна"}, -1);
            ListViewItem listViewItem35 = new ListViewItem(new string[] {
            "",
            "M4",
            "",
            "тонна"}, -1);
            ListViewItem listViewItem36 = new ListViewItem(new string[] {
            "",
            "Mx",
            "",
            "тонна"}, -1);
            ListViewItem listViewItem37 = new ListViewItem(new string[] {
            "",
            "Mo",
            "",
            "тонна"}, -1);
            ListViewItem listViewItem38 = new ListViewItem(new string[] {
            "",
            "Mg",
            "",
            "тонна"}, -1);
            ListViewItem listViewItem39 = new ListViewItem(new string[] {
            "",
            "Qo",
            "",
            "Гкал"}, -1);
            ListViewItem listViewItem40 = new ListViewItem(new string[] {
            "",
            "Qg",
            "",
            "Гкал"}, -1);
            ListViewItem listViewItem41 = new ListViewItem(new string[] {
            "",
            "V1",
            "",
            ""}, -1);
            ListViewItem listViewItem42 = new ListViewItem(new string[] {
            "",
            "V2",
            "",
            ""}, -1);
            ListViewItem listViewItem43 = new ListViewItem(new string[] {
            "",
            "V3",
            "",
            ""}, -1);
            ListViewItem listViewItem44 = new ListViewItem(new string[] {
            "",
            "V4",
            "",
            ""}, -1);
            ListViewItem listViewItem45 = new ListViewItem(new string[] {
            "",
            "V5",
            "",
            ""}, -1);
            ListViewItem listViewItem46 = new ListViewItem(new string[] {
            "",
            "V6",
            "",
            ""}, -1);
            ListViewItem listViewItem47 = new ListViewItem(new string[] {
            "",
            "V7",
            "",
            ""}, -1);
            ListViewItem listViewItem48 = new ListViewItem(new string[] {
            "",
            "V8",
            "",
            ""}, -1);
            this.PokazTabControl = new System.Windows.Forms.TabControl();
            this.KorrectTabPage = new System.Windows.Forms.TabPage();
            this.KorrectKoeffWriteButton = new System.Windows.Forms.Button();
            this.KorrectKoeffReadButton = new System.Windows.Forms.Button();
            this.KorrectKoeffListView = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.NacoplenTabPage = new System.Windows.Forms.TabPage();
            this.SummView = new System.Windows.Forms.ListView();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ReadValuesButton = new System.Windows.Forms.Button();
            this.SetValuesButton = new System.Windows.Forms.Button();
            this.PodSystemComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.NoDataInNakoplenLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.RasxodKorrectWriteButton = new System.Windows.Forms.Button();
            this.RasxodKorrectReadButton = new System.Windows.Forms.Button();
            this.RasxodZavisimostChenalsKoeffListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.PokazTabControl.SuspendLayout();
            this.KorrectTabPage.SuspendLayout();
            this.NacoplenTabPage.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PokazTabControl
            // 
            this.PokazTabControl.Controls.Add(this.KorrectTabPage);
            this.PokazTabControl.Controls.Add(this.NacoplenTabPage);
            this.PokazTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PokazTabControl.Location = new System.Drawing.Point(0, 0);
            this.PokazTabControl.Name = "PokazTabControl";
            this.PokazTabControl.SelectedIndex = 0;
            this.PokazTabControl.Size = new System.Drawing.Size(937, 606);
            this.PokazTabControl.TabIndex = 57;
            // 
            // KorrectTabPage
            // 
            this.KorrectTabPage.Controls.Add(this.groupBox2);
            this.KorrectTabPage.Controls.Add(this.groupBox1);
            this.KorrectTabPage.Location = new System.Drawing.Point(4, 22);
            this.KorrectTabPage.Name = "KorrectTabPage";
            this.KorrectTabPage.Size = new System.Drawing.Size(929, 580);
            this.KorrectTabPage.TabIndex = 0;
            this.KorrectTabPage.Text = "Корректирующие коэффициенты";
            this.KorrectTabPage.UseVisualStyleBackColor = true;
            // 
            // KorrectKoeffWriteButton
            // 
            this.KorrectKoeffWriteButton.Location = new System.Drawing.Point(165, 349);
            this.KorrectKoeffWriteButton.Margin = new System.Windows.Forms.Padding(0);
            this.KorrectKoeffWriteButton.Name = "KorrectKoeffWriteButton";
            this.KorrectKoeffWriteButton.Size = new System.Drawing.Size(151, 21);
            this.KorrectKoeffWriteButton.TabIndex = 35;
            this.KorrectKoeffWriteButton.Text = "Изменить значения";
            this.KorrectKoeffWriteButton.UseVisualStyleBackColor = true;
            this.KorrectKoeffWriteButton.Click += new System.EventHandler(this.KorrectKoeffWriteButton_Click);
            // 
            // KorrectKoeffReadButton
            // 
            this.KorrectKoeffReadButton.Location = new System.Drawing.Point(9, 349);
            this.KorrectKoeffReadButton.Margin = new System.Windows.Forms.Padding(0);
            this.KorrectKoeffReadButton.Name = "KorrectKoeffReadButton";
            this.KorrectKoeffReadButton.Size = new System.Drawing.Size(151, 21);
            this.KorrectKoeffReadButton.TabIndex = 36;
            this.KorrectKoeffReadButton.Text = "Прочитать значения";
            this.KorrectKoeffReadButton.UseVisualStyleBackColor = true;
            this.KorrectKoeffReadButton.Click += new System.EventHandler(this.KorrectKoeffReadButton_Click);
            // 
            // KorrectKoeffListView
            // 
            this.KorrectKoeffListView.BackgroundImageTiled = true;
            this.KorrectKoeffListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.KorrectKoeffListView.FullRowSelect = true;
            this.KorrectKoeffListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.KorrectKoeffListView.HideSelection = false;
            listViewItem4.ToolTipText = "0";
            this.KorrectKoeffListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18,
            listViewItem19});
            this.KorrectKoeffListView.Location = new System.Drawing.Point(9, 22);
            this.KorrectKoeffListView.Margin = new System.Windows.Forms.Padding(6);
            this.KorrectKoeffListView.MultiSelect = false;
            this.KorrectKoeffListView.Name = "KorrectKoeffListView";
            this.KorrectKoeffListView.Size = new System.Drawing.Size(307, 321);
            this.KorrectKoeffListView.TabIndex = 35;
            this.KorrectKoeffListView.TileSize = new System.Drawing.Size(1, 1);
            this.KorrectKoeffListView.UseCompatibleStateImageBehavior = false;
            this.KorrectKoeffListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 10;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Параметр";
            this.columnHeader8.Width = 110;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Значение";
            this.columnHeader9.Width = 129;
            // 
            // NacoplenTabPage
            // 
            this.NacoplenTabPage.Controls.Add(this.SummView);
            this.NacoplenTabPage.Controls.Add(this.panel4);
            this.NacoplenTabPage.Controls.Add(this.NoDataInNakoplenLabel);
            this.NacoplenTabPage.Location = new System.Drawing.Point(4, 22);
            this.NacoplenTabPage.Name = "NacoplenTabPage";
            this.NacoplenTabPage.Size = new System.Drawing.Size(929, 580);
            this.NacoplenTabPage.TabIndex = 1;
            this.NacoplenTabPage.Text = "Редактирование накопленных значений";
            this.NacoplenTabPage.UseVisualStyleBackColor = true;
            // 
            // SummView
            // 
            this.SummView.BackgroundImageTiled = true;
            this.SummView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26});
            this.SummView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SummView.FullRowSelect = true;
            listViewGroup1.Header = "Время и дата";
            listViewGroup1.Name = "Время и дата";
            listViewGroup2.Header = "Температура";
            listViewGroup2.Name = "Температура";
            listViewGroup3.Header = "Давление";
            listViewGroup3.Name = "Давление";
            listViewGroup4.Header = "Объемный расход";
            listViewGroup4.Name = "Объемный расход";
            listViewGroup5.Header = "Плотность";
            listViewGroup5.Name = "Плотность";
            listViewGroup6.Header = "Энтальпия";
            listViewGroup6.Name = "Энтальпия";
            listViewGroup7.Header = "Массовый расход";
            listViewGroup7.Name = "Массовый расход";
            listViewGroup8.Header = "Энергия";
            listViewGroup8.Name = "Текущие потребление энергии";
            listViewGroup9.Header = "Объем";
            listViewGroup9.Name = "Суммарный объем";
            listViewGroup10.Header = "Масса";
            listViewGroup10.Name = "Суммарная масса";
            listViewGroup11.Header = "Энергия";
            listViewGroup11.Name = "Суммарное потребление энергии";
            this.SummView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5,
            listViewGroup6,
            listViewGroup7,
            listViewGroup8,
            listViewGroup9,
            listViewGroup10,
            listViewGroup11});
            this.SummView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.SummView.HideSelection = false;
            listViewItem20.Group = listViewGroup1;
            listViewItem21.Group = listViewGroup1;
            listViewItem22.Group = listViewGroup1;
            listViewItem23.Group = listViewGroup1;
            listViewItem24.Group = listViewGroup1;
            listViewItem25.Group = listViewGroup9;
            listViewItem26.Group = listViewGroup9;
            listViewItem27.Group = listViewGroup9;
            listViewItem28.Group = listViewGroup9;
            listViewItem29.Group = listViewGroup9;
            listViewItem30.Group = listViewGroup9;
            listViewItem31.Group = listViewGroup9;
            listViewItem32.Group = listViewGroup10;
            listViewItem33.Group = listViewGroup10;
            listViewItem34.Group = listViewGroup10;
            listViewItem35.Group = listViewGroup10;
            listViewItem36.Group = listViewGroup10;
            listViewItem37.Group = listViewGroup10;
            listViewItem38.Group = listViewGroup10;
            listViewItem39.Group = listViewGroup11;
            listViewItem40.Group = listViewGroup11;
            this.SummView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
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
            listViewItem30,
            listViewItem31,
            listViewItem32,
            listViewItem33,
            listViewItem34,
            listViewItem35,
            listViewItem36,
            listViewItem37,
            listViewItem38,
            listViewItem39,
            listViewItem40});
            this.SummView.Location = new System.Drawing.Point(0, 25);
            this.SummView.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.SummView.MultiSelect = false;
            this.SummView.Name = "SummView";
            this.SummView.Size = new System.Drawing.Size(929, 555);
            this.SummView.TabIndex = 34;
            this.SummView.TileSize = new System.Drawing.Size(1, 1);
            this.SummView.UseCompatibleStateImageBehavior = false;
            this.SummView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "";
            this.columnHeader23.Width = 22;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Имя";
            this.columnHeader24.Width = 235;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Значение";
            this.columnHeader25.Width = 213;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Единица измерения";
            this.columnHeader26.Width = 213;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ReadValuesButton);
            this.panel4.Controls.Add(this.SetValuesButton);
            this.panel4.Controls.Add(this.PodSystemComboBox);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(929, 25);
            this.panel4.TabIndex = 41;
            // 
            // ReadValuesButton
            // 
            this.ReadValuesButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.ReadValuesButton.Location = new System.Drawing.Point(483, 0);
            this.ReadValuesButton.Name = "ReadValuesButton";
            this.ReadValuesButton.Size = new System.Drawing.Size(223, 25);
            this.ReadValuesButton.TabIndex = 35;
            this.ReadValuesButton.Text = "Считать значения";
            this.ReadValuesButton.UseVisualStyleBackColor = true;
            this.ReadValuesButton.Click += new System.EventHandler(this.ReadValuesButton_Click);
            // 
            // SetValuesButton
            // 
            this.SetValuesButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.SetValuesButton.Location = new System.Drawing.Point(706, 0);
            this.SetValuesButton.Name = "SetValuesButton";
            this.SetValuesButton.Size = new System.Drawing.Size(223, 25);
            this.SetValuesButton.TabIndex = 38;
            this.SetValuesButton.Text = "Редактировать значения";
            this.SetValuesButton.UseVisualStyleBackColor = true;
            this.SetValuesButton.Click += new System.EventHandler(this.SetValuesButton_Click);
            // 
            // PodSystemComboBox
            // 
            this.PodSystemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PodSystemComboBox.FormattingEnabled = true;
            this.PodSystemComboBox.Location = new System.Drawing.Point(129, 2);
            this.PodSystemComboBox.Name = "PodSystemComboBox";
            this.PodSystemComboBox.Size = new System.Drawing.Size(203, 21);
            this.PodSystemComboBox.TabIndex = 37;
            this.PodSystemComboBox.SelectedIndexChanged += new System.EventHandler(this.PodSystemComboBox_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 13);
            this.label9.TabIndex = 36;
            this.label9.Text = "Подсистема учета ТЭ:";
            // 
            // NoDataInNakoplenLabel
            // 
            this.NoDataInNakoplenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NoDataInNakoplenLabel.Location = new System.Drawing.Point(410, 225);
            this.NoDataInNakoplenLabel.Name = "NoDataInNakoplenLabel";
            this.NoDataInNakoplenLabel.Size = new System.Drawing.Size(186, 25);
            this.NoDataInNakoplenLabel.TabIndex = 40;
            this.NoDataInNakoplenLabel.Text = "Нет данных";
            this.NoDataInNakoplenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NoDataInNakoplenLabel.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.KorrectKoeffListView);
            this.groupBox1.Controls.Add(this.KorrectKoeffWriteButton);
            this.groupBox1.Controls.Add(this.KorrectKoeffReadButton);
            this.groupBox1.Location = new System.Drawing.Point(8, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 380);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Поканальные коэффициенты";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.RasxodKorrectWriteButton);
            this.groupBox2.Controls.Add(this.RasxodKorrectReadButton);
            this.groupBox2.Controls.Add(this.RasxodZavisimostChenalsKoeffListView);
            this.groupBox2.Location = new System.Drawing.Point(340, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(328, 250);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Зависимости расхода";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 230);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Работает начиная с версии МК v3.X.16";
            // 
            // RasxodKorrectWriteButton
            // 
            this.RasxodKorrectWriteButton.Location = new System.Drawing.Point(165, 204);
            this.RasxodKorrectWriteButton.Margin = new System.Windows.Forms.Padding(0);
            this.RasxodKorrectWriteButton.Name = "RasxodKorrectWriteButton";
            this.RasxodKorrectWriteButton.Size = new System.Drawing.Size(151, 21);
            this.RasxodKorrectWriteButton.TabIndex = 37;
            this.RasxodKorrectWriteButton.Text = "Изменить значения";
            this.RasxodKorrectWriteButton.UseVisualStyleBackColor = true;
            this.RasxodKorrectWriteButton.Click += new System.EventHandler(this.RasxodKorrectWriteButton_Click);
            // 
            // RasxodKorrectReadButton
            // 
            this.RasxodKorrectReadButton.Location = new System.Drawing.Point(9, 204);
            this.RasxodKorrectReadButton.Margin = new System.Windows.Forms.Padding(0);
            this.RasxodKorrectReadButton.Name = "RasxodKorrectReadButton";
            this.RasxodKorrectReadButton.Size = new System.Drawing.Size(151, 21);
            this.RasxodKorrectReadButton.TabIndex = 38;
            this.RasxodKorrectReadButton.Text = "Прочитать значения";
            this.RasxodKorrectReadButton.UseVisualStyleBackColor = true;
            this.RasxodKorrectReadButton.Click += new System.EventHandler(this.RasxodKorrectReadButton_Click);
            // 
            // RasxodZavisimostChenalsKoeffListView
            // 
            this.RasxodZavisimostChenalsKoeffListView.BackgroundImageTiled = true;
            this.RasxodZavisimostChenalsKoeffListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader3});
            this.RasxodZavisimostChenalsKoeffListView.FullRowSelect = true;
            this.RasxodZavisimostChenalsKoeffListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.RasxodZavisimostChenalsKoeffListView.HideSelection = false;
            this.RasxodZavisimostChenalsKoeffListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem41,
            listViewItem42,
            listViewItem43,
            listViewItem44,
            listViewItem45,
            listViewItem46,
            listViewItem47,
            listViewItem48});
            this.RasxodZavisimostChenalsKoeffListView.Location = new System.Drawing.Point(9, 22);
            this.RasxodZavisimostChenalsKoeffListView.Margin = new System.Windows.Forms.Padding(6);
            this.RasxodZavisimostChenalsKoeffListView.MultiSelect = false;
            this.RasxodZavisimostChenalsKoeffListView.Name = "RasxodZavisimostChenalsKoeffListView";
            this.RasxodZavisimostChenalsKoeffListView.Size = new System.Drawing.Size(307, 176);
            this.RasxodZavisimostChenalsKoeffListView.TabIndex = 36;
            this.RasxodZavisimostChenalsKoeffListView.TileSize = new System.Drawing.Size(1, 1);
            this.RasxodZavisimostChenalsKoeffListView.UseCompatibleStateImageBehavior = false;
            this.RasxodZavisimostChenalsKoeffListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 10;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Параметр";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Зависит от";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Значение коэфф.";
            this.columnHeader3.Width = 100;
            // 
            // ServiceForm_KorrectValues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 606);
            this.Controls.Add(this.PokazTabControl);
            this.Name = "ServiceForm_KorrectValues";
            this.Text = "ServiceForm_KorrectValues";
            this.Load += new System.EventHandler(this.ServiceForm_KorrectValues_Load);
            this.PokazTabControl.ResumeLayout(false);
            this.KorrectTabPage.ResumeLayout(false);
            this.NacoplenTabPage.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
