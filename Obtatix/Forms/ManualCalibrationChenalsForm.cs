/*
 * Runs a manual calibration wizard for resistance and current measurement channels. The operator
 * picks channels in a checkbox tree on the first tab, then presses Next to step through
 * MakeStateOfCalibration. Each step either sends the load or calibration table to the module
 * through ModuleClass.DATAMANAGER.SendData, requests a measurement, or appends
 * ModuleClass.ADSMeasurementTable to one of three lists. The module's replies come back through
 * GetMeasurementData, NewOptionsInstalled and NewCalibrationInstalled, which re-enable the buttons
 * and sometimes advance the state. After the last point, CalkKoeffChenals is called; GetKoeff_K
 * and GetKoeff_B give the least-squares slope and intercept. ModuleClass.LoadTable is saved on
 * Load and restored and resent whenever the form closes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obtatix.Forms
{
    public partial class ManualCalibrationChenalsForm : Form
    {
        /// <summary>
        /// Range codes passed to SetDiapazonResistance.
        /// </summary>
        private const byte Res50_Om = 1;
        /// <summary>
        /// Res50_Om is set in state 1 for 50 and 80 Ом, Res100_Om in state 6 for 100 and 160 Ом,
        /// Res500_Om in state 10 for 500 and 800 Ом, and Res1000_Om in state 14 for 1000 and 1600
        /// Ом.
        /// </summary>
        private const byte Res100_Om = 2;
        private const byte Res500_Om = 3;
        private const byte Res1000_Om = 4;

        private GroupBox groupBox2;
        private GroupBox groupBox4;
        private RadioButton SameChenalsRadionButton;
        /// <summary>
        /// Root 0 holds nine resistance children, t1–t8 and then tокр; root 1 holds eight current
        /// children, P1–P8. TimerForTree_Tick and the check handlers address these nodes by index.
        /// </summary>
        private TreeView ChenalsCalibratiotionTree;
        private RadioButton AllchenalsRadionButton;
        private GroupBox groupBox1;

        /// <summary>
        /// All three are disabled while a request to the module is outstanding and enabled again by
        /// the reply methods.
        /// </summary>
        public Button StartButton;
        public Button CancelButton;
        public Button NextButton;

        /// <summary>
        /// Tab 0 is channel selection, tab 1 the operator prompt and tab 2 the finish page. State 0
        /// shows tab 1, the finishing branches show tab 2, and StartButton returns to tab 0.
        /// </summary>
        private TabControl MainTabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        /// <summary>
        /// Each preparation or recording step writes the next reference value here, and
        /// MakeMeasurement replaces it with a wait message.
        /// </summary>
        private Label SetValueLabel;
        private Timer TimerForTree;
        private Label label1;

        /// <summary>
        /// Turns ModuleClass.LoadTable and ModuleClass.CalibrationTable into the byte buffers
        /// passed to SendData.
        /// </summary>
        private Converts CONVERTS = new Converts(); 
 
        /// <summary>
        /// Written in the Load handler and read back in the FormClosing handler.
        /// </summary>
        public static Structures.LoadTable SaveLoadTable = new Structures.LoadTable();

        /// <summary>
        /// After a full T1–T8 pass this list holds 8 entries. When only tокр is chosen it still
        /// gets 2 entries, for 100 and 160 Ом, because states 8 and 10 append to both resistance
        /// lists.
        /// </summary>
        List<Structures.ADSMeasurementdata> ListResistanceT1T8Measurement = new List<Structures.ADSMeasurementdata>();
        List<Structures.ADSMeasurementdata> ListResistanceTokrMeasurement = new List<Structures.ADSMeasurementdata>();
        /// <summary>
        /// Gets the 4 мА point in state 22 and the 20 мА point in state 24.
        /// </summary>
        List<Structures.ADSMeasurementdata> ListCurrentMeasurement = new List<Structures.ADSMeasurementdata>();
        /// <summary>
        /// 0 is preparation, 1–18 are resistance steps, 20–24 are current steps, and 25 is done.
        /// </summary>
        int StateOfCalibration = 0;
        /// <summary>
        /// Set only by TimerForTree_Tick from the tree checkboxes. Read in states 0, 10 and 18 to
        /// decide which branch of the calibration runs.
        /// </summary>
        bool IsResistanceT1T8Check = false;
        bool IsResistanceTokrCheck = false;
        bool IsCurrentCheck = false;

        public ManualCalibrationChenalsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The recording step this triggers reads ModuleClass.ADSMeasurementTable, so that table
        /// must already hold the new result when this is called.
        /// </summary>
        public void GetMeasurementData()    // Приняты данные измерений
        {
            // Re-enabled before the step runs. A step that sends a new request disables them
            // again.
            NextButton.Enabled = true;
            StartButton.Enabled = true;
            CancelButton.Enabled = true;

            MakeStateOfCalibration();
        }

        /// <summary>
        /// Only re-enables the buttons. The flow waits for Next so the operator can apply the
        /// prompted reference first.
        /// </summary>
        public void NewOptionsInstalled()   // Подтверждение установки новых настроек
        {
            NextButton.Enabled = true;
            StartButton.Enabled = true;
            CancelButton.Enabled = true;
        }

        /// <summary>
        /// Unlike NewOptionsInstalled, this continues the state machine.
        /// </summary>
        public void NewCalibrationInstalled()   // Подтверждение установки новой таблицы калибровки
        {
            NextButton.Enabled = true;
            StartButton.Enabled = true;
            CancelButton.Enabled = true;

            MakeStateOfCalibration();
        }

        /// <summary>
        /// Trace for all channels: 0, then 1 to 18, then 20 to 24, then 25. With only tокр and
        /// current: 0, 6 to 10, 20 to 24, 25. With only tокр: 0, 6 to 10, 25. With only current: 0,
        /// 20 to 24, 25.
        /// </summary>
        private void MakeStateOfCalibration()
        {
            // Each call runs one step and sets the next state. Calls come from the Next button and
            // from the device replies GetMeasurementData and NewCalibrationInstalled. Steps that
            // call MakeMeasurement or SendNewCalibration continue by themselves when the reply
            // arrives. Steps that call SendNewOptions, or only record data, wait for the operator
            // to set the reference and press Next.
            switch (StateOfCalibration)
            {
                // Подготовка к калибровке
                case 0:
                    // Recomputes the selection flags right away, because a pending tree timer tick
                    // may not have run yet.
                    TimerForTree_Tick(null,null);
                    // Cleared here so a restart from the first page does not mix points from an
                    // earlier pass.
                    ListResistanceT1T8Measurement.Clear();
                    ListResistanceTokrMeasurement.Clear();
                    ListCurrentMeasurement.Clear();

                    // Tab 1 shows SetValueLabel, where every later step writes its prompt.
                    MainTabControl.SelectedIndex = 1;

                    // Only-tокр skips to state 6, so that channel is measured only at 100 and 160
                    // Ом.
                    if (IsResistanceT1T8Check || IsResistanceTokrCheck)     // Калибровка сопротивления
                    {
                        SwitchOnResistanceChenals();
                        if (IsResistanceT1T8Check)
                            StateOfCalibration = 1;
                        else
                            StateOfCalibration = 6;

                    }
                    else
                    {
                        SwitchOnCurrentChenals();
                        StateOfCalibration = 20;
                    }
                    // The reply to this goes to NewCalibrationInstalled, which runs the chosen
                    // state 1, 6 or 20 without a button press.
                    SendNewCalibration();
                    break;

                // Подготовки к калибровке T1-T8 50 Ом
                case 1:
                    // Each range code covers two reference points. The range must be set before
                    // SendNewOptions sends ModuleClass.LoadTable.
                    SetDiapazonResistance(Res50_Om);
                    SetValueLabel.Text = "Установите сопротивление\r\n50 Ом";
                    StateOfCalibration = 2;
                    // The buttons stay disabled until NewOptionsInstalled arrives. The state then
                    // stays at 2 until the operator sets 50 Ом and presses Next.
                    SendNewOptions();    
                    break;

                // Запуск измерения T1-T8 50 Ом
                case 2:
                    // The state is set before the request goes out, so the reply handler
                    // dispatches to the step that records the result.
                    StateOfCalibration = 3;
                    // MakeMeasurement overwrites the prompt with a wait message. The recording
                    // step that runs on the reply puts up the next reference value.
                    MakeMeasurement();
                    break;

                // Получение данных   50 Ом
                case 3:
                    // Points are appended in a fixed order: 50, 80, 100, 160, 500, 800, 1000, 1600
                    // Ом for T1–T8, 100 and 160 Ом for tокр, and 4 and 20 мА for current. Position
                    // in each list identifies the reference value.
                    ListResistanceT1T8Measurement.Add(ModuleClass.ADSMeasurementTable);
                    // No request is sent here, so the buttons remain enabled and the flow waits at
                    // state 4 for Next once 80 Ом is connected.
                    SetValueLabel.Text = "Установите сопротивление\r\n80 Ом";
                    StateOfCalibration = 4;  
                    break;

                // Запуск измерения T1-T8 80 Ом
                case 4:
                    StateOfCalibration = 5;
                    MakeMeasurement();
                    break;

                // Получение данных   80 Ом
                case 5:
                    ListResistanceT1T8Measurement.Add(ModuleClass.ADSMeasurementTable);
                    StateOfCalibration = 6;
                    // Continues straight into the 100 Ом step, because that step has to switch the
                    // range before the operator sets the next resistance.
                    MakeStateOfCalibration();
                    break;

                // Подготовки к калибровке T1-T8 , Ткр 100 Ом
                case 6:
                    SetValueLabel.Text = "Установите сопротивление\r\n100 Ом";
                    SetDiapazonResistance(Res100_Om);
                    StateOfCalibration = 7;
                    SendNewOptions();
                    break;

                // Запуск измерения 100 Ом
                case 7:
                    StateOfCalibration = 8;
                    MakeMeasurement();
                    break;

                // Получение данных измерения  100 Ом  Ткр
                case 8:
                    // One measurement serves both the T1–T8 and tокр lists at 100 and 160 Ом.
                    ListResistanceT1T8Measurement.Add(ModuleClass.ADSMeasurementTable);
                    ListResistanceTokrMeasurement.Add(ModuleClass.ADSMeasurementTable);
                    SetValueLabel.Text = "Установите сопротивление\r\n160 Ом";
                    StateOfCalibration = 9;
                    break;

                // Запуск измерения 160 Ом
                case 9:
                    StateOfCalibration = 10;
                    MakeMeasurement();
                    break;

                // Получение данных измерения  160 Ом  Ткр
                case 10:
                    ListResistanceT1T8Measurement.Add(ModuleClass.ADSMeasurementTable);
                    ListResistanceTokrMeasurement.Add(ModuleClass.ADSMeasurementTable);

                    // The 500–1600 Ом points run only for T1–T8. Otherwise the flow goes to the
                    // current channels or finishes.
                    if (IsResistanceT1T8Check)  // 500 и 1000 Ом
                    {
                        // The 500 Ом point needs a new range, so options are sent before the
                        // operator presses Next. The 800 Ом point then reuses the same range.
                        SetValueLabel.Text = "Установите сопротивление\r\n500 Ом";
                        SetDiapazonResistance(Res500_Om);
                        StateOfCalibration = 11;
                        SendNewOptions();
                    }
                    else
                    {
                        // The calibration reply runs state 20 straight away. State 20 sends
                        // options and then waits for Next at the 4 мА prompt.
                        if (IsCurrentCheck)
                        {
                            SwitchOnCurrentChenals();
                            StateOfCalibration = 20;      // Калибровка токовых каналов
                            SendNewCalibration();
                        }
                        else
                        {
                            // Закончить калибровать
                            NextButton.Text = "Закрыть";
                            // State 25 is terminal. From here the Next button closes the form.
                            StateOfCalibration = 25;

                            // Tab 2 shows the completion message. From now on NextButton_Click
                            // closes the form.
                            MainTabControl.SelectedIndex = 2;

                            // Reached only after the last point of the chosen pass has been
                            // appended, so the lists are complete here.
                            CalkKoeffChenals();
                        }
                    }
                    break;

                // Запуск измерения T1-T8   500 Ом
                case 11:
                    StateOfCalibration = 12;
                    MakeMeasurement();
                    break;
                
                // Получение данных  500 Ом
                case 12:
                    ListResistanceT1T8Measurement.Add(ModuleClass.ADSMeasurementTable);
                    SetValueLabel.Text = "Установите сопротивление\r\n800 Ом";
                    StateOfCalibration = 13;
                    break;

                // Запуск измерения T1-T8   800 Ом
                case 13:
                    StateOfCalibration = 14;
                    MakeMeasurement();
                    break;

                // Получение данных  800 Ом
                case 14:
                    ListResistanceT1T8Measurement.Add(ModuleClass.ADSMeasurementTable);
                    SetValueLabel.Text = "Установите сопротивление\r\n1000 Ом";

                    // The 1000 Ом point needs a new range, so this recording step also sends
                    // options. After the reply, the operator sets 1000 Ом and presses Next.
                    SetDiapazonResistance(Res1000_Om);
                    StateOfCalibration = 15;
                    SendNewOptions();
                    break;

                // Запуск измерения T1-T8   1000 Ом
                case 15:
                    StateOfCalibration = 16;
                    MakeMeasurement();
                    break;

                // Получение данных  1000 Ом
                case 16:
                    ListResistanceT1T8Measurement.Add(ModuleClass.ADSMeasurementTable);
                    SetValueLabel.Text = "Установите сопротивление\r\n1600 Ом";
                    StateOfCalibration = 17;
                    break;

                // Запуск измерения T1-T8   1600 Ом
                case 17:
                    StateOfCalibration = 18;
                    MakeMeasurement();
                    break;

                // Получение данных  1600 Ом
                case 18:
                    ListResistanceT1T8Measurement.Add(ModuleClass.ADSMeasurementTable);
                    // Same fork as the non-T1–T8 path in state 10: the current channels come next
                    // if any are selected, otherwise the calibration finishes.
                    if (IsCurrentCheck)
                    {
                        SwitchOnCurrentChenals();
                        StateOfCalibration = 20;      // Калибровка токовых каналов
                        SendNewCalibration();
                    }
                    else
                    {
                        // Закончить калибровать
                     NextButton.Text = "Закрыть";
                     StateOfCalibration = 25;

                     MainTabControl.SelectedIndex = 2;

                     CalkKoeffChenals();
                    }
                    break;

                // Подготовка к измерению тока 4 мА
                case 20:
                    // No range code is set for current. ModuleClass.LoadTable is sent in whatever
                    // state the earlier steps left it.
                    SetValueLabel.Text = "Установите ток\r\n4 мА";
                    StateOfCalibration = 21;
                    SendNewOptions();     
                    break;
                // Запуск измерения тока 4 мА
                case 21:
                    StateOfCalibration = 22;
                    MakeMeasurement();
                    break;
                // Получение данных  4 мА
                case 22:
                    ListCurrentMeasurement.Add(ModuleClass.ADSMeasurementTable);
                    SetValueLabel.Text = "Установите ток\r\n20 мА";
                    StateOfCalibration = 23;
                    break;
                // Запуск измерения тока 20 мА
                case 23:
                    StateOfCalibration = 24;
                    MakeMeasurement();
                    break;

                // Получение данных измерения  20 мА   Завершили калибровку
                case 24:
                    // The current list now holds two entries, 4 мА first and 20 мА second.
                    ListCurrentMeasurement.Add(ModuleClass.ADSMeasurementTable);

                    // Закончить калибровать
                    NextButton.Text = "Закрыть";
                    StateOfCalibration = 25;
                    MainTabControl.SelectedIndex = 2;

                    CalkKoeffChenals();

                    break;
                // State 25 does nothing, so a late reply or a Next press that gets here leaves the
                // form unchanged.
                case 25:
                    break;
            }
        }

        /// <summary>
        /// Two-point entry that forwards to the list overload, so there is only one slope formula
        /// to keep correct.
        /// </summary>
        private float GetKoeff_K(float X1, float X2, float Y1, float Y2)
        {
            List<float> InX = new List<float>();
            InX.Add(X1);
            InX.Add(X2);
            List<float> InY = new List<float>();
            InY.Add(Y1);
            InY.Add(Y2);
            return GetKoeff_K(InX, InY);
        }

        /// <summary>
        /// X and Y must be the same length. The Σxy loop indexes X up to Y.Count, so a shorter X
        /// throws ArgumentOutOfRangeException. Accumulation is done in float, so large or many
        /// readings lose precision.
        /// </summary>
        private float GetKoeff_K(List<float> X, List<float> Y)
        {
            float A = 0;
            float B = 0;
            float C = 0;
            float D = 0;

            for (int a = 0; a < Y.Count(); a++)
            {
                A = A + X[a] * Y[a];
            }
            for (int a = 0; a < Y.Count(); a++)
            {
                B = B + Y[a];
            }
            for (int a = 0; a < X.Count(); a++)
            {
                C = C + X[a];
            }
            for (int a = 0; a < X.Count(); a++)
            {
                D = D + X[a] * X[a];
            }

            // Least-squares slope of Y on X: (n·Σxy − Σx·Σy) / (n·Σx² − (Σx)²). For the points
            // (1,3) and (3,7): n = 2, Σxy = 24, Σy = 10, Σx = 4, Σx² = 10, so (48 − 40) / (20 −
            // 16) = 2. With two points this equals (Y2 − Y1) / (X2 − X1). If every X is equal, the
            // denominator is 0 and float division gives Infinity or NaN rather than throwing.
            return (X.Count() *  A - C * B) / (X.Count() * D - C * C);
        }

        /// <summary>
        /// K is expected to come from GetKoeff_K on the same two points. With that K, the resulting
        /// line passes through both points.
        /// </summary>
        private float GetKoeff_B(float X1,float X2,float Y1,float Y2,float K)
        {
            List<float> InX = new List<float>();
            InX.Add(X1);
            InX.Add(X2);
            List<float> InY = new List<float>();
            InY.Add(Y1);
            InY.Add(Y2);
            return GetKoeff_B(InX, InY, K);
        }

        private float GetKoeff_B(List<float> X, List<float> Y, float K)
        {
            float A = 0;
            float B = 0;

            for (int a = 0; a < Y.Count(); a++)
            {
                A = A + Y[a];
            }
            for (int a = 0; a < X.Count(); a++)
            {
                B = B + X[a];
            }

            // Intercept of the line with slope K through the mean point: (Σy − K·Σx) / n.
            // Continuing the slope example: (10 − 2·4) / 2 = 1, so y = 2x + 1. Y and X must hold
            // the same number of values. Empty lists give 0/0 = NaN.
            return (A - K * B) / Y.Count();
        }

        /// <summary>
        /// Sends command 35 with a null buffer and zero parameters. The flow resumes when
        /// GetMeasurementData is called.
        /// </summary>
        public void MakeMeasurement()
        {
            SetValueLabel.Text = "Подождите...\r\nИдет измерение";
            // Buttons stay disabled until GetMeasurementData re-enables them, so no step can start
            // while a measurement is pending.
            NextButton.Enabled = false;
            StartButton.Enabled = false;
            CancelButton.Enabled = false;
            ModuleClass.DATAMANAGER.SendData(null, 35, 0, 0, 0, 0);
        }

        /// <summary>
        /// Also called from the FormClosing handler with the restored table, so it runs when the
        /// form closes as well as between steps.
        /// </summary>
        private void SendNewOptions()
        {
            NextButton.Enabled = false;
            StartButton.Enabled = false;
            CancelButton.Enabled = false;

            // The table is serialized at send time, so any range change made earlier in the same
            // step is included.
            byte[] lOUTBuf = CONVERTS.StructuraToByte(ModuleClass.LoadTable);
            ModuleClass.DATAMANAGER.SendData(lOUTBuf, (byte)TX_ALL_COMMANDS.UPDATE_LOAD_TABLE, 0, 0, 0, 0);       
        }

        /// <summary>
        /// Called in state 0 and when moving to the current channels. In both cases the next state
        /// is stored first, so NewCalibrationInstalled runs it on the reply.
        /// </summary>
        private void SendNewCalibration()
        {
            NextButton.Enabled = false;
            StartButton.Enabled = false;
            CancelButton.Enabled = false;

            byte[] lOUTBuf = CONVERTS.StructuraToByte(ModuleClass.CalibrationTable);

            // The first parameter depends on ModuleClass.IsSendSecretCode.
            byte firstByte = (byte)(ModuleClass.IsSendSecretCode ? TX_ALL_OPTIONS.IS_SECRET_CODE : TX_ALL_OPTIONS.NOTHING);
            // The remaining parameters are zero. Only the option byte and the serialized table
            // vary between calls.
            ModuleClass.DATAMANAGER.SendData(lOUTBuf, (byte)TX_ALL_COMMANDS.UPDATE_CALIB_TABLE, firstByte, 0, 0, 0);
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            // Finishing is detected by the button caption, so this literal must match the text set
            // when state 25 is entered.
            if (NextButton.Text == "Закрыть")
            {
                Close();
            }
            else
            MakeStateOfCalibration();
            
        }
        /// <summary>
        /// Setting the caption back to Далее lets NextButton_Click run state 0 again after a
        /// finished pass, instead of closing the form.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            MainTabControl.SelectedIndex = 0;
            // Returns to channel selection. The next Next press runs state 0, which clears the
            // collected points.
            StateOfCalibration = 0;
            StartButton.Enabled = false;
            NextButton.Text = "Далее";
        }

        /// <summary>
        /// Runs on every CheckedChanged, whether the button is being checked or unchecked, because
        /// Checked is never tested.
        /// </summary>
        private void AllchenalsRadionButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each Checked assignment below raises AfterCheck, which starts TimerForTree, so the
            // selection flags are recomputed on the next tick.
            ChenalsCalibratiotionTree.Enabled = false;
            ChenalsCalibratiotionTree.Nodes[0].Checked = true;
            for (int i = 0; i < ChenalsCalibratiotionTree.Nodes[0].Nodes.Count; i++)
            {
                ChenalsCalibratiotionTree.Nodes[0].Nodes[i].Checked = true;
            }
            ChenalsCalibratiotionTree.Nodes[1].Checked = true;
            for (int i = 0; i < ChenalsCalibratiotionTree.Nodes[1].Nodes.Count; i++)
            {
                ChenalsCalibratiotionTree.Nodes[1].Nodes[i].Checked = true;
            }
        }

        private void SameChenalsRadionButton_CheckedChanged(object sender, EventArgs e)
        {
            // Selective mode only unlocks the tree and leaves the existing checks as they are.
            ChenalsCalibratiotionTree.Enabled = true;
        }

        private void ChenalsCalibratiotionTree_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void ChenalsCalibratiotionTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Defers the flag recompute to the timer tick instead of doing it once per node.
            TimerForTree.Enabled = true;
        }

        private void ChenalsCalibratiotionTree_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once after a burst of AfterCheck events, since the check loops raise many of them.
        /// Indices 0–7 of the first root must be t1–t8 and index 8 must be tокр, as built in
        /// InitializeComponent.
        /// </summary>
        private void TimerForTree_Tick(object sender, EventArgs e)
        {
            // Suspends redrawing while the root checkboxes are written below.
            ChenalsCalibratiotionTree.BeginUpdate();

            IsResistanceT1T8Check = false;
            // The bound is a fixed 8 rather than Nodes.Count, so index 8 (tокр) is left out of the
            // T1–T8 test.
            for (int i = 0; i < 8; i++)
            {
                if (ChenalsCalibratiotionTree.Nodes[0].Nodes[i].Checked == true)
                {
                    IsResistanceT1T8Check = true;
                    break;
                }
            }

            if (ChenalsCalibratiotionTree.Nodes[0].Nodes[8].Checked == true)
                IsResistanceTokrCheck = true;
            else
                IsResistanceTokrCheck = false;

            // The resistance root is only ever set here, never cleared. The current root mirrors
            // its children.
            if ((IsResistanceT1T8Check == true) || (IsResistanceTokrCheck == true))
                ChenalsCalibratiotionTree.Nodes[0].Checked = true;

            IsCurrentCheck = false;
            for (int i = 0; i < ChenalsCalibratiotionTree.Nodes[1].Nodes.Count; i++ )
            {
                if ( ChenalsCalibratiotionTree.Nodes[1].Nodes[i].Checked == true )
                {
                    IsCurrentCheck = true;
                    break;
                }
            }
            // Unlike the resistance root, this root follows its children both ways, so clearing
            // every P channel unchecks it.
            ChenalsCalibratiotionTree.Nodes[1].Checked = IsCurrentCheck;

            ChenalsCalibratiotionTree.EndUpdate();

            // Если хоть один чекед то можно продолжить
            if (((IsResistanceT1T8Check == false) && (IsResistanceTokrCheck == false)) && (IsCurrentCheck == false))
                NextButton.Enabled = false;
            else
                NextButton.Enabled = true;


            // Stops the timer so the recompute runs once per burst of check changes.
            TimerForTree.Enabled = false;
        }

        /// <summary>
        /// Passes null sender and args, which the closing handler does not read.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            ManualCalibrationChenalsForm_FormClosing(null,null);
            Close();
        }

        private void ManualCalibrationChenalsForm_Load(object sender, EventArgs e)
        {
            // Keeps the settings as they were before calibration so FormClosing can put them back.
            // It is static, so it is shared by all instances of this form.
            SaveLoadTable = ModuleClass.LoadTable;
        }

        private void ManualCalibrationChenalsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restores the saved settings and sends them to the module on any close.
            ModuleClass.LoadTable = SaveLoadTable;
            SendNewOptions();
        }

        /// <summary>
        /// Each assignment raises AfterCheck. The flags and NextButton are therefore updated on the
        /// following timer tick, not inside this handler.
        /// </summary>
        private void CheckedALL_Click(object sender, EventArgs e)
        {
            ChenalsCalibratiotionTree.Nodes[0].Checked = true;
            for (int i = 0; i < ChenalsCalibratiotionTree.Nodes[0].Nodes.Count; i++)
            {
                ChenalsCalibratiotionTree.Nodes[0].Nodes[i].Checked = true;
            }
            ChenalsCalibratiotionTree.Nodes[1].Checked = true;
            for (int i = 0; i < ChenalsCalibratiotionTree.Nodes[1].Nodes.Count; i++)
            {
                ChenalsCalibratiotionTree.Nodes[1].Nodes[i].Checked = true;
            }
        }

        /// <summary>
        /// Once every node is cleared, the next timer tick finds all three flags false and disables
        /// NextButton.
        /// </summary>
        private void CheckedNONE_Click(object sender, EventArgs e)
        {
            ChenalsCalibratiotionTree.Nodes[0].Checked = false;
            for (int i = 0; i < ChenalsCalibratiotionTree.Nodes[0].Nodes.Count; i++)
            {
                ChenalsCalibratiotionTree.Nodes[0].Nodes[i].Checked = false;
            }
            ChenalsCalibratiotionTree.Nodes[1].Checked = false;
            for (int i = 0; i < ChenalsCalibratiotionTree.Nodes[1].Nodes.Count; i++)
            {
                ChenalsCalibratiotionTree.Nodes[1].Nodes[i].Checked = false;
            }
        }


        #region Form Design

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container owns TimerForTree, which InitializeComponent creates with
        /// this.components, so disposing the container also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("Канал t1");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("Канал t2");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("Канал t3");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("Канал t4");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("Канал t5");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("Канал t6");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("Канал t7");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("Канал t8");
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("Канал tокр");
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("Измерение сопротивления", new System.Windows.Forms.TreeNode[] {
            treeNode48,
            treeNode49,
            treeNode50,
            treeNode51,
            treeNode52,
            treeNode53,
            treeNode54,
            treeNode55,
            treeNode56});
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("Канал P1");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("Канал P2");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("Канал P3");
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("Канал P4");
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("Канал P5");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("Канал P6");
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("Канал P7");
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("Канал P8");
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("Измерение тока", new System.Windows.Forms.TreeNode[] {
            treeNode58,
            treeNode59,
            treeNode60,
            treeNode61,
            treeNode62,
            treeNode63,
            treeNode64,
            treeNode65});
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.SameChenalsRadionButton = new System.Windows.Forms.RadioButton();
            this.ChenalsCalibratiotionTree = new System.Windows.Forms.TreeView();
            this.AllchenalsRadionButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.StartButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.SetValueLabel = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.TimerForTree = new System.Windows.Forms.Timer(this.components);
            this.CheckedALL = new System.Windows.Forms.Button();
            this.CheckedNONE = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.SameChenalsRadionButton);
            this.groupBox2.Controls.Add(this.ChenalsCalibratiotionTree);
            this.groupBox2.Controls.Add(this.AllchenalsRadionButton);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(416, 257);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Каналы калибровки";
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(0, 264);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(429, 29);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Количество точек калибровки";
            // 
            // SameChenalsRadionButton
            // 
            this.SameChenalsRadionButton.AutoSize = true;
            this.SameChenalsRadionButton.Location = new System.Drawing.Point(8, 34);
            this.SameChenalsRadionButton.Name = "SameChenalsRadionButton";
            this.SameChenalsRadionButton.Size = new System.Drawing.Size(81, 17);
            this.SameChenalsRadionButton.TabIndex = 1;
            this.SameChenalsRadionButton.Text = "Выборочно";
            this.SameChenalsRadionButton.UseVisualStyleBackColor = true;
            this.SameChenalsRadionButton.CheckedChanged += new System.EventHandler(this.SameChenalsRadionButton_CheckedChanged);
            // 
            // ChenalsCalibratiotionTree
            // 
            this.ChenalsCalibratiotionTree.CheckBoxes = true;
            this.ChenalsCalibratiotionTree.Enabled = false;
            this.ChenalsCalibratiotionTree.Location = new System.Drawing.Point(8, 54);
            this.ChenalsCalibratiotionTree.Name = "ChenalsCalibratiotionTree";
            treeNode48.Checked = true;
            treeNode48.Name = "Узел2";
            treeNode48.Text = "Канал t1";
            treeNode49.Checked = true;
            treeNode49.Name = "Узел3";
            treeNode49.Text = "Канал t2";
            treeNode50.Checked = true;
            treeNode50.Name = "Узел4";
            treeNode50.Text = "Канал t3";
            treeNode51.Checked = true;
            treeNode51.Name = "Узел5";
            treeNode51.Text = "Канал t4";
            treeNode52.Checked = true;
            treeNode52.Name = "Узел0";
            treeNode52.Text = "Канал t5";
            treeNode53.Checked = true;
            treeNode53.Name = "Узел2";
            treeNode53.Text = "Канал t6";
            treeNode54.Checked = true;
            treeNode54.Name = "Узел3";
            treeNode54.Text = "Канал t7";
            treeNode55.Checked = true;
            treeNode55.Name = "Узел4";
            treeNode55.Text = "Канал t8";
            treeNode56.Checked = true;
            treeNode56.Name = "Узел0";
            treeNode56.Text = "Канал tокр";
            treeNode57.Checked = true;
            treeNode57.Name = "Узел0";
            treeNode57.Text = "Измерение сопротивления";
            treeNode58.Checked = true;
            treeNode58.Name = "Узел6";
            treeNode58.Text = "Канал P1";
            treeNode59.Checked = true;
            treeNode59.Name = "Узел7";
            treeNode59.Text = "Канал P2";
            treeNode60.Checked = true;
            treeNode60.Name = "Узел8";
            treeNode60.Text = "Канал P3";
            treeNode61.Checked = true;
            treeNode61.Name = "Узел9";
            treeNode61.Text = "Канал P4";
            treeNode62.Checked = true;
            treeNode62.Name = "Узел5";
            treeNode62.Text = "Канал P5";
            treeNode63.Checked = true;
            treeNode63.Name = "Узел6";
            treeNode63.Text = "Канал P6";
            treeNode64.Checked = true;
            treeNode64.Name = "Узел7";
            treeNode64.Text = "Канал P7";
            treeNode65.Checked = true;
            treeNode65.Name = "Узел8";
            treeNode65.Text = "Канал P8";
            treeNode66.Checked = true;
            treeNode66.Name = "Узел1";
            treeNode66.Text = "Измерение тока";
            this.ChenalsCalibratiotionTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode57,
            treeNode66});
            this.ChenalsCalibratiotionTree.Size = new System.Drawing.Size(395, 197);
            this.ChenalsCalibratiotionTree.TabIndex = 0;
            this.ChenalsCalibratiotionTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.ChenalsCalibratiotionTree_AfterCheck);
            this.ChenalsCalibratiotionTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ChenalsCalibratiotionTree_AfterSelect);
            this.ChenalsCalibratiotionTree.DoubleClick += new System.EventHandler(this.ChenalsCalibratiotionTree_DoubleClick);
            // 
            // AllchenalsRadionButton
            // 
            this.AllchenalsRadionButton.AutoSize = true;
            this.AllchenalsRadionButton.Checked = true;
            this.AllchenalsRadionButton.Location = new System.Drawing.Point(8, 15);
            this.AllchenalsRadionButton.Name = "AllchenalsRadionButton";
            this.AllchenalsRadionButton.Size = new System.Drawing.Size(44, 17);
            this.AllchenalsRadionButton.TabIndex = 0;
            this.AllchenalsRadionButton.TabStop = true;
            this.AllchenalsRadionButton.Text = "Все";
            this.AllchenalsRadionButton.UseVisualStyleBackColor = true;
            this.AllchenalsRadionButton.CheckedChanged += new System.EventHandler(this.AllchenalsRadionButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.StartButton);
            this.groupBox1.Controls.Add(this.CancelButton);
            this.groupBox1.Controls.Add(this.NextButton);
            this.groupBox1.Location = new System.Drawing.Point(4, 315);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(442, 44);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // StartButton
            // 
            this.StartButton.Enabled = false;
            this.StartButton.Location = new System.Drawing.Point(12, 15);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(120, 23);
            this.StartButton.TabIndex = 2;
            this.StartButton.Text = "На начало";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(308, 15);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(120, 23);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "Отмена";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // NextButton
            // 
            this.NextButton.Location = new System.Drawing.Point(138, 15);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(164, 23);
            this.NextButton.TabIndex = 0;
            this.NextButton.Text = "Далее";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // MainTabControl
            // 
            this.MainTabControl.Controls.Add(this.tabPage1);
            this.MainTabControl.Controls.Add(this.tabPage2);
            this.MainTabControl.Controls.Add(this.tabPage3);
            this.MainTabControl.Location = new System.Drawing.Point(0, 0);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(442, 321);
            this.MainTabControl.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.CheckedNONE);
            this.tabPage1.Controls.Add(this.CheckedALL);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(434, 295);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Настройка каналов";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.SetValueLabel);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(434, 269);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Калибровка каналов";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // SetValueLabel
            // 
            this.SetValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SetValueLabel.Location = new System.Drawing.Point(3, 3);
            this.SetValueLabel.Name = "SetValueLabel";
            this.SetValueLabel.Size = new System.Drawing.Size(428, 263);
            this.SetValueLabel.TabIndex = 0;
            this.SetValueLabel.Text = "Установите сопротивление\r\n100 Ом";
            this.SetValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(434, 269);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Конец";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(71, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(307, 29);
            this.label1.TabIndex = 1;
            this.label1.Text = "Калибровка завершена";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TimerForTree
            // 
            this.TimerForTree.Tick += new System.EventHandler(this.TimerForTree_Tick);
            // 
            // CheckedALL
            // 
            this.CheckedALL.Location = new System.Drawing.Point(8, 266);
            this.CheckedALL.Name = "CheckedALL";
            this.CheckedALL.Size = new System.Drawing.Size(98, 23);
            this.CheckedALL.TabIndex = 3;
            this.CheckedALL.Text = "Выбрать все";
            this.CheckedALL.UseVisualStyleBackColor = true;
            this.CheckedALL.Click += new System.EventHandler(this.CheckedALL_Click);
            // 
            // CheckedNONE
            // 
            this.CheckedNONE.Location = new System.Drawing.Point(112, 266);
            this.CheckedNONE.Name = "CheckedNONE";
            this.CheckedNONE.Size = new System.Drawing.Size(98, 23);
            this.CheckedNONE.TabIndex = 4;
            this.CheckedNONE.Text = "Снять выбор";
            this.CheckedNONE.UseVisualStyleBackColor = true;
            this.CheckedNONE.Click += new System.EventHandler(this.CheckedNONE_Click);
            // 
            // ManualCalibrationChenalsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 361);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualCalibrationChenalsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Мастер ручной калибровки каналов измерений тока и сопротивления";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManualCalibrationChenalsForm_FormClosing);
            this.Load += new System.EventHandler(this.ManualCalibrationChenalsForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Buttons
        /// <summary>
        /// InitializeComponent creates these buttons and wires them to CheckedALL_Click and
        /// CheckedNONE_Click; both sit on the first tab under the tree.
        /// </summary>
        private Button CheckedNONE;
        private Button CheckedALL;
        #endregion
    }
}
