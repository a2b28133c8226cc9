/*
 * Edits and persists the OSDP reader settings of a project, and turns them into C source. The
 * constructor fills each combo box with its allowed item objects. SetDefault or Deserialize then
 * picks selections through SelectItem, which finds an item by equality with a newly built
 * instance. Serialize writes the selections in a fixed order, and Deserialize reads them back in
 * that order, skipping fields that older file versions lack. GenerateGlobalVariables and
 * GenerateActions read the same controls, and the Tag objects of the two list views, to emit C
 * source, so every combo needs a selection before they run.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    /// <summary>
    /// A user control whose only state is its child controls, plus the OSDPLEDMapping and
    /// OSDPEventHandler objects held in list view item Tags.
    /// </summary>
    public class SheetOSDP : UserControl
    {
        /// <summary>
        /// The owning project form. It supplies the logger, and GenerateGlobalVariables reads the
        /// config-card and upgrade-card check boxes of its options sheet.
        /// </summary>
        FormProject fProject;
        /// <summary>
        /// A copy of the project logger, taken in the constructor. Missing selections and lookup
        /// misses are reported here instead of being thrown.
        /// </summary>
        Logger      Log;
        /// <summary>
        /// Designer container that Dispose releases; nothing in this control assigns it, so it
        /// stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lTamperGPIO;
        private System.Windows.Forms.CheckBox ckTamperActiveHigh;
        private System.Windows.Forms.NumericUpDown udTamperGPIO;
        private System.Windows.Forms.NumericUpDown udTXGPIO;
        private System.Windows.Forms.Label lTXGPIO;
        private System.Windows.Forms.TabPage tpEvents;
        private System.Windows.Forms.Label lEvent;
        private System.Windows.Forms.Button btEditEventHandler;
        private System.Windows.Forms.Button btAddEventHandler;
        private System.Windows.Forms.Button btDeleteEventHandler;
        private System.Windows.Forms.Button btMoveDownEventHandler;
        private System.Windows.Forms.Button btMoveUpEventHandler;
        private System.Windows.Forms.ListView lvEvents;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TabPage tpLEDs;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Label lMapping;
        private System.Windows.Forms.Label lAddressMode;
        private System.Windows.Forms.RadioButton rbAddressingColor;
        private System.Windows.Forms.RadioButton rbAddressingID;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btMoveDown;
        private System.Windows.Forms.Button btMoveUp;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpSecustos;
        private System.Windows.Forms.PictureBox pbSecustos;
        private System.Windows.Forms.TabPage tpPalon;
        private System.Windows.Forms.PictureBox pbPalonLight;
        private System.Windows.Forms.TabPage tpLight;
        private System.Windows.Forms.PictureBox pbpalon;
        private System.Windows.Forms.ListView lvLEDMapping;
        private System.Windows.Forms.ColumnHeader chID;
        private System.Windows.Forms.ColumnHeader chColor;
        private System.Windows.Forms.ColumnHeader chPhysicalLEDs;
        private System.Windows.Forms.Label lIPELEDNum;
        private System.Windows.Forms.Label lTamperType;
        private System.Windows.Forms.Label lChannel;
        private System.Windows.Forms.Label lLEDType;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.Label lHex3;
        private System.Windows.Forms.ComboBox cbSecurity;
        private System.Windows.Forms.Label lMasterkey;
        private System.Windows.Forms.ComboBox cbMasterkey;
        private System.Windows.Forms.Label lHex1;
        private System.Windows.Forms.Label lSCBK_D;
        private System.Windows.Forms.ComboBox cbSCBK_D;
        private System.Windows.Forms.Label lHex2;
        private System.Windows.Forms.Label lSCBK;
        private System.Windows.Forms.ComboBox cbSCBK;
        private System.Windows.Forms.Label lSecurity;
        private System.Windows.Forms.TabPage tpProperties;
        private System.Windows.Forms.Panel pProperties;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckParameterizationTamperNeeded;
        private System.Windows.Forms.CheckBox ckBLOnKey;
        private System.Windows.Forms.Label lUpdateTimeout;
        public System.Windows.Forms.ComboBox cbParameterizationTimeout;
        private System.Windows.Forms.Label lSecureCompatibility;
        private System.Windows.Forms.Label lHostInterface;
        public System.Windows.Forms.ComboBox cbHostInterface;
        private System.Windows.Forms.Label lBrightSensitivity;
        public System.Windows.Forms.ComboBox cbBrightSensitivity;
        private System.Windows.Forms.CheckBox ckBLOnTag;
        private System.Windows.Forms.CheckBox ckBLOnProx;
        public System.Windows.Forms.ComboBox cbBrightnessControl;
        private System.Windows.Forms.Label lBrightnessControl;
        private System.Windows.Forms.Label lMisc;
        private System.Windows.Forms.Label lBeeper;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lOSDPProtocolOptions;
        private System.Windows.Forms.CheckBox ckPlainCOMSET;
        private System.Windows.Forms.CheckBox ckPlainID;
        private System.Windows.Forms.CheckBox ckPlainCAP;
        private System.Windows.Forms.CheckBox ckPlainNAK;
        private System.Windows.Forms.Label lKeypadMode;
        private System.Windows.Forms.Label lFormatKeypadData;
        private System.Windows.Forms.Label lTagSearchMode;
        private System.Windows.Forms.Label lKeypadBacklightOption;
        private System.Windows.Forms.Label lKeypad;
        private System.Windows.Forms.Label lProxSensitivity;
        private System.Windows.Forms.Label lKeypadTimeout;
        private System.Windows.Forms.Label lBrightnessHigh;
        private System.Windows.Forms.Label lBrightnessLow;
        private System.Windows.Forms.Label lBeeperVolume;
        public System.Windows.Forms.ComboBox cbBeeperFrequency;
        public System.Windows.Forms.ComboBox cbFormatKeypadData;
        public System.Windows.Forms.ComboBox cbKeypadMode;
        public System.Windows.Forms.ComboBox cbTagSearchMode;
        public System.Windows.Forms.ComboBox cbKeypadTimeout;
        public System.Windows.Forms.ComboBox cbProxSensitivity;
        public System.Windows.Forms.ComboBox cbBrightnessHigh;
        public System.Windows.Forms.ComboBox cbBrightnessLow;
        private System.Windows.Forms.Label lTermination;
        private System.Windows.Forms.Label lBeeperFrequency;
        public System.Windows.Forms.ComboBox cbTermination;
        public System.Windows.Forms.ComboBox cbBeeperVolume;
        private System.Windows.Forms.ComboBox cbTamperEnabled;
        public System.Windows.Forms.ComboBox cbFormatCardData;
        private System.Windows.Forms.Label lAddress;
        private System.Windows.Forms.Label lFormatCardData;
        private System.Windows.Forms.Label lTagTimeout;
        private System.Windows.Forms.Label lBias;
        public System.Windows.Forms.ComboBox cbTagTimeout;
        private System.Windows.Forms.ComboBox cbDataRate;
        private System.Windows.Forms.Label lBaudRate;
        private System.Windows.Forms.ComboBox cbBias;
        private System.Windows.Forms.ComboBox cbAddress;
        private System.Windows.Forms.Label lTamper;
        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.Label lKeyboardSensitivity;
        private System.Windows.Forms.CheckBox ckBrightnessControlEnabled;
        private System.Windows.Forms.CheckBox ckKeypadTimeoutEnabled;
        private System.Windows.Forms.CheckBox ckBrightnessHighEnabled;
        private System.Windows.Forms.CheckBox ckBrightnessLowEnabled;
        private System.Windows.Forms.CheckBox ckKeypadModeEnabled;
        private System.Windows.Forms.CheckBox ckBeeperVolumeEnabled;
        private System.Windows.Forms.CheckBox ckBeeperFrequencyEnabled;
        private System.Windows.Forms.CheckBox ckBiasEnabled;
        private System.Windows.Forms.CheckBox ckTerminationEnabled;
        private System.Windows.Forms.CheckBox ckDataRateEnabled;
        private System.Windows.Forms.CheckBox ckAddressEnabled;
        private System.Windows.Forms.CheckBox ckBrightSensitivityEnabled;
        private System.Windows.Forms.CheckBox ckProxSensitivityEnabled;
        private System.Windows.Forms.CheckBox ckKeyboardSensitivityEnabled;
        private System.Windows.Forms.Label lDiagnosticOutput;
        private System.Windows.Forms.CheckBox ckDiagnosticOutputEnabled;
        public System.Windows.Forms.ComboBox cbDiagnosticOutput;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckTagSearchModeEnabled;
        private System.Windows.Forms.CheckBox ckTamperEnabledEnabled;
        /// <summary>
        /// Integer slider with range -6 to 6, set in InitializeComponent. Its raw value is saved
        /// and emitted as KeyboardSensitivity.
        /// </summary>
        private System.Windows.Forms.TrackBar tbrKeyboardSensitivity;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Label that shows the slider value; tbrKeyboardSensitivity_ValueChanged keeps it up to
        /// date.
        /// </summary>
        private System.Windows.Forms.Label vKeyboardSensitivity;

        /// <summary>
        /// Builds the controls, then fills every choice list. Selections are not made here;
        /// SetDefault or Deserialize must follow before Serialize or code generation can run.
        /// </summary>
        public SheetOSDP(FormProject fProject)
        {
            // Has to come first, because every control field is null until the designer code
            // creates it.
            InitializeComponent();
            this.fProject = fProject;
            Log           = fProject.Log;

            // The -1 entry goes first, followed by addresses 0 through 127, which gives 129
            // entries. SetItem with Wanted and Append both true adds an item at the end only if an
            // equal one is not already there.
            SetItem(cbAddress, new OSDPAddressItem(-1), true, true);
            for (int i = 0; i <= 127; i++) { SetItem(cbAddress, new OSDPAddressItem(i), true, true); }

            // As with the address list, a -1 entry comes before the real rates 9600, 19200 and
            // 38400.
            SetItem(cbDataRate, new OSDPDataRateItem(-1),      true, true);
            SetItem(cbDataRate, new OSDPDataRateItem(9600),    true, true);
            SetItem(cbDataRate, new OSDPDataRateItem(19200),   true, true);
            SetItem(cbDataRate, new OSDPDataRateItem(38400),   true, true);

            SetItem(cbTermination, new OSDPOnOffItem(false), true, true);
            SetItem(cbTermination, new OSDPOnOffItem(true),  true, true);

            SetItem(cbBias, new OSDPBiasTypeItem(-1),         true, true);
            SetItem(cbBias, new OSDPBiasTypeItem(0),          true, true);
            SetItem(cbBias, new OSDPBiasTypeItem(1),          true, true);

            SetItem(cbBeeperFrequency, new OSDPBeeperFrequencyItem(2057),  true, true);
            SetItem(cbBeeperFrequency, new OSDPBeeperFrequencyItem(2400),  true, true);

            // Steps of 10 from 0 to 100 give eleven percent entries. The same loop is used for the
            // brightness and sensitivity lists below.
            for (int i = 0; i <= 100; i += 10) { SetItem(cbBeeperVolume, new OSDPPercentItem(i), true, true); }

            // Items.Add here has no duplicate check, unlike SetItem. This is harmless because each
            // value is added once.
            cbKeypadMode.Items.Add(new OSDPKeypadOperatingModeItem(0));
            cbKeypadMode.Items.Add(new OSDPKeypadOperatingModeItem(1));

            for (int i = 0; i <= 100; i += 10) { SetItem(cbBrightnessLow,  new OSDPPercentItem(i), true, true); }
            for (int i = 0; i <= 100; i += 10) { SetItem(cbBrightnessHigh, new OSDPPercentItem(i), true, true); }

            SetItem(cbKeypadTimeout, new TimeoutValue(5000),  true, true);
            SetItem(cbKeypadTimeout, new TimeoutValue(10000), true, true);
            SetItem(cbKeypadTimeout, new TimeoutValue(15000), true, true);
            SetItem(cbKeypadTimeout, new TimeoutValue(20000), true, true);
            SetItem(cbKeypadTimeout, new TimeoutValue(25000), true, true);
            SetItem(cbKeypadTimeout, new TimeoutValue(30000), true, true);

            SetItem(cbBrightnessControl, new OSDPOnOffItem(false), true, true);
            SetItem(cbBrightnessControl, new OSDPOnOffItem(true),  true, true);

            // Entries run from 0 up to UInt32.MaxValue. Serialize writes this one setting with
            // WriteUInt, so the largest entry survives a save and load.
            SetItem(cbParameterizationTimeout, new OSDPParameterizationTimeoutItem(0),      true, true);
            SetItem(cbParameterizationTimeout, new OSDPParameterizationTimeoutItem(10000),  true, true);
            SetItem(cbParameterizationTimeout, new OSDPParameterizationTimeoutItem(30000),  true, true);
            SetItem(cbParameterizationTimeout, new OSDPParameterizationTimeoutItem(60000),  true, true);
            SetItem(cbParameterizationTimeout, new OSDPParameterizationTimeoutItem(120000), true, true);
            SetItem(cbParameterizationTimeout, new OSDPParameterizationTimeoutItem(300000), true, true);
            SetItem(cbParameterizationTimeout, new OSDPParameterizationTimeoutItem(UInt32.MaxValue), true, true);

            // The card timeout choices run from 1000 to 5000. The old-format branch of Deserialize
            // finds a loaded value by its display text among these entries.
            cbTagTimeout.Items.Add(new TimeoutValue(1000));
            cbTagTimeout.Items.Add(new TimeoutValue(2000));
            cbTagTimeout.Items.Add(new TimeoutValue(3000));
            cbTagTimeout.Items.Add(new TimeoutValue(4000));
            cbTagTimeout.Items.Add(new TimeoutValue(5000));

            for (int i = 0; i <= 100; i += 10) { SetItem(cbProxSensitivity,   new OSDPPercentItem(i), true, true); }
            for (int i = 0; i <= 100; i += 10) { SetItem(cbBrightSensitivity, new OSDPPercentItem(i), true, true); }

            SetItem(cbTagSearchMode, new OSDPTriggerItem(false), true, true);
            SetItem(cbTagSearchMode, new OSDPTriggerItem(true),  true, true);

            // Tamper modes 0, 1 and 2. The old-format loader builds one of these values from two
            // booleans.
            cbTamperEnabled.Items.Add(new OSDPTamperModeItem(0));
            cbTamperEnabled.Items.Add(new OSDPTamperModeItem(1));
            cbTamperEnabled.Items.Add(new OSDPTamperModeItem(2));

            SetItem(cbHostInterface, new OSDPHostChannelItem(0), true, true);
            SetItem(cbHostInterface, new OSDPHostChannelItem(1), true, true);
            SetItem(cbHostInterface, new OSDPHostChannelItem(2), true, true);

            cbDiagnosticOutput.Items.Add(new OSDPOnOffItem(false));
            cbDiagnosticOutput.Items.Add(new OSDPOnOffItem(true));

            cbFormatCardData.Items.Add(new OSDPCardDataModeItem(0));
            cbFormatCardData.Items.Add(new OSDPCardDataModeItem(1));

            cbFormatKeypadData.Items.Add(new OSDPKeypadReportOptionItem(0));
            cbFormatKeypadData.Items.Add(new OSDPKeypadReportOptionItem(1));
            cbFormatKeypadData.Items.Add(new OSDPKeypadReportOptionItem(2));

            // Six security modes. cbSecurity_SelectedIndexChanged enables the key boxes according
            // to the selected value.
            cbSecurity.Items.Add(new OSDPSecurityModeItem(0));
            cbSecurity.Items.Add(new OSDPSecurityModeItem(1));
            cbSecurity.Items.Add(new OSDPSecurityModeItem(2));
            cbSecurity.Items.Add(new OSDPSecurityModeItem(3));
            cbSecurity.Items.Add(new OSDPSecurityModeItem(4));
            cbSecurity.Items.Add(new OSDPSecurityModeItem(5));

            // Preset key strings in the space-separated hex form that GenerateGlobalVariables
            // parses into 16 bytes. The key boxes accept typed text, so these are only
            // suggestions.
            cbSCBK_D.Items.Add("00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00");
            cbSCBK_D.Items.Add("30 31 32 33 34 35 36 37 38 39 3A 3B 3C 3D 3E 3F");
            cbSCBK_D.Items.Add("D4 1D 8C D9 8F 00 B2 04 E9 80 09 98 EC F8 42 7E");
            cbSCBK.Items.Add("00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00");
            cbSCBK.Items.Add("30 31 32 33 34 35 36 37 38 39 3A 3B 3C 3D 3E 3F");
            cbSCBK.Items.Add("D4 1D 8C D9 8F 00 B2 04 E9 80 09 98 EC F8 42 7E");
            cbMasterkey.Items.Add("00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00");
            cbMasterkey.Items.Add("30 31 32 33 34 35 36 37 38 39 3A 3B 3C 3D 3E 3F");
            cbMasterkey.Items.Add("D4 1D 8C D9 8F 00 B2 04 E9 80 09 98 EC F8 42 7E");
        }

        /// <summary>
        /// Sets every control to a default configuration. It adds one LED mapping and a list of
        /// event handlers without clearing either list first, so callers other than Deserialize
        /// should use it only on a fresh control.
        /// </summary>
        public void SetDefault()
        {
            // SelectItem writes a log line and keeps the old selection if no equal item exists in
            // the list.
            SelectItem(cbAddress,              new OSDPAddressItem(1));
            ckAddressEnabled.Checked = true;
            SelectItem(cbDataRate,             new OSDPDataRateItem(9600));
            ckDataRateEnabled.Checked = true;
            SelectItem(cbTermination,          new OSDPOnOffItem(true));
            ckTerminationEnabled.Checked = true;          
            SelectItem(cbBias,                 new OSDPBiasTypeItem(0));
            ckBiasEnabled.Checked = false;                
            SelectItem(cbBeeperFrequency,      new OSDPBeeperFrequencyItem(2400));
            ckBeeperFrequencyEnabled.Checked = false;     
            SelectItem(cbBeeperVolume,         new OSDPPercentItem(50));
            ckBeeperVolumeEnabled.Checked = true;         
            SelectItem(cbKeypadMode,           new OSDPKeypadOperatingModeItem(1));
            ckKeypadModeEnabled.Checked = false;          
            SelectItem(cbBrightnessLow,        new OSDPPercentItem(50));
            ckBrightnessLowEnabled.Checked = false;       
            SelectItem(cbBrightnessHigh,       new OSDPPercentItem(0));
            ckBrightnessHighEnabled.Checked = false;      
            SelectItem(cbKeypadTimeout,        new TimeoutValue(30000));
            ckKeypadTimeoutEnabled.Checked = false;       
            SelectItem(cbBrightnessControl,    new OSDPOnOffItem(false));
            ckBrightnessControlEnabled.Checked = false; 
            ckBLOnProx.Checked = true;            
            ckBLOnTag.Checked = true;             
            ckBLOnKey.Checked = true;
            // Zero is the middle of the -6 to 6 range, the position labelled "standard".
            tbrKeyboardSensitivity.Value = 0;
            ckKeyboardSensitivityEnabled.Checked = false;
            SelectItem(cbParameterizationTimeout, new OSDPParameterizationTimeoutItem(0));
            ckParameterizationTamperNeeded.Checked = false;
            SelectItem(cbTagTimeout,           new TimeoutValue(2000));
            SelectItem(cbProxSensitivity,      new OSDPPercentItem(40));   
            ckProxSensitivityEnabled.Checked = false; 
            SelectItem(cbBrightSensitivity,    new OSDPPercentItem(70));   
            ckBrightSensitivityEnabled.Checked = false;
            SelectItem(cbTagSearchMode,        new OSDPTriggerItem(false));
            ckTagSearchModeEnabled.Checked = false;   
            SelectItem(cbTamperEnabled,        new OSDPTamperModeItem(1));
            ckTamperEnabledEnabled.Checked = false;   
            SelectItem(cbHostInterface,        new OSDPHostChannelItem(1));
            SelectItem(cbDiagnosticOutput,     new OSDPOnOffItem(false));
            ckDiagnosticOutputEnabled.Checked = false;
            SelectItem(cbFormatCardData,       new OSDPCardDataModeItem(0));
            SelectItem(cbFormatKeypadData,     new OSDPKeypadReportOptionItem(2));

            // The defaults for the four plain-message flags depend on a global settings flag. Only
            // the NAK flag is false in both branches.
            if (Settings.IsSiPass)
            {
                ckPlainNAK.Checked = false;
                ckPlainCAP.Checked = true;
                ckPlainID.Checked = true;
                ckPlainCOMSET.Checked = true;
            }
            else 
            {
                ckPlainNAK.Checked = false;
                ckPlainCAP.Checked = false;
                ckPlainID.Checked = false;
                ckPlainCOMSET.Checked = false;
            }
            // If the index changes, selecting mode 0 raises cbSecurity_SelectedIndexChanged, which
            // leaves all three key boxes disabled.
            SelectItem(cbSecurity,             new OSDPSecurityModeItem(0));

            // One default mapping with ID 0, colour -1 and physical mask 1. The ID passed here is
            // the list position, as in every other call to this overload.
            lvLEDMapping.Items.Add(GetListViewItem(0 ,new OSDPLEDMapping(new OSDPColor(-1), new OSDPPhysicalLEDMask(1))));
            rbAddressingID.Checked = true;

            // Default handlers, grouped by event number. The order of items within one event
            // number is the order GenerateActions emits their code.
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(1), new OSDPActionLEDBlink(0, 3, 0, 5, 5))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(1), new OSDPActionBeep(1, 1, 1))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(4), new OSDPActionLEDOn(0, 2))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(4), new OSDPActionBeep(1, 2, 1))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(5), new OSDPActionLEDOff(0))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(6), new OSDPActionLEDOn(0, 4))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(6), new OSDPActionBeep(1, 3, 1))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(7), new OSDPActionLEDBlink(0, 4, 0, 5, 5))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(7), new OSDPActionBeep(1, 1, 1))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(9), new OSDPActionLEDBlink(0, 1, 4, 2, 5))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(10), new OSDPActionBeep(1, 1, 0))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(11), new OSDPActionBeep(1, 1, 0))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(13), new OSDPActionLEDBlink(0, 2, 0, 5, 5))));
            lvEvents.Items.Add(GetListViewItem(new OSDPEventHandler(new OSDPEvent(14), new OSDPActionLEDBlink(0, 5, 0, 5, 5))));

            // Applies the keypad-mode rule explicitly, so the format combos are correctly enabled
            // even if selecting the keypad mode did not change the index and so raised no event.
            UpdateControls();
        }

        /// <summary>
        /// Enables the format combos according to keypad mode. Mode 0 allows only the card-data
        /// format and mode 1 allows both. Any other value leaves both enable states as they were.
        /// </summary>
        private void UpdateControls()
        {
            if (cbKeypadMode.SelectedItem != null)
            {
                switch (((OSDPKeypadOperatingModeItem)cbKeypadMode.SelectedItem).Value)
                {
                    case 0:
                        cbFormatCardData.Enabled = true;
                        cbFormatKeypadData.Enabled = false;
                        break;
                    case 1:
                        cbFormatCardData.Enabled = true;
                        cbFormatKeypadData.Enabled = true;
                        break;
                }
            }
            else
            {
                // The keypad mode has no selection, for example when a loaded value was not in the
                // list. The enable states are left unchanged.
                Log.WriteLine("Warning: No keypad mod selected");
            }
        }

        private void cbKeypadMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Writes every setting inside an "OSDP" structure, each value followed by its enabled
        /// flag. This order is the version 52 and later layout that Deserialize reads. A combo
        /// without a selection makes its cast yield null, and the following .Value throws.
        /// </summary>
        public void Serialize(ProjectWriter bw)
        {
            bw.DescendStructure("OSDP");
            bw.WriteInt(((OSDPAddressItem)cbAddress.SelectedItem).Value, "Address");
            bw.WriteBool(ckAddressEnabled.Checked, "AddressEnabled");
            bw.WriteInt(((OSDPDataRateItem)cbDataRate.SelectedItem).Value, "DataRate");
            bw.WriteBool(ckDataRateEnabled.Checked, "DataRateEnabled");
            bw.WriteBool(((OSDPOnOffItem)cbTermination.SelectedItem).Value, "Termination");
            bw.WriteBool(ckTerminationEnabled.Checked, "TerminationEnabled");
            bw.WriteInt(((OSDPBiasTypeItem)cbBias.SelectedItem).Value, "Bias");
            bw.WriteBool(ckBiasEnabled.Checked, "BiasEnabled");
            bw.WriteInt(((OSDPBeeperFrequencyItem)cbBeeperFrequency.SelectedItem).Value, "BeeperFrequency");
            bw.WriteBool(ckBeeperFrequencyEnabled.Checked, "BeeperFrequencyEnabled");
            bw.WriteInt(((OSDPPercentItem)cbBeeperVolume.SelectedItem).Value, "BeeperVolume");
            bw.WriteBool(ckBeeperVolumeEnabled.Checked, "BeeperVolumeEnabled");
            bw.WriteInt(((OSDPKeypadOperatingModeItem)cbKeypadMode.SelectedItem).Value, "KeypadMode");
            bw.WriteBool(ckKeypadModeEnabled.Checked, "KeypadModeEnabled");
            bw.WriteInt(((OSDPPercentItem)cbBrightnessLow.SelectedItem).Value, "BrightnessLow");
            bw.WriteBool(ckBrightnessLowEnabled.Checked, "BrightnessLowEnabled");
            bw.WriteInt(((OSDPPercentItem)cbBrightnessHigh.SelectedItem).Value, "BrightnessHigh");
            bw.WriteBool(ckBrightnessHighEnabled.Checked, "BrightnessHighEnabled");
            bw.WriteInt(((TimeoutValue)cbKeypadTimeout.SelectedItem).Value, "KeypadTimeout");
            bw.WriteBool(ckKeypadTimeoutEnabled.Checked, "KeypadTimeoutEnabled");
            bw.WriteBool(((OSDPOnOffItem)cbBrightnessControl.SelectedItem).Value, "BrightnessControl");
            bw.WriteBool(ckBrightnessControlEnabled.Checked, "BrightnessControlEnabled");
            bw.WriteBool(ckBLOnProx.Checked, "BLOnProx");
            bw.WriteBool(ckBLOnTag.Checked, "BLOnTag");
            bw.WriteBool(ckBLOnKey.Checked, "BLOnKey");
            bw.WriteInt(tbrKeyboardSensitivity.Value, "KeyboardSensitivity");
            bw.WriteBool(ckKeyboardSensitivityEnabled.Checked, "KeyboardSensitivityEnabled");
            bw.WriteInt(((OSDPPercentItem)cbProxSensitivity.SelectedItem).Value, "ProxSensitivity");
            bw.WriteBool(ckProxSensitivityEnabled.Checked, "ProxSensitivityEnabled");
            bw.WriteInt(((OSDPPercentItem)cbBrightSensitivity.SelectedItem).Value, "BrightSensitivity");
            bw.WriteBool(ckBrightSensitivityEnabled.Checked, "BrightSensitivityEnabled");
            bw.WriteBool(((OSDPTriggerItem)cbTagSearchMode.SelectedItem).Value, "TagSearchMode");
            bw.WriteBool(ckTagSearchModeEnabled.Checked, "TagSearchModeEnabled");
            bw.WriteInt(((OSDPTamperModeItem)cbTamperEnabled.SelectedItem).Value, "TamperMode");
            bw.WriteBool(ckTamperEnabledEnabled.Checked, "TamperEnabledEnabled");
            bw.WriteInt(((TimeoutValue)cbTagTimeout.SelectedItem).Value, "CardTimeout");
            bw.WriteInt(((OSDPHostChannelItem)cbHostInterface.SelectedItem).Value, "HostInterface");
            // This is the only unsigned field, which lets the UInt32.MaxValue timeout entry
            // survive a save and load.
            bw.WriteUInt(((OSDPParameterizationTimeoutItem)cbParameterizationTimeout.SelectedItem).Value, "UpdateTimeout");
            bw.WriteBool(ckParameterizationTamperNeeded.Checked, "ParameterizationTamperNeeded");
            bw.WriteBool(((OSDPOnOffItem)cbDiagnosticOutput.SelectedItem).Value, "DiagnosticOutput");
            bw.WriteBool(ckDiagnosticOutputEnabled.Checked, "DiagnosticOutputEnabled");
            bw.WriteInt(((OSDPKeypadReportOptionItem)cbFormatKeypadData.SelectedItem).Value, "FormatKeypadData");
            bw.WriteInt(((OSDPCardDataModeItem)cbFormatCardData.SelectedItem).Value, "DataMode");
            bw.WriteBool(ckPlainNAK.Checked, "PlainNAK");
            bw.WriteBool(ckPlainCAP.Checked, "PlainCAP");
            bw.WriteBool(ckPlainID.Checked, "PlainID");
            bw.WriteBool(ckPlainCOMSET.Checked, "PlainCOMSET");
            bw.WriteInt(((OSDPSecurityModeItem)cbSecurity.SelectedItem).Value, "SecurityMode");
            // Key text is written as typed, even when the box is disabled for the current security
            // mode.
            bw.WriteString(cbSCBK_D.Text, "SCBK_D");
            bw.WriteString(cbSCBK.Text, "SCBK");
            bw.WriteString(cbMasterkey.Text, "Masterkey");
            // A count comes before the entries so the reader knows how many mappings follow. Each
            // mapping writes its own fields.
            bw.WriteInt(lvLEDMapping.Items.Count, "LEDMappingCount");
            for (int i = 0; i < lvLEDMapping.Items.Count; i++)
            {
                ((OSDPLEDMapping)lvLEDMapping.Items[i].Tag).Serialize(bw);
            }
            // 0 means ID addressing and 1 means colour addressing. Deserialize treats any nonzero
            // value as colour.
            bw.WriteInt(rbAddressingID.Checked ? 0 : 1, "LEDAddressingMode");
            bw.WriteInt(lvEvents.Items.Count, "LocalEventCount");
            for (int i = 0; i < lvEvents.Items.Count; i++)
            {
                ((OSDPEventHandler)lvEvents.Items[i].Tag).Serialize(bw);
            }
            // Closes the structure opened by DescendStructure at the top.
            bw.AscendStructure();
        }

        /// <summary>
        /// Loads the settings. SetDefault runs first, so any field a given file version does not
        /// contain keeps its default value.
        /// </summary>
        public void Deserialize(ProjectReader pr)
        {
            SetDefault();

            // Files of version 35 or lower use an older positional layout. Each value must be read
            // in turn to move past it, even when there is nothing new to store it in.
            if (pr.FileVersion <= 35)
            {
                // Values of the old format without a replacement
                pr.ReadInt();
                pr.ReadBool();
                pr.ReadBool();
                pr.ReadInt();
                pr.ReadBool();
                pr.ReadInt();
                pr.ReadInt();
                pr.ReadInt();
                pr.ReadInt();
                pr.ReadInt();
                bool TamperEnabled = pr.ReadBool();
                bool TamperActiveHigh = pr.ReadBool();
                Int32 DataRate = pr.ReadInt();
                pr.ReadInt();
                Int32 Address = pr.ReadInt();
                pr.ReadBool();
                pr.ReadBool();
                pr.ReadBool();
                Int32 Bias = pr.ReadInt();
                bool SecureChannel = pr.ReadBool();
                bool UseMasterkey = pr.ReadBool();
                string Key = pr.ReadNullableString();
                Int32 TagTimeout = pr.ReadInt();
                // Old values are matched by display text. If FindStringExact finds no match it
                // returns -1, and setting SelectedIndex to -1 clears the selection.
                cbAddress.SelectedIndex = cbAddress.FindStringExact(new OSDPAddressItem(Address).ToString());
                cbDataRate.SelectedIndex = cbDataRate.FindStringExact(new OSDPDataRateItem(DataRate).ToString());
                cbBias.SelectedIndex = cbBias.FindStringExact(new OSDPBiasTypeItem(Bias).ToString());
                // Two old booleans become one tamper mode. Enabled and active high gives 2,
                // enabled and active low gives 1, and disabled gives 0.
                int tm = TamperEnabled ? (TamperActiveHigh ? 2 : 1) : 0;
                cbTamperEnabled.SelectedIndex = cbTamperEnabled.FindStringExact(new OSDPTamperModeItem(tm).ToString());
                cbTagTimeout.SelectedIndex = cbTagTimeout.FindStringExact(new TimeoutValue(TagTimeout).ToString());
                // Old files always get card data mode 1, whatever the default is.
                cbFormatCardData.SelectedIndex = cbFormatCardData.FindStringExact(new OSDPCardDataModeItem(1).ToString());
                // Secure channel with a master key gives mode 5, secure channel without one gives
                // 1, and no secure channel gives 0. The single stored key is then placed in the
                // box that mode uses.
                int sm = SecureChannel ? (UseMasterkey ? 5 : 1) : 0;
                cbSecurity.SelectedIndex = cbSecurity.FindStringExact(new OSDPSecurityModeItem(sm).ToString());
                if (sm == 1)
                { 
                    cbSCBK.Text = Key == null ? "" : Key; 
                }
                else if (sm == 5)
                {
                    cbMasterkey.Text = Key == null ? "" : Key;
                }
                fProject.Log.WriteLine();
                fProject.Log.WriteLine("Attention:");
                fProject.Log.WriteLine("An old file format was detected. OSDP settings have been adapted to new dialog.");
                fProject.Log.WriteLine("Please check the new settings.");
                // The old layout holds no LED mappings or event handlers, so those lists keep the
                // entries that SetDefault added.
                return;
            }

            SelectItem(cbAddress,                 new OSDPAddressItem(pr.ReadInt()));
            // Each enabled flag is read with version 52 and a fallback value. Serialize writes
            // these flags directly after their values.
            ckAddressEnabled.Checked = pr.ReadBool(52, true);
            SelectItem(cbDataRate,                new OSDPDataRateItem(pr.ReadInt()));
            ckDataRateEnabled.Checked = pr.ReadBool(52, true);
            // Termination exists only from version 40 onward. Older files keep the default from
            // SetDefault.
            if (pr.FileVersion >= 40)
            { 
                SelectItem(cbTermination, new OSDPOnOffItem(pr.ReadBool()));
                ckTerminationEnabled.Checked = pr.ReadBool(52, true);
            }
            SelectItem(cbBias,             new OSDPBiasTypeItem(pr.ReadInt()));
            ckBiasEnabled.Checked = pr.ReadBool(52, true);
            // The beeper, keypad, backlight, sensitivity and search-mode fields were all added in
            // version 40, so they are read as one block.
            if (pr.FileVersion >= 40)
            {
                SelectItem(cbBeeperFrequency,  new OSDPBeeperFrequencyItem(pr.ReadInt()));
                ckBeeperFrequencyEnabled.Checked = pr.ReadBool(52, true);
                SelectItem(cbBeeperVolume,     new OSDPPercentItem(pr.ReadInt()));
                ckBeeperVolumeEnabled.Checked = pr.ReadBool(52, true);
                SelectItem(cbKeypadMode,       new OSDPKeypadOperatingModeItem(pr.ReadInt()));
                ckKeypadModeEnabled.Checked = pr.ReadBool(52, true);
                SelectItem(cbBrightnessLow,    new OSDPPercentItem(pr.ReadInt()));
                ckBrightnessLowEnabled.Checked = pr.ReadBool(52, true);
                SelectItem(cbBrightnessHigh,   new OSDPPercentItem(pr.ReadInt()));
                ckBrightnessHighEnabled.Checked = pr.ReadBool(52, true);
                SelectItem(cbKeypadTimeout,    new TimeoutValue(pr.ReadInt()));
                ckKeypadTimeoutEnabled.Checked = pr.ReadBool(52, true);
                SelectItem(cbBrightnessControl, new OSDPOnOffItem(pr.ReadBool()));
                ckBrightnessControlEnabled.Checked = pr.ReadBool(52, true);
                ckBLOnProx.Checked = pr.ReadBool();
                ckBLOnTag.Checked = pr.ReadBool();
                // The key-press backlight trigger follows from version 43 onward.
                if (pr.FileVersion >= 43)
                {
                    ckBLOnKey.Checked = pr.ReadBool();
                }
                if (pr.FileVersion >= 52)
                {
                    int ks = pr.ReadInt();
                    // Setting TrackBar.Value outside its range of -6 to 6 throws
                    // ArgumentOutOfRangeException, so any stored value outside it is reset to 0.
                    // For example, 9 becomes 0.
                    if (ks < -6 || ks > 6) { ks = 0; }
                    tbrKeyboardSensitivity.Value = ks;
                    ckKeyboardSensitivityEnabled.Checked = pr.ReadBool(52, false);
                }
                SelectItem(cbProxSensitivity,   new OSDPPercentItem(pr.ReadInt()));
                ckProxSensitivityEnabled.Checked = pr.ReadBool(52, true);
                SelectItem(cbBrightSensitivity, new OSDPPercentItem(pr.ReadInt()));
                ckBrightSensitivityEnabled.Checked = pr.ReadBool(52, true);
                SelectItem(cbTagSearchMode,     new OSDPTriggerItem(pr.ReadBool()));
                ckTagSearchModeEnabled.Checked = pr.ReadBool(52, true);
            }
            SelectItem(cbTamperEnabled,     new OSDPTamperModeItem(pr.ReadInt()));
            ckTamperEnabledEnabled.Checked = pr.ReadBool(52, true);
            SelectItem(cbTagTimeout,        new TimeoutValue(pr.ReadInt()));
            if (pr.FileVersion >= 40)
            {
                SelectItem(cbHostInterface, new OSDPHostChannelItem(pr.ReadInt()));
            }

            // The parameterization timeout is read as an unsigned integer, matching WriteUInt in
            // Serialize.
            if (pr.FileVersion >= 42)
            {
                SelectItem(cbParameterizationTimeout, new OSDPParameterizationTimeoutItem(pr.ReadUInt()));
            }
            if (pr.FileVersion >= 45)
            {
                ckParameterizationTamperNeeded.Checked = pr.ReadBool() ;
            }
            if (pr.FileVersion >= 52)
            {
                SelectItem(cbDiagnosticOutput,  new OSDPOnOffItem(pr.ReadBool()));
                ckDiagnosticOutputEnabled.Checked = pr.ReadBool(52, false);
            }
            if (pr.FileVersion >= 40)
            {
                SelectItem(cbFormatKeypadData,  new OSDPKeypadReportOptionItem(pr.ReadInt()));
            }
            SelectItem(cbFormatCardData,        new OSDPCardDataModeItem(pr.ReadInt()));
            // Files before version 40 keep the default plain-message flags from SetDefault.
            if (pr.FileVersion >= 40)
            {
                ckPlainNAK.Checked = pr.ReadBool();
                ckPlainCAP.Checked = pr.ReadBool();
                ckPlainID.Checked = pr.ReadBool();
                ckPlainCOMSET.Checked = pr.ReadBool();
            }
            SelectItem(cbSecurity,              new OSDPSecurityModeItem(pr.ReadInt()));
            // Key boxes receive their text regardless of which are enabled. The security selection
            // just above decides what is enabled.
            cbSCBK_D.Text                       = pr.ReadString();
            cbSCBK.Text                         = pr.ReadString();
            cbMasterkey.Text                    = pr.ReadString();
            // Clears the default mapping that SetDefault added, so loaded mappings replace it
            // instead of being appended after it.
            lvLEDMapping.Items.Clear();
            Int32 nLEDMappings = pr.ReadInt();
            for (int i = 0; i < nLEDMappings; i++)
            {
                OSDPLEDMapping LEDMapping = new OSDPLEDMapping(pr);
                // The loop index becomes the displayed ID, so IDs always count up from 0 in list
                // order.
                lvLEDMapping.Items.Add(GetListViewItem(i, LEDMapping));
            }
            // 0 selects ID addressing. Any other value selects colour addressing.
            if (pr.ReadInt() == 0) { rbAddressingID.Checked = true; } else { rbAddressingColor.Checked = true; }
            lvEvents.Items.Clear();
            int LocalEventCount = pr.ReadInt();
            bool InvalidCardStateFound = false;
            for (int i = 0; i < LocalEventCount; i++)
            {
                // Each handler is built from the stream even if it is dropped afterwards, so the
                // reader still moves past its data.
                OSDPEventHandler Handler = new OSDPEventHandler(pr);
                // Handlers for event type 3 are not added to the list. A note is logged once,
                // however many such handlers the file contains.
                if (Handler.Event.Type == 3)
                {
                    if (!InvalidCardStateFound)
                    {
                        Log.WriteLine();
                        Log.WriteLine("Please note:");
                        Log.WriteLine("The event \"card invalid\" is not supported anymore and has been removed from the project.");
                        InvalidCardStateFound = true;
                    }
                }
                else
                {
                    lvEvents.Items.Add(GetListViewItem(Handler));
                }
            }
        }

        /// <summary>
        /// Emits the action source of every handler whose event type matches, in list order. Moving
        /// items up or down therefore changes the order of the generated code.
        /// </summary>
        public void GenerateActions(Int32 EventType, StreamWriter sw)
        {
            foreach (ListViewItem lvi in lvEvents.Items)
            {
                OSDPEventHandler EventHandler = (OSDPEventHandler)lvi.Tag;
                if (EventHandler.Event.Type == EventType)
                {
                    EventHandler.Action.GenerateSource(sw);
                }
            }
        }

        /// <summary>
        /// Builds a C expression that ORs the selected backlight triggers together. With all three
        /// checked, the result is "KEYBOARD_LIGHTTRIGGER_PROX | KEYBOARD_LIGHTTRIGGER_TAG |
        /// KEYBOARD_LIGHTTRIGGER_KEY". With none checked, it is KEYBOARD_LIGHTTRIGGERS_OFF.
        /// </summary>
        public string CalcKeyboardTriggers ()
        {
            String s = "";
            if (ckBLOnProx.Checked)
            { 
                s += "KEYBOARD_LIGHTTRIGGER_PROX"; 
            }
            if (ckBLOnTag.Checked)
            { 
                // The separator is added only when a term is already present, so the expression
                // never starts with "|".
                if (s != "") { s += " | "; } 
                s += "KEYBOARD_LIGHTTRIGGER_TAG"; 
            }
            if (ckBLOnKey.Checked)
            { 
                if (s != "") { s += " | "; } 
                s += "KEYBOARD_LIGHTTRIGGER_KEY"; 
            }
            if (s == "") { s += "KEYBOARD_LIGHTTRIGGERS_OFF"; }
            return s;
        }

        /// <summary>
        /// Writes the C globals and the designated initializer for DefaultOSDPConfig. The values
        /// come from the current control state, and the two tag-type expressions come from the
        /// caller.
        /// </summary>
        public void GenerateGlobalVariables(StreamWriter sw, String LFTagTypes, String HFTagTypes)
        {
            sw.WriteLine("TOSDPCardData NewCardData;");
            sw.WriteLine("byte CallbackBuffer[1024];");
            sw.WriteLine();
            sw.WriteLine("const TOSDPConfig DefaultOSDPConfig =");
            sw.WriteLine("{");
            sw.WriteLine("    .Version = 1,");
            sw.WriteLine("    .Parameters =");
            sw.WriteLine("    {");
            sw.WriteLine("        // RS-485");
            // Each parameter line passes three things: the enabled flag (where "true " has a
            // trailing space to line up with "false"), the field name, and the selected item's C
            // value text.
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckAddressEnabled.Checked              ? "true " : "false") + ",Address,"            + ((OSDPAddressItem)cbAddress.SelectedItem).ToCString()                 + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckDataRateEnabled.Checked             ? "true " : "false") + ",Baudrate,"           + ((OSDPDataRateItem)cbDataRate.SelectedItem).ToCString()               + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckTerminationEnabled.Checked          ? "true " : "false") + ",Termination,"        + ((OSDPOnOffItem)cbTermination.SelectedItem).ToCString()               + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckBiasEnabled.Checked                 ? "true " : "false") + ",Bias,"               + ((OSDPBiasTypeItem)cbBias.SelectedItem).ToCString()                   + "),");
            sw.WriteLine("        // Beeper");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckBeeperFrequencyEnabled.Checked      ? "true " : "false") + ",BuzzerFrequency,"   + ((OSDPBeeperFrequencyItem)cbBeeperFrequency.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckBeeperVolumeEnabled.Checked         ? "true " : "false") + ",BuzzerVolume,"      + ((OSDPPercentItem)cbBeeperVolume.SelectedItem).ToCString()            + "),");
            sw.WriteLine("        // Keypad & Backlight");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckKeypadModeEnabled.Checked           ? "true " : "false") + ",KeyboardMode,"      + ((OSDPKeypadOperatingModeItem)cbKeypadMode.SelectedItem).ToCString()  + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckBrightnessLowEnabled.Checked        ? "true " : "false") + ",MinEnvBrightness,"  + ((OSDPPercentItem)cbBrightnessLow.SelectedItem).ToCString()            + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckBrightnessHighEnabled.Checked       ? "true " : "false") + ",MaxEnvBrightness,"  + ((OSDPPercentItem)cbBrightnessHigh.SelectedItem).ToCString()           + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckKeypadTimeoutEnabled.Checked        ? "true " : "false") + ",KeyboardOnTime,"    + ((TimeoutValue)cbKeypadTimeout.SelectedItem).ToCString()              + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckBrightnessControlEnabled.Checked    ? "true " : "false") + ",KeyboardBrightnessControl," + ((OSDPOnOffItem)cbBrightnessControl.SelectedItem).ToCString()   + "),");
            // The backlight triggers are always emitted with a false flag. Their value comes from
            // CalcKeyboardTriggers.
            sw.WriteLine("        SET_OSDP_PARAMETER(false,KeyboardLightTriggers," + CalcKeyboardTriggers()                                                                                                    + "),");
            // The raw slider integer from -6 to 6 is written here, not an item's ToCString text.
            sw.WriteLine(String.Format("        SET_OSDP_PARAMETER({0},KeyboardSensitivity,{1}),", (ckKeyboardSensitivityEnabled.Checked ? "true " : "false"), tbrKeyboardSensitivity.Value));
            sw.WriteLine("        // Smart Configuration");
            // The smart config time and tamper requirement are also always emitted with a false
            // flag.
            sw.WriteLine("        SET_OSDP_PARAMETER(false,SmartConfigTime,"   + ((OSDPParameterizationTimeoutItem)cbParameterizationTimeout.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(false,SmartConfigNeedTamper,"   + (ckParameterizationTamperNeeded.Checked ? "true " : "false")                                                    + "),");
            sw.WriteLine("        // Misc");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckProxSensitivityEnabled.Checked      ? "true " : "false") + ",ProxLimit,"         + ((OSDPPercentItem)cbProxSensitivity.SelectedItem).ToCString()         + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckBrightSensitivityEnabled.Checked    ? "true " : "false") + ",BrightSensitivity," + ((OSDPPercentItem)cbBrightSensitivity.SelectedItem).ToCString()       + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckTagSearchModeEnabled.Checked        ? "true " : "false") + ",SearchOption,"      + ((OSDPTriggerItem)cbTagSearchMode.SelectedItem).ToCString()           + "),"); 
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckTamperEnabledEnabled.Checked        ? "true " : "false") + ",TamperMode,"        + ((OSDPTamperModeItem)cbTamperEnabled.SelectedItem).ToCString()        + "),"); 
            sw.WriteLine("        SET_OSDP_PARAMETER(false,HCETimeout,0),"); 
            sw.WriteLine("        SET_OSDP_PARAMETER(" + (ckDiagnosticOutputEnabled.Checked     ? "true " : "false") + ",EnableDiagnosticOutput,"  + ((OSDPOnOffItem)cbDiagnosticOutput.SelectedItem).ToCString() + "),");
            // These two card settings come from the options sheet of the owning form, not from
            // this control.
            sw.WriteLine("        SET_OSDP_PARAMETER(false,ConfigCardEnabled," + (fProject.shOptions.ckAcceptConfigCard.Checked                                                                            ? "true " : "false") + "),");
            // This is the last entry in the parameter list, so it has no trailing comma.
            sw.WriteLine("        SET_OSDP_PARAMETER(false,UpgradeCardEnabled," + (fProject.shOptions.ckAcceptUpgradeCard.Checked                                                                          ? "true " : "false") + ")");
            sw.WriteLine("    },");
            sw.WriteLine("    .LFTagTypes = " + LFTagTypes + ",");
            sw.WriteLine("    .HFTagTypes = " + HFTagTypes + ",");
            sw.WriteLine("    .CardTimeout = " + ((TimeoutValue)cbTagTimeout.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .ComChannel = " + ((OSDPHostChannelItem)cbHostInterface.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .KeyboardReportOption = " + ((OSDPKeypadReportOptionItem)cbFormatKeypadData.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .FMT = " + ((OSDPCardDataModeItem)cbFormatCardData.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .NAKWhiteListed = " + (ckPlainNAK.Checked ? "true " : "false") + ",");
            sw.WriteLine("    .CAPWhiteListed = " + (ckPlainCAP.Checked ? "true " : "false") + ",");
            sw.WriteLine("    .IDWhiteListed = " + (ckPlainID.Checked ? "true " : "false") + ",");
            sw.WriteLine("    .COMSETWhiteListed = " + (ckPlainCOMSET.Checked ? "true " : "false") + ",");
            sw.WriteLine();
            sw.WriteLine("    .ConnectionTimeout = 8000,");
            sw.WriteLine();
            sw.WriteLine("    .ProjectID = { 0,0,0,0 },");
            sw.WriteLine("    .GroupID   = { 0,0,0,0 },");
            sw.WriteLine();
            // A 16-byte fill array used for any key box that is disabled for the current security
            // mode.
            byte[] b = Tools.FillBytes(0x00, 16);
            // An enabled box is parsed as space-separated hex, with 16 bytes expected. A disabled
            // box emits the fill array, so whatever text it holds is neither parsed nor written.
            sw.WriteLine("    .SCBK      = { " + Tools.ConvBytesToCHexString(cbSCBK.Enabled    ? Tools.ConvHexBytesSeparatedBySpaceToBytes("OSDP SCBK", cbSCBK.Text, 16) : b) + " },");
            sw.WriteLine("    .SCBK_D    = { " + Tools.ConvBytesToCHexString(cbSCBK_D.Enabled  ? Tools.ConvHexBytesSeparatedBySpaceToBytes("OSDP SCBK_D", cbSCBK_D.Text, 16) : b) + " },");
            sw.WriteLine("    .MasterKey = { " + Tools.ConvBytesToCHexString(cbMasterkey.Enabled ? Tools.ConvHexBytesSeparatedBySpaceToBytes("OSDP Masterkey", cbMasterkey.Text, 16) : b) + " },");
            sw.WriteLine("    .KeyOption = " + ((OSDPSecurityModeItem)cbSecurity.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .KeyBlockMask = 0,");
            sw.WriteLine("    .AutoEncryptionMode = AUTO_ENCRYPTION_MODE_OFF,");
            sw.WriteLine();
            sw.WriteLine("    .Cap =");
            sw.WriteLine("    {");
            sw.WriteLine("        .Compliance_ContactStatus    = InOnOff                      , .Num_ContactStatus    = 0,");
            sw.WriteLine("        .Compliance_OutputControl    = OutOnOff                     , .Num_OutputControl    = 0,");
            sw.WriteLine("        .Compliance_CardDataFormat   = BitsUpTo1024orCharsUpTo256   , .Num_CardDataFormat   = 0,");
            // The number of LED control entries reported in the capabilities equals the number of
            // mappings in the list.
            sw.WriteLine("        .Compliance_LEDControl       = LEDOnOffTimedTriColor        , .Num_LEDControl       = " + lvLEDMapping.Items.Count + ",");
            sw.WriteLine("        .Compliance_AudibleOutput    = BuzzOnOffTimed               , .Num_AudibleOutput    = 1,");
            sw.WriteLine("        .Compliance_TextOutput       = TextNoSupport                , .Num_TextOutput       = 0,");
            sw.WriteLine("        .Compliance_TimeKeeping      = 0                            , .Num_TimeKeeping      = 0,");
            sw.WriteLine("        .Compliance_CheckCharSupport = CheckSumAndCRC               , .Num_CheckCharSupport = 0,");
            sw.WriteLine("        .Compliance_ComSecurity      = SecurityNone                 , .Num_ComSecurity      = 0,");
            sw.WriteLine("        .Compliance_SmartCardSupport = TransparentReaderNotSupported, .Num_SmartCardSupport = 0,");
            sw.WriteLine("        .Compliance_Readers          = 0                            , .Num_Readers          = 1,");
            sw.WriteLine("        .Compliance_Biometrics       = 0                            , .Num_Biometrics       = 0,");
            sw.WriteLine("        .Compliance_SecurePINEntry   = 0                            , .Num_SecurePINEntry   = 0,");
            sw.WriteLine("        .Compliance_OSDPVersion      = 2                            , .Num_OSDPVersion      = 0");
            sw.WriteLine("    },");
            sw.WriteLine();
            // With mappings present, a compound-literal array and an LEDMode field are written.
            // With none, only a NULL pointer is written and LEDMode is left out.
            if (lvLEDMapping.Items.Count > 0)
            {
                sw.WriteLine("    .pLEDMapping = (TOSDPLEDMapping[])");
                sw.WriteLine("    {");
                for (int i = 0; i < lvLEDMapping.Items.Count; i++)
                {
                    OSDPLEDMapping LEDMapping = (OSDPLEDMapping)lvLEDMapping.Items[i].Tag;
                    // A comma follows each entry except the last. With two mappings, the first
                    // line ends in "}," and the second ends in "}".
                    sw.WriteLine("        {" + LEDMapping.Color.GetCColorOption() + ", " + LEDMapping.PhysicalLEDMask.ToCString() + "}" + (i < lvLEDMapping.Items.Count - 1 ? "," : ""));
                }
                sw.WriteLine("    },");
                sw.WriteLine("    .LEDMode = " + (rbAddressingID.Checked ? "OSDP_LED_ADDRESS_MODE_ID" : "OSDP_LED_ADDRESS_MODE_COLOR") + ",");
            }
            else
            {
                sw.WriteLine("    .pLEDMapping = NULL,");
            }
            sw.WriteLine();
            sw.WriteLine("    .InputCount = 0,");
            sw.WriteLine("    .Inputs = (TOSDPInput[]) {{}},");
            sw.WriteLine("    .OutputCount = 0,");
            sw.WriteLine("    .Outputs = (TOSDPOutput[]) {{}},");
            sw.WriteLine("    .TamperInput = {-1,OSDP_IOPUPD_PULLUP},");
            sw.WriteLine();
            // The generated C refers to these callback names, so the rest of the generated program
            // has to define all of them.
            sw.WriteLine("    .pOnSearchTag = OnSearchTag,");
            sw.WriteLine("    .pOnReadCardData = OnReadCardData,");
            sw.WriteLine("    .pOnStartup = OnStartup,");
            sw.WriteLine("    .pOnRestart = OnRestart,");
            sw.WriteLine("    .pOnCardFound = OnCardFound,");
            sw.WriteLine("    .pOnCardTimeout = OnCardTimeout,");
            sw.WriteLine("    .pOnOnline = OnOnline,");
            sw.WriteLine("    .pOnOffline = OnOffline,");
            sw.WriteLine("    .pOnTamperDetect = OnTamperDetect,");
            sw.WriteLine("    .pOnFirmwareUpdate = OnFirmwareUpdate,");
            sw.WriteLine("    .pOnKeyPress = OnKeyPress,");
            sw.WriteLine("    .pOnEnterKey = OnEnterKey,");
            sw.WriteLine("    .pOnDeleteKey = OnDeleteKey,");
            sw.WriteLine("    .pOnLoad = OnLoad,");
            sw.WriteLine("    .pOnCustomTLV = OnCustomTLV,");
            sw.WriteLine("    .pOnEnterSmartConfig = OnEnterSmartConfig,");
            sw.WriteLine("    .pOnMainLoop = OnMainLoop,");
            sw.WriteLine();
            // The config points at the NewCardData and CallbackBuffer globals written at the top,
            // and takes the buffer length from sizeof.
            sw.WriteLine("    .pNewCardData = &NewCardData,");
            sw.WriteLine("    .CallbackBufferLength = sizeof(CallbackBuffer),");
            sw.WriteLine("    .pCallbackBuffer = CallbackBuffer");
            sw.WriteLine("};");
            sw.WriteLine();
        }

        /// <summary>
        /// Selects the list item equal to obj. Items.Contains uses Equals, so a newly built item
        /// matches only if its type compares by value. On a miss it logs the combo name and item,
        /// and keeps the current selection.
        /// </summary>
        public void SelectItem(ComboBox cb, object obj)
        {
            if (!cb.Items.Contains(obj))
            {
                Log.WriteLine(String.Format("{0}: {1} not found", cb.Name, obj));
                return;
            }
            cb.SelectedItem = obj;
        }

        /// <summary>
        /// Adds obj when Wanted is true and no equal item exists, at the end if Append is true and
        /// otherwise at the front. When Wanted is false it removes obj and, if that clears the
        /// selection, selects the first remaining item.
        /// </summary>
        public void SetItem(ComboBox cb, object obj, bool Wanted, bool Append)
        {
            if (Wanted)
            {
                if (!cb.Items.Contains(obj))
                {
                    if (Append)
                    {
                        cb.Items.Add(obj);
                    }
                    else
                    {
                        cb.Items.Insert(0, obj);
                    }
                } 
            }
            else
            {
                if (cb.Items.Contains(obj)) 
                { 
                    cb.Items.Remove(obj); 
                    if (cb.SelectedItem == null)
                    {
                        if (cb.Items.Count >= 1)
                        {
                            cb.SelectedIndex = 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Disables all three key boxes, then enables those the selected mode uses. Mode 1 uses
        /// SCBK, modes 2 to 4 use SCBK_D and SCBK, and mode 5 uses Masterkey. Code generation
        /// relies on these enable states.
        /// </summary>
        private void cbSecurity_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbSCBK_D.Enabled = false;
            cbSCBK.Enabled = false;
            cbMasterkey.Enabled = false;
            OSDPSecurityModeItem Item = (OSDPSecurityModeItem)cbSecurity.SelectedItem;
            // With no selection, all key boxes stay disabled.
            if (Item == null) { return; }
            switch(Item.Value) 
            { 
                case 1:
                    cbSCBK.Enabled = true;
                    break;
                case 2:
                case 3:
                case 4:
                    cbSCBK_D.Enabled = true;
                    cbSCBK.Enabled = true;
                    break;
                case 5:
                    cbMasterkey.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Builds a row with the ID, colour and physical LED columns. Serialize and the C generator
        /// read the mapping back from the Tag.
        /// </summary>
        public ListViewItem GetListViewItem(Int32 ID, OSDPLEDMapping LEDMapping)
        {
            ListViewItem lvi = new ListViewItem(ID.ToString())
            {
                SubItems =
                {
                    LEDMapping.Color.ToString(),
                    LEDMapping.PhysicalLEDMask.ToString()
                },
                Tag = LEDMapping
            };
            return lvi;
        }


        private void btAdd_Click(object sender, EventArgs e)
        {
            // Passing null opens the dialog for a new mapping.
            FormOSDPLEDMapping fm = new FormOSDPLEDMapping(null);
            if (fm.ShowDialog() != DialogResult.OK) { return; }
            // The new ID is the count before adding. With 3 mappings, the new one gets ID 3, which
            // keeps ID equal to list position.
            lvLEDMapping.Items.Add(GetListViewItem(lvLEDMapping.Items.Count, fm.DialogData));
        }

        private void lvLEDMapping_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click reuses the Edit button logic. The null arguments are not used there.
            btEdit_Click(null, null);
        }
        private void btEdit_Click(object sender, EventArgs e)
        {
            if (lvLEDMapping.SelectedIndices.Count == 0) { Log.WriteLine("Please select a LED mapping to be edited"); return; }
            // MultiSelect is off, so the first selected index is the only one.
            int Index = lvLEDMapping.SelectedIndices[0];
            FormOSDPLEDMapping fm = new FormOSDPLEDMapping((OSDPLEDMapping)lvLEDMapping.Items[Index].Tag);
            if (fm.ShowDialog() != DialogResult.OK) { return; }
            // The row is rebuilt at the same index so its text reflects the edited mapping. Its ID
            // stays the same.
            lvLEDMapping.Items.RemoveAt(Index);
            lvLEDMapping.Items.Insert(Index, GetListViewItem(Index, fm.DialogData));
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (lvLEDMapping.SelectedIndices.Count == 0) { Log.WriteLine("Please select a LED mapping to be deleted"); return; }
            int Index = lvLEDMapping.SelectedIndices[0];
            lvLEDMapping.Items.RemoveAt(Index);
            // Renumbers the rows after the deleted one. Deleting index 1 of 4 rows turns old IDs 2
            // and 3 into 1 and 2.
            for (int i = Index; i < lvLEDMapping.Items.Count; i++) { lvLEDMapping.Items[i].Text = i.ToString(); }
            // Selects the row that moved into the deleted position. If the last row was deleted,
            // it selects the new last row, and if the list is now empty it selects nothing.
            if (Index < lvLEDMapping.Items.Count) { lvLEDMapping.Items[Index].Selected = true; } else { if (Index == lvLEDMapping.Items.Count) { if (lvLEDMapping.Items.Count > 0) { lvLEDMapping.Items[Index - 1].Selected = true; } } }
        }

        private void btMoveUp_Click(object sender, EventArgs e)
        {
            if (lvLEDMapping.SelectedIndices.Count == 0) { return; }
            int Index = lvLEDMapping.SelectedIndices[0];
            // The top row cannot move up.
            if (Index == 0) { return; }
            ListViewItem lviUp   = lvLEDMapping.Items[Index - 1];
            ListViewItem lviDown = lvLEDMapping.Items[Index];
            // The higher index is removed first, so the lower index still points at the intended
            // row.
            lvLEDMapping.Items.RemoveAt(Index);
            lvLEDMapping.Items.RemoveAt(Index - 1);
            // Both rows are rebuilt from their Tags with their new positions as IDs, which keeps
            // ID equal to position.
            lvLEDMapping.Items.Insert(Index - 1, GetListViewItem(Index - 1, (OSDPLEDMapping)lviDown.Tag));
            lvLEDMapping.Items.Insert(Index, GetListViewItem(Index, (OSDPLEDMapping)lviUp.Tag));
            // Reselects the moved mapping, so repeated clicks keep moving the same item.
            lvLEDMapping.Items[Index - 1].Selected = true;
        }

        private void btMoveDown_Click(object sender, EventArgs e)
        {
            if (lvLEDMapping.SelectedIndices.Count == 0) { return; }
            int Index = lvLEDMapping.SelectedIndices[0];
            // The bottom row cannot move down.
            if (Index == lvLEDMapping.Items.Count - 1) { return; }
            ListViewItem lviUp   = lvLEDMapping.Items[Index];
            ListViewItem lviDown = lvLEDMapping.Items[Index + 1];
            // The lower row, at Index + 1, is removed first for the same index-stability reason as
            // in btMoveUp_Click.
            lvLEDMapping.Items.RemoveAt(Index + 1);
            lvLEDMapping.Items.RemoveAt(Index);
            lvLEDMapping.Items.Insert(Index, GetListViewItem(Index, (OSDPLEDMapping)lviDown.Tag));
            lvLEDMapping.Items.Insert(Index + 1, GetListViewItem(Index + 1, (OSDPLEDMapping)lviUp.Tag));
            lvLEDMapping.Items[Index + 1].Selected = true;
        }

        /// <summary>
        /// Builds a row with the event, action name and action parameters. The handler itself is
        /// kept in the Tag for Serialize and GenerateActions.
        /// </summary>
        public ListViewItem GetListViewItem(OSDPEventHandler Handler)
        {
            ListViewItem lvi = new ListViewItem(Handler.Event.ToString())
            {
                SubItems =
                {
                    Handler.Action.ToString(),
                    Handler.Action.DisplayParameters()
                },
                Tag = Handler
            };
            return lvi;
        }

        private void btAddEventHandler_Click(object sender, EventArgs e)
        {
            // Passing null opens the dialog for a new handler. The handler is appended at the end
            // of the list.
            FormOSDPEventHandler fm = new FormOSDPEventHandler(null);
            if (fm.ShowDialog() != DialogResult.OK) { return; }
            lvEvents.Items.Add(GetListViewItem(fm.DialogData));
        }

        private void lvEvents_DoubleClick(object sender, EventArgs e)
        {
            btEditEventHandler_Click(null, null);
        }

        private void btEditEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0) { Log.WriteLine("Please select an event to be edited"); return; }
            int Index = lvEvents.SelectedIndices[0];
            FormOSDPEventHandler fm = new FormOSDPEventHandler((OSDPEventHandler)lvEvents.Items[Index].Tag);
            if (fm.ShowDialog() != DialogResult.OK) { return; }
            // Replaces the row at the same position so the handler keeps its place in the
            // generated action order.
            lvEvents.Items.RemoveAt(Index);
            lvEvents.Items.Insert(Index, GetListViewItem(fm.DialogData));
        }

        private void btDeleteEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0) { Log.WriteLine("Please select an event to be deleted"); return; }
            int Index = lvEvents.SelectedIndices[0];
            lvEvents.Items.RemoveAt(Index);
            // Same reselection rule as btDelete_Click. Event rows have no ID column, so nothing is
            // renumbered.
            if (Index < lvEvents.Items.Count) { lvEvents.Items[Index].Selected = true; } else { if (Index == lvEvents.Items.Count) { if (lvEvents.Items.Count > 0) { lvEvents.Items[Index - 1].Selected = true; } } }
        }

        private void btMoveUpEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0) { return; }
            int Index = lvEvents.SelectedIndices[0];
            if (Index == 0) { return; }
            // The same ListViewItem object is reinserted one place higher. Event rows have no
            // position-based ID to rebuild.
            ListViewItem lviUp = lvEvents.Items[Index];
            lvEvents.Items.RemoveAt(Index);
            lvEvents.Items.Insert(Index - 1, lviUp);
        }

        private void btMoveDownEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0) { return; }
            int Index = lvEvents.SelectedIndices[0];
            // The last row cannot move down.
            if (Index == lvEvents.Items.Count - 1) { return; }
            ListViewItem lviUp = lvEvents.Items[Index];
            lvEvents.Items.RemoveAt(Index);
            lvEvents.Items.Insert(Index + 1, lviUp);
        }

        private void lvEvents_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lvEvents_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Rectangle r = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            switch (e.ItemState)
            {
                case ListViewItemStates.Selected:
                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.Info), r);     // Color selected sub item
                    break;
                default:
                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), r);// Color other sub items
                    break;
            }
        }

        private void lvEvents_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        private void tbrKeyboardSensitivity_Scroll(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Also fires when SetDefault or Deserialize set the value, so the label follows loaded
        /// values as well as user input.
        /// </summary>
        private void tbrKeyboardSensitivity_ValueChanged(object sender, EventArgs e)
        {
            vKeyboardSensitivity.Text = tbrKeyboardSensitivity.Value.ToString();
        }

        /// <summary>
        /// Releases the designer container, if it exists, before the base control disposes its
        /// children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. There are four tabs, and the properties panel scrolls
        /// because its rows extend past the visible height. The slider has a range of -6 to 6. The
        /// key boxes start disabled and accept typed text, while the other combos are drop-down
        /// lists. The Click, SelectedIndexChanged and double-click handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lTamperGPIO = new System.Windows.Forms.Label();
            this.ckTamperActiveHigh = new System.Windows.Forms.CheckBox();
            this.udTamperGPIO = new System.Windows.Forms.NumericUpDown();
            this.udTXGPIO = new System.Windows.Forms.NumericUpDown();
            this.lTXGPIO = new System.Windows.Forms.Label();
            this.tpEvents = new System.Windows.Forms.TabPage();
            this.lEvent = new System.Windows.Forms.Label();
            this.btEditEventHandler = new System.Windows.Forms.Button();
            this.btAddEventHandler = new System.Windows.Forms.Button();
            this.btDeleteEventHandler = new System.Windows.Forms.Button();
            this.btMoveDownEventHandler = new System.Windows.Forms.Button();
            this.btMoveUpEventHandler = new System.Windows.Forms.Button();
            this.lvEvents = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tpLEDs = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.btEdit = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.lMapping = new System.Windows.Forms.Label();
            this.lAddressMode = new System.Windows.Forms.Label();
            this.rbAddressingColor = new System.Windows.Forms.RadioButton();
            this.rbAddressingID = new System.Windows.Forms.RadioButton();
            this.btDelete = new System.Windows.Forms.Button();
            this.btMoveDown = new System.Windows.Forms.Button();
            this.btMoveUp = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpSecustos = new System.Windows.Forms.TabPage();
            this.pbSecustos = new System.Windows.Forms.PictureBox();
            this.tpPalon = new System.Windows.Forms.TabPage();
            this.pbPalonLight = new System.Windows.Forms.PictureBox();
            this.tpLight = new System.Windows.Forms.TabPage();
            this.pbpalon = new System.Windows.Forms.PictureBox();
            this.lvLEDMapping = new System.Windows.Forms.ListView();
            this.chID = new System.Windows.Forms.ColumnHeader();
            this.chColor = new System.Windows.Forms.ColumnHeader();
            this.chPhysicalLEDs = new System.Windows.Forms.ColumnHeader();
            this.lIPELEDNum = new System.Windows.Forms.Label();
            this.lTamperType = new System.Windows.Forms.Label();
            this.lChannel = new System.Windows.Forms.Label();
            this.lLEDType = new System.Windows.Forms.Label();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.lHex3 = new System.Windows.Forms.Label();
            this.cbSecurity = new System.Windows.Forms.ComboBox();
            this.lMasterkey = new System.Windows.Forms.Label();
            this.cbMasterkey = new System.Windows.Forms.ComboBox();
            this.lHex1 = new System.Windows.Forms.Label();
            this.lSCBK_D = new System.Windows.Forms.Label();
            this.cbSCBK_D = new System.Windows.Forms.ComboBox();
            this.lHex2 = new System.Windows.Forms.Label();
            this.lSCBK = new System.Windows.Forms.Label();
            this.cbSCBK = new System.Windows.Forms.ComboBox();
            this.lSecurity = new System.Windows.Forms.Label();
            this.tpProperties = new System.Windows.Forms.TabPage();
            this.pProperties = new System.Windows.Forms.Panel();
            this.ckTamperEnabledEnabled = new System.Windows.Forms.CheckBox();
            this.ckTagSearchModeEnabled = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lDiagnosticOutput = new System.Windows.Forms.Label();
            this.ckDiagnosticOutputEnabled = new System.Windows.Forms.CheckBox();
            this.cbDiagnosticOutput = new System.Windows.Forms.ComboBox();
            this.ckBrightSensitivityEnabled = new System.Windows.Forms.CheckBox();
            this.ckProxSensitivityEnabled = new System.Windows.Forms.CheckBox();
            this.ckKeyboardSensitivityEnabled = new System.Windows.Forms.CheckBox();
            this.lKeyboardSensitivity = new System.Windows.Forms.Label();
            this.ckBrightnessControlEnabled = new System.Windows.Forms.CheckBox();
            this.ckKeypadTimeoutEnabled = new System.Windows.Forms.CheckBox();
            this.ckBrightnessHighEnabled = new System.Windows.Forms.CheckBox();
            this.ckBrightnessLowEnabled = new System.Windows.Forms.CheckBox();
            this.ckKeypadModeEnabled = new System.Windows.Forms.CheckBox();
            this.ckBeeperVolumeEnabled = new System.Windows.Forms.CheckBox();
            this.ckBeeperFrequencyEnabled = new System.Windows.Forms.CheckBox();
            this.ckBiasEnabled = new System.Windows.Forms.CheckBox();
            this.ckTerminationEnabled = new System.Windows.Forms.CheckBox();
            this.ckDataRateEnabled = new System.Windows.Forms.CheckBox();
            this.ckAddressEnabled = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckParameterizationTamperNeeded = new System.Windows.Forms.CheckBox();
            this.ckBLOnKey = new System.Windows.Forms.CheckBox();
            this.lUpdateTimeout = new System.Windows.Forms.Label();
            this.cbParameterizationTimeout = new System.Windows.Forms.ComboBox();
            this.lSecureCompatibility = new System.Windows.Forms.Label();
            this.lHostInterface = new System.Windows.Forms.Label();
            this.cbHostInterface = new System.Windows.Forms.ComboBox();
            this.lBrightSensitivity = new System.Windows.Forms.Label();
            this.cbBrightSensitivity = new System.Windows.Forms.ComboBox();
            this.ckBLOnTag = new System.Windows.Forms.CheckBox();
            this.ckBLOnProx = new System.Windows.Forms.CheckBox();
            this.cbBrightnessControl = new System.Windows.Forms.ComboBox();
            this.lBrightnessControl = new System.Windows.Forms.Label();
            this.lMisc = new System.Windows.Forms.Label();
            this.lBeeper = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lOSDPProtocolOptions = new System.Windows.Forms.Label();
            this.ckPlainCOMSET = new System.Windows.Forms.CheckBox();
            this.ckPlainID = new System.Windows.Forms.CheckBox();
            this.ckPlainCAP = new System.Windows.Forms.CheckBox();
            this.ckPlainNAK = new System.Windows.Forms.CheckBox();
            this.lKeypadMode = new System.Windows.Forms.Label();
            this.lFormatKeypadData = new System.Windows.Forms.Label();
            this.lTagSearchMode = new System.Windows.Forms.Label();
            this.lKeypadBacklightOption = new System.Windows.Forms.Label();
            this.lKeypad = new System.Windows.Forms.Label();
            this.lProxSensitivity = new System.Windows.Forms.Label();
            this.lKeypadTimeout = new System.Windows.Forms.Label();
            this.lBrightnessHigh = new System.Windows.Forms.Label();
            this.lBrightnessLow = new System.Windows.Forms.Label();
            this.lBeeperVolume = new System.Windows.Forms.Label();
            this.cbBeeperFrequency = new System.Windows.Forms.ComboBox();
            this.cbFormatKeypadData = new System.Windows.Forms.ComboBox();
            this.cbKeypadMode = new System.Windows.Forms.ComboBox();
            this.cbTagSearchMode = new System.Windows.Forms.ComboBox();
            this.cbKeypadTimeout = new System.Windows.Forms.ComboBox();
            this.cbProxSensitivity = new System.Windows.Forms.ComboBox();
            this.cbBrightnessHigh = new System.Windows.Forms.ComboBox();
            this.cbBrightnessLow = new System.Windows.Forms.ComboBox();
            this.lTermination = new System.Windows.Forms.Label();
            this.lBeeperFrequency = new System.Windows.Forms.Label();
            this.cbTermination = new System.Windows.Forms.ComboBox();
            this.cbBeeperVolume = new System.Windows.Forms.ComboBox();
            this.cbTamperEnabled = new System.Windows.Forms.ComboBox();
            this.cbFormatCardData = new System.Windows.Forms.ComboBox();
            this.lAddress = new System.Windows.Forms.Label();
            this.lFormatCardData = new System.Windows.Forms.Label();
            this.lTagTimeout = new System.Windows.Forms.Label();
            this.lBias = new System.Windows.Forms.Label();
            this.cbTagTimeout = new System.Windows.Forms.ComboBox();
            this.cbDataRate = new System.Windows.Forms.ComboBox();
            this.lBaudRate = new System.Windows.Forms.Label();
            this.cbBias = new System.Windows.Forms.ComboBox();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.lTamper = new System.Windows.Forms.Label();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tbrKeyboardSensitivity = new System.Windows.Forms.TrackBar();
            this.vKeyboardSensitivity = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.udTamperGPIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTXGPIO)).BeginInit();
            this.tpEvents.SuspendLayout();
            this.tpLEDs.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpSecustos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecustos)).BeginInit();
            this.tpPalon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPalonLight)).BeginInit();
            this.tpLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbpalon)).BeginInit();
            this.tpSecurity.SuspendLayout();
            this.tpProperties.SuspendLayout();
            this.pProperties.SuspendLayout();
            this.tcSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrKeyboardSensitivity)).BeginInit();
            this.SuspendLayout();
            // 
            // lTamperGPIO
            // 
            this.lTamperGPIO.AutoSize = true;
            this.lTamperGPIO.Location = new System.Drawing.Point(16, 21);
            this.lTamperGPIO.Name = "lTamperGPIO";
            this.lTamperGPIO.Size = new System.Drawing.Size(36, 13);
            this.lTamperGPIO.TabIndex = 80;
            this.lTamperGPIO.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ckTamperActiveHigh
            // 
            this.ckTamperActiveHigh.AutoSize = true;
            this.ckTamperActiveHigh.Location = new System.Drawing.Point(110, 20);
            this.ckTamperActiveHigh.Name = "ckTamperActiveHigh";
            this.ckTamperActiveHigh.Size = new System.Drawing.Size(81, 17);
            this.ckTamperActiveHigh.TabIndex = 79;
            this.ckTamperActiveHigh.Text = "Active High";
            this.ckTamperActiveHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckTamperActiveHigh.UseVisualStyleBackColor = true;
            // 
            // udTamperGPIO
            // 
            this.udTamperGPIO.Location = new System.Drawing.Point(58, 19);
            this.udTamperGPIO.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.udTamperGPIO.Name = "udTamperGPIO";
            this.udTamperGPIO.Size = new System.Drawing.Size(46, 20);
            this.udTamperGPIO.TabIndex = 78;
            // 
            // udTXGPIO
            // 
            this.udTXGPIO.Location = new System.Drawing.Point(58, 19);
            this.udTXGPIO.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.udTXGPIO.Name = "udTXGPIO";
            this.udTXGPIO.Size = new System.Drawing.Size(46, 20);
            this.udTXGPIO.TabIndex = 58;
            // 
            // lTXGPIO
            // 
            this.lTXGPIO.AutoSize = true;
            this.lTXGPIO.Location = new System.Drawing.Point(16, 21);
            this.lTXGPIO.Name = "lTXGPIO";
            this.lTXGPIO.Size = new System.Drawing.Size(36, 13);
            this.lTXGPIO.TabIndex = 83;
            this.lTXGPIO.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tpEvents
            // 
            this.tpEvents.Controls.Add(this.lEvent);
            this.tpEvents.Controls.Add(this.btEditEventHandler);
            this.tpEvents.Controls.Add(this.btAddEventHandler);
            this.tpEvents.Controls.Add(this.btDeleteEventHandler);
            this.tpEvents.Controls.Add(this.btMoveDownEventHandler);
            this.tpEvents.Controls.Add(this.btMoveUpEventHandler);
            this.tpEvents.Controls.Add(this.lvEvents);
            this.tpEvents.Location = new System.Drawing.Point(4, 22);
            this.tpEvents.Name = "tpEvents";
            this.tpEvents.Size = new System.Drawing.Size(462, 324);
            this.tpEvents.TabIndex = 6;
            this.tpEvents.Text = "Local Event Handling";
            this.tpEvents.UseVisualStyleBackColor = true;
            // 
            // lEvent
            // 
            this.lEvent.AutoSize = true;
            this.lEvent.Location = new System.Drawing.Point(13, 29);
            this.lEvent.Name = "lEvent";
            this.lEvent.Size = new System.Drawing.Size(129, 13);
            this.lEvent.TabIndex = 113;
            this.lEvent.Text = "Locally Executed Actions:";
            // 
            // btEditEventHandler
            // 
            this.btEditEventHandler.Location = new System.Drawing.Point(359, 123);
            this.btEditEventHandler.Name = "btEditEventHandler";
            this.btEditEventHandler.Size = new System.Drawing.Size(86, 33);
            this.btEditEventHandler.TabIndex = 112;
            this.btEditEventHandler.Text = "Edit";
            this.btEditEventHandler.UseVisualStyleBackColor = true;
            this.btEditEventHandler.Click += new System.EventHandler(this.btEditEventHandler_Click);
            // 
            // btAddEventHandler
            // 
            this.btAddEventHandler.Location = new System.Drawing.Point(359, 84);
            this.btAddEventHandler.Name = "btAddEventHandler";
            this.btAddEventHandler.Size = new System.Drawing.Size(86, 33);
            this.btAddEventHandler.TabIndex = 111;
            this.btAddEventHandler.Text = "Add";
            this.btAddEventHandler.UseVisualStyleBackColor = true;
            this.btAddEventHandler.Click += new System.EventHandler(this.btAddEventHandler_Click);
            // 
            // btDeleteEventHandler
            // 
            this.btDeleteEventHandler.Location = new System.Drawing.Point(359, 162);
            this.btDeleteEventHandler.Name = "btDeleteEventHandler";
            this.btDeleteEventHandler.Size = new System.Drawing.Size(86, 33);
            this.btDeleteEventHandler.TabIndex = 108;
            this.btDeleteEventHandler.Text = "Delete";
            this.btDeleteEventHandler.UseVisualStyleBackColor = true;
            this.btDeleteEventHandler.Click += new System.EventHandler(this.btDeleteEventHandler_Click);
            // 
            // btMoveDownEventHandler
            // 
            this.btMoveDownEventHandler.Image = global::Dallatix.AppBlaster.Properties.Resources.Arrow_Down_18x20;
            this.btMoveDownEventHandler.Location = new System.Drawing.Point(405, 45);
            this.btMoveDownEventHandler.Name = "btMoveDownEventHandler";
            this.btMoveDownEventHandler.Size = new System.Drawing.Size(40, 33);
            this.btMoveDownEventHandler.TabIndex = 110;
            this.btMoveDownEventHandler.UseVisualStyleBackColor = true;
            this.btMoveDownEventHandler.Click += new System.EventHandler(this.btMoveDownEventHandler_Click);
            // 
            // btMoveUpEventHandler
            // 
            this.btMoveUpEventHandler.Image = global::Dallatix.AppBlaster.Properties.Resources.Arrow_Up_18x20;
            this.btMoveUpEventHandler.Location = new System.Drawing.Point(359, 45);
            this.btMoveUpEventHandler.Name = "btMoveUpEventHandler";
            this.btMoveUpEventHandler.Size = new System.Drawing.Size(40, 33);
            this.btMoveUpEventHandler.TabIndex = 109;
            this.btMoveUpEventHandler.UseVisualStyleBackColor = true;
            this.btMoveUpEventHandler.Click += new System.EventHandler(this.btMoveUpEventHandler_Click);
            // 
            // lvEvents
            // 
            this.lvEvents.BackColor = System.Drawing.SystemColors.Info;
            this.lvEvents.BackgroundImageTiled = true;
            this.lvEvents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvEvents.FullRowSelect = true;
            this.lvEvents.GridLines = true;
            this.lvEvents.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvEvents.HideSelection = false;
            this.lvEvents.Location = new System.Drawing.Point(16, 45);
            this.lvEvents.MultiSelect = false;
            this.lvEvents.Name = "lvEvents";
            this.lvEvents.Size = new System.Drawing.Size(337, 248);
            this.lvEvents.TabIndex = 99;
            this.lvEvents.UseCompatibleStateImageBehavior = false;
            this.lvEvents.View = System.Windows.Forms.View.Details;
            this.lvEvents.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvEvents_DrawColumnHeader);
            this.lvEvents.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvEvents_DrawItem);
            this.lvEvents.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvEvents_DrawSubItem);
            this.lvEvents.DoubleClick += new System.EventHandler(this.lvEvents_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Event";
            this.columnHeader1.Width = 92;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Action";
            this.columnHeader2.Width = 76;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Parameter";
            this.columnHeader3.Width = 166;
            // 
            // tpLEDs
            // 
            this.tpLEDs.Controls.Add(this.label8);
            this.tpLEDs.Controls.Add(this.btEdit);
            this.tpLEDs.Controls.Add(this.btAdd);
            this.tpLEDs.Controls.Add(this.lMapping);
            this.tpLEDs.Controls.Add(this.lAddressMode);
            this.tpLEDs.Controls.Add(this.rbAddressingColor);
            this.tpLEDs.Controls.Add(this.rbAddressingID);
            this.tpLEDs.Controls.Add(this.btDelete);
            this.tpLEDs.Controls.Add(this.btMoveDown);
            this.tpLEDs.Controls.Add(this.btMoveUp);
            this.tpLEDs.Controls.Add(this.tabControl1);
            this.tpLEDs.Controls.Add(this.lvLEDMapping);
            this.tpLEDs.Controls.Add(this.lIPELEDNum);
            this.tpLEDs.Controls.Add(this.lTamperType);
            this.tpLEDs.Controls.Add(this.lChannel);
            this.tpLEDs.Controls.Add(this.lLEDType);
            this.tpLEDs.Location = new System.Drawing.Point(4, 22);
            this.tpLEDs.Name = "tpLEDs";
            this.tpLEDs.Padding = new System.Windows.Forms.Padding(3);
            this.tpLEDs.Size = new System.Drawing.Size(462, 324);
            this.tpLEDs.TabIndex = 4;
            this.tpLEDs.Text = "LED Mapping";
            this.tpLEDs.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(60, 190);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 112;
            this.label8.Text = "LED-Layouts:";
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(322, 109);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(86, 33);
            this.btEdit.TabIndex = 107;
            this.btEdit.Text = "Edit";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(322, 70);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(86, 33);
            this.btAdd.TabIndex = 106;
            this.btAdd.Text = "Add";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // lMapping
            // 
            this.lMapping.AutoSize = true;
            this.lMapping.Location = new System.Drawing.Point(60, 14);
            this.lMapping.Name = "lMapping";
            this.lMapping.Size = new System.Drawing.Size(51, 13);
            this.lMapping.TabIndex = 105;
            this.lMapping.Text = "Mapping:";
            // 
            // lAddressMode
            // 
            this.lAddressMode.AutoSize = true;
            this.lAddressMode.Location = new System.Drawing.Point(326, 214);
            this.lAddressMode.Name = "lAddressMode";
            this.lAddressMode.Size = new System.Drawing.Size(78, 13);
            this.lAddressMode.TabIndex = 104;
            this.lAddressMode.Text = "Address Mode:";
            // 
            // rbAddressingColor
            // 
            this.rbAddressingColor.AutoSize = true;
            this.rbAddressingColor.Location = new System.Drawing.Point(337, 252);
            this.rbAddressingColor.Name = "rbAddressingColor";
            this.rbAddressingColor.Size = new System.Drawing.Size(49, 17);
            this.rbAddressingColor.TabIndex = 103;
            this.rbAddressingColor.Text = "Color";
            this.rbAddressingColor.UseVisualStyleBackColor = true;
            // 
            // rbAddressingID
            // 
            this.rbAddressingID.AutoSize = true;
            this.rbAddressingID.Checked = true;
            this.rbAddressingID.Location = new System.Drawing.Point(337, 232);
            this.rbAddressingID.Name = "rbAddressingID";
            this.rbAddressingID.Size = new System.Drawing.Size(36, 17);
            this.rbAddressingID.TabIndex = 102;
            this.rbAddressingID.TabStop = true;
            this.rbAddressingID.Text = "ID";
            this.rbAddressingID.UseVisualStyleBackColor = true;
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(322, 148);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(86, 33);
            this.btDelete.TabIndex = 99;
            this.btDelete.Text = "Delete";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btMoveDown
            // 
            this.btMoveDown.Image = global::Dallatix.AppBlaster.Properties.Resources.Arrow_Down_18x20;
            this.btMoveDown.Location = new System.Drawing.Point(368, 31);
            this.btMoveDown.Name = "btMoveDown";
            this.btMoveDown.Size = new System.Drawing.Size(40, 33);
            this.btMoveDown.TabIndex = 101;
            this.btMoveDown.UseVisualStyleBackColor = true;
            this.btMoveDown.Click += new System.EventHandler(this.btMoveDown_Click);
            // 
            // btMoveUp
            // 
            this.btMoveUp.Image = global::Dallatix.AppBlaster.Properties.Resources.Arrow_Up_18x20;
            this.btMoveUp.Location = new System.Drawing.Point(322, 31);
            this.btMoveUp.Name = "btMoveUp";
            this.btMoveUp.Size = new System.Drawing.Size(40, 33);
            this.btMoveUp.TabIndex = 100;
            this.btMoveUp.UseVisualStyleBackColor = true;
            this.btMoveUp.Click += new System.EventHandler(this.btMoveUp_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpSecustos);
            this.tabControl1.Controls.Add(this.tpPalon);
            this.tabControl1.Controls.Add(this.tpLight);
            this.tabControl1.Location = new System.Drawing.Point(63, 206);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(233, 106);
            this.tabControl1.TabIndex = 115;
            // 
            // tpSecustos
            // 
            this.tpSecustos.Controls.Add(this.pbSecustos);
            this.tpSecustos.Location = new System.Drawing.Point(4, 22);
            this.tpSecustos.Name = "tpSecustos";
            this.tpSecustos.Size = new System.Drawing.Size(225, 80);
            this.tpSecustos.TabIndex = 2;
            this.tpSecustos.Text = "Secustos";
            this.tpSecustos.UseVisualStyleBackColor = true;
            // 
            // pbSecustos
            // 
            this.pbSecustos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbSecustos.Image = global::Dallatix.AppBlaster.Properties.Resources.LEDLayoutSecustos_128x128;
            this.pbSecustos.Location = new System.Drawing.Point(80, 9);
            this.pbSecustos.Name = "pbSecustos";
            this.pbSecustos.Size = new System.Drawing.Size(64, 64);
            this.pbSecustos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSecustos.TabIndex = 113;
            this.pbSecustos.TabStop = false;
            // 
            // tpPalon
            // 
            this.tpPalon.Controls.Add(this.pbPalonLight);
            this.tpPalon.Location = new System.Drawing.Point(4, 22);
            this.tpPalon.Name = "tpPalon";
            this.tpPalon.Padding = new System.Windows.Forms.Padding(3);
            this.tpPalon.Size = new System.Drawing.Size(225, 80);
            this.tpPalon.TabIndex = 1;
            this.tpPalon.Text = "Palon Light, Square";
            this.tpPalon.UseVisualStyleBackColor = true;
            // 
            // pbPalonLight
            // 
            this.pbPalonLight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPalonLight.Image = global::Dallatix.AppBlaster.Properties.Resources.LEDLayoutCompactLight_128x128;
            this.pbPalonLight.Location = new System.Drawing.Point(80, 9);
            this.pbPalonLight.Name = "pbPalonLight";
            this.pbPalonLight.Size = new System.Drawing.Size(64, 64);
            this.pbPalonLight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPalonLight.TabIndex = 109;
            this.pbPalonLight.TabStop = false;
            // 
            // tpLight
            // 
            this.tpLight.Controls.Add(this.pbpalon);
            this.tpLight.Location = new System.Drawing.Point(4, 22);
            this.tpLight.Name = "tpLight";
            this.tpLight.Padding = new System.Windows.Forms.Padding(3);
            this.tpLight.Size = new System.Drawing.Size(225, 80);
            this.tpLight.TabIndex = 0;
            this.tpLight.Text = "Palon";
            this.tpLight.UseVisualStyleBackColor = true;
            // 
            // pbpalon
            // 
            this.pbpalon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbpalon.Image = global::Dallatix.AppBlaster.Properties.Resources.LEDLayoutCompact_128x128;
            this.pbpalon.Location = new System.Drawing.Point(80, 9);
            this.pbpalon.Name = "pbpalon";
            this.pbpalon.Size = new System.Drawing.Size(64, 64);
            this.pbpalon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbpalon.TabIndex = 108;
            this.pbpalon.TabStop = false;
            // 
            // lvLEDMapping
            // 
            this.lvLEDMapping.BackColor = System.Drawing.SystemColors.Info;
            this.lvLEDMapping.BackgroundImageTiled = true;
            this.lvLEDMapping.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvLEDMapping.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chID,
            this.chColor,
            this.chPhysicalLEDs});
            this.lvLEDMapping.FullRowSelect = true;
            this.lvLEDMapping.GridLines = true;
            this.lvLEDMapping.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvLEDMapping.HideSelection = false;
            this.lvLEDMapping.Location = new System.Drawing.Point(63, 31);
            this.lvLEDMapping.MultiSelect = false;
            this.lvLEDMapping.Name = "lvLEDMapping";
            this.lvLEDMapping.Size = new System.Drawing.Size(233, 150);
            this.lvLEDMapping.TabIndex = 98;
            this.lvLEDMapping.UseCompatibleStateImageBehavior = false;
            this.lvLEDMapping.View = System.Windows.Forms.View.Details;
            this.lvLEDMapping.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvLEDMapping_MouseDoubleClick);
            // 
            // chID
            // 
            this.chID.Text = "ID";
            this.chID.Width = 52;
            // 
            // chColor
            // 
            this.chColor.Text = "Color";
            // 
            // chPhysicalLEDs
            // 
            this.chPhysicalLEDs.Text = "Physical LEDs";
            this.chPhysicalLEDs.Width = 123;
            // 
            // lIPELEDNum
            // 
            this.lIPELEDNum.AutoSize = true;
            this.lIPELEDNum.Location = new System.Drawing.Point(49, 67);
            this.lIPELEDNum.Name = "lIPELEDNum";
            this.lIPELEDNum.Size = new System.Drawing.Size(0, 13);
            this.lIPELEDNum.TabIndex = 44;
            this.lIPELEDNum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lTamperType
            // 
            this.lTamperType.AutoSize = true;
            this.lTamperType.Location = new System.Drawing.Point(34, 130);
            this.lTamperType.Name = "lTamperType";
            this.lTamperType.Size = new System.Drawing.Size(0, 13);
            this.lTamperType.TabIndex = 77;
            this.lTamperType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lChannel
            // 
            this.lChannel.AutoSize = true;
            this.lChannel.Location = new System.Drawing.Point(25, 44);
            this.lChannel.Name = "lChannel";
            this.lChannel.Size = new System.Drawing.Size(0, 13);
            this.lChannel.TabIndex = 53;
            this.lChannel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lLEDType
            // 
            this.lLEDType.AutoSize = true;
            this.lLEDType.Location = new System.Drawing.Point(49, 41);
            this.lLEDType.Name = "lLEDType";
            this.lLEDType.Size = new System.Drawing.Size(0, 13);
            this.lLEDType.TabIndex = 75;
            this.lLEDType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.lHex3);
            this.tpSecurity.Controls.Add(this.cbSecurity);
            this.tpSecurity.Controls.Add(this.lMasterkey);
            this.tpSecurity.Controls.Add(this.cbMasterkey);
            this.tpSecurity.Controls.Add(this.lHex1);
            this.tpSecurity.Controls.Add(this.lSCBK_D);
            this.tpSecurity.Controls.Add(this.cbSCBK_D);
            this.tpSecurity.Controls.Add(this.lHex2);
            this.tpSecurity.Controls.Add(this.lSCBK);
            this.tpSecurity.Controls.Add(this.cbSCBK);
            this.tpSecurity.Controls.Add(this.lSecurity);
            this.tpSecurity.Location = new System.Drawing.Point(4, 22);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(3);
            this.tpSecurity.Size = new System.Drawing.Size(462, 324);
            this.tpSecurity.TabIndex = 5;
            this.tpSecurity.Text = "Security";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // lHex3
            // 
            this.lHex3.AutoSize = true;
            this.lHex3.Location = new System.Drawing.Point(395, 185);
            this.lHex3.Name = "lHex3";
            this.lHex3.Size = new System.Drawing.Size(32, 13);
            this.lHex3.TabIndex = 92;
            this.lHex3.Text = "(Hex)";
            // 
            // cbSecurity
            // 
            this.cbSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecurity.FormattingEnabled = true;
            this.cbSecurity.Location = new System.Drawing.Point(100, 101);
            this.cbSecurity.Name = "cbSecurity";
            this.cbSecurity.Size = new System.Drawing.Size(289, 21);
            this.cbSecurity.TabIndex = 91;
            this.cbSecurity.SelectedIndexChanged += new System.EventHandler(this.cbSecurity_SelectedIndexChanged);
            // 
            // lMasterkey
            // 
            this.lMasterkey.AutoSize = true;
            this.lMasterkey.Location = new System.Drawing.Point(34, 185);
            this.lMasterkey.Name = "lMasterkey";
            this.lMasterkey.Size = new System.Drawing.Size(59, 13);
            this.lMasterkey.TabIndex = 90;
            this.lMasterkey.Text = "Masterkey:";
            // 
            // cbMasterkey
            // 
            this.cbMasterkey.Enabled = false;
            this.cbMasterkey.FormattingEnabled = true;
            this.cbMasterkey.Location = new System.Drawing.Point(100, 182);
            this.cbMasterkey.Name = "cbMasterkey";
            this.cbMasterkey.Size = new System.Drawing.Size(289, 21);
            this.cbMasterkey.TabIndex = 89;
            // 
            // lHex1
            // 
            this.lHex1.AutoSize = true;
            this.lHex1.Location = new System.Drawing.Point(395, 131);
            this.lHex1.Name = "lHex1";
            this.lHex1.Size = new System.Drawing.Size(32, 13);
            this.lHex1.TabIndex = 88;
            this.lHex1.Text = "(Hex)";
            // 
            // lSCBK_D
            // 
            this.lSCBK_D.AutoSize = true;
            this.lSCBK_D.Location = new System.Drawing.Point(42, 131);
            this.lSCBK_D.Name = "lSCBK_D";
            this.lSCBK_D.Size = new System.Drawing.Size(52, 13);
            this.lSCBK_D.TabIndex = 87;
            this.lSCBK_D.Text = "SCBK_D:";
            // 
            // cbSCBK_D
            // 
            this.cbSCBK_D.Enabled = false;
            this.cbSCBK_D.FormattingEnabled = true;
            this.cbSCBK_D.Location = new System.Drawing.Point(100, 128);
            this.cbSCBK_D.Name = "cbSCBK_D";
            this.cbSCBK_D.Size = new System.Drawing.Size(289, 21);
            this.cbSCBK_D.TabIndex = 86;
            // 
            // lHex2
            // 
            this.lHex2.AutoSize = true;
            this.lHex2.Location = new System.Drawing.Point(395, 158);
            this.lHex2.Name = "lHex2";
            this.lHex2.Size = new System.Drawing.Size(32, 13);
            this.lHex2.TabIndex = 85;
            this.lHex2.Text = "(Hex)";
            // 
            // lSCBK
            // 
            this.lSCBK.AutoSize = true;
            this.lSCBK.Location = new System.Drawing.Point(56, 158);
            this.lSCBK.Name = "lSCBK";
            this.lSCBK.Size = new System.Drawing.Size(38, 13);
            this.lSCBK.TabIndex = 84;
            this.lSCBK.Text = "SCBK:";
            // 
            // cbSCBK
            // 
            this.cbSCBK.Enabled = false;
            this.cbSCBK.FormattingEnabled = true;
            this.cbSCBK.Location = new System.Drawing.Point(100, 155);
            this.cbSCBK.Name = "cbSCBK";
            this.cbSCBK.Size = new System.Drawing.Size(289, 21);
            this.cbSCBK.TabIndex = 83;
            // 
            // lSecurity
            // 
            this.lSecurity.AutoSize = true;
            this.lSecurity.Location = new System.Drawing.Point(46, 104);
            this.lSecurity.Name = "lSecurity";
            this.lSecurity.Size = new System.Drawing.Size(48, 13);
            this.lSecurity.TabIndex = 54;
            this.lSecurity.Text = "Security:";
            this.lSecurity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tpProperties
            // 
            this.tpProperties.Controls.Add(this.pProperties);
            this.tpProperties.Location = new System.Drawing.Point(4, 22);
            this.tpProperties.Name = "tpProperties";
            this.tpProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tpProperties.Size = new System.Drawing.Size(462, 324);
            this.tpProperties.TabIndex = 1;
            this.tpProperties.Text = "Properties";
            this.tpProperties.UseVisualStyleBackColor = true;
            // 
            // pProperties
            // 
            this.pProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pProperties.AutoScroll = true;
            this.pProperties.Controls.Add(this.label7);
            this.pProperties.Controls.Add(this.label6);
            this.pProperties.Controls.Add(this.label4);
            this.pProperties.Controls.Add(this.vKeyboardSensitivity);
            this.pProperties.Controls.Add(this.tbrKeyboardSensitivity);
            this.pProperties.Controls.Add(this.ckTamperEnabledEnabled);
            this.pProperties.Controls.Add(this.ckTagSearchModeEnabled);
            this.pProperties.Controls.Add(this.label2);
            this.pProperties.Controls.Add(this.lDiagnosticOutput);
            this.pProperties.Controls.Add(this.ckDiagnosticOutputEnabled);
            this.pProperties.Controls.Add(this.cbDiagnosticOutput);
            this.pProperties.Controls.Add(this.ckBrightSensitivityEnabled);
            this.pProperties.Controls.Add(this.ckProxSensitivityEnabled);
            this.pProperties.Controls.Add(this.ckKeyboardSensitivityEnabled);
            this.pProperties.Controls.Add(this.lKeyboardSensitivity);
            this.pProperties.Controls.Add(this.ckBrightnessControlEnabled);
            this.pProperties.Controls.Add(this.ckKeypadTimeoutEnabled);
            this.pProperties.Controls.Add(this.ckBrightnessHighEnabled);
            this.pProperties.Controls.Add(this.ckBrightnessLowEnabled);
            this.pProperties.Controls.Add(this.ckKeypadModeEnabled);
            this.pProperties.Controls.Add(this.ckBeeperVolumeEnabled);
            this.pProperties.Controls.Add(this.ckBeeperFrequencyEnabled);
            this.pProperties.Controls.Add(this.ckBiasEnabled);
            this.pProperties.Controls.Add(this.ckTerminationEnabled);
            this.pProperties.Controls.Add(this.ckDataRateEnabled);
            this.pProperties.Controls.Add(this.ckAddressEnabled);
            this.pProperties.Controls.Add(this.label1);
            this.pProperties.Controls.Add(this.ckParameterizationTamperNeeded);
            this.pProperties.Controls.Add(this.ckBLOnKey);
            this.pProperties.Controls.Add(this.lUpdateTimeout);
            this.pProperties.Controls.Add(this.cbParameterizationTimeout);
            this.pProperties.Controls.Add(this.lSecureCompatibility);
            this.pProperties.Controls.Add(this.lHostInterface);
            this.pProperties.Controls.Add(this.cbHostInterface);
            this.pProperties.Controls.Add(this.lBrightSensitivity);
            this.pProperties.Controls.Add(this.cbBrightSensitivity);
            this.pProperties.Controls.Add(this.ckBLOnTag);
            this.pProperties.Controls.Add(this.ckBLOnProx);
            this.pProperties.Controls.Add(this.cbBrightnessControl);
            this.pProperties.Controls.Add(this.lBrightnessControl);
            this.pProperties.Controls.Add(this.lMisc);
            this.pProperties.Controls.Add(this.lBeeper);
            this.pProperties.Controls.Add(this.label5);
            this.pProperties.Controls.Add(this.lOSDPProtocolOptions);
            this.pProperties.Controls.Add(this.ckPlainCOMSET);
            this.pProperties.Controls.Add(this.ckPlainID);
            this.pProperties.Controls.Add(this.ckPlainCAP);
            this.pProperties.Controls.Add(this.ckPlainNAK);
            this.pProperties.Controls.Add(this.lKeypadMode);
            this.pProperties.Controls.Add(this.lFormatKeypadData);
            this.pProperties.Controls.Add(this.lTagSearchMode);
            this.pProperties.Controls.Add(this.lKeypadBacklightOption);
            this.pProperties.Controls.Add(this.lKeypad);
            this.pProperties.Controls.Add(this.lProxSensitivity);
            this.pProperties.Controls.Add(this.lKeypadTimeout);
            this.pProperties.Controls.Add(this.lBrightnessHigh);
            this.pProperties.Controls.Add(this.lBrightnessLow);
            this.pProperties.Controls.Add(this.lBeeperVolume);
            this.pProperties.Controls.Add(this.cbBeeperFrequency);
            this.pProperties.Controls.Add(this.cbFormatKeypadData);
            this.pProperties.Controls.Add(this.cbKeypadMode);
            this.pProperties.Controls.Add(this.cbTagSearchMode);
            this.pProperties.Controls.Add(this.cbKeypadTimeout);
            this.pProperties.Controls.Add(this.cbProxSensitivity);
            this.pProperties.Controls.Add(this.cbBrightnessHigh);
            this.pProperties.Controls.Add(this.cbBrightnessLow);
            this.pProperties.Controls.Add(this.lTermination);
            this.pProperties.Controls.Add(this.lBeeperFrequency);
            this.pProperties.Controls.Add(this.cbTermination);
            this.pProperties.Controls.Add(this.cbBeeperVolume);
            this.pProperties.Controls.Add(this.cbTamperEnabled);
            this.pProperties.Controls.Add(this.cbFormatCardData);
            this.pProperties.Controls.Add(this.lAddress);
            this.pProperties.Controls.Add(this.lFormatCardData);
            this.pProperties.Controls.Add(this.lTagTimeout);
            this.pProperties.Controls.Add(this.lBias);
            this.pProperties.Controls.Add(this.cbTagTimeout);
            this.pProperties.Controls.Add(this.cbDataRate);
            this.pProperties.Controls.Add(this.lBaudRate);
            this.pProperties.Controls.Add(this.cbBias);
            this.pProperties.Controls.Add(this.cbAddress);
            this.pProperties.Controls.Add(this.lTamper);
            this.pProperties.Location = new System.Drawing.Point(6, 8);
            this.pProperties.Name = "pProperties";
            this.pProperties.Size = new System.Drawing.Size(450, 315);
            this.pProperties.TabIndex = 84;
            // 
            // ckTamperEnabledEnabled
            // 
            this.ckTamperEnabledEnabled.AutoSize = true;
            this.ckTamperEnabledEnabled.Location = new System.Drawing.Point(380, 751);
            this.ckTamperEnabledEnabled.Name = "ckTamperEnabledEnabled";
            this.ckTamperEnabledEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckTamperEnabledEnabled.TabIndex = 174;
            this.ckTamperEnabledEnabled.UseVisualStyleBackColor = true;
            // 
            // ckTagSearchModeEnabled
            // 
            this.ckTagSearchModeEnabled.AutoSize = true;
            this.ckTagSearchModeEnabled.Location = new System.Drawing.Point(380, 724);
            this.ckTagSearchModeEnabled.Name = "ckTagSearchModeEnabled";
            this.ckTagSearchModeEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckTagSearchModeEnabled.TabIndex = 173;
            this.ckTagSearchModeEnabled.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(347, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 26);
            this.label2.TabIndex = 172;
            this.label2.Text = "Change with\r\nSmart Config";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lDiagnosticOutput
            // 
            this.lDiagnosticOutput.AutoSize = true;
            this.lDiagnosticOutput.Location = new System.Drawing.Point(75, 804);
            this.lDiagnosticOutput.Name = "lDiagnosticOutput";
            this.lDiagnosticOutput.Size = new System.Drawing.Size(95, 13);
            this.lDiagnosticOutput.TabIndex = 171;
            this.lDiagnosticOutput.Text = "Diagnostic Output:";
            // 
            // ckDiagnosticOutputEnabled
            // 
            this.ckDiagnosticOutputEnabled.AutoSize = true;
            this.ckDiagnosticOutputEnabled.Location = new System.Drawing.Point(380, 805);
            this.ckDiagnosticOutputEnabled.Name = "ckDiagnosticOutputEnabled";
            this.ckDiagnosticOutputEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckDiagnosticOutputEnabled.TabIndex = 170;
            this.ckDiagnosticOutputEnabled.UseVisualStyleBackColor = true;
            // 
            // cbDiagnosticOutput
            // 
            this.cbDiagnosticOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiagnosticOutput.FormattingEnabled = true;
            this.cbDiagnosticOutput.Location = new System.Drawing.Point(176, 801);
            this.cbDiagnosticOutput.Name = "cbDiagnosticOutput";
            this.cbDiagnosticOutput.Size = new System.Drawing.Size(169, 21);
            this.cbDiagnosticOutput.TabIndex = 169;
            // 
            // ckBrightSensitivityEnabled
            // 
            this.ckBrightSensitivityEnabled.AutoSize = true;
            this.ckBrightSensitivityEnabled.Location = new System.Drawing.Point(380, 697);
            this.ckBrightSensitivityEnabled.Name = "ckBrightSensitivityEnabled";
            this.ckBrightSensitivityEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBrightSensitivityEnabled.TabIndex = 168;
            this.ckBrightSensitivityEnabled.UseVisualStyleBackColor = true;
            // 
            // ckProxSensitivityEnabled
            // 
            this.ckProxSensitivityEnabled.AutoSize = true;
            this.ckProxSensitivityEnabled.Location = new System.Drawing.Point(380, 670);
            this.ckProxSensitivityEnabled.Name = "ckProxSensitivityEnabled";
            this.ckProxSensitivityEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckProxSensitivityEnabled.TabIndex = 167;
            this.ckProxSensitivityEnabled.UseVisualStyleBackColor = true;
            // 
            // ckKeyboardSensitivityEnabled
            // 
            this.ckKeyboardSensitivityEnabled.AutoSize = true;
            this.ckKeyboardSensitivityEnabled.Location = new System.Drawing.Point(380, 491);
            this.ckKeyboardSensitivityEnabled.Name = "ckKeyboardSensitivityEnabled";
            this.ckKeyboardSensitivityEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckKeyboardSensitivityEnabled.TabIndex = 163;
            this.ckKeyboardSensitivityEnabled.UseVisualStyleBackColor = true;
            // 
            // lKeyboardSensitivity
            // 
            this.lKeyboardSensitivity.AutoSize = true;
            this.lKeyboardSensitivity.Location = new System.Drawing.Point(63, 490);
            this.lKeyboardSensitivity.Name = "lKeyboardSensitivity";
            this.lKeyboardSensitivity.Size = new System.Drawing.Size(105, 13);
            this.lKeyboardSensitivity.TabIndex = 161;
            this.lKeyboardSensitivity.Text = "Keyboard Sensitivity:";
            // 
            // ckBrightnessControlEnabled
            // 
            this.ckBrightnessControlEnabled.AutoSize = true;
            this.ckBrightnessControlEnabled.Location = new System.Drawing.Point(380, 397);
            this.ckBrightnessControlEnabled.Name = "ckBrightnessControlEnabled";
            this.ckBrightnessControlEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBrightnessControlEnabled.TabIndex = 159;
            this.ckBrightnessControlEnabled.UseVisualStyleBackColor = true;
            // 
            // ckKeypadTimeoutEnabled
            // 
            this.ckKeypadTimeoutEnabled.AutoSize = true;
            this.ckKeypadTimeoutEnabled.Location = new System.Drawing.Point(380, 370);
            this.ckKeypadTimeoutEnabled.Name = "ckKeypadTimeoutEnabled";
            this.ckKeypadTimeoutEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckKeypadTimeoutEnabled.TabIndex = 158;
            this.ckKeypadTimeoutEnabled.UseVisualStyleBackColor = true;
            // 
            // ckBrightnessHighEnabled
            // 
            this.ckBrightnessHighEnabled.AutoSize = true;
            this.ckBrightnessHighEnabled.Location = new System.Drawing.Point(380, 343);
            this.ckBrightnessHighEnabled.Name = "ckBrightnessHighEnabled";
            this.ckBrightnessHighEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBrightnessHighEnabled.TabIndex = 157;
            this.ckBrightnessHighEnabled.UseVisualStyleBackColor = true;
            // 
            // ckBrightnessLowEnabled
            // 
            this.ckBrightnessLowEnabled.AutoSize = true;
            this.ckBrightnessLowEnabled.Location = new System.Drawing.Point(380, 316);
            this.ckBrightnessLowEnabled.Name = "ckBrightnessLowEnabled";
            this.ckBrightnessLowEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBrightnessLowEnabled.TabIndex = 156;
            this.ckBrightnessLowEnabled.UseVisualStyleBackColor = true;
            // 
            // ckKeypadModeEnabled
            // 
            this.ckKeypadModeEnabled.AutoSize = true;
            this.ckKeypadModeEnabled.Location = new System.Drawing.Point(380, 289);
            this.ckKeypadModeEnabled.Name = "ckKeypadModeEnabled";
            this.ckKeypadModeEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckKeypadModeEnabled.TabIndex = 155;
            this.ckKeypadModeEnabled.UseVisualStyleBackColor = true;
            // 
            // ckBeeperVolumeEnabled
            // 
            this.ckBeeperVolumeEnabled.AutoSize = true;
            this.ckBeeperVolumeEnabled.Location = new System.Drawing.Point(380, 227);
            this.ckBeeperVolumeEnabled.Name = "ckBeeperVolumeEnabled";
            this.ckBeeperVolumeEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBeeperVolumeEnabled.TabIndex = 154;
            this.ckBeeperVolumeEnabled.UseVisualStyleBackColor = true;
            // 
            // ckBeeperFrequencyEnabled
            // 
            this.ckBeeperFrequencyEnabled.AutoSize = true;
            this.ckBeeperFrequencyEnabled.Location = new System.Drawing.Point(380, 200);
            this.ckBeeperFrequencyEnabled.Name = "ckBeeperFrequencyEnabled";
            this.ckBeeperFrequencyEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBeeperFrequencyEnabled.TabIndex = 153;
            this.ckBeeperFrequencyEnabled.UseVisualStyleBackColor = true;
            // 
            // ckBiasEnabled
            // 
            this.ckBiasEnabled.AutoSize = true;
            this.ckBiasEnabled.Location = new System.Drawing.Point(380, 139);
            this.ckBiasEnabled.Name = "ckBiasEnabled";
            this.ckBiasEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBiasEnabled.TabIndex = 152;
            this.ckBiasEnabled.UseVisualStyleBackColor = true;
            // 
            // ckTerminationEnabled
            // 
            this.ckTerminationEnabled.AutoSize = true;
            this.ckTerminationEnabled.Location = new System.Drawing.Point(380, 112);
            this.ckTerminationEnabled.Name = "ckTerminationEnabled";
            this.ckTerminationEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckTerminationEnabled.TabIndex = 151;
            this.ckTerminationEnabled.UseVisualStyleBackColor = true;
            // 
            // ckDataRateEnabled
            // 
            this.ckDataRateEnabled.AutoSize = true;
            this.ckDataRateEnabled.Location = new System.Drawing.Point(380, 85);
            this.ckDataRateEnabled.Name = "ckDataRateEnabled";
            this.ckDataRateEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckDataRateEnabled.TabIndex = 150;
            this.ckDataRateEnabled.UseVisualStyleBackColor = true;
            // 
            // ckAddressEnabled
            // 
            this.ckAddressEnabled.AutoSize = true;
            this.ckAddressEnabled.Location = new System.Drawing.Point(380, 58);
            this.ckAddressEnabled.Name = "ckAddressEnabled";
            this.ckAddressEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckAddressEnabled.TabIndex = 149;
            this.ckAddressEnabled.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(30, 542);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 148;
            this.label1.Text = "Smart Config:";
            // 
            // ckParameterizationTamperNeeded
            // 
            this.ckParameterizationTamperNeeded.AutoSize = true;
            this.ckParameterizationTamperNeeded.Location = new System.Drawing.Point(176, 592);
            this.ckParameterizationTamperNeeded.Name = "ckParameterizationTamperNeeded";
            this.ckParameterizationTamperNeeded.Size = new System.Drawing.Size(117, 17);
            this.ckParameterizationTamperNeeded.TabIndex = 147;
            this.ckParameterizationTamperNeeded.Text = "Tampering Needed";
            this.ckParameterizationTamperNeeded.UseVisualStyleBackColor = true;
            // 
            // ckBLOnKey
            // 
            this.ckBLOnKey.AutoSize = true;
            this.ckBLOnKey.Location = new System.Drawing.Point(176, 464);
            this.ckBLOnKey.Name = "ckBLOnKey";
            this.ckBLOnKey.Size = new System.Drawing.Size(85, 17);
            this.ckBLOnKey.TabIndex = 146;
            this.ckBLOnKey.Text = "Key Pressed";
            this.ckBLOnKey.UseVisualStyleBackColor = true;
            // 
            // lUpdateTimeout
            // 
            this.lUpdateTimeout.AutoSize = true;
            this.lUpdateTimeout.Location = new System.Drawing.Point(37, 568);
            this.lUpdateTimeout.Name = "lUpdateTimeout";
            this.lUpdateTimeout.Size = new System.Drawing.Size(133, 13);
            this.lUpdateTimeout.TabIndex = 145;
            this.lUpdateTimeout.Text = "Enabled after power cycle:";
            // 
            // cbParameterizationTimeout
            // 
            this.cbParameterizationTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParameterizationTimeout.FormattingEnabled = true;
            this.cbParameterizationTimeout.Location = new System.Drawing.Point(176, 565);
            this.cbParameterizationTimeout.Name = "cbParameterizationTimeout";
            this.cbParameterizationTimeout.Size = new System.Drawing.Size(169, 21);
            this.cbParameterizationTimeout.TabIndex = 144;
            // 
            // lSecureCompatibility
            // 
            this.lSecureCompatibility.AutoSize = true;
            this.lSecureCompatibility.Location = new System.Drawing.Point(102, 920);
            this.lSecureCompatibility.Name = "lSecureCompatibility";
            this.lSecureCompatibility.Size = new System.Drawing.Size(68, 13);
            this.lSecureCompatibility.TabIndex = 143;
            this.lSecureCompatibility.Text = "Compatibility:";
            // 
            // lHostInterface
            // 
            this.lHostInterface.AutoSize = true;
            this.lHostInterface.Location = new System.Drawing.Point(93, 777);
            this.lHostInterface.Name = "lHostInterface";
            this.lHostInterface.Size = new System.Drawing.Size(77, 13);
            this.lHostInterface.TabIndex = 142;
            this.lHostInterface.Text = "Host Interface:";
            // 
            // cbHostInterface
            // 
            this.cbHostInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHostInterface.FormattingEnabled = true;
            this.cbHostInterface.Location = new System.Drawing.Point(176, 774);
            this.cbHostInterface.Name = "cbHostInterface";
            this.cbHostInterface.Size = new System.Drawing.Size(169, 21);
            this.cbHostInterface.TabIndex = 141;
            // 
            // lBrightSensitivity
            // 
            this.lBrightSensitivity.AutoSize = true;
            this.lBrightSensitivity.Location = new System.Drawing.Point(83, 696);
            this.lBrightSensitivity.Name = "lBrightSensitivity";
            this.lBrightSensitivity.Size = new System.Drawing.Size(87, 13);
            this.lBrightSensitivity.TabIndex = 140;
            this.lBrightSensitivity.Text = "Bright Sensitivity:";
            // 
            // cbBrightSensitivity
            // 
            this.cbBrightSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrightSensitivity.FormattingEnabled = true;
            this.cbBrightSensitivity.Location = new System.Drawing.Point(176, 693);
            this.cbBrightSensitivity.Name = "cbBrightSensitivity";
            this.cbBrightSensitivity.Size = new System.Drawing.Size(169, 21);
            this.cbBrightSensitivity.TabIndex = 139;
            // 
            // ckBLOnTag
            // 
            this.ckBLOnTag.AutoSize = true;
            this.ckBLOnTag.Location = new System.Drawing.Point(176, 443);
            this.ckBLOnTag.Name = "ckBLOnTag";
            this.ckBLOnTag.Size = new System.Drawing.Size(135, 17);
            this.ckBLOnTag.TabIndex = 138;
            this.ckBLOnTag.Text = "Transponder Detection";
            this.ckBLOnTag.UseVisualStyleBackColor = true;
            // 
            // ckBLOnProx
            // 
            this.ckBLOnProx.AutoSize = true;
            this.ckBLOnProx.Location = new System.Drawing.Point(176, 422);
            this.ckBLOnProx.Name = "ckBLOnProx";
            this.ckBLOnProx.Size = new System.Drawing.Size(103, 17);
            this.ckBLOnProx.TabIndex = 137;
            this.ckBLOnProx.Text = "Proximity Sensor";
            this.ckBLOnProx.UseVisualStyleBackColor = true;
            // 
            // cbBrightnessControl
            // 
            this.cbBrightnessControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrightnessControl.FormattingEnabled = true;
            this.cbBrightnessControl.Location = new System.Drawing.Point(176, 393);
            this.cbBrightnessControl.Name = "cbBrightnessControl";
            this.cbBrightnessControl.Size = new System.Drawing.Size(169, 21);
            this.cbBrightnessControl.TabIndex = 136;
            // 
            // lBrightnessControl
            // 
            this.lBrightnessControl.AutoSize = true;
            this.lBrightnessControl.Location = new System.Drawing.Point(75, 396);
            this.lBrightnessControl.Name = "lBrightnessControl";
            this.lBrightnessControl.Size = new System.Drawing.Size(95, 13);
            this.lBrightnessControl.TabIndex = 135;
            this.lBrightnessControl.Text = "Brightness Control:";
            // 
            // lMisc
            // 
            this.lMisc.AutoSize = true;
            this.lMisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMisc.Location = new System.Drawing.Point(30, 618);
            this.lMisc.Name = "lMisc";
            this.lMisc.Size = new System.Drawing.Size(37, 13);
            this.lMisc.TabIndex = 134;
            this.lMisc.Text = "Misc:";
            // 
            // lBeeper
            // 
            this.lBeeper.AutoSize = true;
            this.lBeeper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBeeper.Location = new System.Drawing.Point(30, 175);
            this.lBeeper.Name = "lBeeper";
            this.lBeeper.Size = new System.Drawing.Size(51, 13);
            this.lBeeper.TabIndex = 133;
            this.lBeeper.Text = "Beeper:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(30, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 13);
            this.label5.TabIndex = 132;
            this.label5.Text = "RS-485 Interface:";
            // 
            // lOSDPProtocolOptions
            // 
            this.lOSDPProtocolOptions.AutoSize = true;
            this.lOSDPProtocolOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOSDPProtocolOptions.Location = new System.Drawing.Point(30, 844);
            this.lOSDPProtocolOptions.Name = "lOSDPProtocolOptions";
            this.lOSDPProtocolOptions.Size = new System.Drawing.Size(143, 13);
            this.lOSDPProtocolOptions.TabIndex = 131;
            this.lOSDPProtocolOptions.Text = "OSDP Protocol Options:";
            // 
            // ckPlainCOMSET
            // 
            this.ckPlainCOMSET.AutoSize = true;
            this.ckPlainCOMSET.Location = new System.Drawing.Point(176, 988);
            this.ckPlainCOMSET.Name = "ckPlainCOMSET";
            this.ckPlainCOMSET.Size = new System.Drawing.Size(97, 17);
            this.ckPlainCOMSET.TabIndex = 130;
            this.ckPlainCOMSET.Text = "Plain COMSET";
            this.ckPlainCOMSET.UseVisualStyleBackColor = true;
            // 
            // ckPlainID
            // 
            this.ckPlainID.AutoSize = true;
            this.ckPlainID.Location = new System.Drawing.Point(176, 965);
            this.ckPlainID.Name = "ckPlainID";
            this.ckPlainID.Size = new System.Drawing.Size(63, 17);
            this.ckPlainID.TabIndex = 129;
            this.ckPlainID.Text = "Plain ID";
            this.ckPlainID.UseVisualStyleBackColor = true;
            // 
            // ckPlainCAP
            // 
            this.ckPlainCAP.AutoSize = true;
            this.ckPlainCAP.Location = new System.Drawing.Point(176, 942);
            this.ckPlainCAP.Name = "ckPlainCAP";
            this.ckPlainCAP.Size = new System.Drawing.Size(73, 17);
            this.ckPlainCAP.TabIndex = 128;
            this.ckPlainCAP.Text = "Plain CAP";
            this.ckPlainCAP.UseVisualStyleBackColor = true;
            // 
            // ckPlainNAK
            // 
            this.ckPlainNAK.AutoSize = true;
            this.ckPlainNAK.Location = new System.Drawing.Point(176, 919);
            this.ckPlainNAK.Name = "ckPlainNAK";
            this.ckPlainNAK.Size = new System.Drawing.Size(74, 17);
            this.ckPlainNAK.TabIndex = 127;
            this.ckPlainNAK.Text = "Plain NAK";
            this.ckPlainNAK.UseVisualStyleBackColor = true;
            // 
            // lKeypadMode
            // 
            this.lKeypadMode.AutoSize = true;
            this.lKeypadMode.Location = new System.Drawing.Point(94, 288);
            this.lKeypadMode.Name = "lKeypadMode";
            this.lKeypadMode.Size = new System.Drawing.Size(76, 13);
            this.lKeypadMode.TabIndex = 126;
            this.lKeypadMode.Text = "Keypad Mode:";
            // 
            // lFormatKeypadData
            // 
            this.lFormatKeypadData.AutoSize = true;
            this.lFormatKeypadData.Location = new System.Drawing.Point(63, 895);
            this.lFormatKeypadData.Name = "lFormatKeypadData";
            this.lFormatKeypadData.Size = new System.Drawing.Size(107, 13);
            this.lFormatKeypadData.TabIndex = 120;
            this.lFormatKeypadData.Text = "Report Keypad Data:";
            // 
            // lTagSearchMode
            // 
            this.lTagSearchMode.AutoSize = true;
            this.lTagSearchMode.Location = new System.Drawing.Point(33, 723);
            this.lTagSearchMode.Name = "lTagSearchMode";
            this.lTagSearchMode.Size = new System.Drawing.Size(137, 13);
            this.lTagSearchMode.TabIndex = 118;
            this.lTagSearchMode.Text = "Transponder Search Mode:";
            // 
            // lKeypadBacklightOption
            // 
            this.lKeypadBacklightOption.AutoSize = true;
            this.lKeypadBacklightOption.Location = new System.Drawing.Point(72, 423);
            this.lKeypadBacklightOption.Name = "lKeypadBacklightOption";
            this.lKeypadBacklightOption.Size = new System.Drawing.Size(96, 13);
            this.lKeypadBacklightOption.TabIndex = 117;
            this.lKeypadBacklightOption.Text = "Turn Backlight On:";
            // 
            // lKeypad
            // 
            this.lKeypad.AutoSize = true;
            this.lKeypad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKeypad.Location = new System.Drawing.Point(30, 264);
            this.lKeypad.Name = "lKeypad";
            this.lKeypad.Size = new System.Drawing.Size(121, 13);
            this.lKeypad.TabIndex = 116;
            this.lKeypad.Text = "Keypad && Backlight:";
            // 
            // lProxSensitivity
            // 
            this.lProxSensitivity.AutoSize = true;
            this.lProxSensitivity.Location = new System.Drawing.Point(33, 669);
            this.lProxSensitivity.Name = "lProxSensitivity";
            this.lProxSensitivity.Size = new System.Drawing.Size(137, 13);
            this.lProxSensitivity.TabIndex = 114;
            this.lProxSensitivity.Text = "Sensitivity Proximity Sensor:";
            // 
            // lKeypadTimeout
            // 
            this.lKeypadTimeout.AutoSize = true;
            this.lKeypadTimeout.Location = new System.Drawing.Point(122, 369);
            this.lKeypadTimeout.Name = "lKeypadTimeout";
            this.lKeypadTimeout.Size = new System.Drawing.Size(48, 13);
            this.lKeypadTimeout.TabIndex = 113;
            this.lKeypadTimeout.Text = "Timeout:";
            // 
            // lBrightnessHigh
            // 
            this.lBrightnessHigh.AutoSize = true;
            this.lBrightnessHigh.Location = new System.Drawing.Point(52, 342);
            this.lBrightnessHigh.Name = "lBrightnessHigh";
            this.lBrightnessHigh.Size = new System.Drawing.Size(116, 13);
            this.lBrightnessHigh.TabIndex = 112;
            this.lBrightnessHigh.Text = "Brightness (High Light):";
            // 
            // lBrightnessLow
            // 
            this.lBrightnessLow.AutoSize = true;
            this.lBrightnessLow.Location = new System.Drawing.Point(56, 315);
            this.lBrightnessLow.Name = "lBrightnessLow";
            this.lBrightnessLow.Size = new System.Drawing.Size(114, 13);
            this.lBrightnessLow.TabIndex = 111;
            this.lBrightnessLow.Text = "Brightness (Low Light):";
            // 
            // lBeeperVolume
            // 
            this.lBeeperVolume.AutoSize = true;
            this.lBeeperVolume.Location = new System.Drawing.Point(88, 226);
            this.lBeeperVolume.Name = "lBeeperVolume";
            this.lBeeperVolume.Size = new System.Drawing.Size(82, 13);
            this.lBeeperVolume.TabIndex = 110;
            this.lBeeperVolume.Text = "Beeper Volume:";
            // 
            // cbBeeperFrequency
            // 
            this.cbBeeperFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBeeperFrequency.FormattingEnabled = true;
            this.cbBeeperFrequency.Location = new System.Drawing.Point(176, 196);
            this.cbBeeperFrequency.Name = "cbBeeperFrequency";
            this.cbBeeperFrequency.Size = new System.Drawing.Size(169, 21);
            this.cbBeeperFrequency.TabIndex = 109;
            // 
            // cbFormatKeypadData
            // 
            this.cbFormatKeypadData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormatKeypadData.FormattingEnabled = true;
            this.cbFormatKeypadData.Location = new System.Drawing.Point(176, 892);
            this.cbFormatKeypadData.Name = "cbFormatKeypadData";
            this.cbFormatKeypadData.Size = new System.Drawing.Size(169, 21);
            this.cbFormatKeypadData.TabIndex = 101;
            // 
            // cbKeypadMode
            // 
            this.cbKeypadMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeypadMode.FormattingEnabled = true;
            this.cbKeypadMode.Location = new System.Drawing.Point(176, 285);
            this.cbKeypadMode.Name = "cbKeypadMode";
            this.cbKeypadMode.Size = new System.Drawing.Size(169, 21);
            this.cbKeypadMode.TabIndex = 100;
            this.cbKeypadMode.SelectedIndexChanged += new System.EventHandler(this.cbKeypadMode_SelectedIndexChanged);
            // 
            // cbTagSearchMode
            // 
            this.cbTagSearchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTagSearchMode.FormattingEnabled = true;
            this.cbTagSearchMode.Location = new System.Drawing.Point(176, 720);
            this.cbTagSearchMode.Name = "cbTagSearchMode";
            this.cbTagSearchMode.Size = new System.Drawing.Size(169, 21);
            this.cbTagSearchMode.TabIndex = 99;
            // 
            // cbKeypadTimeout
            // 
            this.cbKeypadTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeypadTimeout.FormattingEnabled = true;
            this.cbKeypadTimeout.Location = new System.Drawing.Point(176, 366);
            this.cbKeypadTimeout.Name = "cbKeypadTimeout";
            this.cbKeypadTimeout.Size = new System.Drawing.Size(169, 21);
            this.cbKeypadTimeout.TabIndex = 96;
            // 
            // cbProxSensitivity
            // 
            this.cbProxSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProxSensitivity.FormattingEnabled = true;
            this.cbProxSensitivity.Location = new System.Drawing.Point(176, 666);
            this.cbProxSensitivity.Name = "cbProxSensitivity";
            this.cbProxSensitivity.Size = new System.Drawing.Size(169, 21);
            this.cbProxSensitivity.TabIndex = 95;
            // 
            // cbBrightnessHigh
            // 
            this.cbBrightnessHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrightnessHigh.FormattingEnabled = true;
            this.cbBrightnessHigh.Location = new System.Drawing.Point(176, 339);
            this.cbBrightnessHigh.Name = "cbBrightnessHigh";
            this.cbBrightnessHigh.Size = new System.Drawing.Size(169, 21);
            this.cbBrightnessHigh.TabIndex = 94;
            // 
            // cbBrightnessLow
            // 
            this.cbBrightnessLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrightnessLow.FormattingEnabled = true;
            this.cbBrightnessLow.Location = new System.Drawing.Point(176, 312);
            this.cbBrightnessLow.Name = "cbBrightnessLow";
            this.cbBrightnessLow.Size = new System.Drawing.Size(169, 21);
            this.cbBrightnessLow.TabIndex = 93;
            // 
            // lTermination
            // 
            this.lTermination.AutoSize = true;
            this.lTermination.Location = new System.Drawing.Point(66, 111);
            this.lTermination.Name = "lTermination";
            this.lTermination.Size = new System.Drawing.Size(104, 13);
            this.lTermination.TabIndex = 90;
            this.lTermination.Text = "RS-485 Termination:";
            // 
            // lBeeperFrequency
            // 
            this.lBeeperFrequency.AutoSize = true;
            this.lBeeperFrequency.Location = new System.Drawing.Point(73, 199);
            this.lBeeperFrequency.Name = "lBeeperFrequency";
            this.lBeeperFrequency.Size = new System.Drawing.Size(97, 13);
            this.lBeeperFrequency.TabIndex = 89;
            this.lBeeperFrequency.Text = "Beeper Frequency:";
            // 
            // cbTermination
            // 
            this.cbTermination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTermination.FormattingEnabled = true;
            this.cbTermination.Location = new System.Drawing.Point(176, 108);
            this.cbTermination.Name = "cbTermination";
            this.cbTermination.Size = new System.Drawing.Size(169, 21);
            this.cbTermination.TabIndex = 86;
            // 
            // cbBeeperVolume
            // 
            this.cbBeeperVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBeeperVolume.FormattingEnabled = true;
            this.cbBeeperVolume.Location = new System.Drawing.Point(176, 223);
            this.cbBeeperVolume.Name = "cbBeeperVolume";
            this.cbBeeperVolume.Size = new System.Drawing.Size(169, 21);
            this.cbBeeperVolume.TabIndex = 85;
            // 
            // cbTamperEnabled
            // 
            this.cbTamperEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTamperEnabled.FormattingEnabled = true;
            this.cbTamperEnabled.Location = new System.Drawing.Point(176, 747);
            this.cbTamperEnabled.Name = "cbTamperEnabled";
            this.cbTamperEnabled.Size = new System.Drawing.Size(169, 21);
            this.cbTamperEnabled.TabIndex = 49;
            // 
            // cbFormatCardData
            // 
            this.cbFormatCardData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormatCardData.FormattingEnabled = true;
            this.cbFormatCardData.Location = new System.Drawing.Point(176, 865);
            this.cbFormatCardData.Name = "cbFormatCardData";
            this.cbFormatCardData.Size = new System.Drawing.Size(169, 21);
            this.cbFormatCardData.TabIndex = 83;
            // 
            // lAddress
            // 
            this.lAddress.AutoSize = true;
            this.lAddress.Location = new System.Drawing.Point(122, 57);
            this.lAddress.Name = "lAddress";
            this.lAddress.Size = new System.Drawing.Size(48, 13);
            this.lAddress.TabIndex = 69;
            this.lAddress.Text = "Address:";
            this.lAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lFormatCardData
            // 
            this.lFormatCardData.AutoSize = true;
            this.lFormatCardData.Location = new System.Drawing.Point(77, 868);
            this.lFormatCardData.Name = "lFormatCardData";
            this.lFormatCardData.Size = new System.Drawing.Size(93, 13);
            this.lFormatCardData.TabIndex = 82;
            this.lFormatCardData.Text = "Report Card Data:";
            // 
            // lTagTimeout
            // 
            this.lTagTimeout.AutoSize = true;
            this.lTagTimeout.Location = new System.Drawing.Point(97, 642);
            this.lTagTimeout.Name = "lTagTimeout";
            this.lTagTimeout.Size = new System.Drawing.Size(73, 13);
            this.lTagTimeout.TabIndex = 74;
            this.lTagTimeout.Text = "Card Timeout:";
            // 
            // lBias
            // 
            this.lBias.AutoSize = true;
            this.lBias.Location = new System.Drawing.Point(104, 138);
            this.lBias.Name = "lBias";
            this.lBias.Size = new System.Drawing.Size(66, 13);
            this.lBias.TabIndex = 81;
            this.lBias.Text = "RS485 Bias:";
            this.lBias.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbTagTimeout
            // 
            this.cbTagTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTagTimeout.FormattingEnabled = true;
            this.cbTagTimeout.Location = new System.Drawing.Point(176, 639);
            this.cbTagTimeout.Name = "cbTagTimeout";
            this.cbTagTimeout.Size = new System.Drawing.Size(169, 21);
            this.cbTagTimeout.TabIndex = 75;
            // 
            // cbDataRate
            // 
            this.cbDataRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataRate.FormattingEnabled = true;
            this.cbDataRate.Location = new System.Drawing.Point(176, 81);
            this.cbDataRate.Name = "cbDataRate";
            this.cbDataRate.Size = new System.Drawing.Size(169, 21);
            this.cbDataRate.TabIndex = 55;
            // 
            // lBaudRate
            // 
            this.lBaudRate.AutoSize = true;
            this.lBaudRate.Location = new System.Drawing.Point(109, 84);
            this.lBaudRate.Name = "lBaudRate";
            this.lBaudRate.Size = new System.Drawing.Size(61, 13);
            this.lBaudRate.TabIndex = 56;
            this.lBaudRate.Text = "Baud Rate:";
            this.lBaudRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbBias
            // 
            this.cbBias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBias.FormattingEnabled = true;
            this.cbBias.Location = new System.Drawing.Point(176, 135);
            this.cbBias.Name = "cbBias";
            this.cbBias.Size = new System.Drawing.Size(169, 21);
            this.cbBias.TabIndex = 80;
            // 
            // cbAddress
            // 
            this.cbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(176, 54);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(169, 21);
            this.cbAddress.TabIndex = 79;
            // 
            // lTamper
            // 
            this.lTamper.AutoSize = true;
            this.lTamper.Location = new System.Drawing.Point(124, 750);
            this.lTamper.Name = "lTamper";
            this.lTamper.Size = new System.Drawing.Size(46, 13);
            this.lTamper.TabIndex = 48;
            this.lTamper.Text = "Tamper:";
            this.lTamper.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tcSettings
            // 
            this.tcSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSettings.Controls.Add(this.tpProperties);
            this.tcSettings.Controls.Add(this.tpSecurity);
            this.tcSettings.Controls.Add(this.tpLEDs);
            this.tcSettings.Controls.Add(this.tpEvents);
            this.tcSettings.Location = new System.Drawing.Point(5, 5);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(470, 350);
            this.tcSettings.TabIndex = 87;
            // 
            // tbrKeyboardSensitivity
            // 
            this.tbrKeyboardSensitivity.BackColor = System.Drawing.SystemColors.Window;
            this.tbrKeyboardSensitivity.Location = new System.Drawing.Point(167, 487);
            this.tbrKeyboardSensitivity.Maximum = 6;
            this.tbrKeyboardSensitivity.Minimum = -6;
            this.tbrKeyboardSensitivity.Name = "tbrKeyboardSensitivity";
            this.tbrKeyboardSensitivity.Size = new System.Drawing.Size(165, 45);
            this.tbrKeyboardSensitivity.TabIndex = 176;
            this.tbrKeyboardSensitivity.Scroll += new System.EventHandler(this.tbrKeyboardSensitivity_Scroll);
            this.tbrKeyboardSensitivity.ValueChanged += new System.EventHandler(this.tbrKeyboardSensitivity_ValueChanged);
            // 
            // vKeyboardSensitivity
            // 
            this.vKeyboardSensitivity.AutoSize = true;
            this.vKeyboardSensitivity.Location = new System.Drawing.Point(338, 490);
            this.vKeyboardSensitivity.Name = "vKeyboardSensitivity";
            this.vKeyboardSensitivity.Size = new System.Drawing.Size(13, 13);
            this.vKeyboardSensitivity.TabIndex = 177;
            this.vKeyboardSensitivity.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Window;
            this.label4.Location = new System.Drawing.Point(173, 519);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 178;
            this.label4.Text = "min";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Window;
            this.label6.Location = new System.Drawing.Point(302, 519);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 179;
            this.label6.Text = "max";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.SystemColors.Window;
            this.label7.Location = new System.Drawing.Point(226, 519);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 180;
            this.label7.Text = "standard";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SheetOSDP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcSettings);
            this.Name = "SheetOSDP";
            this.Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(this.udTamperGPIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTXGPIO)).EndInit();
            this.tpEvents.ResumeLayout(false);
            this.tpEvents.PerformLayout();
            this.tpLEDs.ResumeLayout(false);
            this.tpLEDs.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpSecustos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSecustos)).EndInit();
            this.tpPalon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPalonLight)).EndInit();
            this.tpLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbpalon)).EndInit();
            this.tpSecurity.ResumeLayout(false);
            this.tpSecurity.PerformLayout();
            this.tpProperties.ResumeLayout(false);
            this.pProperties.ResumeLayout(false);
            this.pProperties.PerformLayout();
            this.tcSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbrKeyboardSensitivity)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
