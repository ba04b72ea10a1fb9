/*
 * Shows and edits the metering subsystems in ModuleClass.PodSystemaYchetaTY, how much of each
 * resource no subsystem takes, and the cold-water settings of ModuleClass.LoadTable. The three
 * Load/Show methods only read that shared state and refill their lists. Each edit opens the single
 * shared EditDataFrom dialog, and the dialog's controls are kept in global_text_box and
 * global_combo_box. The OK handler reads them back into a structure, disables the main form's
 * buttons and passes the bytes to DATAMANAGER.SendData. Subsystems are laid out back to back: each
 * one's first indices are the sums of the counts of those before it.
 */
using System;
using System.Windows.Forms;
using Obtatix.Forms;

namespace Obtatix
{
    /// <summary>
    /// Metering subsystems (ModuleClass.PodSystemaYchetaTY), the channels and variables no
    /// subsystem uses, and the cold-water options of ModuleClass.LoadTable. A changed subsystem
    /// goes with its index in Option2 (reply 0x000F), a new one with the next index (0x0010), the
    /// cold-water options with 0x000E.
    /// </summary>
    public unsafe class AlgoritmsForm : Form
    {
        public int AlgoritmsCountLoadedSystemTY;
        public ListView PodSystemsView;
        public ListView NotUsedView;
        public ListView ColdWaterView;
        public Button ChangePodSystemButton;
        public Button AddPodSystemButton;
        public Button ChangeColdWaterButton;

        /// <summary>
        /// These hold the dialog's boxes from the click that builds the dialog to the OK handler
        /// that reads them. The subsystem editor uses slots 0..3; the cold-water editor uses boxes
        /// 0..2 and combo boxes 0..2.
        /// </summary>
        TextBox[] global_text_box = new TextBox[10];
        ComboBox[] global_combo_box = new ComboBox[10];
        /// <summary>
        /// The OK lambda of ChangePodSystemButton_Click reads this field when OK is pressed, not
        /// when the dialog is built.
        /// </summary>
        int index_Selected_PodSystem;
        Converts CONVERTS = new Converts();
        /// <summary>
        /// Index 0 is off and 1 is on. Every nonzero switch byte is shown as on, and the combo
        /// box's SelectedIndex goes back as the byte.
        /// </summary>
        static readonly string[] Switch_On_Off = { "Отключен", "Включен" };

        public AlgoritmsForm()
        {
            // The column order must match the eight strings that AlgoritmsLoadAllPodsystemsTY adds
            // per row.
            PodSystemsView = NewView(DockStyle.Fill, "Подсистема", "Каналы", "Переменные t, P", "Переменные M", "Переменные Q", "Алгоритм Q", "Алгоритм M", "Контроль");
            NotUsedView = NewView(DockStyle.Fill, "Не используются", "Количество");
            ColdWaterView = NewView(DockStyle.Fill, "Холодная вода", "Значение");
            ChangePodSystemButton = new Button { Text = "Изменить подсистему", AutoSize = true };
            ChangePodSystemButton.Click += ChangePodSystemButton_Click;
            AddPodSystemButton = new Button { Text = "Добавить подсистему", AutoSize = true };
            AddPodSystemButton.Click += AddPodSystemButton_Click;
            ChangeColdWaterButton = new Button { Text = "Изменить параметры холодной воды", AutoSize = true };
            ChangeColdWaterButton.Click += ChangeColdWaterButton_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            buttons.Controls.AddRange(new Control[] { ChangePodSystemButton, AddPodSystemButton, ChangeColdWaterButton });
            TableLayoutPanel bottom = new TableLayoutPanel { Dock = DockStyle.Bottom, Height = 170, ColumnCount = 2 };
            bottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            bottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            bottom.Controls.Add(NotUsedView, 0, 0);
            bottom.Controls.Add(ColdWaterView, 1, 0);
            // Controls added first sit at the front of the z-order and are docked last. So the
            // Fill list takes whatever the bottom panel and the button bar leave.
            Controls.Add(PodSystemsView);
            Controls.Add(bottom);
            Controls.Add(buttons);
        }

        static ListView NewView(DockStyle dock, params string[] columns)
        {
            ListView view = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Dock = DockStyle.Fill };
            foreach (string column in columns) view.Columns.Add(column, 120);
            return view;
        }

