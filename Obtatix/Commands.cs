namespace Obtatix
{
    /// <summary>
    /// Request numbers. The device answers each request under the same number, so each number is
    /// the one whose reply DataManager handles.
    /// </summary>
    public enum TX_ALL_COMMANDS : byte
    {
        UPDATE_LOAD_TABLE = 0x14,
        UPDATE_CALIB_TABLE = 0x15,
        UPDATE_INTERFACE_ZAVOD_CONFIG = 0x17,
        READ_INTERFACE_ZAVOD_CONFIG = 0x18,
        CORRECT_SEC_KOEF = 0x13,
        READ_MEASURING_ZAVOD_CONFIG = 0x1B,
        UPDATE_MEASURING_ZAVOD_CONFIG = 0x1D,
        CLEAR_INTERNAL_MEMORY = 41,
        CLEAR_NACOPLEN_POKAZ = 42,
        READ_DATE_TIME_CHENAL = 43,
        CLEAR_EVENT_ARXIV = 46,
        READ_DATE_TIME_MAGAZIN = 50,
        UPDATE_FIRMARE_ESP32 = 0x46,
        SEND_SOFT_TO_UPDATE = 0x50,
        DELETE_BOOT_LOADER_MK = 0x54,
        RESET_ESP_PROCESSOR = 95,
        RESET_MIK_PROCESSOR = 100,
        REQEST_MEASURING_ERRORS = 101,
        CLEAR_MEASURING_ERRORS = 102,
        START_CALIBRATE_LCD = 103,
    }

    /// <summary>
    /// Option1 of a request: IS_SECRET_CODE lets a write pass the device's locked save switch.
    /// </summary>
    public enum TX_ALL_OPTIONS : byte
    {
        NOTHING = 0,
        IS_SECRET_CODE = 0x19,
    }

    /// <summary>
    /// Settings writes of OptionsForm.
    /// </summary>
    public enum EventNames : byte
    {
        WriteSettingsTable = 0x14,
        WriteNewNotSecurityOptions = 0x16,
    }

    /// <summary>
    /// Requests of the Wi-Fi terminal.
    /// </summary>
    public enum DataHeaderType
    {
        C_WIFISave_GetStatus = 110,
        C_WIFISave_Connect = 112,
        C_WIFISave_Disconnect = 113,
    }
}
