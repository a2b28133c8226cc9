namespace Dallatix.AppBlaster
{
    /// <summary>
    /// Events offered by FormPACEventHandler. The OSDP list holds twelve of them and the Wiegand
    /// list sixteen, the events SheetPACOptions generates OSDP and Wiegand handlers for, in PACEvent
    /// order: the two only in the OSDP list are online and offline, the six only in the Wiegand list
    /// are the input events.
    /// </summary>
    public static class PACEventType
    {
        public const int CardDataValid = PACEvent.EVT_STARTUP;
        public const int CardInserted = PACEvent.EVT_RESTART;
        public const int CardRemoved = PACEvent.EVT_CARDFOUND;
        public const int ConfirmationOk = PACEvent.EVT_TIMEOUT;
        public const int ConfirmationFailed = PACEvent.EVT_ONLINE;
        public const int ConfirmationTimeout = PACEvent.EVT_OFFLINE;
        public const int DevicePoweredAndIdle = PACEvent.EVT_TAMPER;
        public const int TransponderIdReceived = PACEvent.EVT_FIRMWAREUPDATE;
        public const int KeyReceived = PACEvent.EVT_KEYPRESS;
        public const int CardPollError = PACEvent.EVT_ENTERKEY;
        public const int CardPowerError = PACEvent.EVT_DELETEKEY;
        public const int CardKxError = PACEvent.EVT_ENTERSMARTCONFIG;
        public const int AccessGranted = PACEvent.EVT_IN1WENTHIGH;
        public const int AccessDenied = PACEvent.EVT_IN1WENTLOW;
        public const int LogonOk = PACEvent.EVT_IN2WENTHIGH;
        public const int LogonFailed = PACEvent.EVT_IN2WENTLOW;
        public const int LogonTimeout = PACEvent.EVT_IN3WENTHIGH;
        public const int ConfirmationRequestReceived = PACEvent.EVT_IN3WENTLOW;
    }

    /// <summary>
    /// Events of the default Wiegand handlers, which do on these events what the default OSDP
    /// handlers do (SheetOSDPOptions.SetDefault); the on/off pairs follow the inputs going low and
    /// high. CARD_INVALID is the event dropped on loading.
    /// </summary>
    public static class PACEvents
    {
        public const int CARD_INVALID = PACEvent.EVT_CARDINVALID;
        public const int StatusTransponderLock = PACEvent.EVT_STARTUP;
        public const int StatusTransponderUnlock = PACEvent.EVT_CARDFOUND;
        public const int StatusIdleOn = PACEvent.EVT_CARDFOUND;
        public const int StatusIdleOff = PACEvent.EVT_TIMEOUT;
        public const int StatusChipselectOn = PACEvent.EVT_IN1WENTLOW;
        public const int StatusChipselectOff = PACEvent.EVT_IN1WENTHIGH;
        public const int StatusWriteOn = PACEvent.EVT_IN2WENTLOW;
        public const int StatusWriteOff = PACEvent.EVT_IN2WENTHIGH;
        public const int EventBindSecotos = PACEvent.EVT_KEYPRESS;
        public const int EventBindPalon = PACEvent.EVT_ENTERKEY;
        public const int EventUnbindPalon = PACEvent.EVT_DELETEKEY;
        public const int EventBTNChipFF = PACEvent.EVT_ENTERSMARTCONFIG;
    }

    /// <summary>
    /// Type codes the actions write first; PACAction.Deserialize dispatches on them.
    /// </summary>
    public enum PACActionType
    {
        BEEP = PACAction.BEEP,
        LED_ON = PACAction.LEDON,
        LED_OFF = PACAction.LEDOFF,
        LED_BLINK = PACAction.LEDBLINK,
        BEEP_OFF = PACAction.BEEPOFF
    }

    public enum PACSecurityMode
    {
        TransparentMode = PACSecurityModeItem.KEY_OPTION_NONE,
        SecureModeSCBK = PACSecurityModeItem.KEY_OPTION_FIXED,
        SecureModeSCBKD = PACSecurityModeItem.KEY_OPTION_FIXED_DEFAULT,
        SCBKDwithAuthenticode = PACSecurityModeItem.KEY_OPTION_FIXED_INSTALLATIONMODE,
        SCBKWithAuthenticode = PACSecurityModeItem.KEY_OPTION_FIXED_INSTALLATIONMODE_ONCE,
        SecureModeMasterkey = PACSecurityModeItem.KEY_OPTION_INDIVIDUAL
    }

    /// <summary>
    /// LED ID, beep count and blink off colour of the default OSDP handlers.
    /// </summary>
    public enum PACReaderLED
    {
        OSDP = 0
    }

    public enum PACReaderBuzzer
    {
        OSDP = 1
    }

    public enum PACLEDColor
    {
        DoNotSet = PACColor.BLACK
    }

    /// <summary>
    /// CDC is the USB channel. HID has no channel in PACHostChannelItem.
    /// </summary>
    public enum PACHostChannel
    {
        CDC = PACHostChannelItem.USB,
        COM1 = PACHostChannelItem.COM1,
        HID = 3
    }

    public enum PACBiasType
    {
        Off = PACBiasTypeItem.OFF,
        On = PACBiasTypeItem.ON
    }

    public enum PACCardDataMode
    {
        RawBitArray = PACCardDataModeItem.RAW,
        ASCII = PACCardDataModeItem.FMT
    }

    public enum PACCardDataModes
    {
        CARD_DATA = PACCardDataModeItem.RAW
    }

    public enum PACKeypadReportOption
    {
        Encoded = PACKeypadReportOptionItem.KEYBOARD_REPORTOPTION_KEYBOARDCOMMAND,
        Raw = PACKeypadReportOptionItem.KEYBOARD_REPORTOPTION_RAW
    }

    public enum PACKeypadReportOptions
    {
        KEYPAD = PACKeypadReportOptionItem.KEYBOARD_REPORTOPTION_KEYBOARDCOMMAND
    }

    /// <summary>
    /// Colours offered by FormPACLEDMapping.
    /// </summary>
    public static class PACColorCode
    {
        public const int Red = PACColor.RED;
        public const int Green = PACColor.GREEN;
        public const int Orange = PACColor.AMBER;
        public const int Blue = PACColor.BLUE;
        public const int Magenta = PACColor.MAGENTA;
        public const int Cyan = PACColor.CYAN;
        public const int White = PACColor.WHITE;
    }

    /// <summary>
    /// Colours of the default LED mappings. NONE is the freely set RGB colour.
    /// </summary>
    public enum PACColors
    {
        PAC_COL_NONE = PACColor.RGB,
        PAC_COL_GREEN = PACColor.GREEN,
        PAC_COL_RED = PACColor.RED
    }

    public enum PACTamperModes
    {
        TAMPER_DISABLE = PACTamperModeItem.OFF,
        TAMPER_ACTIVE_LOW = PACTamperModeItem.ON,
        TAMPER_ACTIVE_HIGH = PACTamperModeItem.INVERTED
    }

    /// <summary>
    /// Wiegand data lines.
    /// </summary>
    public static class BitMaskIO
    {
        public const int IO_0 = PACIOItem.GPIO0;
        public const int IO_1 = PACIOItem.GPIO1;
        public const int IO_2 = PACIOItem.GPIO2;
        public const int IO_3 = PACIOItem.GPIO3;
        public const int IO_4 = PACIOItem.GPIO4;
        public const int IO_5 = PACIOItem.GPIO5;
        public const int IO_6 = PACIOItem.GPIO6;
        public const int IO_7 = PACIOItem.GPIO7;
    }

    /// <summary>
    /// Parameters of the default Wiegand handlers: beep count and times, LED IDs and colours,
    /// the values the default OSDP handlers use. IO_n of AllLed and BCD is bit n.
    /// </summary>
    public enum BeepFunction
    {
        Normal = 1
    }

    public enum BeepM
    {
        EXECUTION = 1
    }

    public enum AllLed
    {
        IO_1 = 2
    }

    public static class Green
    {
        public const int IO_0 = 0;
    }

    public static class Yellow
    {
        public const int IO_0 = 0;
    }

    public enum BCD
    {
        IO_NO_LED = 0,
        IO_0 = 1,
        IO_2 = 4
    }
}
