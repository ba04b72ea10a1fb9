using System;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public partial class ServiceForm_KorrectValues
    {
        public void ShowKorrectKoeff()
        {
        }

        private void KorrectKoeff_OK(object sender, EventArgs e)
        {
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
            foreach (byte config_line in ModuleClass.PokazaniyaForm.PodSystemsList[PodSystem].config)
            {
                int i = config_line & 0x0F;
                if (config_line == 0xA0)
                {
                    DateTime DT = global_date_time[items_counter++].Value;
                    Table.date_time = new Structures.datetime { Year = (byte)(DT.Year - 2000), Month = (byte)DT.Month, Day = (byte)DT.Day, Hour = (byte)DT.Hour };
                }
                else if (config_line == 0xa1 || config_line == 0xa2 || (config_line >= 0x30 && config_line < 0x60))
                {
                    float Value = (float)Convert.ToDouble(global_text_box[items_counter++].Text);
                    if (config_line == 0xa1) Table.timeWork[PodSystem] = Value;
                    else if (config_line == 0xa2) Table.timeNotWork[PodSystem] = Value;
                    else if (config_line < 0x40) Table.volume[i] = Value;
                    else if (config_line < 0x50) Table.massa[i] = Value;
                    else Table.energi[i] = Value;
                }
            }
            ModuleClass.SummarnueTable = Table;
            byte SecrCode = ModuleClass.IsSendSecretCode ? (byte)0x19 : (byte)0x00;
            ModuleClass.DATAMANAGER.SendData(CONVERTS.StructuraToByte(Table), 122, SecrCode, 0x00, 0x00, 0x00);
        }

        public void ShowRasxodZavisimostChenalsKoeff()
        {
        }

        private void RasxodZavisimostChenalsKoeff_Click_OK(object sender, EventArgs e)
        {
        }
    }
}
