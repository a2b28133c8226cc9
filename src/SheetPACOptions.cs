/*
 * Edits the reader's mode, properties and LED mapping, and also persists settings held on sibling
 * sheets reached through fProject. The constructor fills each drop-down, SetDefault picks one
 * entry per list, and Deserialize resets every sibling sheet to its defaults before overwriting
 * them from the stream. Serialize and Deserialize share one field order inside an "OSDP"
 * structure, so a field added to one must go at the same place in the other, gated by file
 * version. GenerateGlobalVariables writes the same controls as a C TPACConfig initializer, and LED
 * mapping rows keep their PACLEDMapping in each item's Tag.
 */
using System.Collections.Generic;

namespace Dallatix.AppBlaster
{
    #region Class SheetPACOptions

    public class SheetPACOptions : TabPagePAC
    {
        public const int SheetType = 8;

        /// <summary>
        /// Event types whose handlers GenerateOSDPActions and GenerateWiegandActions emit. They are
        /// the PACEvent types stored with each handler.
        /// </summary>
        public const int ACTION_ONINIT = PACEvent.EVT_STARTUP;
        public const int ACTION_ONSTART = PACEvent.EVT_RESTART;
        public const int ACTION_ONFIRSTCARDDETECTED = PACEvent.EVT_CARDFOUND;
        public const int ACTION_ONLASTCARDLOST = PACEvent.EVT_TIMEOUT;
        public const int ACTION_ONONLINE = PACEvent.EVT_ONLINE;
        public const int ACTION_ONOFFLINE = PACEvent.EVT_OFFLINE;
        public const int ACTION_ONTAMPERDETECTED = PACEvent.EVT_TAMPER;
        public const int ACTION_ONFIRMWAREUPDATE = PACEvent.EVT_FIRMWAREUPDATE;
        public const int ACTION_ONKEYIN = PACEvent.EVT_KEYPRESS;
        public const int ACTION_ONENTERKEY = PACEvent.EVT_ENTERKEY;
        public const int ACTION_ONDELETEKEY = PACEvent.EVT_DELETEKEY;
        public const int ACTION_ONENTERSMARTCONFIG = PACEvent.EVT_ENTERSMARTCONFIG;
        public const int ACTION_ONIN1HIGH = PACEvent.EVT_IN1WENTHIGH;
        public const int ACTION_ONIN1LOW = PACEvent.EVT_IN1WENTLOW;
        public const int ACTION_ONIN2HIGH = PACEvent.EVT_IN2WENTHIGH;
        public const int ACTION_ONIN2LOW = PACEvent.EVT_IN2WENTLOW;
        public const int ACTION_ONIN3HIGH = PACEvent.EVT_IN3WENTHIGH;
        public const int ACTION_ONIN3LOW = PACEvent.EVT_IN3WENTLOW;

        #region Constructors

        /// <summary>
        /// Fills the drop-downs in the order shown, which is their display order. SetDefault and
        /// Deserialize later select entries by value, so any default or stored value they use has
        /// to be one of the items added here. The tamper, tag timeout and diagnostic lists are
        /// filled with Items.Add directly, the others through SetItem.
        /// </summary>
        public SheetPACOptions(FormProject fProject)
            : base(fProject)
        {
            InitializeComponent();

            // Two beeper frequencies are offered; SetDefault selects 2400, so that entry has to
            // stay in the list for the default to match.
            SetItem(cbBeeperFrequency, new PACBeeperFrequencyItem(2057), true, true);
            SetItem(cbBeeperFrequency, new PACBeeperFrequencyItem(2400), true, true);

            // Steps of 10 from 0 to 100 give eleven volume entries (0, 10, …, 100); SetDefault's
            // 50 is the sixth of them.
            for (var i = 0; i <= 100; i += 10)
            {
                SetItem(cbBeeperVolume, new PACPercentItem(i), true, true);
            }

            // Seven entries: NEVER, five finite values and uint.MaxValue. The last exceeds int
            // range, which is why this value is stored with WriteUInt and read with ReadUInt.
            SetItem(cbParameterizationTimeout, new PACParameterizationTimeoutItem(PACParameterizationTimeoutItem.NEVER), true, true);
            SetItem(cbParameterizationTimeout, new PACParameterizationTimeoutItem(10000), true, true);
            SetItem(cbParameterizationTimeout, new PACParameterizationTimeoutItem(30000), true, true);
            SetItem(cbParameterizationTimeout, new PACParameterizationTimeoutItem(60000), true, true);
            SetItem(cbParameterizationTimeout, new PACParameterizationTimeoutItem(120000), true, true);
            SetItem(cbParameterizationTimeout, new PACParameterizationTimeoutItem(300000), true, true);
            SetItem(cbParameterizationTimeout, new PACParameterizationTimeoutItem(uint.MaxValue), true, true);

            // Seven card timeout values. Old-format files select by display text through
            // FindStringExact, which returns -1 for a stored value not in this set.
            cbTagTimeout.Items.Add(new TimeoutValue(1000));
            cbTagTimeout.Items.Add(new TimeoutValue(2000));
            cbTagTimeout.Items.Add(new TimeoutValue(3000));
            cbTagTimeout.Items.Add(new TimeoutValue(4000));
            cbTagTimeout.Items.Add(new TimeoutValue(5000));
            cbTagTimeout.Items.Add(new TimeoutValue(7000));
            cbTagTimeout.Items.Add(new TimeoutValue(10000));

            // Same 0 to 100 in tens as the volume list; SetDefault selects 40.
            for (var i = 0; i <= 100; i += 10)
            {
                SetItem(cbProxSensitivity, new PACPercentItem(i), true, true);
            }

            // Two search-mode entries built from false and true; the stored bool chooses between
            // them.
            SetItem(cbTagSearchMode, new PACTriggerItem(false), true, true);
            SetItem(cbTagSearchMode, new PACTriggerItem(true), true, true);

            // Three tamper modes in fixed order; old-format files reach this list through
            // PACTamperModeItem.OFF, ON and INVERTED, and Serialize stores the selected item's
            // Value.
            cbTamperEnabled.Items.Add(new PACTamperModeItem((int)PACTamperModes.TAMPER_DISABLE));
            cbTamperEnabled.Items.Add(new PACTamperModeItem((int)PACTamperModes.TAMPER_ACTIVE_LOW));
            cbTamperEnabled.Items.Add(new PACTamperModeItem((int)PACTamperModes.TAMPER_ACTIVE_HIGH));

            // Off, then on; Serialize writes the selected item's bool Value.
            cbDiagnosticOutput.Items.Add(new PACOnOffItem(false));
            cbDiagnosticOutput.Items.Add(new PACOnOffItem(true));
        }

        #endregion
        #region Methods

        /// <summary>
        /// Resets this sheet's own controls and adds three LED rows. Checking rbModeOSDP clears
        /// rbModeWiegand because both sit in the same container. The LED list is not cleared here,
        /// so a caller that rebuilds the list clears it itself, as Deserialize does before reading
        /// rows.
        /// </summary>
        public void SetDefault()
        {
            //
            // Mode
            //
            this.rbModeOSDP.Checked = true;

            //
            // NSL
            //
            SelectItem(cbBeeperFrequency, new PACBeeperFrequencyItem(2400));
            ckBeeperFrequencyEnabled.Checked = false;

            // The values passed to SelectItem in this method match entries added in the
            // constructor: volume 50, tag timeout 2000, proximity sensitivity 40.
            SelectItem(cbBeeperVolume, new PACPercentItem(50));
            ckBeeperVolumeEnabled.Checked = true;

            SelectItem(cbParameterizationTimeout, new PACParameterizationTimeoutItem(PACParameterizationTimeoutItem.NEVER));
            ckParameterizationTamperNeeded.Checked = false;

            SelectItem(cbTagTimeout, new TimeoutValue(2000));

            SelectItem(cbProxSensitivity, new PACPercentItem(40));
            ckProxSensitivityEnabled.Checked = false;

            SelectItem(cbTagSearchMode, new PACTriggerItem(false));
            ckTagSearchModeEnabled.Checked = false;

            SelectItem(cbTamperEnabled, new PACTamperModeItem((int)PACTamperModes.TAMPER_ACTIVE_LOW));
            ckTamperEnabledEnabled.Checked = false;

            SelectItem(cbDiagnosticOutput, new PACOnOffItem(false));
            ckDiagnosticOutputEnabled.Checked = false;

            // Three default rows with IDs 0, 1 and 2 for no color, green and red, each on physical
            // LED mask value 1. The ID passed to GetListViewItem equals the row index, which the
            // move and delete handlers keep true.
            this.lvLEDMapping.Items.Add(GetListViewItem(0, new PACLEDMapping(new PACColor((int)PACColors.PAC_COL_NONE), new PACPhysicalLEDMask(1))));
            this.lvLEDMapping.Items.Add(GetListViewItem(1, new PACLEDMapping(new PACColor((int)PACColors.PAC_COL_GREEN), new PACPhysicalLEDMask(1))));
            this.lvLEDMapping.Items.Add(GetListViewItem(2, new PACLEDMapping(new PACColor((int)PACColors.PAC_COL_RED), new PACPhysicalLEDMask(1))));

            UpdateControls();
        }

        void UpdateControls()
        {
        }

