using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obtatix.Forms.Item;

namespace Obtatix
{
    /// <summary>
    /// Readings: current, accumulated and primary values of the chosen metering subsystem.
    /// </summary>
    public class PokazaniyaForm : Form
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
        public List<PodSystemItem> PodSystemsList = new List<PodSystemItem>();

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
            TekyshieView = new ListView();
            SummView = new ListView();
            PervichView = new ListView();
            NoDataInTekyshieLabel = new Label();
            NoDataInNakoplenLabel = new Label();
            TekyshieAlarmLabel = new Label();
            ReadValuesCheckBox = new CheckBox();
            ReadValuesButton = new Button();
        }

        public void PriparePokazViewFromConfigurationString(ComboBox PodSystemComboBox)
        {
        }

        public void ShowPokazaniyaTable(ListView View, int PodSystem, Structures.PokazaniyaTable Table, Label NoDataLabel, Label AlarmLabel,
            string DateAndTimeCaption, string Temperatura, string Davlenie, string Obemnui_rasxod, string Massovui_rasxod, string Energi)
        {
        }

        public void ShowSummarnueTable(ListView View, int PodSystem, Structures.SummarnueTable Table, Label NoDataLabel)
        {
        }

        public void ShowItemsAndGroupsForSummarnuePokaz(ListView View, int PodSystem, Structures.SummarnueTable Table, Label NoDataLabel)
        {
        }

        public void ShowItemsAndGroupsForADSMeasurementPokaz(ListView View, Structures.ADSMeasurementdata Table)
        {
        }

        public void ReadValuesButton_Click(object sender, EventArgs e)
        {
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
        public byte configLen;
        public byte[] config;
    }
}
