/*
 * Runs the device module's half of a request/reply exchange with the device. Each reply enters
 * DataReceiveManager, which decodes it into the matching structure held on ModuleClass, refreshes
 * the forms that show it and usually sends the next request through SendData. Multi-step work,
 * such as the settings load, the archive reads and the file uploads, is a chain: each reply
 * handler sends the request whose reply drives the next step, and a handler that sends nothing
 * ends the chain. SendData records each outgoing packet in DataOnSend before running the send
 * handler on the main form's thread, and reply 200 resends that record. BadArxivMonth screens
 * archive dates before they become DateTime values.
 */
using BelroRix;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Obtatix
{
    /// <summary>
    /// One instance serves one connection. The start part's DataManager builds it when the first
    /// 0x0001 reply arrives and no main form exists yet, and CloseConnect drops the reference, so
    /// IsFirstLoad and DataOnSend start fresh on each new connection.
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// Holds the last packet sent, so that SendData can record it and reply 200 can repeat it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SaveSendDataPacketStruct
        {
            /// <summary>
            /// DataLen is declared alongside the packet fields, but SendData leaves it at its
            /// default of 0.
            /// </summary>
            public ushort DataLen;
            /// <summary>
            /// The command is kept as a ushort so that it can be passed straight back to SendData
            /// by the reply 200 handler.
            /// </summary>
            public ushort Command;
            /// <summary>
            /// This holds a reference to the caller's array, not a copy, because arrays are
            /// reference types. If that array changes after the send, reply 200 resends the changed
            /// bytes.
            /// </summary>
            public byte[] Data;
            /// <summary>
            /// These are the four option bytes sent with each request. Requests in this class
            /// mostly send zeros, except the subsystem index in 0x0005 and the value 2 in the
            /// archive requests.
            /// </summary>
            public byte Option1, Option2, Option3, Option4;
        }

        //*******************************************************************
        private BelroRix.DataManager.DataSendHandler SendHandler = null;
        /// <summary>
        /// This is the form passed to the constructor. SendData uses it to run the send handler on
        /// its thread and closes it when a send fails. The reply handlers instead reach the forms
        /// through ModuleClass.MAINFORM.
        /// </summary>
        private MainForm MAINFORM;
        /// <summary>
        /// It starts true for each new instance and is set to false in the 0x0007 handler, the only
        /// place in this class that writes it.
        /// </summary>
        public bool IsFirstLoad = true;
        /// <summary>
        /// Holds the last device date/time decoded from replies 0x001A, 0x0013 or 0x0019. It is
        /// passed back as the second argument of each later decode and handed to ShowDateTime.
        /// </summary>
        private Structures.datetime NowDateTime = new Structures.datetime();
        /// <summary>
        /// Every structure decode in this class goes through this converter. Its StructuraToByte
        /// method also turns an archive record's date into the payload of the next archive request.
        /// </summary>
        private Converts CONVERTS = new Converts();
        /// <summary>
        /// The CRC helper is created with the zero initial value.
        /// </summary>
        private CRC CRC = new Obtatix.CRC(CRC.InitialCrcValue.Zeros);

        /// <summary>
        /// All fields start at zero and Data starts as null. If reply 200 came before any SendData
        /// call, it would resend command 0 with no payload and zero options.
        /// </summary>
        public DataManager.SaveSendDataPacketStruct DataOnSend = new DataManager.SaveSendDataPacketStruct();
        //*******************************************************************

        //*******************************************************************
        public DataManager(MainForm MAINFORM_in, BelroRix.DataManager.DataSendHandler SendHandler_in)
        {
            // Sends are later marshalled onto this form's thread through Invoke.
            MAINFORM = MAINFORM_in;
            // This is the transmit routine. The start part passes the Bluetooth SendData here, and
            // the delegate's parameter order matches the object array built in SendData.
            SendHandler = SendHandler_in;
        }

        /// <summary>
        /// Handles one reply from the device and usually sends the next request in its chain. The
        /// initial load runs 0x0001 → 0x001B → 0x0002 → 0x001A → 0x0003 → 0x0004 → 0x0009 → 0x0005
        /// (once per subsystem) → 0x0007, and on the first load continues 0x001E → 0x0020 → 0x000A
        /// → 0x0006. A handler that sends nothing ends its chain, and most such ends re-enable the
        /// form buttons.
        /// </summary>
        public void DataReceiveManager(ushort Command, byte Option1, byte Option2, byte Option3, byte Option4, byte[] DataReceive)
        {
            // A new zero array is made on each call. Each request that sends b0 therefore stores
            // its own array in DataOnSend.Data.
            byte[] b0 = new byte[2];

            // The RX indicator is lit for every reply, including commands handled below with no
            // action.
            ModuleClass.MAINFORM.RXstat.Checked = true;
            // The RX check box and its timer are set together here. SendData sets the TX pair in
            // the same way for outgoing packets.
            ModuleClass.MAINFORM.TimerRXstat.Enabled = true;

            // The branch is chosen by the reply's command number alone. For write, clear and
            // archive replies, Option1 carries the device's result code, and for 0x0005 it carries
            // the subsystem index.
            switch (Command)
            {
                // Command 0 shares the identification handler, so either reply shows the main form
                // and starts the settings chain.
                case 0:
                case 0x0001:
                    // The start part creates the main form hidden. Within this class, this is the
                    // only line that makes it visible, on the first reply that reaches this
                    // instance.
                    ModuleClass.MAINFORM.Visible = true;
                    // b0 is a two-byte zero payload used for requests that need no data. The
                    // request for the readings passes null instead.
                    SendData(b0, 0x001B, 0x00, 0x00, 0x00, 0x00);   //=> ReadMeasuringRegisters
                    // From here the chain continues at the 0x001B handler, which reads the
                    // measuring board table before the second identification table.
                    break;

                //*****************************************
                case 0x0002: //<= Identinf2
                    // The 0x0002 reply overwrites the identification table on ModuleClass, which
                    // the start part first filled from the 0x0001 reply.
                    ModuleClass.IdentificationTable = (Structures.IdentificationTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.IdentificationTable);
                    // The device clock is read next, before any settings table.
                    SendData(b0, 0x001A, 0x00, 0x00, 0x00, 0x00); //=> ReadDateTime
                    break;

                case 0x001A:
                    // The 0x001A reply carries the device's current date and time, which are shown
                    // on the main form.
                    NowDateTime = (Structures.datetime)CONVERTS.ByteToStructura(DataReceive, NowDateTime);
                    ModuleClass.MAINFORM.ShowDateTime(NowDateTime);
                    // The calibration table follows the date/time in the load chain.
                    SendData(b0, 0x0003, 0x00, 0x00, 0x00, 0x00);  //=> ReadCalibrationTable
                    break;

                case 0x0003:
                    // The calibration table is stored on ModuleClass and shown on ServiceForm
                    // before the load table is requested.
                    ModuleClass.CalibrationTable = (Structures.CalibrationTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.CalibrationTable);
                    ModuleClass.ServiceForm.ShowCalibrationTable();
                    SendData(b0, 0x0004, 0x00, 0x00, 0x00, 0x00);  //=> ReadLoadTable
                    break;

                case 0x0004:
                    // LoadTable has to be in place before the 0x0009 and 0x0005 handlers run,
                    // because both compare the subsystem counter with its CountPodSystemsYchetaTY.
                    ModuleClass.LoadTable = (Structures.LoadTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.LoadTable);
                    // Each form that shows LoadTable values is refreshed from the new table. The
                    // 0x0014 handler repeats this same set of five calls.
                    ModuleClass.MAINFORM.ShowInformation();
                    ModuleClass.OptionsForm.ShowOptions();
                    ModuleClass.DatchikiForm.ShowDatchiki();
                    ModuleClass.ServiceForm.ShowZavodOptions();
                    ModuleClass.AlgoritmsForm.ShowColdWaterOptions();
                    // The table of settings that need no secret code comes next, and its handler
                    // starts the subsystem read.
                    SendData(b0, 0x0009, 0x00, 0x00, 0x00, 0x00);  //=> ReadNotSecurityOptionsTable
                    break;

                case 0x0005: //ReadPodSystemYchetaTY[]
                    // Any exception while storing or requesting a subsystem is swallowed, which
                    // also stops the chain at this point.
                    try
                    {
                        // Option1 is the index of the subsystem just returned. The counter below
                        // becomes the index of the next request, so subsystems are read in order
                        // 0, 1, 2… until the count in LoadTable is reached.
                        int k = Option1;
                        // The decoded subsystem is stored at index k of the ModuleClass array. An
                        // index outside that array throws, and the catch below swallows the
                        // exception.
                        ModuleClass.PodSystemaYchetaTY[k] = (Structures.PodSystemaYchetaTY)CONVERTS.ByteToStructura(DataReceive, ModuleClass.PodSystemaYchetaTY[k]);
                        // The counter lives on AlgoritmsForm and is reset to 0 by the 0x0009
                        // handler. For example, with CountPodSystemsYchetaTY = 3, index 0 is
                        // requested first. The replies for indexes 0, 1 and 2 raise the counter to
                        // 1, 2 and 3, and at 3 the counts match, so the configuration string is
                        // requested.
                        ModuleClass.AlgoritmsForm.AlgoritmsCountLoadedSystemTY = ModuleClass.AlgoritmsForm.AlgoritmsCountLoadedSystemTY + 1;
                        if (ModuleClass.LoadTable.CountPodSystemsYchetaTY != ModuleClass.AlgoritmsForm.AlgoritmsCountLoadedSystemTY)
                        {
                            // The index travels in one byte, so only indexes 0–255 can be
                            // requested.
                            SendData(b0, 0x0005, (byte)ModuleClass.AlgoritmsForm.AlgoritmsCountLoadedSystemTY, 0x00, 0x00, 0x00);  //=> ReadPodSystemYchetaTY[]
                        }
                        else
                        {
                            // This request follows the last subsystem, so the configuration string
                            // is read only after all subsystems are stored.
                            SendData(b0, 0x0007, 0x00, 0x00, 0x00, 0x00);  //=> ReadConfigurationString
                        }
                    }
                    catch
                    {
                    }
                    break;

                case 0x0007:
                    // The reply is copied into a new array of its own length, so
                    // ConfigurationVaribleString keeps its own storage apart from DataReceive.
                    ModuleClass.ConfigurationVaribleString = new byte[DataReceive.Length];
                    DataReceive.CopyTo(ModuleClass.ConfigurationVaribleString, 0);
                    // One PokazaniyaForm method fills three combo boxes on three forms from the
                    // configuration string, one call per box.
                    ModuleClass.PokazaniyaForm.PriparePokazViewFromConfigurationString(ModuleClass.PokazaniyaForm.PodSystemComboBox);
                    ModuleClass.PokazaniyaForm.PriparePokazViewFromConfigurationString(ModuleClass.MagazinForm.PodSystemComboBox);
                    ModuleClass.PokazaniyaForm.PriparePokazViewFromConfigurationString(ModuleClass.ServiceForm_KorrectValues.PodSystemComboBox);
                    // The AlgoritmsForm subsystem views are rebuilt only once the subsystems and
                    // the configuration string are both in place.
                    ModuleClass.AlgoritmsForm.AlgoritmsLoadAllPodsystemsTY();
                    ModuleClass.AlgoritmsForm.AlgoritmsLoadCountNotUsedChenals();
                    // IsFirstLoad is cleared here, so only the first complete load goes on to read
                    // the readings. A reload after a settings write ends here and re-enables the
                    // buttons.
                    if (IsFirstLoad == true)
                    {
                        IsFirstLoad = false;
                        // The status text reports that the device information has loaded and that
                        // the readings are loading.
                        ModuleClass.MAINFORM.SetStatus("Информация с устройства успешно загружена, загрузка показаний...");
                        SendData(null, 0x1E, 0x00, 0x00, 0x00, 0x00);  //=> ReadPokData
                    }
                    else
                    {
                        ModuleClass.MAINFORM.SetStatus("Настройки загружены");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    }
                    break;

                case 0x0009:
                    // These options are stored and shown before the subsystem read starts, so they
                    // appear even if that read stops early.
                    ModuleClass.NotSecurityOptionsTable = (Structures.NotSecurityOptionsTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.NotSecurityOptionsTable);
                    ModuleClass.OptionsForm.ShowNotSecurityOptions();
                    // The subsystem read starts from index 0. When LoadTable reports zero
                    // subsystems, the configuration string is requested directly.
                    ModuleClass.AlgoritmsForm.AlgoritmsCountLoadedSystemTY = 0;
                    if (ModuleClass.LoadTable.CountPodSystemsYchetaTY != ModuleClass.AlgoritmsForm.AlgoritmsCountLoadedSystemTY)
                    {
                        // The first subsystem request carries index 0 in Option1.
                        SendData(b0, 0x0005, (byte)ModuleClass.AlgoritmsForm.AlgoritmsCountLoadedSystemTY, 0x00, 0x00, 0x00);  //=> ReadPodSystemYchetaTY[]
                    }
                    else
                    {
                        // When there are no subsystems, the chain skips straight to the
                        // configuration string.
                        SendData(b0, 0x0007, 0x00, 0x00, 0x00, 0x00);  //=> ReadConfigurationString
                    }
                    break;
                //*****************************************

                case 0x000F:
                // Replies 0x000F and 0x0010 share this handler, and both report a subsystem write
                // through Option1.
                case 0x0010:
                    // Option1 reports the subsystem write result: 1 means success, 0 means a
                    // subsystem error, 2 means write protection (the settings are still re-read),
                    // and 3 means an internal error.
                    if (Option1 == 1)
                    {
                        ModuleClass.MAINFORM.SetStatus("Подсистема учета ТЭ успешно изменена, перезагрузка настроек...");
                        // Re-reading LoadTable reruns the chain 0x0004 → 0x0009 → 0x0005 → 0x0007.
                        // IsFirstLoad is already false at that point, so the chain ends with
                        // "settings loaded".
                        SendData(b0, 0x0004, 0x00, 0x00, 0x00, 0x00);  //=> ReadLoadTable
                    }
                    else
                    {
                        // Results 0 and 3 only change the status line. The buttons are re-enabled
                        // below and no request follows.
                        if (Option1 == 0) ModuleClass.MAINFORM.SetStatus("Ошибка в подсистемах учета ТЭ");
                        // With write protection set, LoadTable is re-read, which brings the
                        // device's stored values back to the forms through the reload chain.
                        if (Option1 == 2)
                        {
                            ModuleClass.MAINFORM.SetStatus("Установлена защита от записи!");
                            ModuleClass.MAINFORM.ShowMessage("Установлена защита от записи!");
                            SendData(b0, 0x0004, 0x00, 0x00, 0x00, 0x00);  //=> ReadLoadTable
                        }
                        if (Option1 == 3) ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                        // The buttons are re-enabled for each Option1 other than 1. After result
                        // 2, the reload chain started above re-enables them again when it ends at
                        // 0x0007.
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                        // The subsystem lists are refreshed from the data already held, without
                        // waiting for the reload.
                        ModuleClass.AlgoritmsForm.AlgoritmsLoadAllPodsystemsTY();
                        ModuleClass.AlgoritmsForm.AlgoritmsLoadCountNotUsedChenals();
                    }
                    break;

                case 0x000E:
                    // Option1 reports the settings write result. Every outcome except the internal
                    // error (2) re-reads LoadTable.
                    switch (Option1)
                    {
                        // In this reply, 0 means write protection, while in the 0x000F/0x0010
                        // reply it is 2. Each reply has its own table of result codes.
                        case 0:
                            ModuleClass.MAINFORM.SetStatus("Установлена защита от записи!");
                            ModuleClass.MAINFORM.ShowMessage("Установлена защита от записи!");
                            SendData(b0, 0x0004, 0x00, 0x00, 0x00, 0x00);  //=> ReadLoadTable
                            break;
                        // On success, the settings are re-read so that the forms show what the
                        // device stored.
                        case 1:
                            ModuleClass.MAINFORM.SetStatus("Новые настройки успешно установлены, перезагрузка настроек...");
                            SendData(b0, 0x0004, 0x00, 0x00, 0x00, 0x00);  //=> ReadLoadTable
                            break;
                        // An internal error sends no request, so the chain ends here and the
                        // buttons are re-enabled directly.
                        case 2:
                            ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                            ModuleClass.MAINFORM.EnableAllButtonOnForms();
                            break;
                        // The device rejects settings outside their ranges. LoadTable is re-read
                        // so the forms show the values it kept.
                        case 3:
                            ModuleClass.MAINFORM.SetStatus("Новые настройки не соответствуют диапазонам, перезагрузка настроек...");
                            SendData(b0, 0x0004, 0x00, 0x00, 0x00, 0x00);  //=> ReadLoadTable
                            break;
                    }
                    // The subsystem lists are refreshed for every Option1 value, including values
                    // not listed above.
                    ModuleClass.AlgoritmsForm.AlgoritmsLoadAllPodsystemsTY();
                    // Both list refreshes run on the data held before any reload requested above
                    // has been answered.
                    ModuleClass.AlgoritmsForm.AlgoritmsLoadCountNotUsedChenals();
                    break;
                //*****************************************

                case 0x0013:
                    // Option1 reports the time-correction result: 1 means applied and the device
                    // time is shown, 0 means already corrected today, 2 means an internal error,
                    // and 3 means the minute count is 0 or 59.
                    if (Option1 == 1)
                    {
                        // Only on success is the payload decoded as a date/time. Other results
                        // leave NowDateTime as it was.
                        NowDateTime = (Structures.datetime)CONVERTS.ByteToStructura(DataReceive, NowDateTime);
                        ModuleClass.MAINFORM.ShowDateTime(NowDateTime);
                        ModuleClass.MAINFORM.SetStatus("Время успешно скорректировано");
                    }
                    // This reply answers CORRECT_SEC_KOEF (0x13) in TX_ALL_COMMANDS. No request
                    // follows any result, so the chain ends here.
                    if (Option1 == 2)
                    {
                        ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                    }
                    if (Option1 == 3)
                    {
                        ModuleClass.MAINFORM.SetStatus("Текущее количество минут равно 0 или 59!");
                        ModuleClass.MAINFORM.ShowMessage("Текущее количество минут равно 0 или 59!");
                    }
                    if (Option1 == 0)
                    {
                        ModuleClass.MAINFORM.SetStatus("Время уже корректировали в эти сутки!");
                        ModuleClass.MAINFORM.ShowMessage("Время уже корректировали в эти сутки!");
                    }
                    break;

                // This reply answers the load table write, UPDATE_LOAD_TABLE (0x14), which is also
                // EventNames.WriteSettingsTable.
                case 0x0014:
                    // Here 1 means saved, 0 means write protection and 2 means an internal error.
                    // Other values set no status.
                    if (Option1 == 1) ModuleClass.MAINFORM.SetStatus("Новые настройки успешно установлены");
                    if (Option1 == 0)
                    {
                        ModuleClass.MAINFORM.SetStatus("Установлена защита от записи!");
                        ModuleClass.MAINFORM.ShowMessage("Установлена защита от записи!");
                    }
                    if (Option1 == 2) ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                    // The table returned by the device is applied and displayed whatever Option1
                    // says, so the form always shows what the device actually holds.
                    ModuleClass.LoadTable = (Structures.LoadTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.LoadTable);
                    ModuleClass.MAINFORM.ShowInformation();
                    ModuleClass.OptionsForm.ShowOptions();
                    ModuleClass.DatchikiForm.ShowDatchiki();
                    ModuleClass.ServiceForm.ShowZavodOptions();
                    ModuleClass.AlgoritmsForm.ShowColdWaterOptions();
                    // The buttons are re-enabled whatever the result, because this reply sends no
                    // further request.
                    ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    // The manual calibration form is told about the new settings only when
                    // ModuleClass holds one.
                    if (ModuleClass.ManualCalibrationChenalsForm != null) ModuleClass.ManualCalibrationChenalsForm.NewOptionsInstalled();
                    break;

                // This reply answers the calibration write, UPDATE_CALIB_TABLE (0x15). The status
                // codes match those of 0x0014, but no message box is shown for write protection.
                case 0x0015:
                    if (Option1 == 1) ModuleClass.MAINFORM.SetStatus("Новые калибровочные коэффициенты успешно установлены");
                    if (Option1 == 0) ModuleClass.MAINFORM.SetStatus("Установлена защита от записи!");
                    if (Option1 == 2) ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                    // As with 0x0014, the returned calibration table replaces the local one even
                    // after a failed write.
                    ModuleClass.CalibrationTable = (Structures.CalibrationTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.CalibrationTable);
                    ModuleClass.ServiceForm.ShowCalibrationTable();
                    // The manual calibration form, when present, is told that a new calibration
                    // table has been installed.
                    if (ModuleClass.ManualCalibrationChenalsForm != null) ModuleClass.ManualCalibrationChenalsForm.NewCalibrationInstalled();
                    break;

                // This reply answers the write of settings that need no secret code,
                // EventNames.WriteNewNotSecurityOptions (0x16).
                case 0x0016:
                    // Any Option1 other than 1 is reported as an internal error.
                    if (Option1 == 1) ModuleClass.MAINFORM.SetStatus("Новые настройки успешно установлены");
                    else ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                    // As with 0x0014, the table returned by the device is applied whatever the
                    // result.
                    ModuleClass.NotSecurityOptionsTable = (Structures.NotSecurityOptionsTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.NotSecurityOptionsTable);
                    ModuleClass.OptionsForm.ShowNotSecurityOptions();
                    ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    break;

                // This reply answers UPDATE_INTERFACE_ZAVOD_CONFIG (0x17). Any result other than 1
                // is reported as not set, and the returned interface board table is shown either
                // way.
                case 0x0017:
                    if (Option1 == 1) ModuleClass.MAINFORM.SetStatus("Новые заводские параметры интерфейсной платы успешно установлены");
                    else ModuleClass.MAINFORM.SetStatus("Заводские параметры интерфейсной платы НЕ установлены");
                    ModuleClass.InterfaceConfigTable = (Structures.interfaceConfigTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.InterfaceConfigTable);
                    ModuleClass.ServiceForm.INTERFACE_ShowZavodParam();
                    break;
                // This reply answers READ_INTERFACE_ZAVOD_CONFIG (0x18): the table is decoded and
                // shown with no status change.
                case 0x0018:
                    ModuleClass.InterfaceConfigTable = (Structures.interfaceConfigTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.InterfaceConfigTable);
                    ModuleClass.ServiceForm.INTERFACE_ShowZavodParam();
                    break;
                // This reply answers a date/time write. A value of 3 is not handled here, unlike
                // in the 0x0013 reply.
                case 0x0019:
                    // Option1 reports the date/time write result: 1 means success and the returned
                    // time is shown, 0 means write protection, and 2 means an internal error.
                    if (Option1 == 1)
                    {
                        NowDateTime = (Structures.datetime)CONVERTS.ByteToStructura(DataReceive, NowDateTime);
                        ModuleClass.MAINFORM.ShowDateTime(NowDateTime);
                        ModuleClass.MAINFORM.SetStatus("Дата и время успешно установлено");
                    }
                    if (Option1 == 2)
                    {
                        ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                    }
                    if (Option1 == 0)
                    {
                        ModuleClass.MAINFORM.SetStatus("Установлена защита от записи!");
                        ModuleClass.MAINFORM.ShowMessage("Установлена защита от записи!");
                    }
                    break;

                // This is the second step of the load chain and answers
                // READ_MEASURING_ZAVOD_CONFIG (0x1B).
                case 0x001B: //<= ReadMeasuringRegisters
                    ModuleClass.MeasuringConfigTable = (Structures.measuringConfigTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.MeasuringConfigTable);
                    ModuleClass.ServiceForm.MEASURING_ShowZavodParam();
                    // SETtokrDatchik runs after the new measuring table is stored, so it sees the
                    // device's current values.
                    ModuleClass.DatchikiForm.SETtokrDatchik();
                    // The second identification table follows the measuring table.
                    SendData(b0, 0x0002, 0x00, 0x00, 0x00, 0x00);  //=> Identinf2
                    break;

                // This reply answers UPDATE_MEASURING_ZAVOD_CONFIG (0x1D). The status reports the
                // result, and the returned table is applied either way.
                case 0x001D:
                    if (Option1 == 1) ModuleClass.MAINFORM.SetStatus("Новые заводские параметры измерительной платы успешно установлены");
                    else ModuleClass.MAINFORM.SetStatus("Заводские параметры измерительной платы НЕ установлены");
                    ModuleClass.MeasuringConfigTable = (Structures.measuringConfigTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.MeasuringConfigTable);
                    ModuleClass.ServiceForm.MEASURING_ShowZavodParam();
                    break;

                case 0x001E:
                    // The current readings are decoded first, so the unit check below reads the
                    // new timeED value.
                    ModuleClass.TekyshieTable = (Structures.PokazaniyaTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.TekyshieTable);
                    // This holds the label text for the time column, chosen by timeED below.
                    string TekyshiePeremenDateAndTime;
                    // timeED selects the label: 0 gives the seconds-based label, and any other
                    // value gives the minutes-based one.
                    if (ModuleClass.TekyshieTable.timeED == 0) TekyshiePeremenDateAndTime = ModuleClass.PokazaniyaForm.TekyshiePeremenDateAndTime_SEC_ed;
                    else TekyshiePeremenDateAndTime = ModuleClass.PokazaniyaForm.TekyshiePeremenDateAndTime_MIN_ed;
                    // The readings are drawn for the subsystem selected in PodSystemComboBox.
                    // SelectedIndex is -1 when nothing is selected, and that value is passed on
                    // unchanged.
                    ModuleClass.PokazaniyaForm.ShowPokazaniyaTable(
                        ModuleClass.PokazaniyaForm.TekyshieView,
                        ModuleClass.PokazaniyaForm.PodSystemComboBox.SelectedIndex,
                        ModuleClass.TekyshieTable,
                        ModuleClass.PokazaniyaForm.NoDataInTekyshieLabel,
                        ModuleClass.PokazaniyaForm.TekyshieAlarmLabel,
                        TekyshiePeremenDateAndTime,
                        ModuleClass.PokazaniyaForm.TekyshieTemperatura,
                        ModuleClass.PokazaniyaForm.TekyshieDavlenie,
                        ModuleClass.PokazaniyaForm.TekyshieObemnui_rasxod,
                        ModuleClass.PokazaniyaForm.TekyshieMassovui_rasxod,
                        ModuleClass.PokazaniyaForm.TekyshieEnergi);
                    // Totals follow the current readings in the readings chain.
                    SendData(b0, 0x0020, 0x00, 0x00, 0x00, 0x00);  //=> ReadSummarnue
                    break;

                case 0x0020:
                    // The totals table is shared by the readings form and the correction form.
                    ModuleClass.SummarnueTable = (Structures.SummarnueTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.SummarnueTable);
                    // The totals are drawn twice: on the readings form and on the correction form,
                    // each with its own combo box selection.
                    ModuleClass.PokazaniyaForm.ShowSummarnueTable(ModuleClass.PokazaniyaForm.SummView, ModuleClass.PokazaniyaForm.PodSystemComboBox.SelectedIndex, ModuleClass.SummarnueTable, ModuleClass.PokazaniyaForm.NoDataInNakoplenLabel);
                    ModuleClass.PokazaniyaForm.ShowSummarnueTable(ModuleClass.ServiceForm_KorrectValues.SummView, ModuleClass.ServiceForm_KorrectValues.PodSystemComboBox.SelectedIndex, ModuleClass.SummarnueTable, ModuleClass.ServiceForm_KorrectValues.NoDataInNakoplenLabel);
                    // The primary measurement data comes next.
                    SendData(b0, 0x000A, 0x00, 0x00, 0x00, 0x00);  //=> ReadADSMeasurementData();
                    break;

                case 0x000A:
                    // The primary measurement data fills PervichView, and the status line reports
                    // that the readings have loaded.
                    ModuleClass.ADSMeasurementTable = (Structures.ADSMeasurementdata)CONVERTS.ByteToStructura(DataReceive, ModuleClass.ADSMeasurementTable);
                    ModuleClass.PokazaniyaForm.ShowItemsAndGroupsForADSMeasurementPokaz(ModuleClass.PokazaniyaForm.PervichView, ModuleClass.ADSMeasurementTable);
                    ModuleClass.MAINFORM.SetStatus("Показания загружены");
                    // The status read is the last step of the readings chain.
                    SendData(b0, 0x06, 0x00, 0x00, 0x00, 0x00);  //=> ReadStatus
                    break;
                
                // This reply refreshes the measurement data outside the load chain. On success it
                // carries the same structure as 0x000A and also notifies the manual calibration
                // form. It sends no further request.
                case 35:
                    if (Option1 == 1)
                    {
                        ModuleClass.ADSMeasurementTable = (Structures.ADSMeasurementdata)CONVERTS.ByteToStructura(DataReceive, ModuleClass.ADSMeasurementTable);
                        ModuleClass.PokazaniyaForm.ShowItemsAndGroupsForADSMeasurementPokaz(ModuleClass.PokazaniyaForm.PervichView, ModuleClass.ADSMeasurementTable);
                        if (ModuleClass.ManualCalibrationChenalsForm != null) ModuleClass.ManualCalibrationChenalsForm.GetMeasurementData();
                    }
                    else
                    {
                        ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                    }
                    break;

                case 0x0006:
                    // The device status is decoded and shown on the main form, whether this reply
                    // comes from the readings chain or from a clear command.
                    ModuleClass.StatusTable = (Structures.StatusTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.StatusTable);
                    ModuleClass.MAINFORM.ShowStatus();
                    // While continuous reading is ticked, the buttons stay disabled so that user
                    // commands do not interleave with the polling chain.
                    if (ModuleClass.PokazaniyaForm.ReadValuesCheckBox.Checked == false)
                    {
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    }
                    break;

                // This reply (40) reports a database log clear. Any Option1 other than 1 is
                // reported as write protection, and the buttons are re-enabled either way.
                case 0x0028:
                    if (Option1 == 1) ModuleClass.MAINFORM.SetStatus("Журнал с базы данных успешно очищен");
                    else
                    {
                        ModuleClass.MAINFORM.SetStatus("Установлена защита от записи!");
                    }
                    ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    break;

                // This reply answers CLEAR_INTERNAL_MEMORY (41).
                case 41:
                    if (Option1 == 1)
                    {
                        // On success, the status is re-read. Its 0x0006 handler re-enables the
                        // buttons again unless continuous reading is ticked.
                        SendData(b0, 0x06, 0x00, 0x00, 0x00, 0x00);  //=> ReadStatus
                        ModuleClass.MAINFORM.SetStatus("Журнал с МК успешно очищен");
                    }
                    if (Option1 == 0)
                    {
                        ModuleClass.MAINFORM.SetStatus("Установлена защита от записи!");
                        ModuleClass.MAINFORM.ShowMessage("Установлена защита от записи!");
                    }
                    if (Option1 == 2) ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                    // The buttons are re-enabled for any result, before the status reply arrives.
                    ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    break;
                // This reply answers CLEAR_NACOPLEN_POKAZ (42), with 1 meaning cleared, 0 write
                // protection and 2 an internal error.
                case 42:
                    if (Option1 == 1) ModuleClass.MAINFORM.SetStatus("Накопленные показания успешно очищены");
                    if (Option1 == 0)
                    {
                        ModuleClass.MAINFORM.SetStatus("Установлена защита от записи!");
                        ModuleClass.MAINFORM.ShowMessage("Установлена защита от записи!");
                    }
                    if (Option1 == 2) ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                    ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    break;

                // Each reply carries one event archive record, and Option1 = 1 means a record is
                // present.
                case 45:
                    if (Option1 == 0)
                    {
                        ModuleClass.MAINFORM.SetStatus("Данные архива не найдены!");
                        ModuleClass.MAINFORM.ShowMessage("Данные архива не найдены!");
                    }
                    if (Option1 == 1)
                    {
                        ModuleClass.ReadArxivEventTable = (Structures.EventTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.ReadArxivEventTable);
                        // The record goes into both the list view and the form's array in one
                        // call.
                        ModuleClass.MagazinForm.AddEventToListViewAndArray(ModuleClass.ReadArxivEventTable);
                        // After this increment, the count is passed as the index of the next
                        // record. For example, with the label at 3 and the count starting at 0,
                        // the first two replies raise it to 1 and 2, each followed by
                        // GetArxivEvent for that value, and the third makes it 3 and finishes the
                        // read.
                        ModuleClass.MagazinForm.LoadedNumEvents++;
                        // The expected event count is parsed from the label text. Convert.ToUInt16
                        // throws if that text is not a number from 0 to 65535.
                        ushort NumEvents = Convert.ToUInt16(ModuleClass.MagazinForm.CountEventsLabel.Text);
                        // Events are fetched one by one by index until the loaded count matches
                        // the label.
                        if (ModuleClass.MagazinForm.LoadedNumEvents != NumEvents)
                        {
                            ModuleClass.MagazinForm.GetArxivEvent(ModuleClass.MagazinForm.LoadedNumEvents);
                        }
                        else
                        {
                            ModuleClass.MAINFORM.EnableAllButtonOnForms();
                            ModuleClass.MAINFORM.SetStatus("Загрузка архива событий завершена");
                        }
                    }
                    // An internal error stops the event read and re-enables the buttons.
                    if (Option1 == 2)
                    {
                        ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    }
                    break;
                // This reply answers CLEAR_EVENT_ARXIV (46), and both handled results re-enable
                // the buttons.
                case 46:
                    if (Option1 == 1)
                    {
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                        ModuleClass.MAINFORM.SetStatus("Архив событий успешно очищен"); //Очистка архива событий на MK
                    }
                    if (Option1 == 2)
                    {
                        ModuleClass.MAINFORM.SetStatus("Внутренняя ошибка устройства - нет связи с МК");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    }
                    break;

                // This reply carries the hourly archive and answers READ_DATE_TIME_MAGAZIN (50).
                case 50:
                    // While the archive check is running (its stop button is enabled), hourly
                    // records go to CheckMagazin instead of the archive lists.
                    if (ModuleClass.ServiceForm.StopOfCheckMagazin.Enabled == true)
                    {
                        ModuleClass.ReadArxivPokazaniyaTable = (Structures.PokazaniyaTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.ReadArxivPokazaniyaTable);
                        // CheckMagazin receives Option1 to tell a record from a miss. The break
                        // then leaves the switch, so this handler sends no archive request during
                        // the check.
                        ModuleClass.ServiceForm.CheckMagazin(Option1);
                        break;
                    }
                    if (Option1 == 1)
                    {
                        ModuleClass.ReadArxivPokazaniyaTable = (Structures.PokazaniyaTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.ReadArxivPokazaniyaTable);
                        Structures.PokazaniyaTable table = ModuleClass.ReadArxivPokazaniyaTable;
                        // The record is rejected and the archive read stops here without
                        // re-enabling the buttons.
                        if (BadArxivMonth(table.date_time)) return;
                        // Archive dates carry a two-digit year and whole hours. For example, a
                        // year of 24, month 3, day 5 and hour 14 become 2024-03-05 14:00:00.
                        DateTime table_datetime = new DateTime(table.date_time.Year + 2000, table.date_time.Month, table.date_time.Day, table.date_time.Hour, 0, 0);
                        // Records keep coming while they fall on or before the chosen end date.
                        // Each accepted record's own date is sent back with Option1 = 2 to fetch
                        // the next one. The first record past the end date, or an Option1 other
                        // than 1, moves on to the next archive through ReadArxivData.
                        if (table_datetime <= ModuleClass.MagazinForm.ArxivEndDateTimePicker.Value)
                        {
                            // The hourly record is added to ChasovueArxiv.
                            ModuleClass.MagazinForm.ChasovueArxiv.Add(ModuleClass.ReadArxivPokazaniyaTable);
                            // The first argument of TreePutDate selects the tree branch, as used
                            // by the five archive cases: 3 hourly, 2 daily, 1 monthly, 4 integral
                            // daily and 5 integral monthly.
                            ModuleClass.MagazinForm.TreePutDate(3, table_datetime);
                            // DataReceive is reused as the outgoing buffer. It now holds the
                            // encoded date of the record just stored.
                            DataReceive = CONVERTS.StructuraToByte(table.date_time);
                            // 0x0032 is 50, the number this case handles, so each hourly reply
                            // drives the next hourly request.
                            SendData(DataReceive, 0x0032, 0x02, 0x00, 0x00, 0x00);  //=> ReadArchivPokazaniyaTable (int8_t)2
                        }
                        else
                        {
                            // The archives are read in a fixed sequence: hourly (50) →
                            // ReadArxivData(2), daily (0x34) → 1, monthly (0x36) → 4, integral
                            // daily (0x38) → 5, and integral monthly (0x3A), which finishes the
                            // whole read.
                            ModuleClass.MagazinForm.ReadArxivData(2);
                        }
                    }
                    else
                    {
                        // If the device reports no hourly record, the read moves straight on to
                        // the daily archive.
                        ModuleClass.MagazinForm.ReadArxivData(2);
                    }
                    break;

                // This handler reads the daily archive with the same pattern as the hourly one,
                // but without the archive check branch. Records go to SytochnueArxiv under branch
                // 2 of the tree.
                case 0x0034:
                    if (Option1 == 1)
                    {
                        ModuleClass.ReadArxivPokazaniyaTable = (Structures.PokazaniyaTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.ReadArxivPokazaniyaTable);
                        Structures.PokazaniyaTable table = ModuleClass.ReadArxivPokazaniyaTable;
                        if (BadArxivMonth(table.date_time)) return;
                        DateTime table_datetime = new DateTime(table.date_time.Year + 2000, table.date_time.Month, table.date_time.Day, table.date_time.Hour, 0, 0);
                        if (table_datetime <= ModuleClass.MagazinForm.ArxivEndDateTimePicker.Value)
                        {
                            ModuleClass.MagazinForm.SytochnueArxiv.Add(ModuleClass.ReadArxivPokazaniyaTable);
                            ModuleClass.MagazinForm.TreePutDate(2, table_datetime);
                            DataReceive = CONVERTS.StructuraToByte(table.date_time);
                            // The request number equals this case's number, which keeps the daily
                            // loop on this handler.
                            SendData(DataReceive, 0x0034, 0x02, 0x00, 0x00, 0x00);  //=> ReadArchivPokazaniyaTable (int8_t)2
                        }
                        else
                        {
                            // After the daily archive, the monthly archive is read next.
                            ModuleClass.MagazinForm.ReadArxivData(1);
                        }
                    }
                    else
                    {
                        ModuleClass.MagazinForm.ReadArxivData(1);
                    }
                    break;

                // This handler reads the monthly archive. Records go to MesyachnueArxiv under
                // branch 1 of the tree.
                case 0x0036:
                    if (Option1 == 1)
                    {
                        ModuleClass.ReadArxivPokazaniyaTable = (Structures.PokazaniyaTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.ReadArxivPokazaniyaTable);
                        Structures.PokazaniyaTable table = ModuleClass.ReadArxivPokazaniyaTable;
                        if (BadArxivMonth(table.date_time)) return;
                        DateTime table_datetime = new DateTime(table.date_time.Year + 2000, table.date_time.Month, table.date_time.Day, table.date_time.Hour, 0, 0);
                        if (table_datetime <= ModuleClass.MagazinForm.ArxivEndDateTimePicker.Value)
                        {
                            ModuleClass.MagazinForm.MesyachnueArxiv.Add(ModuleClass.ReadArxivPokazaniyaTable);
                            ModuleClass.MagazinForm.TreePutDate(1, table_datetime);
                            DataReceive = CONVERTS.StructuraToByte(table.date_time);
                            SendData(DataReceive, 0x0036, 0x02, 0x00, 0x00, 0x00);  //=> ReadArchivPokazaniyaTable (int8_t)2
                        }
                        else
                        {
                            // After the monthly archive, the integral daily archive follows.
                            ModuleClass.MagazinForm.ReadArxivData(4);
                        }
                    }
                    else
                    {
                        ModuleClass.MagazinForm.ReadArxivData(4);
                    }
                    break;

                // The integral archives hold totals, so their records are decoded as
                // SummarnueTable instead of PokazaniyaTable.
                case 0x0038:
                    if (Option1 == 1)
                    {
                        ModuleClass.ReadArxivSummarnueTable = (Structures.SummarnueTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.ReadArxivSummarnueTable);
                        Structures.SummarnueTable table = ModuleClass.ReadArxivSummarnueTable;
                        if (BadArxivMonth(table.date_time)) return;
                        DateTime table_datetime = new DateTime(table.date_time.Year + 2000, table.date_time.Month, table.date_time.Day, table.date_time.Hour, 0, 0);
                        if (table_datetime <= ModuleClass.MagazinForm.ArxivEndDateTimePicker.Value)
                        {
                            // The integral daily record is added to IntegralSytochenArxiv under
                            // branch 4 of the tree.
                            ModuleClass.MagazinForm.IntegralSytochenArxiv.Add(ModuleClass.ReadArxivSummarnueTable);
                            ModuleClass.MagazinForm.TreePutDate(4, table_datetime);
                            DataReceive = CONVERTS.StructuraToByte(table.date_time);
                            SendData(DataReceive, 0x0038, 0x02, 0x00, 0x00, 0x00);  //=> ReadIntegralArchivPokazaniyaTable (int8_t)2
                        }
                        else
                        {
                            // After the integral daily archive, the integral monthly archive
                            // follows.
                            ModuleClass.MagazinForm.ReadArxivData(5);
                        }
                    }
                    else
                    {
                        ModuleClass.MagazinForm.ReadArxivData(5);
                    }
                    break;

                // The integral monthly archive is the last in the sequence, and its end finishes
                // the archive read.
                case 0x003A:
                    if (Option1 == 1)
                    {
                        ModuleClass.ReadArxivSummarnueTable = (Structures.SummarnueTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.ReadArxivSummarnueTable);
                        Structures.SummarnueTable table = ModuleClass.ReadArxivSummarnueTable;
                        if (BadArxivMonth(table.date_time)) return;
                        DateTime table_datetime = new DateTime(table.date_time.Year + 2000, table.date_time.Month, table.date_time.Day, table.date_time.Hour, 0, 0);
                        if (table_datetime <= ModuleClass.MagazinForm.ArxivEndDateTimePicker.Value)
                        {
                            // The integral monthly record is added to IntegralMesyachenArxiv under
                            // branch 5 of the tree.
                            ModuleClass.MagazinForm.IntegralMesyachenArxiv.Add(ModuleClass.ReadArxivSummarnueTable);
                            ModuleClass.MagazinForm.TreePutDate(5, table_datetime);
                            DataReceive = CONVERTS.StructuraToByte(table.date_time);
                            SendData(DataReceive, 0x003A, 0x02, 0x00, 0x00, 0x00);  //=> ReadIntegralArchivPokazaniyaTable (int8_t)2
                        }
                        else
                        {
                            // The end date or a missing record both finish the read, with the same
                            // three steps in either branch.
                            ModuleClass.MAINFORM.SetStatus("Загрузка архива успешно завершена");
                            // Saving to file is offered only when the archive tree has at least
                            // one node.
                            if (ModuleClass.MagazinForm.ArxivTree.GetNodeCount(true) != 0) ModuleClass.MagazinForm.SaveToFileButton.Enabled = true;
                            ModuleClass.MAINFORM.EnableAllButtonOnForms();
                        }
                    }
                    else
                    {
                        ModuleClass.MAINFORM.SetStatus("Загрузка архива успешно завершена");
                        if (ModuleClass.MagazinForm.ArxivTree.GetNodeCount(true) != 0) ModuleClass.MagazinForm.SaveToFileButton.Enabled = true;
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    }
                    break;

                // This reply answers UPDATE_FIRMARE_ESP32 (0x46) and starts the ESP32 firmware
                // upload.
                case 0x0046:
                    {
                        // The progress bar range is the file size cast to int, and the offset is
                        // shown against it as chunks are acknowledged.
                        ModuleClass.MAINFORM.StatusProgressBar.Maximum = (int)ModuleClass.STORAGEFiles.LoadSizeFile;
                        ModuleClass.MAINFORM.StatusProgressBar.Minimum = 0;
                        // The bar is reset before the result is checked, so a refused upload also
                        // shows zero progress.
                        ModuleClass.MAINFORM.StatusProgressBar.Value = 0;

                        if (Option1 == 0)
                        {
                            // Option1 = 0 means the device cannot accept firmware, so nothing is
                            // sent and the buttons come back.
                            ModuleClass.MAINFORM.SetStatus("Нет возможности принять прошивку");
                            ModuleClass.MAINFORM.EnableAllButtonOnForms();
                        }
                        else
                        {
                            ModuleClass.MAINFORM.SetStatus("Начало загрузки прошивки ...");
                            // Files go up in chunks of at most 896 bytes. The offset grows by the
                            // length actually read, so a short last chunk lands exactly on
                            // LoadSizeFile. For example, 2000 bytes go as 896 + 896 + 208, and the
                            // offset goes 896 → 1792 → 2000.
                            DataReceive = ModuleClass.STORAGEFiles.OpenPitchFile(896);
                            ModuleClass.STORAGEFiles.LoadOffsetFile += DataReceive.Length;
                            // Chunks go out as 0x0047 requests, and each one is acknowledged by a
                            // 0x0047 reply.
                            SendData(DataReceive, 0x0047, 0x00, 0x00, 0x00, 0x00);  //=> SendPitchFileAndSaveWrite
                        }
                    }
                    break;

                case 0x0047:
                    if (Option1 == 1)
                    {
                        // The offset was advanced when the chunk was sent. It is copied to the bar
                        // only on acknowledgement, so the bar shows the bytes the device has
                        // confirmed.
                        ModuleClass.MAINFORM.StatusProgressBar.Value = (int)ModuleClass.STORAGEFiles.LoadOffsetFile;
                        // The status text reads "loading (offset of size)" in bytes.
                        ModuleClass.MAINFORM.SetStatus("Идет загрузка (" + ModuleClass.STORAGEFiles.LoadOffsetFile.ToString() + " из " + ModuleClass.STORAGEFiles.LoadSizeFile.ToString() + ")");
                        // Chunks continue only while the offset differs from the size. Once they
                        // are equal, the MD5 stored for the file is sent so the device can check
                        // the whole file.
                        if (ModuleClass.STORAGEFiles.LoadOffsetFile != ModuleClass.STORAGEFiles.LoadSizeFile)
                        {
                            DataReceive = ModuleClass.STORAGEFiles.OpenPitchFile(896);
                            ModuleClass.STORAGEFiles.LoadOffsetFile += DataReceive.Length;
                            SendData(DataReceive, 0x0047, 0x00, 0x00, 0x00, 0x00);  //=> SendPitchFileAndSaveWrite
                        }
                        else
                        {
                            // The next step starts only after the device acknowledges the previous
                            // chunk, so exactly one chunk is ever outstanding.
                            SendData(ModuleClass.STORAGEFiles.LoadMD5File, 0x0048, 0x00, 0x00, 0x00, 0x00);  //=> RebotESP32WithDelay
                        }
                    }
                    else
                    {
                        // A failed chunk ends the upload, and no retry is sent from here.
                        ModuleClass.MAINFORM.StatusProgressBar.Value = 0;
                        ModuleClass.MAINFORM.SetStatus("Ошибка сохранения файла на устройстве");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    }
                    break;

                // This reply gives the result of the MD5 check of the uploaded firmware.
                case 0x0048: //Ответ на команду RebotESP32WithDelay
                    ModuleClass.MAINFORM.StatusProgressBar.Value = 0;
                    if (Option1 == 1)
                    {
                        ModuleClass.MAINFORM.SetStatus("Прошивка для ESP32 успешно установлена");
                        // After a successful install and checksum match, command 0x0053 follows.
                        SendData(b0, 0x0053, 0x00, 0x00, 0x00, 0x00);
                    }
                    // Option1 values other than 0 and 1 only reset the progress bar.
                    if (Option1 == 0)
                    {
                        ModuleClass.MAINFORM.SetStatus("Ошибка, контрольные суммы не сопадают!");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    }
                    break;

                // This reply answers SEND_SOFT_TO_UPDATE (0x50) and starts a file upload to the
                // device storage.
                case 0x0050:
                    ModuleClass.MAINFORM.StatusProgressBar.Maximum = (int)ModuleClass.STORAGEFiles.LoadSizeFile;
                    ModuleClass.MAINFORM.StatusProgressBar.Minimum = 0;
                    ModuleClass.MAINFORM.StatusProgressBar.Value = 0;

                    if (Option1 == 0)
                    {
                        // Option1 = 0 means the device has no access to the target file.
                        ModuleClass.MAINFORM.SetStatus("Нет доступа к файлу на устройстве");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    }
                    else
                    {
                        DataReceive = ModuleClass.STORAGEFiles.OpenPitchFile(896);
                        ModuleClass.STORAGEFiles.LoadOffsetFile += DataReceive.Length;
                        // Chunks of this upload go out as 0x0051 requests and are acknowledged by
                        // 0x0051 replies.
                        SendData(DataReceive, 0x0051, 0x00, 0x00, 0x00, 0x00);  //=> SendPitchFileAndSaveWrite
                    }
                    break;

                case 0x0051:
                    if (Option1 == 1)
                    {
                        // As with 0x0047, the bar follows the offset of acknowledged chunks.
                        ModuleClass.MAINFORM.StatusProgressBar.Value = (int)ModuleClass.STORAGEFiles.LoadOffsetFile;
                        ModuleClass.MAINFORM.SetStatus("Идет загрузка (" + ModuleClass.STORAGEFiles.LoadOffsetFile.ToString() + " из " + ModuleClass.STORAGEFiles.LoadSizeFile.ToString() + ")");
                        if (ModuleClass.STORAGEFiles.LoadOffsetFile != ModuleClass.STORAGEFiles.LoadSizeFile)
                        {
                            DataReceive = ModuleClass.STORAGEFiles.OpenPitchFile(896);
                            ModuleClass.STORAGEFiles.LoadOffsetFile += DataReceive.Length;
                            SendData(DataReceive, 0x0051, 0x00, 0x00, 0x00, 0x00);  //=> SendPitchFileAndSaveWrite
                        }
                        else
                        {
                            // Same chunked transfer as 0x0046/0x0047. The end command here is
                            // 0x0052 instead of 0x0048.
                            SendData(ModuleClass.STORAGEFiles.LoadMD5File, 0x0052, 0x00, 0x00, 0x00, 0x00);
                        }
                    }
                    else
                    {
                        // A failed chunk resets the bar and ends the upload.
                        ModuleClass.MAINFORM.StatusProgressBar.Value = 0;
                        ModuleClass.MAINFORM.SetStatus("Ошибка сохранения файла на устройстве");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    }
                    break;

                // This reply gives the result of the MD5 check of the stored file, and Option1 = 1
                // moves on to installing it.
                case 0x0052:
                    ModuleClass.MAINFORM.StatusProgressBar.Value = 0;
                    if (Option1 == 1)
                    {
                        ModuleClass.MAINFORM.SetStatus("Файл на устройство успешно загружен");
                        // LoadTypeFile selects the install command: 1 for the main image, 2 for
                        // the boot loader, 3 for the work loader. Any other type stops after the
                        // upload.
                        switch (ModuleClass.STORAGEFiles.LoadTypeFile)
                        {
                            case 1:
                                SendData(b0, 0x0055, 0x00, 0x00, 0x00, 0x00);  //=> InstallPitchMK
                                break;

                            case UpdateFirmWare.BootLoaderProgram:
                                SendData(b0, 0x0056, 0x00, 0x00, 0x00, 0x00);  //=> InstallBootLoaderMK
                                break;

                            case UpdateFirmWare.FirmWareProgram:
                                SendData(b0, 0x0057, 0x00, 0x00, 0x00, 0x00);  //=> InstallWorkLoaderMK
                                break;
                        }
                    }
                    // Mismatched checksums end the process, and the buttons are re-enabled.
                    if (Option1 == 0)
                    {
                        ModuleClass.MAINFORM.SetStatus("Ошибка, контрольные суммы не сопадают!");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                    }
                    break;

                // This reply answers DELETE_BOOT_LOADER_MK (0x54).
                case 0x0054:
                    if (Option1 == 0)
                    {
                        // On failure only the status changes: the buttons stay as they are and no
                        // request follows.
                        ModuleClass.MAINFORM.SetStatus("BOOT загрузчик не удален!");
                    }
                    else
                    {
                        ModuleClass.MAINFORM.SetStatus("BOOT загрузчик успешно удален");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                        // After a loader or firmware change, the identification table is read
                        // again, which also reruns the full settings load.
                        SendData(b0, 0x0002, 0x00, 0x00, 0x00, 0x00);  //=> Identinf2
                    }
                    break;

                // This reply answers install request 0x0055. Only the status line changes, and no
                // request follows either result.
                case 0x0055:
                    if (Option1 == 1)
                    {
                        ModuleClass.MAINFORM.SetStatus("Прошивка на ESP32 успешно установлена");
                    }
                    else
                    {
                        ModuleClass.MAINFORM.SetStatus("Прошивка на ESP32 НЕ установлена!");
                    }
                    break;

                // This reply answers the boot loader install (0x0056). On success it re-enables
                // the buttons and re-reads the identification table, as the 0x0054 handler does.
                case 0x0056:
                    if (Option1 == 1)
                    {
                        ModuleClass.MAINFORM.SetStatus("BootLoader успешно установлен");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                        SendData(b0, 0x0002, 0x00, 0x00, 0x00, 0x00);  //=> Identinf2
                    }
                    else
                    {
                        // A failed install sets only the status line.
                        ModuleClass.MAINFORM.SetStatus("BootLoader НЕ установлен!");
                    }
                    break;

                // This reply answers the work loader install (0x0057), with the same success path
                // as 0x0056.
                case 0x0057:
                    if (Option1 == 1)
                    {
                        ModuleClass.MAINFORM.SetStatus("Основная прошивка МК успешно установлена");
                        ModuleClass.MAINFORM.EnableAllButtonOnForms();
                        SendData(b0, 0x0002, 0x00, 0x00, 0x00, 0x00);  //=> Identinf2
                    }
                    else
                    {
                        ModuleClass.MAINFORM.SetStatus("Основная прошивка МК НЕ установлена!");
                    }
                    break;

                //*****************************************
                case 90:
                    // The GSM status reply is shown first, then the terminal log is requested.
                    ModuleClass.GSMStatus = (Structures.GSMStatus)CONVERTS.ByteToStructura(DataReceive, ModuleClass.GSMStatus);
                    ModuleClass.ServiceFrom_GSMTerminal.ShowGSMStatus();
                    SendData(b0, 91, 0x00, 0x00, 0x00, 0x00);  //=> ReadGSMLog
                    break;

                // Reply 91 carries the GSM terminal log.
                case 91:
                    // Option2 is passed through to the log view together with the raw log bytes.
                    ModuleClass.ServiceFrom_GSMTerminal.ShowTerminalLog(DataReceive, Option2);
                    // The button caption doubles as the terminal's on/off state. Log polling
                    // restarts only while it reads "Деактивировать терминал", so changing that
                    // caption stops the polling.
                    if (ModuleClass.ServiceFrom_GSMTerminal.Terminal_EnableButton.Text == "Деактивировать терминал")
                    {
                        ModuleClass.ServiceFrom_GSMTerminal.TimerReadLog.Enabled = true;
                    }
                    break;

                // Reply 92 decides only whether the GSM log polling restarts.
                case 92:
                    if (ModuleClass.ServiceFrom_GSMTerminal.Terminal_EnableButton.Text == "Деактивировать терминал")
                    {
                        ModuleClass.ServiceFrom_GSMTerminal.TimerReadLog.Enabled = true;
                    }
                    break;

                // Reply 93 follows the same rule as 92.
                case 93:
                    if (ModuleClass.ServiceFrom_GSMTerminal.Terminal_EnableButton.Text == "Деактивировать терминал")
                    {
                        ModuleClass.ServiceFrom_GSMTerminal.TimerReadLog.Enabled = true;
                    }
                    break;

                // Option1 = 1 means the SMS is being sent. Any other value is reported as an
                // invalid phone number.
                case 94:
                    if (Option1 == 1)
                    {
                        ModuleClass.MAINFORM.SetStatus("СМС отправляется...");
                    }
                    else
                    {
                        ModuleClass.MAINFORM.SetStatus("Номер телефона не корректен!");
                    }
                    // Log polling restarts here under the same caption rule as replies 91 to 93.
                    if (ModuleClass.ServiceFrom_GSMTerminal.Terminal_EnableButton.Text == "Деактивировать терминал")
                    {
                        ModuleClass.ServiceFrom_GSMTerminal.TimerReadLog.Enabled = true;
                    }
                    break;

                //*****************************************
                case 110:
                    // This reply answers C_WIFISave_GetStatus (110). The status is shown, then the
                    // Wi-Fi log is requested with 111.
                    ModuleClass.WIFIStatus = (Structures.WIFIStatus)CONVERTS.ByteToStructura(DataReceive, ModuleClass.WIFIStatus);
                    ModuleClass.ServiceForm_WIFITerminal.ShowWIFIStatus();
                    SendData(b0, 111, 0x00, 0x00, 0x00, 0x00);  //=> ReadWIFILog
                    break;

                // Reply 111 carries the Wi-Fi terminal log together with Option2.
                case 111:
                    ModuleClass.ServiceForm_WIFITerminal.ShowTerminalLog(DataReceive, Option2);
                    // Same rule as the GSM terminal: log polling restarts only while the caption
                    // shows the terminal as active.
                    if (ModuleClass.ServiceForm_WIFITerminal.Terminal_EnableButton.Text == "Деактивировать терминал")
                    {
                        ModuleClass.ServiceForm_WIFITerminal.TimerReadLog.Enabled = true;
                    }
                    break;

                // This reply answers C_WIFISave_Connect (112) and decides only whether the log
                // polling restarts.
                case 112:
                    if (ModuleClass.ServiceForm_WIFITerminal.Terminal_EnableButton.Text == "Деактивировать терминал")
                    {
                        ModuleClass.ServiceForm_WIFITerminal.TimerReadLog.Enabled = true;
                    }
                    break;

                // This reply answers C_WIFISave_Disconnect (113) under the same caption rule.
                case 113:
                    if (ModuleClass.ServiceForm_WIFITerminal.Terminal_EnableButton.Text == "Деактивировать терминал")
                    {
                        ModuleClass.ServiceForm_WIFITerminal.TimerReadLog.Enabled = true;
                    }
                    break;
                //*****************************************

                case 100:
                    // This reply answers RESET_MIK_PROCESSOR (100). Only the status line changes,
                    // and the buttons are left as they are.
                    if (Option1 == 1)
                    {
                        ModuleClass.MAINFORM.SetStatus("Перезапуск МК произведен успешно");
                    }
                    else
                    {
                        ModuleClass.MAINFORM.SetStatus("Ошибка, перезапуск МК не произведен");
                    }
                    break;

                // REQEST_MEASURING_ERRORS (101) and CLEAR_MEASURING_ERRORS (102) both return the
                // measuring error table, which is stored and shown.
                case 101:
                case 102:
                    ModuleClass.MeasuringErrorTable = (Structures.MeasuringErrorTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.MeasuringErrorTable);
                    ModuleClass.ServiceForm.MEASURING_ShowErrors();
                    break;

                // Reply 120 carries the correction coefficients, which are shown on the correction
                // form.
                case 120:
                    ModuleClass.KorrectKoeff = (Structures.KorrectKoeff)CONVERTS.ByteToStructura(DataReceive, ModuleClass.KorrectKoeff);
                    ModuleClass.ServiceForm_KorrectValues.ShowKorrectKoeff();
                    break;

                // Reply 121 reports a coefficient write. The returned coefficients are applied
                // whatever Option1 says.
                case 121:
                    if (Option1 == 1) ModuleClass.MAINFORM.SetStatus("Новые корректирующие коэффициенты успешно установлены");
                    else ModuleClass.MAINFORM.SetStatus("Новые корректирующие коэффициенты НЕ установлены");
                    ModuleClass.KorrectKoeff = (Structures.KorrectKoeff)CONVERTS.ByteToStructura(DataReceive, ModuleClass.KorrectKoeff);
                    ModuleClass.ServiceForm_KorrectValues.ShowKorrectKoeff();
                    break;

                // Reply 122 reports a totals write. The returned totals are drawn on both forms,
                // as in the 0x0020 handler.
                case 122:
                    if (Option1 == 1) ModuleClass.MAINFORM.SetStatus("Новые накопленные значения успешно установлены");
                    else ModuleClass.MAINFORM.SetStatus("Новые накопленные значения НЕ установлены");
                    ModuleClass.SummarnueTable = (Structures.SummarnueTable)CONVERTS.ByteToStructura(DataReceive, ModuleClass.SummarnueTable);
                    ModuleClass.PokazaniyaForm.ShowSummarnueTable(ModuleClass.PokazaniyaForm.SummView, ModuleClass.PokazaniyaForm.PodSystemComboBox.SelectedIndex, ModuleClass.SummarnueTable, ModuleClass.PokazaniyaForm.NoDataInNakoplenLabel);
                    ModuleClass.PokazaniyaForm.ShowSummarnueTable(ModuleClass.ServiceForm_KorrectValues.SummView, ModuleClass.ServiceForm_KorrectValues.PodSystemComboBox.SelectedIndex, ModuleClass.SummarnueTable, ModuleClass.ServiceForm_KorrectValues.NoDataInNakoplenLabel);
                    break;

                // Reply 123 carries the per-channel flow coefficients.
                case 123:
                    ModuleClass.RasxodZavisimostChenalsKoeff = (Structures.RasxodZavisimostChenalsKoeff)CONVERTS.ByteToStructura(DataReceive, ModuleClass.RasxodZavisimostChenalsKoeff);
                    ModuleClass.ServiceForm_KorrectValues.ShowRasxodZavisimostChenalsKoeff();
                    break;

                // Reply 124 reports their write, and the returned coefficients are applied either
                // way.
                case 124:
                    if (Option1 == 1) ModuleClass.MAINFORM.SetStatus("Новые поканальные коэффициенты зависимости расхода успешно установлены");
                    else ModuleClass.MAINFORM.SetStatus("Новые поканальные коэффициенты зависимости расхода НЕ установлены!");
                    ModuleClass.RasxodZavisimostChenalsKoeff = (Structures.RasxodZavisimostChenalsKoeff)CONVERTS.ByteToStructura(DataReceive, ModuleClass.RasxodZavisimostChenalsKoeff);
                    ModuleClass.ServiceForm_KorrectValues.ShowRasxodZavisimostChenalsKoeff();
                    break;

                // SendData stores the same values again, so a second reply 200 resends the same
                // packet once more.
                case 200:
                    // Resends the last stored packet from DataOnSend unchanged.
                    SendData(DataOnSend.Data, DataOnSend.Command, DataOnSend.Option1, DataOnSend.Option2, DataOnSend.Option3, DataOnSend.Option4);
                    break;

                // The listed commands are accepted and deliberately ignored. Commands that are not
                // listed fall through the switch with the same result.
                case 8: break;
                case 11: break;
                case 12: break;
                case 13: break;
                case 17: break;
                case 18: break;
                case 28: break;
                case 31: break;
                case 33: break;
                case 34: break;
                case 36: break;
                case 37: break;
                case 38: break;
                case 39: break;
                // 43 is READ_DATE_TIME_CHENAL in TX_ALL_COMMANDS, and its reply is ignored here.
                case 43: break;
                case 44: break;
                case 47: break;
                case 48: break;
                case 49: break;
                case 51: break;
                case 53: break;
                case 55: break;
                case 57: break;
                case 59: break;
                case 60: break;
                case 61: break;
                case 62: break;
                case 63: break;
                case 64: break;
                case 65: break;
                case 66: break;
                case 67: break;
                case 68: break;
                case 69: break;
                case 73: break;
                case 74: break;
                case 75: break;
                case 76: break;
                case 77: break;
                case 78: break;
                case 79: break;
                case 83: break;
                case 88: break;
                case 89: break;
                // 95 is RESET_ESP_PROCESSOR, and its reply needs no action here.
                case 95: break;
                case 96: break;
                case 97: break;
                case 98: break;
                case 99: break;
                // 103 is START_CALIBRATE_LCD, and its reply is ignored as well.
                case 103: break;
                case 104: break;
                case 105: break;
                case 106: break;
                case 107: break;
                case 108: break;
                case 109: break;
                case 114: break;
                case 115: break;
                case 116: break;
                case 117: break;
                case 118: break;
                case 119: break;
            }
        }
        //*******************************************************************

        /// <summary>
        /// A month of 0 or above 12 would make the DateTime constructor throw: such an archive record
        /// is reported and true is returned, so the caller stops the read.
        /// </summary>
        bool BadArxivMonth(Structures.datetime date_time)
        {
            if (date_time.Month == 0 || date_time.Month > 12)
            {
                // MessageBox.Show blocks the thread handling the reply until the user closes the
                // box.
                MessageBox.Show("Ошибка в базе данных. Данные не корректны");
                return true;
            }
            return false;
        }

        /// <summary>
        /// This is the only send path in this class. The reply handlers call it, and since it is
        /// public, other code can use it too.
        /// </summary>
        public void SendData(byte[] Data, ushort Command, byte Option1, byte Option2, byte Option3, byte Option4)
        {
            // The TX indicator is lit before the send, so it shows even when the send fails.
            ModuleClass.MAINFORM.TimerTXstat.Enabled = true;
            ModuleClass.MAINFORM.TXstat.Checked = true;
            DataOnSend.Command = Command;
            // Every request's command, options and payload are stored before sending, so that
            // reply 200 can resend exactly this packet.
            DataOnSend.Option1 = Option1;
            DataOnSend.Option2 = Option2;
            DataOnSend.Option3 = Option3;
            DataOnSend.Option4 = Option4;
            // Data may be null, as for the readings request, and then the stored record is null
            // too.
            DataOnSend.Data = Data;
            try
            {
                // Invoke runs the handler on the form's thread and blocks until it returns. Any
                // exception from it is treated as a lost connection: a message is shown and the
                // main form is closed.
                MAINFORM.Invoke(SendHandler, new Object[] { Data, Command, Option1, Option2, Option3, Option4 });
            }
            catch
            {
                // The catch does not rethrow. After the close, control returns to the reply
                // handler that called SendData, and that handler runs its remaining steps.
                MessageBox.Show("Ошибка передачи данных. Соединение потеряно. Программа будет закрыта");
                MAINFORM.Close();
            }
        }
    }

}