        /// <summary>
        /// Every combo box read here must have a selected item, because each SelectedItem is cast
        /// and its Value read at once. The write order is the contract with Deserialize: the same
        /// order is read back field for field, including the empty-named placeholders.
        /// </summary>
        public void Serialize(ProjectWriter bw)
        {
            // Opens the "OSDP" structure that AscendStructure at the end closes; every field of
            // this sheet and its siblings is nested inside it.
            bw.DescendStructure("OSDP");

            // Mode encoding: 1 when OSDP is checked, 2 when Wiegand is, 0 when neither.
            // Deserialize treats only 1 as OSDP, so both 2 and 0 come back as Wiegand.
            bw.WriteInt(fProject.shPACOptions.rbModeOSDP.Checked ? 1 : fProject.shPACOptions.rbModeWiegand.Checked ? 2 : 0, "OperatingMode");
            bw.WriteBool(fProject.shPACOptions.ckOperatingModeEnabled.Checked, "OperatingModeEnabled");

            // Address, data rate, termination and bias come from the OSDP sheet, each followed by
            // its enabled flag, matching the value and flag pairs Deserialize reads.
            bw.WriteInt(((PACAddressItem)fProject.shOSDPOptions.cbAddress.SelectedItem).Value, "Address");
            bw.WriteBool(fProject.shOSDPOptions.ckAddressEnabled.Checked, "AddressEnabled");

            bw.WriteInt(((PACDataRateItem)fProject.shOSDPOptions.cbDataRate.SelectedItem).Value, "DataRate");
            bw.WriteBool(fProject.shOSDPOptions.ckDataRateEnabled.Checked, "DataRateEnabled");

            bw.WriteBool(((PACOnOffItem)fProject.shOSDPOptions.cbTermination.SelectedItem).Value, "Termination");
            bw.WriteBool(fProject.shOSDPOptions.ckTerminationEnabled.Checked, "TerminationEnabled");

            bw.WriteInt(((PACBiasTypeItem)fProject.shOSDPOptions.cbBias.SelectedItem).Value, "Bias");
            bw.WriteBool(fProject.shOSDPOptions.ckBiasEnabled.Checked, "BiasEnabled");

            bw.WriteInt(((PACBeeperFrequencyItem)cbBeeperFrequency.SelectedItem).Value, "BeeperFrequency");
            bw.WriteBool(ckBeeperFrequencyEnabled.Checked, "BeeperFrequencyEnabled");

            bw.WriteInt(((PACPercentItem)cbBeeperVolume.SelectedItem).Value, "BeeperVolume");
            bw.WriteBool(ckBeeperVolumeEnabled.Checked, "BeeperVolumeEnabled");

            // Keypad and backlight values come from the touch sheet; the ones up to BLOnTag are
            // read back only for file version 40 and later.
            bw.WriteInt(((PACKeypadOperatingModeItem)fProject.shTouchOptions.cbKeypadMode.SelectedItem).Value, "KeypadMode");
            bw.WriteBool(fProject.shTouchOptions.ckKeypadModeEnabled.Checked, "KeypadModeEnabled");

            bw.WriteInt(((PACPercentItem)fProject.shTouchOptions.cbBrightnessLow.SelectedItem).Value, "BrightnessLow");
            bw.WriteBool(fProject.shTouchOptions.ckBrightnessLowEnabled.Checked, "BrightnessLowEnabled");

            bw.WriteInt(((PACPercentItem)fProject.shTouchOptions.cbBrightnessHigh.SelectedItem).Value, "BrightnessHigh");
            bw.WriteBool(fProject.shTouchOptions.ckBrightnessHighEnabled.Checked, "BrightnessHighEnabled");

            bw.WriteInt(((TimeoutValue)fProject.shTouchOptions.cbKeypadTimeout.SelectedItem).Value, "KeypadTimeout");
            bw.WriteBool(fProject.shTouchOptions.ckKeypadTimeoutEnabled.Checked, "KeypadTimeoutEnabled");

            bw.WriteBool(((PACOnOffItem)fProject.shTouchOptions.cbBrightnessControl.SelectedItem).Value, "BrightnessControl");
            bw.WriteBool(fProject.shTouchOptions.ckBrightnessControlEnabled.Checked, "BrightnessControlEnabled");

            bw.WriteBool(fProject.shTouchOptions.ckBLOnProx.Checked, "BLOnProx");
            bw.WriteBool(fProject.shTouchOptions.ckBLOnTag.Checked, "BLOnTag");
            bw.WriteBool(fProject.shTouchOptions.ckBLOnKey.Checked, "BLOnKey");

            // The trackbar value is written as a plain int; Deserialize resets anything outside -6
            // to 6 to 0 before putting it back.
            bw.WriteInt(fProject.shTouchOptions.tbrKeyboardSensitivity.Value, "KeyboardSensitivity");
            bw.WriteBool(fProject.shTouchOptions.ckKeyboardSensitivityEnabled.Checked, "KeyboardSensitivityEnabled");

            bw.WriteInt(((PACPercentItem)cbProxSensitivity.SelectedItem).Value, "ProxSensitivity");
            bw.WriteBool(ckProxSensitivityEnabled.Checked, "ProxSensitivityEnabled");

            // Placeholder int and bool that fill the slot Deserialize reads and discards after the
            // proximity sensitivity pair.
            bw.WriteInt(0, "");
            bw.WriteBool(false, "");

            bw.WriteBool(((PACTriggerItem)cbTagSearchMode.SelectedItem).Value, "TagSearchMode");
            bw.WriteBool(ckTagSearchModeEnabled.Checked, "TagSearchModeEnabled");

            bw.WriteInt(((PACTamperModeItem)cbTamperEnabled.SelectedItem).Value, "TamperMode");
            bw.WriteBool(ckTamperEnabledEnabled.Checked, "TamperEnabledEnabled");

            // Card timeout has no enabled flag, unlike its neighbours; Deserialize reads a single
            // int here.
            bw.WriteInt(((TimeoutValue)cbTagTimeout.SelectedItem).Value, "CardTimeout");

            bw.WriteInt(((PACHostChannelItem)fProject.shOSDPOptions.cbHostInterface.SelectedItem).Value, "HostInterface");

            // Written unsigned because the list includes uint.MaxValue, which an int cannot hold.
            bw.WriteUInt(((PACParameterizationTimeoutItem)cbParameterizationTimeout.SelectedItem).Value, "UpdateTimeout");
            bw.WriteBool(ckParameterizationTamperNeeded.Checked, "ParameterizationTamperNeeded");

            bw.WriteBool(((PACOnOffItem)cbDiagnosticOutput.SelectedItem).Value, "DiagnosticOutput");
            bw.WriteBool(ckDiagnosticOutputEnabled.Checked, "DiagnosticOutputEnabled");

            bw.WriteInt(((PACKeypadReportOptionItem)fProject.shOSDPOptions.cbFormatKeypadData.SelectedItem).Value, "FormatKeypadData");
            bw.WriteInt(((PACCardDataModeItem)fProject.shOSDPOptions.cbFormatCardData.SelectedItem).Value, "DataMode");
            bw.WriteBool(fProject.shOSDPOptions.ckPlainNAK.Checked, "PlainNAK");
            bw.WriteBool(fProject.shOSDPOptions.ckPlainCAP.Checked, "PlainCAP");
            bw.WriteBool(fProject.shOSDPOptions.ckPlainID.Checked, "PlainID");
            bw.WriteBool(fProject.shOSDPOptions.ckPlainCOMSET.Checked, "PlainCOMSET");
            bw.WriteInt(((PACSecurityModeItem)fProject.shOSDPOptions.cbSecurity.SelectedItem).Value, "SecurityMode");
            // Key texts are written as entered, even when their combo boxes are disabled;
            // GenerateGlobalVariables, not this method, decides whether a key's text is used.
            bw.WriteString(fProject.shOSDPOptions.cbSCBK_D.Text, "SCBK_D");
            bw.WriteString(fProject.shOSDPOptions.cbSCBK.Text, "SCBK");
            bw.WriteString(fProject.shOSDPOptions.cbMasterkey.Text, "Masterkey");

            // LED rows are written as a count followed by each row's PACLEDMapping from the Tag,
            // so the row display text is not stored; Deserialize rebuilds IDs from position.
            bw.WriteInt(lvLEDMapping.Items.Count, "LEDMappingCount");
            for (int i = 0; i < lvLEDMapping.Items.Count; i++)
            {
                ((PACLEDMapping)lvLEDMapping.Items[i].Tag).Serialize(bw);
            }

            // Written as zero; Deserialize logs a notice when it reads a nonzero value in this
            // slot.
            bw.WriteInt(0, "");

            //
            // OSDP Local Event Handling
            //
            bw.WriteInt(fProject.shOSDPOptions.lvEvents.Items.Count, "LocalEventCount");
            
            // OSDP event handlers follow their count, each serializing itself from the row's Tag;
            // the Wiegand list below uses the same count-then-items layout.
            for (int i = 0; i < fProject.shOSDPOptions.lvEvents.Items.Count; i++) 
            {
                ((PACEventHandler)fProject.shOSDPOptions.lvEvents.Items[i].Tag).Serialize(bw);
            }

            //
            // Touch/Wiegand Output Format, Wiegand Local Event Handling
            //
            fProject.shTouchWiegandOutputFormat.Serialize(bw);

            //
            // Wiegand Local Event Handling
            //
            bw.WriteInt(fProject.shWiegandOptions.lvEvents.Items.Count, "LocalEventCount");

            for (int i = 0; i < fProject.shWiegandOptions.lvEvents.Items.Count; i++)
            {
                ((PACEventHandler)fProject.shWiegandOptions.lvEvents.Items[i].Tag).Serialize(bw);
            }

            // Wiegand data pins, inverts and the three timings are written last; Deserialize reads
            // them only for version 56 and later, together with the Wiegand event list.
            bw.WriteInt(((PACIOItem)fProject.shWiegandOptions.cbData0.SelectedItem).Value, "WiegandGPIOData0");
            bw.WriteBool(fProject.shWiegandOptions.ckData0Invert.Checked, "WiegandInvertGPIOData0");

            bw.WriteInt(((PACIOItem)fProject.shWiegandOptions.cbData1.SelectedItem).Value, "WiegandGPIOData1");
            bw.WriteBool(fProject.shWiegandOptions.ckData1Invert.Checked, "WiegandInvertGPIOData1");

            // NumericUpDown values are decimals, and the cast to int drops any fraction. These
            // three are written with empty names and read back in this order: pulse, interval,
            // guard.
            bw.WriteInt((int)fProject.shWiegandOptions.nudPulseTime.Value, "");
            bw.WriteInt((int)fProject.shWiegandOptions.nudIntervalTime.Value, "");
            bw.WriteInt((int)fProject.shWiegandOptions.nudGuardTime.Value, "");

            bw.AscendStructure();
        }

