/*
 * Exercises the firmware buttons of the service form against the simulated device. A binary upload
 * must arrive byte for byte and fail when the file changes mid-send. Intel HEX files are converted
 * to .bin images and installed as the main program or boot loader, and a HEX with a far upper
 * address is rejected. Deleting the boot loader, resetting the microcontroller and starting LCD
 * calibration are checked too. A second class runs the reset button in a child process, because
 * that button ends the program.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Obtatix;
using Xunit;

namespace Tests
{
    public class FirmwareTests
    {
        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "firmware-tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        static void Press(string name)
        {
            App.Show(ModuleClass.ServiceForm);
            Button button = App.Button(ModuleClass.ServiceForm, name);
            App.Show(button);
            App.WaitUntil(() => App.Ui(() => button.Enabled));
            App.Click(button);
        }

        /// <summary>An Intel HEX record: count, address, type, data and checksum.</summary>
        static string Record(int address, int type, params byte[] data)
        {
            // Fields in order: byte count, high and low address bytes, record type, then the data.
            byte[] all = new[] { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type }.Concat(data).ToArray();
            // The checksum is the two's complement of the byte sum: for an end record (count 0,
            // address 0, type 1) the sum is 1, so the checksum is FF.
            return ":" + string.Concat(all.Select(b => b.ToString("X2"))) + ((byte)(-all.Sum(b => b))).ToString("X2");
        }

        [Fact]
        public void Esp32FirmwareReachesTheDeviceWholeAndAChangedFileFails()
        {
            App.Connected();
            string path = Temp("esp32.bin");
            byte[] file = Enumerable.Range(0, 4000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(path, file);
            int maximum = 0;
            // Tracks the highest progress value seen while the upload status shows; the handler is
            // removed afterwards so later tests do not trigger it.
            EventHandler watch = (s, e) => { if (App.Status().StartsWith("Идет загрузка (")) maximum = Math.Max(maximum, ModuleClass.MAINFORM.StatusProgressBar.Value); };
            App.Ui(() => ModuleClass.MAINFORM.StatusLabel.TextChanged += watch);
            Press("UpdateFirmwareForESP32");
            App.ChooseFile(path);
            App.WaitUntil(() => App.Status() == "Прошивка для ESP32 успешно установлена");
            App.Ui(() => ModuleClass.MAINFORM.StatusLabel.TextChanged -= watch);
            Assert.Equal(file, App.Device.ReceivedFile);
            // The progress bar counts bytes, so it must reach the 4000-byte file length.
            Assert.Equal(4000, maximum);
            Assert.Equal(4000, App.Ui(() => ModuleClass.MAINFORM.StatusProgressBar.Maximum));

            // Reversing the file as soon as sending starts makes the checksums differ, which gives
            // the mismatch error.
            EventHandler change = (s, e) => { if (App.Status() == "Идет отправка файла прошивки для ESP32...") File.WriteAllBytes(path, file.Reverse().ToArray()); };
            App.Ui(() => ModuleClass.MAINFORM.StatusLabel.TextChanged += change);
            Press("UpdateFirmwareForESP32");
            App.ChooseFile(path);
            App.WaitUntil(() => App.Status() == "Ошибка, контрольные суммы не сопадают!");
            App.Ui(() => ModuleClass.MAINFORM.StatusLabel.TextChanged -= change);
        }

        [Fact]
        public void MicrocontrollerFirmwareAndBootLoaderFromHexAreConvertedSentAndInstalled()
        {
            App.Connected();
            // An upper-case extension, which the dialog's filter shows too, still gives main.bin.
            string hex = Temp("main.HEX");
            File.Delete(Temp("main.bin"));
            // Type 4 records set the upper address: eight bytes go at 0, and after upper 0x0001
            // four bytes go at 0x10010.
            File.WriteAllLines(hex, new[]
            {
                Record(0x0000, 4, 0x00, 0x00),
                Record(0x0000, 0, 0x04, 0x02, 0x04, 0x00, 0x00, 0x00, 0x00, 0x00),
                Record(0x0000, 4, 0x00, 0x01),
                Record(0x0010, 0, 0x11, 0x22, 0x33, 0x00),
                Record(0x0000, 1),
            });
            int since = App.Device.Requests.Count;
            Press("UpdateSoftForMCbutton");
            App.ChooseFile(hex);
            App.WaitUntil(() => App.RequestsSince(since).Any(r => r.Item1 == 0x0002) && App.Status() == "Настройки загружены");
            Assert.Equal("MK", App.Device.Installed);
            // The chosen HEX is left untouched; the converted .bin is written beside it.
            Assert.StartsWith(":", File.ReadAllText(hex));
            byte[] bin = File.ReadAllBytes(Temp("main.bin"));
            Assert.Equal(bin, App.Device.ReceivedFile);
            // The image has two parts of 388 bytes, one per address block, each opening with a
            // four-byte address.
            Assert.Equal(2 * 388, bin.Length);
            // Each four-byte HEX word keeps its first three bytes, so the eight data bytes become
            // six after the zero address; bytes never written are 0xFF.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0x04, 0x02, 0x04, 0x00, 0x00, 0x00, 0xFF, 0xFF, 0xFF }, bin.Take(13).ToArray());
            // The second part's address is 0x8000, half the HEX byte address 0x10000.
            Assert.Equal(0x8000u, BitConverter.ToUInt32(bin, 388));
            // Data at 0x10010 lands 16 / 4 * 3 = 12 bytes into the part, after twelve fill bytes,
            // without its fourth byte 0x00.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x11, 0x22, 0x33 }, bin.Skip(392).Take(15).ToArray());

            File.WriteAllLines(Temp("boot.hex"), new[] { Record(0x0400, 0, 0x01, 0x02, 0x03, 0x00), Record(0x0000, 1) });
            Press("UpdateBootLoaderForMCbutton");
            App.ChooseFile(Temp("boot.hex"));
            App.WaitUntil(() => App.Device.Installed == "BOOT" && App.Status() == "Настройки загружены");
            // A boot loader HEX with one data record converts to a single 388-byte part.
            Assert.Equal(388, File.ReadAllBytes(Temp("boot.bin")).Length);

            // Upper address 0x0010 places the data at 0x100000; the app must show an error, write
            // no .bin and send no request.
            File.WriteAllLines(Temp("bad.hex"), new[] { Record(0x0000, 4, 0x00, 0x10), Record(0x0000, 0, 0x01, 0x02, 0x03, 0x00), Record(0x0000, 1) });
            since = App.Device.Requests.Count;
            Press("UpdateSoftForMCbutton");
            App.ChooseFile(Temp("bad.hex"));
            Assert.Equal("Файл прошивки содержит ошибки и не может быть отправлен", App.Message());
            Assert.False(File.Exists(Temp("bad.bin")));
            Assert.Equal(since, App.Device.Requests.Count);
        }

        [Fact]
        public void DeleteBootLoaderResetMicrocontrollerAndLcdCalibration()
        {
            App.Connected();
            int deleted = App.Device.Requests.Count;
            Press("DeleteBootLoaderForMCbutton");
            App.WaitUntil(() => App.RequestsSince(deleted).Any(r => r.Item1 == 0x0054) && App.Status() == "Настройки загружены");
            App.WaitUntil(() => App.Ui(() => ModuleClass.MAINFORM.InformationView.Items[5].SubItems[1].Text) == "");

            int resets = App.Device.ResetsMK;
            Press("ResetMKButton");
            App.WaitUntil(() => App.Status() == "Перезапуск МК произведен успешно");
            Assert.Equal(resets + 1, App.Device.ResetsMK);

            int since = App.Device.Requests.Count;
            Press("CalibrationLCDbutton");
            // The LCD calibration request is recognised by its enum code with second item 0.
            App.WaitUntil(() => App.RequestsSince(since).Any(r => r.Item1 == (ushort)TX_ALL_COMMANDS.START_CALIBRATE_LCD && r.Item2 == 0));
        }
    }
}

namespace Tests
{
    /// <summary>
    /// Resetting the ESP32 ends the program, so that job runs in a process of its own: this
    /// assembly started with the argument reset-esp32.
    /// </summary>
    public class ResetEsp32Tests
    {
        /// <summary>
        /// Entry point for the child process; any other arguments return 2. After the click it
        /// prints the message text and the codes of the requests after the first 14, then closes
        /// the message.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 1 || args[0] != "reset-esp32") return 2;
            Console.OutputEncoding = Encoding.UTF8;
            App.Connected();
            App.Show(ModuleClass.ServiceForm);
            var button = App.Button(ModuleClass.ServiceForm, "ResetESP32Button");
            App.Show(button);
            App.Click(button);
            Console.WriteLine("message: " + App.Message(false));
            Console.WriteLine("requests: " + string.Join(",", App.Device.Requests.Skip(14).Select(r => r.Item1)));
            Console.Out.Flush();
            App.Message();
            // The program is expected to end during this wait; reaching the return gives exit code
            // 1.
            System.Threading.Thread.Sleep(10000);
            return 1;
        }

        [Fact]
        public void ResetEsp32SendsTheRequestTellsTheUserAndEndsTheProgram()
        {
            // Starts this assembly again under mono with the reset argument and reads its output
            // as UTF-8, the encoding the child sets.
            var start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + typeof(ResetEsp32Tests).Assembly.Location + "\" reset-esp32")
            { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            using (var child = System.Diagnostics.Process.Start(start))
            {
                string output = child.StandardOutput.ReadToEnd();
                Assert.True(child.WaitForExit(30000));
                // Main returns only 1 or 2, so exit code 0 shows the program ended through the
                // reset.
                Assert.Equal(0, child.ExitCode);
                Assert.Contains("message: Программа будет закрыта", output);
                // The first request after the skipped ones must have code 95.
                Assert.Contains("requests: 95", output);
            }
        }
    }
}
