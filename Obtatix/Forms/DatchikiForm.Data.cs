/*
 * Moves sensor settings between ModuleClass.LoadTable and the temperature, pressure and flow lists
 * of DatchikiForm. ShowDatchiki writes each channel into its row. The Click_OK handlers read a
 * row's texts back into the table and send it with UPDATE_LOAD_TABLE. Columns are: 2 mode, 3
 * source, 4 fault reaction, 5 value, and sensor columns from 6 on. The OK handlers skip sensor
 * columns holding "---", so a setting hidden by the current mode keeps its stored value in the
 * table.
 */
using System;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public unsafe partial class DatchikiForm
    {
        /// <summary>Mode names by the switch_* codes that GET_NUM_from_SWITCH_datch_temp reads back.</summary>
        static readonly string[] SWITCH_names = { "Не используется", "Измерение", "Задан вручную", "Отключен", "Источник" };

        /// <summary>
        /// Codes past the end of SWITCH_names show as the first name.
        /// </summary>
        static string GET_SWITCH_from_num(byte num)
        {
            return num < SWITCH_names.Length ? SWITCH_names[num] : SWITCH_names[0];
        }

        /// <summary>
        /// Fills one row as the editor's mode handlers leave it: the source only for "Источник",
        /// the fault reaction for a measured or sourced variable, the value for a manual one or a
        /// substitution, and the sensor columns only for a measured one ("---" elsewhere).
        /// </summary>
        void ShowRow(ListViewItem Row, byte Switch, string Source, byte Control, float Value, string[] Sensor)
        {
            // Modes are compared by their text, so these literals must match SWITCH_names exactly.
            string Mode = GET_SWITCH_from_num(Switch);
            bool Measured = Mode == "Измерение", Sourced = Mode == "Источник";
            // A value is shown for a substitution only when the variable is measured or sourced
            // and its fault reaction reads "Подстановка".
            bool Substitution = (Measured || Sourced) && GET_str_NS_from_Num(Control) == "Подстановка";
            Row.SubItems[2].Text = Mode;
            Row.SubItems[3].Text = Sourced ? Source : "---";
            Row.SubItems[4].Text = Measured || Sourced ? GET_str_NS_from_Num(Control) : "---";
            Row.SubItems[5].Text = Mode == "Задан вручную" || Substitution ? Value.ToString() : "---";
            // Temperature and flow fill four sensor columns (6..9) and pressure fills three
            // (6..8).
            for (int i = 0; i < Sensor.Length; i++)
                Row.SubItems[6 + i].Text = Measured ? Sensor[i] : "---";
        }

        /// <summary>
        /// The temperature, pressure and flow lists from ModuleClass.LoadTable, one row per
        /// channel; the tokr row, where the board has one, shows its own switch and sensor.
        /// </summary>
        public void ShowDatchiki()
        {
            Structures.LoadTable l = ModuleClass.LoadTable;
            // Each of the three lists must already hold rows 0..7.
            for (int i = 0; i < 8; i++)
            {
                // Sources are shown one-based: source 2 shows as "t3", and GET_Source_from_str
                // turns it back into 2.
                ShowRow(Datch_Temperatyra_View.Items[i], l.switch_temperatura[i], "t" + (l.Source_temperatura[i] + 1), l.control_temperatura[i], l.temperatura_value[i], new[] {
                    GET_type_datch_temp_from_num(l.type_datchikov_temperatur[i]), GET_nominSoprotiv_datch_temp_from_num(l.Ro_datchikov_temperatur[i]),
                    l.temperatura_MinValue[i].ToString(), l.temperatura_MaxValue[i].ToString() });
                ShowRow(Datch_Davleniya_View.Items[i], l.switch_davlenie[i], "P" + (l.Source_davlenie[i] + 1), l.control_davlenie[i], l.davlenie_value[i], new[] {
                    l.davlenie_P_max[i].ToString(), l.davlenie_Io[i].ToString(), l.davlenie_Imax[i].ToString() });
                ShowRow(Datch_Rasxoda_View.Items[i], l.switch_volume[i], "V" + (l.Source_volume[i] + 1), l.control_volume[i], l.rasxod_value[i], new[] {
                    l.rasxod_Bimpulsa[i].ToString(), l.rasxod_MinValue[i].ToString(), l.rasxod_PerValue[i].ToString(), l.rasxod_MaxValue[i].ToString() });
            }
            // The ninth temperature row is the tokr row. Its mode names come from
            // GET_param_temp_OKR_from_num, and its sensor columns are filled whenever its switch
            // is nonzero.
            if (Datch_Temperatyra_View.Items.Count > 8)
            {
                ListViewItem Row = Datch_Temperatyra_View.Items[8];
                bool On = l.switch_temperatura[8] != 0;
                Row.SubItems[2].Text = GET_param_temp_OKR_from_num(l.switch_temperatura[8]);
                Row.SubItems[3].Text = Row.SubItems[4].Text = Row.SubItems[5].Text = "---";
                Row.SubItems[6].Text = On ? GET_type_datch_temp_from_num(l.type_datchikov_temperatur[8]) : "---";
                Row.SubItems[7].Text = On ? GET_nominSoprotiv_datch_temp_from_num(l.Ro_datchikov_temperatur[8]) : "---";
                Row.SubItems[8].Text = On ? l.temperatura_MinValue[8].ToString() : "---";
                Row.SubItems[9].Text = On ? l.temperatura_MaxValue[8].ToString() : "---";
            }
        }

        /// <summary>The channel index a source text such as "t3" names; 0 for "---".</summary>
        static byte GET_Source_from_str(string Source)
        {
            byte Num;
            // "t3" gives 2. "---" fails to parse and "t0" is not above 0, so both give 0.
            return byte.TryParse(Source.Substring(1), out Num) && Num > 0 ? (byte)(Num - 1) : (byte)0;
        }

        /// <summary>
        /// Sends the edited table as the other settings writes do; the reply shows what the
        /// device keeps.
        /// </summary>
        void SendLoadTable(Structures.LoadTable Table)
        {
            // The edit is stored in ModuleClass before sending, so ModuleClass.LoadTable already
            // holds it while the reply is pending.
            ModuleClass.LoadTable = Table;
            ModuleClass.MAINFORM.DisableAllButtonOnForms();
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(CONVERTS.StructuraToByte(Table), (byte)TX_ALL_COMMANDS.UPDATE_LOAD_TABLE, Option1, 0, 0, 0);
        }

        private void Temperat_Click_OK(object sender, EventArgs e)
        {
            Structures.LoadTable l = ModuleClass.LoadTable;
            // A row must be selected, and its index is the channel number.
            ListViewItem Row = Datch_Temperatyra_View.SelectedItems[0];
            int i = Row.Index;
            // Mode, source, fault reaction and value are always written back, whatever the mode
            // shows.
            l.switch_temperatura[i] = GET_NUM_from_SWITCH_datch_temp(Row.SubItems[2].Text);
            l.Source_temperatura[i] = GET_Source_from_str(Row.SubItems[3].Text);
            l.control_temperatura[i] = GET_NS_Num_from_Str(Row.SubItems[4].Text);
            l.temperatura_value[i] = GET_floatValueFromStr(Row.SubItems[5].Text);
            // A "---" sensor column is skipped, so the stored sensor setting survives a mode that
            // hides it.
            if (Row.SubItems[6].Text != "---") l.type_datchikov_temperatur[i] = GET_NUM_from_TYPE_datch_temp(Row.SubItems[6].Text);
            if (Row.SubItems[7].Text != "---") l.Ro_datchikov_temperatur[i] = GET_NUM_from_nominSoprotiv_datch_temp(Row.SubItems[7].Text);
            if (Row.SubItems[8].Text != "---") l.temperatura_MinValue[i] = GET_floatValueFromStr(Row.SubItems[8].Text);
            if (Row.SubItems[9].Text != "---") l.temperatura_MaxValue[i] = GET_floatValueFromStr(Row.SubItems[9].Text);
            SendLoadTable(l);
        }

        private void Temperat_okr_sredu_Click_OK(object sender, EventArgs e)
        {
            Structures.LoadTable l = ModuleClass.LoadTable;
            // The tokr row is always row 8. Only its mode and sensor columns are read; its source,
            // reaction and value stay as stored.
            ListViewItem Row = Datch_Temperatyra_View.Items[8];
            l.switch_temperatura[8] = GET_NumParam_temp_OKR_from_str(Row.SubItems[2].Text);
            if (Row.SubItems[6].Text != "---") l.type_datchikov_temperatur[8] = GET_NUM_from_TYPE_datch_temp(Row.SubItems[6].Text);
            if (Row.SubItems[7].Text != "---") l.Ro_datchikov_temperatur[8] = GET_NUM_from_nominSoprotiv_datch_temp(Row.SubItems[7].Text);
            if (Row.SubItems[8].Text != "---") l.temperatura_MinValue[8] = GET_floatValueFromStr(Row.SubItems[8].Text);
            if (Row.SubItems[9].Text != "---") l.temperatura_MaxValue[8] = GET_floatValueFromStr(Row.SubItems[9].Text);
            SendLoadTable(l);
        }

        private void Davlenie_Click_OK(object sender, EventArgs e)
        {
            Structures.LoadTable l = ModuleClass.LoadTable;
            ListViewItem Row = Datch_Davleniya_View.SelectedItems[0];
            int i = Row.Index;
            // Pressure uses its own mode parser, as flow does below.
            l.switch_davlenie[i] = GET_num_from_SWITCH_datchikov_dav(Row.SubItems[2].Text);
            l.Source_davlenie[i] = GET_Source_from_str(Row.SubItems[3].Text);
            l.control_davlenie[i] = GET_NS_Num_from_Str(Row.SubItems[4].Text);
            l.davlenie_value[i] = GET_floatValueFromStr(Row.SubItems[5].Text);
            if (Row.SubItems[6].Text != "---") l.davlenie_P_max[i] = GET_floatValueFromStr(Row.SubItems[6].Text);
            if (Row.SubItems[7].Text != "---") l.davlenie_Io[i] = GET_floatValueFromStr(Row.SubItems[7].Text);
            if (Row.SubItems[8].Text != "---") l.davlenie_Imax[i] = GET_floatValueFromStr(Row.SubItems[8].Text);
            SendLoadTable(l);
        }

        private void Rasxoda_Click_OK(object sender, EventArgs e)
        {
            Structures.LoadTable l = ModuleClass.LoadTable;
            ListViewItem Row = Datch_Rasxoda_View.SelectedItems[0];
            int i = Row.Index;
            l.switch_volume[i] = GET_num_from_SWITCH_Rasxod(Row.SubItems[2].Text);
            l.Source_volume[i] = GET_Source_from_str(Row.SubItems[3].Text);
            l.control_volume[i] = GET_NS_Num_from_Str(Row.SubItems[4].Text);
            l.rasxod_value[i] = GET_floatValueFromStr(Row.SubItems[5].Text);
            if (Row.SubItems[6].Text != "---") l.rasxod_Bimpulsa[i] = GET_floatValueFromStr(Row.SubItems[6].Text);
            if (Row.SubItems[7].Text != "---") l.rasxod_MinValue[i] = GET_floatValueFromStr(Row.SubItems[7].Text);
            if (Row.SubItems[8].Text != "---") l.rasxod_PerValue[i] = GET_floatValueFromStr(Row.SubItems[8].Text);
            if (Row.SubItems[9].Text != "---") l.rasxod_MaxValue[i] = GET_floatValueFromStr(Row.SubItems[9].Text);
            SendLoadTable(l);
        }
    }
}