        /// <summary>
        /// Turns a zero-based first index and a count into one-based text. First 2 with Count 3
        /// gives "3-5", Count 1 gives "3", and Count 0 gives "---".
        /// </summary>
        static string Range(byte First, byte Count)
        {
            return Count == 0 ? "---" : Count == 1 ? (First + 1).ToString() : (First + 1) + "-" + (First + Count);
        }

        public void AlgoritmsLoadAllPodsystemsTY()
        {
            PodSystemsView.Items.Clear();
            // The loop is bounded by both the table's count and the array length, so a larger
            // count cannot index past the array.
            for (int k = 0; k < ModuleClass.LoadTable.CountPodSystemsYchetaTY && k < ModuleClass.PodSystemaYchetaTY.Length; k++)
            {
                Structures.PodSystemaYchetaTY p = ModuleClass.PodSystemaYchetaTY[k];
                // The name is decoded from its fixed bytes with trailing NULs trimmed. Only
                // element [0] of each per-subsystem array is shown.
                PodSystemsView.Items.Add(new ListViewItem(new[] {
                    CONVERTS.GetUniStringFromFixedBytes(p.NamePodSystem, Structures.NamePodSystem_Len).TrimEnd('\0'),
                    Range(p.FirstUsedNumberChenal[0], p.CountChenals[0]),
                    Range(p.FirstUsedTemperaturaDavleniePeremen[0], p.CountDeltaTemperaturaDavleniePeremen[0]),
                    Range(p.FirstUsedDeltaMassaPeremen[0], p.CountDeltaMassaPeremen[0]),
                    Range(p.FirstUsedQperemen[0], p.CountQperemen[0]),
                    p.AlgoritmQ[0].ToString(), p.AlgoritmMassa[0].ToString(),
                    "dt min " + p.MinDeltaTemperatura + ", dt " + p.ControlDeltaTemperatura + ", dM " + p.ControlDeltaMassSwitch + ", dV " + p.ControlDeltaVolume }));
            }
        }

        /// <summary>What the subsystems take of each kind: channels, t/P, mass and Q variables.</summary>
        int[] Used()
        {
            // Slots 0..3 are channels, t/P, mass and Q, in the order of the NotUsedView rows.
            int[] used = new int[4];
            for (int k = 0; k < ModuleClass.LoadTable.CountPodSystemsYchetaTY && k < ModuleClass.PodSystemaYchetaTY.Length; k++)
            {
                Structures.PodSystemaYchetaTY p = ModuleClass.PodSystemaYchetaTY[k];
                used[0] += p.CountChenals[0];
                used[1] += p.CountDeltaTemperaturaDavleniePeremen[0];
                used[2] += p.CountDeltaMassaPeremen[0];
                used[3] += p.CountQperemen[0];
            }
            return used;
        }

        public void AlgoritmsLoadCountNotUsedChenals()
        {
            Structures.LoadTable l = ModuleClass.LoadTable;
            int[] used = Used();
            NotUsedView.Items.Clear();
            // Free equals the total the load table declares minus what the subsystems take. Eight
            // channels with subsystems of 3 and 2 shows 3; it goes negative if the subsystems
            // claim more than the total.
            NotUsedView.Items.Add(new ListViewItem(new[] { "Каналы", (l.CountUsedNumberChenal - used[0]).ToString() }));
            NotUsedView.Items.Add(new ListViewItem(new[] { "Переменные t, P", (l.CountUsedDeltaTemperaturaDavleniePeremen - used[1]).ToString() }));
            NotUsedView.Items.Add(new ListViewItem(new[] { "Переменные M", (l.CountUsedDeltaMassaPeremen - used[2]).ToString() }));
            NotUsedView.Items.Add(new ListViewItem(new[] { "Переменные Q", (l.CountUsedQperemen - used[3]).ToString() }));
        }

