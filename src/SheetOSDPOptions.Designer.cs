namespace Dallatix.AppBlaster
{
    partial class SheetOSDPOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SheetOSDPOptions));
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
            this.label2 = new System.Windows.Forms.Label();
            this.ckBiasEnabled = new System.Windows.Forms.CheckBox();
            this.ckTerminationEnabled = new System.Windows.Forms.CheckBox();
            this.ckDataRateEnabled = new System.Windows.Forms.CheckBox();
            this.ckAddressEnabled = new System.Windows.Forms.CheckBox();
            this.lSecureCompatibility = new System.Windows.Forms.Label();
            this.lHostInterface = new System.Windows.Forms.Label();
            this.cbHostInterface = new System.Windows.Forms.ComboBox();
            this.lMisc = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lOSDPProtocolOptions = new System.Windows.Forms.Label();
            this.ckPlainCOMSET = new System.Windows.Forms.CheckBox();
            this.ckPlainID = new System.Windows.Forms.CheckBox();
            this.ckPlainCAP = new System.Windows.Forms.CheckBox();
            this.ckPlainNAK = new System.Windows.Forms.CheckBox();
            this.lFormatKeypadData = new System.Windows.Forms.Label();
            this.cbFormatKeypadData = new System.Windows.Forms.ComboBox();
            this.lTermination = new System.Windows.Forms.Label();
            this.cbTermination = new System.Windows.Forms.ComboBox();
            this.cbFormatCardData = new System.Windows.Forms.ComboBox();
            this.lAddress = new System.Windows.Forms.Label();
            this.lFormatCardData = new System.Windows.Forms.Label();
            this.lBias = new System.Windows.Forms.Label();
            this.cbDataRate = new System.Windows.Forms.ComboBox();
            this.lBaudRate = new System.Windows.Forms.Label();
            this.cbBias = new System.Windows.Forms.ComboBox();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.udTamperGPIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTXGPIO)).BeginInit();
            this.tpEvents.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tpProperties.SuspendLayout();
            this.pProperties.SuspendLayout();
            this.tcSettings.SuspendLayout();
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
            this.tpEvents.Size = new System.Drawing.Size(472, 339);
            this.tpEvents.TabIndex = 6;
            this.tpEvents.Text = "Local Event Handling";
            this.tpEvents.UseVisualStyleBackColor = true;
            // 
            // lEvent
            // 
            this.lEvent.AutoSize = true;
            this.lEvent.Location = new System.Drawing.Point(3, 29);
            this.lEvent.Name = "lEvent";
            this.lEvent.Size = new System.Drawing.Size(129, 13);
            this.lEvent.TabIndex = 113;
            this.lEvent.Text = "Locally Executed Actions:";
            // 
            // btEditEventHandler
            // 
            this.btEditEventHandler.Location = new System.Drawing.Point(383, 123);
            this.btEditEventHandler.Name = "btEditEventHandler";
            this.btEditEventHandler.Size = new System.Drawing.Size(86, 33);
            this.btEditEventHandler.TabIndex = 112;
            this.btEditEventHandler.Text = "Edit";
            this.btEditEventHandler.UseVisualStyleBackColor = true;
            this.btEditEventHandler.Click += new System.EventHandler(this.btEditEventHandler_Click);
            // 
            // btAddEventHandler
            // 
            this.btAddEventHandler.Location = new System.Drawing.Point(383, 84);
            this.btAddEventHandler.Name = "btAddEventHandler";
            this.btAddEventHandler.Size = new System.Drawing.Size(86, 33);
            this.btAddEventHandler.TabIndex = 111;
            this.btAddEventHandler.Text = "Add";
            this.btAddEventHandler.UseVisualStyleBackColor = true;
            this.btAddEventHandler.Click += new System.EventHandler(this.btAddEventHandler_Click);
            // 
            // btDeleteEventHandler
            // 
            this.btDeleteEventHandler.Location = new System.Drawing.Point(383, 162);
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
            this.btMoveDownEventHandler.Location = new System.Drawing.Point(429, 45);
            this.btMoveDownEventHandler.Name = "btMoveDownEventHandler";
            this.btMoveDownEventHandler.Size = new System.Drawing.Size(40, 33);
            this.btMoveDownEventHandler.TabIndex = 110;
            this.btMoveDownEventHandler.UseVisualStyleBackColor = true;
            this.btMoveDownEventHandler.Click += new System.EventHandler(this.btMoveDownEventHandler_Click);
            // 
            // btMoveUpEventHandler
            // 
            this.btMoveUpEventHandler.Image = global::Dallatix.AppBlaster.Properties.Resources.Arrow_Up_18x20;
            this.btMoveUpEventHandler.Location = new System.Drawing.Point(383, 45);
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
            this.lvEvents.Location = new System.Drawing.Point(3, 45);
            this.lvEvents.MultiSelect = false;
            this.lvEvents.Name = "lvEvents";
            this.lvEvents.Size = new System.Drawing.Size(374, 291);
            this.lvEvents.TabIndex = 99;
            this.lvEvents.UseCompatibleStateImageBehavior = false;
            this.lvEvents.View = System.Windows.Forms.View.Details;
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
            this.columnHeader3.Width = 202;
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
            this.tpSecurity.Size = new System.Drawing.Size(472, 339);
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
            this.tpProperties.Size = new System.Drawing.Size(472, 339);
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
            this.pProperties.Controls.Add(this.ckBiasEnabled);
            this.pProperties.Controls.Add(this.ckTerminationEnabled);
            this.pProperties.Controls.Add(this.ckDataRateEnabled);
            this.pProperties.Controls.Add(this.ckAddressEnabled);
            this.pProperties.Controls.Add(this.lSecureCompatibility);
            this.pProperties.Controls.Add(this.lHostInterface);
            this.pProperties.Controls.Add(this.cbHostInterface);
            this.pProperties.Controls.Add(this.lMisc);
            this.pProperties.Controls.Add(this.label5);
            this.pProperties.Controls.Add(this.lOSDPProtocolOptions);
            this.pProperties.Controls.Add(this.ckPlainCOMSET);
            this.pProperties.Controls.Add(this.ckPlainID);
            this.pProperties.Controls.Add(this.ckPlainCAP);
            this.pProperties.Controls.Add(this.ckPlainNAK);
            this.pProperties.Controls.Add(this.lFormatKeypadData);
            this.pProperties.Controls.Add(this.cbFormatKeypadData);
            this.pProperties.Controls.Add(this.lTermination);
            this.pProperties.Controls.Add(this.cbTermination);
            this.pProperties.Controls.Add(this.cbFormatCardData);
            this.pProperties.Controls.Add(this.lAddress);
            this.pProperties.Controls.Add(this.lFormatCardData);
            this.pProperties.Controls.Add(this.lBias);
            this.pProperties.Controls.Add(this.cbDataRate);
            this.pProperties.Controls.Add(this.lBaudRate);
            this.pProperties.Controls.Add(this.cbBias);
            this.pProperties.Controls.Add(this.cbAddress);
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
            this.label2.TabIndex = 172;
            this.label2.Text = "Configure\r\nwith Fabrikam App";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // lSecureCompatibility
            // 
            this.lSecureCompatibility.AutoSize = true;
            this.lSecureCompatibility.Location = new System.Drawing.Point(102, 316);
            this.lSecureCompatibility.Name = "lSecureCompatibility";
            this.lSecureCompatibility.Size = new System.Drawing.Size(68, 13);
            this.lSecureCompatibility.TabIndex = 143;
            this.lSecureCompatibility.Text = "Compatibility:";
            // 
            // lHostInterface
            // 
            this.lHostInterface.AutoSize = true;
            this.lHostInterface.Location = new System.Drawing.Point(93, 201);
            this.lHostInterface.Name = "lHostInterface";
            this.lHostInterface.Size = new System.Drawing.Size(77, 13);
            this.lHostInterface.TabIndex = 142;
            this.lHostInterface.Text = "Host Interface:";
            // 
            // cbHostInterface
            // 
            this.cbHostInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHostInterface.FormattingEnabled = true;
            this.cbHostInterface.Location = new System.Drawing.Point(176, 198);
            this.cbHostInterface.Name = "cbHostInterface";
            this.cbHostInterface.Size = new System.Drawing.Size(169, 21);
            this.cbHostInterface.TabIndex = 141;
            this.toolTip.SetToolTip(this.cbHostInterface, "Under normal operation, this value\r\nmust be set to COM1. It can be changed\r\nto USB for highly specific purposes.");
            // 
            // lMisc
            // 
            this.lMisc.AutoSize = true;
            this.lMisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMisc.Location = new System.Drawing.Point(30, 177);
            this.lMisc.Name = "lMisc";
            this.lMisc.Size = new System.Drawing.Size(37, 13);
            this.lMisc.TabIndex = 134;
            this.lMisc.Text = "Misc:";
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
            this.lOSDPProtocolOptions.Location = new System.Drawing.Point(30, 240);
            this.lOSDPProtocolOptions.Name = "lOSDPProtocolOptions";
            this.lOSDPProtocolOptions.Size = new System.Drawing.Size(143, 13);
            this.lOSDPProtocolOptions.TabIndex = 131;
            this.lOSDPProtocolOptions.Text = "OSDP Protocol Options:";
            // 
            // ckPlainCOMSET
            // 
            this.ckPlainCOMSET.AutoSize = true;
            this.ckPlainCOMSET.Location = new System.Drawing.Point(176, 384);
            this.ckPlainCOMSET.Name = "ckPlainCOMSET";
            this.ckPlainCOMSET.Size = new System.Drawing.Size(97, 17);
            this.ckPlainCOMSET.TabIndex = 130;
            this.ckPlainCOMSET.Text = "Plain COMSET";
            this.toolTip.SetToolTip(this.ckPlainCOMSET, "This option applies to secure mode only:\r\nIf checked the reader will send COMSET response\r\neven in plain mode. Normally turned off.");
            this.ckPlainCOMSET.UseVisualStyleBackColor = true;
            // 
            // ckPlainID
            // 
            this.ckPlainID.AutoSize = true;
            this.ckPlainID.Location = new System.Drawing.Point(176, 361);
            this.ckPlainID.Name = "ckPlainID";
            this.ckPlainID.Size = new System.Drawing.Size(63, 17);
            this.ckPlainID.TabIndex = 129;
            this.ckPlainID.Text = "Plain ID";
            this.toolTip.SetToolTip(this.ckPlainID, "This option applies to secure mode only:\r\nIf checked the reader will send ID response\r\neven in plain mode. Normally turned off.\r\n\r\n");
            this.ckPlainID.UseVisualStyleBackColor = true;
            // 
            // ckPlainCAP
            // 
            this.ckPlainCAP.AutoSize = true;
            this.ckPlainCAP.Location = new System.Drawing.Point(176, 338);
            this.ckPlainCAP.Name = "ckPlainCAP";
            this.ckPlainCAP.Size = new System.Drawing.Size(73, 17);
            this.ckPlainCAP.TabIndex = 128;
            this.ckPlainCAP.Text = "Plain CAP";
            this.toolTip.SetToolTip(this.ckPlainCAP, "This option applies to secure mode only:\r\nIf checked the reader will send CAP response\r\neven in plain mode. Normally turned off.\r\n\r\n");
            this.ckPlainCAP.UseVisualStyleBackColor = true;
            // 
            // ckPlainNAK
            // 
            this.ckPlainNAK.AutoSize = true;
            this.ckPlainNAK.Location = new System.Drawing.Point(176, 315);
            this.ckPlainNAK.Name = "ckPlainNAK";
            this.ckPlainNAK.Size = new System.Drawing.Size(74, 17);
            this.ckPlainNAK.TabIndex = 127;
            this.ckPlainNAK.Text = "Plain NAK";
            this.toolTip.SetToolTip(this.ckPlainNAK, "This option applies to secure mode only:\r\nIf checked the reader will send specific\r\nNAK response in plain mode. This\r\nfeature is normally turned off.");
            this.ckPlainNAK.UseVisualStyleBackColor = true;
            // 
            // lFormatKeypadData
            // 
            this.lFormatKeypadData.AutoSize = true;
            this.lFormatKeypadData.Location = new System.Drawing.Point(63, 291);
            this.lFormatKeypadData.Name = "lFormatKeypadData";
            this.lFormatKeypadData.Size = new System.Drawing.Size(107, 13);
            this.lFormatKeypadData.TabIndex = 120;
            this.lFormatKeypadData.Text = "Report Keypad Data:";
            // 
            // cbFormatKeypadData
            // 
            this.cbFormatKeypadData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormatKeypadData.FormattingEnabled = true;
            this.cbFormatKeypadData.Location = new System.Drawing.Point(176, 288);
            this.cbFormatKeypadData.Name = "cbFormatKeypadData";
            this.cbFormatKeypadData.Size = new System.Drawing.Size(169, 21);
            this.cbFormatKeypadData.TabIndex = 101;
            this.toolTip.SetToolTip(this.cbFormatKeypadData, resources.GetString("cbFormatKeypadData.ToolTip"));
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
            // cbTermination
            // 
            this.cbTermination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTermination.FormattingEnabled = true;
            this.cbTermination.Location = new System.Drawing.Point(176, 108);
            this.cbTermination.Name = "cbTermination";
            this.cbTermination.Size = new System.Drawing.Size(169, 21);
            this.cbTermination.TabIndex = 86;
            this.toolTip.SetToolTip(this.cbTermination, resources.GetString("cbTermination.ToolTip"));
            // 
            // cbFormatCardData
            // 
            this.cbFormatCardData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormatCardData.FormattingEnabled = true;
            this.cbFormatCardData.Location = new System.Drawing.Point(176, 261);
            this.cbFormatCardData.Name = "cbFormatCardData";
            this.cbFormatCardData.Size = new System.Drawing.Size(169, 21);
            this.cbFormatCardData.TabIndex = 83;
            this.toolTip.SetToolTip(this.cbFormatCardData, resources.GetString("cbFormatCardData.ToolTip"));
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
            this.lFormatCardData.Location = new System.Drawing.Point(77, 264);
            this.lFormatCardData.Name = "lFormatCardData";
            this.lFormatCardData.Size = new System.Drawing.Size(93, 13);
            this.lFormatCardData.TabIndex = 82;
            this.lFormatCardData.Text = "Report Card Data:";
            // 
            // lBias
            // 
            this.lBias.AutoSize = true;
            this.lBias.Location = new System.Drawing.Point(101, 138);
            this.lBias.Name = "lBias";
            this.lBias.Size = new System.Drawing.Size(69, 13);
            this.lBias.TabIndex = 81;
            this.lBias.Text = "RS-485 Bias:";
            this.lBias.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbDataRate
            // 
            this.cbDataRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataRate.FormattingEnabled = true;
            this.cbDataRate.Location = new System.Drawing.Point(176, 81);
            this.cbDataRate.Name = "cbDataRate";
            this.cbDataRate.Size = new System.Drawing.Size(169, 21);
            this.cbDataRate.TabIndex = 55;
            this.toolTip.SetToolTip(this.cbDataRate, "The baudrate of the device. The\r\ndefault value is 9600. The actually\r\nrequired value varies by manufacturer\r\nof the access system.");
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
            this.toolTip.SetToolTip(this.cbBias, "RS-485 bias actively turns the state of the\r\nbus into inactive state. It can be helpful\r\nin older systems. Normally, the feature is\r\nturned off. It is supported by Palon only.");
            // 
            // cbAddress
            // 
            this.cbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(176, 54);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(169, 21);
            this.cbAddress.TabIndex = 79;
            this.toolTip.SetToolTip(this.cbAddress, "RS-485 address of the device. The\r\ndefault value is 0. The actually required\r\nvalue varies by manufacturer of the\r\naccess system.");
            // 
            // tcSettings
            // 
            this.tcSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSettings.Controls.Add(this.tpProperties);
            this.tcSettings.Controls.Add(this.tpSecurity);
            this.tcSettings.Controls.Add(this.tpEvents);
            this.tcSettings.Location = new System.Drawing.Point(5, 5);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(480, 365);
            this.tcSettings.TabIndex = 87;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // SheetOSDPOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcSettings);
            this.Name = "SheetOSDPOptions";
            this.Size = new System.Drawing.Size(490, 375);
            ((System.ComponentModel.ISupportInitialize)(this.udTamperGPIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTXGPIO)).EndInit();
            this.tpEvents.ResumeLayout(false);
            this.tpEvents.PerformLayout();
            this.tpSecurity.ResumeLayout(false);
            this.tpSecurity.PerformLayout();
            this.tpProperties.ResumeLayout(false);
            this.pProperties.ResumeLayout(false);
            this.pProperties.PerformLayout();
            this.tcSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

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
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.Label lHex3;
        private System.Windows.Forms.Label lMasterkey;
        private System.Windows.Forms.Label lHex1;
        private System.Windows.Forms.Label lSCBK_D;
        private System.Windows.Forms.Label lHex2;
        private System.Windows.Forms.Label lSCBK;
        private System.Windows.Forms.Label lSecurity;
        private System.Windows.Forms.TabPage tpProperties;
        private System.Windows.Forms.Panel pProperties;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lSecureCompatibility;
        private System.Windows.Forms.Label lHostInterface;
        public System.Windows.Forms.ComboBox cbHostInterface;
        private System.Windows.Forms.Label lMisc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lOSDPProtocolOptions;
        private System.Windows.Forms.Label lFormatKeypadData;
        public System.Windows.Forms.ComboBox cbFormatKeypadData;
        private System.Windows.Forms.Label lTermination;
        public System.Windows.Forms.ComboBox cbTermination;
        public System.Windows.Forms.ComboBox cbFormatCardData;
        private System.Windows.Forms.Label lAddress;
        private System.Windows.Forms.Label lFormatCardData;
        private System.Windows.Forms.Label lBias;
        private System.Windows.Forms.Label lBaudRate;
        private System.Windows.Forms.TabControl tcSettings;
        public System.Windows.Forms.ComboBox cbAddress;
        public System.Windows.Forms.CheckBox ckPlainCOMSET;
        public System.Windows.Forms.CheckBox ckPlainID;
        public System.Windows.Forms.CheckBox ckPlainCAP;
        public System.Windows.Forms.CheckBox ckPlainNAK;
        public System.Windows.Forms.ComboBox cbDataRate;
        public System.Windows.Forms.ComboBox cbBias;
        public System.Windows.Forms.ComboBox cbSecurity;
        public System.Windows.Forms.ComboBox cbMasterkey;
        public System.Windows.Forms.ComboBox cbSCBK_D;
        public System.Windows.Forms.ComboBox cbSCBK;
        public System.Windows.Forms.ListView lvEvents;
        public System.Windows.Forms.CheckBox ckBiasEnabled;
        public System.Windows.Forms.CheckBox ckTerminationEnabled;
        public System.Windows.Forms.CheckBox ckDataRateEnabled;
        public System.Windows.Forms.CheckBox ckAddressEnabled;
        public System.Windows.Forms.ToolTip toolTip;
    }
}
