using System;
using System.Windows.Forms;

namespace Obtatix
{
    /// <summary>
    /// Metering subsystems, unused channels and cold-water options.
    /// </summary>
    public class AlgoritmsForm : Form
    {
        public int AlgoritmsCountLoadedSystemTY;

        public void AlgoritmsLoadAllPodsystemsTY()
        {
        }

        public void AlgoritmsLoadCountNotUsedChenals()
        {
        }

        public void ShowColdWaterOptions()
        {
        }
    }
}
