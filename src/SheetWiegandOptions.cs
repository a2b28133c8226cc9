/*
 * Provides a WinForms tab page for Wiegand interface settings: a list of locally run event
 * handlers (event, action, parameters), and the mapping of the Data 0 and Data 1 outputs with
 * their pulse, interval and guard times. The constructor fills both output combo boxes with the
 * eight IO items. SetDefault loads a preset handler list, then applies the standard mapping. The
 * add, edit, delete and move buttons change lvEvents in place, and each row carries its
 * PACEventHandler in Tag so that editing reopens the stored handler. The list, combo boxes, invert
 * boxes and time fields are public, so other code can read or set them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
	public class SheetWiegandOptions : TabPagePAC
    {
        private System.ComponentModel.IContainer components;
        private Label lTamperGPIO;
        private CheckBox ckTamperActiveHigh;
        private NumericUpDown udTamperGPIO;
        private NumericUpDown udTXGPIO;
        private Label lTXGPIO;
        private TabPage tpEvents;
        private Label lEvent;
        private Button btEditEventHandler;
        private Button btAddEventHandler;
        private Button btDeleteEventHandler;
        private Button btMoveDownEventHandler;
        private Button btMoveUpEventHandler;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private TabControl tcSettings;
        private TabPage tpIOMapping;
        private Label lOutputs;
        private Label lData1;
        private Label lData0;
        public ComboBox cbData0;
        public ComboBox cbData1;
        private Label lInvert;
        private Button btStandard;
        private Label label1;
        private Label lInputs;
        /// <summary>
        /// Row order is the handler order, and each item's Tag holds the PACEventHandler that the
        /// row displays.
        /// </summary>
        public ListView lvEvents;
        public CheckBox ckData1Invert;
        public CheckBox ckData0Invert;
        private Label lIntervalTime;
        private Label lPulseTime;
        private Label hGuardTime;
        private Label hIntervalTime;
        private Label hPulseTime;
        private Label lGuardTime;
        /// <summary>
        /// The ranges come from the designer's Minimum and Maximum and match the hint labels: pulse
        /// 10-1000 us, interval 100-10000 us, guard 1-1000 ms.
        /// </summary>
        public NumericUpDown nudIntervalTime;
        public NumericUpDown nudPulseTime;
        public NumericUpDown nudGuardTime;

        /// <summary>
        /// InitializeComponent must run first because it creates cbData0 and cbData1, which the
        /// SetItem calls then fill with IO_0 through IO_7.
        /// </summary>
        public SheetWiegandOptions(FormProject fProject) : base(fProject)
        {
            InitializeComponent();

            SetItem(cbData0, new PACIOItem(BitMaskIO.IO_0), true, true);
            SetItem(cbData0, new PACIOItem(BitMaskIO.IO_1), true, true);
            SetItem(cbData0, new PACIOItem(BitMaskIO.IO_2), true, true);
            SetItem(cbData0, new PACIOItem(BitMaskIO.IO_3), true, true);
            SetItem(cbData0, new PACIOItem(BitMaskIO.IO_4), true, true);
            SetItem(cbData0, new PACIOItem(BitMaskIO.IO_5), true, true);
            SetItem(cbData0, new PACIOItem(BitMaskIO.IO_6), true, true);
            SetItem(cbData0, new PACIOItem(BitMaskIO.IO_7), true, true);

            SetItem(cbData1, new PACIOItem(BitMaskIO.IO_0), true, true);
            SetItem(cbData1, new PACIOItem(BitMaskIO.IO_1), true, true);
            SetItem(cbData1, new PACIOItem(BitMaskIO.IO_2), true, true);
            SetItem(cbData1, new PACIOItem(BitMaskIO.IO_3), true, true);
            SetItem(cbData1, new PACIOItem(BitMaskIO.IO_4), true, true);
            SetItem(cbData1, new PACIOItem(BitMaskIO.IO_5), true, true);
            SetItem(cbData1, new PACIOItem(BitMaskIO.IO_6), true, true);
            SetItem(cbData1, new PACIOItem(BitMaskIO.IO_7), true, true);
        }
        /// <summary>
        /// Appends to lvEvents without clearing it, so a second call adds every preset row again.
        /// Rows are added in the order written here, and that order is the handler order.
        /// </summary>
        public void SetDefault()
        {
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.StatusTransponderLock), new PACActionBeep((byte)BeepFunction.Normal, 1, (byte)BeepM.EXECUTION))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.StatusTransponderUnlock), new PACActionBeep((byte)BeepFunction.Normal, (byte)AllLed.IO_1, (byte)BeepM.EXECUTION))));

            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.StatusIdleOn), new PACActionLEDOn(Green.IO_0, (byte)AllLed.IO_1))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.StatusIdleOff), new PACActionLEDOff(Green.IO_0))));


            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.StatusChipselectOn), new PACActionLEDOn(Yellow.IO_0, 1))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.StatusChipselectOff), new PACActionLEDOff(Yellow.IO_0))));

            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.StatusWriteOn), new PACActionBeepOn())));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.StatusWriteOff), new PACActionBeepOff())));

            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.EventBindSecotos), new PACActionBeep((byte)BeepFunction.Normal, 1, (byte)BeepM.EXECUTION))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.EventBindPalon), new PACActionBeep((byte)BeepFunction.Normal, 1, (byte)BeepM.EXECUTION))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.EventUnbindPalon), new PACActionBeep((byte)BeepFunction.Normal, 1, (byte)BeepM.EXECUTION))));
            lvEvents.Items.Add(GetListViewItem(new PACEventHandler(new PACEvent(PACEvents.EventBTNChipFF), new PACActionLEDBlink((byte)BCD.IO_NO_LED, (byte)BCD.IO_0 | (byte)BCD.IO_2, (byte)BCD.IO_NO_LED, (byte)BCD.IO_0 | (byte)BCD.IO_2, 5))));

            // Applies the output defaults after the handler presets, then calls UpdateControls,
            // which has an empty body.
            SetStandardIOMapping();
            UpdateControls();
        }
        /// <summary>
        /// Selects IO_5 for Data 0 and IO_6 for Data 1, both not inverted. The times 100, 1000 and
        /// 10 fall inside their NumericUpDown ranges, so setting Value does not throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SetStandardIOMapping()
        {
            SelectItem(cbData0, new PACIOItem(BitMaskIO.IO_5));
            ckData0Invert.Checked = false;

            SelectItem(cbData1, new PACIOItem(BitMaskIO.IO_6));
            ckData1Invert.Checked = false;

            nudPulseTime.Value = 100;
            nudIntervalTime.Value = 1000;
            nudGuardTime.Value = 10;
        }

        private void UpdateControls()
        {
        }
        /// <summary>
        /// Builds the three cells in the order of the Event, Action and Parameter columns, and
        /// keeps the handler in Tag for later edits.
        /// </summary>
        public ListViewItem GetListViewItem(PACEventHandler Handler)
        {
            ListViewItem item = new ListViewItem(Handler.Event.ToString());
            item.SubItems.Add(Handler.Action.ToString());
            item.SubItems.Add(Handler.Action.DisplayParameters());
            item.Tag = Handler;
            return item;
        }

        /// <summary>
        /// A null handler opens the dialog for a new entry. On OK the new row goes to the end of
        /// the list; any other result adds nothing.
        /// </summary>
        private void btAddEventHandler_Click(object sender, EventArgs e)
        {
            FormPACEventHandler frm = new FormPACEventHandler(null, false);
            if (frm.ShowDialog() == DialogResult.OK)
                lvEvents.Items.Add(GetListViewItem(frm.DialogData));
        }

        /// <summary>
        /// Passes null sender and args, which the edit handler never reads.
        /// </summary>
        private void lvEvents_DoubleClick(object sender, EventArgs e)
        {
            btEditEventHandler_Click(null, null);
        }
        /// <summary>
        /// Only the first selected index is used, and MultiSelect is off, so at most one row can be
        /// selected. On OK the row is removed and a new item is inserted at the same index, which
        /// keeps its position in the order.
        /// </summary>
        private void btEditEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0)
            {
                Log.WriteLine("Please select an event to be edited");
                return;
            }
            int Index = lvEvents.SelectedIndices[0];
            FormPACEventHandler frm = new FormPACEventHandler((PACEventHandler)(lvEvents.Items[Index].Tag), false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                lvEvents.Items.RemoveAt(Index);
                lvEvents.Items.Insert(Index, GetListViewItem(frm.DialogData));
            }
        }

        /// <summary>
        /// After removal the row now at the same index is selected. If the last row was removed,
        /// the new last row is selected instead. For example, with 3 rows, deleting index 2 leaves
        /// a count of 2, so Index equals Count and row 1 is selected. If the list becomes empty,
        /// nothing is selected.
        /// </summary>
        private void btDeleteEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0)
            {
                Log.WriteLine("Please select an event to be deleted");
                return;
            }
            int Index = lvEvents.SelectedIndices[0];
            lvEvents.Items.RemoveAt(Index);
            if (Index < lvEvents.Items.Count)
                lvEvents.Items[Index].Selected = true;
            else if (Index == lvEvents.Items.Count)
            {
                if (lvEvents.Items.Count > 0)
                    lvEvents.Items[Index - 1].Selected = true;
            }
        }

        /// <summary>
        /// Moves the same ListViewItem instance, so its Tag handler is kept. Nothing happens when
        /// nothing is selected or the top row is selected.
        /// </summary>
        private void btMoveUpEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0)
                return;
            int Index = lvEvents.SelectedIndices[0];
            if (Index == 0)
                return;
            ListViewItem Item = lvEvents.Items[Index];
            lvEvents.Items.RemoveAt(Index);
            lvEvents.Items.Insert(Index - 1, Item);
        }

        /// <summary>
        /// With 4 rows, index 3 is the last row and returns unchanged. Otherwise the item is
        /// reinserted one place lower.
        /// </summary>
        private void btMoveDownEventHandler_Click(object sender, EventArgs e)
        {
            if (lvEvents.SelectedIndices.Count == 0)
                return;
            int Index = lvEvents.SelectedIndices[0];
            if (Index == lvEvents.Items.Count - 1)
                return;
            ListViewItem Item = lvEvents.Items[Index];
            lvEvents.Items.RemoveAt(Index);
            lvEvents.Items.Insert(Index + 1, Item);
        }

        /// <summary>
        /// Resets only the output mapping and timing fields; the event handler list is left as it
        /// is.
        /// </summary>
        private void btStandard_Click(object sender, EventArgs e)
        {
            SetStandardIOMapping();
        }

        /// <summary>
        /// Disposes the designer component container before the base class releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The BeginInit and SuspendLayout calls at the start pair with the EndInit and
        /// ResumeLayout calls at the end. Each NumericUpDown gets its Minimum and Maximum before
        /// its Value, so the initial values fall inside range.
        /// </summary>
        private void InitializeComponent()
        {
            lTamperGPIO = new System.Windows.Forms.Label();
            ckTamperActiveHigh = new System.Windows.Forms.CheckBox();
            udTamperGPIO = new System.Windows.Forms.NumericUpDown();
            udTXGPIO = new System.Windows.Forms.NumericUpDown();
            lTXGPIO = new System.Windows.Forms.Label();
            tpEvents = new System.Windows.Forms.TabPage();
            lEvent = new System.Windows.Forms.Label();
            btEditEventHandler = new System.Windows.Forms.Button();
            btAddEventHandler = new System.Windows.Forms.Button();
            btDeleteEventHandler = new System.Windows.Forms.Button();
            btMoveDownEventHandler = new System.Windows.Forms.Button();
            btMoveUpEventHandler = new System.Windows.Forms.Button();
            lvEvents = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            tcSettings = new System.Windows.Forms.TabControl();
            tpIOMapping = new System.Windows.Forms.TabPage();
            hGuardTime = new System.Windows.Forms.Label();
            hIntervalTime = new System.Windows.Forms.Label();
            hPulseTime = new System.Windows.Forms.Label();
            nudGuardTime = new System.Windows.Forms.NumericUpDown();
            lGuardTime = new System.Windows.Forms.Label();
            nudIntervalTime = new System.Windows.Forms.NumericUpDown();
            lIntervalTime = new System.Windows.Forms.Label();
            nudPulseTime = new System.Windows.Forms.NumericUpDown();
            lPulseTime = new System.Windows.Forms.Label();
            lInputs = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            btStandard = new System.Windows.Forms.Button();
            lInvert = new System.Windows.Forms.Label();
            ckData1Invert = new System.Windows.Forms.CheckBox();
            ckData0Invert = new System.Windows.Forms.CheckBox();
            cbData1 = new System.Windows.Forms.ComboBox();
            cbData0 = new System.Windows.Forms.ComboBox();
            lOutputs = new System.Windows.Forms.Label();
            lData1 = new System.Windows.Forms.Label();
            lData0 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)udTamperGPIO).BeginInit();
            ((System.ComponentModel.ISupportInitialize)udTXGPIO).BeginInit();
            tpEvents.SuspendLayout();
            tcSettings.SuspendLayout();
            tpIOMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudGuardTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudIntervalTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudPulseTime).BeginInit();
            SuspendLayout();
            // 
            // lTamperGPIO
            // 
            lTamperGPIO.AutoSize = true;
            lTamperGPIO.Location = new System.Drawing.Point(16, 21);
            lTamperGPIO.Name = "lTamperGPIO";
            lTamperGPIO.Size = new System.Drawing.Size(36, 13);
            lTamperGPIO.TabIndex = 80;
            lTamperGPIO.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ckTamperActiveHigh
            // 
            ckTamperActiveHigh.AutoSize = true;
            ckTamperActiveHigh.Location = new System.Drawing.Point(110, 20);
            ckTamperActiveHigh.Name = "ckTamperActiveHigh";
            ckTamperActiveHigh.Size = new System.Drawing.Size(81, 17);
            ckTamperActiveHigh.TabIndex = 79;
            ckTamperActiveHigh.Text = "Active High";
            ckTamperActiveHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ckTamperActiveHigh.UseVisualStyleBackColor = true;
            // 
            // udTamperGPIO
            // 
            udTamperGPIO.Location = new System.Drawing.Point(58, 19);
            udTamperGPIO.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            udTamperGPIO.Name = "udTamperGPIO";
            udTamperGPIO.Size = new System.Drawing.Size(46, 20);
            udTamperGPIO.TabIndex = 78;
            // 
            // udTXGPIO
            // 
            udTXGPIO.Location = new System.Drawing.Point(58, 19);
            udTXGPIO.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            udTXGPIO.Name = "udTXGPIO";
            udTXGPIO.Size = new System.Drawing.Size(46, 20);
            udTXGPIO.TabIndex = 58;
            // 
            // lTXGPIO
            // 
            lTXGPIO.AutoSize = true;
            lTXGPIO.Location = new System.Drawing.Point(16, 21);
            lTXGPIO.Name = "lTXGPIO";
            lTXGPIO.Size = new System.Drawing.Size(36, 13);
            lTXGPIO.TabIndex = 83;
            lTXGPIO.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tpEvents
            // 
            tpEvents.Controls.Add(lEvent);
            tpEvents.Controls.Add(btEditEventHandler);
            tpEvents.Controls.Add(btAddEventHandler);
            tpEvents.Controls.Add(btDeleteEventHandler);
            tpEvents.Controls.Add(btMoveDownEventHandler);
            tpEvents.Controls.Add(btMoveUpEventHandler);
            tpEvents.Controls.Add(lvEvents);
            tpEvents.Location = new System.Drawing.Point(4, 22);
            tpEvents.Name = "tpEvents";
            tpEvents.Size = new System.Drawing.Size(472, 339);
            tpEvents.TabIndex = 6;
            tpEvents.Text = "Local Event Handling";
            tpEvents.UseVisualStyleBackColor = true;
            // 
            // lEvent
            // 
            lEvent.AutoSize = true;
            lEvent.Location = new System.Drawing.Point(3, 29);
            lEvent.Name = "lEvent";
            lEvent.Size = new System.Drawing.Size(129, 13);
            lEvent.TabIndex = 113;
            lEvent.Text = "Locally Executed Actions:";
            // 
            // btEditEventHandler
            // 
            btEditEventHandler.Location = new System.Drawing.Point(383, 123);
            btEditEventHandler.Name = "btEditEventHandler";
            btEditEventHandler.Size = new System.Drawing.Size(86, 33);
            btEditEventHandler.TabIndex = 112;
            btEditEventHandler.Text = "Edit";
            btEditEventHandler.UseVisualStyleBackColor = true;
            btEditEventHandler.Click += btEditEventHandler_Click;
            // 
            // btAddEventHandler
            // 
            btAddEventHandler.Location = new System.Drawing.Point(383, 84);
            btAddEventHandler.Name = "btAddEventHandler";
            btAddEventHandler.Size = new System.Drawing.Size(86, 33);
            btAddEventHandler.TabIndex = 111;
            btAddEventHandler.Text = "Add";
            btAddEventHandler.UseVisualStyleBackColor = true;
            btAddEventHandler.Click += btAddEventHandler_Click;
            // 
            // btDeleteEventHandler
            // 
            btDeleteEventHandler.Location = new System.Drawing.Point(383, 162);
            btDeleteEventHandler.Name = "btDeleteEventHandler";
            btDeleteEventHandler.Size = new System.Drawing.Size(86, 33);
            btDeleteEventHandler.TabIndex = 108;
            btDeleteEventHandler.Text = "Delete";
            btDeleteEventHandler.UseVisualStyleBackColor = true;
            btDeleteEventHandler.Click += btDeleteEventHandler_Click;
            // 
            // btMoveDownEventHandler
            // 
            btMoveDownEventHandler.Image = Properties.Resources.Arrow_Down_18x20;
            btMoveDownEventHandler.Location = new System.Drawing.Point(429, 45);
            btMoveDownEventHandler.Name = "btMoveDownEventHandler";
            btMoveDownEventHandler.Size = new System.Drawing.Size(40, 33);
            btMoveDownEventHandler.TabIndex = 110;
            btMoveDownEventHandler.UseVisualStyleBackColor = true;
            btMoveDownEventHandler.Click += btMoveDownEventHandler_Click;
            // 
            // btMoveUpEventHandler
            // 
            btMoveUpEventHandler.Image = Properties.Resources.Arrow_Up_18x20;
            btMoveUpEventHandler.Location = new System.Drawing.Point(383, 45);
            btMoveUpEventHandler.Name = "btMoveUpEventHandler";
            btMoveUpEventHandler.Size = new System.Drawing.Size(40, 33);
            btMoveUpEventHandler.TabIndex = 109;
            btMoveUpEventHandler.UseVisualStyleBackColor = true;
            btMoveUpEventHandler.Click += btMoveUpEventHandler_Click;
            // 
            // lvEvents
            // 
            lvEvents.BackColor = System.Drawing.SystemColors.Info;
            lvEvents.BackgroundImageTiled = true;
            lvEvents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            lvEvents.FullRowSelect = true;
            lvEvents.GridLines = true;
            lvEvents.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            lvEvents.HideSelection = false;
            lvEvents.Location = new System.Drawing.Point(3, 45);
            lvEvents.MultiSelect = false;
            lvEvents.Name = "lvEvents";
            lvEvents.Size = new System.Drawing.Size(374, 291);
            lvEvents.TabIndex = 99;
            lvEvents.UseCompatibleStateImageBehavior = false;
            lvEvents.View = System.Windows.Forms.View.Details;
            lvEvents.DoubleClick += lvEvents_DoubleClick;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Event";
            columnHeader1.Width = 92;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Action";
            columnHeader2.Width = 76;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Parameter";
            columnHeader3.Width = 189;
            // 
            // tcSettings
            // 
            tcSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tcSettings.Controls.Add(tpEvents);
            tcSettings.Controls.Add(tpIOMapping);
            tcSettings.Location = new System.Drawing.Point(5, 5);
            tcSettings.Name = "tcSettings";
            tcSettings.SelectedIndex = 0;
            tcSettings.Size = new System.Drawing.Size(480, 365);
            tcSettings.TabIndex = 87;
            // 
            // tpIOMapping
            // 
            tpIOMapping.Controls.Add(hGuardTime);
            tpIOMapping.Controls.Add(hIntervalTime);
            tpIOMapping.Controls.Add(hPulseTime);
            tpIOMapping.Controls.Add(nudGuardTime);
            tpIOMapping.Controls.Add(lGuardTime);
            tpIOMapping.Controls.Add(nudIntervalTime);
            tpIOMapping.Controls.Add(lIntervalTime);
            tpIOMapping.Controls.Add(nudPulseTime);
            tpIOMapping.Controls.Add(lPulseTime);
            tpIOMapping.Controls.Add(lInputs);
            tpIOMapping.Controls.Add(label1);
            tpIOMapping.Controls.Add(btStandard);
            tpIOMapping.Controls.Add(lInvert);
            tpIOMapping.Controls.Add(ckData1Invert);
            tpIOMapping.Controls.Add(ckData0Invert);
            tpIOMapping.Controls.Add(cbData1);
            tpIOMapping.Controls.Add(cbData0);
            tpIOMapping.Controls.Add(lOutputs);
            tpIOMapping.Controls.Add(lData1);
            tpIOMapping.Controls.Add(lData0);
            tpIOMapping.Location = new System.Drawing.Point(4, 22);
            tpIOMapping.Name = "tpIOMapping";
            tpIOMapping.Size = new System.Drawing.Size(472, 339);
            tpIOMapping.TabIndex = 7;
            tpIOMapping.Text = "Interface";
            tpIOMapping.UseVisualStyleBackColor = true;
            // 
            // hGuardTime
            // 
            hGuardTime.AutoSize = true;
            hGuardTime.Location = new System.Drawing.Point(269, 200);
            hGuardTime.Name = "hGuardTime";
            hGuardTime.Size = new System.Drawing.Size(62, 13);
            hGuardTime.TabIndex = 217;
            hGuardTime.Text = "(1-1000 ms)";
            // 
            // hIntervalTime
            // 
            hIntervalTime.AutoSize = true;
            hIntervalTime.Location = new System.Drawing.Point(269, 174);
            hIntervalTime.Name = "hIntervalTime";
            hIntervalTime.Size = new System.Drawing.Size(78, 13);
            hIntervalTime.TabIndex = 216;
            hIntervalTime.Text = "(100-10000 us)";
            // 
            // hPulseTime
            // 
            hPulseTime.AutoSize = true;
            hPulseTime.Location = new System.Drawing.Point(269, 148);
            hPulseTime.Name = "hPulseTime";
            hPulseTime.Size = new System.Drawing.Size(66, 13);
            hPulseTime.TabIndex = 215;
            hPulseTime.Text = "(10-1000 us)";
            // 
            // nudGuardTime
            // 
            nudGuardTime.Location = new System.Drawing.Point(182, 198);
            nudGuardTime.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudGuardTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudGuardTime.Name = "nudGuardTime";
            nudGuardTime.Size = new System.Drawing.Size(78, 20);
            nudGuardTime.TabIndex = 214;
            nudGuardTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lGuardTime
            // 
            lGuardTime.AutoSize = true;
            lGuardTime.Location = new System.Drawing.Point(111, 200);
            lGuardTime.Name = "lGuardTime";
            lGuardTime.Size = new System.Drawing.Size(65, 13);
            lGuardTime.TabIndex = 213;
            lGuardTime.Text = "Guard Time:";
            // 
            // nudIntervalTime
            // 
            nudIntervalTime.Location = new System.Drawing.Point(182, 172);
            nudIntervalTime.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            nudIntervalTime.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            nudIntervalTime.Name = "nudIntervalTime";
            nudIntervalTime.Size = new System.Drawing.Size(78, 20);
            nudIntervalTime.TabIndex = 212;
            nudIntervalTime.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // lIntervalTime
            // 
            lIntervalTime.AutoSize = true;
            lIntervalTime.Location = new System.Drawing.Point(105, 174);
            lIntervalTime.Name = "lIntervalTime";
            lIntervalTime.Size = new System.Drawing.Size(71, 13);
            lIntervalTime.TabIndex = 211;
            lIntervalTime.Text = "Interval Time:";
            // 
            // nudPulseTime
            // 
            nudPulseTime.Location = new System.Drawing.Point(182, 146);
            nudPulseTime.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudPulseTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            nudPulseTime.Name = "nudPulseTime";
            nudPulseTime.Size = new System.Drawing.Size(78, 20);
            nudPulseTime.TabIndex = 210;
            nudPulseTime.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lPulseTime
            // 
            lPulseTime.AutoSize = true;
            lPulseTime.Location = new System.Drawing.Point(114, 148);
            lPulseTime.Name = "lPulseTime";
            lPulseTime.Size = new System.Drawing.Size(62, 13);
            lPulseTime.TabIndex = 209;
            lPulseTime.Text = "Pulse Time:";
            // 
            // lInputs
            // 
            lInputs.AutoSize = true;
            lInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lInputs.Location = new System.Drawing.Point(36, 239);
            lInputs.Name = "lInputs";
            lInputs.Size = new System.Drawing.Size(46, 13);
            lInputs.TabIndex = 208;
            lInputs.Text = "Inputs:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(179, 239);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(122, 39);
            label1.TabIndex = 207;
            label1.Text = "The mapping of inputs is\r\naccomplished by setting\r\nup appropriate events.";
            // 
            // btStandard
            // 
            btStandard.Location = new System.Drawing.Point(323, 286);
            btStandard.Name = "btStandard";
            btStandard.Size = new System.Drawing.Size(134, 40);
            btStandard.TabIndex = 206;
            btStandard.Text = "Set Standard Values\r\n(Secustos, Palon)";
            btStandard.UseVisualStyleBackColor = true;
            btStandard.Click += btStandard_Click;
            // 
            // lInvert
            // 
            lInvert.AutoSize = true;
            lInvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lInvert.Location = new System.Drawing.Point(357, 38);
            lInvert.Name = "lInvert";
            lInvert.Size = new System.Drawing.Size(40, 13);
            lInvert.TabIndex = 205;
            lInvert.Text = "Invert";
            // 
            // ckData1Invert
            // 
            ckData1Invert.AutoSize = true;
            ckData1Invert.Location = new System.Drawing.Point(368, 105);
            ckData1Invert.Name = "ckData1Invert";
            ckData1Invert.Size = new System.Drawing.Size(15, 14);
            ckData1Invert.TabIndex = 201;
            ckData1Invert.UseVisualStyleBackColor = true;
            // 
            // ckData0Invert
            // 
            ckData0Invert.AutoSize = true;
            ckData0Invert.Location = new System.Drawing.Point(368, 79);
            ckData0Invert.Name = "ckData0Invert";
            ckData0Invert.Size = new System.Drawing.Size(15, 14);
            ckData0Invert.TabIndex = 200;
            ckData0Invert.UseVisualStyleBackColor = true;
            // 
            // cbData1
            // 
            cbData1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbData1.FormattingEnabled = true;
            cbData1.Location = new System.Drawing.Point(182, 102);
            cbData1.Name = "cbData1";
            cbData1.Size = new System.Drawing.Size(149, 21);
            cbData1.TabIndex = 195;
            // 
            // cbData0
            // 
            cbData0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbData0.FormattingEnabled = true;
            cbData0.Location = new System.Drawing.Point(182, 75);
            cbData0.Name = "cbData0";
            cbData0.Size = new System.Drawing.Size(149, 21);
            cbData0.TabIndex = 194;
            // 
            // lOutputs
            // 
            lOutputs.AutoSize = true;
            lOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lOutputs.Location = new System.Drawing.Point(36, 53);
            lOutputs.Name = "lOutputs";
            lOutputs.Size = new System.Drawing.Size(55, 13);
            lOutputs.TabIndex = 193;
            lOutputs.Text = "Outputs:";
            // 
            // lData1
            // 
            lData1.AutoSize = true;
            lData1.Location = new System.Drawing.Point(134, 105);
            lData1.Name = "lData1";
            lData1.Size = new System.Drawing.Size(42, 13);
            lData1.TabIndex = 192;
            lData1.Text = "Data 1:";
            // 
            // lData0
            // 
            lData0.AutoSize = true;
            lData0.Location = new System.Drawing.Point(134, 78);
            lData0.Name = "lData0";
            lData0.Size = new System.Drawing.Size(42, 13);
            lData0.TabIndex = 191;
            lData0.Text = "Data 0:";
            // 
            // SheetWiegandOptions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tcSettings);
            Name = "SheetWiegandOptions";
            Size = new System.Drawing.Size(490, 375);
            ((System.ComponentModel.ISupportInitialize)udTamperGPIO).EndInit();
            ((System.ComponentModel.ISupportInitialize)udTXGPIO).EndInit();
            tpEvents.ResumeLayout(false);
            tpEvents.PerformLayout();
            tcSettings.ResumeLayout(false);
            tpIOMapping.ResumeLayout(false);
            tpIOMapping.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudGuardTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudIntervalTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudPulseTime).EndInit();
            ResumeLayout(false);
        }
    }
}
