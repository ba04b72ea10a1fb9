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
    }
}
