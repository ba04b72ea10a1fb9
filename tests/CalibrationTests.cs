using System;
using System.Linq;
using System.Windows.Forms;
using Obtatix;
using Xunit;

namespace Tests
{
    public unsafe class CalibrationTests
    {
        [Fact]
        public void CalibrationListsShowTheDevicesTableAndEditedChannelsReachIt()
        {
            App.Connected();
            var service = ModuleClass.ServiceForm;
            App.Show(service);
            Structures.CalibrationTable c = App.Device.CalibrationTable;
            Assert.Equal(c.Calibrovka_resistance_K_100[2].ToString(), App.Ui(() => service.Calib_soprotiv_view.Items[2].SubItems[4].Text));
            Assert.Equal(c.Calibrovka_resistance_B_1000[3].ToString(), App.Ui(() => service.Calib_soprotiv_view.Items[3].SubItems[9].Text));
            Assert.Equal(c.Calibrovka_tokr_B.ToString(), App.Ui(() => service.Calib_soprotiv_view.Items[8].SubItems[3].Text));
            Assert.Equal(c.Calibrovka_current_K[1].ToString(), App.Ui(() => service.Calib_Izmerenie_toka.Items[1].SubItems[2].Text));

            App.Ui(() => service.Calib_soprotiv_view.Items[1].Selected = true);
            App.Show(service.Calibrovat_temperat_but);
            App.Ui(() => service.Calibrovat_temperat_but.PerformClick());
            App.Edit((boxes, combos, dates) => { boxes[0].Text = 1.05.ToString(); boxes[1].Text = (-0.5).ToString(); });
            App.WaitUntil(() => App.Device.CalibrationTable.Calibrovka_resistance_K_50[1] == 1.05f && App.Status() == "Новые калибровочные коэффициенты успешно установлены");
            Assert.Equal(-0.5f, App.Device.CalibrationTable.Calibrovka_resistance_B_50[1]);
            Assert.Equal(1.05.ToString(), App.Ui(() => service.Calib_soprotiv_view.Items[1].SubItems[2].Text));

            App.Ui(() => service.Calib_Izmerenie_toka.Items[2].Selected = true);
            App.Ui(() => service.Calibrovat_davlenie_but.PerformClick());
            App.Edit((boxes, combos, dates) => { boxes[0].Text = 0.98.ToString(); boxes[1].Text = 0.1.ToString(); });
            App.WaitUntil(() => App.Device.CalibrationTable.Calibrovka_current_K[2] == 0.98f);
            Assert.Equal(0.1f, App.Device.CalibrationTable.Calibrovka_current_B[2]);
            App.WaitUntil(() => App.Ui(() => service.Calib_Izmerenie_toka.Items[2].SubItems[3].Text) == 0.1.ToString());
        }
    
        [Fact]
        public void CorrectionCoefficientsAndFlowDependencyAreReadWrittenAndShown()
        {
            App.Connected();
            App.Show(ModuleClass.ServiceForm);
            var korrect = ModuleClass.ServiceForm_KorrectValues;
            App.Show(korrect.KorrectKoeffReadButton);
            App.Ui(() => korrect.KorrectKoeffReadButton.PerformClick());
            App.WaitUntil(() => App.Ui(() => korrect.KorrectKoeffListView.Items[8].SubItems[2].Text) == App.Device.KorrectKoeff.obemnui_rasxod[0].ToString());

            int since = App.Device.Requests.Count;
            App.Ui(() => korrect.KorrectKoeffWriteButton.PerformClick());
            App.Edit((boxes, combos, dates) => boxes[0].Text = "7");
            Assert.StartsWith("Введенное значение '7' находиться вне диапазона", App.Message());
            App.CancelEdit();
            Assert.Equal(since, App.Device.Requests.Count);

            App.Ui(() => korrect.KorrectKoeffWriteButton.PerformClick());
            App.Edit((boxes, combos, dates) => { boxes[0].Text = 1.5.ToString(); boxes[8].Text = 1.2.ToString(); });
            App.WaitUntil(() => App.Status() == "Новые корректирующие коэффициенты успешно установлены");
            Assert.Equal(1.5f, App.Device.KorrectKoeff.temperatura[0]);
            Assert.Equal(1.2f, App.Device.KorrectKoeff.obemnui_rasxod[0]);
            Assert.Equal(1.2.ToString(), App.Ui(() => korrect.KorrectKoeffListView.Items[8].SubItems[2].Text));

            App.Ui(() => korrect.RasxodKorrectReadButton.PerformClick());
            App.WaitUntil(() => App.Ui(() => korrect.RasxodZavisimostChenalsKoeffListView.Items[1].SubItems[2].Text) == "Отсутствует");
            App.Ui(() => korrect.RasxodZavisimostChenalsKoeffListView.Items[1].Selected = true);
            App.Ui(() => korrect.RasxodKorrectWriteButton.PerformClick());
            App.Edit((boxes, combos, dates) => { combos[0].SelectedIndex = 1; boxes[0].Text = 0.9.ToString(); });
            App.WaitUntil(() => App.Status() == "Новые поканальные коэффициенты зависимости расхода успешно установлены");
            Assert.Equal(1, App.Device.RasxodKoeff.zavisimost[1]);
            Assert.Equal(0.9f, App.Device.RasxodKoeff.rasxodKoeff[1]);
            Assert.Equal(new[] { "V1", 0.9.ToString() }, App.Ui(() => new[] { korrect.RasxodZavisimostChenalsKoeffListView.Items[1].SubItems[2].Text, korrect.RasxodZavisimostChenalsKoeffListView.Items[1].SubItems[3].Text }));
        }
    }
}
