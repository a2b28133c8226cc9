/*
 * Provides a Windows Forms settings panel for a family of BLE tag data sources and, through the
 * tag reader interface, writes C source text for them into a StreamWriter. The SheetType given to
 * the constructor is one of the six SheetTypes numbers. It decides which controls are shown, and
 * every Generate method switches on it to emit definitions, helper functions, initialization lines
 * and per-read request code. The controls themselves hold the settings (accepted bit count, RSSI
 * threshold, adjustment range, key) and are read at generation time. Serialize writes these in a
 * fixed order, and Deserialize must read them back in that same order, skipping fields that older
 * file versions lack.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class SheetDataSourceBLE : UserControl, ITagDataReader
    {
        /// <summary>
        /// Owning project form: its UpdateNodeText is called when the bit count changes, and its
        /// Log receives the upgrade notice in Deserialize.
        /// </summary>
        FormProject fProject;
        /// <summary>
        /// Supplies the bit-count choices that the constructor loads into cbBitCount.
        /// </summary>
        UIDLengths Lengths;
        /// <summary>
        /// One of the SheetTypes values, fixed after construction; it selects both the visible
        /// controls and which C code each Generate method writes.
        /// </summary>
        int SheetType;

        /// <summary>
        /// The tag sheet numbers that SheetTagTypeManager.AddType passes in for this class.
        /// </summary>
        static class SheetTypes
        {
            /// <summary>
            /// These are const so that they can serve as case labels in the switches below, which
            /// also means any two of them being equal would stop those switches compiling.
            /// </summary>
            public const int BLEAdvertise = TagDesc.TYPE_BLE_MODE_BLE_DEMO;
            public const int BLEAdvertiseSM = TagDesc.TYPE_BLE_MODE_MOBILE_BATCH;
            public const int BLEUUID = TagDesc.TYPE_BLE_MODE_MOBILE_BATCH_BLE;
            public const int Supra = TagDesc.TYPE_BLE_MODE_SUPRA_DIRECTKEY;
            public const int MobileBadgeModeBLE = TagDesc.TYPE_BLE_MODE_MOBILE_BATCH_BLE_PLUS;
            public const int EncryptedMobileBadge = TagDesc.TYPE_MOBILE_BATCH_MODE_BLE;
        }

        /// <summary>
        /// Disposed in Dispose when set; InitializeComponent never assigns it, so here it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComboBox cbBitCount;
        private Label label3;
        /// <summary>
        /// Track bar limited by InitializeComponent to -90..-30 with a default of -70; its Value is
        /// baked into the generated ReadMobileID as the minimum accepted RSSI.
        /// </summary>
        private TrackBar rbRSSI;
        private Label lRSSIValue;
        private Label lRSSI;
        private Label lRSSI90;
        private Label lRSSI80;
        private Label lRSSI70;
        private Label lRSSI60;
        private Label lRSSI50;
        private Label lRSSI40;
        private Label lRSSI30;
        private Label lAdjustmentRange;
        private ComboBox cbAdjustmentRange;
        private Button btDefaultValues;
        private TextBox tbKey;
        private Label lKey;
        private Label hKey;

        /// <summary>
        /// Order matters: controls must exist before anything touches them, and the fields must be
        /// set before UpdateControlsVisible reads SheetType or a combo event reaches fProject.
        /// </summary>
        public SheetDataSourceBLE(FormProject fProject,UIDLengths Lengths,int SheetType)
        {
            InitializeComponent();
            this.fProject = fProject;
            this.SheetType = SheetType;
            this.Lengths = Lengths;

            Lengths.FillComboBox(cbBitCount);

            // Index 0 is treated as short range and any other index as long range by
            // GenerateSetParameter; the items must be added before SetDefaultValues selects index
            // 0, which would fail on an empty combo.
            cbAdjustmentRange.Items.Add("Short-range (e.g. printing solutions)");
            cbAdjustmentRange.Items.Add("Long-range (e.g. industrial, physical access)");

            UpdateControlsVisible();
            SetDefaultValues();
            // Needed because the track bar already holds -70 from InitializeComponent, so
            // SetDefaultValues raises no ValueChanged and the label would otherwise keep its
            // placeholder text.
            UpdateRSSIValue();
        }

        /// <summary>
        /// Restores the settings for the two sheet types that show a Default Values button; an
        /// empty key means GenerateSetParameter emits no master key.
        /// </summary>
        private void SetDefaultValues()
        {
            rbRSSI.Value = -70;
            tbKey.Text = "";
            cbAdjustmentRange.SelectedIndex = 0;
        }

        /// <summary>
        /// The bit-count combo is always visible; the RSSI controls only for MobileBadgeModeBLE,
        /// the key and range controls only for EncryptedMobileBadge, and the reset button for
        /// either of those two.
        /// </summary>
        private void UpdateControlsVisible()
        {
            bool BLEUIDVisible = (SheetType == SheetTypes.MobileBadgeModeBLE);
            lRSSI.Visible = BLEUIDVisible;
            rbRSSI.Visible = BLEUIDVisible;
            lRSSIValue.Visible = BLEUIDVisible;
            lRSSI30.Visible = BLEUIDVisible;
            lRSSI40.Visible = BLEUIDVisible;
            lRSSI50.Visible = BLEUIDVisible;
            lRSSI60.Visible = BLEUIDVisible;
            lRSSI70.Visible = BLEUIDVisible;
            lRSSI80.Visible = BLEUIDVisible;
            lRSSI90.Visible = BLEUIDVisible;

            bool MobileBadgeVisible = (SheetType == SheetTypes.EncryptedMobileBadge);
            lKey.Visible = MobileBadgeVisible;
            tbKey.Visible = MobileBadgeVisible;
            hKey.Visible = MobileBadgeVisible;

            bool MobileBadgeNFCVisible = (SheetType == SheetTypes.EncryptedMobileBadge);
            lAdjustmentRange.Visible = MobileBadgeNFCVisible;
            cbAdjustmentRange.Visible = MobileBadgeNFCVisible;

            bool bDefaultValuesVisible = (SheetType == SheetTypes.EncryptedMobileBadge || SheetType == SheetTypes.MobileBadgeModeBLE);
            btDefaultValues.Visible = bDefaultValuesVisible;
        }

        private void UpdateRSSIValue()
        {
            // For example, a track bar value of -70 shows as "-70 dBm".
            lRSSIValue.Text = rbRSSI.Value.ToString() + " dBm";
        }

        /// <summary>
        /// No UpdateNodeText call here, since GetDescription depends only on the bit count, which
        /// this reset leaves alone.
        /// </summary>
        private void btDefaultValues_Click(object sender, EventArgs e)
        {
            SetDefaultValues();
            UpdateRSSIValue();
        }

        private void rbUID_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void cbBitCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The node text comes from GetDescription, which reflects the selected bit count, so
            // the tree node is refreshed on every change.
            fProject.UpdateNodeText();
        }

        private void rbData_CheckedChanged(object sender, EventArgs e)
        {
            fProject.UpdateNodeText();
        }

        private void rbRSSI_ValueChanged(object sender, EventArgs e)
        {
            UpdateRSSIValue();
        }

        /// <summary>
        /// With exactly one choice that item is used even when nothing is selected; with more
        /// choices a selection must exist or the cast of SelectedItem fails.
        /// </summary>
        public int GetUIDBitCount()
        {
            if (cbBitCount.Items.Count == 1)
                return ((BitCountItem)cbBitCount.Items[0]).BitCount;

            return ((BitCountItem)cbBitCount.SelectedItem).BitCount;
        }

        public void SetUIDBitCount(int BitCount)
        {
            // When IndexOf finds no item equal to the new one, the value is appended and then
            // selected, so a stored bit count that Lengths does not offer still survives loading.
            BitCountItem item = new BitCountItem(BitCount);
            int Index = cbBitCount.Items.IndexOf(item);
            if (Index < 0)
                Index = cbBitCount.Items.Add(item);
            cbBitCount.SelectedIndex = Index;
        }

        public string GetDescription()
        {
            // A bit count of 0 stands for any length; for example 64 yields "UID, 64 bits".
            int BitCount = GetDataBitCount();
            if (BitCount == 0)
                return "UID, any length";

            return String.Format("UID, {0} bits", BitCount);
        }

        public int GetDataBitCount()
        {
            // The data carried by these sources is the UID itself, so both counts are the same.
            return GetUIDBitCount();
        }

        public string GetLFMask()
        {
            // BLE sources contribute no LF or HF mask, so this and the two methods below return
            // null.
            return null;
        }

        public string GetHFMask1()
        {
            return null;
        }

        public string GetHFMask2()
        {
            return null;
        }

        /// <summary>
        /// BLEUUID redirects SEARCH_BLE to SearchBLE and declares its prototype, whose body
        /// GenerateVariables writes; Supra redirects SEARCH_SUPRA to SearchSupra; the other four
        /// types need no definitions.
        /// </summary>
        public void GenerateDefinitions(StreamWriter sw,int NodeIndex)
        {
            switch (SheetType)
            {
                case SheetTypes.BLEUUID:
                    sw.WriteLine("#undef SEARCH_BLE");
                    sw.WriteLine("#define SEARCH_BLE(a,b,c,d)     SearchBLE(a,b,c,d)");
                    sw.WriteLine("#undef BLE_MASK");
                    sw.WriteLine("#define BLE_MASK                TAGMASK(HFTAG_BLE)");
                    sw.WriteLine("bool SearchBLE(int *TagType,int *IDBitCount,byte *ID,int MaxIDBytes);");
                    break;

                case SheetTypes.Supra:
                    sw.WriteLine("#undef SEARCH_SUPRA");
                    sw.WriteLine("#define SEARCH_SUPRA(a,b,c,d)   SearchSupra(a,b,c,d)");
                    break;

                case SheetTypes.BLEAdvertise:
                case SheetTypes.BLEAdvertiseSM:
                case SheetTypes.MobileBadgeModeBLE:
                case SheetTypes.EncryptedMobileBadge:
                    break;

                default:
                    // Reached only when SheetType is none of the six SheetTypes values.
                    throw new ApplicationException("Internal error 78");
            }
        }

        /// <summary>
        /// Only BLEUUID and MobileBadgeModeBLE emit code here; the generated handle variables
        /// SP1Data and SP2Data are declared here and filled by the lines GenerateSetParameter
        /// writes.
        /// </summary>
        public void GenerateVariables(StreamWriter sw,int NodeIndex)
        {
            switch (SheetType)
            {
                case SheetTypes.BLEUUID:
                    sw.WriteLine("");
                    // The generated SearchBLE is a two-state exchange: the first value written to
                    // SP1Data is passed through BLECalcWalletKey and answered on SP2Data, and the
                    // second value written there is taken as the identifier.
                    sw.WriteLine("#define MOBILE_APP_STATE_RECEIVE_AUTHENTICATION     0");
                    sw.WriteLine("#define MOBILE_APP_STATE_ENCRYPTED_IDENTIFIER       1");
                    sw.WriteLine("");
                    sw.WriteLine("static const byte UUID_Characteristic_SP1_DATA[] = { 0xb6,0x6e,0x2e,0x51,0x57,0x4a,0xef,0xa2,0x2b,0x4a,0xf0,0xad,0x9f,0x33,0x97,0xa8 };");
                    sw.WriteLine("static const byte UUID_Characteristic_SP2_DATA[] = { 0xa7,0xea,0xab,0x16,0x2c,0x2c,0x5d,0xb0,0x8c,0x43,0xd1,0xe1,0x4d,0xae,0xf1,0x71 };");
                    sw.WriteLine("");
                    sw.WriteLine("static int SP1Data;");
                    sw.WriteLine("static int SP2Data;");
                    sw.WriteLine("");
                    sw.WriteLine("bool SearchBLE(int *TagType,int *IDBitCount,byte *ID,int MaxIDBytes)");
                    sw.WriteLine("{");
                    sw.WriteLine("    // Wait for BLE connection being established");
                    sw.WriteLine("    if (BLECheckEvent() != BLE_EVENT_CONNECTION_OPENED)");
                    sw.WriteLine("        return false;");
                    sw.WriteLine("");
                    sw.WriteLine("    // Start with authentication");
                    sw.WriteLine("    int MobileIDState = MOBILE_APP_STATE_RECEIVE_AUTHENTICATION;");
                    sw.WriteLine("");
                    sw.WriteLine("    // Communication must be completed within 10 seconds");
                    // The 10000-tick window starts after the connection event; if it runs out
                    // before the identifier arrives the function returns false.
                    sw.WriteLine("    for (unsigned long Timeout = GetSysTicks(); GetSysTicks()-Timeout < 10000; )");
                    sw.WriteLine("    {");
                    sw.WriteLine("        switch (BLECheckEvent())");
                    sw.WriteLine("        {");
                    sw.WriteLine("            case BLE_EVENT_GATT_SERVER_ATTRIBUTE_VALUE:");
                    sw.WriteLine("            {");
                    sw.WriteLine("                int Handle, StatusFlag, ConfigFlag, Len;");
                    sw.WriteLine("                BLEGetGattServerCharacteristicStatus(&Handle, &StatusFlag, &ConfigFlag);");
                    sw.WriteLine("                if (Handle != SP1Data)");
                    sw.WriteLine("                    break;");
                    sw.WriteLine("");
                    sw.WriteLine("                if (MobileIDState == MOBILE_APP_STATE_RECEIVE_AUTHENTICATION)");
                    sw.WriteLine("                {");
                    sw.WriteLine("                    byte MobileWalletKey[LEN_MOBILE_ID];");
                    sw.WriteLine("                    BLEGetGattServerAttributeValue(Handle, MobileWalletKey, &Len, LEN_MOBILE_ID);");
                    sw.WriteLine("                    if (Len != LEN_MOBILE_ID)");
                    sw.WriteLine("                        break;");
                    sw.WriteLine("                    BLECalcWalletKey(MobileWalletKey,MobileWalletKey);");
                    sw.WriteLine("                    BLESetGattServerAttributeValue(SP2Data, 0, MobileWalletKey, LEN_MOBILE_ID);");
                    sw.WriteLine("");
                    sw.WriteLine("                    MobileIDState = MOBILE_APP_STATE_ENCRYPTED_IDENTIFIER;");
                    sw.WriteLine("                    break;");
                    sw.WriteLine("                }");
                    sw.WriteLine("                if (MobileIDState == MOBILE_APP_STATE_ENCRYPTED_IDENTIFIER)");
                    sw.WriteLine("                {");
                    sw.WriteLine("                    byte MobileWalletID[LEN_MOBILE_ID];");
                    sw.WriteLine("                    BLEGetGattServerAttributeValue(Handle, MobileWalletID, &Len, LEN_MOBILE_ID);");
                    sw.WriteLine("                    if (Len != LEN_MOBILE_ID)");
                    sw.WriteLine("                        break;");
                    sw.WriteLine("");
                    // The identifier must make ScanHexString return 8; then MIN(MaxIDBytes,8)
                    // bytes are copied, so MaxIDBytes 16 gives 64 bits and MaxIDBytes 4 gives 32
                    // bits.
                    sw.WriteLine("                    if (ScanHexString(MobileWalletID,LEN_MOBILE_ID) != 8)");
                    sw.WriteLine("                        return false;");
                    sw.WriteLine("                    int IDByteCnt = MIN(MaxIDBytes,8);");
                    sw.WriteLine("                    *TagType = HFTAG_BLE;");
                    sw.WriteLine("                    *IDBitCount = IDByteCnt*8;");
                    sw.WriteLine("                    CopyBytes(ID,MobileWalletID,IDByteCnt);");
                    sw.WriteLine("                    return true;");
                    sw.WriteLine("                }");
                    sw.WriteLine("                break;");
                    sw.WriteLine("            }");
                    sw.WriteLine("        }");
                    sw.WriteLine("    }");
                    sw.WriteLine("    return false;");
                    sw.WriteLine("}");
                    break;

                case SheetTypes.MobileBadgeModeBLE:
                    sw.WriteLine();
                    // The DEBUG macros expand to host output only when DEBUG is defined in the
                    // generated program and to nothing otherwise.
                    sw.WriteLine("#ifdef DEBUG");
                    sw.WriteLine("#pragma message \"Debugging is turned on\"");
                    sw.WriteLine("#define DEBUG_STRING(x)            hprintf(\"%s\\r\",x)");
                    sw.WriteLine("#define DEBUG_PRINTF(f,...)        hprintf (f,__VA_ARGS__)");
                    sw.WriteLine("#define DEBUG_HEX(Bytes,ByteCnt)   do { HostWriteHex(Bytes,ByteCnt*8,ByteCnt*2); HostWriteString(\"\\r\"); } while (false)");
                    sw.WriteLine("#else");
                    sw.WriteLine("#define DEBUG_STRING(x)");
                    sw.WriteLine("#define DEBUG_PRINTF(f,...)");
                    sw.WriteLine("#define DEBUG_HEX(Bytes,ByteCnt)");
                    sw.WriteLine("#endif");
                    sw.WriteLine();
                    sw.WriteLine("const TBLEUUID UUIDService = { 16, { 0xFB,0x34,0x9B,0x5F,0x80,0x00,0x00,0x80,0x00,0x10,0x00,0x00,0x1D,0xB8,0x00,0x00 } };");
                    sw.WriteLine("const TBLEUUID UUIDCharRead = { 16, { 0xFA,0x34,0x9B,0x5F,0x80,0x00,0x00,0x80,0x00,0x10,0x00,0x00,0x1D,0xB8,0x00,0x00 } };");
                    sw.WriteLine("const TBLEUUID UUIDCharWrite = { 16, { 0xFF,0x34,0x9B,0x5F,0x80,0x00,0x00,0x80,0x00,0x10,0x00,0x00,0x1D,0xB8,0x00,0x00 } };");
                    sw.WriteLine();
                    // Each failing step stores its own number in ErrNo (1 to 13 in step order) and
                    // jumps to End, so debug output names the step that stopped the read.
                    sw.WriteLine("#define ON_BLE_ERROR(x,e)   if (x) { ErrNo = e; goto End; }");
                    sw.WriteLine();
                    // ReadMobileID checks signal strength, stops discovery, connects to the remote
                    // device, finds the service and the read and write characteristics, then reads
                    // a value, writes its BLECalcWalletKey result and reads the reply before
                    // accepting an identifier.
                    sw.WriteLine("static bool ReadMobileID(byte *ID,int *IDBitCnt,int MaxIDBytes)");
                    sw.WriteLine("{");
                    sw.WriteLine("    int ErrNo = 0;");
                    sw.WriteLine("    *IDBitCnt = 0;");
                    sw.WriteLine("    unsigned long TimerStartTime = GetSysTicks();");
                    sw.WriteLine("    unsigned long UUIDServiceHandle = 0;");
                    sw.WriteLine("    unsigned long UUIDCharReadHandle = 0;");
                    sw.WriteLine("    unsigned long UUIDCharWriteHandle = 0;");
                    sw.WriteLine("    unsigned long Handle;");
                    sw.WriteLine("    TBLEUUID UUID;");
                    sw.WriteLine();
                    sw.WriteLine("    // Check RSSI threshold level");
                    sw.WriteLine("    byte DeviceRole,SecurityMode,RSSIRaw;");
                    sw.WriteLine("    BLEGetEnvironment(&DeviceRole,&SecurityMode,&RSSIRaw);");
                    // The raw byte is reinterpreted as signed, so a raw 181 becomes -75.
                    sw.WriteLine("    int RSSI = (signed char)RSSIRaw;");
                    sw.WriteLine("    DEBUG_PRINTF(\"RSSI = %ddB; Treshhold = %ddB\\r\",RSSI,{0});",rbRSSI.Value);
                    // The threshold is fixed at generation time: with the track bar at -70 this
                    // writes "ON_BLE_ERROR(RSSI < -70,1)", so a device at -75 ends with ErrNo 1.
                    sw.WriteLine("    ON_BLE_ERROR(RSSI < {0},1)", rbRSSI.Value);
                    sw.WriteLine();
                    sw.WriteLine("    DEBUG_STRING(\"Stop advertisment\");");
                    sw.WriteLine("    BLEDiscover(BLE_DISC_STOP_PHY_1M,0,&UUID);");
                    sw.WriteLine();
                    sw.WriteLine("    DEBUG_STRING(\"Get remote address\");");
                    sw.WriteLine("    byte LocalAddress[6],RemoteAddress[6],AdressType;");
                    sw.WriteLine("    BLEGetAddress(LocalAddress,RemoteAddress,&AdressType);");
                    sw.WriteLine("    DEBUG_PRINTF(\" Local: %02X:%02X:%02X:%02X:%02X:%02X\\r\",LocalAddress[0],LocalAddress[1],LocalAddress[2],LocalAddress[3],LocalAddress[4],LocalAddress[5]);");
                    sw.WriteLine("    DEBUG_PRINTF(\"Remote: %02X:%02X:%02X:%02X:%02X:%02X (%d)\\r\",RemoteAddress[0],RemoteAddress[1],RemoteAddress[2],RemoteAddress[3],RemoteAddress[4],RemoteAddress[5],AdressType);");
                    sw.WriteLine();
                    sw.WriteLine("    DEBUG_STRING(\"Connect to device\");");
                    sw.WriteLine("    ON_BLE_ERROR(!BLEConnectToDevice(RemoteAddress,AdressType),2);");
                    sw.WriteLine();
                    sw.WriteLine("    DEBUG_STRING(\"Discover service\");");
                    sw.WriteLine("    BLEDiscover(BLE_DISC_SERVICE_WITH_UUID,0,&UUIDService);");
                    sw.WriteLine("    while (true)");
                    sw.WriteLine("    {");
                    // Both discovery loops measure from the same TimerStartTime, so the 5000-tick
                    // budget covers service and characteristic discovery together.
                    sw.WriteLine("        ON_BLE_ERROR(GetSysTicks()-TimerStartTime > 5000,3)");
                    sw.WriteLine("        int NewEvent = BLECheckEvent();");
                    sw.WriteLine("        if (NewEvent != BLE_EVENT_NONE)");
                    sw.WriteLine("            DEBUG_PRINTF(\"%s\\r\",BLEGetEventString(NewEvent));");
                    sw.WriteLine("        ON_BLE_ERROR(NewEvent == BLE_EVENT_CONNECTION_CLOSED,4)");
                    sw.WriteLine("        if (NewEvent == BLE_EVENT_GATT_SERVICE)");
                    sw.WriteLine("        {");
                    sw.WriteLine("            BLEGattGetAttribute(&UUID, &Handle);");
                    sw.WriteLine("            if (memcmp(&UUID,&UUIDService,sizeof(TBLEUUID)) == 0)");
                    sw.WriteLine("                UUIDServiceHandle = Handle;");
                    sw.WriteLine("        }");
                    sw.WriteLine("        else if (NewEvent == BLE_EVENT_GATT_PROCEDURE_COMPLETED)");
                    sw.WriteLine("            break;");
                    sw.WriteLine("    }");
                    sw.WriteLine("    ON_BLE_ERROR(UUIDServiceHandle == 0,5)");
                    sw.WriteLine();
                    sw.WriteLine("    DEBUG_STRING(\"Discover characteristics\");");
                    sw.WriteLine("    BLEDiscover(BLE_DISC_CHARAC,UUIDServiceHandle,&UUID);");
                    sw.WriteLine("    while (true)");
                    sw.WriteLine("    {");
                    sw.WriteLine("        ON_BLE_ERROR(GetSysTicks()-TimerStartTime > 5000,6)");
                    sw.WriteLine("        int NewEvent = BLECheckEvent();");
                    sw.WriteLine("        if (NewEvent != BLE_EVENT_NONE)");
                    sw.WriteLine("            DEBUG_PRINTF(\"%s\\r\",BLEGetEventString(NewEvent));");
                    sw.WriteLine("        ON_BLE_ERROR(NewEvent == BLE_EVENT_CONNECTION_CLOSED,7)");
                    sw.WriteLine("        if (NewEvent == BLE_EVENT_GATT_CHARACTERISTIC)");
                    sw.WriteLine("        {");
                    sw.WriteLine("            BLEGattGetAttribute(&UUID, &Handle);");
                    sw.WriteLine("            if (memcmp(&UUID,&UUIDCharRead,sizeof(TBLEUUID)) == 0)");
                    sw.WriteLine("                UUIDCharReadHandle = Handle;");
                    sw.WriteLine("            else if (memcmp(&UUID,&UUIDCharWrite,sizeof(TBLEUUID)) == 0)");
                    sw.WriteLine("                UUIDCharWriteHandle = Handle;");
                    sw.WriteLine("        }");
                    sw.WriteLine("        else if (NewEvent == BLE_EVENT_GATT_PROCEDURE_COMPLETED)");
                    sw.WriteLine("            break;");
                    sw.WriteLine("    }");
                    // Both characteristic handles must have been seen before the data exchange may
                    // begin.
                    sw.WriteLine("    ON_BLE_ERROR(UUIDCharReadHandle == 0 || UUIDCharWriteHandle == 0,8)");
                    sw.WriteLine();
                    sw.WriteLine("    byte Opcode;");
                    sw.WriteLine("    byte PlainRandom[LEN_MOBILE_ID];");
                    sw.WriteLine("    byte CypheredRandom[LEN_MOBILE_ID];");
                    sw.WriteLine("    byte WalletKey[LEN_MOBILE_ID];");
                    sw.WriteLine("    int Len;");
                    sw.WriteLine("    DEBUG_STRING(\"Exchange data, step 1\");");
                    sw.WriteLine("    ON_BLE_ERROR(!BLEGattGetValue(BLE_READ_CHARAC,UUIDCharReadHandle,&UUID,&Opcode,PlainRandom,&Len,LEN_MOBILE_ID),9)");
                    sw.WriteLine("    BLECalcWalletKey(PlainRandom,CypheredRandom);");
                    sw.WriteLine("    DEBUG_STRING(\"Exchange data, step 2\");");
                    sw.WriteLine("    ON_BLE_ERROR(!BLEGattSetValue(BLE_WRITE_CHARAC,UUIDCharWriteHandle,0,CypheredRandom,LEN_MOBILE_ID),10)");
                    sw.WriteLine("    DEBUG_STRING(\"Exchange data, step 3\");");
                    sw.WriteLine("    ON_BLE_ERROR(!BLEGattGetValue(BLE_READ_CHARAC,UUIDCharReadHandle,&UUID,&Opcode,WalletKey,&Len,LEN_MOBILE_ID),11)");
                    sw.WriteLine("    DEBUG_HEX(PlainRandom,LEN_MOBILE_ID);");
                    sw.WriteLine("    DEBUG_HEX(CypheredRandom,LEN_MOBILE_ID);");
                    sw.WriteLine("    DEBUG_HEX(WalletKey,LEN_MOBILE_ID);");
                    sw.WriteLine("    ON_BLE_ERROR(CompBytes(PlainRandom,WalletKey,LEN_MOBILE_ID),12);");
                    // As in SearchBLE, the reply must make ScanHexString return 8 before at most 8
                    // bytes are copied into ID.
                    sw.WriteLine("    ON_BLE_ERROR(ScanHexString(WalletKey,LEN_MOBILE_ID) != 8,13);");
                    sw.WriteLine();
                    sw.WriteLine("    int IDByteCnt = MIN(MaxIDBytes,8);");
                    sw.WriteLine("    CopyBytes(ID,WalletKey,IDByteCnt);");
                    sw.WriteLine("    *IDBitCnt = IDByteCnt*8;");
                    sw.WriteLine("End:");
                    sw.WriteLine("    DEBUG_PRINTF(\"End, ErrNo = %d\\r\",ErrNo);");
                    // ErrNo 1 is raised before discovery was stopped or a connection made, so only
                    // success and the later errors disconnect and restart advertising.
                    sw.WriteLine("    if (ErrNo == 0 || ErrNo > 1)");
                    sw.WriteLine("    {");
                    sw.WriteLine("        DEBUG_STRING(\"Disconnect from device\");");
                    sw.WriteLine("        BLEDisconnectFromDevice();");
                    sw.WriteLine("        DEBUG_STRING(\"Start advertisment\");");
                    sw.WriteLine("        BLEDiscover(BLE_DISC_START_PHY_1M,0,&UUID);");
                    sw.WriteLine("    }");
                    sw.WriteLine("    return ErrNo == 0;");
                    sw.WriteLine("}");
                    break;
            }
        }

        /// <summary>
        /// Writes the lines that initialize the reader; sheet types not listed emit nothing, and
        /// the BLEUUID lookups fill the SP1Data and SP2Data variables that GenerateVariables
        /// declared.
        /// </summary>
        public void GenerateSetParameter(StreamWriter sw, int NodeIndex)
        {
            switch (SheetType)
            {
                case SheetTypes.BLEAdvertise:
                    sw.WriteLine("    BLEInit(BLE_MODE_ADVERTISEMENT);");
                    break;

                case SheetTypes.BLEAdvertiseSM:
                    sw.WriteLine("    BLEInit(BLE_MODE_ADVERTISEMENT_SM);");
                    break;

                case SheetTypes.BLEUUID:
                    sw.WriteLine("    BLEInit(BLE_MODE_ADVERTISEMENT_SM);");
                    sw.WriteLine("    BLEFindGattServerAttribute(UUID_Characteristic_SP1_DATA, sizeof(UUID_Characteristic_SP1_DATA), &SP1Data);");
                    sw.WriteLine("    BLEFindGattServerAttribute(UUID_Characteristic_SP2_DATA, sizeof(UUID_Characteristic_SP2_DATA), &SP2Data);");
                    break;

                case SheetTypes.Supra:
                    sw.WriteLine("    Supra_Init();");
                    break;

                case SheetTypes.MobileBadgeModeBLE:
                    sw.WriteLine("    BLEInit(BLE_MODE_DISCOVER);");
                    break;

                case SheetTypes.EncryptedMobileBadge:
                    // Index 0 of the range combo selects the short-range mode and any other index
                    // the long-range one; in both cases a failed BLEInit makes the generated code
                    // beep low twice.
                    if (cbAdjustmentRange.SelectedIndex == 0) // short range
                    {
                        sw.WriteLine("    if (!BLEInit(BLE_MODE_MOBILE_BADGE_2_0))");
                    }
                    else // long range
                    {
                        sw.WriteLine("    if (!BLEInit(BLE_MODE_MOBILE_BADGE_2_0_AT2))");
                    }
                    sw.WriteLine("    {");
                    sw.WriteLine("        BeepLow();");
                    sw.WriteLine("        BeepLow();");
                    sw.WriteLine("    }");

                    // A null result means the text held characters that could not be parsed and
                    // stops generation; an empty result means no key was entered and no master key
                    // is emitted.
                    byte[] Key = Tools.ConvHexBytesSeparatedBySpaceToBytes(tbKey.Text);
                    if (Key == null)
                        throw new ApplicationException("Mobile Badge BLE NFC, mode BLE: Invalid key characters");

                    if (Key.Length > 0)
                    {
                        if (Key.Length != 16)
                            throw new ApplicationException("Mobile Badge BLE NFC, mode BLE: The key must consist of 16 bytes");

                        // The doubled braces in the interpolated string produce literal C braces
                        // around the converted bytes, giving a 16-element byte array initializer.
                        sw.WriteLine($"    const byte MasterKey[] = {{{Tools.ConvBytesToCHexString(Key)}}};");
                        sw.WriteLine($"    BLESecuritySetOob(BLE_SET_MOBILE_BADGE_MASTERKEY, MasterKey,sizeof(MasterKey));");
                    }
                    break;
            }
        }

        public void GenerateRequest(StreamWriter sw, int NodeIndex)
        {
            // Reads SelectedItem directly, so a bit count must be selected before code generation.
            int UIDBitCount = ((BitCountItem)cbBitCount.SelectedItem).BitCount;

            switch (SheetType)
            {
                case SheetTypes.BLEAdvertise:
                case SheetTypes.BLEAdvertiseSM:
                case SheetTypes.BLEUUID:
                case SheetTypes.Supra:
                case SheetTypes.EncryptedMobileBadge:
                    // With a bit count of 64 this emits "if (IDBitCnt != 64) return false;"; with
                    // 0 no length check is written and any length is accepted.
                    if (UIDBitCount > 0)
                    {
                        sw.WriteLine("    if (IDBitCnt != {0})", UIDBitCount);
                        sw.WriteLine("        return false;");
                    }
                    // The copy is clamped to the CardData buffer, so a 64-bit ID into a 4-byte
                    // buffer keeps only 32 bits.
                    sw.WriteLine("    CardDataBitCnt = MIN(IDBitCnt,sizeof(CardData)*8);");
                    sw.WriteLine("    CopyBits(CardData,0,ID,0,CardDataBitCnt);");
                    break;

                // Calls the ReadMobileID function emitted by GenerateVariables, and checks the bit
                // count only after a successful read.
                case SheetTypes.MobileBadgeModeBLE:
                    sw.WriteLine("    if (!ReadMobileID(CardData,&CardDataBitCnt,sizeof(CardData)))");
                    sw.WriteLine("        return false;");
                    if (UIDBitCount > 0)
                    {
                        sw.WriteLine("    if (CardDataBitCnt != {0})", UIDBitCount);
                        sw.WriteLine("        return false;");
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// These sources add nothing when a card is found or done, so this and the next method
        /// write nothing.
        /// </summary>
        public void GenerateOnCardFound(StreamWriter sw,int NodeIndex)
        {
        }

        public void GenerateOnCardDone(StreamWriter sw,int NodeIndex)
        {
        }

        /// <summary>
        /// Writes bit count, RSSI, range index and key in this order; Deserialize reads the same
        /// values in the same order.
        /// </summary>
        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("MobileBadgeModeBLE");
            bw.WriteInt(GetUIDBitCount(), "UIDBitCount");
            bw.WriteInt(rbRSSI.Value, "RSSI");
            bw.WriteInt(cbAdjustmentRange.SelectedIndex, "AdjustmentRange");
            bw.WriteString(tbKey.Text, "Key");
            bw.AscendStructure();
        }

        public void Deserialize(ProjectReader br)
        {
            // Files older than version 21 hold only the bit count; RSSI came at 21, the range at
            // 25 and the key at 35.
            if (br.FileVersion < 21)
            {
                // For BLEUUID sheets from such files the log warns that the stored bit count
                // should be set up again with 64 bits.
                if (SheetType == SheetTypes.BLEUUID)
                {
                    fProject.Log.WriteLine();
                    fProject.Log.WriteLine("ATTENTION - ATTENTION - ATTENTION:");
                    fProject.Log.WriteLine("With new version of AppBlaster, data source Mobile Batch BLE");
                    fProject.Log.WriteLine("has been changed from 128 (ASCII) to 64 (binary). You should");
                    fProject.Log.WriteLine("remove and setup Mobile Batch BLE again with 64 bits.");
                }
            }
            SetUIDBitCount(br.ReadInt());

            if (br.FileVersion >= 21)
            {
                // A value outside -90..-30 makes the track bar setter throw
                // ArgumentOutOfRangeException.
                rbRSSI.Value = br.ReadInt();
            }
            else
            {
                rbRSSI.Value = -70;
            }

            if (br.FileVersion >= 25)
            {
                // An index past the two range items makes the combo setter throw
                // ArgumentOutOfRangeException.
                cbAdjustmentRange.SelectedIndex = br.ReadInt();
            }
            else
            {
                cbAdjustmentRange.SelectedIndex = 0;
            }

            if (br.FileVersion >= 35)
            {
                // For files before version 35 the key box keeps its current text, which is empty
                // after construction.
                tbKey.Text = br.ReadString();
            }

            // Visibility and the RSSI label are refreshed after all values are set, since loading
            // changes them without the constructor's calls.
            UpdateControlsVisible();
            UpdateRSSIValue();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed container is released here; the child controls are disposed by the
            // base class through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls; the -90 to -30 labels sit under the track bar at roughly
        /// 28-pixel steps to mark each 10 dBm tick, and BeginInit and EndInit bracket the track bar
        /// so that its range and value are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbBitCount = new ComboBox();
            this.label3 = new Label();
            this.rbRSSI = new TrackBar();
            this.lRSSIValue = new Label();
            this.lRSSI = new Label();
            this.lRSSI90 = new Label();
            this.lRSSI80 = new Label();
            this.lRSSI70 = new Label();
            this.lRSSI60 = new Label();
            this.lRSSI50 = new Label();
            this.lRSSI40 = new Label();
            this.lRSSI30 = new Label();
            this.lAdjustmentRange = new Label();
            this.cbAdjustmentRange = new ComboBox();
            this.btDefaultValues = new Button();
            this.tbKey = new TextBox();
            this.lKey = new Label();
            this.hKey = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.rbRSSI)).BeginInit();
            this.SuspendLayout();
            //
            // cbBitCount
            //
            this.cbBitCount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBitCount.FormattingEnabled = true;
            this.cbBitCount.Location = new Point(172, 125);
            this.cbBitCount.Name = "cbBitCount";
            this.cbBitCount.Size = new Size(106, 21);
            this.cbBitCount.TabIndex = 7;
            this.cbBitCount.SelectedIndexChanged += new EventHandler(this.cbBitCount_SelectedIndexChanged);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 128);
            this.label3.Name = "label3";
            this.label3.Size = new Size(157, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Accept UID with number of bits:";
            this.label3.TextAlign = ContentAlignment.TopRight;
            //
            // rbRSSI
            //
            this.rbRSSI.Location = new Point(172, 205);
            this.rbRSSI.Maximum = -30;
            this.rbRSSI.Minimum = -90;
            this.rbRSSI.Name = "rbRSSI";
            this.rbRSSI.Size = new Size(194, 45);
            this.rbRSSI.TabIndex = 9;
            this.rbRSSI.TickFrequency = 5;
            this.rbRSSI.Value = -70;
            this.rbRSSI.ValueChanged += new EventHandler(this.rbRSSI_ValueChanged);
            //
            // lRSSIValue
            //
            this.lRSSIValue.AutoSize = true;
            this.lRSSIValue.Location = new Point(369, 208);
            this.lRSSIValue.Name = "lRSSIValue";
            this.lRSSIValue.Size = new Size(37, 13);
            this.lRSSIValue.TabIndex = 10;
            this.lRSSIValue.Text = "? dBm";
            //
            // lRSSI
            //
            this.lRSSI.AutoSize = true;
            this.lRSSI.Location = new Point(58, 208);
            this.lRSSI.Name = "lRSSI";
            this.lRSSI.Size = new Size(108, 13);
            this.lRSSI.TabIndex = 11;
            this.lRSSI.Text = "Minimum RSSI Level:";
            //
            // lRSSI90
            //
            this.lRSSI90.AutoSize = true;
            this.lRSSI90.ForeColor = Color.DimGray;
            this.lRSSI90.Location = new Point(173, 233);
            this.lRSSI90.Name = "lRSSI90";
            this.lRSSI90.Size = new Size(22, 13);
            this.lRSSI90.TabIndex = 12;
            this.lRSSI90.Text = "-90";
            this.lRSSI90.TextAlign = ContentAlignment.TopCenter;
            //
            // lRSSI80
            //
            this.lRSSI80.AutoSize = true;
            this.lRSSI80.ForeColor = Color.DimGray;
            this.lRSSI80.Location = new Point(201, 233);
            this.lRSSI80.Name = "lRSSI80";
            this.lRSSI80.Size = new Size(22, 13);
            this.lRSSI80.TabIndex = 13;
            this.lRSSI80.Text = "-80";
            this.lRSSI80.TextAlign = ContentAlignment.TopCenter;
            //
            // lRSSI70
            //
            this.lRSSI70.AutoSize = true;
            this.lRSSI70.ForeColor = Color.DimGray;
            this.lRSSI70.Location = new Point(229, 233);
            this.lRSSI70.Name = "lRSSI70";
            this.lRSSI70.Size = new Size(22, 13);
            this.lRSSI70.TabIndex = 14;
            this.lRSSI70.Text = "-70";
            this.lRSSI70.TextAlign = ContentAlignment.TopCenter;
            //
            // lRSSI60
            //
            this.lRSSI60.AutoSize = true;
            this.lRSSI60.ForeColor = Color.DimGray;
            this.lRSSI60.Location = new Point(257, 233);
            this.lRSSI60.Name = "lRSSI60";
            this.lRSSI60.Size = new Size(22, 13);
            this.lRSSI60.TabIndex = 15;
            this.lRSSI60.Text = "-60";
            this.lRSSI60.TextAlign = ContentAlignment.TopCenter;
            //
            // lRSSI50
            //
            this.lRSSI50.AutoSize = true;
            this.lRSSI50.ForeColor = Color.DimGray;
            this.lRSSI50.Location = new Point(284, 233);
            this.lRSSI50.Name = "lRSSI50";
            this.lRSSI50.Size = new Size(22, 13);
            this.lRSSI50.TabIndex = 16;
            this.lRSSI50.Text = "-50";
            this.lRSSI50.TextAlign = ContentAlignment.TopCenter;
            //
            // lRSSI40
            //
            this.lRSSI40.AutoSize = true;
            this.lRSSI40.ForeColor = Color.DimGray;
            this.lRSSI40.Location = new Point(312, 233);
            this.lRSSI40.Name = "lRSSI40";
            this.lRSSI40.Size = new Size(22, 13);
            this.lRSSI40.TabIndex = 17;
            this.lRSSI40.Text = "-40";
            this.lRSSI40.TextAlign = ContentAlignment.TopCenter;
            //
            // lRSSI30
            //
            this.lRSSI30.AutoSize = true;
            this.lRSSI30.ForeColor = Color.DimGray;
            this.lRSSI30.Location = new Point(341, 233);
            this.lRSSI30.Name = "lRSSI30";
            this.lRSSI30.Size = new Size(22, 13);
            this.lRSSI30.TabIndex = 18;
            this.lRSSI30.Text = "-30";
            this.lRSSI30.TextAlign = ContentAlignment.TopCenter;
            //
            // lAdjustmentRange
            //
            this.lAdjustmentRange.AutoSize = true;
            this.lAdjustmentRange.Location = new Point(74, 181);
            this.lAdjustmentRange.Name = "lAdjustmentRange";
            this.lAdjustmentRange.Size = new Size(92, 13);
            this.lAdjustmentRange.TabIndex = 20;
            this.lAdjustmentRange.Text = "Adjustment range:";
            this.lAdjustmentRange.TextAlign = ContentAlignment.TopRight;
            //
            // cbAdjustmentRange
            //
            this.cbAdjustmentRange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAdjustmentRange.FormattingEnabled = true;
            this.cbAdjustmentRange.Location = new Point(172, 178);
            this.cbAdjustmentRange.Name = "cbAdjustmentRange";
            this.cbAdjustmentRange.Size = new Size(226, 21);
            this.cbAdjustmentRange.TabIndex = 19;
            //
            // btDefaultValues
            //
            this.btDefaultValues.Location = new Point(358, 306);
            this.btDefaultValues.Name = "btDefaultValues";
            this.btDefaultValues.Size = new Size(103, 38);
            this.btDefaultValues.TabIndex = 60;
            this.btDefaultValues.Text = "Default Values";
            this.btDefaultValues.UseVisualStyleBackColor = true;
            this.btDefaultValues.Click += new EventHandler(this.btDefaultValues_Click);
            //
            // tbKey
            //
            this.tbKey.Location = new Point(172, 152);
            this.tbKey.Name = "tbKey";
            this.tbKey.Size = new Size(226, 20);
            this.tbKey.TabIndex = 61;
            //
            // lKey
            //
            this.lKey.AutoSize = true;
            this.lKey.Location = new Point(68, 155);
            this.lKey.Name = "lKey";
            this.lKey.Size = new Size(98, 13);
            this.lKey.TabIndex = 62;
            this.lKey.Text = "Authentication key:";
            this.lKey.TextAlign = ContentAlignment.TopRight;
            //
            // hKey
            //
            this.hKey.AutoSize = true;
            this.hKey.Location = new Point(404, 155);
            this.hKey.Name = "hKey";
            this.hKey.Size = new Size(73, 13);
            this.hKey.TabIndex = 65;
            this.hKey.Text = "(16 hex bytes)";
            this.hKey.TextAlign = ContentAlignment.TopRight;
            //
            // SheetDataSourceBLE
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.hKey);
            this.Controls.Add(this.lKey);
            this.Controls.Add(this.tbKey);
            this.Controls.Add(this.btDefaultValues);
            this.Controls.Add(this.lAdjustmentRange);
            this.Controls.Add(this.cbAdjustmentRange);
            this.Controls.Add(this.lRSSI30);
            this.Controls.Add(this.lRSSI40);
            this.Controls.Add(this.lRSSI50);
            this.Controls.Add(this.lRSSI60);
            this.Controls.Add(this.lRSSI70);
            this.Controls.Add(this.lRSSI80);
            this.Controls.Add(this.lRSSI90);
            this.Controls.Add(this.lRSSI);
            this.Controls.Add(this.lRSSIValue);
            this.Controls.Add(this.rbRSSI);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbBitCount);
            this.Name = "SheetDataSourceBLE";
            this.Size = new Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(this.rbRSSI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
