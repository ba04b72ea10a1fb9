/*
 * Reads and shows the device archives and event journal on two tab pages. An archive read clears
 * five record lists and the tree, then asks for the hourly archive with ReadArxivData. Each
 * received record sits in its archive's list, and TreePutDate files it in the tree with a tag
 * equal to its list index. ShowSelectedRecord and ArxivToTable turn a node's parent tag and own
 * tag back into a record and render it through PokazaniyaForm. Events are requested one index at a
 * time with GetArxivEvent and appended with AddEventToListViewAndArray.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Obtatix
{
    /// <summary>
    /// Archives and events: read by date range, view a record, save to file. Archive k: 3 hourly
    /// (request 0x0032), 2 daily (0x0034), 1 monthly (0x0036), 4 integral daily (0x0038) and 5
    /// integral monthly (0x003A); DataManager reads them in that order.
    /// </summary>
    public class MagazinForm : Form
    {
        public ComboBox PodSystemComboBox;
        public DateTimePicker ArxivStartDateTimePicker;
        public DateTimePicker ArxivEndDateTimePicker;
        public Button ReadArxivButton;
        public TreeView ArxivTree;
        public ListView ArxivView;
        public Label NoDataInArxivLabel;
        public Label ArxivAlarmLabel;
        public Button SaveToFileButton;
        public Button ReadEventsButton;
        public ListView EventsView;
        public Label CountEventsLabel;
        /// <summary>
        /// Reset to 0 at the start of each event read.
        /// </summary>
        public int LoadedNumEvents;
        /// <summary>
        /// Each archive list is indexed by the Tag of its record nodes in the tree, so records must
        /// be added to the list in the same order as TreePutDate files them.
        /// </summary>
        public List<Structures.PokazaniyaTable> ChasovueArxiv = new List<Structures.PokazaniyaTable>();
        public List<Structures.PokazaniyaTable> SytochnueArxiv = new List<Structures.PokazaniyaTable>();
        public List<Structures.PokazaniyaTable> MesyachnueArxiv = new List<Structures.PokazaniyaTable>();
        public List<Structures.SummarnueTable> IntegralSytochenArxiv = new List<Structures.SummarnueTable>();
        public List<Structures.SummarnueTable> IntegralMesyachenArxiv = new List<Structures.SummarnueTable>();
        public List<Structures.EventTable> Events = new List<Structures.EventTable>();

        /// <summary>Caption and request of archive k, at index k - 1.</summary>
        static readonly string[] ArxivNames = { "Месячный архив", "Суточный архив", "Часовой архив", "Интегральный суточный архив", "Интегральный месячный архив" };
        /// <summary>
        /// Indexed by k - 1. For example, k = 3 picks index 2: caption "Часовой архив" and request
        /// 0x0032.
        /// </summary>
        static readonly ushort[] ArxivCommands = { 0x0036, 0x0034, 0x0032, 0x0038, 0x003A };

        Converts CONVERTS = new Converts();

        public MagazinForm()
        {
            PodSystemComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            PodSystemComboBox.SelectedIndexChanged += (s, e) => ShowSelectedRecord();
            // The start defaults to midnight of the previous day. The format shows whole hours
            // because only the hour reaches the request.
            ArxivStartDateTimePicker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:00", Width = 130, Value = DateTime.Now.Date.AddDays(-1) };
            ArxivEndDateTimePicker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:00", Width = 130 };
            ReadArxivButton = new Button { Text = "Считать архивы", AutoSize = true };
            ReadArxivButton.Click += ReadArxivButton_Click;
            // Disabled here and again at each new read, so a file is never written from a partly
            // emptied set.
            SaveToFileButton = new Button { Text = "Сохранить в файл", AutoSize = true, Enabled = false };
            SaveToFileButton.Click += SaveToFileButton_Click;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            // The Padding-aligned captions sit between the controls in a left-to-right row.
            top.Controls.AddRange(new Control[] { NewCaption("С:"), ArxivStartDateTimePicker, NewCaption("по:"), ArxivEndDateTimePicker, ReadArxivButton, SaveToFileButton, NewCaption("Подсистема учета:"), PodSystemComboBox });

            ArxivTree = new TreeView { Dock = DockStyle.Left, Width = 260, HideSelection = false };
            ArxivTree.AfterSelect += (s, e) => ShowSelectedRecord();
            ArxivView = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
            ArxivView.Columns.Add("", 22);
            ArxivView.Columns.Add("Имя", 200);
            ArxivView.Columns.Add("Значение", 160);
            ArxivView.Columns.Add("Единица измерения", 120);
            NoDataInArxivLabel = new Label { Text = "Нет данных", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            ArxivAlarmLabel = new Label { Text = "Авария в подсистеме учета!", ForeColor = System.Drawing.Color.Red, Dock = DockStyle.Top, Visible = false };
            TabPage arxivPage = new TabPage("Архивы");
            // WinForms docks the last-added control first. Adding ArxivView first makes it fill
            // what the top row, tree and alarm label leave. NoDataInArxivLabel shares that same
            // fill area.
            arxivPage.Controls.AddRange(new Control[] { ArxivView, NoDataInArxivLabel, ArxivAlarmLabel, ArxivTree, top });

            ReadEventsButton = new Button { Text = "Считать события", AutoSize = true };
            ReadEventsButton.Click += ReadEventsButton_Click;
            CountEventsLabel = new Label { Text = "0", AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
            FlowLayoutPanel eventsTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            eventsTop.Controls.AddRange(new Control[] { ReadEventsButton, NewCaption("Событий в архиве:"), CountEventsLabel });
            EventsView = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
            EventsView.Columns.Add("№", 50);
            EventsView.Columns.Add("Дата и время", 160);
            EventsView.Columns.Add("Номер события", 120);
            TabPage eventsPage = new TabPage("События");
            eventsPage.Controls.AddRange(new Control[] { EventsView, eventsTop });

            // Both pages share one TabControl that fills the form.
            TabControl pages = new TabControl { Dock = DockStyle.Fill };
            pages.TabPages.Add(arxivPage);
            pages.TabPages.Add(eventsPage);
            Controls.Add(pages);
        }

        static Label NewCaption(string text)
        {
            // The 6-pixel top padding lowers the caption text to line up with the buttons and
            // pickers in the same row.
            return new Label { Text = text, AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
        }

        /// <summary>A new read starts from empty lists and an empty tree, with the hourly archive.</summary>
        private void ReadArxivButton_Click(object sender, EventArgs e)
        {
            // Clears the selection and nodes together with the lists, so no node keeps a tag
            // pointing into an emptied list.
            ArxivTree.SelectedNode = null;
            ArxivTree.Nodes.Clear();
            ChasovueArxiv.Clear();
            SytochnueArxiv.Clear();
            MesyachnueArxiv.Clear();
            IntegralSytochenArxiv.Clear();
            IntegralMesyachenArxiv.Clear();
            SaveToFileButton.Enabled = false;
            // All buttons are locked during the read, except those OwnsItsState leaves alone.
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            ModuleClass.MAINFORM.SetStatus("Загрузка архива...");
            // 3 is the hourly archive, the first one read.
            ReadArxivData(3);
        }

        /// <summary>
        /// Asks for the first record of archive k at or after the start date.
        /// </summary>
        public void ReadArxivData(int Arxiv)
        {
            // Only hour resolution is sent. Year is stored minus 2000 in a byte, so 2024 becomes
            // 24.
            DateTime start = ArxivStartDateTimePicker.Value;
            Structures.datetime DT = new Structures.datetime();
            DT.Year = (byte)(start.Year - 2000);
            DT.Month = (byte)start.Month;
            DT.Day = (byte)start.Day;
            DT.Hour = (byte)start.Hour;
            ModuleClass.MAINFORM.SetStatus("Загрузка: " + ArxivNames[Arxiv - 1] + "...");
            // Only the start date is sent here, with option byte 0x01.
            ModuleClass.DATAMANAGER.SendData(CONVERTS.StructuraToByte(DT), ArxivCommands[Arxiv - 1], 0x01, 0x00, 0x00, 0x00);
        }

        /// <summary>
        /// Files the record just added to archive k under its archive's node (tag k), made with its
        /// first record; the record's node tag is its index in the archive's list.
        /// </summary>
        public void TreePutDate(int Arxiv, DateTime Date)
        {
            // Finds the archive's root by its Tag; the last match wins if more than one exists.
            TreeNode root = null;
            foreach (TreeNode node in ArxivTree.Nodes)
                if ((int)node.Tag == Arxiv) root = node;
            // The first record of an archive creates the root, captioned from ArxivNames.
            if (root == null) root = ArxivTree.Nodes.Add(ArxivNames[Arxiv - 1]);
            root.Tag = Arxiv;
            // The tag is the child count before adding. The first record gets 0, the next 1, and
            // so on, matching the list index.
            root.Nodes.Add(new TreeNode(Date.ToString("dd.MM.yyyy HH:00")) { Tag = root.Nodes.Count });
        }

        /// <summary>
        /// Shows the chosen record for the chosen subsystem through the readings page.
        /// </summary>
        void ShowSelectedRecord()
        {
            TreeNode node = ArxivTree.SelectedNode;
            ArxivView.Items.Clear();
            ArxivAlarmLabel.Visible = false;
            // A root node or no selection shows nothing; only record nodes have a parent.
            if (node == null || node.Parent == null) return;
            ShowRecord((int)node.Parent.Tag, (int)node.Tag, PodSystemComboBox.SelectedIndex, ArxivView);
        }

        void ShowRecord(int Arxiv, int Index, int PodSystem, ListView View)
        {
            PokazaniyaForm Pokaz = ModuleClass.PokazaniyaForm;
            // Archives 4 and 5 hold SummarnueTable records. Archives 1..3 hold PokazaniyaTable
            // records and are shown with the current unit labels from the readings page.
            if (Arxiv == 4 || Arxiv == 5)
                Pokaz.ShowSummarnueTable(View, PodSystem, (Arxiv == 4 ? IntegralSytochenArxiv : IntegralMesyachenArxiv)[Index], NoDataInArxivLabel);
            else
                Pokaz.ShowPokazaniyaTable(View, PodSystem, (Arxiv == 3 ? ChasovueArxiv : Arxiv == 2 ? SytochnueArxiv : MesyachnueArxiv)[Index], NoDataInArxivLabel, ArxivAlarmLabel,
                    "Дата и время", Pokaz.TekyshieTemperatura, Pokaz.TekyshieDavlenie, Pokaz.TekyshieObemnui_rasxod, Pokaz.TekyshieMassovui_rasxod, Pokaz.TekyshieEnergi);
        }

        /// <summary>
        /// The loaded archives as rows: archive, record date, subsystem, variable, value, unit.
        /// </summary>
        public DataTable ArxivToTable()
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "Архив", "Дата", "Подсистема", "Параметр", "Значение", "Единица измерения" })
                table.Columns.Add(column);
            // An off-screen list that ShowRecord fills for each record and subsystem, so the rows
            // can be copied into the table.
            ListView view = new ListView();
            // Renders every record once for every subsystem. For example, 2 records and 3
            // subsystems give 6 renderings.
            foreach (TreeNode root in ArxivTree.Nodes)
                foreach (TreeNode node in root.Nodes)
                    for (int PodSystem = 0; PodSystem < ModuleClass.PokazaniyaForm.PodSystemsList.Count; PodSystem++)
                    {
                        ShowRecord((int)root.Tag, (int)node.Tag, PodSystem, view);
                        foreach (ListViewItem item in view.Items)
                            table.Rows.Add(root.Text, node.Text, ModuleClass.PokazaniyaForm.PodSystemsList[PodSystem].name, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text);
                    }
            // The label is hidden after export because the renderings above may have changed it.
            NoDataInArxivLabel.Visible = false;
            return table;
        }

        private void SaveToFileButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "CSV file (*.csv)|*.csv";
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // ExportToCSV reports success as a bool, and the status line shows either outcome.
                if (new Modules.CSV().ExportToCSV(saveFileDialog1.FileName, ArxivToTable()))
                    ModuleClass.MAINFORM.SetStatus("Архив сохранен в файл " + saveFileDialog1.FileName);
                else
                    ModuleClass.MAINFORM.SetStatus("Ошибка сохранения архива в файл");
            }
        }

        /// <summary>
        /// Reads the events one by one by index, as many as the status table counts.
        /// </summary>
        private void ReadEventsButton_Click(object sender, EventArgs e)
        {
            EventsView.Items.Clear();
            Events.Clear();
            LoadedNumEvents = 0;
            // The count label text comes from ShowStatus. With "0", no request is sent and the
            // buttons stay enabled.
            if (CountEventsLabel.Text == "0")
            {
                ModuleClass.MAINFORM.SetStatus("Архив событий пуст");
                return;
            }
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            ModuleClass.MAINFORM.SetStatus("Загрузка архива событий...");
            // Events are read from index 0 upward.
            GetArxivEvent(0);
        }

        public void GetArxivEvent(int Num)
        {
            // The index goes as two bytes, low byte first. For example, Num 300 sends {0x2C,
            // 0x01}.
            ModuleClass.DATAMANAGER.SendData(new byte[] { (byte)Num, (byte)(Num >> 8) }, 45, 0x00, 0x00, 0x00, 0x00);  //=> ReadArxivEvent
        }

        public void AddEventToListViewAndArray(Structures.EventTable Event)
        {
            // Events and the view grow together, so row n shows Events[n - 1].
            Events.Add(Event);
            Structures.datetime d = Event.date_time;
            // The first column is the 1-based count after adding. The date shows full seconds,
            // with the year stored minus 2000.
            EventsView.Items.Add(new ListViewItem(new[] { Events.Count.ToString(),
                string.Format("{0:00}.{1:00}.{2:0000} {3:00}:{4:00}:{5:00}", d.Day, d.Month, 2000 + d.Year, d.Hour, d.Minute, d.Second), Event.EventNum.ToString() }));
        }
    }
}
