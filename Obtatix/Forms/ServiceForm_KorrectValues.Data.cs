/*
 * Shows and writes back three device tables: the correction coefficients, the accumulated totals
 * and the flow dependency coefficients. Each Show method fills its list view from ModuleClass.
 * Each OK handler reads the edit controls kept in global_text_box, global_date_time or
 * global_combo_box back into the table. It then stores the table in ModuleClass and sends it with
 * command 121, 122 or 124, flagged with the secret-code option when IsSendSecretCode is set.
 */
using System;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public partial class ServiceForm_KorrectValues
    {
        /// <summary>Rows 0..7: absolute coefficients of t1..t8; rows 8..15: relative ones of V1..V8.</summary>
        public unsafe void ShowKorrectKoeff()
        {
            Structures.KorrectKoeff k = ModuleClass.KorrectKoeff;
            // Row i and row i + 8 are filled together, so the list must have at least 16 rows.
            for (int i = 0; i < 8; i++)
            {
                KorrectKoeffListView.Items[i].SubItems[2].Text = k.temperatura[i].ToString();
                KorrectKoeffListView.Items[i + 8].SubItems[2].Text = k.obemnui_rasxod[i].ToString();
            }
        }

        private unsafe void KorrectKoeff_OK(object sender, EventArgs e)
        {
            Structures.KorrectKoeff k = ModuleClass.KorrectKoeff;
            for (int i = 0; i < 8; i++)
            {
                // Edit boxes use the same layout as the list: box i for temperature i, box i + 8
                // for flow i.
                k.temperatura[i] = (float)Convert.ToDouble(global_text_box[i].Text);
                k.obemnui_rasxod[i] = (float)Convert.ToDouble(global_text_box[i + 8].Text);
            }
            ModuleClass.KorrectKoeff = k;
            byte SecrCode = (byte)(ModuleClass.IsSendSecretCode ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(CONVERTS.StructuraToByte(k), 121, SecrCode, 0x00, 0x00, 0x00);
        }

        /// <summary>
        /// Writes the edited values back into SummarnueTable in the order SetValuesButton_Click
        /// added them, and sends the table.
        /// </summary>
        private unsafe void SetValuesNacoplen_OK(object sender, EventArgs e)
        {
            int PodSystem = PodSystemComboBox.SelectedIndex;
            Structures.SummarnueTable Table = ModuleClass.SummarnueTable;
            int items_counter = 0;
            // The subsystem's config bytes are walked in order. items_counter advances only for
            // bytes that made an edit control, so the n-th control read is the n-th editable
            // config byte.
            foreach (byte config_line in ModuleClass.PokazaniyaForm.PodSystemsList[PodSystem].config)
            {
                // The low nibble is the channel index. For example, 0x43 gives i = 3 and lands in
                // massa[3].
                int i = config_line & 0x0F;
                // 0xA0 is the record date, taken from the next date picker.
                if (config_line == 0xA0)
                {
                    DateTime DT = global_date_time[items_counter++].Value;
                    // Only year (minus 2000), month, day and hour are kept. A date of 2024 stores
                    // Year = 24.
                    Table.date_time = new Structures.datetime { Year = (byte)(DT.Year - 2000), Month = (byte)DT.Month, Day = (byte)DT.Day, Hour = (byte)DT.Hour };
                }
                else if (config_line == 0xa1 || config_line == 0xa2 || (config_line >= 0x30 && config_line < 0x60))
                {
                    float Value = (float)Convert.ToDouble(global_text_box[items_counter++].Text);
                    // 0xA1 and 0xA2 are indexed by subsystem, not channel. Bytes 0x30..0x3F go to
                    // volume, 0x40..0x4F to massa and 0x50..0x5F to energi. Other config bytes use
                    // no control and change nothing.
                    if (config_line == 0xa1) Table.timeWork[PodSystem] = Value;
                    else if (config_line == 0xa2) Table.timeNotWork[PodSystem] = Value;
                    else if (config_line < 0x40) Table.volume[i] = Value;
                    else if (config_line < 0x50) Table.massa[i] = Value;
                    else Table.energi[i] = Value;
                }
            }
            ModuleClass.SummarnueTable = Table;
            byte SecrCode = (byte)(ModuleClass.IsSendSecretCode ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(CONVERTS.StructuraToByte(Table), 122, SecrCode, 0x00, 0x00, 0x00);
        }

        /// <summary>Per flow channel: the channel it depends on ("Отсутствует", V1..V8) and K.</summary>
        public unsafe void ShowRasxodZavisimostChenalsKoeff()
        {
            Structures.RasxodZavisimostChenalsKoeff r = ModuleClass.RasxodZavisimostChenalsKoeff;
            for (int i = 0; i < 8; i++)
            {
                // Value 0 shows as "Отсутствует", any other n as "V" + n; for example, 3 shows
                // "V3".
                RasxodZavisimostChenalsKoeffListView.Items[i].SubItems[2].Text = r.zavisimost[i] == 0 ? "Отсутствует" : "V" + r.zavisimost[i];
                RasxodZavisimostChenalsKoeffListView.Items[i].SubItems[3].Text = r.rasxodKoeff[i].ToString();
            }
        }

        private unsafe void RasxodZavisimostChenalsKoeff_Click_OK(object sender, EventArgs e)
        {
            Structures.RasxodZavisimostChenalsKoeff r = ModuleClass.RasxodZavisimostChenalsKoeff;
            // The combo index is stored as is, so index 0 means none and index n means Vn,
            // matching the display.
            r.zavisimost[index_Selected_RasxodZavisimostChenalsKoeffListView] = (byte)global_combo_box[0].SelectedIndex;
            r.rasxodKoeff[index_Selected_RasxodZavisimostChenalsKoeffListView] = (float)Convert.ToDouble(global_text_box[0].Text);
            ModuleClass.RasxodZavisimostChenalsKoeff = r;
            byte SecrCode = (byte)(ModuleClass.IsSendSecretCode ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            ModuleClass.DATAMANAGER.SendData(CONVERTS.StructuraToByte(r), 124, SecrCode, 0x00, 0x00, 0x00);
        }
    }
}
