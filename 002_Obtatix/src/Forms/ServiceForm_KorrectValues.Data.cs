using System;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public partial class ServiceForm_KorrectValues
    {
        public void ShowKorrectKoeff()
        {
        }

        private void KorrectKoeff_OK(object sender, EventArgs e)
        {
        }

        private void SetValuesNacoplen_OK(object sender, EventArgs e)
        {
        }

        public void ShowRasxodZavisimostChenalsKoeff()
        {
        }

        private void RasxodZavisimostChenalsKoeff_Click_OK(object sender, EventArgs e)
        {
        }
    }
}
