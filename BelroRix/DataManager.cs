using System;
using Obtatix;

namespace BelroRix
{
    /// <summary>
    /// Receives every reply of the device. The first, 0x0001, carries the identification table;
    /// with it the device module's window is created, hidden, and every reply goes on to the
    /// module's own DataManager.
    /// </summary>
    public class DataManager
    {
        public delegate void DataSendHandler(byte[] Data, ushort Command, byte Option1, byte Option2, byte Option3, byte Option4);

        public Structures.IdentificationTable IdentificationTable = new Structures.IdentificationTable();
        Converts CONVERTS = new Converts();

        public void DataReceiveManager(ushort Command, byte Option1, byte Option2, byte Option3, byte Option4, byte[] DataReceive)
        {
            if (Command == 0x0001)
            {
                IdentificationTable = (Structures.IdentificationTable)CONVERTS.ByteToStructura(DataReceive, IdentificationTable);
                if (ModuleClass.MAINFORM == null)
                {
                    ModuleClass.IdentificationTable = (Obtatix.Structures.IdentificationTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.IdentificationTable);
                    MainForm mainForm = new MainForm();
                    ModuleClass.DATAMANAGER = new Obtatix.DataManager(mainForm, Program.LOGINFORM.BLUETOOTH.SendData);
                    Program.LOGINFORM.Hide();
                }
            }
            if (ModuleClass.DATAMANAGER != null)
                ModuleClass.DATAMANAGER.DataReceiveManager(Command, Option1, Option2, Option3, Option4, DataReceive);
        }

        /// <summary>
        /// Ends the link: the device window goes, and a new search starts from a fresh Bluetooth
        /// connection and an empty list.
        /// </summary>
        public void CloseConnect()
        {
            MainForm mainForm = ModuleClass.MAINFORM;
            ModuleClass.MAINFORM = null;
            ModuleClass.DATAMANAGER = null;
            if (mainForm != null) mainForm.Close();
            LoginForm login = Program.LOGINFORM;
            login.BLUETOOTH = new BluetoothClass();
            login.BluetoothView.Items.Clear();
            login.SearchButton.Enabled = login.ConnectButton.Enabled = true;
            login.StatusLabel.Text = "Соединение закрыто";
            login.Show();
        }
    }
}
