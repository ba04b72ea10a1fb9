/*
 * Shows the device calibration table in two list views and edits one channel at a time.
 * ShowCalibrationTable fills the resistance list and the current list from
 * ModuleClass.CalibrationTable. Each edit method opens the shared EditDataFrom and keeps the edit
 * boxes in global_text_box and the chosen row in index_Selected_ListView. The matching OK handler
 * later reads them back into the table, so nothing may change those two fields while the editor is
 * open. SendCalibrationTable then stores the table in ModuleClass and sends all of it to the
 * device.
 */
using System;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public unsafe partial class ServiceForm
    {
        /// <summary>
        /// The resistance list (t1..t8: k and b for 50, 100, 500 and 1000 Ohm; row 8 tokr: its own
        /// k and b) and the current list (k and b per channel) from ModuleClass.CalibrationTable.
        /// </summary>
        public void ShowCalibrationTable()
        {
            Structures.CalibrationTable c = ModuleClass.CalibrationTable;
            // The bound on Items.Count keeps a list with fewer than eight rows from throwing;
            // missing rows are skipped.
            for (int i = 0; i < 8 && i < Calib_soprotiv_view.Items.Count; i++)
            {
                // Pairs run K then B for 50, 100, 500 and 1000 Ohm. This is the column order from
                // sub-item 2 onward that the editor reads through Columns[2 + n] and the OK
                // handler writes back as v[0]..v[7].
                float[] Values = { c.Calibrovka_resistance_K_50[i], c.Calibrovka_resistance_B_50[i], c.Calibrovka_resistance_K_100[i], c.Calibrovka_resistance_B_100[i],
                    c.Calibrovka_resistance_K_500[i], c.Calibrovka_resistance_B_500[i], c.Calibrovka_resistance_K_1000[i], c.Calibrovka_resistance_B_1000[i] };
                for (int n = 0; n < Values.Length; n++)
                    Calib_soprotiv_view.Items[i].SubItems[2 + n].Text = Values[n].ToString();
            }
            // Row 8 is filled only when the list has it, and only sub-items 2 and 3 are used.
            if (Calib_soprotiv_view.Items.Count > 8)
            {
                Calib_soprotiv_view.Items[8].SubItems[2].Text = c.Calibrovka_tokr_K.ToString();
                Calib_soprotiv_view.Items[8].SubItems[3].Text = c.Calibrovka_tokr_B.ToString();
            }
            // Current rows use sub-item 2 for K and sub-item 3 for B.
            for (int i = 0; i < 8 && i < Calib_Izmerenie_toka.Items.Count; i++)
            {
                Calib_Izmerenie_toka.Items[i].SubItems[2].Text = c.Calibrovka_current_K[i].ToString();
                Calib_Izmerenie_toka.Items[i].SubItems[3].Text = c.Calibrovka_current_B[i].ToString();
            }
        }

        /// <summary>
        /// Edits the chosen resistance channel's k (0..3) and b (-10..10) of each range, as the
        /// tokr editor does.
        /// </summary>
        public void Edit_Calibrovat_Datchiki_temperatyru(ListView List_View, object sender, EventArgs e)
        {
            // Only one editor may be open at a time; a second request while one is shown is
            // ignored.
            if (ModuleClass.EditDataFrom != null) return;
            ModuleClass.EditDataFrom = new EditDataFrom();
            // A row must be selected, or SelectedItems[0] throws.
            index_Selected_ListView = List_View.SelectedItems[0].Index;
            for (int n = 0; n < 8; n++)
            {
                ModuleClass.EditDataFrom.ADD_label(List_View.Columns[2 + n].Text + ":");
                // Even n are k boxes limited to 0..3, odd n are b boxes limited to -10..10. For
                // example, n = 4 reads column 6, which is K for 500 Ohm, limited to 0..3.
                global_text_box[n] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[2 + n], n % 2 == 0 ? 0 : -10, n % 2 == 0 ? 3 : 10);
            }
            ModuleClass.EditDataFrom.SHOW_form("Калибровка канала " + List_View.SelectedItems[0].SubItems[1].Text, Edit_Calibrovat_Datchiki_temperatyru_Click_OK);
        }

        private void Edit_Calibrovat_Datchiki_temperatyru_Click_OK(object sender, EventArgs e)
        {
            Structures.CalibrationTable c = ModuleClass.CalibrationTable;
            int i = index_Selected_ListView;
            float[] v = new float[8];
            for (int n = 0; n < 8; n++) v[n] = (float)Convert.ToDouble(global_text_box[n].Text);
            // v indexes follow the editor's column order: v[0], v[1] for 50 Ohm through v[6], v[7]
            // for 1000 Ohm.
            c.Calibrovka_resistance_K_50[i] = v[0]; c.Calibrovka_resistance_B_50[i] = v[1];
            c.Calibrovka_resistance_K_100[i] = v[2]; c.Calibrovka_resistance_B_100[i] = v[3];
            c.Calibrovka_resistance_K_500[i] = v[4]; c.Calibrovka_resistance_B_500[i] = v[5];
            c.Calibrovka_resistance_K_1000[i] = v[6]; c.Calibrovka_resistance_B_1000[i] = v[7];
            SendCalibrationTable(c);
        }

        /// <summary>Edits the chosen current channel's k (0..3) and b (-10..10).</summary>
        public void Edit_Calibrovat_Datchiki_davleniya(ListView List_View, object sender, EventArgs e)
        {
            if (ModuleClass.EditDataFrom != null) return;
            ModuleClass.EditDataFrom = new EditDataFrom();
            index_Selected_ListView = List_View.SelectedItems[0].Index;
            ModuleClass.EditDataFrom.ADD_label("Линейный коэффициент k:");
            global_text_box[0] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[2], 0, 3);
            ModuleClass.EditDataFrom.ADD_label("Линейный Коэффициент b:");
            global_text_box[1] = ModuleClass.EditDataFrom.ADD_textbox(List_View.SelectedItems[0].SubItems[3], -10, 10);
            ModuleClass.EditDataFrom.SHOW_form("Калибровка канала " + List_View.SelectedItems[0].SubItems[1].Text, Edit_Calibrovat_Datchiki_davleniya_Click_OK);
        }

        private void Edit_Calibrovat_Datchiki_davleniya_Click_OK(object sender, EventArgs e)
        {
            Structures.CalibrationTable c = ModuleClass.CalibrationTable;
            c.Calibrovka_current_K[index_Selected_ListView] = (float)Convert.ToDouble(global_text_box[0].Text);
            c.Calibrovka_current_B[index_Selected_ListView] = (float)Convert.ToDouble(global_text_box[1].Text);
            SendCalibrationTable(c);
        }

        void SendCalibrationTable(Structures.CalibrationTable c)
        {
            ModuleClass.CalibrationTable = c;
            // The option byte carries IS_SECRET_CODE only when ModuleClass.IsSendSecretCode is
            // set.
            byte Option1 = (byte)((ModuleClass.IsSendSecretCode == true) ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            // The whole table goes as one structure, not just the edited channel.
            ModuleClass.DATAMANAGER.SendData(CONVERTS.StructuraToByte(c), (byte)TX_ALL_COMMANDS.UPDATE_CALIB_TABLE, Option1, 0, 0, 0);
        }
    }
}
