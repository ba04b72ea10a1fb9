/*
 * Scans for Bluetooth LE advertisers, lists them in the login form's list view, connects to a
 * chosen one and exchanges framed byte packets with it over two GATT characteristics.
 * BluetoothSearch starts an advertisement watcher whose Received handler fills ListBLEDevices from
 * a watcher thread. A one-second UI timer copies that list into the view, and both sides lock the
 * list. BluetoothConnect stops both, finds the service with its read and write characteristics,
 * and stores them in static fields. Only after a successful connect can SendData be used, and
 * incoming indications are passed to Protocol.ReceiveData.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Storage.Streams;

namespace BelroRix
{
    public class BluetoothClass
    {
        /// <summary>
        /// One scanned advertiser: its local name, the 64-bit Bluetooth address reported with the
        /// advertisement, and the last raw signal strength in dBm.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLEDevices
        {
            public string Name;
            public UInt64 Adress;
            public int RSSI;
        }
        /// <summary>
        /// Static, so the connection and its characteristics are shared by every instance;
        /// BluetoothConnect sets them and SendAsyncData writes through CharacteristicsForWrite.
        /// </summary>
        static GattCharacteristic CharacteristicsForRead;
        static GattCharacteristic CharacteristicsForWrite;
        static BluetoothLEDevice bluetoothLeDevice;
        static GattDeviceServicesResult result;

        /// <summary>
        /// Replaced with a new watcher on each search and stopped by BluetoothConnect.
        /// </summary>
        BluetoothLEAdvertisementWatcher Watcher { set; get; }
     /// <summary>
     /// Builds outgoing frames in SendData and parses incoming indication data in
     /// Characteristic_ValueChanged.
     /// </summary>
     Protocol PROTOCOL = new Protocol();
        /// <summary>
        /// Guid.ToString() yields lowercase hyphenated text, so these lowercase strings match by
        /// StartsWith, and being full length the check acts as equality. RX is the characteristic
        /// written to, TX the one that indicates data back.
        /// </summary>
        string SERVICE_UUID = "6e400001-b5a3-f393-e0a9-e50e24dcca9e";
        string CHARACTERISTIC_UUID_RX = "6e400002-b5a3-f393-e0a9-e50e24dcca9e";
        string CHARACTERISTIC_UUID_TX = "6e400003-b5a3-f393-e0a9-e50e24dcca9e";
        /// <summary>
        /// Only wires the timer; nothing is scanned until BluetoothSearch. The Windows Forms timer
        /// ticks on the UI thread, which is why its handler may touch the list view directly.
        /// </summary>
        public BluetoothClass()
        {
            TimerForUpdateBLEDevices.Tick += TimerForUpdateBLEDevices_Tick;
            TimerForUpdateBLEDevices.Interval = 1000;
        }

        /// <summary>
        /// Filled by Watcher_Received on a watcher thread and read by the timer on the UI thread,
        /// so every access takes its lock.
        /// </summary>
        List<BLEDevices> ListBLEDevices = new List<BLEDevices>();
        System.Windows.Forms.Timer TimerForUpdateBLEDevices = new System.Windows.Forms.Timer();
        /// <summary>
        /// Merges the device list into the view without removing rows: a row whose name column
        /// (SubItems[1]) equals a device's name gets its RSSI column (SubItems[3]) updated,
        /// otherwise a new row is appended.
        /// </summary>
        private void TimerForUpdateBLEDevices_Tick(object sender, EventArgs e)
        {
            lock (ListBLEDevices)
            for (int i = 0; i < ListBLEDevices.Count; i++)
            {
                bool Finding = false;
                for (int n = 0; n < Program.LOGINFORM.BluetoothView.Items.Count; n++)
                    if (ListBLEDevices[i].Name == Program.LOGINFORM.BluetoothView.Items[n].SubItems[1].Text)
                    {
                        Program.LOGINFORM.BluetoothView.Items[n].SubItems[3].Text = ListBLEDevices[i].RSSI.ToString();
                        Finding = true;
                    }
                if (!Finding)
                {
                    // Adding an item with empty text makes that text sub-item 0, so the three
                    // sub-items added next land at index 1 for the name, 2 for the address and 3
                    // for the RSSI, matching the lookups above.
                    Program.LOGINFORM.BluetoothView.Items.Add("");
                    Program.LOGINFORM.BluetoothView.Items[Program.LOGINFORM.BluetoothView.Items.Count - 1].SubItems.Add(ListBLEDevices[i].Name);
                    Program.LOGINFORM.BluetoothView.Items[Program.LOGINFORM.BluetoothView.Items.Count - 1].SubItems.Add(ListBLEDevices[i].Adress.ToString());
                    Program.LOGINFORM.BluetoothView.Items[Program.LOGINFORM.BluetoothView.Items.Count - 1].SubItems.Add(ListBLEDevices[i].RSSI.ToString());
                }
            }
        }
        /// <summary>
        /// Restarts scanning from scratch: the view and the list are emptied before the new watcher
        /// can report, so no entries from an earlier search remain.
        /// </summary>
        public void BluetoothSearch()
        {
            Program.LOGINFORM.BluetoothView.Items.Clear();
            if (Watcher != null) Watcher.Stop();
            lock (ListBLEDevices) ListBLEDevices.Clear();
            // Active scanning asks devices for scan responses as well as advertisements, and these
            // can carry the local name this class keys on.
            Watcher = new BluetoothLEAdvertisementWatcher() { ScanningMode = BluetoothLEScanningMode.Active };
            Watcher.Received += Watcher_Received;

            try
            {
                // Start throws when no Bluetooth adapter is usable; the catch then shows a message
                // and the timer stays stopped.
                Watcher.Start();
                TimerForUpdateBLEDevices.Start();
            }
            catch
            {
                MessageBox.Show("Bluetooth устройство отсутствует");
            }

        }
        /// <summary>
        /// Keeps one entry per local name: a known name only gets its RSSI refreshed, keeping the
        /// first address seen, and a new name is appended. Advertisements with an empty local name
        /// are ignored.
        /// </summary>
        private void Watcher_Received(
            BluetoothLEAdvertisementWatcher sender,
            BluetoothLEAdvertisementReceivedEventArgs args)
        {
            lock (ListBLEDevices)
            if (args.Advertisement.LocalName != "")
            {
                bool Finding = false;
                for (int n = 0; n < ListBLEDevices.Count; n++)
                    if (ListBLEDevices[n].Name == args.Advertisement.LocalName)
                    {
                        // BLEDevices is a struct, so the indexer returns a copy; the copy is
                        // changed and written back, since changing it alone would leave the list
                        // as it was.
                        BLEDevices D = ListBLEDevices[n];
                        D.RSSI = args.RawSignalStrengthInDBm;
                        ListBLEDevices[n] = D;
                        Finding = true;
                        break;
                    }
                if (!Finding)
                {
                    BLEDevices D = new BLEDevices();
                    D.Name = args.Advertisement.LocalName;
                    D.Adress = args.BluetoothAddress;
                    D.RSSI = args.RawSignalStrengthInDBm;
                    ListBLEDevices.Add(D);
                }
            }
        }


        /// <summary>
        /// Returns an empty string on success, or an error message for the first check that failed.
        /// The address string is parsed as a decimal UInt64, the form Adress.ToString() puts in the
        /// view. Scanning and view updates stop first and are not restarted here.
        /// </summary>
        public async Task<string> BluetoothConnect(string BlueAddressString)
        {
            Watcher.Stop();
            TimerForUpdateBLEDevices.Stop();
            bluetoothLeDevice = await BluetoothLEDevice.FromBluetoothAddressAsync(Convert.ToUInt64(BlueAddressString));
            result = await bluetoothLeDevice.GetGattServicesAsync();
            if (result.Status == GattCommunicationStatus.Success)
            {

                bool CheckService = false;
                foreach (GattDeviceService service in result.Services)
                {

                    // Services other than SERVICE_UUID are skipped; if none matches, CheckService
                    // stays false and the check after the loop reports it.
                    if (service.Uuid.ToString().StartsWith(SERVICE_UUID))
                    {
                        CheckService = true;

                        GattCharacteristicsResult characteristics = await service.GetCharacteristicsAsync();
                        if (characteristics.Status == GattCommunicationStatus.Success)
                        {
                            bool CheckRead = false;
                            bool CheckWrite = false;
                            foreach (GattCharacteristic characteristic in characteristics.Characteristics)
                            {
                                if (characteristic.Uuid.ToString().StartsWith(CHARACTERISTIC_UUID_TX))
                                {
                                    GattCharacteristicProperties properties = characteristic.CharacteristicProperties;
                                    // The TX characteristic must support Indicate; the handler is
                                    // attached before the descriptor write enables indications, so
                                    // no indication arrives without a handler.
                                    if (properties.HasFlag(GattCharacteristicProperties.Indicate))
                                    {
                                        CheckRead = true;
                                        CharacteristicsForRead = characteristic;
                                        CharacteristicsForRead.ValueChanged += Characteristic_ValueChanged;
                                        await characteristic.WriteClientCharacteristicConfigurationDescriptorWithResultAsync(GattClientCharacteristicConfigurationDescriptorValue.Indicate);
                                    }
                                }

                                if (characteristic.Uuid.ToString().StartsWith(CHARACTERISTIC_UUID_RX))
                                {
                                    GattCharacteristicProperties properties = characteristic.CharacteristicProperties;
                                    // The RX characteristic must support Write; it becomes the
                                    // target of every later SendData.
                                    if (properties.HasFlag(GattCharacteristicProperties.Write))
                                    {
                                        CheckWrite = true;
                                        CharacteristicsForWrite = characteristic;
                                    }
                                }



                            }
                            // Both characteristics must be found in the service, otherwise an
                            // error message is returned instead of the empty success string.
                            if ((!CheckRead) | !(CheckWrite))
                                return "Устройство НЕ передает характристики на чтение и запись";
                        }
                        else return "Устройство НЕ передает характристики";
                    }
                }
                if (!CheckService) return "Нет нужного сервиса. Устройство НЕ Аксиома-03";

            }
            else return "Устройство НЕ приняло подключение";
            return "";

        }
        /// <summary>
        /// Runs for each indication: the whole value is copied into a byte array and handed to
        /// PROTOCOL, and a ReceiveData result of 2 is reported as a bad checksum.
        /// </summary>
        private void Characteristic_ValueChanged(GattCharacteristic sender,
          GattValueChangedEventArgs args)
        {
            DataReader reader = DataReader.FromBuffer(args.CharacteristicValue);
            byte[] input = new byte[reader.UnconsumedBufferLength];
            reader.ReadBytes(input);
            if (PROTOCOL.ReceiveData(input, input.Length) == 2)
                MessageBox.Show("Bluetooth. Не верная контрольная сумма");
        }
        /// <summary>
        /// Frames Data with the command and four option bytes through PROTOCOL and starts the write
        /// without awaiting it, so it returns before the device has the bytes, and errors surface
        /// only as a message box.
        /// </summary>
        public void SendData(byte[] Data, UInt16 Command, byte Option1, byte Option2, byte Option3, byte Option4)
        {
            byte[] StrByte = PROTOCOL.MakeSendData(Data, Command, Option1, Option2, Option3, Option4);
            SendAsyncData(StrByte);
        }
        /// <summary>
        /// Writes the frame in pieces of at most 250 bytes, awaiting each write before the next.
        /// For 600 bytes the pieces are 250, 250, then 100; for exactly 500 the second piece takes
        /// the else branch, because 250 is not more than 250. An empty array sends nothing, and a
        /// failed write throws, which skips the remaining pieces.
        /// </summary>
        async void SendAsyncData(byte[] StrByte)
        {
            try
            {
                byte[] Str = new byte[250];
                DataWriter Writer;
                int TotalPos = 0;
                int TotalMaxPos = StrByte.Length;
                while (TotalPos != TotalMaxPos)
                {
                    if (TotalMaxPos - TotalPos > 250)
                    {
                        Str = new byte[250];
                        for (int i = 0; i < 250; i++)
                            Str[i] = StrByte[i + TotalPos];
                        TotalPos += 250;
                        Writer = new DataWriter();
                        Writer.WriteBytes(Str);
                        if (await CharacteristicsForWrite.WriteValueAsync(Writer.DetachBuffer()) != GattCommunicationStatus.Success)
                        {
                            throw new Exception("Устройство не приняло данные");
                        }
                    }
                    else
                    {
                        byte[] Str2 = new byte[TotalMaxPos - TotalPos];
                        for (int i = 0; i < TotalMaxPos - TotalPos; i++)
                            Str2[i] = StrByte[i + TotalPos];
                        TotalPos += (TotalMaxPos - TotalPos);
                        Writer = new DataWriter();
                        Writer.WriteBytes(Str2);

                        if (await CharacteristicsForWrite.WriteValueAsync(Writer.DetachBuffer()) != GattCommunicationStatus.Success)
                        {
                            throw new Exception("Устройство не приняло данные");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // An async void method has no caller to take an exception, so the failure is shown here.
                MessageBox.Show("Bluetooth. Ошибка передачи данных: " + exc.Message);
            }
        }


    }
}
