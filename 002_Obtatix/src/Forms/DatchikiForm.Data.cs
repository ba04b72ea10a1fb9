using System;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public partial class DatchikiForm
    {
        public void ShowDatchiki()
        {
        }

        private void Temperat_Click_OK(object sender, EventArgs e)
        {
        }

        private void Temperat_okr_sredu_Click_OK(object sender, EventArgs e)
        {
        }

        private void Davlenie_Click_OK(object sender, EventArgs e)
        {
        }

        private void Rasxoda_Click_OK(object sender, EventArgs e)
        {
        }
    }
}