        /// <summary>
        /// Applies defaults to all five sheets first, so fields absent from older versions keep
        /// default values instead of what the previous project left. It then reads fields in
        /// Serialize's order, skipping each group whose file version gate is not met; files up to
        /// version 35 take a separate path that maps their layout onto the current controls and
        /// returns.
        /// </summary>
        public void Deserialize(ProjectReader pr)
        {
            // The null-conditional calls skip any sibling sheet that has not been created.
            fProject.shTouchOptions?.SetDefault();
            fProject.shTouchWiegandOutputFormat?.SetDefaultTouchOutputFormat();
            fProject.shPACOptions?.SetDefault();
            fProject.shOSDPOptions?.SetDefault();
            fProject.shWiegandOptions?.SetDefault();

            // Files up to version 35 hold a fixed older layout; every field is read in that
            // layout's order even when discarded, since skipping a read would shift everything
            // after it.
            if (pr.FileVersion <= 35)        // before OSDP functionality
            {
                _ = pr.ReadInt();       // SamRateCorrection
                _ = pr.ReadBool();      // TripleReratingZero
                _ = pr.ReadBool();      // TripleReratingOne

                _ = pr.ReadInt();       // BeeperFrequency
                _ = pr.ReadBool();      // EnableKeypad
                _ = pr.ReadInt();       // BrightnessLow
                _ = pr.ReadInt();       // BrightnessHigh
                _ = pr.ReadInt();       // KeypadTimeout
                _ = pr.ReadInt();       // ProxSensitivity
                _ = pr.ReadInt();

                // Only tamper, data rate, address, bias, key settings and card timeout are kept
                // from the old layout; the unnamed int reads are consumed and dropped.
                bool TamperEnabled = pr.ReadBool();
                bool TamperActiveHigh = pr.ReadBool();
                int DataRate = pr.ReadInt();
                _ = pr.ReadInt();

                int TerminatorAddress = pr.ReadInt();

                _ = pr.ReadBool();      // FormatCardDataSecure
                _ = pr.ReadBool();      // FormatOptionKeypad
                _ = pr.ReadBool();      // FormatCardData

                int Bias = pr.ReadInt();

                bool UseKey = pr.ReadBool();
                bool UseMasterKey = pr.ReadBool();

                string SecurityKey = pr.ReadNullableString();
                int CardTimeout = pr.ReadInt();

                // These selections go through display text: FindStringExact returns -1 when the
                // built item's text matches no entry, and setting SelectedIndex to -1 leaves the
                // combo box with no selection.
                fProject.shOSDPOptions.cbAddress.SelectedIndex = fProject.shOSDPOptions.cbAddress.FindStringExact((new PACAddressItem(TerminatorAddress)).ToString());
                fProject.shOSDPOptions.cbDataRate.SelectedIndex = fProject.shOSDPOptions.cbDataRate.FindStringExact((new PACDataRateItem(DataRate)).ToString());
                fProject.shOSDPOptions.cbBias.SelectedIndex = fProject.shOSDPOptions.cbBias.FindStringExact((new PACBiasTypeItem(Bias)).ToString());

                // Tamper conversion: enabled and active high gives INVERTED, enabled alone gives
                // ON, disabled gives OFF whatever the active-high flag says.
                int TamperType = TamperEnabled ? (TamperActiveHigh ? PACTamperModeItem.INVERTED : PACTamperModeItem.ON) : PACTamperModeItem.OFF;
                cbTamperEnabled.SelectedIndex = cbTamperEnabled.FindStringExact((new PACTamperModeItem(TamperType)).ToString());

                cbTagTimeout.SelectedIndex = cbTagTimeout.FindStringExact((new TimeoutValue(CardTimeout)).ToString());

                // The three old format flags were discarded above; every converted file gets the
                // CARD_DATA card data mode.
                fProject.shOSDPOptions.cbFormatCardData.SelectedIndex = fProject.shOSDPOptions.cbFormatCardData.FindStringExact((new PACCardDataModeItem((int)PACCardDataModes.CARD_DATA)).ToString());

                // Security conversion: a key with the master key flag becomes
                // KEY_OPTION_INDIVIDUAL, a key alone KEY_OPTION_FIXED, no key KEY_OPTION_NONE.
                // Example: UseKey true and UseMasterKey false gives FIXED.
                int SecurityMode = UseKey ? (UseMasterKey ? PACSecurityModeItem.KEY_OPTION_INDIVIDUAL : PACSecurityModeItem.KEY_OPTION_FIXED) : PACSecurityModeItem.KEY_OPTION_NONE;
                fProject.shOSDPOptions.cbSecurity.SelectedIndex = fProject.shOSDPOptions.cbSecurity.FindStringExact((new PACSecurityModeItem(SecurityMode)).ToString());
                // The single stored key goes into the SCBK box for a fixed key or into the master
                // key box for individual keys; a null string becomes empty, and with no key option
                // the text is dropped.
                if (SecurityMode == PACSecurityModeItem.KEY_OPTION_FIXED)
                {
                    fProject.shOSDPOptions.cbSCBK.Text = SecurityKey ?? "";
                }
                else if (SecurityMode == PACSecurityModeItem.KEY_OPTION_INDIVIDUAL)
                {
                    fProject.shOSDPOptions.cbMasterkey.Text = SecurityKey ?? "";
                }

                // The notice goes to the project log rather than a dialog, so loading continues
                // without user input.
                fProject.Log.WriteLine();
                fProject.Log.WriteLine("Attention:");
                fProject.Log.WriteLine("An old file format was detected. OSDP settings have been adapted to new dialog.");
                fProject.Log.WriteLine("Please check the new settings.");

                // Returns before any LED mapping, event list or Wiegand field is read; those stay
                // as the calls at the top of this method left them.
                return;
            }

            // Only a stored 1 selects OSDP; any other value checks Wiegand. Both radio buttons are
            // set explicitly, so the result does not depend on their earlier state.
            bool ModeIsOSDP = (pr.ReadInt(55, 1) == 1);
            rbModeOSDP.Checked = ModeIsOSDP;
            rbModeWiegand.Checked = !ModeIsOSDP;
            ckOperatingModeEnabled.Checked = pr.ReadBool(55, false);

            // From here each value is paired with its enabled flag in the order Serialize writes
            // them; every SelectItem builds a fresh item from the raw stored value.
            SelectItem(fProject.shOSDPOptions.cbAddress, new PACAddressItem(pr.ReadInt()));
            fProject.shOSDPOptions.ckAddressEnabled.Checked = pr.ReadBool(52, true);

            SelectItem(fProject.shOSDPOptions.cbDataRate, new PACDataRateItem(pr.ReadInt()));
            fProject.shOSDPOptions.ckDataRateEnabled.Checked = pr.ReadBool(52, true);

            // Termination, beeper, keypad and backlight groups exist from version 40 on; an older
            // file skips these reads and keeps defaults.
            if (pr.FileVersion >= 40)
            {
                SelectItem(fProject.shOSDPOptions.cbTermination, new PACOnOffItem(pr.ReadBool()));
                fProject.shOSDPOptions.ckTerminationEnabled.Checked = pr.ReadBool(52, true);
            }

            SelectItem(fProject.shOSDPOptions.cbBias, new PACBiasTypeItem(pr.ReadInt()));
            fProject.shOSDPOptions.ckBiasEnabled.Checked = pr.ReadBool(52, true);

            if (pr.FileVersion >= 40)
            {
                SelectItem(cbBeeperFrequency, new PACBeeperFrequencyItem(pr.ReadInt()));
                ckBeeperFrequencyEnabled.Checked = pr.ReadBool(52, true);

                SelectItem(cbBeeperVolume, new PACPercentItem(pr.ReadInt()));
                ckBeeperVolumeEnabled.Checked = pr.ReadBool(52, true);
            }

            if (pr.FileVersion >= 40)
            {
                SelectItem(fProject.shTouchOptions.cbKeypadMode, new PACKeypadOperatingModeItem(pr.ReadInt()));
                fProject.shTouchOptions.ckKeypadModeEnabled.Checked = pr.ReadBool(52, true);

                SelectItem(fProject.shTouchOptions.cbBrightnessLow, new PACPercentItem(pr.ReadInt()));
                fProject.shTouchOptions.ckBrightnessLowEnabled.Checked = pr.ReadBool(52, true);

                SelectItem(fProject.shTouchOptions.cbBrightnessHigh, new PACPercentItem(pr.ReadInt()));
                fProject.shTouchOptions.ckBrightnessHighEnabled.Checked = pr.ReadBool(52, true);

                SelectItem(fProject.shTouchOptions.cbKeypadTimeout, new TimeoutValue(pr.ReadInt()));
                fProject.shTouchOptions.ckKeypadTimeoutEnabled.Checked = pr.ReadBool(52, true);

                SelectItem(fProject.shTouchOptions.cbBrightnessControl, new PACOnOffItem(pr.ReadBool()));
                fProject.shTouchOptions.ckBrightnessControlEnabled.Checked = pr.ReadBool(52, true);

                fProject.shTouchOptions.ckBLOnProx.Checked = pr.ReadBool();
                fProject.shTouchOptions.ckBLOnTag.Checked = pr.ReadBool();
            }

            // BLOnKey was added at version 43, separately from the other two backlight triggers.
            if (pr.FileVersion >= 43)
            {
                fProject.shTouchOptions.ckBLOnKey.Checked = pr.ReadBool();
            }

            // Version 52 added keyboard sensitivity together with its enabled flag.
            if (pr.FileVersion >= 52)
            {
                int keyboardsensitivity = pr.ReadInt();
                // Out-of-range stored values are replaced with 0 before reaching the trackbar.
                // Example: 9 becomes 0, while -6 and 6 are kept.
                if (keyboardsensitivity < -6 || keyboardsensitivity > 6)
                {
                    keyboardsensitivity = 0;
                }

                fProject.shTouchOptions.tbrKeyboardSensitivity.Value = keyboardsensitivity;
                fProject.shTouchOptions.ckKeyboardSensitivityEnabled.Checked = pr.ReadBool(52, false);
            }

            if (pr.FileVersion >= 40)
            {
                SelectItem(cbProxSensitivity, new PACPercentItem(pr.ReadInt()));
                ckProxSensitivityEnabled.Checked = pr.ReadBool(52, true);

                // Consumes the placeholder int and bool that Serialize writes as 0 and false.
                _ = pr.ReadInt();       // Wiegand Config
                _ = pr.ReadBool();      // N/A

                SelectItem(cbTagSearchMode, new PACTriggerItem(pr.ReadBool()));
                ckTagSearchModeEnabled.Checked = pr.ReadBool(52, true);
            }

            // Tamper mode and tag timeout are read for every version above 35, with no gate.
            SelectItem(cbTamperEnabled, new PACTamperModeItem(pr.ReadInt()));
            ckTamperEnabledEnabled.Checked = pr.ReadBool(52, true);

            SelectItem(cbTagTimeout, new TimeoutValue(pr.ReadInt()));

            if (pr.FileVersion >= 40)
            {
                SelectItem(fProject.shOSDPOptions.cbHostInterface, new PACHostChannelItem(pr.ReadInt()));
            }

            // Version 42 added the parameterization timeout, read unsigned to match WriteUInt.
            if (pr.FileVersion >= 42)
            {
                SelectItem(cbParameterizationTimeout, new PACParameterizationTimeoutItem(pr.ReadUInt()));
            }

            // Version 45 added the tamper-needed flag; older files keep the default set at the
            // top.
            if (pr.FileVersion >= 45)
            {
                ckParameterizationTamperNeeded.Checked = pr.ReadBool();
            }

            if (pr.FileVersion >= 52)
            {
                SelectItem(cbDiagnosticOutput, new PACOnOffItem(pr.ReadBool()));
                ckDiagnosticOutputEnabled.Checked = pr.ReadBool(52, false);
            }

            // A stored RAW keypad report option is replaced with KEYPAD and noted in the log; any
            // other value is selected as read.
            if (pr.FileVersion >= 40)
            {
                int t = pr.ReadInt();
                if (t == PACKeypadReportOptionItem.KEYBOARD_REPORTOPTION_RAW)
                {
                    t = (int)PACKeypadReportOptions.KEYPAD;
                    Log.WriteLine();
                    Log.WriteLine("Please note:");
                    Log.WriteLine("Keypad report option RAW is not supported anymore. It was set to the default value KEYPAD.");
                }
                SelectItem(fProject.shOSDPOptions.cbFormatKeypadData, new PACKeypadReportOptionItem(t));
            }

            // The card data mode is read for every version above 35.
            SelectItem(fProject.shOSDPOptions.cbFormatCardData, new PACCardDataModeItem(pr.ReadInt()));

            if (pr.FileVersion >= 40)
            {
                fProject.shOSDPOptions.ckPlainNAK.Checked = pr.ReadBool();
                fProject.shOSDPOptions.ckPlainCAP.Checked = pr.ReadBool();
                fProject.shOSDPOptions.ckPlainID.Checked = pr.ReadBool();
                fProject.shOSDPOptions.ckPlainCOMSET.Checked = pr.ReadBool();
            }

            // Security mode and the three key strings are read in the order Serialize writes them:
            // SCBK_D, SCBK, then master key.
            SelectItem(fProject.shOSDPOptions.cbSecurity, new PACSecurityModeItem(pr.ReadInt()));
            fProject.shOSDPOptions.cbSCBK_D.Text = pr.ReadString();
            fProject.shOSDPOptions.cbSCBK.Text = pr.ReadString();
            fProject.shOSDPOptions.cbMasterkey.Text = pr.ReadString();

            //
            // LED Mapping
            //
            lvLEDMapping.Items.Clear();
            // LED rows are rebuilt from a count; each PACLEDMapping reads its own fields from the
            // stream, and the row ID is the index i rather than any stored value.
            int LEDMappingCount = pr.ReadInt();
            for (int i = 0; i < LEDMappingCount; i++)
            {
                PACLEDMapping LEDMapping = new PACLEDMapping(pr);
                lvLEDMapping.Items.Add(GetListViewItem(i, LEDMapping));
            }

            //
            // LED Addresses
            // 
            if (pr.ReadInt() != 0)
            {
                // A nonzero LED address value only triggers this notice; nothing else is read or
                // changed for it.
                Log.WriteLine();
                Log.WriteLine("Please note:");
                Log.WriteLine("LED address mode is not supported anymore.");
            }

            //
            // OSDP Local Event Handling
            //
            fProject.shOSDPOptions.lvEvents.Items.Clear();
            
            // Event handlers are read one by one; each is constructed from the stream before its
            // type is checked, so a skipped handler still consumes its data.
            int LocalEventCount = pr.ReadInt();
            // Limits the removal notice to one per list, however many card-invalid handlers
            // appear.
            bool LocalEventSkip = false;
            
            for (int i = 0; i < LocalEventCount; i++)
            {
                PACEventHandler e = new PACEventHandler(pr);
                
                // Card-invalid handlers are left out of the list, so saving the project afterwards
                // no longer writes them.
                if (e.Event.Type == (int)PACEvents.CARD_INVALID)
                {
                    if (!LocalEventSkip)
                    {
                        Log.WriteLine();
                        Log.WriteLine("Please note:");
                        Log.WriteLine("The event \"card invalid\" is not supported anymore and has been removed from the project.");
                        LocalEventSkip = true;
                    }
                    continue;
                }
                fProject.shOSDPOptions.lvEvents.Items.Add(fProject.shOSDPOptions.GetListViewItem(e));
            }

            //
            // Touch/Wiegand Output Format, Wiegand Local Event Handling
            //
            if (pr.FileVersion >= 55)
            {
                // Output format data exists from version 55; older files keep the default output
                // format set at the top of this method.
                fProject.shTouchWiegandOutputFormat.Deserialize(pr);
            }
            // Runs for every version, after the output format has either been read or left at its
            // default.
            fProject.shTouchWiegandOutputFormat.StartEventHandling();

            //
            // Wiegand Options
            //
            if (pr.FileVersion >= 56)
            {
                //
                // Local Event Handling
                //
                fProject.shWiegandOptions.lvEvents.Items.Clear();

                // Same count-then-handlers layout as the OSDP list; the notice flag is reset so a
                // card-invalid handler in this list gets its own notice.
                LocalEventCount = pr.ReadInt();
                LocalEventSkip = false;

                for (int i = 0; i < LocalEventCount; i++)
                {
                    PACEventHandler e = new PACEventHandler(pr);

                    if (e.Event.Type == (int)PACEvents.CARD_INVALID)
                    {
                        if (!LocalEventSkip)
                        {
                            Log.WriteLine();
                            Log.WriteLine("Please note:");
                            Log.WriteLine("The event \"card invalid\" is not supported anymore and has been removed from the project.");
                            LocalEventSkip = true;
                        }
                        continue;
                    }
                    fProject.shWiegandOptions.lvEvents.Items.Add(fProject.shWiegandOptions.GetListViewItem(e));
                }

                SelectItem(fProject.shWiegandOptions.cbData0, new PACIOItem(pr.ReadInt()));
                fProject.shWiegandOptions.ckData0Invert.Checked = pr.ReadBool();

                SelectItem(fProject.shWiegandOptions.cbData1, new PACIOItem(pr.ReadInt()));
                fProject.shWiegandOptions.ckData1Invert.Checked = pr.ReadBool();

                // Assigning a NumericUpDown value outside its Minimum to Maximum range throws
                // ArgumentOutOfRangeException, so these stored values must fit the Wiegand sheet's
                // ranges.
                fProject.shWiegandOptions.nudPulseTime.Value = pr.ReadInt();
                fProject.shWiegandOptions.nudIntervalTime.Value = pr.ReadInt();
                fProject.shWiegandOptions.nudGuardTime.Value = pr.ReadInt();
            }
        }

