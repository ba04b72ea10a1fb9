// Stand-in for the WinRT Bluetooth LE API (Windows.Devices.Bluetooth and friends), which exists
// only on Windows: the types and members that BluetoothClass calls, no more. The radio is
// BleRadio: the devices it holds advertise to a started watcher, and a connection reaches them
// through their GATT services. Answers of a device arrive through ValueChanged on another thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Storage.Streams;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}

namespace Windows.Devices.Bluetooth
{
    /// <summary>A device within reach of the radio: its advertisement and its GATT services.</summary>
    public class BleRadioDevice
    {
        public string LocalName;
        public ulong Address;
        public short Rssi;
        public List<GattDeviceService> Services = new List<GattDeviceService>();
    }

    /// <summary>
    /// The radio of this machine: the devices that advertise. It starts with the device stand-in
    /// and a band that has no service of the device.
    /// </summary>
    public static class BleRadio
    {
        public static readonly List<BleRadioDevice> Devices = new List<BleRadioDevice>
        {
            new Stubs.Device("HC-1042", 0x240AC4A1B2C3),
            new BleRadioDevice { LocalName = "Fitness band", Address = 0xE4C2D17F0A11, Rssi = -77 }
        };
    }

    public class BluetoothLEDevice
    {
        BleRadioDevice Device;

        public static Task<BluetoothLEDevice> FromBluetoothAddressAsync(ulong bluetoothAddress)
        {
            BleRadioDevice device;
            lock (BleRadio.Devices) device = BleRadio.Devices.FirstOrDefault(d => d.Address == bluetoothAddress);
            // A new connection ends the subscriptions of the one before.
            if (device != null)
                foreach (GattDeviceService service in device.Services)
                    foreach (GattCharacteristic characteristic in service.Characteristics)
                        characteristic.Unsubscribe();
            return Task.FromResult(device == null ? null : new BluetoothLEDevice { Device = device });
        }

        public Task<GattDeviceServicesResult> GetGattServicesAsync()
        {
            return Task.FromResult(new GattDeviceServicesResult { Status = GattCommunicationStatus.Success, Services = Device.Services.ToList() });
        }
    }
}

namespace Windows.Devices.Bluetooth.Advertisement
{
    public enum BluetoothLEScanningMode { Passive, Active }

    public class BluetoothLEAdvertisement
    {
        public string LocalName { get; set; }
    }

    public class BluetoothLEAdvertisementReceivedEventArgs
    {
        public BluetoothLEAdvertisement Advertisement { get; set; }
        public ulong BluetoothAddress { get; set; }
        public short RawSignalStrengthInDBm { get; set; }
    }

    /// <summary>Reports every device of the radio each 300 ms, from a thread of its own.</summary>
    public class BluetoothLEAdvertisementWatcher
    {
        Timer Scan;
        Random Noise = new Random();

        public BluetoothLEScanningMode ScanningMode { get; set; }
        public event Windows.Foundation.TypedEventHandler<BluetoothLEAdvertisementWatcher, BluetoothLEAdvertisementReceivedEventArgs> Received;

        public void Start()
        {
            Scan = new Timer(_ => Advertise(), null, 0, 300);
        }

        public void Stop()
        {
            if (Scan != null) Scan.Dispose();
            Scan = null;
        }

