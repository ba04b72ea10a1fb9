/*
 * Runs the login form's Bluetooth search and connect steps and the Protocol frame parser, then a
 * write refused at the GATT level and the close-connect path. Search and connect tests read the
 * login form's list and status on the UI thread through App.Ui. The identification test compares
 * the byte image of the device's Obtatix structure with the one parsed on the BelroRix side, so
 * both types must share one layout. The frame test drives Protocol directly through MakeSendData
 * and ReceiveData, with no device in between.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelroRix;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void SearchListsEveryAdvertisingDeviceAndASecondSearchRefills()
        {
            App.Find("Fitness band");
            App.WaitUntil(() => App.Ui(() => App.Login.BluetoothView.Items.Count) == 2);
            var rows = App.Ui(() => App.Login.BluetoothView.Items.Cast<ListViewItem>().Select(i => new[] { i.SubItems[1].Text, i.SubItems[2].Text, i.SubItems[3].Text }).ToList());
            // The signal strength is matched within 2 either way, so for -58 any reading from -60
            // to -56 passes. The address column holds the address as a decimal number.
            Assert.Contains(rows, r => r[0] == "HC-1042" && r[1] == 0x240AC4A1B2C3.ToString() && Math.Abs(int.Parse(r[2]) + 58) <= 2);
            Assert.Contains(rows, r => r[0] == "Fitness band" && r[1] == 0xE4C2D17F0A11.ToString() && Math.Abs(int.Parse(r[2]) + 77) <= 2);

            // A stale row is added so the next search can be seen to clear the list.
            App.Ui(() => App.Login.BluetoothView.Items.Add("stale"));
            Assert.True(App.Ui(() => App.Login.SearchButton.Enabled));
            App.Ui(() => App.Login.SearchButton.PerformClick());
            // The list is empty right after the click, so clearing happens in the click itself,
            // before any new result arrives.
            Assert.Equal(0, App.Ui(() => App.Login.BluetoothView.Items.Count));
            App.WaitUntil(() => App.Ui(() => App.Login.BluetoothView.Items.Count) == 2);
        }

        [Fact]
        public void ConnectWithoutServiceOrWithoutChoiceShowsWhyAndSendsNothing()
        {
            int before = App.Device.Requests.Count;
            App.Find("Fitness band");
            // Clearing the selection first makes the connect attempt hit the no-choice path.
            App.Ui(() => { App.Login.BluetoothView.SelectedItems.Clear(); App.Login.ConnectButton.PerformClick(); });
            Assert.Equal("Выберите устройство в списке", App.Ui(() => App.Login.StatusLabel.Text));

            App.Connect("Fitness band");
            App.WaitUntil(() => App.Ui(() => App.Login.StatusLabel.Text).StartsWith("Нет нужного сервиса"));
            // Neither refused connect sends any request to the device.
            Assert.Equal(before, App.Device.Requests.Count);
        }

        [Fact]
        public unsafe void ConnectSendsIdentificationRequestAndReadsTheReply()
        {
            App.Connect("HC-1042");
            App.WaitUntil(() => App.Device.Requests.Any(r => r.Item1 == 0x0001));
            DataManager manager = null;
            // The manager is looked up again on each poll. A nonzero VersionProtocol is taken as
            // the sign that the identification reply has been parsed.
            App.WaitUntil(() =>
            {
                manager = App.Protocol(App.Ui(() => App.Login.BLUETOOTH)).DATAMANAGER;
                return manager.IdentificationTable.VersionProtocol != 0;
            });
            Obtatix.Structures.IdentificationTable sent = App.Device.IdentificationTable;
            Structures.IdentificationTable got = manager.IdentificationTable;
            // The structures come from two namespaces, so they are compared as bytes produced by
            // each side's own Converts.
            Assert.Equal(new Obtatix.Converts().StructuraToByte(sent), new Converts().StructuraToByte(got));
            Assert.Equal("HC-1042", new Converts().GetStringFromFixedBytes(got.ID_name, Structures.ID_name_Len));
        }
    
        [Fact]
        public void ProtocolDeliversAFrameOnceWholeFromPiecesAndDropsABadCrc()
        {
            Assert.NotNull(App.Login);
            var protocol = new Protocol();
            var got = new System.Collections.Generic.List<Tuple<ushort, byte, byte[]>>();
            protocol.DataRECEIVE = (c, o1, o2, o3, o4, d) => got.Add(Tuple.Create(c, o4, d));
            byte[] data = { 1, 2, 3, 0xEF, 0xEE, 6 };
            byte[] frame = protocol.MakeSendData(data, 0x0102, 5, 6, 7, 8);
            // Framing adds 12 bytes to the payload, so the 6-byte payload gives an 18-byte frame.
            Assert.Equal(data.Length + 12, frame.Length);

            // Two junk bytes come before the frame, and the bytes arrive in three reads of 5, 7
            // and the rest. As the returns in this test show, 0 means nothing is complete yet and
            // 1 means a frame was delivered.
            byte[] noisy = new byte[] { 0x11, 0x22 }.Concat(frame).ToArray();
            int[] results = { protocol.ReceiveData(noisy.Take(5).ToArray(), 5), protocol.ReceiveData(noisy.Skip(5).Take(7).ToArray(), 7) };
            Assert.Equal(new[] { 0, 0 }, results);
            byte[] rest = noisy.Skip(12).ToArray();
            Assert.Equal(1, protocol.ReceiveData(rest, rest.Length));
            // Delivery through DataRECEIVE is awaited, not taken as done when ReceiveData returns.
            App.WaitUntil(() => got.Count == 1);
            Assert.Equal((ushort)0x0102, got[0].Item1);
            Assert.Equal((byte)8, got[0].Item2);
            Assert.Equal(data, got[0].Item3);

            // One byte near the end is flipped so the frame fails its check. ReceiveData then
            // returns 2, and the following single byte and pause confirm the bad frame is never
            // delivered later.
            frame[frame.Length - 3] ^= 0xFF;
            Assert.Equal(2, protocol.ReceiveData(frame, frame.Length));
            Assert.Equal(0, protocol.ReceiveData(new byte[] { 0x00 }, 1));
            System.Threading.Thread.Sleep(200);
            Assert.Single(got);

            // A bad frame, a good one and the start of a third in one read: the good one is
            // delivered at once and the third when its rest arrives.
            byte[] second = protocol.MakeSendData(new byte[] { 9 }, 0x0103, 0, 0, 0, 1);
            byte[] third = protocol.MakeSendData(new byte[] { 10, 11 }, 0x0104, 0, 0, 0, 2);
            byte[] read = frame.Concat(second).Concat(third.Take(4)).ToArray();
            // The return is 2 for a read that held a bad frame, even though the good frame in the
            // same read is still delivered.
            Assert.Equal(2, protocol.ReceiveData(read, read.Length));
            rest = third.Skip(4).ToArray();
            Assert.Equal(1, protocol.ReceiveData(rest, rest.Length));
            Assert.Equal(new ushort[] { 0x0102, 0x0103, 0x0104 }, got.Select(g => g.Item1));
        }

        [Fact]
        public void AWriteTheDeviceRefusesIsShown()
        {
            App.Connected();
            // The write characteristic is found by its properties. Setting them to None below
            // makes the device refuse the next write, and the finally block restores them.
            var rx = App.Device.Services[0].Characteristics.First(c => c.CharacteristicProperties == Windows.Devices.Bluetooth.GenericAttributeProfile.GattCharacteristicProperties.Write);
            Button read = Obtatix.ModuleClass.PokazaniyaForm.ReadValuesButton;
            App.Show(read);
            App.WaitUntil(() => App.Ui(() => read.Enabled));
            rx.CharacteristicProperties = Windows.Devices.Bluetooth.GenericAttributeProfile.GattCharacteristicProperties.None;
            try
            {
                App.Click(read);
                Assert.Equal("Bluetooth. Ошибка передачи данных: Устройство не приняло данные", App.Message());
            }
            finally
            {
                rx.CharacteristicProperties = Windows.Devices.Bluetooth.GenericAttributeProfile.GattCharacteristicProperties.Write;
            }
            // The handler is called directly after the restore so a successful read runs, and the
            // button is awaited to come back on.
            App.Ui(() => Obtatix.ModuleClass.PokazaniyaForm.ReadValuesButton_Click(null, null));
            App.WaitUntil(() => App.Ui(() => read.Enabled));
        }

        [Fact]
        public void CloseConnectRunsOnTheLoginThreadAndLeavesSearchReady()
        {
            BluetoothClass before = App.Ui(() => App.Login.BLUETOOTH);
            App.Ui(() => App.Login.BluetoothView.Items.Add("old"));
            // A fresh Protocol is enough to close the connection. The assertions run right after
            // the call, so the status text, the cleared list, a new BLUETOOTH instance and the
            // enabled search button must all be in place when it returns.
            new Protocol().MakeCloseConnect();
            Assert.Equal("Соединение закрыто", App.Ui(() => App.Login.StatusLabel.Text));
            Assert.Equal(0, App.Ui(() => App.Login.BluetoothView.Items.Count));
            Assert.NotSame(before, App.Ui(() => App.Login.BLUETOOTH));
            Assert.True(App.Ui(() => App.Login.SearchButton.Enabled));
        }
    }
}
