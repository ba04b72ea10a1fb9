/*
 * Runs the options, sensor, service and subsystem forms against App.Device end to end. Each test
 * opens an editor with a change button and fills its boxes or combos through App.Edit. It then
 * polls until the device-side table and the refreshed view agree. Press and Select are the shared
 * steps: Press waits until a button can be clicked and then clicks it on the UI thread, and Select
 * picks a combo entry by its text. View cells are read by fixed row and subitem positions, so
 * reordering rows or columns in a form breaks these assertions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obtatix;
using Xunit;

namespace Tests
{
    public unsafe class SettingsTests
    {
        /// <summary>
        /// PerformClick only raises Click when the button can be selected, which means it must be
        /// both visible and enabled. That is why Press waits for Enabled, since the forms turn
        /// change buttons off while a request is pending, and why it shows the button first.
        /// </summary>
        static void Press(Button button)
        {
            App.WaitUntil(() => App.Ui(() => button.Enabled));
            App.Show(button);
            App.Ui(() => button.PerformClick());
        }

        /// <summary>
        /// IndexOf returns -1 for text that is not among the items, and -1 clears the selection
        /// instead of throwing. A misspelt entry therefore shows up later as a wrong stored value,
        /// not here.
        /// </summary>
        static void Select(ComboBox box, string text)
        {
            box.SelectedIndex = box.Items.IndexOf(text);
        }

        [Fact]
        public void HeatCalculatorSettingsReachTheDeviceAndComeBack()
        {
            App.Connected();
            var options = ModuleClass.OptionsForm;
            Press(options.Change_TV_but);
            // This mode entry is the third of the three names indexed by work_function in the last
            // test, so it is stored as work_function 2.
            App.Edit((boxes, combos, dates) => Select(combos[0], "Поверка"));
            // The editor fills the view and the device takes the table before its reply comes: wait
            // for the reply, which sets the status and enables the buttons again.
            App.WaitUntil(() => App.Ui(() => options.Change_TV_but.Enabled) && App.Status() == "Новые настройки успешно установлены");
            // Row 1 shows the integration time with a unit suffix, so the device value 5 appears
            // as the text "5 сек".
            Assert.Equal("5 сек", App.Ui(() => options.Option_TV_View.Items[1].SubItems[2].Text));
            Assert.Equal(5, App.Device.LoadTable.time_integrirov);
            Assert.Equal(2, App.Device.LoadTable.work_function);
            Assert.Equal("Поверка", App.Ui(() => options.Option_TV_View.Items[0].SubItems[2].Text));
        }

        [Fact]
        public void CommunicationSettingsReachTheDeviceAndAPortOutOfRangeIsRefused()
        {
            App.Connected();
            var options = ModuleClass.OptionsForm;
            // The request count is taken here so the refused edit can be shown to send nothing to
            // the device.
            int since = App.Device.Requests.Count;
            Press(options.Change_INF_but);
            // 70000 is refused by the editor itself. The range message and the unchanged request
            // count below both depend on the check running before any write.
            App.Edit((boxes, combos, dates) => { boxes[1].Text = "70000"; boxes[3].Text = "pass1"; });
            Assert.StartsWith("Введенное значение '70000' находиться вне диапазона", App.Message());
            // The refused editor is cancelled so the next Press opens a fresh one.
            App.CancelEdit();
            Assert.Equal(since, App.Device.Requests.Count);

            Press(options.Change_INF_but);
            App.Edit((boxes, combos, dates) => { boxes[0].Text = "localhost"; boxes[1].Text = "6020"; boxes[2].Text = "user7"; boxes[3].Text = "pass1"; });
            // Both conditions are awaited because the view cell can change before the form turns
            // the button back on.
            App.WaitUntil(() => App.Ui(() => options.Option_Connection_View.Items[1].SubItems[2].Text) == "6020" && App.Ui(() => options.Change_INF_but.Enabled));
            Structures.NotSecurityOptionsTable n = App.Device.NotSecurityOptionsTable;
            // The port is stored on the device as a fixed-length byte field and read back as text
            // of at most INF_port_MAXLen bytes.
            Assert.Equal("6020", new Converts().GetStringFromFixedBytes(n.INF_port, Structures.INF_port_MAXLen));
            Assert.Equal("localhost", App.Ui(() => options.Option_Connection_View.Items[0].SubItems[2].Text));

            // Each module switch is stored as 0 for off and 1 for on, as the waits on the
            // Bluetooth, LoRa and GSM fields show.
            Press(options.Change_Bluetooth_but);
            App.Edit((boxes, combos, dates) => Select(combos[0], "Выключен"));
            App.WaitUntil(() => App.Device.NotSecurityOptionsTable.switch_Bluetooth_modul == 0 && App.Ui(() => options.Change_Bluetooth_but.Enabled));
            Assert.Equal("Выключен", App.Ui(() => options.OptionBluetoothView.Items[0].SubItems[2].Text));

            Press(options.Change_LoRa_but);
            App.Edit((boxes, combos, dates) => Select(combos[0], "Включен"));
            App.WaitUntil(() => App.Device.NotSecurityOptionsTable.switch_LoRa_modul == 1 && App.Ui(() => options.Change_LoRa_but.Enabled));
            Assert.Equal("Включен", App.Ui(() => options.OptionLoRaView.Items[0].SubItems[2].Text));

            Press(options.Change_WiFi_but);
            App.Edit((boxes, combos, dates) => { boxes[0].Text = "office-net"; boxes[1].Text = "87654321"; });
            App.WaitUntil(() => App.Ui(() => options.Change_WiFi_but.Enabled && options.OptionWiFiView.Items[3].SubItems[2].Text == "office-net"));
            // n is fetched again so that it holds the table as it stands after the Wi-Fi write.
            n = App.Device.NotSecurityOptionsTable;
            Assert.Equal("office-net", new Converts().GetStringFromFixedBytes(n.WiFi_ssid, Structures.WiFi_ssid_MAXLen));

            Press(options.Change_GSM_but);
            App.Edit((boxes, combos, dates) => Select(combos[0], "Выключен"));
            App.WaitUntil(() => App.Device.NotSecurityOptionsTable.switch_GSM_modul == 0 && App.Ui(() => options.Change_GSM_but.Enabled));
            Assert.Equal("Выключен", App.Ui(() => options.OptionGSMView.Items[0].SubItems[2].Text));
        }

        [Fact]
        public void SensorRowsReachTheDeviceAndShowAfterTheReload()
        {
            App.Connected();
            var sensors = ModuleClass.DatchikiForm;
            // Row 1 of the temperature view starts from a preset. The columns from subitem index 2
            // onward are the ones the editor changes.
            Assert.Equal(new[] { "Измерение", "---", "Авария", "---", "Платиновый, а = 0,00385", "100", "0", "150" },
                App.Ui(() => sensors.Datch_Temperatyra_View.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text).ToArray()));
            Assert.Equal("Не используется", App.Ui(() => sensors.Datch_Rasxoda_View.Items[5].SubItems[2].Text));

            // The selected row decides which sensor the editor opens for, so selection must come
            // before Press.
            App.Ui(() => sensors.Datch_Temperatyra_View.Items[1].Selected = true);
            Press(sensors.Edit_datch_temper_but);
            // Picking "500" in the fifth combo is stored as resistance code 3 in
            // Ro_datchikov_temperatur[1] and shown again as "500" in subitem 7.
            App.Edit((boxes, combos, dates) => { Select(combos[4], "500"); boxes[2].Text = "120"; });
            App.WaitUntil(() => App.Device.LoadTable.temperatura_MaxValue[1] == 120 && App.Ui(() => sensors.Edit_datch_temper_but.Enabled));
            Assert.Equal(3, App.Device.LoadTable.Ro_datchikov_temperatur[1]);
            Assert.Equal("500", App.Ui(() => sensors.Datch_Temperatyra_View.Items[1].SubItems[7].Text));

            App.Ui(() => sensors.Datch_Davleniya_View.Items[2].Selected = true);
            Press(sensors.Edit_datch_davleniya_but);
            // The value is written with the current culture's decimal separator, the same call
            // used to build the expected row below. Choosing the manual entry stores
            // switch_davlenie 2.
            App.Edit((boxes, combos, dates) => { Select(combos[0], "Задан вручную"); boxes[0].Text = 0.7.ToString(); });
            App.WaitUntil(() => App.Device.LoadTable.davlenie_value[2] == 0.7f && App.Ui(() => sensors.Edit_datch_davleniya_but.Enabled));
            Assert.Equal(2, App.Device.LoadTable.switch_davlenie[2]);
            Assert.Equal(new[] { "Задан вручную", "---", "---", 0.7.ToString(), "---" }, App.Ui(() => sensors.Datch_Davleniya_View.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Take(5).Select(s => s.Text).ToArray()));

            App.Ui(() => sensors.Datch_Rasxoda_View.Items[0].Selected = true);
            Press(sensors.Edit_datch_rasxoda_but);
            // The second box of the flow editor sets rasxod_Bimpulsa for row 0, which the view
            // shows in subitem 6.
            App.Edit((boxes, combos, dates) => boxes[1].Text = "25");
            App.WaitUntil(() => App.Device.LoadTable.rasxod_Bimpulsa[0] == 25 && App.Ui(() => sensors.Edit_datch_rasxoda_but.Enabled));
            Assert.Equal("25", App.Ui(() => sensors.Datch_Rasxoda_View.Items[0].SubItems[6].Text));

            // While one sensor dialog is open, the tokr row's dialog does not replace it.
            App.Ui(() => sensors.Datch_Davleniya_View.Items[2].Selected = true);
            Press(sensors.Edit_datch_davleniya_but);
            // EditDataFrom holds the open editor. The second click below skips Press and its wait,
            // so it happens while the first editor is still open, and Assert.Same checks the
            // reference did not change.
            var open = App.Ui(() => ModuleClass.EditDataFrom);
            App.Ui(() => { sensors.Datch_Temperatyra_View.Items[8].Selected = true; sensors.Edit_datch_temper_but.PerformClick(); });
            Assert.Same(open, App.Ui(() => ModuleClass.EditDataFrom));
            App.CancelEdit();

            App.Ui(() => sensors.Datch_Temperatyra_View.Items[8].Selected = true);
            Press(sensors.Edit_datch_temper_but);
            // Row 8 goes from unused to connected, with a copper sensor of 100 and a range of -30
            // to 60. switch_temperatura 1 marks it as connected on the device.
            App.Edit((boxes, combos, dates) => { Select(combos[0], "Подключен"); Select(combos[1], "Медный"); Select(combos[2], "100"); boxes[0].Text = "-30"; boxes[1].Text = "60"; });
            App.WaitUntil(() => App.Device.LoadTable.switch_temperatura[8] == 1 && App.Ui(() => sensors.Edit_datch_temper_but.Enabled));
            Assert.Equal(new[] { "Подключен", "---", "---", "---", "Медный", "100", "-30", "60" },
                App.Ui(() => sensors.Datch_Temperatyra_View.Items[8].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text).ToArray()));
        }

        [Fact]
        public void SerialNumberReachesTheDevice()
        {
            App.Connected();
            // The service form is shown before its button is looked up, because App.Button finds
            // the button on that form by its control name.
            App.Show(ModuleClass.ServiceForm);
            Button change = App.Button(ModuleClass.ServiceForm, "Change_serial_number_but");
            Press(change);
            App.Edit((boxes, combos, dates) => boxes[0].Text = "31337");
            // The wait needs both the device field and the form's current-number text. This proves
            // the form re-read the value after the write instead of only echoing the input.
            App.WaitUntil(() => App.Device.LoadTable.Serial_number == 31337 && App.Ui(() => ModuleClass.ServiceForm.Current_serial_number.Text) == "31337");
        }

        [Fact]
        public void SubsystemsChangeAndAddAndColdWaterIsCheckedByTheDevice()
        {
            App.Connected();
            var algoritms = ModuleClass.AlgoritmsForm;
            // The test starts from two preset subsystems. NotUsedView row 0 reads 2 here and 0
            // once a third subsystem takes channels.
            Assert.Equal(new[] { "Отопление", "ГВС" }, App.Ui(() => algoritms.PodSystemsView.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
            Assert.Equal("2", App.Ui(() => algoritms.NotUsedView.Items[0].SubItems[1].Text));

            App.Ui(() => algoritms.PodSystemsView.Items[1].Selected = true);
            Press(algoritms.ChangePodSystemButton);
            // The third box is shown in subitem 5 of the subsystem row.
            App.Edit((boxes, combos, dates) => { boxes[0].Text = "ГВС-2"; boxes[2].Text = "3"; });
            App.WaitUntil(() => App.Status() == "Настройки загружены" && App.Ui(() => algoritms.PodSystemsView.Items[1].Text) == "ГВС-2");
            Assert.Equal("3", App.Ui(() => algoritms.PodSystemsView.Items[1].SubItems[5].Text));
            // A rename also reaches the subsystem choice on PokazaniyaForm.
            Assert.Contains("ГВС-2", App.Ui(() => ModuleClass.PokazaniyaForm.PodSystemComboBox.Items.Cast<string>().ToArray()));

            // A name longer in UTF-8 than its field loses whole characters; the fields after it stay.
            byte[] before = new Converts().StructuraToByte(App.Device.PodSystems[1]);
            App.Ui(() => algoritms.PodSystemsView.Items[1].Selected = true);
            Press(algoritms.ChangePodSystemButton);
            App.Edit((boxes, combos, dates) => boxes[0].Text = "Горячее водоснабж");
            App.WaitUntil(() => App.Status() == "Настройки загружены" && App.Ui(() => algoritms.PodSystemsView.Items[1].Text) != "ГВС-2");
            byte[] after = new Converts().StructuraToByte(App.Device.PodSystems[1]);
            // Worked example: the seven Cyrillic letters take 14 bytes, the space 1 and "в" 2,
            // giving 17. The next letter would need 2 more bytes, so it is dropped whole and a
            // zero byte ends the 18-byte field that the assertion requires.
            Assert.Equal(System.Text.Encoding.UTF8.GetBytes("Горячее в\0"), after.Take(Structures.NamePodSystem_Len));
            Assert.Equal(before.Skip(Structures.NamePodSystem_Len), after.Skip(Structures.NamePodSystem_Len));

            Press(algoritms.AddPodSystemButton);
            App.Edit((boxes, combos, dates) => { boxes[0].Text = "Вентиляция"; boxes[1].Text = "3"; });
            // The test waits until a request with command 0x0010 has been sent, and then for the
            // device's refusal to appear in the status.
            App.WaitUntil(() => App.Device.Requests.Last().Item1 == 0x0010 || App.Device.Requests.Any(r => r.Item1 == 0x0010));
            App.WaitUntil(() => App.Status() == "Ошибка в подсистемах учета ТЭ");
            // The refused add leaves the device with its two subsystems.
            Assert.Equal(2, App.Device.PodSystems.Count);

            Press(algoritms.AddPodSystemButton);
            App.Edit((boxes, combos, dates) => { boxes[0].Text = "Вентиляция"; boxes[1].Text = "2"; });
            // With channel 2 the device accepts the add. The new row shows the range "5-6", and no
            // channels are left unused.
            App.WaitUntil(() => App.Status() == "Настройки загружены" && App.Ui(() => algoritms.PodSystemsView.Items.Count) == 3);
            Assert.Equal("5-6", App.Ui(() => algoritms.PodSystemsView.Items[2].SubItems[1].Text));
            Assert.Equal("0", App.Ui(() => algoritms.NotUsedView.Items[0].SubItems[1].Text));

            // Status changes are recorded through TextChanged because the range-refusal status is
            // replaced by the reload status. Polling the label alone could miss the first of them.
            var statuses = new System.Collections.Generic.List<string>();
            EventHandler watch = (s, e) => statuses.Add(ModuleClass.MAINFORM.StatusLabel.Text);
            App.Ui(() => ModuleClass.MAINFORM.StatusLabel.TextChanged += watch);
            Press(algoritms.ChangeColdWaterButton);
            App.Edit((boxes, combos, dates) => { Select(combos[0], "Включен"); boxes[0].Text = "12"; });
            App.WaitUntil(() => statuses.Contains("Настройки загружены"));
            Assert.Contains("Новые настройки не соответствуют диапазонам, перезагрузка настроек...", statuses);
            // After the refused cold-water edit, the device switch stays at 0.
            Assert.Equal(0, App.Device.LoadTable.switch_TemperaturaColdWater);

            Press(algoritms.ChangeColdWaterButton);
            App.Edit((boxes, combos, dates) => { Select(combos[0], "Включен"); boxes[0].Text = "5"; });
            App.WaitUntil(() => App.Device.LoadTable.NumChenal_TemperaturaColdWater == 5 && App.Ui(() => algoritms.ColdWaterView.Items[1].SubItems[1].Text) == "5");
            // The handler is removed so that later status changes no longer feed the list.
            App.Ui(() => ModuleClass.MAINFORM.StatusLabel.TextChanged -= watch);
            Assert.Equal("Включен", App.Ui(() => algoritms.ColdWaterView.Items[0].SubItems[1].Text));
        }

        [Fact]
        public void AWriteWithTheSaveSwitchLockedIsRefused()
        {
            App.Connected();
            var options = ModuleClass.OptionsForm;
            byte mode = App.Device.LoadTable.work_function;
            // SwitchSaveButton 1 makes writes refused with the write-protection message. The
            // finally block sets it back to 0 so later tests see the switch unlocked.
            App.Device.StatusTable.SwitchSaveButton = 1;
            try
            {
                Press(options.Change_TV_but);
                // A mode different from the current one is picked: "Тепловычислитель" when
                // work_function is 0, otherwise "Отключен". This makes the edit a real change.
                App.Edit((boxes, combos, dates) => Select(combos[0], mode == 0 ? "Тепловычислитель" : "Отключен"));
                Assert.Equal("Установлена защита от записи!", App.Message());
                Assert.Equal(mode, App.Device.LoadTable.work_function);
                App.WaitUntil(() => App.Ui(() => options.Change_TV_but.Enabled));
                // The view still shows the old mode, looked up by work_function in the order 0, 1,
                // 2.
                Assert.Equal(new[] { "Отключен", "Тепловычислитель", "Поверка" }[mode], App.Ui(() => options.Option_TV_View.Items[0].SubItems[2].Text));
            }
            finally
            {
                App.Device.StatusTable.SwitchSaveButton = 0;
            }
        }
    }
}
