using System;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public partial class ServiceForm
    {
        public void ShowCalibrationTable()
        {
        }

        public void Edit_Calibrovat_Datchiki_temperatyru(ListView List_View, object sender, EventArgs e)
        {
        }

        public void Edit_Calibrovat_Datchiki_davleniya(ListView List_View, object sender, EventArgs e)
        {
        }
    }
}
