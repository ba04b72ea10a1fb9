using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obtatix
{
    /// <summary>
    /// Archives and events: read by date range, view, save to file.
    /// </summary>
    public class MagazinForm : Form
    {
        public ComboBox PodSystemComboBox;
        public DateTimePicker ArxivEndDateTimePicker;
        public TreeView ArxivTree;
        public Button SaveToFileButton;
        public Label CountEventsLabel;
        public int LoadedNumEvents;
        public List<Structures.PokazaniyaTable> ChasovueArxiv = new List<Structures.PokazaniyaTable>();
        public List<Structures.PokazaniyaTable> SytochnueArxiv = new List<Structures.PokazaniyaTable>();
        public List<Structures.PokazaniyaTable> MesyachnueArxiv = new List<Structures.PokazaniyaTable>();
        public List<Structures.SummarnueTable> IntegralSytochenArxiv = new List<Structures.SummarnueTable>();
        public List<Structures.SummarnueTable> IntegralMesyachenArxiv = new List<Structures.SummarnueTable>();

        public MagazinForm()
        {
            PodSystemComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            ArxivEndDateTimePicker = new DateTimePicker();
            ArxivTree = new TreeView();
            SaveToFileButton = new Button { Enabled = false };
            CountEventsLabel = new Label { Text = "0" };
        }

        public void TreePutDate(int Arxiv, DateTime Date)
        {
        }

        public void ReadArxivData(int Arxiv)
        {
        }

        public void GetArxivEvent(int Num)
        {
        }

        public void AddEventToListViewAndArray(Structures.EventTable Event)
        {
        }
    }
}
