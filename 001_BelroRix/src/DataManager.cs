using System;

namespace BelroRix
{
    /// <summary>
    /// Receives every reply of the device. The first, 0x0001, carries the identification table.
    /// </summary>
    public class DataManager
    {
        public delegate void DataSendHandler(byte[] Data, ushort Command, byte Option1, byte Option2, byte Option3, byte Option4);

        public Structures.IdentificationTable IdentificationTable = new Structures.IdentificationTable();
        Converts CONVERTS = new Converts();

        public void DataReceiveManager(ushort Command, byte Option1, byte Option2, byte Option3, byte Option4, byte[] DataReceive)
        {
            if (Command == 0x0001)
                IdentificationTable = (Structures.IdentificationTable)CONVERTS.ByteToStructura(DataReceive, IdentificationTable);
        }

        /// <summary>
        /// Ends the link: a new search starts from a fresh Bluetooth connection and an empty list.
        /// </summary>
        public void CloseConnect()
        {
            LoginForm login = Program.LOGINFORM;
            login.BLUETOOTH = new BluetoothClass();
            login.BluetoothView.Items.Clear();
            login.SearchButton.Enabled = login.ConnectButton.Enabled = true;
            login.StatusLabel.Text = "Соединение закрыто";
            login.Show();
        }
    }
}