        public void ShowColdWaterOptions()
        {
            Structures.LoadTable l = ModuleClass.LoadTable;
            ColdWaterView.Items.Clear();
            // Switches are shown as on/off text, channel numbers as raw bytes.
            // ChangeColdWaterButton_Click relies on this row order: a switch, then its channel.
            ColdWaterView.Items.Add(new ListViewItem(new[] { "Температура", Switch_On_Off[l.switch_TemperaturaColdWater != 0 ? 1 : 0] }));
            ColdWaterView.Items.Add(new ListViewItem(new[] { "Канал температуры", l.NumChenal_TemperaturaColdWater.ToString() }));
            ColdWaterView.Items.Add(new ListViewItem(new[] { "Давление", Switch_On_Off[l.switch_DavlenieColdWater != 0 ? 1 : 0] }));
            ColdWaterView.Items.Add(new ListViewItem(new[] { "Канал давления", l.NumChenal_DavlenieColdWater.ToString() }));
            ColdWaterView.Items.Add(new ListViewItem(new[] { "Расход", Switch_On_Off[l.switch_RasxodColdWater != 0 ? 1 : 0] }));
            ColdWaterView.Items.Add(new ListViewItem(new[] { "Канал расхода", l.NumChenal_RasxodColdWater.ToString() }));
        }

        /// <summary>The subsystem editor: name, channel count and the two algorithms.</summary>
        void EditPodSystem(string Caption, Structures.PodSystemaYchetaTY p, EventHandler OK)
        {
            // Only one editor can be open across the forms. While ModuleClass.EditDataFrom is set,
            // the click does nothing.
            if (ModuleClass.EditDataFrom != null) return;
            ModuleClass.EditDataFrom = new EditDataFrom();
            ModuleClass.EditDataFrom.ADD_label("Название:");
            // The name box gets bounds 1 and NamePodSystem_Len - 1.
            global_text_box[0] = ModuleClass.EditDataFrom.ADD_textboxSimvol(CONVERTS.GetUniStringFromFixedBytes(p.NamePodSystem, Structures.NamePodSystem_Len).TrimEnd('\0'), 1, Structures.NamePodSystem_Len - 1);
            ModuleClass.EditDataFrom.ADD_label("Количество каналов:");
            // The channel count gets bounds 1..8 and each algorithm 0..20.
            global_text_box[1] = ModuleClass.EditDataFrom.ADD_textbox(p.CountChenals[0].ToString(), 1, 8);
            ModuleClass.EditDataFrom.ADD_label("Алгоритм Q:");
            global_text_box[2] = ModuleClass.EditDataFrom.ADD_textbox(p.AlgoritmQ[0].ToString(), 0, 20);
            ModuleClass.EditDataFrom.ADD_label("Алгоритм M:");
            global_text_box[3] = ModuleClass.EditDataFrom.ADD_textbox(p.AlgoritmMassa[0].ToString(), 0, 20);
            ModuleClass.EditDataFrom.SHOW_form(Caption, OK);
        }

        /// <summary>
        /// The edited subsystem, its variables following those of the subsystems before it.
        /// </summary>
        Structures.PodSystemaYchetaTY EditedPodSystem(int Index)
        {
            // An existing index starts from the stored subsystem, so fields this method never
            // sets, such as the control limits, keep their values. A new index starts from an
            // empty structure.
            Structures.PodSystemaYchetaTY p = Index < ModuleClass.LoadTable.CountPodSystemsYchetaTY ? ModuleClass.PodSystemaYchetaTY[Index] : new Structures.PodSystemaYchetaTY();
            byte First = 0, FirstQ = 0;
            // Sums the counts of the subsystems before Index. Before subsystems of 3 and 2
            // channels, First is 5, shown by Range as 6 onward. The sums are bytes and wrap past
            // 255.
            for (int k = 0; k < Index; k++)
            {
                Structures.PodSystemaYchetaTY before = ModuleClass.PodSystemaYchetaTY[k];
                First += before.CountChenals[0];
                FirstQ += before.CountQperemen[0];
            }
            // Convert.ToByte throws on text that is not a whole number in 0..255, and nothing here
            // catches it.
            byte Count = Convert.ToByte(global_text_box[1].Text);
            CONVERTS.GetUniFixedBytesFromString(global_text_box[0].Text, p.NamePodSystem, 0, Structures.NamePodSystem_Len);
            // Channels, t/P variables and mass variables share one first index and one count,
            // while Q always gets exactly one variable after the earlier subsystems' Q variables.
            p.FirstUsedNumberChenal[0] = p.FirstUsedTemperaturaDavleniePeremen[0] = p.FirstUsedDeltaMassaPeremen[0] = First;
            p.CountChenals[0] = p.CountDeltaTemperaturaDavleniePeremen[0] = p.CountDeltaMassaPeremen[0] = Count;
            p.FirstUsedQperemen[0] = FirstQ;
            p.CountQperemen[0] = 1;
            p.AlgoritmQ[0] = Convert.ToByte(global_text_box[2].Text);
            p.AlgoritmMassa[0] = Convert.ToByte(global_text_box[3].Text);
            return p;
        }

