using System;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public partial class ManualCalibrationChenalsForm
    {
        private void SetDiapazonResistance(byte Diapazon)
        {
        }

        private void SwitchOnResistanceChenals()
        {
        }

        private void SwitchOnCurrentChenals()
        {
        }

        private void CalkKoeffChenals()
        {
        }
    }
}
