/*
 * Lists Bluetooth devices and connects to the one picked in the list. Search only starts
 * BluetoothClass.BluetoothSearch. Connect awaits BluetoothConnect with the row's address; if it
 * succeeds, it sends request 0x0001 with no data. That reply reaches BelroRix.DataManager, which
 * opens the device window and hides this form. DataManager.CloseConnect later puts a new
 * BluetoothClass here, clears the list, turns the buttons back on and shows the form again.
 */
using System;
using System.Windows.Forms;

namespace BelroRix
{
    /// <summary>
    /// Finds the devices that advertise and connects to the chosen one.
    /// </summary>
    public class LoginForm : Form
    {
        /// <summary>
        /// Public so DataManager.CloseConnect can swap in a fresh connection; its SendData is the
        /// send function the device module's DataManager is built with.
        /// </summary>
        public BluetoothClass BLUETOOTH = new BluetoothClass();

        public ListView BluetoothView;
        public Button SearchButton;
        public Button ConnectButton;
        public Label StatusLabel;

        public LoginForm()
        {
            BluetoothView = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Dock = DockStyle.Fill };
            // The unnamed first column puts the name at SubItems[1] and the address at
            // SubItems[2], which ConnectButton_Click reads.
            BluetoothView.Columns.Add("", 20);
            BluetoothView.Columns.Add("Имя устройства", 180);
            BluetoothView.Columns.Add("Адрес", 150);
            BluetoothView.Columns.Add("RSSI", 60);

            SearchButton = new Button { Text = "Поиск устройств", Width = 140 };
            SearchButton.Click += SearchButton_Click;
            ConnectButton = new Button { Text = "Подключиться", Width = 140 };
            ConnectButton.Click += ConnectButton_Click;
            StatusLabel = new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) };

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            buttons.Controls.Add(SearchButton);
            buttons.Controls.Add(ConnectButton);
            buttons.Controls.Add(StatusLabel);

            Controls.Add(BluetoothView);
            Controls.Add(buttons);
            Text = "Подключение к устройству";
            Width = 480;
            Height = 360;
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            StatusLabel.Text = "Поиск устройств...";
            BLUETOOTH.BluetoothSearch();
        }

        private async void ConnectButton_Click(object sender, EventArgs e)
        {
            if (BluetoothView.SelectedItems.Count == 0)
            {
                StatusLabel.Text = "Выберите устройство в списке";
                return;
            }
            StatusLabel.Text = "Подключение...";
            // Both buttons stay off while a connect is pending; the error branch turns them back
            // on, and after success only CloseConnect does.
            SearchButton.Enabled = ConnectButton.Enabled = false;
            // An empty string means connected; any other text is shown as the error.
            string error = await BLUETOOTH.BluetoothConnect(BluetoothView.SelectedItems[0].SubItems[2].Text);
            if (error != "")
            {
                StatusLabel.Text = error;
                SearchButton.Enabled = ConnectButton.Enabled = true;
                return;
            }
            StatusLabel.Text = "Подключено, чтение устройства...";
            // Its reply brings the identification table that makes DataManager create the device
            // window.
            BLUETOOTH.SendData(null, 0x0001, 0x00, 0x00, 0x00, 0x00);  //=> Identinf
        }
    }
}
