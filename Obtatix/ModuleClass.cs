/*
 * Keeps the program's shared objects in static fields, so any form can reach the main window, the
 * data manager, the other forms and the latest device tables without holding references of its
 * own. The readings form, for example, takes ConfigurationVaribleString, TekyshieTable and
 * SummarnueTable from here and sends its requests through DATAMANAGER.
 */
using Obtatix.Forms;

namespace Obtatix
{
    /// <summary>
    /// The device module's shared state: its window, its data manager, its forms and the last
    /// tables read from the device. MainForm creates the forms; DataManager fills the tables.
    /// </summary>
    public static class ModuleClass
    {
        /// <summary>
        /// This field has no initializer, so it stays null until assigned. The readings form calls
        /// it with no null check, so it must be set before any read begins.
        /// </summary>
        public static MainForm MAINFORM;
        public static DataManager DATAMANAGER;
        public static EditDataFrom EditDataFrom;
        public static StorageFiles STORAGEFiles = new StorageFiles();
        public static UpdateFirmWare UPDATEFirmWare = new UpdateFirmWare();
        /// <summary>
        /// While set, protected writes carry the secret code and pass the device's save switch.
        /// </summary>
        public static bool IsSendSecretCode;

        public static PokazaniyaForm PokazaniyaForm;
        public static MagazinForm MagazinForm;
        public static AlgoritmsForm AlgoritmsForm;
        public static OptionsForm OptionsForm;
        public static DatchikiForm DatchikiForm;
        public static ServiceForm ServiceForm;
        public static ServiceForm_KorrectValues ServiceForm_KorrectValues;
        public static ServiceFrom_GSMTerminal ServiceFrom_GSMTerminal;
        public static ServiceForm_WIFITerminal ServiceForm_WIFITerminal;
        public static ManualCalibrationChenalsForm ManualCalibrationChenalsForm;

        public static Structures.IdentificationTable IdentificationTable;
        public static Structures.measuringConfigTable MeasuringConfigTable;
        public static Structures.CalibrationTable CalibrationTable;
        public static Structures.LoadTable LoadTable;
        public static Structures.NotSecurityOptionsTable NotSecurityOptionsTable;
        /// <summary>
        /// There are 256 entries, one for each value a byte index can take.
        /// </summary>
        public static Structures.PodSystemaYchetaTY[] PodSystemaYchetaTY = new Structures.PodSystemaYchetaTY[256];
        /// <summary>
        /// Null until the configuration string arrives; PriparePokazViewFromConfigurationString
        /// then yields no subsystems.
        /// </summary>
        public static byte[] ConfigurationVaribleString;
        public static Structures.PokazaniyaTable TekyshieTable;
        public static Structures.SummarnueTable SummarnueTable;
        public static Structures.ADSMeasurementdata ADSMeasurementTable;
        public static Structures.StatusTable StatusTable;
        public static Structures.interfaceConfigTable InterfaceConfigTable;
        public static Structures.MeasuringErrorTable MeasuringErrorTable;
        public static Structures.GSMStatus GSMStatus;
        public static Structures.WIFIStatus WIFIStatus;
        public static Structures.KorrectKoeff KorrectKoeff;
        public static Structures.RasxodZavisimostChenalsKoeff RasxodZavisimostChenalsKoeff;
        public static Structures.PokazaniyaTable ReadArxivPokazaniyaTable;
        public static Structures.SummarnueTable ReadArxivSummarnueTable;
        public static Structures.EventTable ReadArxivEventTable;
    }
}