        void Advertise()
        {
            BleRadioDevice[] devices;
            lock (BleRadio.Devices) devices = BleRadio.Devices.ToArray();
            foreach (BleRadioDevice device in devices)
                if (Scan != null && Received != null)
                    Received(this, new BluetoothLEAdvertisementReceivedEventArgs
                    {
                        Advertisement = new BluetoothLEAdvertisement { LocalName = device.LocalName },
                        BluetoothAddress = device.Address,
                        RawSignalStrengthInDBm = (short)(device.Rssi + Noise.Next(-2, 3))
                    });
        }
    }
}

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public enum GattCommunicationStatus { Success, Unreachable, ProtocolError, AccessDenied }

    [Flags]
    public enum GattCharacteristicProperties { None = 0, Read = 2, WriteWithoutResponse = 4, Write = 8, Notify = 16, Indicate = 32 }

    public enum GattClientCharacteristicConfigurationDescriptorValue { None, Notify, Indicate }

    public class GattDeviceServicesResult
    {
        public GattCommunicationStatus Status { get; set; }
        public IReadOnlyList<GattDeviceService> Services { get; set; }
    }

    public class GattCharacteristicsResult
    {
        public GattCommunicationStatus Status { get; set; }
        public IReadOnlyList<GattCharacteristic> Characteristics { get; set; }
    }

    public class GattWriteResult
    {
        public GattCommunicationStatus Status { get; set; }
    }

    public class GattValueChangedEventArgs
    {
        public IBuffer CharacteristicValue { get; set; }
    }

    public class GattDeviceService
    {
        public Guid Uuid { get; set; }
        public List<GattCharacteristic> Characteristics = new List<GattCharacteristic>();

        public Task<GattCharacteristicsResult> GetCharacteristicsAsync()
        {
            return Task.FromResult(new GattCharacteristicsResult { Status = GattCommunicationStatus.Success, Characteristics = Characteristics.ToList() });
        }
    }

    /// <summary>
    /// A characteristic of a device. A write hands the bytes to Written (the device's side); the
    /// device's indications go out through Indicate, which raises ValueChanged on a thread of its
    /// own, one indication after the other, once a client has subscribed.
    /// </summary>
    public class GattCharacteristic
    {
        public Guid Uuid { get; set; }
        public GattCharacteristicProperties CharacteristicProperties { get; set; }
        public Action<byte[]> Written;
        public event Windows.Foundation.TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> ValueChanged;

        GattClientCharacteristicConfigurationDescriptorValue Subscription;
        readonly Queue<byte[]> Outgoing = new Queue<byte[]>();
        Thread Sender;

        public Task<GattWriteResult> WriteClientCharacteristicConfigurationDescriptorWithResultAsync(GattClientCharacteristicConfigurationDescriptorValue clientCharacteristicConfigurationDescriptorValue)
        {
            Subscription = clientCharacteristicConfigurationDescriptorValue;
            return Task.FromResult(new GattWriteResult { Status = GattCommunicationStatus.Success });
        }

        public Task<GattCommunicationStatus> WriteValueAsync(IBuffer value)
        {
            if ((CharacteristicProperties & GattCharacteristicProperties.Write) == 0)
                return Task.FromResult(GattCommunicationStatus.ProtocolError);
            if (Written != null) Written(((Windows.Storage.Streams.Buffer)value).Bytes);
            return Task.FromResult(GattCommunicationStatus.Success);
        }

        public void Unsubscribe()
        {
            Subscription = GattClientCharacteristicConfigurationDescriptorValue.None;
            ValueChanged = null;
        }

        /// <summary>Queues one indication; nothing goes out while no client subscribed.</summary>
        public void Indicate(byte[] value)
        {
            if (Subscription == GattClientCharacteristicConfigurationDescriptorValue.None) return;
            lock (Outgoing)
            {
                Outgoing.Enqueue(value);
                if (Sender == null)
                {
                    Sender = new Thread(SendIndications) { IsBackground = true };
                    Sender.Start();
                }
                Monitor.Pulse(Outgoing);
            }
        }

        void SendIndications()
        {
            while (true)
            {
                byte[] value;
                lock (Outgoing)
                {
                    while (Outgoing.Count == 0) Monitor.Wait(Outgoing);
                    value = Outgoing.Dequeue();
                }
                var handler = ValueChanged;
                try
                {
                    if (handler != null) handler(this, new GattValueChangedEventArgs { CharacteristicValue = new Windows.Storage.Streams.Buffer(value) });
                }
                catch (Exception e)
                {
                    // The link stays up when a handler fails; the failure is reported.
                    Console.Error.WriteLine("ValueChanged handler failed: " + e);
                }
            }
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }

    public class Buffer : IBuffer
    {
        public readonly byte[] Bytes;
        public Buffer(byte[] bytes) { Bytes = bytes; }
        public uint Length { get { return (uint)Bytes.Length; } }
    }

    public class DataReader
    {
        byte[] Bytes;
        int Position;

        public static DataReader FromBuffer(IBuffer buffer)
        {
            return new DataReader { Bytes = ((Buffer)buffer).Bytes };
        }

        public uint UnconsumedBufferLength { get { return (uint)(Bytes.Length - Position); } }

        public void ReadBytes(byte[] value)
        {
            Array.Copy(Bytes, Position, value, 0, value.Length);
            Position += value.Length;
        }
    }

    public class DataWriter
    {
        readonly List<byte> Bytes = new List<byte>();

        public void WriteBytes(byte[] value)
        {
            Bytes.AddRange(value);
        }

        public IBuffer DetachBuffer()
        {
            var buffer = new Buffer(Bytes.ToArray());
            Bytes.Clear();
            return buffer;
        }
    }
}
