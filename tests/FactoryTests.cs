/*
 * Exercises the service form's factory pages: reading the interface board parameters and writing
 * their preset, reading and clearing measuring-board errors, and the once-a-day clock correction.
 * Press scrolls a named button into view, waits until it is enabled and clicks it. This keeps a
 * step from firing while an earlier request still holds the button disabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obtatix;
using Xunit;

namespace Tests
{
    public class FactoryTests
    {
        static void Press(string name)
        {
            Button button = App.Button(ModuleClass.ServiceForm, name);
            App.Show(button);
            App.WaitUntil(() => App.Ui(() => button.Enabled));
            App.Click(button);
        }

        [Fact]
        public void InterfaceParametersAreReadAndTheCtpPresetIsWritten()
        {
            App.Connected();
            var service = ModuleClass.ServiceForm;
            App.Show(service);
            Press("INTERFACE_ReadZavodConfigBut");
            App.WaitUntil(() => App.Ui(() => service.INTERFACE_ZavodConfig_listView.Items[0].SubItems[2].Text) == "v3.1.0");
            Assert.Equal("ESP32S3", App.Ui(() => service.INTERFACE_ZavodConfig_listView.Items[14].SubItems[2].Text));
            Press("INTERFACE_SetCTPconfigBut");
            // The preset editor must open with 10 in its first box; it is accepted as is, and the
            // write stores 2 and 469 in the touch-screen fields.
            App.Edit((boxes, combos, dates) => Assert.Equal("10", boxes[0].Text));
            App.WaitUntil(() => App.Status() == "Новые заводские параметры интерфейсной платы успешно установлены");
            Assert.Equal(2, App.Device.InterfaceConfigTable.LCD_TouchScreen_Config);
            Assert.Equal(469, App.Device.InterfaceConfigTable.LCD_TouchScreen_RT);
        }

        [Fact]
        public void MeasuringBoardErrorsAreReadAndCleared()
        {
            App.Connected();
            var service = ModuleClass.ServiceForm;
            App.Show(service);
            Press("MEASURING_ReadErrors");
            // Row 1 holds the error count and row 2 a time, formatted as the culture's short date
            // plus long time.
            App.WaitUntil(() => App.Ui(() => service.MEASURING_Errors_listView.Items[1].SubItems[2].Text) == "3");
            Assert.Equal(new DateTime(2026, 11, 20, 4, 12, 0).ToShortDateString() + " " + new DateTime(2026, 11, 20, 4, 12, 0).ToLongTimeString(),
                App.Ui(() => service.MEASURING_Errors_listView.Items[2].SubItems[2].Text));
            Press("MEASURING_ClearErrors");
            App.WaitUntil(() => App.Ui(() => service.MEASURING_Errors_listView.Items[1].SubItems[2].Text) == "0");
            // After clearing, the count reads 0 and row 6 shows the none text.
            Assert.Equal("Отсутствует", App.Ui(() => service.MEASURING_Errors_listView.Items[6].SubItems[2].Text));
        }

        [Fact]
        public void ClockCorrectionIsAppliedOnceADay()
        {
            App.Connected();
            // 10:30 today keeps a +5 second shift inside the same day; clearing CorrectedOn means
            // no correction counts as done yet.
            App.Device.Clock = DateTime.Today.AddHours(10).AddMinutes(30);
            App.Device.CorrectedOn = default(DateTime);
            var service = ModuleClass.ServiceForm;
            App.Show(service);
            // CorrectUpDown is not public, so it is read by reflection.
            var updown = (DomainUpDown)typeof(Obtatix.Forms.ServiceForm).GetField("CorrectUpDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(service);
            App.Ui(() => updown.Text = "+5");
            DateTime before = App.Device.Clock;
            Press("MakeCorrectSecButton");
            App.WaitUntil(() => App.Status() == "Время успешно скорректировано");
            // At least the 5 requested seconds, plus up to 3 for the time the request takes.
            Assert.InRange((App.Device.Clock - before).TotalSeconds, 5, 8);
            Press("MakeCorrectSecButton");
            // A second correction on the same day is refused with a message.
            Assert.Equal("Время уже корректировали в эти сутки!", App.Message());
            App.Device.Clock = DateTime.Now;
        }
    }
}