        void SendPodSystem(int Index, ushort Command)
        {
            // IS_SECRET_CODE lets the write pass the device's locked save switch.
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            // Buttons on all forms are turned off before the send, so no second write can start
            // while this one is out.
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            // Option2 carries the subsystem index, cast to a byte.
            ModuleClass.DATAMANAGER.SendData(CONVERTS.StructuraToByte(EditedPodSystem(Index)), Command, Option1, (byte)Index, 0, 0);
        }

        private void ChangePodSystemButton_Click(object sender, EventArgs e)
        {
            if (PodSystemsView.SelectedItems.Count == 0)
            {
                MessageBox.Show("Выберите подсистему учета");
                return;
            }
            // The row index equals the array index because AlgoritmsLoadAllPodsystemsTY adds rows
            // in array order from 0.
            index_Selected_PodSystem = PodSystemsView.SelectedItems[0].Index;
            EditPodSystem("Подсистема учета " + PodSystemsView.SelectedItems[0].Text, ModuleClass.PodSystemaYchetaTY[index_Selected_PodSystem],
                (s, a) => SendPodSystem(index_Selected_PodSystem, 0x000F));
        }

        private void AddPodSystemButton_Click(object sender, EventArgs e)
        {
            // The index of a new subsystem is the current count, so EditedPodSystem places its
            // channels and variables after every existing subsystem.
            int Index = ModuleClass.LoadTable.CountPodSystemsYchetaTY;
            // Defaults shown in the editor: one channel and algorithm 1 for both Q and M.
            Structures.PodSystemaYchetaTY p = new Structures.PodSystemaYchetaTY();
            p.CountChenals[0] = 1;
            p.AlgoritmQ[0] = 1;
            p.AlgoritmMassa[0] = 1;
            EditPodSystem("Новая подсистема учета", p, (s, a) => SendPodSystem(Index, 0x0010));
        }

        private void ChangeColdWaterButton_Click(object sender, EventArgs e)
        {
            if (ModuleClass.EditDataFrom != null) return;
            ModuleClass.EditDataFrom = new EditDataFrom();
            // Row 2i is switch i and row 2i+1 is its channel, so temperature, pressure and flow
            // each land in slot i of the box arrays.
            for (int i = 0; i < 3; i++)
            {
                ModuleClass.EditDataFrom.ADD_label(ColdWaterView.Items[2 * i].Text + ":");
                global_combo_box[i] = ModuleClass.EditDataFrom.ADD_combobox(Switch_On_Off, 2, false, ColdWaterView.Items[2 * i].SubItems[1]);
                ModuleClass.EditDataFrom.ADD_label(ColdWaterView.Items[2 * i + 1].Text + ":");
                global_text_box[i] = ModuleClass.EditDataFrom.ADD_textbox(ColdWaterView.Items[2 * i + 1].SubItems[1], 0, 255);
            }
            ModuleClass.EditDataFrom.SHOW_form("Параметры холодной воды", ColdWater_Click_OK);
        }

        private void ColdWater_Click_OK(object sender, EventArgs e)
        {
            // Slot 0 is temperature, 1 is pressure and 2 is flow, matching the loop in
            // ChangeColdWaterButton_Click.
            Structures.LoadTable l = ModuleClass.LoadTable;
            l.switch_TemperaturaColdWater = (byte)global_combo_box[0].SelectedIndex;
            l.NumChenal_TemperaturaColdWater = Convert.ToByte(global_text_box[0].Text);
            l.switch_DavlenieColdWater = (byte)global_combo_box[1].SelectedIndex;
            l.NumChenal_DavlenieColdWater = Convert.ToByte(global_text_box[1].Text);
            l.switch_RasxodColdWater = (byte)global_combo_box[2].SelectedIndex;
            l.NumChenal_RasxodColdWater = Convert.ToByte(global_text_box[2].Text);
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            // Sent as request 0x000E with Option2 0, since there is only one set of cold-water
            // options.
            ModuleClass.DATAMANAGER.SendData(CONVERTS.StructuraToByte(l), 0x000E, Option1, 0, 0, 0);
        }
    }
}
