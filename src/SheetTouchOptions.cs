/*
 * A settings tab page for the touchpad and backlight: keypad mode, low and high brightness,
 * backlight timeout, brightness control, backlight triggers and keyboard sensitivity, with most
 * settings paired with an enable checkbox. The constructor fills the drop-down lists once.
 * SetDefault then selects entries from those lists and clears the enable boxes. Changes to the
 * keypad mode run UpdateControls, which reaches another sheet through fProject and enables or
 * disables its format-keypad-data checkbox.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public class SheetTouchOptions : TabPagePAC
    {
        /// <summary>
        /// Container created in InitializeComponent that owns toolTip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lTamperGPIO;
        private System.Windows.Forms.CheckBox ckTamperActiveHigh;
        private System.Windows.Forms.NumericUpDown udTamperGPIO;
        private System.Windows.Forms.NumericUpDown udTXGPIO;
        private System.Windows.Forms.Label lTXGPIO;
        private System.Windows.Forms.TabPage tpProperties;
        private System.Windows.Forms.Panel pProperties;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tcSettings;
        private Label label7;
        private Label label6;
        private Label label4;
        private Label vKeyboardSensitivity;
        private Label lKeyboardSensitivity;
        public ComboBox cbBrightnessControl;
        private Label lBrightnessControl;
        private Label lKeypadMode;
        private Label lKeypadBacklightOption;
        private Label lKeypad;
        private Label lKeypadTimeout;
        private Label lBrightnessHigh;
        private Label lBrightnessLow;
        public ComboBox cbKeypadMode;
        public ComboBox cbKeypadTimeout;
        public ComboBox cbBrightnessHigh;
        public ComboBox cbBrightnessLow;
        public TrackBar tbrKeyboardSensitivity;
        public CheckBox ckKeyboardSensitivityEnabled;
        public CheckBox ckBrightnessControlEnabled;
        public CheckBox ckKeypadTimeoutEnabled;
        public CheckBox ckBrightnessHighEnabled;
        public CheckBox ckBrightnessLowEnabled;
        public CheckBox ckKeypadModeEnabled;
        public CheckBox ckBLOnKey;
        public CheckBox ckBLOnTag;
        public CheckBox ckBLOnProx;
        public System.Windows.Forms.ToolTip toolTip;
        #region public SheetTouchOptions(FormProject fProject) : base(fProject)
        public SheetTouchOptions(FormProject fProject) : base(fProject)
        {
            InitializeComponent();
            cbKeypadMode.Items.Add(new PACKeypadOperatingModeItem(PACKeypadOperatingModeItem.KEYBOARD_MODE_OFF));
            cbKeypadMode.Items.Add(new PACKeypadOperatingModeItem(PACKeypadOperatingModeItem.KEYBOARD_MODE_ON));
            cbKeypadMode.Items.Add(new PACKeypadOperatingModeItem(PACKeypadOperatingModeItem.KEYBOARD_MODE_CARDFIRST));
            // i takes the values 0, 10, …, 100, so each brightness list gets eleven percentage
            // entries, in the same order in both.
            for (int i = 0; i <= 100; i += 10)
            {
                SetItem(cbBrightnessLow, new PACPercentItem(i), true, true);
                SetItem(cbBrightnessHigh, new PACPercentItem(i), true, true);
            }
            // Six timeout entries, from 5000 to 30000 in steps of 5000; SetDefault later picks the
            // last of these.
            SetItem(cbKeypadTimeout, new TimeoutValue(5000), true, true);
            SetItem(cbKeypadTimeout, new TimeoutValue(10000), true, true);
            SetItem(cbKeypadTimeout, new TimeoutValue(15000), true, true);
            SetItem(cbKeypadTimeout, new TimeoutValue(20000), true, true);
            SetItem(cbKeypadTimeout, new TimeoutValue(25000), true, true);
            SetItem(cbKeypadTimeout, new TimeoutValue(30000), true, true);
            SetItem(cbBrightnessControl, new PACOnOffItem(false), true, true);
            SetItem(cbBrightnessControl, new PACOnOffItem(true), true, true);
        }
        #endregion

        #region public void SetDefault()
        /// <summary>
        /// SetDefault selects only values the constructor has already added: mode ON, low 50, high
        /// 0, timeout 30000, control off.
        /// </summary>
        public void SetDefault()
        {
            SelectItem(cbKeypadMode, new PACKeypadOperatingModeItem(PACKeypadOperatingModeItem.KEYBOARD_MODE_ON));
            ckKeypadModeEnabled.Checked = false;
            SelectItem(cbBrightnessLow, new PACPercentItem(50));
            ckBrightnessLowEnabled.Checked = false;
            SelectItem(cbBrightnessHigh, new PACPercentItem(0));
            ckBrightnessHighEnabled.Checked = false;
            SelectItem(cbKeypadTimeout, new TimeoutValue(30000));
            ckKeypadTimeoutEnabled.Checked = false;
            SelectItem(cbBrightnessControl, new PACOnOffItem(false));
            ckBrightnessControlEnabled.Checked = false;
            // The three backlight triggers default to on, while every enable checkbox is cleared.
            ckBLOnProx.Checked = true;
            ckBLOnTag.Checked = true;
            ckBLOnKey.Checked = true;

            // 0 is the middle of the -6 to 6 range set in InitializeComponent, matching the
            // label's initial text "0".
            tbrKeyboardSensitivity.Value = 0;

            ckKeyboardSensitivityEnabled.Checked = false;

            // Called directly so the dependent checkbox on the other sheet matches the keypad mode
            // just selected.
            UpdateControls();
        }
        #endregion

        #region private void UpdateControls()
        /// <summary>
        /// Enables cbFormatKeypadData only for KEYBOARD_MODE_ON; OFF and CARDFIRST disable it. With
        /// no selection, that checkbox is left as it is and a warning is logged.
        /// </summary>
        private void UpdateControls()
        {
            if (cbKeypadMode.SelectedItem != null)
            {
                // The cast relies on the list holding PACKeypadOperatingModeItem entries, the only
                // kind the constructor adds.
                PACKeypadOperatingModeItem item = (PACKeypadOperatingModeItem)cbKeypadMode.SelectedItem;
                fProject.shOSDPOptions.cbFormatKeypadData.Enabled = item.Value == PACKeypadOperatingModeItem.KEYBOARD_MODE_ON;
            }
            else
            {
                Log.WriteLine("Warning: No keypad mode selected");
            }
        }
        #endregion

        #region private void tbrKeyboardSensitivity_ValueChanged(object sender, EventArgs e)
        /// <summary>
        /// Mirrors the trackbar into the label next to it, so moving it to -3 shows "-3".
        /// </summary>
        private void tbrKeyboardSensitivity_ValueChanged(object sender, EventArgs e)
        {
            vKeyboardSensitivity.Text = tbrKeyboardSensitivity.Value.ToString();
        }
        #endregion

        #region private void cbKeypadMode_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// Keeps the other sheet's checkbox in step whenever the user picks a different keypad
        /// mode.
        /// </summary>
        private void cbKeypadMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        } 
        #endregion

        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// Releases the components container, and with it the tooltip, before the base class
        /// disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region private void InitializeComponent()
        /// <summary>
        /// Builds the control tree: tcSettings holds tpProperties, which holds the auto-scrolling
        /// pProperties with all the settings controls. It also wires the trackbar and keypad-mode
        /// event handlers and sets the trackbar range to -6 through 6.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SheetTouchOptions));
            this.lTamperGPIO = new System.Windows.Forms.Label();
            this.ckTamperActiveHigh = new System.Windows.Forms.CheckBox();
            this.udTamperGPIO = new System.Windows.Forms.NumericUpDown();
            this.udTXGPIO = new System.Windows.Forms.NumericUpDown();
            this.lTXGPIO = new System.Windows.Forms.Label();
            this.tpProperties = new System.Windows.Forms.TabPage();
            this.pProperties = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.vKeyboardSensitivity = new System.Windows.Forms.Label();
            this.tbrKeyboardSensitivity = new System.Windows.Forms.TrackBar();
            this.ckKeyboardSensitivityEnabled = new System.Windows.Forms.CheckBox();
            this.lKeyboardSensitivity = new System.Windows.Forms.Label();
            this.ckBrightnessControlEnabled = new System.Windows.Forms.CheckBox();
            this.ckKeypadTimeoutEnabled = new System.Windows.Forms.CheckBox();
            this.ckBrightnessHighEnabled = new System.Windows.Forms.CheckBox();
            this.ckBrightnessLowEnabled = new System.Windows.Forms.CheckBox();
            this.ckKeypadModeEnabled = new System.Windows.Forms.CheckBox();
            this.ckBLOnKey = new System.Windows.Forms.CheckBox();
            this.ckBLOnTag = new System.Windows.Forms.CheckBox();
            this.ckBLOnProx = new System.Windows.Forms.CheckBox();
            this.cbBrightnessControl = new System.Windows.Forms.ComboBox();
            this.lBrightnessControl = new System.Windows.Forms.Label();
            this.lKeypadMode = new System.Windows.Forms.Label();
            this.lKeypadBacklightOption = new System.Windows.Forms.Label();
            this.lKeypad = new System.Windows.Forms.Label();
            this.lKeypadTimeout = new System.Windows.Forms.Label();
            this.lBrightnessHigh = new System.Windows.Forms.Label();
            this.lBrightnessLow = new System.Windows.Forms.Label();
            this.cbKeypadMode = new System.Windows.Forms.ComboBox();
            this.cbKeypadTimeout = new System.Windows.Forms.ComboBox();
            this.cbBrightnessHigh = new System.Windows.Forms.ComboBox();
            this.cbBrightnessLow = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.udTamperGPIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTXGPIO)).BeginInit();
            this.tpProperties.SuspendLayout();
            this.pProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrKeyboardSensitivity)).BeginInit();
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
            this.pProperties.Controls.Add(this.label7);
            this.pProperties.Controls.Add(this.label6);
            this.pProperties.Controls.Add(this.label4);
            this.pProperties.Controls.Add(this.vKeyboardSensitivity);
            this.pProperties.Controls.Add(this.tbrKeyboardSensitivity);
            this.pProperties.Controls.Add(this.ckKeyboardSensitivityEnabled);
            this.pProperties.Controls.Add(this.lKeyboardSensitivity);
            this.pProperties.Controls.Add(this.ckBrightnessControlEnabled);
            this.pProperties.Controls.Add(this.ckKeypadTimeoutEnabled);
            this.pProperties.Controls.Add(this.ckBrightnessHighEnabled);
            this.pProperties.Controls.Add(this.ckBrightnessLowEnabled);
            this.pProperties.Controls.Add(this.ckKeypadModeEnabled);
            this.pProperties.Controls.Add(this.ckBLOnKey);
            this.pProperties.Controls.Add(this.ckBLOnTag);
            this.pProperties.Controls.Add(this.ckBLOnProx);
            this.pProperties.Controls.Add(this.cbBrightnessControl);
            this.pProperties.Controls.Add(this.lBrightnessControl);
            this.pProperties.Controls.Add(this.lKeypadMode);
            this.pProperties.Controls.Add(this.lKeypadBacklightOption);
            this.pProperties.Controls.Add(this.lKeypad);
            this.pProperties.Controls.Add(this.lKeypadTimeout);
            this.pProperties.Controls.Add(this.lBrightnessHigh);
            this.pProperties.Controls.Add(this.lBrightnessLow);
            this.pProperties.Controls.Add(this.cbKeypadMode);
            this.pProperties.Controls.Add(this.cbKeypadTimeout);
            this.pProperties.Controls.Add(this.cbBrightnessHigh);
            this.pProperties.Controls.Add(this.cbBrightnessLow);
            this.pProperties.Controls.Add(this.label2);
            this.pProperties.Location = new System.Drawing.Point(6, 8);
            this.pProperties.Name = "pProperties";
            this.pProperties.Size = new System.Drawing.Size(450, 315);
            this.pProperties.TabIndex = 84;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.SystemColors.Window;
            this.label7.Location = new System.Drawing.Point(230, 299);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 207;
            this.label7.Text = "standard";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Window;
            this.label6.Location = new System.Drawing.Point(306, 299);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 206;
            this.label6.Text = "max";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Window;
            this.label4.Location = new System.Drawing.Point(177, 299);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 205;
            this.label4.Text = "min";
            // 
            // vKeyboardSensitivity
            // 
            this.vKeyboardSensitivity.AutoSize = true;
            this.vKeyboardSensitivity.Location = new System.Drawing.Point(342, 270);
            this.vKeyboardSensitivity.Name = "vKeyboardSensitivity";
            this.vKeyboardSensitivity.Size = new System.Drawing.Size(13, 13);
            this.vKeyboardSensitivity.TabIndex = 204;
            this.vKeyboardSensitivity.Text = "0";
            // 
            // tbrKeyboardSensitivity
            // 
            this.tbrKeyboardSensitivity.BackColor = System.Drawing.SystemColors.Window;
            this.tbrKeyboardSensitivity.Location = new System.Drawing.Point(171, 267);
            this.tbrKeyboardSensitivity.Maximum = 6;
            this.tbrKeyboardSensitivity.Minimum = -6;
            this.tbrKeyboardSensitivity.Name = "tbrKeyboardSensitivity";
            this.tbrKeyboardSensitivity.Size = new System.Drawing.Size(165, 45);
            this.tbrKeyboardSensitivity.TabIndex = 203;
            this.toolTip.SetToolTip(this.tbrKeyboardSensitivity, "Fine tune the sensitivity of the touchpad.");
            this.tbrKeyboardSensitivity.ValueChanged += new System.EventHandler(this.tbrKeyboardSensitivity_ValueChanged);
            // 
            // ckKeyboardSensitivityEnabled
            // 
            this.ckKeyboardSensitivityEnabled.AutoSize = true;
            this.ckKeyboardSensitivityEnabled.Location = new System.Drawing.Point(384, 271);
            this.ckKeyboardSensitivityEnabled.Name = "ckKeyboardSensitivityEnabled";
            this.ckKeyboardSensitivityEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckKeyboardSensitivityEnabled.TabIndex = 202;
            this.ckKeyboardSensitivityEnabled.UseVisualStyleBackColor = true;
            // 
            // lKeyboardSensitivity
            // 
            this.lKeyboardSensitivity.AutoSize = true;
            this.lKeyboardSensitivity.Location = new System.Drawing.Point(67, 270);
            this.lKeyboardSensitivity.Name = "lKeyboardSensitivity";
            this.lKeyboardSensitivity.Size = new System.Drawing.Size(105, 13);
            this.lKeyboardSensitivity.TabIndex = 201;
            this.lKeyboardSensitivity.Text = "Keyboard Sensitivity:";
            // 
            // ckBrightnessControlEnabled
            // 
            this.ckBrightnessControlEnabled.AutoSize = true;
            this.ckBrightnessControlEnabled.Location = new System.Drawing.Point(384, 177);
            this.ckBrightnessControlEnabled.Name = "ckBrightnessControlEnabled";
            this.ckBrightnessControlEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBrightnessControlEnabled.TabIndex = 200;
            this.ckBrightnessControlEnabled.UseVisualStyleBackColor = true;
            // 
            // ckKeypadTimeoutEnabled
            // 
            this.ckKeypadTimeoutEnabled.AutoSize = true;
            this.ckKeypadTimeoutEnabled.Location = new System.Drawing.Point(384, 150);
            this.ckKeypadTimeoutEnabled.Name = "ckKeypadTimeoutEnabled";
            this.ckKeypadTimeoutEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckKeypadTimeoutEnabled.TabIndex = 199;
            this.ckKeypadTimeoutEnabled.UseVisualStyleBackColor = true;
            // 
            // ckBrightnessHighEnabled
            // 
            this.ckBrightnessHighEnabled.AutoSize = true;
            this.ckBrightnessHighEnabled.Location = new System.Drawing.Point(384, 123);
            this.ckBrightnessHighEnabled.Name = "ckBrightnessHighEnabled";
            this.ckBrightnessHighEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBrightnessHighEnabled.TabIndex = 198;
            this.ckBrightnessHighEnabled.UseVisualStyleBackColor = true;
            // 
            // ckBrightnessLowEnabled
            // 
            this.ckBrightnessLowEnabled.AutoSize = true;
            this.ckBrightnessLowEnabled.Location = new System.Drawing.Point(384, 96);
            this.ckBrightnessLowEnabled.Name = "ckBrightnessLowEnabled";
            this.ckBrightnessLowEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckBrightnessLowEnabled.TabIndex = 197;
            this.ckBrightnessLowEnabled.UseVisualStyleBackColor = true;
            // 
            // ckKeypadModeEnabled
            // 
            this.ckKeypadModeEnabled.AutoSize = true;
            this.ckKeypadModeEnabled.Location = new System.Drawing.Point(384, 69);
            this.ckKeypadModeEnabled.Name = "ckKeypadModeEnabled";
            this.ckKeypadModeEnabled.Size = new System.Drawing.Size(15, 14);
            this.ckKeypadModeEnabled.TabIndex = 196;
            this.ckKeypadModeEnabled.UseVisualStyleBackColor = true;
            // 
            // ckBLOnKey
            // 
            this.ckBLOnKey.AutoSize = true;
            this.ckBLOnKey.Location = new System.Drawing.Point(180, 244);
            this.ckBLOnKey.Name = "ckBLOnKey";
            this.ckBLOnKey.Size = new System.Drawing.Size(85, 17);
            this.ckBLOnKey.TabIndex = 195;
            this.ckBLOnKey.Text = "Key Pressed";
            this.toolTip.SetToolTip(this.ckBLOnKey, "If activated, the backlight is turned on as soon\r\nas a key on the keypad is presse" +
        "d.");
            this.ckBLOnKey.UseVisualStyleBackColor = true;
            // 
            // ckBLOnTag
            // 
            this.ckBLOnTag.AutoSize = true;
            this.ckBLOnTag.Location = new System.Drawing.Point(180, 223);
            this.ckBLOnTag.Name = "ckBLOnTag";
            this.ckBLOnTag.Size = new System.Drawing.Size(135, 17);
            this.ckBLOnTag.TabIndex = 194;
            this.ckBLOnTag.Text = "Transponder Detection";
            this.toolTip.SetToolTip(this.ckBLOnTag, "If activated, the backlight is turned on as\r\nsoon as a transponder is detected.\r\n");
            this.ckBLOnTag.UseVisualStyleBackColor = true;
            // 
            // ckBLOnProx
            // 
            this.ckBLOnProx.AutoSize = true;
            this.ckBLOnProx.Location = new System.Drawing.Point(180, 202);
            this.ckBLOnProx.Name = "ckBLOnProx";
            this.ckBLOnProx.Size = new System.Drawing.Size(103, 17);
            this.ckBLOnProx.TabIndex = 193;
            this.ckBLOnProx.Text = "Proximity Sensor";
            this.toolTip.SetToolTip(this.ckBLOnProx, "If activated, the backlight is turned on as\r\nsoon as the proximity sensor is trig" +
        "gered.");
            this.ckBLOnProx.UseVisualStyleBackColor = true;
            // 
            // cbBrightnessControl
            // 
            this.cbBrightnessControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrightnessControl.FormattingEnabled = true;
            this.cbBrightnessControl.Location = new System.Drawing.Point(180, 173);
            this.cbBrightnessControl.Name = "cbBrightnessControl";
            this.cbBrightnessControl.Size = new System.Drawing.Size(169, 21);
            this.cbBrightnessControl.TabIndex = 192;
            this.toolTip.SetToolTip(this.cbBrightnessControl, "Specifies, if the backlight is controlled\r\nautomatically. If turned off the brigh" +
        "tness\r\nis set to the value specified in the parameter\r\n\'Brightness (Low Light)\'");
            // 
            // lBrightnessControl
            // 
            this.lBrightnessControl.AutoSize = true;
            this.lBrightnessControl.Location = new System.Drawing.Point(79, 176);
            this.lBrightnessControl.Name = "lBrightnessControl";
            this.lBrightnessControl.Size = new System.Drawing.Size(95, 13);
            this.lBrightnessControl.TabIndex = 191;
            this.lBrightnessControl.Text = "Brightness Control:";
            // 
            // lKeypadMode
            // 
            this.lKeypadMode.AutoSize = true;
            this.lKeypadMode.Location = new System.Drawing.Point(98, 68);
            this.lKeypadMode.Name = "lKeypadMode";
            this.lKeypadMode.Size = new System.Drawing.Size(76, 13);
            this.lKeypadMode.TabIndex = 190;
            this.lKeypadMode.Text = "Keypad Mode:";
            // 
            // lKeypadBacklightOption
            // 
            this.lKeypadBacklightOption.AutoSize = true;
            this.lKeypadBacklightOption.Location = new System.Drawing.Point(76, 203);
            this.lKeypadBacklightOption.Name = "lKeypadBacklightOption";
            this.lKeypadBacklightOption.Size = new System.Drawing.Size(96, 13);
            this.lKeypadBacklightOption.TabIndex = 189;
            this.lKeypadBacklightOption.Text = "Turn Backlight On:";
            // 
            // lKeypad
            // 
            this.lKeypad.AutoSize = true;
            this.lKeypad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lKeypad.Location = new System.Drawing.Point(34, 44);
            this.lKeypad.Name = "lKeypad";
            this.lKeypad.Size = new System.Drawing.Size(136, 13);
            this.lKeypad.TabIndex = 188;
            this.lKeypad.Text = "Touchpad && Backlight:";
            // 
            // lKeypadTimeout
            // 
            this.lKeypadTimeout.AutoSize = true;
            this.lKeypadTimeout.Location = new System.Drawing.Point(79, 149);
            this.lKeypadTimeout.Name = "lKeypadTimeout";
            this.lKeypadTimeout.Size = new System.Drawing.Size(95, 13);
            this.lKeypadTimeout.TabIndex = 187;
            this.lKeypadTimeout.Text = "Backlight Timeout:";
            // 
            // lBrightnessHigh
            // 
            this.lBrightnessHigh.AutoSize = true;
            this.lBrightnessHigh.Location = new System.Drawing.Point(56, 122);
            this.lBrightnessHigh.Name = "lBrightnessHigh";
            this.lBrightnessHigh.Size = new System.Drawing.Size(116, 13);
            this.lBrightnessHigh.TabIndex = 186;
            this.lBrightnessHigh.Text = "Brightness (High Light):";
            // 
            // lBrightnessLow
            // 
            this.lBrightnessLow.AutoSize = true;
            this.lBrightnessLow.Location = new System.Drawing.Point(60, 95);
            this.lBrightnessLow.Name = "lBrightnessLow";
            this.lBrightnessLow.Size = new System.Drawing.Size(114, 13);
            this.lBrightnessLow.TabIndex = 185;
            this.lBrightnessLow.Text = "Brightness (Low Light):";
            // 
            // cbKeypadMode
            // 
            this.cbKeypadMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeypadMode.FormattingEnabled = true;
            this.cbKeypadMode.Location = new System.Drawing.Point(180, 65);
            this.cbKeypadMode.Name = "cbKeypadMode";
            this.cbKeypadMode.Size = new System.Drawing.Size(169, 21);
            this.cbKeypadMode.TabIndex = 184;
            this.toolTip.SetToolTip(this.cbKeypadMode, resources.GetString("cbKeypadMode.ToolTip"));
            this.cbKeypadMode.SelectedIndexChanged += new System.EventHandler(this.cbKeypadMode_SelectedIndexChanged);
            // 
            // cbKeypadTimeout
            // 
            this.cbKeypadTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeypadTimeout.FormattingEnabled = true;
            this.cbKeypadTimeout.Location = new System.Drawing.Point(180, 146);
            this.cbKeypadTimeout.Name = "cbKeypadTimeout";
            this.cbKeypadTimeout.Size = new System.Drawing.Size(169, 21);
            this.cbKeypadTimeout.TabIndex = 183;
            this.toolTip.SetToolTip(this.cbKeypadTimeout, "The backlight is triggered to turn on by several\r\nevents (see other option in thi" +
        "s dialog). The timeout\r\nspecifies the time until the backlight is turned off\r\no" +
        "nce no further events occured.\r\n");
            // 
            // cbBrightnessHigh
            // 
            this.cbBrightnessHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrightnessHigh.FormattingEnabled = true;
            this.cbBrightnessHigh.Location = new System.Drawing.Point(180, 119);
            this.cbBrightnessHigh.Name = "cbBrightnessHigh";
            this.cbBrightnessHigh.Size = new System.Drawing.Size(169, 21);
            this.cbBrightnessHigh.TabIndex = 182;
            this.toolTip.SetToolTip(this.cbBrightnessHigh, "Specify the brightness of the backlight under\r\nhigh light condition.\r\n");
            // 
            // cbBrightnessLow
            // 
            this.cbBrightnessLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrightnessLow.FormattingEnabled = true;
            this.cbBrightnessLow.Location = new System.Drawing.Point(180, 92);
            this.cbBrightnessLow.Name = "cbBrightnessLow";
            this.cbBrightnessLow.Size = new System.Drawing.Size(169, 21);
            this.cbBrightnessLow.TabIndex = 181;
            this.toolTip.SetToolTip(this.cbBrightnessLow, "Specify the brightness of the backlight under\r\nlow light condition.");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(342, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 26);
            this.label2.TabIndex = 172;
            this.label2.Text = "Configure\r\nwith Seco App";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tcSettings
            // 
            this.tcSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSettings.Controls.Add(this.tpProperties);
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
            // SheetTouchOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcSettings);
            this.Name = "SheetTouchOptions";
            this.Size = new System.Drawing.Size(490, 375);
            ((System.ComponentModel.ISupportInitialize)(this.udTamperGPIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTXGPIO)).EndInit();
            this.tpProperties.ResumeLayout(false);
            this.pProperties.ResumeLayout(false);
            this.pProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrKeyboardSensitivity)).EndInit();
            this.tcSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
