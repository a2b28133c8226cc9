/*
 * Builds and drives an options tab for a device's RS-485 link, OSDP protocol flags, secure-channel
 * keys and a list of locally executed event actions. The constructor fills each combo box once,
 * and SetDefault then picks default entries and seeds the event list, so it depends on those lists
 * already being filled. The security combo's change handler decides which key combos can be
 * edited. Each event-list row keeps its PACEventHandler in its Tag, and the add, edit, delete and
 * move handlers rebuild or reorder rows through GetListViewItem and FormPACEventHandler dialogs.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class SheetOSDPOptions : TabPagePAC
    {
        /// <summary>
        /// The project form is handed straight to the TabPagePAC base.
        /// </summary>
        public SheetOSDPOptions(FormProject fProject) : base(fProject)
        {
            // Must run first: the combo boxes filled below are only created inside
            // InitializeComponent.
            InitializeComponent();

            // RS-485 address
            SetItem(cbAddress, new PACAddressItem(-1), true, true);
            // The -1 entry goes in ahead of the loop, so the list holds 129 entries in this order:
            // -1, then 0 through 127.
            for (int i = 0; i <= 127; i++)
            {
                SetItem(cbAddress, new PACAddressItem(i), true, true);
            }

            // RS-485 data rate
            SetItem(cbDataRate, new PACDataRateItem(-1), true, true);
            // The three rates follow the -1 entry in ascending order, giving four entries in all.
            SetItem(cbDataRate, new PACDataRateItem(9600), true, true);
            SetItem(cbDataRate, new PACDataRateItem(19200), true, true);
            SetItem(cbDataRate, new PACDataRateItem(38400), true, true);

            // RS-485 termination
            SetItem(cbTermination, new PACOnOffItem(false), true, true);
            SetItem(cbTermination, new PACOnOffItem(true), true, true);

            // RS-485 bias
            SetItem(cbBias, new PACBiasTypeItem(PACBiasTypeItem.DIP), true, true);
            SetItem(cbBias, new PACBiasTypeItem((int)PACBiasType.Off), true, true);
            SetItem(cbBias, new PACBiasTypeItem((int)PACBiasType.On), true, true);

            // OSDP host interface
            SetItem(cbHostInterface, new PACHostChannelItem((int)PACHostChannel.COM1), true, true);
            SetItem(cbHostInterface, new PACHostChannelItem((int)PACHostChannel.CDC), true, true);
            SetItem(cbHostInterface, new PACHostChannelItem((int)PACHostChannel.HID), true, true);

            // Card data mode
            cbFormatCardData.Items.Add(new PACCardDataModeItem((int)PACCardDataMode.ASCII));
            // These lists and the security list below are filled with Items.Add rather than
            // SetItem, so none of them gets a leading -1 entry.
            cbFormatCardData.Items.Add(new PACCardDataModeItem((int)PACCardDataMode.RawBitArray));

            // Keypress data mode
            cbFormatKeypadData.Items.Add(new PACKeypadReportOptionItem((int)PACKeypadReportOption.Encoded));
            cbFormatKeypadData.Items.Add(new PACKeypadReportOptionItem((int)PACKeypadReportOption.Raw));

            // Security
            cbSecurity.Items.Add(new PACSecurityModeItem((int)PACSecurityMode.TransparentMode));
            // The order here only fixes the dropdown order, because
            // cbSecurity_SelectedIndexChanged switches on each item's Value, not on its index.
            cbSecurity.Items.Add(new PACSecurityModeItem((int)PACSecurityMode.SecureModeSCBK));
            cbSecurity.Items.Add(new PACSecurityModeItem((int)PACSecurityMode.SecureModeSCBKD));
            cbSecurity.Items.Add(new PACSecurityModeItem((int)PACSecurityMode.SCBKDwithAuthenticode));
            cbSecurity.Items.Add(new PACSecurityModeItem((int)PACSecurityMode.SCBKWithAuthenticode));
            cbSecurity.Items.Add(new PACSecurityModeItem((int)PACSecurityMode.SecureModeMasterkey));

            // The same three preset strings go into each of the three key combos. The designer
            // leaves these combos at the default DropDown style, so a value can be typed as well
            // as picked.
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
        /// Selects a default entry in each list and seeds the event list. SelectItem is given newly
        /// built item objects rather than the instances stored in the lists.
        /// </summary>
        public void SetDefault()
        {
            SelectItem(cbAddress, new PACAddressItem(0));
            // Of the four enable checkboxes, address and termination start checked, while data
            // rate and bias start unchecked.
            ckAddressEnabled.Checked = true;

            SelectItem(cbDataRate, new PACDataRateItem(9600));
            ckDataRateEnabled.Checked = false;

            SelectItem(cbTermination, new PACOnOffItem(true));
            ckTerminationEnabled.Checked = true;

            SelectItem(cbBias, new PACBiasTypeItem((int)PACBiasType.Off));
            ckBiasEnabled.Checked = false;

            SelectItem(cbHostInterface, new PACHostChannelItem((int)PACHostChannel.CDC));

            SelectItem(cbFormatCardData, new PACCardDataModeItem((int)PACCardDataMode.ASCII));
            SelectItem(cbFormatKeypadData, new PACKeypadReportOptionItem((int)PACKeypadReportOption.Encoded));

            // The two branches differ only for CAP, ID and COMSET, which start checked when the
            // flag is set. NAK starts unchecked either way.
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

            SelectItem(cbSecurity, new PACSecurityModeItem((int)PACSecurityMode.TransparentMode));

            // Appends 15 default handlers to whatever lvEvents already holds, because the list is
            // not cleared here. Rows appear in this order, and several events get two rows, such
            // as an LED action followed by a beep.
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(1/*CR_SM_GOOD*/), new PACActionLEDBlink((int)PACReaderLED.OSDP, PACColor.AMBER, (int)PACLEDColor.DoNotSet, 5, 5))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(1/*CR_SM_GOOD*/), new PACActionBeep((int)PACReaderBuzzer.OSDP, 1, 1))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(4/*RLG*/), new PACActionLEDOn((int)PACReaderLED.OSDP, PACColor.GREEN))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(4/*RLG*/), new PACActionBeep((int)PACReaderBuzzer.OSDP, 2, 1))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(5/*RLR*/), new PACActionLEDOff((int)PACReaderLED.OSDP))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(6/*PIN_SM_PRESENT*/), new PACActionLEDOn((int)PACReaderLED.OSDP, PACColor.BLUE))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(6/*PIN_SM_PRESENT*/), new PACActionBeep((int)PACReaderBuzzer.OSDP, 3, 1))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(7/*PU*/), new PACActionLEDBlink((int)PACReaderLED.OSDP, PACColor.BLUE, (int)PACLEDColor.DoNotSet, 5, 5))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(7/*PU*/), new PACActionBeep((int)PACReaderBuzzer.OSDP, 1, 1))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(9/*SELECT*/), new PACActionLEDBlink((int)PACReaderLED.OSDP, PACColor.RED, PACColor.BLUE, 2, 5))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(10/*PRESET_FIELD1_RET*/), new PACActionBeep((int)PACReaderBuzzer.OSDP, 1, 1))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(11/*COP_BEFORE_WRITE*/), new PACActionBeep((int)PACReaderBuzzer.OSDP, 1, 1))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(12/*COP_BEFORE_TRANSP*/), new PACActionBeep((int)PACReaderBuzzer.OSDP, 1, 1))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(13/*COP_BEFORE_PRESET*/), new PACActionLEDBlink((int)PACReaderLED.OSDP, PACColor.GREEN, (int)PACLEDColor.DoNotSet, 5, 5))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(14/*PRESET_FIELD2*/), new PACActionLEDBlink((int)PACReaderLED.OSDP, PACColor.MAGENTA, (int)PACLEDColor.DoNotSet, 5, 5))));

            UpdateControls();
        }

        private void UpdateControls()
        {

        }
        
        /// <summary>
        /// All three key combos are disabled first, so switching from one secure mode to another
        /// never leaves an earlier mode's combo enabled.
        /// </summary>
        private void cbSecurity_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbSCBK_D.Enabled = false;
            cbSCBK.Enabled = false;
            cbMasterkey.Enabled = false;

            PACSecurityModeItem oItem = (PACSecurityModeItem)cbSecurity.SelectedItem;
            // With no selection, the method returns early and all three key combos stay disabled.
            if (oItem == null)
            {
                return;
            }
            // SCBK mode enables only cbSCBK. The SCBK_D mode and both Authenticode modes enable
            // cbSCBK_D and cbSCBK. Masterkey mode enables only cbMasterkey. Transparent mode, or
            // any value not listed, leaves all three disabled.
            switch (oItem.Value)
            {
                case (int)PACSecurityMode.TransparentMode:
                    break;
                case (int)PACSecurityMode.SecureModeSCBK:
                    cbSCBK.Enabled = true;
                    break;
                case (int)PACSecurityMode.SecureModeSCBKD:
                case (int)PACSecurityMode.SCBKDwithAuthenticode:
                case (int)PACSecurityMode.SCBKWithAuthenticode:
                    cbSCBK_D.Enabled = true;
                    cbSCBK.Enabled = true;
                    break;
                case (int)PACSecurityMode.SecureModeMasterkey:
                    cbMasterkey.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Builds one row with three cells to match the designer's Event, Action and Parameter
        /// columns. The Tag keeps the handler itself, so edit can later pass it back into the
        /// dialog.
        /// </summary>
        public ListViewItem GetListViewItem(PACEventHandler Handler)
        {
            ListViewItem oItem = new ListViewItem(Handler.Event.ToString());
            oItem.SubItems.Add(Handler.Action.ToString());
            oItem.SubItems.Add(Handler.Action.DisplayParameters());
            oItem.Tag = Handler;
            return oItem;
        }

        private void btAddEventHandler_Click(object sender, EventArgs e)
        {
            // Passing null opens the dialog for a new handler. The result is appended at the end
            // of the list, and only when the dialog returns OK.
            FormPACEventHandler oForm = new FormPACEventHandler(null, true);
            if (oForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            lvEvents.Items.Add(GetListViewItem(oForm.DialogData));
        }

        private void lvEvents_DoubleClick(object sender, EventArgs e)
        {
            // Passes null sender and args, which the edit handler never reads.
            btEditEventHandler_Click(null, null);
        }

        private void btEditEventHandler_Click(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so index 0 is the only possible selection. When
            // nothing is selected, a log line is written and no dialog opens.
            if (lvEvents.SelectedIndices.Count == 0)
            {
                Log.WriteLine("Please select an event to be edited");
                return;
            }
            int iIndex = lvEvents.SelectedIndices[0];
            FormPACEventHandler oForm = new FormPACEventHandler((PACEventHandler)lvEvents.Items[iIndex].Tag, true);
            if (oForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Removing the row and then inserting at the same index keeps the edited row in place.
            // A cancelled dialog leaves both the row and its handler untouched.
            lvEvents.Items.RemoveAt(iIndex);
            lvEvents.Items.Insert(iIndex, GetListViewItem(oForm.DialogData));
        }

        private void btDeleteEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0)
            {
                Log.WriteLine("Please select an event to be deleted");
                return;
            }
            int iIndex = lvEvents.SelectedIndices[0];
            // Worked example with five rows: deleting row 4 leaves four rows, so iIndex equals
            // Count and row 3 is selected. Deleting row 2 selects the row that slid up into slot
            // 2. Deleting the only row leaves nothing to select.
            lvEvents.Items.RemoveAt(iIndex);
            // reestablish the selection which got lost because we removed the item
            if (iIndex < lvEvents.Items.Count)
            {
                lvEvents.Items[iIndex].Selected = true;
            }
            else if (iIndex == lvEvents.Items.Count && lvEvents.Items.Count > 0)
            {
                lvEvents.Items[iIndex - 1].Selected = true;
            }
        }

        private void btMoveUpEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0)
            {
                return;
            }
            int iIndex = lvEvents.SelectedIndices[0];
            // The top row cannot move higher.
            if (iIndex == 0)
            {
                return;
            }
            // The same ListViewItem object is reinserted, so its Tag handler moves with it. For
            // example, the row at index 3 is removed and then inserted at index 2.
            ListViewItem oItem = lvEvents.Items[iIndex];
            lvEvents.Items.RemoveAt(iIndex);
            lvEvents.Items.Insert(iIndex - 1, oItem);
        }

        private void btMoveDownEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0)
            {
                return;
            }
            int iIndex = lvEvents.SelectedIndices[0];
            // The bottom row cannot move lower.
            if (iIndex == lvEvents.Items.Count - 1)
            {
                return;
            }
            ListViewItem oItem = lvEvents.Items[iIndex];
            lvEvents.Items.RemoveAt(iIndex);
            // For example, with rows A, B, C and B selected at index 1, B is removed, giving A, C,
            // and then inserted at index 2, giving A, C, B.
            lvEvents.Items.Insert(iIndex + 1, oItem);
        }
    }
}