        /// <summary>
        /// Emits source for each OSDP handler whose event type equals EventType, in list order, so
        /// the list order is the order of the generated code; with no match nothing is written.
        /// </summary>
        public void GenerateOSDPActions(int EventType, System.IO.StreamWriter sw)
        {
            foreach (System.Windows.Forms.ListViewItem li in fProject.shOSDPOptions.lvEvents.Items)
            {
                PACEventHandler e = (PACEventHandler)li.Tag;

                if (e.Event.Type == EventType)
                {
                    e.Action.GenerateSource(sw);
                }
            }
        }

        /// <summary>
        /// Same as GenerateOSDPActions but over the Wiegand sheet's event list.
        /// </summary>
        public void GenerateWiegandActions(int EventType, System.IO.StreamWriter sw)
        {
            foreach (System.Windows.Forms.ListViewItem li in fProject.shWiegandOptions.lvEvents.Items)
            {
                PACEventHandler e = (PACEventHandler)li.Tag;

                if (e.Event.Type == EventType)
                {
                    e.Action.GenerateSource(sw);
                }
            }
        }

        /// <summary>
        /// Builds a C bitwise OR of the checked backlight triggers for GenerateGlobalVariables.
        /// Example: Prox and Key checked give "KEYBOARD_LIGHTTRIGGER_PROX |
        /// KEYBOARD_LIGHTTRIGGER_KEY"; none checked gives "KEYBOARD_LIGHTTRIGGERS_OFF".
        /// </summary>
        public string CalcKeyboardTriggers()
        {
            string KeyboardTriggers = "";

            if (fProject.shTouchOptions.ckBLOnProx.Checked)
            {
                KeyboardTriggers += "KEYBOARD_LIGHTTRIGGER_PROX";
            }

            if (fProject.shTouchOptions.ckBLOnTag.Checked)
            {
                // The separator is added only after an earlier trigger, so the result does not
                // start with " | ".
                if (KeyboardTriggers != "")
                {
                    KeyboardTriggers += " | ";
                }

                KeyboardTriggers += "KEYBOARD_LIGHTTRIGGER_TAG";
            }

            if (fProject.shTouchOptions.ckBLOnKey.Checked)
            {
                if (KeyboardTriggers != "")
                {
                    KeyboardTriggers += " | ";
                }
                KeyboardTriggers += "KEYBOARD_LIGHTTRIGGER_KEY";
            }

            if (KeyboardTriggers == "")
            {
                KeyboardTriggers += "KEYBOARD_LIGHTTRIGGERS_OFF";
            }
            return KeyboardTriggers;
        }

