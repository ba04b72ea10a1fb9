/*
 * Calibrates the resistance and current channels ticked in ChenalsCalibratiotionTree. Root 0 holds
 * t1..t8 with tokr at node 8, and root 1 holds P1..P8. The SwitchOn methods put ticked channels
 * into measurement with k 1 and b 0, so later readings are raw. CalkKoeffChenals then fits k and b
 * per channel from pairs of raw readings in the measurement lists against the reference tables. It
 * writes the results into ModuleClass.CalibrationTable and calls SendNewCalibration. Channels that
 * are not ticked keep their old coefficients.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public unsafe partial class ManualCalibrationChenalsForm
    {
        /// <summary>
        /// Reference values of the collected points, in the order the steps append them. Each
        /// range code covers two of the resistance points.
        /// </summary>
        private static readonly float[] ResistanceReferences = { 50, 80, 100, 160, 500, 800, 1000, 1600 };
        /// <summary>
        /// The two reference points of the tokr channel, paired with
        /// ListResistanceTokrMeasurement[0] and [1].
        /// </summary>
        private static readonly float[] TokrReferences = { 100, 160 };
        /// <summary>
        /// The two reference points of the current channels, paired with ListCurrentMeasurement[0]
        /// and [1].
        /// </summary>
        private static readonly float[] CurrentReferences = { 4, 20 };
        /// <summary>
        /// Range r of CalkKoeffChenals uses points 2r and 2r+1 and the K_/B_ fields of this name.
        /// </summary>
        private static readonly string[] DiapazonNames = { "50", "100", "500", "1000" };

        /// <summary>
        /// Created on the first fit, added to tabPage3, and reused after that.
        /// </summary>
        private TextBox KoeffTextBox;

        /// <summary>
        /// Root 0 holds the resistance channels and root 1 the current channels.
        /// </summary>
        private bool IsChenalChecked(int Root, int Chenal)
        {
            return ChenalsCalibratiotionTree.Nodes[Root].Nodes[Chenal].Checked;
        }

        /// <summary>Sets the measuring range (Ro code 1..4) of the chosen resistance channels.</summary>
        private void SetDiapazonResistance(byte Diapazon)
        {
            Structures.LoadTable l = ModuleClass.LoadTable;
            // Runs to 9 so the tokr channel at index 8 gets the range too.
            for (int i = 0; i < 9; i++)
                if (IsChenalChecked(0, i)) l.Ro_datchikov_temperatur[i] = Diapazon;
            ModuleClass.LoadTable = l;
        }

        /// <summary>
        /// Puts the chosen resistance channels into measurement with k 1 and b 0 on every range,
        /// so the device returns raw values.
        /// </summary>
        private void SwitchOnResistanceChenals()
        {
            Structures.LoadTable l = ModuleClass.LoadTable;
            Structures.CalibrationTable c = ModuleClass.CalibrationTable;
            // Channels 0..7 have four ranges each; tokr has a single k and b, so it is set apart
            // below.
            for (int i = 0; i < 8; i++)
            {
                if (!IsChenalChecked(0, i)) continue;
                l.switch_temperatura[i] = 1;
                c.Calibrovka_resistance_K_50[i] = c.Calibrovka_resistance_K_100[i] = c.Calibrovka_resistance_K_500[i] = c.Calibrovka_resistance_K_1000[i] = 1;
                c.Calibrovka_resistance_B_50[i] = c.Calibrovka_resistance_B_100[i] = c.Calibrovka_resistance_B_500[i] = c.Calibrovka_resistance_B_1000[i] = 0;
            }
            if (IsChenalChecked(0, 8))
            {
                l.switch_temperatura[8] = 1;
                c.Calibrovka_tokr_K = 1;
                c.Calibrovka_tokr_B = 0;
            }
            ModuleClass.LoadTable = l;
            ModuleClass.CalibrationTable = c;
        }

        /// <summary>Puts the chosen current channels into measurement with k 1 and b 0.</summary>
        private void SwitchOnCurrentChenals()
        {
            Structures.LoadTable l = ModuleClass.LoadTable;
            Structures.CalibrationTable c = ModuleClass.CalibrationTable;
            for (int i = 0; i < 8; i++)
            {
                if (!IsChenalChecked(1, i)) continue;
                l.switch_davlenie[i] = 1;
                c.Calibrovka_current_K[i] = 1;
                c.Calibrovka_current_B[i] = 0;
            }
            ModuleClass.LoadTable = l;
            ModuleClass.CalibrationTable = c;
        }

        private static float Resistance(Structures.ADSMeasurementdata Data, int Chenal)
        {
            return Data.canals_resistance[Chenal];
        }

        private static float Current(Structures.ADSMeasurementdata Data, int Chenal)
        {
            return Data.canals_current[Chenal];
        }

        /// <summary>
        /// Fits k and b of each chosen channel from its two raw points per range and their
        /// reference values, shows them on the last page, and sends the calibration table.
        /// </summary>
        private void CalkKoeffChenals()
        {
            Structures.CalibrationTable c = ModuleClass.CalibrationTable;
            List<string> Lines = new List<string>();
            float K, B;

            // The resistance fits run only when exactly eight points are collected; otherwise no
            // resistance coefficient changes. For r = 1, points 2 and 3 go with references 100 and
            // 160 and fill the K_100 and B_100 fields.
            for (int i = 0; i < 8 && ListResistanceT1T8Measurement.Count == ResistanceReferences.Length; i++)
            {
                if (!IsChenalChecked(0, i)) continue;
                for (int r = 0; r < 4; r++)
                {
                    float X1 = Resistance(ListResistanceT1T8Measurement[2 * r], i), X2 = Resistance(ListResistanceT1T8Measurement[2 * r + 1], i);
                    // GetKoeff_K and GetKoeff_B map the raw readings X1 and X2 onto the two
                    // reference values, and B needs the K just found.
                    K = GetKoeff_K(X1, X2, ResistanceReferences[2 * r], ResistanceReferences[2 * r + 1]);
                    B = GetKoeff_B(X1, X2, ResistanceReferences[2 * r], ResistanceReferences[2 * r + 1], K);
                    switch (r)
                    {
                        case 0: c.Calibrovka_resistance_K_50[i] = K; c.Calibrovka_resistance_B_50[i] = B; break;
                        case 1: c.Calibrovka_resistance_K_100[i] = K; c.Calibrovka_resistance_B_100[i] = B; break;
                        case 2: c.Calibrovka_resistance_K_500[i] = K; c.Calibrovka_resistance_B_500[i] = B; break;
                        default: c.Calibrovka_resistance_K_1000[i] = K; c.Calibrovka_resistance_B_1000[i] = B; break;
                    }
                    Lines.Add("t" + (i + 1) + ", " + DiapazonNames[r] + " Ом: k = " + K + ", b = " + B);
                }
            }

            // The tokr fit needs the tokr channel ticked and exactly two tokr points.
            if (IsChenalChecked(0, 8) && ListResistanceTokrMeasurement.Count == TokrReferences.Length)
            {
                float X1 = Resistance(ListResistanceTokrMeasurement[0], 8), X2 = Resistance(ListResistanceTokrMeasurement[1], 8);
                c.Calibrovka_tokr_K = K = GetKoeff_K(X1, X2, TokrReferences[0], TokrReferences[1]);
                c.Calibrovka_tokr_B = B = GetKoeff_B(X1, X2, TokrReferences[0], TokrReferences[1], K);
                Lines.Add("tокр: k = " + K + ", b = " + B);
            }

            // The current fits need exactly two points; all ticked P channels share them, each
            // read at its own index.
            for (int i = 0; i < 8 && ListCurrentMeasurement.Count == CurrentReferences.Length; i++)
            {
                if (!IsChenalChecked(1, i)) continue;
                float X1 = Current(ListCurrentMeasurement[0], i), X2 = Current(ListCurrentMeasurement[1], i);
                c.Calibrovka_current_K[i] = K = GetKoeff_K(X1, X2, CurrentReferences[0], CurrentReferences[1]);
                c.Calibrovka_current_B[i] = B = GetKoeff_B(X1, X2, CurrentReferences[0], CurrentReferences[1], K);
                Lines.Add("P" + (i + 1) + ": k = " + K + ", b = " + B);
            }

            if (KoeffTextBox == null)
            {
                KoeffTextBox = new TextBox { Name = "KoeffTextBox", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Bottom, Height = 120 };
                tabPage3.Controls.Add(KoeffTextBox);
            }
            // Shows one line per fitted range or channel; the box is empty if nothing was fitted.
            KoeffTextBox.Text = string.Join("\r\n", Lines);

            // The table is stored in ModuleClass before SendNewCalibration is called.
            ModuleClass.CalibrationTable = c;
            SendNewCalibration();
        }
    }
}
