/*
 * Drives the service form's calibration views against the simulated device held by App. The tests
 * check that listed coefficients mirror the device's calibration table, and that values typed into
 * the editor dialog reach that table. Each test starts with App.Connected, clicks buttons, fills
 * the editor's boxes through App.Edit and then polls with App.WaitUntil until the device state or
 * status text changes. The manual-calibration test walks the wizard step by step, feeding each
 * prompted reference into the device. It then checks that the fitted coefficients make the chosen
 * channels read other reference values in all four ranges.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obtatix;
using Obtatix.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Marked unsafe because the manual-calibration test writes a fixed buffer inside the device's
    /// load table through a pointer.
    /// </summary>
    public unsafe class CalibrationTests
    {
        [Fact]
        public void CalibrationListsShowTheDevicesTableAndEditedChannelsReachIt()
        {
            App.Connected();
            var service = ModuleClass.ServiceForm;
            App.Show(service);
            Structures.CalibrationTable c = App.Device.CalibrationTable;
            // Rows are channels and columns are coefficients: column 4 must show K of the 100 set
            // for channel 2, and column 9 B of the 1000 set for channel 3. Comparing through
            // ToString follows the current culture's decimal format.
            Assert.Equal(c.Calibrovka_resistance_K_100[2].ToString(), App.Ui(() => service.Calib_soprotiv_view.Items[2].SubItems[4].Text));
            Assert.Equal(c.Calibrovka_resistance_B_1000[3].ToString(), App.Ui(() => service.Calib_soprotiv_view.Items[3].SubItems[9].Text));
            // Row 8 carries the single value Calibrovka_tokr_B in column 3, unlike the per-channel
            // rows above it.
            Assert.Equal(c.Calibrovka_tokr_B.ToString(), App.Ui(() => service.Calib_soprotiv_view.Items[8].SubItems[3].Text));
            Assert.Equal(c.Calibrovka_current_K[1].ToString(), App.Ui(() => service.Calib_Izmerenie_toka.Items[1].SubItems[2].Text));

            // The selected row decides which channel the temperature calibration button edits; the
            // checks below read index 1 of the 50 set.
            App.Ui(() => service.Calib_soprotiv_view.Items[1].Selected = true);
            App.Show(service.Calibrovat_temperat_but);
            App.Ui(() => service.Calibrovat_temperat_but.PerformClick());
            // The first box is taken as K and the second as B; formatting 1.05 and -0.5 with
            // ToString gives the separator the parser expects.
            App.Edit((boxes, combos, dates) => { boxes[0].Text = 1.05.ToString(); boxes[1].Text = (-0.5).ToString(); });
            // Waiting on both the stored K and the success status means the B check that follows
            // reads a completed write.
            App.WaitUntil(() => App.Device.CalibrationTable.Calibrovka_resistance_K_50[1] == 1.05f && App.Status() == "Новые калибровочные коэффициенты успешно установлены");
            Assert.Equal(-0.5f, App.Device.CalibrationTable.Calibrovka_resistance_B_50[1]);
            Assert.Equal(1.05.ToString(), App.Ui(() => service.Calib_soprotiv_view.Items[1].SubItems[2].Text));

            // The pressure button edits the selected current-measurement row, index 2, and writes
            // Calibrovka_current_K and Calibrovka_current_B rather than a resistance set.
            App.Ui(() => service.Calib_Izmerenie_toka.Items[2].Selected = true);
            App.Ui(() => service.Calibrovat_davlenie_but.PerformClick());
            App.Edit((boxes, combos, dates) => { boxes[0].Text = 0.98.ToString(); boxes[1].Text = 0.1.ToString(); });
            App.WaitUntil(() => App.Device.CalibrationTable.Calibrovka_current_K[2] == 0.98f);
            Assert.Equal(0.1f, App.Device.CalibrationTable.Calibrovka_current_B[2]);
            // Polled rather than asserted, because the device table check above does not also show
            // that the list has been refreshed.
            App.WaitUntil(() => App.Ui(() => service.Calib_Izmerenie_toka.Items[2].SubItems[3].Text) == 0.1.ToString());
        }
    
        [Fact]
        public void ManualCalibrationFitsTheChosenChannelsSoTheyReadTheReference()
        {
            App.Connected();
            var service = ModuleClass.ServiceForm;
            // Snapshot taken before the wizard runs, used later to show that channels left
            // unticked kept their coefficients.
            Structures.CalibrationTable before = App.Device.CalibrationTable;
            App.Show(service.CalibrationChenalButton);
            App.Ui(() => service.CalibrationChenalButton.PerformClick());
            var wizard = App.Ui(() => ModuleClass.ManualCalibrationChenalsForm);
            var tree = App.Part<TreeView>(wizard, "ChenalsCalibratiotionTree");
            var prompt = App.Part<Label>(wizard, "SetValueLabel");
            App.Ui(() =>
            {
                // Same-channels mode, clear all, then tick three leaves: two resistance channels
                // under the first node and channel 2 under the second. The expected prompt list
                // depends on exactly this choice.
                App.Part<RadioButton>(wizard, "SameChenalsRadionButton").Checked = true;
                App.Button(wizard, "CheckedNONE").PerformClick();
                tree.Nodes[0].Nodes[0].Checked = tree.Nodes[0].Nodes[1].Checked = tree.Nodes[1].Nodes[2].Checked = true;
            });
            var prompts = new System.Collections.Generic.List<string>();
            App.Ui(() => wizard.NextButton.PerformClick());
            // Each pass waits for Next to be enabled, reads the two-line prompt, sets the value at
            // the start of its second line as the reference and advances. The closing caption on
            // the button ends the loop. For example, a second line of "50 Ом" sets both chosen
            // resistance channels to 50.
            while (true)
            {
                App.WaitUntil(() => App.Ui(() => wizard.NextButton.Enabled));
                if (App.Ui(() => wizard.NextButton.Text) == "Закрыть") break;
                string[] text = App.Ui(() => prompt.Text).Split('\n');
                float value = float.Parse(text[1].Split(' ')[0]);
                prompts.Add(text[1]);
                // A first line mentioning current feeds channel 2's reference current; any other
                // prompt is a resistance step and feeds both resistance channels at once.
                if (text[0].Contains("ток")) App.Device.ReferenceCurrent[2] = value;
                else App.Device.ReferenceResistance[0] = App.Device.ReferenceResistance[1] = value;
                App.Ui(() => wizard.NextButton.PerformClick());
            }
            // Eight resistance points, two for each of the four sets, then two current points.
            Assert.Equal(new[] { "50 Ом", "80 Ом", "100 Ом", "160 Ом", "500 Ом", "800 Ом", "1000 Ом", "1600 Ом", "4 мА", "20 мА" }, prompts);

            Structures.CalibrationTable c = App.Device.CalibrationTable;
            string shown = App.Part<TextBox>(wizard, "KoeffTextBox").Text;
            // The summary box lists k and b per channel with default number formatting, so the
            // text must match the device table values exactly.
            Assert.Contains("t2, 50 Ом: k = " + c.Calibrovka_resistance_K_50[1] + ", b = " + c.Calibrovka_resistance_B_50[1], shown);
            Assert.Contains("P3: k = " + c.Calibrovka_current_K[2] + ", b = " + c.Calibrovka_current_B[2], shown);
            // Resistance channel 2 and current channel 3 were not ticked, so their coefficients
            // must be unchanged.
            Assert.Equal(before.Calibrovka_resistance_K_50[2], c.Calibrovka_resistance_K_50[2]);
            Assert.Equal(before.Calibrovka_current_B[3], c.Calibrovka_current_B[3]);
            // Closing the wizard writes the load table it saved at the start; the success status
            // marks the end of that write.
            App.Ui(() => wizard.NextButton.PerformClick());
            App.WaitUntil(() => App.Status() == "Новые настройки успешно установлены");
            Structures.LoadTable restored = App.Device.LoadTable, saved = ManualCalibrationChenalsForm.SaveLoadTable;
            Assert.Equal(saved.Ro_datchikov_temperatur[0], restored.Ro_datchikov_temperatur[0]);

            // The references 60, 72 and 13 differ from every prompted point, so the check shows
            // the fit holds between calibration points too.
            App.Device.ReferenceResistance[0] = 60;
            App.Device.ReferenceResistance[1] = 72;
            App.Device.ReferenceCurrent[2] = 13;
            for (byte range = 1; range <= 4; range++)
            {
                // A pointer is needed to write the struct's fixed buffer in place. Both resistance
                // channels are switched to each range in turn, and the measurement must still read
                // the references to two decimal places.
                fixed (Structures.LoadTable* l = &App.Device.LoadTable) l->Ro_datchikov_temperatur[0] = l->Ro_datchikov_temperatur[1] = range;
                Structures.ADSMeasurementdata m = App.Device.Measurement();
                Assert.Equal(60, m.canals_resistance[0], 2);
                Assert.Equal(72, m.canals_resistance[1], 2);
                Assert.Equal(13, m.canals_current[2], 2);
            }
            // Puts back the load table as the wizard left it, so later tests do not see the last
            // range set in the loop.
            App.Device.LoadTable = restored;
        }

        [Fact]
        public void CorrectionCoefficientsAndFlowDependencyAreReadWrittenAndShown()
        {
            App.Connected();
            App.Show(ModuleClass.ServiceForm);
            var korrect = ModuleClass.ServiceForm_KorrectValues;
            App.Show(korrect.KorrectKoeffReadButton);
            App.Ui(() => korrect.KorrectKoeffReadButton.PerformClick());
            // Row 8 shows volume-flow coefficient 0; waiting on its text confirms the read reply
            // has been displayed.
            App.WaitUntil(() => App.Ui(() => korrect.KorrectKoeffListView.Items[8].SubItems[2].Text) == App.Device.KorrectKoeff.obemnui_rasxod[0].ToString());

            // Request count before the invalid edit; the same count afterwards means a rejected
            // value sent nothing.
            int since = App.Device.Requests.Count;
            App.Ui(() => korrect.KorrectKoeffWriteButton.PerformClick());
            App.Edit((boxes, combos, dates) => boxes[0].Text = "7");
            // The value 7 is outside the accepted range, so a message appears instead of a write.
            Assert.StartsWith("Введенное значение '7' находиться вне диапазона", App.Message());
            App.CancelEdit();
            Assert.Equal(since, App.Device.Requests.Count);

            App.Ui(() => korrect.KorrectKoeffWriteButton.PerformClick());
            // Box 0 maps to temperatura[0] and box 8 to obemnui_rasxod[0], as the checks below
            // show.
            App.Edit((boxes, combos, dates) => { boxes[0].Text = 1.5.ToString(); boxes[8].Text = 1.2.ToString(); });
            App.WaitUntil(() => App.Status() == "Новые корректирующие коэффициенты успешно установлены");
            Assert.Equal(1.5f, App.Device.KorrectKoeff.temperatura[0]);
            Assert.Equal(1.2f, App.Device.KorrectKoeff.obemnui_rasxod[0]);
            Assert.Equal(1.2.ToString(), App.Ui(() => korrect.KorrectKoeffListView.Items[8].SubItems[2].Text));

            App.Ui(() => korrect.RasxodKorrectReadButton.PerformClick());
            // Before editing, channel row 1 shows the none text in its dependency column.
            App.WaitUntil(() => App.Ui(() => korrect.RasxodZavisimostChenalsKoeffListView.Items[1].SubItems[2].Text) == "Отсутствует");
            App.Ui(() => korrect.RasxodZavisimostChenalsKoeffListView.Items[1].Selected = true);
            App.Ui(() => korrect.RasxodKorrectWriteButton.PerformClick());
            // Combo index 1 stores zavisimost 1, which the list then shows as V1 with the 0.9
            // coefficient beside it.
            App.Edit((boxes, combos, dates) => { combos[0].SelectedIndex = 1; boxes[0].Text = 0.9.ToString(); });
            App.WaitUntil(() => App.Status() == "Новые поканальные коэффициенты зависимости расхода успешно установлены");
            Assert.Equal(1, App.Device.RasxodKoeff.zavisimost[1]);
            Assert.Equal(0.9f, App.Device.RasxodKoeff.rasxodKoeff[1]);
            Assert.Equal(new[] { "V1", 0.9.ToString() }, App.Ui(() => new[] { korrect.RasxodZavisimostChenalsKoeffListView.Items[1].SubItems[2].Text, korrect.RasxodZavisimostChenalsKoeffListView.Items[1].SubItems[3].Text }));
        }
    }
}