        /// <summary>
        /// Writes the CallbackBuffer declaration and a designated initializer for DefaultPACConfig,
        /// taking values from this sheet and its siblings. LFTagTypes and HFTagTypes are copied
        /// into the C text as given. Each combo box read here needs a selected item, as every
        /// SelectedItem is cast and formatted with ToCString.
        /// </summary>
        public void GenerateGlobalVariables(System.IO.StreamWriter sw, string LFTagTypes, string HFTagTypes)
        {
            // The config's buffer length is written as sizeof(CallbackBuffer) further down, so it
            // follows this declaration.
            sw.WriteLine("byte CallbackBuffer[1024];");
            sw.WriteLine();

            sw.WriteLine("const TPACConfig DefaultPACConfig =");
            sw.WriteLine("{");
            sw.WriteLine("    .BranchVersion = BRANCHVERSION,");
            sw.WriteLine("    .MinBranchVersion = MINBRANCHVERSION,");
            sw.WriteLine("    .Parameters =");
            sw.WriteLine("    {");
            sw.WriteLine("        // RS-485");
            // Each SET_OSDP_PARAMETER takes the enabled flag, the parameter name and its C value.
            // "true " carries a trailing space so it is as wide as "false", keeping the generated
            // columns aligned.
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((fProject.shOSDPOptions.ckAddressEnabled.Checked) ? "true " : "false") + ",Address," + ((PACAddressItem)fProject.shOSDPOptions.cbAddress.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((fProject.shOSDPOptions.ckDataRateEnabled.Checked) ? "true " : "false") + ",Baudrate," + ((PACDataRateItem)fProject.shOSDPOptions.cbDataRate.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((fProject.shOSDPOptions.ckTerminationEnabled.Checked) ? "true " : "false") + ",Termination," + ((PACOnOffItem)fProject.shOSDPOptions.cbTermination.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((fProject.shOSDPOptions.ckBiasEnabled.Checked) ? "true " : "false") + ",Bias," + ((PACBiasTypeItem)fProject.shOSDPOptions.cbBias.SelectedItem).ToCString() + "),");

            sw.WriteLine("        // Beeper");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((ckBeeperFrequencyEnabled.Checked) ? "true " : "false") + ",BuzzerFrequency," + ((PACBeeperFrequencyItem)cbBeeperFrequency.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((ckBeeperVolumeEnabled.Checked) ? "true " : "false") + ",BuzzerVolume," + ((PACPercentItem)cbBeeperVolume.SelectedItem).ToCString() + "),");

            sw.WriteLine("        // Keypad & Backlight");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((fProject.shTouchOptions.ckKeypadModeEnabled.Checked) ? "true " : "false") + ",KeyboardMode," + ((PACKeypadOperatingModeItem)fProject.shTouchOptions.cbKeypadMode.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((fProject.shTouchOptions.ckBrightnessLowEnabled.Checked) ? "true " : "false") + ",MinEnvBrightness," + ((PACPercentItem)fProject.shTouchOptions.cbBrightnessLow.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((fProject.shTouchOptions.ckBrightnessHighEnabled.Checked) ? "true " : "false") + ",MaxEnvBrightness," + ((PACPercentItem)fProject.shTouchOptions.cbBrightnessHigh.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((fProject.shTouchOptions.ckKeypadTimeoutEnabled.Checked) ? "true " : "false") + ",KeyboardOnTime," + ((TimeoutValue)fProject.shTouchOptions.cbKeypadTimeout.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((fProject.shTouchOptions.ckBrightnessControlEnabled.Checked) ? "true " : "false") + ",KeyboardBrightnessControl," + ((PACOnOffItem)fProject.shTouchOptions.cbBrightnessControl.SelectedItem).ToCString() + "),");
            // Light triggers, the smart config settings, HCETimeout and the card options are
            // written with the flag fixed to false, as they have no enabled check box here.
            sw.WriteLine("        SET_OSDP_PARAMETER(false,KeyboardLightTriggers," + CalcKeyboardTriggers() + "),");
            // The trackbar integer is written directly; for example -2 gives
            // "KeyboardSensitivity,-2".
            sw.WriteLine(string.Format("        SET_OSDP_PARAMETER({0},KeyboardSensitivity,{1}),", (fProject.shTouchOptions.ckKeyboardSensitivityEnabled.Checked) ? "true " : "false", fProject.shTouchOptions.tbrKeyboardSensitivity.Value));

            sw.WriteLine("        // Smart Configuration");
            sw.WriteLine("        SET_OSDP_PARAMETER(false,SmartConfigTime," + ((PACParameterizationTimeoutItem)cbParameterizationTimeout.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(false,SmartConfigNeedTamper," + ((ckParameterizationTamperNeeded.Checked) ? "true " : "false") + "),");

            sw.WriteLine("        // Misc");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((ckProxSensitivityEnabled.Checked) ? "true " : "false") + ",ProxLimit," + ((PACPercentItem)cbProxSensitivity.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((ckTagSearchModeEnabled.Checked) ? "true " : "false") + ",SearchOption," + ((PACTriggerItem)cbTagSearchMode.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((ckTamperEnabledEnabled.Checked) ? "true " : "false") + ",TamperMode," + ((PACTamperModeItem)cbTamperEnabled.SelectedItem).ToCString() + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(false,HCETimeout,0),");

            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((ckDiagnosticOutputEnabled.Checked) ? "true " : "false") + ",EnableDiagnosticOutput," + ((PACOnOffItem)cbDiagnosticOutput.SelectedItem).ToCString() + "),");
            // Config and upgrade card acceptance come from the general options sheet, not from the
            // PAC sheets.
            sw.WriteLine("        SET_OSDP_PARAMETER(false,ConfigCardEnabled," + ((fProject.shOptions.ckAcceptConfigCard.Checked)? "true " : "false") + "),");
            sw.WriteLine("        SET_OSDP_PARAMETER(false,UpgradeCardEnabled," + ((fProject.shOptions.ckAcceptUpgradeCard.Checked)? "true " : "false") + "),");

            sw.WriteLine("        // Mode");
            // Last entry of the Parameters list, so it has no trailing comma. The host mode is
            // OSDP when rbModeOSDP is checked and Wiegand otherwise.
            sw.WriteLine("        SET_OSDP_PARAMETER(" + ((fProject.shPACOptions.ckOperatingModeEnabled.Checked) ? "true " : "false") + ",HostMode," + ((fProject.shPACOptions.rbModeOSDP.Checked) ? "PAC_HOST_MODE_OSDP" : "PAC_HOST_MODE_WIEGAND") + ")");
            sw.WriteLine("    },");

            // Tag type strings are inserted verbatim and must already be valid C expressions.
            sw.WriteLine("    .LFTagTypes = " + LFTagTypes + ",");
            sw.WriteLine("    .HFTagTypes = " + HFTagTypes + ",");
            sw.WriteLine("    .CardTimeout = " + ((TimeoutValue)cbTagTimeout.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .ComChannel = " + ((PACHostChannelItem)fProject.shOSDPOptions.cbHostInterface.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .KeyboardReportOption = " + ((PACKeypadReportOptionItem)fProject.shOSDPOptions.cbFormatKeypadData.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .FMT = " + ((PACCardDataModeItem)fProject.shOSDPOptions.cbFormatCardData.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .NAKWhiteListed = " + ((fProject.shOSDPOptions.ckPlainNAK.Checked) ? "true " : "false") + ",");
            sw.WriteLine("    .CAPWhiteListed = " + ((fProject.shOSDPOptions.ckPlainCAP.Checked) ? "true " : "false") + ",");
            sw.WriteLine("    .IDWhiteListed = " + ((fProject.shOSDPOptions.ckPlainID.Checked) ? "true " : "false") + ",");
            sw.WriteLine("    .COMSETWhiteListed = " + ((fProject.shOSDPOptions.ckPlainCOMSET.Checked) ? "true " : "false") + ",");
            sw.WriteLine();
            sw.WriteLine("    .ConnectionTimeout = 8000,");
            sw.WriteLine();
            sw.WriteLine("    .ProjectID = { 0,0,0,0 },");
            sw.WriteLine("    .GroupID   = { 0,0,0,0 },");
            sw.WriteLine();

            // Used in place of any key whose combo box is disabled, so a disabled box's text is
            // not parsed at all.
            byte[] DefaultKey = Tools.FillBytes(0x00, 16);
            // An enabled key box has its space-separated hex text parsed into 16 bytes and printed
            // as a C byte list; the first argument names the key being converted.
            sw.WriteLine("    .SCBK      = { " + Tools.ConvBytesToCHexString((fProject.shOSDPOptions.cbSCBK.Enabled)   ? Tools.ConvHexBytesSeparatedBySpaceToBytes("OSDP SCBK",   fProject.shOSDPOptions.cbSCBK.Text, 16)   : DefaultKey) + " },");
            sw.WriteLine("    .SCBK_D    = { " + Tools.ConvBytesToCHexString((fProject.shOSDPOptions.cbSCBK_D.Enabled) ? Tools.ConvHexBytesSeparatedBySpaceToBytes("OSDP SCBK_D", fProject.shOSDPOptions.cbSCBK_D.Text, 16) : DefaultKey) + " },");
            sw.WriteLine("    .MasterKey = { " + Tools.ConvBytesToCHexString((fProject.shOSDPOptions.cbMasterkey.Enabled)? Tools.ConvHexBytesSeparatedBySpaceToBytes("OSDP Masterkey", fProject.shOSDPOptions.cbMasterkey.Text, 16): DefaultKey) + " },");
            sw.WriteLine("    .KeyOption = " + ((PACSecurityModeItem)fProject.shOSDPOptions.cbSecurity.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .KeyBlockMask = 0,");
            sw.WriteLine("    .AutoEncryptionMode = AUTO_ENCRYPTION_MODE_OFF,");

            sw.WriteLine();
            sw.WriteLine("    .Cap =");
            sw.WriteLine("    {");
            sw.WriteLine("        .Compliance_ContactStatus    = InOnOff                      , .Num_ContactStatus    = 0,");
            sw.WriteLine("        .Compliance_OutputControl    = OutOnOff                     , .Num_OutputControl    = 0,");
            sw.WriteLine("        .Compliance_CardDataFormat   = BitsUpTo1024orCharsUpTo256   , .Num_CardDataFormat   = 0,");
            // Num_LEDControl is the LED row count, the same count as the pLEDMapping entries
            // written below.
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

            // With no rows pLEDMapping is NULL; otherwise a compound literal array follows with
            // one {color, mask} entry per row.
            if (lvLEDMapping.Items.Count == 0)
            {
                sw.WriteLine("    .pLEDMapping = NULL,");
            }
            else
            {
                sw.WriteLine("    .pLEDMapping = (TOSDPLEDMapping[])");
                sw.WriteLine("    {");
                for (int i = 0; i < lvLEDMapping.Items.Count; i++)
                {
                    PACLEDMapping LEDMapping = (PACLEDMapping)lvLEDMapping.Items[i].Tag;
                    // Every entry but the last gets a comma. Example: three rows produce commas
                    // after entries 0 and 1 only.
                    sw.WriteLine("        {" + LEDMapping.Color.GetCColorOption() + ", " + LEDMapping.PhysicalLEDMask.ToCString() + "}" + ((i < lvLEDMapping.Items.Count - 1) ? "," : ""));
                }
                sw.WriteLine("    },");
            }

            sw.WriteLine("    .LEDMode = OSDP_LED_ADDRESS_MODE_ID,");
            sw.WriteLine();
            sw.WriteLine("    .InputCount = 0,");
            sw.WriteLine("    .Inputs = (TOSDPInput[]) {{}},");
            sw.WriteLine("    .OutputCount = 0,");
            sw.WriteLine("    .Outputs = (TOSDPOutput[]) {{}},");
            sw.WriteLine("    .TamperInput = {-1,OSDP_IOPUPD_PULLUP},");
            sw.WriteLine();
            // Wiegand pins and inverts use "true" and "false" without the padding space used in
            // the parameter list.
            sw.WriteLine("    .WiegandGPIOData0 = " + ((PACIOItem)fProject.shWiegandOptions.cbData0.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .WiegandInvertData0 = " + ((fProject.shWiegandOptions.ckData0Invert.Checked) ? "true" : "false") + ",");
            sw.WriteLine("    .WiegandGPIOData1 = " + ((PACIOItem)fProject.shWiegandOptions.cbData1.SelectedItem).ToCString() + ",");
            sw.WriteLine("    .WiegandInvertData1 = " + ((fProject.shWiegandOptions.ckData1Invert.Checked) ? "true" : "false") + ",");
            // Timings are formatted from the decimal Value as it stands, whereas Serialize casts
            // them to int first.
            sw.WriteLine(string.Format("    .WiegandPulseTime = {0},",    fProject.shWiegandOptions.nudPulseTime.Value));
            sw.WriteLine(string.Format("    .WiegandIntervalTime = {0},", fProject.shWiegandOptions.nudIntervalTime.Value));
            sw.WriteLine(string.Format("    .WiegandGuardTime = {0},",    fProject.shWiegandOptions.nudGuardTime.Value));
            sw.WriteLine();
            // These handler names are C identifiers the generated source must define, since the
            // initializer stores them as function pointers.
            sw.WriteLine("    .pOnSearchTag = OnSearchTag,");
            sw.WriteLine("    .pOnReadCardData = OnReadCardData,");
            sw.WriteLine("    .pOnFormatTouchData = OnFormatTouchData,");
            sw.WriteLine();
            sw.WriteLine("    .pOSDPOnStartup = OSDPOnStartup,");
            sw.WriteLine("    .pOSDPOnRestart = OSDPOnRestart,");
            sw.WriteLine("    .pOSDPOnCardFound = OSDPOnCardFound,");
            sw.WriteLine("    .pOSDPOnCardTimeout = OSDPOnCardTimeout,");
            sw.WriteLine("    .pOSDPOnOnline = OSDPOnOnline,");
            sw.WriteLine("    .pOSDPOnOffline = OSDPOnOffline,");
            sw.WriteLine("    .pOSDPOnTamperDetect = OSDPOnTamperDetect,");
            sw.WriteLine("    .pOSDPOnFirmwareUpdate = OSDPOnFirmwareUpdate,");
            sw.WriteLine("    .pOSDPOnKeyPress = OSDPOnKeyPress,");
            sw.WriteLine("    .pOSDPOnEnterKey = OSDPOnEnterKey,");
            sw.WriteLine("    .pOSDPOnDeleteKey = OSDPOnDeleteKey,");
            sw.WriteLine("    .pOSDPOnLoad = OSDPOnLoad,");
            sw.WriteLine("    .pOSDPOnCustomTLV = OSDPOnCustomTLV,");
            sw.WriteLine("    .pOSDPOnEnterSmartConfig = OSDPOnEnterSmartConfig,");
            sw.WriteLine("    .pOSDPOnMainLoop = OSDPOnMainLoop,");
            sw.WriteLine("    .pOSDPOnMfgCommand = OSDPOnMfgCommand,");
            sw.WriteLine();
            sw.WriteLine("    .pWiegandOnStartup = WiegandOnStartup,");
            sw.WriteLine("    .pWiegandOnRestart = WiegandOnRestart,");
            sw.WriteLine("    .pWiegandOnCardFound = WiegandOnCardFound,");
            sw.WriteLine("    .pWiegandOnCardTimeout = WiegandOnCardTimeout,");
            sw.WriteLine("    .pWiegandOnTamperDetect = WiegandOnTamperDetect,");
            sw.WriteLine("    .pWiegandOnFirmwareUpdate = WiegandOnFirmwareUpdate,");
            sw.WriteLine("    .pWiegandOnKeyPress = WiegandOnKeyPress,");
            sw.WriteLine("    .pWiegandOnEnterKey = WiegandOnEnterKey,");
            sw.WriteLine("    .pWiegandOnDeleteKey = WiegandOnDeleteKey,");
            sw.WriteLine("    .pWiegandOnLoad = WiegandOnLoad,");
            sw.WriteLine("    .pWiegandOnEnterSmartConfig = WiegandOnEnterSmartConfig,");
            sw.WriteLine("    .pWiegandOnMainLoop = WiegandOnMainLoop,");
            sw.WriteLine("    .pWiegandOnIn1WentHigh = WiegandOnIn1WentHigh,");
            sw.WriteLine("    .pWiegandOnIn1WentLow = WiegandOnIn1WentLow,");
            sw.WriteLine("    .pWiegandOnIn2WentHigh = WiegandOnIn2WentHigh,");
            sw.WriteLine("    .pWiegandOnIn2WentLow = WiegandOnIn2WentLow,");
            sw.WriteLine("    .pWiegandOnIn3WentHigh = WiegandOnIn3WentHigh,");
            sw.WriteLine("    .pWiegandOnIn3WentLow = WiegandOnIn3WentLow,");
            sw.WriteLine();
            sw.WriteLine("    .pNewCardData = &NewCardData,");
            sw.WriteLine("    .CallbackBufferLength = sizeof(CallbackBuffer),");
            sw.WriteLine("    .pCallbackBuffer = CallbackBuffer");
            // Closes the DefaultPACConfig initializer; the blank line after it separates it from
            // whatever the caller writes next.
            sw.WriteLine("};");
            sw.WriteLine();
        }

        /// <summary>
        /// Builds one LED row: the ID as the first column, color and mask text as sub-items, and
        /// the PACLEDMapping itself in Tag, which is what Serialize and GenerateGlobalVariables
        /// read back.
        /// </summary>
        public System.Windows.Forms.ListViewItem GetListViewItem(int ID, PACLEDMapping LEDMapping)
        {
            return new System.Windows.Forms.ListViewItem(ID.ToString())
            {
                SubItems =
                {
                    LEDMapping.Color.ToString(),
                    LEDMapping.PhysicalLEDMask.ToString()
                },
                Tag = LEDMapping
            };
        }


        /// <summary>
        /// Opens the mapping dialog with no existing mapping; on any result other than OK the list
        /// stays as it was.
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            FormPACLEDMapping fLEDMapping = new FormPACLEDMapping(null);

            if (fLEDMapping.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // The new row's ID is the current count, which is its index once appended.
            lvLEDMapping.Items.Add(GetListViewItem(lvLEDMapping.Items.Count, fLEDMapping.DialogData));
        }

        /// <summary>
        /// Double-clicking a row edits it through the Edit button's handler; the null arguments are
        /// not used there.
        /// </summary>
        private void lvLEDMapping_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btEdit_Click(null, null);
        }

        /// <summary>
        /// Edits the selected mapping in the dialog and swaps in a freshly built row at the same
        /// index, keeping the ID equal to the position. With nothing selected the log asks for a
        /// selection.
        /// </summary>
        private void btEdit_Click(object sender, System.EventArgs e)
        {
            if (lvLEDMapping.SelectedIndices.Count == 0)
            {
                Log.WriteLine("Please select a LED mapping to be edited");
                return;
            }

            // MultiSelect is off, so index 0 is the only selected row.
            int i = lvLEDMapping.SelectedIndices[0];
            FormPACLEDMapping fLEDMapping = new FormPACLEDMapping((PACLEDMapping)lvLEDMapping.Items[i].Tag);

            if (fLEDMapping.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // The old row is removed and a new one inserted rather than updating sub-items, so the
            // text and Tag come from the same GetListViewItem call.
            lvLEDMapping.Items.RemoveAt(i);
            lvLEDMapping.Items.Insert(i, GetListViewItem(i, fLEDMapping.DialogData));
        }

        /// <summary>
        /// Removes the selected mapping and moves the selection to the row now at that index, or to
        /// the previous row when the last one was removed. An emptied list leaves nothing selected.
        /// The IDs of the rows that follow are renumbered to match their new positions.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            if (lvLEDMapping.SelectedIndices.Count == 0)
            {
                Log.WriteLine("Please select a LED mapping to be deleted");
                return;
            }

            int i = lvLEDMapping.SelectedIndices[0];
            lvLEDMapping.Items.RemoveAt(i);
            // Example: rows 0, 1, 2 and row 1 deleted; the former row 2 moves to index 1 and its
            // text becomes "1".
            for (int j = i; j < lvLEDMapping.Items.Count; j++)
            {
                lvLEDMapping.Items[j].Text = j.ToString();
            }

            // Continuing the example, index 1 is below the new count of 2, so that row is
            // selected. Deleting row 2 instead makes i equal to the count, and row 1 is selected.
            if (i < lvLEDMapping.Items.Count)
            {
                lvLEDMapping.Items[i].Selected = true;
            }
            else if (i == lvLEDMapping.Items.Count)
            {
                if (lvLEDMapping.Items.Count > 0)
                {
                    lvLEDMapping.Items[i - 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// Swaps the selected row with the one above it; nothing happens without a selection or
        /// when the top row is selected.
        /// </summary>
        private void btMoveUp_Click(object sender, System.EventArgs e)
        {
            if (lvLEDMapping.SelectedIndices.Count == 0)
            {
                return;
            }

            int i = lvLEDMapping.SelectedIndices[0];

            if (i == 0)
            {
                return;
            }

            System.Windows.Forms.ListViewItem li_to_move_up   = lvLEDMapping.Items[i - 1];
            System.Windows.Forms.ListViewItem li_to_move_down = lvLEDMapping.Items[i];

            // The higher index is removed first so that i - 1 still points at the upper row.
            lvLEDMapping.Items.RemoveAt(i);
            lvLEDMapping.Items.RemoveAt(i - 1);

            // Both rows are rebuilt with IDs equal to their new positions. Example: with i = 2,
            // the selected mapping becomes row 1 with ID 1 and the former row 1 becomes row 2 with
            // ID 2.
            lvLEDMapping.Items.Insert(i - 1, GetListViewItem(i - 1, (PACLEDMapping)li_to_move_down.Tag));
            lvLEDMapping.Items.Insert(i, GetListViewItem(i, (PACLEDMapping)li_to_move_up.Tag));

            // The moved mapping stays selected, so repeated clicks keep moving it up.
            lvLEDMapping.Items[i - 1].Selected = true;
        }

        /// <summary>
        /// Mirror of btMoveUp: swaps the selected row with the one below it, and does nothing on
        /// the last row or without a selection.
        /// </summary>
        private void btMoveDown_Click(object sender, System.EventArgs e)
        {
            if (lvLEDMapping.SelectedIndices.Count == 0)
            {
                return;
            }

            int i = lvLEDMapping.SelectedIndices[0];

            if (i == lvLEDMapping.Items.Count - 1)
            {
                return;
            }

            System.Windows.Forms.ListViewItem li_to_move_down = lvLEDMapping.Items[i];
            System.Windows.Forms.ListViewItem li_to_move_up   = lvLEDMapping.Items[i + 1];

            // Removing i + 1 before i keeps index i valid for the second removal.
            lvLEDMapping.Items.RemoveAt(i + 1);
            lvLEDMapping.Items.RemoveAt(i);

            // Example: with i = 0 in three rows, the former row 1 becomes row 0 with ID 0 and the
            // selected mapping becomes row 1 with ID 1.
            lvLEDMapping.Items.Insert(i, GetListViewItem(i, (PACLEDMapping)li_to_move_up.Tag));
            lvLEDMapping.Items.Insert(i + 1, GetListViewItem(i + 1, (PACLEDMapping)li_to_move_down.Tag));

            // Selection follows the moved mapping to i + 1.
            lvLEDMapping.Items[i + 1].Selected = true;
        }

        #endregion
        #region InitializeComponent

        /// <summary>
        /// Disposes the designer container, which owns the tool tip, before base disposal, but only
        /// on an explicit dispose with a non-null container.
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
        /// Creates and lays out the three tabs (mode, properties, LED mapping) and wires the LED
        /// buttons and the list's double-click to their handlers. Layout is suspended during setup
        /// and resumed at the end so the controls are positioned once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SheetPACOptions));
            this.lTamperGPIO = new System.Windows.Forms.Label();
            this.ckTamperActiveHigh = new System.Windows.Forms.CheckBox();
            this.udTamperGPIO = new System.Windows.Forms.NumericUpDown();
            this.udTXGPIO = new System.Windows.Forms.NumericUpDown();
            this.lTXGPIO = new System.Windows.Forms.Label();
            this.tpLEDs = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.btEdit = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.lMapping = new System.Windows.Forms.Label();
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
            this.tpProperties = new System.Windows.Forms.TabPage();
            this.pProperties = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.ckTamperEnabledEnabled = new System.Windows.Forms.CheckBox();
            this.ckTagSearchModeEnabled = new System.Windows.Forms.CheckBox();
            this.lDiagnosticOutput = new System.Windows.Forms.Label();
            this.ckDiagnosticOutputEnabled = new System.Windows.Forms.CheckBox();
            this.cbDiagnosticOutput = new System.Windows.Forms.ComboBox();
            this.ckProxSensitivityEnabled = new System.Windows.Forms.CheckBox();
            this.ckBeeperVolumeEnabled = new System.Windows.Forms.CheckBox();
            this.ckBeeperFrequencyEnabled = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckParameterizationTamperNeeded = new System.Windows.Forms.CheckBox();
            this.lUpdateTimeout = new System.Windows.Forms.Label();
            this.cbParameterizationTimeout = new System.Windows.Forms.ComboBox();
            this.lMisc = new System.Windows.Forms.Label();
            this.lBeeper = new System.Windows.Forms.Label();
            this.lTagSearchMode = new System.Windows.Forms.Label();
            this.lProxSensitivity = new System.Windows.Forms.Label();
            this.lBeeperVolume = new System.Windows.Forms.Label();
            this.cbBeeperFrequency = new System.Windows.Forms.ComboBox();
            this.cbTagSearchMode = new System.Windows.Forms.ComboBox();
            this.cbProxSensitivity = new System.Windows.Forms.ComboBox();
            this.lBeeperFrequency = new System.Windows.Forms.Label();
            this.cbBeeperVolume = new System.Windows.Forms.ComboBox();
            this.cbTamperEnabled = new System.Windows.Forms.ComboBox();
            this.lTagTimeout = new System.Windows.Forms.Label();
            this.cbTagTimeout = new System.Windows.Forms.ComboBox();
            this.lTamper = new System.Windows.Forms.Label();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tpMode = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.ckOperatingModeEnabled = new System.Windows.Forms.CheckBox();
            this.rbModeWiegand = new System.Windows.Forms.RadioButton();
            this.rbModeOSDP = new System.Windows.Forms.RadioButton();
            this.lMode = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.udTamperGPIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTXGPIO)).BeginInit();
            this.tpLEDs.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpSecustos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecustos)).BeginInit();
            this.tpPalon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPalonLight)).BeginInit();
            this.tpLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbpalon)).BeginInit();
            this.tpProperties.SuspendLayout();
            this.pProperties.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.tpMode.SuspendLayout();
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
            this.udTamperGPIO.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.udTamperGPIO.Name = "udTamperGPIO";
            this.udTamperGPIO.Size = new System.Drawing.Size(46, 20);
            this.udTamperGPIO.TabIndex = 78;
            // 
            // udTXGPIO
            // 
            this.udTXGPIO.Location = new System.Drawing.Point(58, 19);
            this.udTXGPIO.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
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
            // tpLEDs
            // 
            this.tpLEDs.Controls.Add(this.label8);
            this.tpLEDs.Controls.Add(this.btEdit);
            this.tpLEDs.Controls.Add(this.btAdd);
            this.tpLEDs.Controls.Add(this.lMapping);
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
            this.pProperties.Controls.Add(this.label2);
            this.pProperties.Controls.Add(this.ckTamperEnabledEnabled);
            this.pProperties.Controls.Add(this.ckTagSearchModeEnabled);
            this.pProperties.Controls.Add(this.lDiagnosticOutput);
            this.pProperties.Controls.Add(this.ckDiagnosticOutputEnabled);
            this.pProperties.Controls.Add(this.cbDiagnosticOutput);
            this.pProperties.Controls.Add(this.ckProxSensitivityEnabled);
            this.pProperties.Controls.Add(this.ckBeeperVolumeEnabled);
            this.pProperties.Controls.Add(this.ckBeeperFrequencyEnabled);
            this.pProperties.Controls.Add(this.label1);
            this.pProperties.Controls.Add(this.ckParameterizationTamperNeeded);
            this.pProperties.Controls.Add(this.lUpdateTimeout);
            this.pProperties.Controls.Add(this.cbParameterizationTimeout);
            this.pProperties.Controls.Add(this.lMisc);
            this.pProperties.Controls.Add(this.lBeeper);
            this.pProperties.Controls.Add(this.lTagSearchMode);
            this.pProperties.Controls.Add(this.lProxSensitivity);
            this.pProperties.Controls.Add(this.lBeeperVolume);
            this.pProperties.Controls.Add(this.cbBeeperFrequency);
            this.pProperties.Controls.Add(this.cbTagSearchMode);
            this.pProperties.Controls.Add(this.cbProxSensitivity);
            this.pProperties.Controls.Add(this.lBeeperFrequency);
            this.pProperties.Controls.Add(this.cbBeeperVolume);
            this.pProperties.Controls.Add(this.cbTamperEnabled);
            this.pProperties.Controls.Add(this.lTagTimeout);
            this.pProperties.Controls.Add(this.cbTagTimeout);
            this.pProperties.Controls.Add(this.lTamper);
            this.pProperties.Location = new System.Drawing.Point(6, 8);
            this.pProperties.Name = "pProperties";
            this.pProperties.Size = new System.Drawing.Size(450, 315);
            this.pProperties.TabIndex = 84;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(342, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 26);
            this.label2.TabIndex = 191;
            this.label2.Text = "Configure\r\nwith Seco App";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ckTamperEnabledEnabled
            // 
            this.ckTamperEnabledEnabled.AutoSize = true;
            this.ckTamperEnabledEnabled.Location = new System.Drawing.Point(380, 313);
            this.ckTamperEnabledEnabled.Name = "ckTamperEnabledEnabled";
            this.ckTamperEnabledEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckTamperEnabledEnabled.TabIndex = 174;
            this.ckTamperEnabledEnabled.UseVisualStyleBackColor = true;
            // 
            // ckTagSearchModeEnabled
            // 
            this.ckTagSearchModeEnabled.AutoSize = true;
            this.ckTagSearchModeEnabled.Location = new System.Drawing.Point(380, 286);
            this.ckTagSearchModeEnabled.Name = "ckTagSearchModeEnabled";
            this.ckTagSearchModeEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckTagSearchModeEnabled.TabIndex = 173;
            this.ckTagSearchModeEnabled.UseVisualStyleBackColor = true;
            // 
            // lDiagnosticOutput
            // 
            this.lDiagnosticOutput.AutoSize = true;
            this.lDiagnosticOutput.Location = new System.Drawing.Point(75, 339);
            this.lDiagnosticOutput.Name = "lDiagnosticOutput";
            this.lDiagnosticOutput.Size = new System.Drawing.Size(95, 13);
            this.lDiagnosticOutput.TabIndex = 171;
            this.lDiagnosticOutput.Text = "Diagnostic Output:";
            // 
            // ckDiagnosticOutputEnabled
            // 
            this.ckDiagnosticOutputEnabled.AutoSize = true;
            this.ckDiagnosticOutputEnabled.Location = new System.Drawing.Point(380, 340);
            this.ckDiagnosticOutputEnabled.Name = "ckDiagnosticOutputEnabled";
            this.ckDiagnosticOutputEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckDiagnosticOutputEnabled.TabIndex = 170;
            this.ckDiagnosticOutputEnabled.UseVisualStyleBackColor = true;
            // 
            // cbDiagnosticOutput
            // 
            this.cbDiagnosticOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiagnosticOutput.FormattingEnabled = true;
            this.cbDiagnosticOutput.Location = new System.Drawing.Point(176, 336);
            this.cbDiagnosticOutput.Name = "cbDiagnosticOutput";
            this.cbDiagnosticOutput.Size = new System.Drawing.Size(169, 21);
            this.cbDiagnosticOutput.TabIndex = 169;
            this.toolTip.SetToolTip(this.cbDiagnosticOutput, "Turn on or off diagnostic output. If diagnostic\r\noutput is turned on, the reader sends diagnostic\r\noutput via USB interface. Use a terminal program\r\nto view data.");
            // 
            // ckProxSensitivityEnabled
            // 
            this.ckProxSensitivityEnabled.AutoSize = true;
            this.ckProxSensitivityEnabled.Location = new System.Drawing.Point(380, 259);
            this.ckProxSensitivityEnabled.Name = "ckProxSensitivityEnabled";
            this.ckProxSensitivityEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckProxSensitivityEnabled.TabIndex = 167;
            this.ckProxSensitivityEnabled.UseVisualStyleBackColor = true;
            // 
            // ckBeeperVolumeEnabled
            // 
            this.ckBeeperVolumeEnabled.AutoSize = true;
            this.ckBeeperVolumeEnabled.Location = new System.Drawing.Point(380, 171);
            this.ckBeeperVolumeEnabled.Name = "ckBeeperVolumeEnabled";
            this.ckBeeperVolumeEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBeeperVolumeEnabled.TabIndex = 154;
            this.ckBeeperVolumeEnabled.UseVisualStyleBackColor = true;
            // 
            // ckBeeperFrequencyEnabled
            // 
            this.ckBeeperFrequencyEnabled.AutoSize = true;
            this.ckBeeperFrequencyEnabled.Location = new System.Drawing.Point(380, 144);
            this.ckBeeperFrequencyEnabled.Name = "ckBeeperFrequencyEnabled";
            this.ckBeeperFrequencyEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBeeperFrequencyEnabled.TabIndex = 153;
            this.ckBeeperFrequencyEnabled.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(30, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 13);
            this.label1.TabIndex = 148;
            this.label1.Text = "Configuration with Seco App:";
            // 
            // ckParameterizationTamperNeeded
            // 
            this.ckParameterizationTamperNeeded.AutoSize = true;
            this.ckParameterizationTamperNeeded.Location = new System.Drawing.Point(176, 94);
            this.ckParameterizationTamperNeeded.Name = "ckParameterizationTamperNeeded";
            this.ckParameterizationTamperNeeded.Size = new System.Drawing.Size(117, 17);
            this.ckParameterizationTamperNeeded.TabIndex = 147;
            this.ckParameterizationTamperNeeded.Text = "Tampering Needed";
            this.toolTip.SetToolTip(this.ckParameterizationTamperNeeded, resources.GetString("ckParameterizationTamperNeeded.ToolTip"));
            this.ckParameterizationTamperNeeded.UseVisualStyleBackColor = true;
            // 
            // lUpdateTimeout
            // 
            this.lUpdateTimeout.AutoSize = true;
            this.lUpdateTimeout.Location = new System.Drawing.Point(37, 70);
            this.lUpdateTimeout.Name = "lUpdateTimeout";
            this.lUpdateTimeout.Size = new System.Drawing.Size(133, 13);
            this.lUpdateTimeout.TabIndex = 145;
            this.lUpdateTimeout.Text = "Enabled after power cycle:";
            // 
            // cbParameterizationTimeout
            // 
            this.cbParameterizationTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParameterizationTimeout.FormattingEnabled = true;
            this.cbParameterizationTimeout.Location = new System.Drawing.Point(176, 67);
            this.cbParameterizationTimeout.Name = "cbParameterizationTimeout";
            this.cbParameterizationTimeout.Size = new System.Drawing.Size(169, 21);
            this.cbParameterizationTimeout.TabIndex = 144;
            this.toolTip.SetToolTip(this.cbParameterizationTimeout, "Specify, if the feature to configure the reader\r\nwith the Seco App is turned off (\'Never\') or on.\r\nAdditonally, the duration can be configured of\r\nhow long the feature is available after power up.");
            // 
            // lMisc
            // 
            this.lMisc.AutoSize = true;
            this.lMisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMisc.Location = new System.Drawing.Point(30, 207);
            this.lMisc.Name = "lMisc";
            this.lMisc.Size = new System.Drawing.Size(37, 13);
            this.lMisc.TabIndex = 134;
            this.lMisc.Text = "Misc:";
            // 
            // lBeeper
            // 
            this.lBeeper.AutoSize = true;
            this.lBeeper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBeeper.Location = new System.Drawing.Point(30, 119);
            this.lBeeper.Name = "lBeeper";
            this.lBeeper.Size = new System.Drawing.Size(51, 13);
            this.lBeeper.TabIndex = 133;
            this.lBeeper.Text = "Beeper:";
            // 
            // lTagSearchMode
            // 
            this.lTagSearchMode.AutoSize = true;
            this.lTagSearchMode.Location = new System.Drawing.Point(33, 285);
            this.lTagSearchMode.Name = "lTagSearchMode";
            this.lTagSearchMode.Size = new System.Drawing.Size(137, 13);
            this.lTagSearchMode.TabIndex = 118;
            this.lTagSearchMode.Text = "Transponder Search Mode:";
            // 
            // lProxSensitivity
            // 
            this.lProxSensitivity.AutoSize = true;
            this.lProxSensitivity.Location = new System.Drawing.Point(33, 258);
            this.lProxSensitivity.Name = "lProxSensitivity";
            this.lProxSensitivity.Size = new System.Drawing.Size(137, 13);
            this.lProxSensitivity.TabIndex = 114;
            this.lProxSensitivity.Text = "Sensitivity Proximity Sensor:";
            // 
            // lBeeperVolume
            // 
            this.lBeeperVolume.AutoSize = true;
            this.lBeeperVolume.Location = new System.Drawing.Point(88, 170);
            this.lBeeperVolume.Name = "lBeeperVolume";
            this.lBeeperVolume.Size = new System.Drawing.Size(82, 13);
            this.lBeeperVolume.TabIndex = 110;
            this.lBeeperVolume.Text = "Beeper Volume:";
            // 
            // cbBeeperFrequency
            // 
            this.cbBeeperFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBeeperFrequency.FormattingEnabled = true;
            this.cbBeeperFrequency.Location = new System.Drawing.Point(176, 140);
            this.cbBeeperFrequency.Name = "cbBeeperFrequency";
            this.cbBeeperFrequency.Size = new System.Drawing.Size(169, 21);
            this.cbBeeperFrequency.TabIndex = 109;
            this.toolTip.SetToolTip(this.cbBeeperFrequency, "Configures the tone hight of the beeper.");
            // 
            // cbTagSearchMode
            // 
            this.cbTagSearchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTagSearchMode.FormattingEnabled = true;
            this.cbTagSearchMode.Location = new System.Drawing.Point(176, 282);
            this.cbTagSearchMode.Name = "cbTagSearchMode";
            this.cbTagSearchMode.Size = new System.Drawing.Size(169, 21);
            this.cbTagSearchMode.TabIndex = 99;
            this.toolTip.SetToolTip(this.cbTagSearchMode, "Specifies, if a search for transponder is\r\nexecuted continously or triggered by the\r\nproximity sensor.");
            // 
            // cbProxSensitivity
            // 
            this.cbProxSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProxSensitivity.FormattingEnabled = true;
            this.cbProxSensitivity.Location = new System.Drawing.Point(176, 255);
            this.cbProxSensitivity.Name = "cbProxSensitivity";
            this.cbProxSensitivity.Size = new System.Drawing.Size(169, 21);
            this.cbProxSensitivity.TabIndex = 95;
            this.toolTip.SetToolTip(this.cbProxSensitivity, "Specifies the distance at which the proximity\r\nsensor is triggered.");
            // 
            // lBeeperFrequency
            // 
            this.lBeeperFrequency.AutoSize = true;
            this.lBeeperFrequency.Location = new System.Drawing.Point(73, 143);
            this.lBeeperFrequency.Name = "lBeeperFrequency";
            this.lBeeperFrequency.Size = new System.Drawing.Size(97, 13);
            this.lBeeperFrequency.TabIndex = 89;
            this.lBeeperFrequency.Text = "Beeper Frequency:";
            // 
            // cbBeeperVolume
            // 
            this.cbBeeperVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBeeperVolume.FormattingEnabled = true;
            this.cbBeeperVolume.Location = new System.Drawing.Point(176, 167);
            this.cbBeeperVolume.Name = "cbBeeperVolume";
            this.cbBeeperVolume.Size = new System.Drawing.Size(169, 21);
            this.cbBeeperVolume.TabIndex = 85;
            this.toolTip.SetToolTip(this.cbBeeperVolume, "Configures the volume of the beeper.");
            // 
            // cbTamperEnabled
            // 
            this.cbTamperEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTamperEnabled.FormattingEnabled = true;
            this.cbTamperEnabled.Location = new System.Drawing.Point(176, 309);
            this.cbTamperEnabled.Name = "cbTamperEnabled";
            this.cbTamperEnabled.Size = new System.Drawing.Size(169, 21);
            this.cbTamperEnabled.TabIndex = 49;
            this.toolTip.SetToolTip(this.cbTamperEnabled, "Select the mode of operation of the\r\ntamper switch, on or off or inverted\r\nwhich turns the tamper sensor on\r\nbut with inverted behaviour.");
            // 
            // lTagTimeout
            // 
            this.lTagTimeout.AutoSize = true;
            this.lTagTimeout.Location = new System.Drawing.Point(67, 231);
            this.lTagTimeout.Name = "lTagTimeout";
            this.lTagTimeout.Size = new System.Drawing.Size(103, 13);
            this.lTagTimeout.TabIndex = 74;
            this.lTagTimeout.Text = "PIN && Card Timeout:";
            // 
            // cbTagTimeout
            // 
            this.cbTagTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTagTimeout.FormattingEnabled = true;
            this.cbTagTimeout.Location = new System.Drawing.Point(176, 228);
            this.cbTagTimeout.Name = "cbTagTimeout";
            this.cbTagTimeout.Size = new System.Drawing.Size(169, 21);
            this.cbTagTimeout.TabIndex = 75;
            this.toolTip.SetToolTip(this.cbTagTimeout, resources.GetString("cbTagTimeout.ToolTip"));
            // 
            // lTamper
            // 
            this.lTamper.AutoSize = true;
            this.lTamper.Location = new System.Drawing.Point(124, 312);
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
            this.tcSettings.Controls.Add(this.tpMode);
            this.tcSettings.Controls.Add(this.tpProperties);
            this.tcSettings.Controls.Add(this.tpLEDs);
            this.tcSettings.Location = new System.Drawing.Point(5, 5);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(470, 350);
            this.tcSettings.TabIndex = 87;
            // 
            // tpMode
            // 
            this.tpMode.Controls.Add(this.label3);
            this.tpMode.Controls.Add(this.ckOperatingModeEnabled);
            this.tpMode.Controls.Add(this.rbModeWiegand);
            this.tpMode.Controls.Add(this.rbModeOSDP);
            this.tpMode.Controls.Add(this.lMode);
            this.tpMode.Location = new System.Drawing.Point(4, 22);
            this.tpMode.Name = "tpMode";
            this.tpMode.Size = new System.Drawing.Size(462, 324);
            this.tpMode.TabIndex = 5;
            this.tpMode.Text = "Mode of Operation";
            this.tpMode.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(348, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 26);
            this.label3.TabIndex = 190;
            this.label3.Text = "Configure\r\nwith Seco App";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ckOperatingModeEnabled
            // 
            this.ckOperatingModeEnabled.AutoSize = true;
            this.ckOperatingModeEnabled.Location = new System.Drawing.Point(386, 81);
            this.ckOperatingModeEnabled.Name = "ckOperatingModeEnabled";
            this.ckOperatingModeEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckOperatingModeEnabled.TabIndex = 189;
            this.ckOperatingModeEnabled.UseVisualStyleBackColor = true;
            // 
            // rbModeWiegand
            // 
            this.rbModeWiegand.AutoSize = true;
            this.rbModeWiegand.Location = new System.Drawing.Point(182, 91);
            this.rbModeWiegand.Name = "rbModeWiegand";
            this.rbModeWiegand.Size = new System.Drawing.Size(68, 17);
            this.rbModeWiegand.TabIndex = 188;
            this.rbModeWiegand.Text = "Wiegand";
            this.toolTip.SetToolTip(this.rbModeWiegand, "The mode of operation is Wiegand.");
            this.rbModeWiegand.UseVisualStyleBackColor = true;
            // 
            // rbModeOSDP
            // 
            this.rbModeOSDP.AutoSize = true;
            this.rbModeOSDP.Checked = true;
            this.rbModeOSDP.Location = new System.Drawing.Point(182, 68);
            this.rbModeOSDP.Name = "rbModeOSDP";
            this.rbModeOSDP.Size = new System.Drawing.Size(55, 17);
            this.rbModeOSDP.TabIndex = 187;
            this.rbModeOSDP.TabStop = true;
            this.rbModeOSDP.Text = "OSDP";
            this.toolTip.SetToolTip(this.rbModeOSDP, "The mode of operation is OSDP.");
            this.rbModeOSDP.UseVisualStyleBackColor = true;
            // 
            // lMode
            // 
            this.lMode.AutoSize = true;
            this.lMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMode.Location = new System.Drawing.Point(36, 53);
            this.lMode.Name = "lMode";
            this.lMode.Size = new System.Drawing.Size(101, 13);
            this.lMode.TabIndex = 186;
            this.lMode.Text = "Operating Mode:";
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // SheetPACOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcSettings);
            this.Name = "SheetPACOptions";
            this.Size = new System.Drawing.Size(480, 360);
            ((System.ComponentModel.ISupportInitialize)(this.udTamperGPIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTXGPIO)).EndInit();
            this.tpLEDs.ResumeLayout(false);
            this.tpLEDs.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpSecustos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSecustos)).EndInit();
            this.tpPalon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPalonLight)).EndInit();
            this.tpLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbpalon)).EndInit();
            this.tpProperties.ResumeLayout(false);
            this.pProperties.ResumeLayout(false);
            this.pProperties.PerformLayout();
            this.tcSettings.ResumeLayout(false);
            this.tpMode.ResumeLayout(false);
            this.tpMode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Variables

        /// <summary>
        /// Container passed to the ToolTip constructor; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lTamperGPIO;
        private System.Windows.Forms.CheckBox ckTamperActiveHigh;
        private System.Windows.Forms.NumericUpDown udTamperGPIO;
        private System.Windows.Forms.NumericUpDown udTXGPIO;
        private System.Windows.Forms.Label lTXGPIO;
        private System.Windows.Forms.TabPage tpLEDs;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Label lMapping;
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
        /// <summary>
        /// Each row holds a PACLEDMapping in Tag; only single selection is allowed, and
        /// HideSelection off keeps the selected row visible when focus moves to the buttons.
        /// </summary>
        private System.Windows.Forms.ListView lvLEDMapping;
        private System.Windows.Forms.ColumnHeader chID;
        private System.Windows.Forms.ColumnHeader chColor;
        private System.Windows.Forms.ColumnHeader chPhysicalLEDs;
        private System.Windows.Forms.Label lIPELEDNum;
        private System.Windows.Forms.Label lTamperType;
        private System.Windows.Forms.Label lChannel;
        private System.Windows.Forms.Label lLEDType;
        private System.Windows.Forms.TabPage tpProperties;
        private System.Windows.Forms.Panel pProperties;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckParameterizationTamperNeeded;
        private System.Windows.Forms.Label lUpdateTimeout;
        /// <summary>
        /// Holds PACParameterizationTimeoutItem entries, including uint.MaxValue.
        /// </summary>
        public System.Windows.Forms.ComboBox cbParameterizationTimeout;
        private System.Windows.Forms.Label lMisc;
        private System.Windows.Forms.Label lBeeper;
        private System.Windows.Forms.Label lTagSearchMode;
        private System.Windows.Forms.Label lProxSensitivity;
        private System.Windows.Forms.Label lBeeperVolume;
        public System.Windows.Forms.ComboBox cbBeeperFrequency;
        public System.Windows.Forms.ComboBox cbTagSearchMode;
        public System.Windows.Forms.ComboBox cbProxSensitivity;
        private System.Windows.Forms.Label lBeeperFrequency;
        public System.Windows.Forms.ComboBox cbBeeperVolume;
        /// <summary>
        /// Filled with the three PACTamperModeItem values in the constructor.
        /// </summary>
        private System.Windows.Forms.ComboBox cbTamperEnabled;
        private System.Windows.Forms.Label lTagTimeout;
        /// <summary>
        /// Holds TimeoutValue entries; Serialize writes the selection as CardTimeout and the
        /// generator as .CardTimeout.
        /// </summary>
        public System.Windows.Forms.ComboBox cbTagTimeout;
        private System.Windows.Forms.Label lTamper;
        private System.Windows.Forms.Label lDiagnosticOutput;
        public System.Windows.Forms.ComboBox cbDiagnosticOutput;
        private System.Windows.Forms.TabPage tpMode;
        /// <summary>
        /// Paired with rbModeOSDP; only the OSDP button starts checked in the designer.
        /// </summary>
        private System.Windows.Forms.RadioButton rbModeWiegand;
        private System.Windows.Forms.RadioButton rbModeOSDP;
        private System.Windows.Forms.Label lMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.TabControl tcSettings;
        /// <summary>
        /// Its state becomes the enabled flag of the HostMode parameter and is stored right after
        /// the mode value.
        /// </summary>
        public System.Windows.Forms.CheckBox ckOperatingModeEnabled;
        public System.Windows.Forms.CheckBox ckBeeperVolumeEnabled;
        public System.Windows.Forms.CheckBox ckBeeperFrequencyEnabled;
        public System.Windows.Forms.CheckBox ckProxSensitivityEnabled;
        public System.Windows.Forms.CheckBox ckDiagnosticOutputEnabled;
        public System.Windows.Forms.CheckBox ckTagSearchModeEnabled;
        /// <summary>
        /// Enabled flag for the tamper mode parameter, stored right after the tamper mode value.
        /// </summary>
        public System.Windows.Forms.CheckBox ckTamperEnabledEnabled;

        #endregion
    }

    #endregion
}
